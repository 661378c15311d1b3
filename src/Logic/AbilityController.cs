/*
 * Tracks one ability's level and cumulative experience, turns the scheme's task completions into
 * experience, and unlocks the scheme's perks as levels are reached. Construction sets the start
 * level and experience bounds from the config, initializes every task and subscribes to its
 * completion, then initializes the perks and unlocks those at or below the start level. Experience
 * flows from TaskCompletedHandler to AddExperience and then CheckExperience. CheckExperience calls
 * AddLevel, which calls CheckExperience again, so one large gain can climb several levels until
 * experience is below the next threshold or MaxLevel is reached. Dispose releases the scheme's
 * tasks and perks and clears OnLevel and OnExperience.
 */
using System;

using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Save.Logic;
using ElleLia.VF.Abilities.Data;

using ElleLia.Helpers;

using UnityEngine;

namespace ElleLia.VF.Abilities.Logic {
    public class AbilityController {
        /// <summary>
        /// Passed by the scene manager to CreateRuntimeRegister for each controller's save
        /// register.
        /// </summary>
        public const string SAVE_REGISTER_ID = "2a140bff-0eed-4786-87f8-bf1024a3d977";

        private readonly AbilitiesSceneConfigSO _abilitiesConfig;
        private readonly AbilitySchemeSO _abilityScheme;
        private readonly IObjectContainer _playerContainer;

        private int _level;
        /// <summary>
        /// Experience is cumulative across levels, not relative to the current level;
        /// GetFixedExperience derives the amount within the level.
        /// </summary>
        private float _experience;
        private float _nextLevelExperience;
        
        public AbilitySchemeSO AbilityScheme => _abilityScheme;
        public int Level => _level;
        /// <summary>
        /// One less than ExperiencePerLevel.length, so a length of 6 gives MaxLevel 5.
        /// </summary>
        public int MaxLevel => _abilitiesConfig.ExperiencePerLevel.length - 1;
        public float Experience => _experience;
        public float NextLevelExperience => _nextLevelExperience;
        public bool HasNewlyDiscoveredPerks { get; set; }

        public event Action<AbilityController, int> OnLevel;
        public event Action<AbilityController> OnExperience;

        /// <summary>
        /// If handlers exist, the result of InvokeAllMembers is added to 1 and multiplies each
        /// task's experience.
        /// </summary>
        public event FloatDelegate OnGetTaskExperienceMultiplier;
        
        public AbilityController(AbilitiesSceneConfigSO p_abilitiesConfig, AbilitySchemeSO p_abilityScheme, IObjectContainer p_playerContainer) {
            _abilitiesConfig = p_abilitiesConfig;
            _abilityScheme = p_abilityScheme;
            _playerContainer = p_playerContainer;

            InitializeExperienceValues();
            InitializeTasks();
            InitializePerks();
        }

        public void Dispose() {
            foreach (AbilityTaskSO task in _abilityScheme.Tasks) {
                task.Dispose();
            }

            foreach (AbilityLevelPerk levelPerk in _abilityScheme.Perks) {
                levelPerk.Perk.Dispose();
            }
            
            OnLevel = null;
            OnExperience = null;
        }

        private void InitializeExperienceValues() {
            _level = _abilitiesConfig.StartLevel;
            // Experience starts at the threshold of the level below. For example, StartLevel 1
            // uses the level-0 threshold as current experience and the level-1 threshold as the
            // next target.
            _experience = _abilitiesConfig.GetExperienceForLevel(_level - 1);
            _nextLevelExperience = _abilitiesConfig.GetExperienceForLevel(_level);
        }

        private void InitializeTasks() {
            foreach (AbilityTaskSO task in _abilityScheme.Tasks) {
                task.Initialize(_playerContainer);
                task.OnCompleted += TaskCompletedHandler;
            }
        }

        private void InitializePerks() {
            foreach (var levelPerk in _abilityScheme.Perks) {
                levelPerk.Perk.Initialize();
                // Perks at or below the start level are unlocked at once; the unlock goes through
                // GetPerkAtLevel for that perk's level.
                if (levelPerk.Level <= _level) {
                    _abilityScheme.GetPerkAtLevel(levelPerk.Level)?.Unlock(_playerContainer);
                }
            }
        }

        public void AddLevel(int p_levels = 1) {
            // The result is clamped to 0..MaxLevel, so a negative argument lowers the level and
            // any overshoot stops at MaxLevel.
            _level = Mathf.Clamp(_level + p_levels, 0, MaxLevel);

            _nextLevelExperience = _abilitiesConfig.GetExperienceForLevel(Level);
            
            // OnLevel fires before the perk unlock, the max-level cap and the next
            // CheckExperience.
            OnLevel?.Invoke(this, _level);

            var perkAtLevel = _abilityScheme.GetPerkAtLevel(_level);
            if (perkAtLevel != null) {
                perkAtLevel.Unlock(_playerContainer);
                // This flag is saved, and the item button shows it as an important mark. It stays
                // set until cleared through the public setter.
                HasNewlyDiscoveredPerks = true;
            }

            // At the top level, experience is pinned to the final threshold.
            if (_level >= MaxLevel) {
                _experience = _nextLevelExperience;
            }
            
            CheckExperience();
        }

        public void AddExperience(float p_experience) {
            // Added unchecked; CheckExperience then levels up or caps the total.
            _experience += p_experience;

            OnExperience?.Invoke(this);
            
            CheckExperience();
        }

        public float GetFixedExperience() {
            var fixedExperience = _experience;
            // Subtracts the previous level's threshold. For example, with thresholds of 100 for
            // level 0 and 250 for level 1, 180 experience at level 1 gives 80 here and 150 from
            // GetFixedNextLevelExperience.
            if (_level > 0) {
                fixedExperience -= _abilitiesConfig.GetExperienceForLevel(_level - 1);
            }

            return Mathf.Floor(fixedExperience);
        }

        public float GetFixedNextLevelExperience() {
            var nextLevelExperience = _nextLevelExperience;
            if (_level > 0) {
                nextLevelExperience = _abilitiesConfig.GetExperienceForLevel(_level) - _abilitiesConfig.GetExperienceForLevel(_level - 1);
            }

            return nextLevelExperience;
        }

        private void TaskCompletedHandler(AbilityTaskSO p_abilityTask) {
            float taskExp = p_abilityTask.GetExperience();

            if (OnGetTaskExperienceMultiplier != null) {
                // For example, if InvokeAllMembers returns 0.25, a task worth 40 grants 50
                // experience.
                taskExp *= 1 + OnGetTaskExperienceMultiplier.InvokeAllMembers();
            }
            
            AddExperience(taskExp);
        }
        
        private void CheckExperience() {
            // At MaxLevel any surplus is discarded by pinning experience to the final threshold.
            if (_level >= MaxLevel) {
                _experience = _nextLevelExperience;
                return;
            }
            
            // Only one threshold is checked here; further level-ups happen because AddLevel calls
            // back into this method.
            if (_experience >= _nextLevelExperience) {
                AddLevel();
            }
        }

        #region Common SaveLoad
        /// <summary>
        /// Keys 0 to 2 must match the keys read in Load.
        /// </summary>
        public void Save(ISaveRegisterController p_register) {
            p_register.SetValue(0u, _level);
            p_register.SetValue(1u, _experience);
            p_register.SetValue(2u, HasNewlyDiscoveredPerks);
        }

        public void Load(ILoadRegisterController p_register) {
            int level = p_register.GetValue<int>(0u);
            float currentExperience = p_register.GetValue<float>(1u);
            bool newlyDiscoveredPerks = p_register.GetValue<bool>(2u);

            // Replays AddLevel from the current level up to the saved one, so each level's perk
            // unlocks and OnLevel fires. A saved level at or below the current one leaves the
            // level unchanged.
            for (int i = _level; i < level; i++) {
                AddLevel();
            }

            // The saved experience overwrites whatever the replayed AddLevel calls left.
            _experience = currentExperience;
            HasNewlyDiscoveredPerks = newlyDiscoveredPerks;

            // Runs again so restored experience at or above the threshold levels up, or gets
            // capped at MaxLevel.
            CheckExperience();
            
            OnExperience?.Invoke(this);
        }
        #endregion
    }
}
