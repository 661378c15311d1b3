/*
 * A work-station stage holding a settable array of smelter orders, which is null until assigned.
 */
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Logic
{
    public class SimpleSmeltingStageManager : WorkStationStageManager
    {
        public SmelterOrder[] Orders { get; set; }
    }
}
