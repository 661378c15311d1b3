/*
 * Base for achievement logic: holds the scene container from its args and an unlocked flag that
 * only subclasses can set, through Unlock, and nothing here clears again. Subclasses implement
 * setup, teardown and event attach and detach; AchievementSchemeSO calls Initialize then
 * AttachEvents.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Achievements.Data;

namespace ElleLia.VF.Achievements.Logic
{
    public abstract class AchievementController
    {
        /// <summary>
        /// The scene container.
        /// </summary>
        protected ISceneContainer Container { get; }

        public bool IsUnlocked { get; private set; }

        protected AchievementController(AchievementControllerArgs p_args)
        {
            Container = p_args.Container;
        }

        public abstract void Initialize();

        public abstract void Dispose();

        public abstract void AttachEvents();

        public abstract void DetachEvents();

        protected void Unlock()
        {
            IsUnlocked = true;
        }
    }
}
