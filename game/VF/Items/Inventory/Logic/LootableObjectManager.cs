/*
 * Gives each instance its own new inventory controller at construction, which can be replaced
 * later.
 */
namespace ElleLia.VF.Items.Inventory.Logic
{
    public class LootableObjectManager : ILootableObjectManager
    {
        public InventoryController Inventory { get; set; } = new InventoryController();
    }
}
