/*
 * A work-station stage with a settable WorkbenchStageConfigSO that is null until assigned. Craft
 * raises OnCrafted with the given scheme, stores nothing and does not consult Config.
 */
using System;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Settlement.Data;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Workbench.Logic
{
    public class WorkbenchStageManager : WorkStationStageManager
    {
        public WorkbenchStageConfigSO Config { get; set; }

        public event Action<WorkStationItemSchemeSO> OnCrafted;

        public void Craft(WorkStationItemSchemeSO p_scheme)
        {
            OnCrafted?.Invoke(p_scheme);
        }
    }
}
