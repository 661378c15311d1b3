/*
 * A work-station stage whose slot array starts empty rather than null.
 */
using System;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Logic
{
    public class HerbalStageManager : WorkStationStageManager
    {
        public HerbalProcessingSlot[] ProcessingSlots { get; set; } = Array.Empty<HerbalProcessingSlot>();
    }
}
