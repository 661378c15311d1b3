/*
 * Exposes a building's chest and the event that is raised, with the building and the chest, when
 * the chest is instantiated.
 */
using System;
using ElleLia.VF.Items.Inventory.Logic;

namespace ElleLia.VF.Settlement.Logic
{
    public interface IBuildingChestable
    {
        ILootableObjectManager Chest { get; }

        event Action<IBuildingChestable, ILootableObjectManager> OnChestInstantiated;
    }
}
