/*
 * Ability task completed when the player finishes an interaction with a skinnable object whose
 * config is the one set on this asset. It listens to the player's interaction manager, and
 * Initialize and Dispose attach and detach its single handler.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Hunting.Data;
using ElleLia.VF.Hunting.Logic;
using ElleLia.VF.Interaction.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Skinning Task", 
        fileName = "Ability_Skinning_Task")]

    public class AbilitySkinningTaskSO : AbilityTaskSO
    {
        [SerializeField] private SkinnableConfigSO _skinnableConfig;

        private IInteractionPlayerManager _interactionManager;
        
        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);

            _interactionManager = p_playerContainer.GetElement<IInteractionPlayerManager>();
            _interactionManager.OnFinishInteraction += InteractionFinishedHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            
            _interactionManager.OnFinishInteraction -= InteractionFinishedHandler;
        }

        private void InteractionFinishedHandler(IInteractableObjectManager p_interactableManager, RaycastHit p_raycastHit)
        {
            // Finished interactions with any object that is not a SkinnableManager are ignored.
            if (p_interactableManager is not SkinnableManager skinnableManager)
                return;

            // Config assets are compared by reference, so finishing on a skinnable of a different
            // config does not count.
            if (skinnableManager.Config != _skinnableConfig)
                return;
            
            Complete();
        }
    }
}
