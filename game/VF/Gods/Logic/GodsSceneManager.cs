/*
 * Gods scene hub exposing favor points and effect time modifiers, each the sum of every subscribed
 * handler's result.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Helpers;

namespace ElleLia.VF.Gods.Logic
{
    public class GodsSceneManager : LogicManager<ISceneContainer>, IGodsSceneManager
    {
        public event FloatDelegate OnGetFavorPointsModifier;
        public event FloatDelegate OnGetEffectTimeModifier;

        public GodsSceneManager(ISceneContainer p_container) : base(p_container) { }

        /// <summary>
        /// Nothing is cached: each call asks the handlers again, and with none subscribed the
        /// result is 0.
        /// </summary>
        public float GetFavorPointsModifier() => OnGetFavorPointsModifier?.InvokeAllMembers() ?? 0;

        public float GetEffectTimeModifier() => OnGetEffectTimeModifier?.InvokeAllMembers() ?? 0;
    }
}
