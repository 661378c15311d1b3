/*
 * Declares the raids scene's expedition event and two float-modifier events for subscribers to
 * hook.
 */
using System;
using ElleLia.Helpers;

namespace ElleLia.VF.Raids.Logic
{
    public interface IRaidsSceneManager
    {
        public event Action<ExpeditionController> OnExpeditionStateChanged;
        public event FloatDelegate OnGetPowerPointsModifier;
        public event FloatDelegate OnGetDefencePointsModifier;
    }
}
