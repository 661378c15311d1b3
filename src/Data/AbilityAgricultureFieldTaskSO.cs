/*
 * Completes an ability task when the player finishes an interaction with an agriculture field
 * whose current controller uses the configured stage definition. Initialize subscribes to the
 * player's interaction manager and Dispose removes that subscription, so the two must be called as
 * a pair.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Agriculture.Data;
using ElleLia.VF.Agriculture.Logic;
using ElleLia.VF.Interaction.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Tasks/Ability Agriculture Field Task", fileName = "Ability_Agriculture_Field_Task")]
    public class AbilityAgricultureFieldTaskSO : AbilityTaskSO
    {
        [SerializeField]
        private AgricultureStageDefinitionSO _stageDefinition;

        private IInteractionPlayerManager _interactionManager;

        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);

            _interactionManager = p_playerContainer.GetElement<IInteractionPlayerManager>(true);
            _interactionManager.OnFinishInteraction += InteractionFinishedHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            _interactionManager.OnFinishInteraction -= InteractionFinishedHandler;
        }

        private void InteractionFinishedHandler(IInteractableObjectManager p_interactableManager,
            RaycastHit p_raycastHit)
        {
            // Interactions with anything other than an agriculture manager are ignored.
            if (!(p_interactableManager is AgricultureInteractableManager agricultureManager))
            {
                return;
            }

            // The definition is compared by reference against the configured asset, so a field at
            // any other stage does not complete the task.
            if (agricultureManager.CurrentController.Definition != _stageDefinition)
            {
                return;
            }

            Complete();
        }
    }
}
