/*
 * A work-station stage with a settable config that is null until assigned. Craft raises OnCrafted
 * with the given scheme and does not consult Config.
 */
using System;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Logic
{
    public class ToolAssemblyStageManager : WorkStationStageManager
    {
        public ToolAssemblyStageConfigSO Config { get; set; }

        public event Action<ToolAssemblySchemeSO> OnCrafted;

        public void Craft(ToolAssemblySchemeSO p_scheme)
        {
            OnCrafted?.Invoke(p_scheme);
        }
    }
}
