// Stand-in for the engine's Coroutine: the handle of a running routine, stepped by EngineLoop.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        private readonly IEnumerator _routine;
        private IYieldWait _wait;
        private float _yieldTime;

        internal Coroutine(IEnumerator p_routine)
        {
            _routine = p_routine;
        }

        /// <summary>
        /// Runs the routine to its next yield; false when it has ended.
        /// </summary>
        internal bool MoveNext()
        {
            if (!_routine.MoveNext())
            {
                return false;
            }

            _wait = _routine.Current as IYieldWait;
            _yieldTime = Time.time;
            return true;
        }

        /// <summary>
        /// One frame: resumes the routine unless what it yielded still holds it; false when it has ended.
        /// </summary>
        internal bool Step()
        {
            return (_wait != null && _wait.KeepWaiting(_yieldTime)) || MoveNext();
        }
    }
}
