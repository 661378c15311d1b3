/*
 * Ability task completed when the player's smelting stage exits holding an orders array.
 * Experience is the summed item value of those orders times _experience, computed the same way as
 * in the simple smelter task but for SmeltingStageManager stages.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Settlement.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Smelter Task", 
        fileName = "Ability_Smelter_Task")]

    public class AbilitySmelterTaskSO : AbilityProductionTaskSO<SmeltingStageManager>
    {
        private SmelterOrder[] _cacheOrders;

        protected override void SubscribeEvents(SmeltingStageManager p_stageManager)
        {
            p_stageManager.OnExited += ExitedHandler;
        }

        protected override void UnsubscribeEvents(SmeltingStageManager p_stageManager)
        {
            p_stageManager.OnExited -= ExitedHandler;
        }

        private void ExitedHandler(IWorkStationStageManager p_stageManager)
        {
            var smeltingManager = p_stageManager as SmeltingStageManager;
            // The cast has no null-conditional; it relies on this handler being subscribed only on
            // SmeltingStageManager stages through SubscribeEvents.
            if (smeltingManager.Orders == null)
                return;

            _cacheOrders = smeltingManager.Orders;
            
            Complete();
        }

        public override float GetExperience()
        {
            var result = 0f;
            
            // For example, two orders valued 3 and 4 with _experience 2 yield 14.
            foreach (var order in _cacheOrders)
            {
                result += order.Scheme.ItemScheme.GetValue();
            }

            return result * _experience;
        }
    }
}
