/*
 * Completes a task when the player's crafting manager ends a craft whose blueprint is the
 * configured one. Initialize and Dispose add and remove the craft-ended subscription as a pair.
 */
using ElleLia.VF.Crafting.Data;
using ElleLia.VF.Crafting.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Crafting Task",
        fileName = "Ability_Crafting_Task")]
    public class AbilityCraftingTaskSO : AbilityTaskSO
    {
        [SerializeField]
        private CraftingBlueprintSO _blueprint;
        private ICraftingObjectManager _craftingManager;

        internal override void Initialize(ElleLia.Core.Architecture.Data.IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);
            _craftingManager = p_playerContainer.GetElement<ICraftingObjectManager>(true);
            _craftingManager.OnCraftEnded += CraftEndedHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            _craftingManager.OnCraftEnded -= CraftEndedHandler;
        }

        private void CraftEndedHandler()
        {
            // The event carries no data, so the finished craft is read from the manager's current
            // crafting. A different blueprint, compared by reference, is ignored.
            if (_craftingManager.CurrentCrafting.Blueprint != _blueprint)
            {
                return;
            }

            Complete();
        }
    }
}
