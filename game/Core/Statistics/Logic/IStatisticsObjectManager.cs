/*
 * Looks up a statistic by UintID, optionally without logging when missing.
 */
using ElleLia.Core.Architecture.Data;

namespace ElleLia.Core.Statistics.Logic
{
    public interface IStatisticsObjectManager
    {
        IStatistic GetStatistic(UintID p_id, bool p_silent);
    }
}
