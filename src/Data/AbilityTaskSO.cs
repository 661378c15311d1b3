/*
 * Base for ability tasks that award experience. Initialize must run before Complete, because
 * Complete reads the save manager that Initialize stores. Completion notifies subscribers with the
 * task itself. Dispose drops every subscriber.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.VF.Save.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    public abstract class AbilityTaskSO : ScriptableObject
    {
        [SerializeField]
        protected float _experience;

        public event System.Action<AbilityTaskSO> OnCompleted;

        private ISaveProjectManager _saveProjectManager;

        /// <summary>
        /// Completion is suppressed while a save is loading, so restoring progress does not award
        /// experience again.
        /// </summary>
        public void Complete()
        {
            if (!_saveProjectManager.IsLoadingGame)
                OnCompleted?.Invoke(this);
        }

        internal virtual void Initialize(IObjectContainer p_playerContainer)
        {
            _saveProjectManager = p_playerContainer.Scene.Project.GetElement<ISaveProjectManager>(true);
        }

        internal virtual void Dispose()
        {
            // Setting the event to null removes all handlers at once, including any that other
            // classes added.
            OnCompleted = null;
        }

        /// <summary>
        /// Subclasses may override this to compute experience. The base version returns the
        /// serialized _experience.
        /// </summary>
        public virtual float GetExperience()
        {
            return _experience;
        }

    }
}
