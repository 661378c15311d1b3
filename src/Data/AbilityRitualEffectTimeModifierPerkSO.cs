/*
 * Perk that, when unlocked, subscribes to the gods scene manager's effect-time query and answers
 * with the configured ritual effect time modifier.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Gods.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Ritual Effect Time Modifier Perk",
        fileName = "Ability_Ritual_Effect_Time_Modifier_Perk")]
    internal class AbilityRitualEffectTimeModifierPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            var godsSceneManager = p_playerContainer.Scene.GetElement<IGodsSceneManager>(true);
            godsSceneManager.OnGetEffectTimeModifier += GetEffectTimeModifierHandler;
        }

        /// <summary>
        /// Returns _modifier unchanged on every raise. How it lengthens or shortens effect time is
        /// decided by the gods manager.
        /// </summary>
        private float GetEffectTimeModifierHandler()
        {
            return _modifier;
        }
    }
}
