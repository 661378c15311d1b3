/*
 * Defines a technology requirement that passes once the player's level in a chosen ability reaches
 * a set value. The data class holds that scheme and level, and the scheme asset ties the
 * controller to the data. OnInit resolves the abilities scene manager, which CheckRequirement
 * needs.
 */
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Technology.Data;
using ElleLia.VF.Technology.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Logic {
    public class AbilityRequirementController : TechnologyRequirementController<AbilityRequirementData> {
        private IAbilitiesSceneManager _abilitiesSceneManager;

        protected override void OnInit(Core.Architecture.Data.ISceneContainer p_sceneContainer, TechnologiesContainer p_technologiesContainer) {
            _abilitiesSceneManager = p_sceneContainer.GetElement<IAbilitiesSceneManager>();
        }

        protected override void OnDispose() {
        }

        public override bool CheckRequirement() {
            // A scheme without a controller counts as level 0, so a required level of 0 or less is
            // met in that case.
            int currentLevel = _abilitiesSceneManager.GetAbility(_data.AbilityScheme)?.Level ?? 0;
            
            return currentLevel >= _data.Level;
        }

        public override void Process() {
            
        }

        protected override string GetFormatted(string p_infoFormat) {
            // {0} becomes the scheme's Name and {1} the required level; for example, "Reach level
            // {1}" with level 3 gives "Reach level 3".
            return p_infoFormat.Replace("{0}", _data.AbilityScheme.Name).Replace("{1}", _data.Level.ToString());
        }
    }
    
    [System.Serializable]
    public class AbilityRequirementData : TechnologyRequirementData {        
        [SerializeField]
        private AbilitySchemeSO _abilityScheme;
        [SerializeField]
        private int _level;
        
        public AbilitySchemeSO AbilityScheme => _abilityScheme;
        public int Level => _level;
    }
    
    [CreateAssetMenu(menuName = "Configs/Technology/Requirements/Player Ability Level")]
    public class AbilityRequirementSchemeSO : TechnologyRequirementSchemeSO<AbilityRequirementController, AbilityRequirementData> { }
}
