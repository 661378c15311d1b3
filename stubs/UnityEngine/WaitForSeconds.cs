// Stand-in for the engine's WaitForSeconds: holds a coroutine until the given time has passed.
namespace UnityEngine
{
    public sealed class WaitForSeconds : YieldInstruction, IYieldWait
    {
        private readonly float _seconds;

        public WaitForSeconds(float p_seconds)
        {
            _seconds = p_seconds;
        }

        bool IYieldWait.KeepWaiting(float p_yieldTime)
        {
            return Time.time < p_yieldTime + _seconds;
        }
    }
}
