/*
 * Records a chest handed to a building and notifies subscribers about it.
 */
using System;
using ElleLia.VF.Construction.Logic;
using ElleLia.VF.Items.Inventory.Logic;

namespace ElleLia.VF.Settlement.Logic
{
    public class BuildingChestable : ConstructionImplementer, IBuildingChestable
    {
        public ILootableObjectManager Chest { get; private set; }

        public event Action<IBuildingChestable, ILootableObjectManager> OnChestInstantiated;

        public void InstantiateChest(ILootableObjectManager p_chest)
        {
            // Chest is assigned before the event fires, so handlers already see the new Chest. A
            // later call replaces it and raises the event again.
            Chest = p_chest;
            OnChestInstantiated?.Invoke(this, p_chest);
        }
    }
}
