// Stand-in for the engine's Mathf: the math helpers the game calls.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static int Clamp(int p_value, int p_min, int p_max)
        {
            return Math.Clamp(p_value, p_min, p_max);
        }

        public static float Floor(float p_f)
        {
            return MathF.Floor(p_f);
        }
    }
}
