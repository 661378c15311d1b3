// Stand-in for DOTween's Tween: a timed animation that EngineLoop advances each frame. A coroutine that yields it
// resumes on the next frame, as in the engine; WaitForCompletion holds it until the end.
using System;

namespace DG.Tweening
{
    public abstract class Tween
    {
        private readonly float _duration;
        private float _elapsed;

        internal Tween(float p_duration)
        {
            _duration = p_duration;
        }

        internal TweenCallback OnCompleteCallback { get; set; }

        internal bool IsComplete { get; private set; }

        /// <summary>
        /// Adds a frame's time; on reaching the duration (at once when it is 0) applies the end and calls back once.
        /// </summary>
        internal void Update(float p_deltaTime)
        {
            _elapsed += p_deltaTime;
            float fraction = _duration > 0f ? Math.Min(1f, _elapsed / _duration) : 1f;
            Apply(fraction);
            if (fraction >= 1f)
            {
                IsComplete = true;
                OnCompleteCallback?.Invoke();
            }
        }

        internal abstract void Apply(float p_fraction);
    }
}
