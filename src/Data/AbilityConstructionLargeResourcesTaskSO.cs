/*
 * Completes a construction task each time large resources are added to any stage element of a
 * construction site in the scene. It listens to the construction scene manager for new
 * constructions and replays every construction already in the lookup. For each one it hooks the
 * site's stage elements and the construction's state change. A construction leaving the Active
 * state drops its own hooks, and Dispose removes the rest for constructions still in the lookup.
 */
using ElleLia.VF.Construction.Data;
using ElleLia.VF.Construction.Logic;
using ElleLia.VF.LargeResources.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Construction Large Resources Task",
        fileName = "Ability_Construction_Large_Resources_Task")]
    public class AbilityConstructionLargeResourcesTaskSO : AbilityTaskSO
    {
        private IConstructionSceneManager _constructionManager;

        internal override void Initialize(ElleLia.Core.Architecture.Data.IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);
            _constructionManager = p_playerContainer.Scene.GetElement<IConstructionSceneManager>(true);
            _constructionManager.OnConstructionAdded += ConstructionAddedHandler;
            // Existing constructions are replayed after subscribing, so constructions created
            // before this task initialized are tracked too.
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
            // Walks the lookup again to detach handlers from constructions still present; removing
            // a handler that was never added has no effect on a C# event.
            foreach (var constructionKeyValuePair in _constructionManager.ConstructionsLookup)
            {
                foreach (var constructionManager in constructionKeyValuePair.Value)
                {
                    constructionManager.OnStateChanged -= ConstructionStateChangedHandler;
                    UnsubscribeResources(constructionManager);
                }
            }
        }

        private void ConstructionAddedHandler(IConstruction p_constructionManager)
        {
            // A construction without a site has no stage elements to watch and gets no state
            // handler either.
            if (p_constructionManager.Site == null)
            {
                return;
            }

            foreach (var constructionStage in p_constructionManager.Site.Stages)
            {
                foreach (var constructionStageElement in constructionStage.Elements)
                {
                    constructionStageElement.OnLargeResourcesAdded += ResourcesAddedHandler;
                }
            }

            // Once the construction leaves the Active state, the state handler unsubscribes itself
            // and the resource handlers.
            p_constructionManager.OnStateChanged += ConstructionStateChangedHandler;
        }

        private void ConstructionStateChangedHandler(IConstruction p_constructionManager)
        {
            // A still-active construction keeps its resource hooks; any other state ends tracking
            // for that construction.
            if (p_constructionManager.State == ConstructionState.Active)
            {
                return;
            }

            p_constructionManager.OnStateChanged -= ConstructionStateChangedHandler;
            UnsubscribeResources(p_constructionManager);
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
                    constructionStageElement.OnLargeResourcesAdded -= ResourcesAddedHandler;
                }
            }
        }

        private void ResourcesAddedHandler(ILargeResourceInteractableManager p_largeResource)
        {
            // The resource argument is not inspected, so any large resource on any tracked element
            // counts.
            Complete();
        }
    }
}
