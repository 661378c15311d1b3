/*
 * ScriptableObject asset that builds an achievement controller: a subclass constructs it, then the
 * base runs Initialize and AttachEvents in that order.
 */
using ElleLia.VF.Achievements.Logic;
using UnityEngine;

namespace ElleLia.VF.Achievements.Data
{
    public abstract class AchievementSchemeSO : ScriptableObject
    {
        /// <summary>
        /// The new controller is initialized and attached to its events.
        /// </summary>
        public AchievementController CreateController(AchievementControllerArgs p_args)
        {
            AchievementController controller = OnCreateController(p_args);
            controller.Initialize();
            // Runs after Initialize, so handlers attach to a controller that is already set up.
            controller.AttachEvents();
            return controller;
        }

        protected abstract AchievementController OnCreateController(AchievementControllerArgs p_args);
    }
}
