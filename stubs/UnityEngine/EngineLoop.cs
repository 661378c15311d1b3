// Stand-in for the engine's player loop: advances time frame by frame, updating tweens and then coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

namespace UnityEngine
{
    public static class EngineLoop
    {
        private static readonly List<Tween> _tweens = new List<Tween>();
        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();
        private static double _time;

        public static void Step(float p_deltaTime)
        {
            Time.deltaTime = p_deltaTime;
            // Summed in double so that frames of 0.05 land on whole seconds.
            _time += p_deltaTime;
            Time.time = (float)_time;
            foreach (Tween tween in _tweens.ToArray())
            {
                tween.Update(p_deltaTime);
                if (tween.IsComplete)
                {
                    _tweens.Remove(tween);
                }
            }

            foreach (Coroutine coroutine in _coroutines.ToArray())
            {
                if (!coroutine.Step())
                {
                    _coroutines.Remove(coroutine);
                }
            }
        }

        /// <summary>
        /// Runs frames of p_frameTime until p_seconds have passed; a shorter last frame takes up the remainder.
        /// </summary>
        public static void Advance(float p_seconds, float p_frameTime = 0.05f)
        {
            int frames = (int)Math.Floor(p_seconds / p_frameTime + 0.001f);
            for (int i = 0; i < frames; i++)
            {
                Step(p_frameTime);
            }

            float rest = p_seconds - frames * p_frameTime;
            if (rest > 0.001f * p_frameTime)
            {
                Step(rest);
            }
        }

        internal static void AddTween(Tween p_tween)
        {
            _tweens.Add(p_tween);
        }

        /// <summary>
        /// Runs the routine up to its first yield now; the returned handle is kept running until the routine ends.
        /// </summary>
        internal static Coroutine StartCoroutine(IEnumerator p_routine)
        {
            var coroutine = new Coroutine(p_routine);
            if (coroutine.MoveNext())
            {
                _coroutines.Add(coroutine);
            }

            return coroutine;
        }
    }
}
