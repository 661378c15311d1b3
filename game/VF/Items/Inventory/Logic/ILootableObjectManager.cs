/*
 * Exposes one inventory controller; each implementer decides which instance it returns.
 */
namespace ElleLia.VF.Items.Inventory.Logic
{
    public interface ILootableObjectManager
    {
        InventoryController Inventory { get; }
    }
}
