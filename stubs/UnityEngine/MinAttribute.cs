// Stand-in for the engine's MinAttribute: the editor's lower bound for a field (not enforced here).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class MinAttribute : Attribute
    {
        public readonly float min;

        public MinAttribute(float p_min)
        {
            min = p_min;
        }
    }
}
