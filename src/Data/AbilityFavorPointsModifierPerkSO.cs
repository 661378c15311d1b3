/*
 * Perk that, when unlocked, subscribes to the gods scene manager's favor-points query and answers
 * with a fixed Inspector value. How favor points use that value is up to the gods manager.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Gods.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Favor Points Modifier Perk",
        fileName = "Ability_Favor_Points_Modifier_Perk")]
    internal class AbilityFavorPointsModifierPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            p_playerContainer.Scene.GetElement<IGodsSceneManager>(true).OnGetFavorPointsModifier += GetFavorPointsModifierHandler;
        }

        /// <summary>
        /// Returns _modifier unchanged each time the gods manager raises the query.
        /// </summary>
        private float GetFavorPointsModifierHandler()
        {
            return _modifier;
        }
    }
}
