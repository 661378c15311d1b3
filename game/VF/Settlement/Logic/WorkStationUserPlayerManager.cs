using System;

namespace ElleLia.VF.Settlement.Logic
{
    public class WorkStationUserPlayerManager : IWorkStationUserPlayerManager
    {
        public event Action<IWorkStationStageManager> OnStageChanged;

        /// <summary>
        /// Null means the player left the station.
        /// </summary>
        public void ChangeStage(IWorkStationStageManager p_stage)
        {
            OnStageChanged?.Invoke(p_stage);
        }
    }
}
