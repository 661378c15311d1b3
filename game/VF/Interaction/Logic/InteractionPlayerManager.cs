/*
 * Relays the player's interactions as events: StartInteraction and FinishInteraction pass the
 * object and the raycast hit straight to subscribers. No state is kept between calls.
 */
using System;
using UnityEngine;

namespace ElleLia.VF.Interaction.Logic
{
    public class InteractionPlayerManager : IInteractionPlayerManager
    {
        public event Action<IInteractableObjectManager, RaycastHit> OnStartInteraction;
        public event Action<IInteractableObjectManager, RaycastHit> OnFinishInteraction;

        public void StartInteraction(IInteractableObjectManager p_interactable, RaycastHit p_hit)
        {
            // With no subscriber the call does nothing.
            OnStartInteraction?.Invoke(p_interactable, p_hit);
        }

        public void FinishInteraction(IInteractableObjectManager p_interactable, RaycastHit p_hit)
        {
            OnFinishInteraction?.Invoke(p_interactable, p_hit);
        }
    }
}
