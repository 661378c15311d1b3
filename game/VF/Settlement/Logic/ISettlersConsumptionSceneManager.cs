/*
 * Declares float-modifier events for nutrition and hydration, for subscribers to answer.
 */
using ElleLia.Helpers;

namespace ElleLia.VF.Settlement.Logic
{
    public interface ISettlersConsumptionSceneManager
    {
        event FloatDelegate OnGetNutritionModifier;
        event FloatDelegate OnGetHydrationModifier;
    }
}
