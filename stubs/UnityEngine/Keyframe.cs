// Stand-in for the engine's Keyframe: one (time, value) key of an AnimationCurve.
namespace UnityEngine
{
    public struct Keyframe
    {
        public Keyframe(float p_time, float p_value)
        {
            time = p_time;
            value = p_value;
        }

        public float time { get; set; }

        public float value { get; set; }
    }
}
