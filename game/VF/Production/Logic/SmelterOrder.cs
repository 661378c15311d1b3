/*
 * Holds one settable work-station item scheme, which is null until assigned.
 */
using ElleLia.VF.Settlement.Data;

namespace ElleLia.VF.Production.Logic
{
    public class SmelterOrder
    {
        public WorkStationItemSchemeSO Scheme { get; set; }
    }
}
