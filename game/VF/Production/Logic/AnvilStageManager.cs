/*
 * A work-station stage holding one settable anvil scheme, which is null until assigned.
 */
using ElleLia.VF.Production.Data;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Logic
{
    public class AnvilStageManager : WorkStationStageManager
    {
        public AnvilItemSchemeSO CacheScheme { get; set; }
    }
}
