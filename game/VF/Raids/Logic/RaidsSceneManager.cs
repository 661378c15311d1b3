/*
 * Relays expedition outcomes and collects raid modifiers for a scene. EndExpedition raises
 * OnExpeditionStateChanged with the expedition. Each Get…Modifier returns the result of
 * InvokeAllMembers over its event, or 0 when there is no subscriber.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Helpers;

namespace ElleLia.VF.Raids.Logic
{
    public class RaidsSceneManager : LogicManager<ISceneContainer>, IRaidsSceneManager
    {
        /// <summary>
        /// Raised only when an expedition ends, won or lost.
        /// </summary>
        public event Action<ExpeditionController> OnExpeditionStateChanged;
        public event FloatDelegate OnGetPowerPointsModifier;
        public event FloatDelegate OnGetDefencePointsModifier;

        public RaidsSceneManager(ISceneContainer p_container) : base(p_container)
        {
        }

        /// <summary>
        /// IsLose is not read here, so won and lost endings take the same path.
        /// </summary>
        public void EndExpedition(ExpeditionController p_expedition)
        {
            OnExpeditionStateChanged?.Invoke(p_expedition);
        }

        public float GetPowerPointsModifier() => OnGetPowerPointsModifier?.InvokeAllMembers() ?? 0;

        public float GetDefencePointsModifier() => OnGetDefencePointsModifier?.InvokeAllMembers() ?? 0;
    }
}
