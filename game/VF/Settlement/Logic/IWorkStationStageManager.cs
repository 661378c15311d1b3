/*
 * Exposes a stage's processing flag and its exit event.
 */
using System;

namespace ElleLia.VF.Settlement.Logic
{
    public interface IWorkStationStageManager
    {
        bool IsProcessing { get; }

        event Action<IWorkStationStageManager> OnExited;
    }
}
