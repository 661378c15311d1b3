/*
 * RemoveItems only raises OnRemoveItems with the item and amount, and does nothing when there is
 * no subscriber.
 */
using System;
using ElleLia.VF.Items.Data;

namespace ElleLia.VF.Items.Inventory.Logic
{
    public class InventoryController
    {
        public event Action<Item, int> OnRemoveItems;

        public void RemoveItems(Item p_item, int p_amount)
        {
            OnRemoveItems?.Invoke(p_item, p_amount);
        }
    }
}
