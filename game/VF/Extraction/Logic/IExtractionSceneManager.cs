/*
 * Extraction events: per-site loot percentage and speed providers, whose results get summed, and
 * extraction notices.
 */
using System;

namespace ElleLia.VF.Extraction.Logic
{
    public interface IExtractionSceneManager
    {
        public event Func<IExtractionInteractableManager, float> OnGetAdditionalLootPercentage;
        public event Func<IExtractionInteractableManager, float> OnGetSpeedModifier;
        public event Action<IExtractionInteractableManager> OnExtraction;
    }
}
