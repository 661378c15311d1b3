/*
 * Perk that, when unlocked, adds a StatisticModifier to one of the player's statistics. Unlike the
 * scene-level perks, it resolves the statistics manager directly from the player container.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Statistics.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Abilities.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Statistic Modifier Perk",
        fileName = "Ability_Statistic_Modifier_Perk")]
    internal class AbilityStatisticModifierPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private InspectorStatisticReference _statistic;
        [SerializeField]
        private StatisticModifier _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            IStatisticsObjectManager playerStatsManager = p_playerContainer.GetElement<IStatisticsObjectManager>(true);

            // The Inspector reference ID is wrapped as a UlongID. Its Uint1 part becomes the
            // UintID used as the statistic key.
            UintID statReference = new UintID(new UlongID(_statistic.ReferenceID).Uint1);
            IStatistic playerStatistic = playerStatsManager.GetStatistic(statReference, true);
            // The null-conditional call means a statistic that is not found is skipped silently,
            // with no modifier added.
            playerStatistic?.AddModifier(_modifier);
        }


    }
}
