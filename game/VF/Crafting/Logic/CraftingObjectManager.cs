using System;

namespace ElleLia.VF.Crafting.Logic
{
    public class CraftingObjectManager : ICraftingObjectManager
    {
        /// <summary>
        /// Set before EndCraft: the craft that is ending.
        /// </summary>
        public CraftingProcess CurrentCrafting { get; set; }

        public event Action OnCraftEnded;

        public void EndCraft()
        {
            OnCraftEnded?.Invoke();
        }
    }
}
