/*
 * Quest logic node that, when executed, grants a fixed amount of experience to one of the player's
 * abilities.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Quests.Logic;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.LargeResources.Data;
using ElleLia.VF.Production.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Logic {
    public class AddAbilityExperienceLogicNode : LogicNode {
        [SerializeField]
        private AbilitySchemeSO _abilityScheme;
        [SerializeField]
        private int _experience;

        protected override void OnExecute(IObjectContainer p_playerContainer) {
            var abilitiesSceneManager = p_playerContainer.Scene.GetElement<IAbilitiesSceneManager>(false);
            // The node publishes its process event even when no abilities manager is found, so the
            // quest flow goes on without granting experience.
            if (abilitiesSceneManager == null) {
                PublishOnProcess();
                return;
            }
            
            // A scheme without a controller is skipped through the null-conditional call.
            abilitiesSceneManager.GetAbility(_abilityScheme)?.AddExperience(_experience);
            
            PublishOnProcess();
        }

        protected override string SaveRegisterGuid() => null;
    }
}
