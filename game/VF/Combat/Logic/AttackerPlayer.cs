/*
 * Player-side attacker that broadcasts each hit limb and its damage through OnTargetHit, storing
 * nothing.
 */
using System;

namespace ElleLia.VF.Combat.Logic
{
    public class AttackerPlayer : IAttackerPlayer
    {
        public event Action<TargetLimbTrigger, float> OnTargetHit;

        public void HitTarget(TargetLimbTrigger p_limbTrigger, float p_damage)
        {
            OnTargetHit?.Invoke(p_limbTrigger, p_damage);
        }
    }
}
