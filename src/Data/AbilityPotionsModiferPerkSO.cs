/*
 * Perk that, when unlocked, subscribes to the production scene manager's potions-modifier query
 * and returns a fixed Inspector value each time it is asked.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Production.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Potions Modifier Perk",
        fileName = "Ability_Potions_Modifier_Perk")]
    internal class AbilityPotionsModiferPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            p_playerContainer.Scene.GetElement<IProductionSceneManager>(true).OnGetPotionsModifier += GetPotionsModifier;
        }

        /// <summary>
        /// Returns _modifier unchanged; the production manager decides how it changes potions.
        /// </summary>
        private float GetPotionsModifier()
        {
            return _modifier;
        }
    }
}
