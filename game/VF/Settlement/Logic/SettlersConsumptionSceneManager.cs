/*
 * Answers nutrition and hydration modifier queries for a scene. Each getter returns the result of
 * InvokeAllMembers over its event, or 0 when nothing is subscribed, and the class holds no state
 * of its own.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Helpers;

namespace ElleLia.VF.Settlement.Logic
{
    public class SettlersConsumptionSceneManager : LogicManager<ISceneContainer>, ISettlersConsumptionSceneManager
    {
        public event FloatDelegate OnGetNutritionModifier;
        public event FloatDelegate OnGetHydrationModifier;

        public SettlersConsumptionSceneManager(ISceneContainer p_container) : base(p_container) { }

        public float GetNutritionModifier() => OnGetNutritionModifier?.InvokeAllMembers() ?? 0;

        public float GetHydrationModifier() => OnGetHydrationModifier?.InvokeAllMembers() ?? 0;
    }
}
