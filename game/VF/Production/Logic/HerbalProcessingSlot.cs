/*
 * Take only raises OnTaken with the given scheme; the slot itself stores nothing.
 */
using System;

namespace ElleLia.VF.Production.Logic
{
    public class HerbalProcessingSlot
    {
        public event Action<PotionProductionSchemeSO> OnTaken;

        public void Take(PotionProductionSchemeSO p_scheme)
        {
            OnTaken?.Invoke(p_scheme);
        }
    }
}
