/*
 * Base for perk assets. Unlock runs the subclass's OnUnlocked hook at most once until Initialize
 * clears the flag again. Description resolves the localized text on every read. The unlocked flag
 * is not serialized, so it lives only in memory.
 */
using ElleLia.Core.Architecture.Data;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Abilities.Data
{
    public abstract class AbilityPerkSO : ScriptableObject
    {
        [SerializeField]
        private LocalizedString _description;
        public bool IsUnlocked => _isUnlocked;
        private bool _isUnlocked;
        public string Description => _description.GetLocalizedString();


        /// <summary>
        /// Resets the perk to locked so that a later Unlock applies its effect again.
        /// </summary>
        public void Initialize()
        {
            _isUnlocked = false;
        }
        public void Dispose() { }

        public void Unlock(IObjectContainer p_playerContainer)
        {
            if (_isUnlocked) return;

            Debug.Log("Abilities: Perk unlocked / " + name);
            OnUnlocked(p_playerContainer);
            // The flag is set only after OnUnlocked returns. If the hook throws, the perk stays
            // locked and a later Unlock tries again.
            _isUnlocked = true;
        }
        protected abstract void OnUnlocked(IObjectContainer p_playerContainer);
    }
}
