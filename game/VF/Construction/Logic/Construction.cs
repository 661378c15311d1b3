/*
 * Holds a construction's site, container and blueprint; state changes go through SetState, which
 * notifies OnStateChanged.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Construction.Data;

namespace ElleLia.VF.Construction.Logic
{
    public class Construction : IConstruction
    {
        public ConstructionSite Site { get; set; }
        public ConstructionState State { get; private set; }
        public IObjectContainer Container { get; set; }
        public ConstructionBlueprintSO Blueprint { get; set; }

        /// <summary>
        /// Raised with this construction.
        /// </summary>
        public event Action<IConstruction> OnStateChanged;

        public void SetState(ConstructionState p_state)
        {
            State = p_state;
            // Fires even when the state is unchanged; State is already updated, so handlers read
            // the new value.
            OnStateChanged?.Invoke(this);
        }
    }
}
