/*
 * Exposes the event that is raised with the stage a player moves to.
 */
using System;

namespace ElleLia.VF.Settlement.Logic
{
    public interface IWorkStationUserPlayerManager
    {
        event Action<IWorkStationStageManager> OnStageChanged;
    }
}
