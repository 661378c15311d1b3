/*
 * A construction stage element that stores no resources itself: adding items or a large resource
 * only raises the matching event with the arguments, and nothing happens when no one subscribes.
 */
using System;
using ElleLia.VF.Items.Data;
using ElleLia.VF.LargeResources.Logic;

namespace ElleLia.VF.Construction.Logic
{
    public class ConstructionStageElement
    {
        public event Action<ILargeResourceInteractableManager> OnLargeResourcesAdded;
        public event Action<Item, int> OnResourcesAdded;

        public void AddLargeResource(ILargeResourceInteractableManager p_largeResource)
        {
            OnLargeResourcesAdded?.Invoke(p_largeResource);
        }

        public void AddResources(Item p_item, int p_amount)
        {
            OnResourcesAdded?.Invoke(p_item, p_amount);
        }
    }
}
