/*
 * Craft passes the given item scheme to OnCrafted subscribers. The stage stores nothing, and
 * nothing happens when there are no subscribers.
 */
using System;
using ElleLia.VF.Settlement.Data;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Logic
{
    public class TanningRackStageManager : WorkStationStageManager
    {
        public event Action<WorkStationItemSchemeSO> OnCrafted;

        public void Craft(WorkStationItemSchemeSO p_scheme)
        {
            OnCrafted?.Invoke(p_scheme);
        }
    }
}
