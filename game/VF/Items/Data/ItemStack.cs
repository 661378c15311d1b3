/*
 * Wraps one Item, which can be replaced after construction.
 */
namespace ElleLia.VF.Items.Data
{
    public class ItemStack
    {
        public Item Item { get; set; }

        public ItemStack(Item p_item)
        {
            Item = p_item;
        }
    }
}
