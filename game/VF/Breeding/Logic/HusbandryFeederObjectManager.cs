/*
 * Interactable feeder whose AddFeed just broadcasts the amount through OnFeedAdded; it keeps no
 * count.
 */
using System;
using ElleLia.VF.Interaction.Logic;

namespace ElleLia.VF.Breeding.Logic
{
    public class HusbandryFeederObjectManager : InteractableObjectManager
    {
        public event Action<int> OnFeedAdded;

        public void AddFeed(int p_amount)
        {
            OnFeedAdded?.Invoke(p_amount);
        }
    }
}
