/*
 * Declares an effect definition asset for ability experience effects. Its parameters type is
 * AbilityExpEffect.Parameters.
 */
using ElleLia.Core.Effects.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data {
    [CreateAssetMenu(menuName = "Core/Effects/Definitions/Ability Exp Effect Definition", fileName = "Ability_Exp_Effect_Definition_SO")]
    public class AbilityExpEffectDefinitionSO : EffectDefinitionSO {
        public override System.Type ParametersType => typeof(AbilityExpEffect.Parameters);
    }
}
