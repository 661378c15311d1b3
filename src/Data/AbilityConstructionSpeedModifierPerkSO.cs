/*
 * Perk that, when unlocked, subscribes to the construction scene manager's construct-speed query
 * and returns the configured modifier. The construction side decides how that value affects speed.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Construction.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Construction Speed Modifier Perk",
        fileName = "Ability_Construction_Speed_Modifier_Perk")]
    internal class AbilityConstructionSpeedModifierPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            p_playerContainer.Scene.GetElement<IConstructionSceneManager>(true).OnGetConstructSpeedModifier += GetConstructionSpeedModifier;
        }

        /// <summary>
        /// Returns _modifier as-is, with no scaling or clamping.
        /// </summary>
        private float GetConstructionSpeedModifier()
        {
            return _modifier;
        }
    }
}
