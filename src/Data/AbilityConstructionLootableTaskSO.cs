/*
 * Completes a task when items of the configured scheme are removed from the chest of any
 * construction matching the configured blueprint, with experience scaled by the removed amount.
 * Constructions arrive through the scene manager's built event and through a replay of the lookup
 * at start. Matching buildings are stored in a list. Each stored building either waits for its
 * chest to spawn or has its chest inventory watched directly. Dispose detaches from every stored
 * building and empties the list.
 */
using System.Collections.Generic;
using ElleLia.VF.Construction.Data;
using ElleLia.VF.Construction.Logic;
using ElleLia.VF.Items.Data;
using ElleLia.VF.Items.Inventory.Logic;
using ElleLia.VF.Settlement.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Construction Lootable Task",
        fileName = "Ability_Construction_Lootable_Task")]
    public class AbilityConstructionLootableTaskSO : AbilityTaskSO
    {
        [SerializeField]
        private ConstructionBlueprintSO _constructionBlueprint;
        [SerializeField]
        protected ItemSchemeSO _itemScheme;
        private IConstructionSceneManager _constructionManager;
        /// <summary>
        /// Holds each matched building once so Dispose can find the chest or spawn handler attached
        /// to it.
        /// </summary>
        private List<IBuildingChestable> _cacheBuildings = new List<IBuildingChestable>(1);
        private int _cacheAmount;

        internal override void Initialize(ElleLia.Core.Architecture.Data.IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);
            _constructionManager = p_playerContainer.Scene.GetElement<IConstructionSceneManager>(true);
            _constructionManager.OnConstructionBuilt += ConstructionBuiltHandler;
            // Replays constructions already in the lookup through the built handler, which filters
            // them by blueprint and by the building list.
            foreach (var constructionKeyValuePair in _constructionManager.ConstructionsLookup)
            {
                foreach (var constructionManager in constructionKeyValuePair.Value)
                {
                    ConstructionBuiltHandler(constructionManager);
                }
            }
        }

        /// <summary>
        /// A building whose chest was never spawned, or was destroyed, only stops waiting for it.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();
            _constructionManager.OnConstructionBuilt -= ConstructionBuiltHandler;

            foreach (var buildingBase in _cacheBuildings)
            {
                if (buildingBase != null && buildingBase.Chest != null)
                {
                    buildingBase.Chest.Inventory.OnRemoveItems -= ChestItemRemovedHandler;
                }
                else if (buildingBase != null)
                {
                    buildingBase.OnChestInstantiated -= ChestInstantiatedHandler;
                }
            }

            _cacheBuildings.Clear();
        }

        private void ConstructionBuiltHandler(IConstruction p_constructionManager)
        {
            // The implementer is used without a null check, so each construction reaching this
            // handler must provide one.
            var implementer = p_constructionManager.Container.GetElement<IConstructionImplementer>(false);
            if (implementer.Construction.Blueprint != _constructionBlueprint)
            {
                return;
            }

            // A building replayed at start and built later is tracked once, not twice.
            if (!(implementer is IBuildingChestable buildingBase) || _cacheBuildings.Contains(buildingBase))
            {
                return;
            }

            if (buildingBase.Chest == null)
            {
                buildingBase.OnChestInstantiated += ChestInstantiatedHandler;
            }
            else
            {
                // A chest that already exists is wired through the same handler as one that spawns
                // later.
                ChestInstantiatedHandler(buildingBase, buildingBase.Chest);
            }

            _cacheBuildings.Add(buildingBase);
        }

        private void ChestInstantiatedHandler(IBuildingChestable p_buildingChestable,
            ILootableObjectManager p_chestManager)
        {
            // Detaches first so the spawn handler runs once per building, then watches the chest's
            // inventory.
            p_buildingChestable.OnChestInstantiated -= ChestInstantiatedHandler;
            p_buildingChestable.Chest.Inventory.OnRemoveItems += ChestItemRemovedHandler;
        }

        private void ChestItemRemovedHandler(Item p_item, int p_amount)
        {
            // Only removals whose item ID Uint1 equals the configured scheme's element ID count.
            if (_itemScheme.ElementID.Value != p_item.ID.Uint1)
            {
                return;
            }

            _cacheAmount = p_amount;
            Complete();
        }

        public override float GetExperience()
        {
            // Example: removing 4 matching items with experience 2.5 yields 10.
            return _cacheAmount * _experience;
        }
    }
}
