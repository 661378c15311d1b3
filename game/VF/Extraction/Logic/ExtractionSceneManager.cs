/*
 * Extraction scene hub: Extract broadcasts through OnExtraction, while loot percentage and speed
 * modifier add up every subscribed handler's answer for the given extraction. Because these
 * handlers take an argument, a private Sum walks the invocation list instead of InvokeAllMembers.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;

namespace ElleLia.VF.Extraction.Logic
{
    public class ExtractionSceneManager : LogicManager<ISceneContainer>, IExtractionSceneManager
    {
        public event Func<IExtractionInteractableManager, float> OnGetAdditionalLootPercentage;
        public event Func<IExtractionInteractableManager, float> OnGetSpeedModifier;
        public event Action<IExtractionInteractableManager> OnExtraction;

        public ExtractionSceneManager(ISceneContainer p_container) : base(p_container)
        {
        }

        /// <summary>
        /// The sum of every handler's result for this extraction site.
        /// </summary>
        public float GetAdditionalLootPercentage(IExtractionInteractableManager p_extraction)
        {
            return Sum(OnGetAdditionalLootPercentage, p_extraction);
        }

        /// <summary>
        /// The sum of every handler's result for this extraction site.
        /// </summary>
        public float GetSpeedModifier(IExtractionInteractableManager p_extraction)
        {
            return Sum(OnGetSpeedModifier, p_extraction);
        }

        public void Extract(IExtractionInteractableManager p_extraction)
        {
            OnExtraction?.Invoke(p_extraction);
        }

        private static float Sum(Func<IExtractionInteractableManager, float> p_handlers,
            IExtractionInteractableManager p_extraction)
        {
            // No subscribers leaves the event null, so the total is 0.
            if (p_handlers == null)
            {
                return 0;
            }

            var result = 0f;
            // Invoking a multicast Func directly would return only the last handler's result, so
            // each handler is called on its own.
            foreach (Func<IExtractionInteractableManager, float> handler in p_handlers.GetInvocationList())
            {
                // Handlers returning 10 and 5 for the same extraction give 15.
                result += handler(p_extraction);
            }

            return result;
        }
    }
}
