/*
 * A work-station stage that adds nothing to the state or behavior of WorkStationStageManager.
 */
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Logic
{
    public class SawyerReelStageManager : WorkStationStageManager
    {
    }
}
