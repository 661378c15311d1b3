using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Construction.Data;

namespace ElleLia.VF.Construction.Logic
{
    public interface IConstruction
    {
        /// <summary>
        /// Null for a construction that has no site.
        /// </summary>
        public ConstructionSite Site { get; }
        public ConstructionState State { get; }
        public IObjectContainer Container { get; }
        public ConstructionBlueprintSO Blueprint { get; }

        public event Action<IConstruction> OnStateChanged;
    }
}
