/*
 * Stop raises OnStopped with this stage, so one handler shared by several belts can tell which
 * belt stopped.
 */
using System;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Logic
{
    public class SawyerBeltStageManager : WorkStationStageManager
    {
        public event Action<SawyerBeltStageManager> OnStopped;

        public void Stop()
        {
            OnStopped?.Invoke(this);
        }
    }
}
