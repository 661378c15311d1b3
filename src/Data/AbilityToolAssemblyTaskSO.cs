/*
 * Ability task completed when a tool assembly stage of a matching assembly type crafts a scheme,
 * with experience taken from that scheme's item value times _experience.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Production;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Settlement.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Tool Assembly Task", 
        fileName = "Ability_Tool_Assembly_Task")]

    public class AbilityToolAssemblyTaskSO : AbilityProductionTaskSO<ToolAssemblyStageManager>
    {
        [SerializeField] private ToolAssemblyType _toolAssemblyType;
        
        private ToolAssemblySchemeSO _cacheScheme;

        protected override void SubscribeEvents(ToolAssemblyStageManager p_stageManager)
        {
            // Bitwise test: a stage qualifies if it shares any flag with _toolAssemblyType, so one
            // asset can cover several assembly types. For example, 0b011 and 0b010 overlap, while
            // 0b001 and 0b100 do not, so that stage gets no handler.
            if ((_toolAssemblyType & p_stageManager.Config.AssemblyType) != 0)
            {
                p_stageManager.OnCrafted += CraftedHandler;
            }
        }

        protected override void UnsubscribeEvents(ToolAssemblyStageManager p_stageManager)
        {
            // Uses the same test as SubscribeEvents, so a handler is removed only from stages it
            // was added to.
            if ((_toolAssemblyType & p_stageManager.Config.AssemblyType) != 0)
            {
                p_stageManager.OnCrafted -= CraftedHandler;
            }
        }

        private void CraftedHandler(ToolAssemblySchemeSO p_scheme)
        {
            // Cached for GetExperience; for example, an item value of 6 with _experience 1.5 gives
            // 9.
            _cacheScheme = p_scheme;
            Complete();
        }

        public override float GetExperience() => _cacheScheme.ItemScheme.GetValue() * _experience;
    }
}
