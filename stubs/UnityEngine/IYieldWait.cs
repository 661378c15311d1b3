// Stand-in helper for the engine's coroutine scheduler: a yielded object that can hold its coroutine back.
namespace UnityEngine
{
    internal interface IYieldWait
    {
        /// <summary>
        /// Whether the coroutine that yielded this at p_yieldTime must still wait this frame.
        /// </summary>
        bool KeepWaiting(float p_yieldTime);
    }
}
