/*
 * Completes a production task when the player exits an anvil stage, caching the anvil's scheme at
 * that moment so experience scales with the value of the scheme's output item.
 */
using ElleLia.VF.Production.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Settlement.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Anvil Task", fileName = "Ability_Anvil_Task")]
    public class AbilityAnvilTaskSO : AbilityProductionTaskSO<AnvilStageManager>
    {
        private AnvilItemSchemeSO _cacheScheme;

        protected override void SubscribeEvents(AnvilStageManager p_stageManager)
        {
            p_stageManager.OnExited += ExitedHandler;

        }

        protected override void UnsubscribeEvents(AnvilStageManager p_stageManager)
        {
            p_stageManager.OnExited -= ExitedHandler;
        }

        private void ExitedHandler(IWorkStationStageManager p_stageManager)
        {
            // The cast relies on SubscribeEvents attaching this handler only to AnvilStageManager
            // instances.
            var anvilStageManager = p_stageManager as AnvilStageManager;
            _cacheScheme = anvilStageManager.CacheScheme;
            Complete();
        }

        public override float GetExperience()
        {
            // Example: an output item value of 8 with experience 3 yields 24.
            return _cacheScheme.Output.ItemReference.ItemScheme.GetValue() * _experience;
        }
    }
}
