/*
 * Ability task completed when a tanning rack stage the player has used crafts the item scheme set
 * on this asset. Subscription to each rack follows the stage tracking in AbilityProductionTaskSO.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Settlement.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Tanning Rack Task", 
        fileName = "Ability_Tanning_Rack_Task")]

    public class AbilityTanningRackTaskSO : AbilityProductionTaskSO<TanningRackStageManager>
    {
        [SerializeField] private WorkStationItemSchemeSO _itemScheme;

        protected override void SubscribeEvents(TanningRackStageManager p_stageManager)
        {
            p_stageManager.OnCrafted += CraftedHandler;
        }

        protected override void UnsubscribeEvents(TanningRackStageManager p_stageManager)
        {
            p_stageManager.OnCrafted -= CraftedHandler;
        }

        private void CraftedHandler(WorkStationItemSchemeSO p_itemScheme)
        {
            // Scheme assets are compared by reference, so crafts of any other scheme are ignored.
            if (p_itemScheme != _itemScheme)
                return;
            
            Complete();
        }
    }
}
