/*
 * Read side of the construction scene manager: constructions grouped by blueprint, added and built
 * notifications, and speed modifier providers whose results are summed.
 */
using System;
using System.Collections.Generic;
using ElleLia.Helpers;
using ElleLia.VF.Construction.Data;

namespace ElleLia.VF.Construction.Logic
{
    public interface IConstructionSceneManager
    {
        public IReadOnlyDictionary<ConstructionBlueprintSO, List<IConstruction>> ConstructionsLookup { get; }

        public event Action<IConstruction> OnConstructionAdded;
        public event Action<IConstruction> OnConstructionBuilt;
        public event FloatDelegate OnGetConstructSpeedModifier;
    }
}
