/*
 * Ability task completed each time the player's rune-crafting stage raises its exit event, with
 * experience based on the scheme active at that moment. Stage tracking and subscription lifetime
 * come from AbilityProductionTaskSO; this class only hooks the exit event.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Rune.Logic;
using ElleLia.VF.Settlement.Data;
using ElleLia.VF.Settlement.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Rune Crafting Task", 
        fileName = "Ability_Rune_Crafting_Task")]
    public class AbilityRuneCraftingTaskSO : AbilityProductionTaskSO<RunesCraftingStageManager>
    {
        private WorkStationItemSchemeSO _cacheScheme;

        protected override void SubscribeEvents(RunesCraftingStageManager p_stageManager)
        {
            p_stageManager.OnExited += ExitedHandler;
        }

        protected override void UnsubscribeEvents(RunesCraftingStageManager p_stageManager)
        {
            p_stageManager.OnExited -= ExitedHandler;
        }


        private void ExitedHandler(IWorkStationStageManager p_stageManager)
        {
            var crafterManager = p_stageManager as RunesCraftingStageManager;
            // The cached scheme feeds GetExperience, which multiplies its item value by
            // _experience; for example, a value of 4 with _experience 2.5 gives 10.
            _cacheScheme = crafterManager.ActiveScheme;
            
            Complete();
        }

        public override float GetExperience() => _cacheScheme.ItemScheme.GetValue() * _experience;
    }
}
