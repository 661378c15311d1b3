/*
 * Perk that, when unlocked, hooks the production scene manager's armors-and-shields statistics
 * query and returns the configured modifier each time the query is raised. The production manager
 * decides how the number is combined.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Production.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Armors And Shields Statistics Modifier Perk",
        fileName = "Ability_Armors_And_Shields_Statistics_Modifier_Perk")]
    internal class AbilityArmorsAndShieldsStatisticsModiferPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _statisticsModifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            p_playerContainer.Scene.GetElement<IProductionSceneManager>(true).OnGetArmorsAndShieldsStatisticsModifier += GetStatisticsModifier;
        }

        /// <summary>
        /// Returns _statisticsModifier unchanged on every call; for example, 0.2 in the Inspector
        /// yields 0.2.
        /// </summary>
        private float GetStatisticsModifier()
        {
            return _statisticsModifier;
        }
    }
}
