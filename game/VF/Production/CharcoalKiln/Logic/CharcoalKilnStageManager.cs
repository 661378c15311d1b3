/*
 * A work-station stage with a settable finished-slot count, which GetFinishedSlotsCount returns
 * unchanged.
 */
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.CharcoalKiln.Logic
{
    public class CharcoalKilnStageManager : WorkStationStageManager
    {
        public int FinishedSlotsCount { get; set; }

        public int GetFinishedSlotsCount() => FinishedSlotsCount;
    }
}
