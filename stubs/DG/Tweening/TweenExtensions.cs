// Stand-in for DOTween's TweenExtensions: a yield instruction that holds a coroutine until its tween has completed.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static YieldInstruction WaitForCompletion(this Tween p_t)
        {
            return new CompletionWait(p_t);
        }

        private sealed class CompletionWait : YieldInstruction, IYieldWait
        {
            private readonly Tween _tween;

            internal CompletionWait(Tween p_tween)
            {
                _tween = p_tween;
            }

            bool IYieldWait.KeepWaiting(float p_yieldTime)
            {
                return !_tween.IsComplete;
            }
        }
    }
}
