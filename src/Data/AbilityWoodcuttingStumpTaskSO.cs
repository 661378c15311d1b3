/*
 * Ability task completed each time a woodcutting stump is split while the player is interacting
 * with it. It subscribes to the player's interaction start and finish events. When an interaction
 * with a stump starts, it attaches to that stump's split event, and it detaches when the
 * interaction finishes, so only splits during that window are counted.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Extraction.Logic;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.LargeResources.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Woodcutting Stump Task", 
        fileName = "Ability_Woodcutting_Stump_Task")]

    public class AbilityWoodcuttingStumpTaskSO : AbilityTaskSO
    {
        private IInteractionPlayerManager _interactionManager;
        
        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);

            _interactionManager = p_playerContainer.GetElement<IInteractionPlayerManager>();
            _interactionManager.OnStartInteraction += InteractionStartedHandler;
            _interactionManager.OnFinishInteraction += InteractionFinishedHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            
            _interactionManager.OnStartInteraction -= InteractionStartedHandler;
            _interactionManager.OnFinishInteraction -= InteractionFinishedHandler;
        }

        private void InteractionStartedHandler(IInteractableObjectManager p_interactableManager, RaycastHit p_raycastHit)
        {
            if (p_interactableManager is not WoodcuttingStumpObjectManager stumpManager)
                return;
            
            // Attached per interaction, so each start on a stump has to be matched by a finish on
            // the same stump; otherwise the handler stays on it and a later start adds it a second
            // time.
            stumpManager.OnSplit += SplitHandler;
        }
        
        private void InteractionFinishedHandler(IInteractableObjectManager p_interactableManager, RaycastHit p_raycastHit)
        {
            if (p_interactableManager is not WoodcuttingStumpObjectManager stumpManager)
                return;
            
            stumpManager.OnSplit -= SplitHandler;
        }

        private void SplitHandler(LargeResourceTypeSO p_resourceType)
        {
            // Any resource type produced by the split completes the task, since the argument is
            // not checked.
            Complete();
        }
    }
}
