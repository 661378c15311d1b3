/*
 * Builds and owns one AbilityController per scheme in the abilities database, offers lookup by
 * scheme and connects the controllers to the scene save system. The constructor only fetches the
 * database. InitializeElement must follow: it registers Save and Load with the save scene manager,
 * creates the controllers, and then adds the ability experience effect controller to the effects
 * manager. DisposeElement undoes the registration and disposes every controller, which leaves
 * Abilities null. Saving stores a map from per-ability runtime register ids to scheme ids, and
 * loading uses that map to send each saved register to the matching controller.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Save.Data;
using ElleLia.Core.Save.Logic;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Save.Logic;

using UnityEngine;

namespace ElleLia.VF.Abilities.Logic {
    public class AbilitiesSceneManager : LogicManager<ISceneContainer>, IAbilitiesSceneManager {
        private readonly AbilitiesSceneConfigSO _abilitiesConfig;
        private readonly AbilitiesDatabaseSO _abilitiesDatabase;

        private ISaveSceneManager _saveSceneManager;
        private AbilityController[] _abilitiesControllers;
        
        public AbilitiesSceneConfigSO Config => _abilitiesConfig;
        public AbilityController[] Abilities => _abilitiesControllers;

        public event Action OnAbilitiesLoaded;

        public AbilitiesSceneManager(ISceneContainer p_container, AbilitiesSceneConfigSO p_abilitiesConfig) : base(p_container) {
            _abilitiesConfig = p_abilitiesConfig;
            // The database is resolved at construction, and CreateAbilitiesControllersFromDatabase
            // later reads its Elements array.
            _abilitiesDatabase = Container.Project.Databases.GetElement<AbilitiesDatabaseSO>();
        }
        
        public void InitializeElement() {
            _saveSceneManager = Container.GetElement<ISaveSceneManager>();
            // The same save reference and Save/Load pair is passed to UnsubscribeRegister in
            // DisposeElement.
            _saveSceneManager.SubscribeRegister(_abilitiesConfig.SaveReference, Save, Load);

            CreateAbilitiesControllersFromDatabase();

            // Added after the controllers are built, so the effect controller finds a filled
            // Abilities array when effects are applied.
            Container.GetElement<IEffectsSceneManager>()
               .AddEffectsController(new AbilityExpEffectController(Container, Config.AbilityExpEffectDef));
        }

        public void DisposeElement() {
            _saveSceneManager.UnsubscribeRegister(_abilitiesConfig.SaveReference, Save, Load);
            DisposeAbilitiesControllers();
        }

        /// <summary>
        /// Compares each controller's scheme by equality with the argument and returns the first
        /// match, or null when no controller was built for that scheme.
        /// </summary>
        public AbilityController GetAbility(AbilitySchemeSO p_scheme) {
            foreach (AbilityController controller in _abilitiesControllers) {
                if (controller.AbilityScheme == p_scheme) {
                    return controller;
                }
            }

            return null;
        }

        private void CreateAbilitiesControllersFromDatabase() {
            IObjectContainer player = Container.Project.Player;

            AbilitySchemeSO[] schemes = _abilitiesDatabase.Elements;

            // Controllers keep the database order, one slot per scheme. Each gets the shared
            // config and the project's player container.
            _abilitiesControllers = new AbilityController[schemes.Length];

            for (int i = 0; i < schemes.Length; i++) {
                AbilitySchemeSO scheme = schemes[i];
                var controller = new AbilityController(_abilitiesConfig, scheme, player);
                _abilitiesControllers[i] = controller;

                // These handlers only log; each lambda captures the controller of its own loop
                // iteration.
                controller.OnLevel += (_, _) => {
                    Debug.Log($"Abilities: {controller.AbilityScheme.name}; Level = {controller.Level}");
                };
                controller.OnExperience += _ => {
                    Debug.Log($"Abilities: {controller.AbilityScheme.name}; Experience = {controller.Experience} / {controller.NextLevelExperience}");
                };
            }
            
            // Raised once all controllers exist, so listeners that found Abilities null can now
            // subscribe to them.
            OnAbilitiesLoaded?.Invoke();
        }

        private void DisposeAbilitiesControllers() {
            foreach (AbilityController controller in _abilitiesControllers) {
                controller.Dispose();
            }

            // Abilities reads null after disposal, the same state listeners check before the
            // controllers are created.
            _abilitiesControllers = null;
        }

        #region Common SaveLoad
        private void Save(ISaveRegisterController p_register) {
            // For example, three controllers create three runtime registers and a three-entry map,
            // stored under key 0.
            Dictionary<Guid, UintID> abilityControllersIdByRegisterId = new(_abilitiesControllers.Length);
            
            foreach (AbilityController abilityController in _abilitiesControllers) {
                Guid runtimeId = p_register.CreateRuntimeRegister(AbilityController.SAVE_REGISTER_ID);
                // Each controller writes its own level, experience and perk flag into its runtime
                // register through this callback.
                p_register.SubscribeRuntimeRegisterSaveCallback(runtimeId, abilityController.Save);

                abilityControllersIdByRegisterId[runtimeId] = abilityController.AbilityScheme.ElementID;
            }
            
            p_register.SetValue(0u, abilityControllersIdByRegisterId);
        }

        private void Load(ILoadRegisterController p_register) {
            // Reads the map that Save wrote under key 0.
            Dictionary<Guid, UintID> abilityControllersIdByRegisterId = p_register.GetValue<Dictionary<Guid, UintID>>(0u);

            foreach ((Guid registerId, UintID abilityID) in abilityControllersIdByRegisterId) {
                // Saved entries are matched by scheme ElementID, not array position, so a changed
                // database order still pairs each register with its ability. Ids with no matching
                // scheme are logged and skipped.
                AbilityController abilityController = _abilitiesControllers.FirstOrDefault(controller => controller.AbilityScheme.ElementID == abilityID);

                if (abilityController != null) {
                    p_register.SubscribeRuntimeRegisterLoadCallback(registerId, abilityController.Load);
                    continue;
                }

                Debug.LogError($"Failed to find ability controller with scheme of ID \"{abilityID.ToHex()}\"");
            }
        }
        #endregion
    }
}
