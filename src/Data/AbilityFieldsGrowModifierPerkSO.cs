/*
 * Perk that, when unlocked, registers a growth multiplier with the agriculture scene manager,
 * using the perk asset itself as the registration key.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Agriculture.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Fields Grow Modifier Perk",
        fileName = "Ability_Fields_Grow_Modifier_Perk")]
    internal class AbilityFieldsGrowModifierPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            // The stored value is a fraction turned into a multiplier: _modifier 0.2 registers
            // 1.2, and 0 registers 1.
            p_playerContainer.Scene.GetElement<IAgricultureSceneManager>(true).AddPlayerGrowMultiplier(this, 1 + _modifier);
        }
    }
}
