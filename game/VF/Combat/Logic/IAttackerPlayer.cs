/*
 * Lets code subscribe to hits: the limb struck and the damage.
 */
using System;

namespace ElleLia.VF.Combat.Logic
{
    public interface IAttackerPlayer
    {
        public event Action<TargetLimbTrigger, float> OnTargetHit;
    }
}
