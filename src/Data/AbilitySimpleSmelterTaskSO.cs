/*
 * Ability task completed when the player's simple smelting stage exits holding an orders array.
 * Experience is the summed item value of those orders multiplied once by _experience.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Settlement.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Simple Smelter Task", 
        fileName = "Ability_Simple_Smelter_Task")]

    public class AbilitySimpleSmelterTaskSO : AbilityProductionTaskSO<SimpleSmeltingStageManager>
    {
        private SmelterOrder[] _cacheOrders;

        protected override void SubscribeEvents(SimpleSmeltingStageManager p_stageManager)
        {
            p_stageManager.OnExited += ExitedHandler;
        }

        protected override void UnsubscribeEvents(SimpleSmeltingStageManager p_stageManager)
        {
            p_stageManager.OnExited -= ExitedHandler;
        }

        private void ExitedHandler(IWorkStationStageManager p_stageManager)
        {
            var smeltingManager = p_stageManager as SimpleSmeltingStageManager;
            // The null-conditional covers both a failed cast and missing orders. Such an exit
            // neither completes the task nor replaces the previously cached orders.
            if (smeltingManager?.Orders == null)
                return;

            _cacheOrders = smeltingManager.Orders;
            
            Complete();
        }

        public override float GetExperience()
        {
            var result = 0f;
            
            // Sums item values across all cached orders and then scales once: orders worth 2 and 5
            // with _experience 3 give 21, and an empty array gives 0.
            foreach (var order in _cacheOrders)
            {
                result += order.Scheme.ItemScheme.GetValue();
            }

            return result * _experience;
        }
    }
}
