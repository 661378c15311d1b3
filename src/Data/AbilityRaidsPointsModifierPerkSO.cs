/*
 * Perk that, when unlocked, subscribes two separate handlers to the raids scene manager: one for
 * power points and one for defence points. Each returns its own Inspector value.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Raids.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
     menuName = "Configs/Abilities/Perks/Ability Raids Points Modifier Perk",
     fileName = "Ability_Raids_Points_Modifier_Perk")]
    public class AbilityRaidsPointsModifierPerkSO : AbilityPerkSO
    {
        /// <summary>
        /// Both modifiers are held at 0 or more by the Min attribute, which limits Inspector input
        /// only and not values set from code.
        /// </summary>
        [SerializeField]
        [UnityEngine.Min(0.0f)]
        private float _powerPointsModifier;
        [SerializeField]
        [UnityEngine.Min(0.0f)]
        private float _defencePointsModifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            IRaidsSceneManager raidsSceneManager = p_playerContainer.Scene.GetElement<IRaidsSceneManager>(true);

            // Power and defence are independent. For example, 0.3 power and 0 defence leaves the
            // defence query answered with 0.
            raidsSceneManager.OnGetPowerPointsModifier += GetPowerPointsModifierHandler;
            raidsSceneManager.OnGetDefencePointsModifier += GetDefencePointsModifierHandler;
        }

        private float GetPowerPointsModifierHandler()
        {
            return _powerPointsModifier;
        }

        private float GetDefencePointsModifierHandler()
        {
            return _defencePointsModifier;
        }
    }
}
