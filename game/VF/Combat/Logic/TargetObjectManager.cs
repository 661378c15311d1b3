/*
 * Holds a target's dead flag, which any caller can set.
 */
namespace ElleLia.VF.Combat.Logic
{
    public class TargetObjectManager
    {
        public bool IsDead { get; set; }
    }
}
