/*
 * Player interaction start and finish events, each with the interactable and its RaycastHit.
 */
using System;
using UnityEngine;

namespace ElleLia.VF.Interaction.Logic
{
    public interface IInteractionPlayerManager
    {
        event Action<IInteractableObjectManager, RaycastHit> OnStartInteraction;
        event Action<IInteractableObjectManager, RaycastHit> OnFinishInteraction;
    }
}
