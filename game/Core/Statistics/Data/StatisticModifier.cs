/*
 * Serializable modifier type with no fields, added to statistics through IStatistic.
 */
using System;

namespace ElleLia.Core.Statistics.Data
{
    [Serializable]
    public class StatisticModifier
    {
    }
}
