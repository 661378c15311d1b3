/*
 * Completes a task whenever the player finishes an interaction whose definition is the configured
 * interaction definition. Initialize subscribes to the player's interaction manager and Dispose
 * unsubscribes, so each initialization needs a matching disposal.
 */
using ElleLia.VF.Interaction.Data;
using ElleLia.VF.Interaction.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Tasks/Ability Interaction Task", fileName = "Ability_Interaction_Task")]
    public class AbilityInteractionTaskSO : AbilityTaskSO
    {
        [SerializeField]
        private InteractionDefinitionSO _interactionDefinition;

        private IInteractionPlayerManager _interactionManager;

        internal override void Initialize(ElleLia.Core.Architecture.Data.IObjectContainer p_playerContainer)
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
            // Unlike the type-specific tasks, any interactable counts here, as long as its
            // definition matches the configured asset by reference.
            if (p_interactableManager.InteractionDefinition != _interactionDefinition)
            {
                return;
            }

            Complete();
        }
    }
}
