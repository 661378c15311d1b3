/*
 * Perk that, when unlocked, subscribes to the production scene manager's tanning-cauldron time
 * query and returns a fixed Inspector value.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Production.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Tanners Cauldron Time Modifier Perk",
        fileName = "Ability_Tanners_Cauldron_Time_Modifier_Perk")]
    internal class AbilityTannersCauldronTimeModiferPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            p_playerContainer.Scene.GetElement<IProductionSceneManager>(true).OnGetTanningCauldronTimeModifier += GetTanningCauldronTimeModifier;
        }

        /// <summary>
        /// Returns _modifier unchanged; the production manager decides how it affects cauldron
        /// time.
        /// </summary>
        private float GetTanningCauldronTimeModifier()
        {
            return _modifier;
        }
    }
}
