using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using UnityEngine;

namespace ElleLia.Core.Statistics.Logic
{
    public class StatisticsObjectManager : IStatisticsObjectManager
    {
        private readonly Dictionary<UintID, IStatistic> _statistics = new Dictionary<UintID, IStatistic>();

        public void AddStatistic(UintID p_id, IStatistic p_statistic)
        {
            _statistics[p_id] = p_statistic;
        }

        /// <summary>
        /// Null when the object has no such statistic; unless silent, that is logged as an error.
        /// </summary>
        public IStatistic GetStatistic(UintID p_id, bool p_silent)
        {
            if (_statistics.TryGetValue(p_id, out IStatistic statistic))
            {
                return statistic;
            }

            if (!p_silent)
            {
                Debug.LogError($"Statistic \"{p_id.ToHex()}\" is missing");
            }

            return null;
        }
    }
}
