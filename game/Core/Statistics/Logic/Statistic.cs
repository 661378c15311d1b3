/*
 * Collects added modifiers in insertion order and exposes them read-only; duplicates and nulls are
 * stored as given.
 */
using System.Collections.Generic;
using ElleLia.Core.Statistics.Data;

namespace ElleLia.Core.Statistics.Logic
{
    public class Statistic : IStatistic
    {
        private readonly List<StatisticModifier> _modifiers = new List<StatisticModifier>();

        public IReadOnlyList<StatisticModifier> Modifiers => _modifiers;

        public void AddModifier(StatisticModifier p_modifier)
        {
            _modifiers.Add(p_modifier);
        }
    }
}
