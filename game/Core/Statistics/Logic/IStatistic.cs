/*
 * A statistic that accepts modifiers one at a time.
 */
using ElleLia.Core.Statistics.Data;

namespace ElleLia.Core.Statistics.Logic
{
    public interface IStatistic
    {
        void AddModifier(StatisticModifier p_modifier);
    }
}
