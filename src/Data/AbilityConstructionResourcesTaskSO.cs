/*
 * Completes a task every time resources are added to any stage element of a construction site in
 * the scene, with experience proportional to the amount added. Initialize subscribes to newly
 * added constructions and replays those already in the lookup, hooking every stage element of each
 * site. Dispose unhooks the added event and walks the lookup again to detach the stage element
 * handlers.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Construction.Data;
using ElleLia.VF.Construction.Logic;
using ElleLia.VF.Items.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Construction Resources Task",
        fileName = "Ability_Construction_Resources_Task")]
    public class AbilityConstructionResourcesTaskSO : AbilityTaskSO
    {
        private IConstructionSceneManager _constructionManager;
        private int _cacheAmount;

        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);
            _constructionManager = p_playerContainer.Scene.GetElement<IConstructionSceneManager>(true);
            _constructionManager.OnConstructionAdded += ConstructionAddedHandler;
            // Replaying the lookup covers constructions that existed before initialization;
            // constructions added later arrive through the event.
            foreach (var constructionKeyValuePair in _constructionManager.ConstructionsLookup)
            {
                foreach (var constructionManager in constructionKeyValuePair.Value)
                {
                    ConstructionAddedHandler(constructionManager);
                }
            }
        }

        internal override void Dispose()
        {
            base.Dispose();
            _constructionManager.OnConstructionAdded -= ConstructionAddedHandler;
            _constructionManager.OnConstructionBuilt -= ConstructionAddedHandler;
            // Only constructions still in the lookup are reached here; removing a handler that was
            // never added has no effect on a C# event.
            foreach (var constructionKeyValuePair in _constructionManager.ConstructionsLookup)
            {
                foreach (var constructionManager in constructionKeyValuePair.Value)
                {
                    UnsubscribeResources(constructionManager);
                }
            }
        }

        private void ConstructionAddedHandler(IConstruction p_constructionManager)
        {
            // A construction without a site is skipped both here and in UnsubscribeResources,
            // which keeps subscribing and unsubscribing symmetric.
            if (p_constructionManager.Site == null)
            {
                return;
            }

            foreach (var constructionStage in p_constructionManager.Site.Stages)
            {
                foreach (var constructionStageElement in constructionStage.Elements)
                {
                    constructionStageElement.OnResourcesAdded += ResourcesAddedHandler;
                }
            }
        }

        private void UnsubscribeResources(IConstruction p_constructionManager)
        {
            if (p_constructionManager.Site == null)
            {
                return;
            }

            foreach (var constructionStage in p_constructionManager.Site.Stages)
            {
                foreach (var constructionStageElement in constructionStage.Elements)
                {
                    constructionStageElement.OnResourcesAdded -= ResourcesAddedHandler;
                }
            }
        }

        private void ResourcesAddedHandler(Item p_item, int p_amount)
        {
            // The item type is ignored, and only the latest added amount is kept for
            // GetExperience.
            _cacheAmount = p_amount;
            Complete();
        }

        public override float GetExperience()
        {
            // Example: adding 6 resources with experience 1.5 gives 9.
            return _cacheAmount * _experience;
        }
    }
}
