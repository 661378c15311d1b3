/*
 * Unlocks an achievement once every ability reaches its MaxLevel, checking again on each level
 * change. AttachEvents handles both orders of startup: if the controllers are not built yet, it
 * waits for OnAbilitiesLoaded; otherwise it subscribes to every controller's OnLevel at once.
 * DetachEvents removes both kinds of subscription.
 */
using System.Linq;
using ElleLia.VF.Abilities;
using ElleLia.VF.Achievements.Data;
using ElleLia.VF.Achievements.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Logic {
    public class MaxAbilitiesAchievementController : AchievementController {
        private AbilitiesSceneManager _abilitiesSceneManager;
        
        public MaxAbilitiesAchievementController(AchievementControllerArgs p_args) : base(p_args) {
        }

        public override void Initialize() {
            _abilitiesSceneManager = Container.GetElement<AbilitiesSceneManager>();
        }

        public override void Dispose() {
        }

        public override void AttachEvents() {
            // A null Abilities array means the scene manager has not created its controllers yet.
            if (_abilitiesSceneManager.Abilities == null) {
                _abilitiesSceneManager.OnAbilitiesLoaded += InitializeAbilitiesControllerHandler;
                return;
            }
            
            InitializeAbilitiesControllerHandler();
        }

        public override void DetachEvents() {
            _abilitiesSceneManager.OnAbilitiesLoaded -= InitializeAbilitiesControllerHandler;
            if (_abilitiesSceneManager.Abilities == null) {
                return;
            }

            foreach (var abilityController in _abilitiesSceneManager.Abilities) {
                abilityController.OnLevel -= AbilityLevelHandler;
            }
        }

        private void InitializeAbilitiesControllerHandler() {
            foreach (var abilityController in _abilitiesSceneManager.Abilities) {
                // Removing the handler before adding it stops a double subscription when this runs
                // both from the event and directly.
                abilityController.OnLevel -= AbilityLevelHandler;
                abilityController.OnLevel += AbilityLevelHandler;
            }
        }

        private void AbilityLevelHandler(AbilityController p_abilityController, int p_level) {
            // Every ability is checked on each level event. With an empty Abilities array, All
            // returns true.
            bool allMaxLevel = _abilitiesSceneManager.Abilities.All(ability => ability.Level >= ability.MaxLevel);
            
            if (allMaxLevel) {
                Unlock();
            }
        }
    }
}
