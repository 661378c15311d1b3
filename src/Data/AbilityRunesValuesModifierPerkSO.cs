/*
 * Perk that, when unlocked, subscribes to the runes scene manager's value-modifier query and
 * returns a fixed Inspector value.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Rune.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Runes Values Modifier Perk",
        fileName = "Ability_Trader_Values_Modifier_Perk")]
    public class AbilityRunesValuesModifierPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            p_playerContainer.Scene.GetElement<IRunesSceneManager>(true).OnGetRunesValueModifier += GetRunesValuesModifier;
        }

        /// <summary>
        /// Returns _modifier unchanged; how it scales rune values is decided by the runes manager.
        /// </summary>
        private float GetRunesValuesModifier()
        {
            return _modifier;
        }
    }
}
