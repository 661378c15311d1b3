/*
 * Interactable stump; Split only broadcasts the given large resource type through OnSplit, storing
 * nothing.
 */
using System;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.LargeResources.Data;

namespace ElleLia.VF.Extraction.Logic
{
    public class WoodcuttingStumpObjectManager : InteractableObjectManager
    {
        public event Action<LargeResourceTypeSO> OnSplit;

        public void Split(LargeResourceTypeSO p_resourceType)
        {
            OnSplit?.Invoke(p_resourceType);
        }
    }
}
