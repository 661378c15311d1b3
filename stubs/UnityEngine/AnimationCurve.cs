// Stand-in for the engine's AnimationCurve: keys interpolated linearly, clamped outside the first and last key.
using System;

namespace UnityEngine
{
    public class AnimationCurve
    {
        private readonly Keyframe[] _keys;

        public AnimationCurve(params Keyframe[] p_keys)
        {
            _keys = (Keyframe[])p_keys.Clone();
            Array.Sort(_keys, (left, right) => left.time.CompareTo(right.time));
        }

        public int length => _keys.Length;

        public float Evaluate(float p_time)
        {
            if (p_time <= _keys[0].time)
            {
                return _keys[0].value;
            }

            for (int i = 1; i < _keys.Length; i++)
            {
                if (p_time < _keys[i].time)
                {
                    Keyframe from = _keys[i - 1];
                    Keyframe to = _keys[i];
                    return from.value + (to.value - from.value) * (p_time - from.time) / (to.time - from.time);
                }
            }

            return _keys[_keys.Length - 1].value;
        }
    }
}
