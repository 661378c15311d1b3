/*
 * Holds the bought and sold item stacks; both arrays start empty rather than null.
 */
using System;
using ElleLia.VF.Items.Data;

namespace ElleLia.VF.Trade.Logic
{
    public class TradeTransaction
    {
        public ItemStack[] BuyItems { get; set; } = Array.Empty<ItemStack>();
        public ItemStack[] SellItems { get; set; } = Array.Empty<ItemStack>();
    }
}
