/*
 * Completes a task whenever feed is added to a husbandry feeder while the player is interacting
 * with it, with experience scaled by the fed amount. The feeder's feed event is hooked when an
 * interaction with it starts and unhooked when that interaction finishes, so only feeding during
 * an interaction is counted.
 */
using ElleLia.VF.Breeding.Logic;
using ElleLia.VF.Interaction.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Tasks/Ability Feed Animals Task", fileName = "Ability_Feed_Animals_Task")]
    public class AbilityFeedAnimalsTaskSO : AbilityTaskSO
    {
        private IInteractionPlayerManager _interactionManager;
        private int _cacheAmount;

        internal override void Initialize(ElleLia.Core.Architecture.Data.IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);

            _interactionManager = p_playerContainer.GetElement<IInteractionPlayerManager>(true);
            _interactionManager.OnStartInteraction += InteractionStartedHandler;
            _interactionManager.OnFinishInteraction += InteractionFinishedHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            _interactionManager.OnStartInteraction -= InteractionStartedHandler;
            _interactionManager.OnFinishInteraction -= InteractionFinishedHandler;
        }

        private void InteractionStartedHandler(IInteractableObjectManager p_interactableManager,
            RaycastHit p_raycastHit)
        {
            // Non-feeder interactions are skipped at both start and finish, which keeps the feeder
            // hook paired.
            if (!(p_interactableManager is HusbandryFeederObjectManager husbandryFeederObjectManager))
            {
                return;
            }

            husbandryFeederObjectManager.OnFeedAdded += FeedValueChanged;
        }

        private void InteractionFinishedHandler(IInteractableObjectManager p_interactableManager,
            RaycastHit p_raycastHit)
        {
            if (!(p_interactableManager is HusbandryFeederObjectManager husbandryFeederObjectManager))
            {
                return;
            }

            husbandryFeederObjectManager.OnFeedAdded -= FeedValueChanged;
        }

        private void FeedValueChanged(int p_amount)
        {
            // Each feed event completes the task once and overwrites the cached amount.
            _cacheAmount = p_amount;
            Complete();
        }

        public override float GetExperience()
        {
            // Example: adding 3 feed with experience 2 gives 6.
            return _cacheAmount * _experience;
        }
    }
}
