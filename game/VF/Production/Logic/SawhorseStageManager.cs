/*
 * A work-station stage whose Saw raises the parameterless OnSaw; with no subscriber it does
 * nothing.
 */
using System;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Logic
{
    public class SawhorseStageManager : WorkStationStageManager
    {
        public event Action OnSaw;

        public void Saw()
        {
            OnSaw?.Invoke();
        }
    }
}
