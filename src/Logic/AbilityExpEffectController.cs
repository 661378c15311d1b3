/*
 * Applies ability experience effects. Each effect's parameters either grant ExpToAdd to every
 * ability or only to a listed set of schemes. Both constructors resolve the abilities scene
 * manager from the scene, and OnAdd passes the amount to AbilityController.AddExperience.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.VF.Abilities.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Logic {
    public class AbilityExpEffectController : EffectsController<AbilityExpEffect.Data, AbilityExpEffectDefinitionSO> {
        private readonly IAbilitiesSceneManager _abilities;

        public AbilityExpEffectController(ISceneContainer p_scene, AbilityExpEffectDefinitionSO p_definition) : base(p_definition) {
            _abilities = p_scene.GetElement<IAbilitiesSceneManager>();
        }
        
        public AbilityExpEffectController(ISceneContainer p_scene) {
            _abilities = p_scene.GetElement<IAbilitiesSceneManager>();
        }
        
        public override IEffectData CreateEffectData(IObjectContainer p_container, ICondition[] p_conditions,
                                                     IEffectParameters p_effectParameters) {
            // The parameters are cast with as, so parameters of any other type reach the created
            // data as null.
            return new AbilityExpEffect.Data(p_container, p_conditions, p_effectParameters as AbilityExpEffect.Parameters);
        }

        protected override void OnAdd(AbilityExpEffect.Data p_data) {
            // Effects on containers other than the player are ignored.
            if (!p_data.Container.IsPlayer) {
                return;
            }
            
            if (p_data.Params.All) {
                foreach (var ability in _abilities.Abilities) {
                    ability.AddExperience(p_data.Params.ExpToAdd);
                }
            } else {
                foreach (var abilityScheme in p_data.Params.Abilities) {
                    // Each listed scheme is looked up through GetAbility, and that controller gets
                    // the full ExpToAdd amount.
                    _abilities.GetAbility(abilityScheme).AddExperience(p_data.Params.ExpToAdd);
                }
            }
        }
    }
}
