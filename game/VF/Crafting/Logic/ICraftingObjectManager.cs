/*
 * Exposes the current crafting process and a craft-ended event.
 */
using System;

namespace ElleLia.VF.Crafting.Logic
{
    public interface ICraftingObjectManager
    {
        public CraftingProcess CurrentCrafting { get; }

        public event Action OnCraftEnded;
    }
}
