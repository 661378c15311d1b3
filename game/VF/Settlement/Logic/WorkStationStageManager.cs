using System;

namespace ElleLia.VF.Settlement.Logic
{
    public class WorkStationStageManager : IWorkStationStageManager
    {
        public bool IsProcessing { get; set; }

        /// <summary>
        /// The station this stage belongs to; set by WorkStationObjectManager.AddStage.
        /// </summary>
        public WorkStationObjectManager Station { get; set; }

        public event Action<IWorkStationStageManager> OnExited;

        public void Exit()
        {
            OnExited?.Invoke(this);
        }
    }
}
