// Stand-in for the engine's ScriptableObject: a data asset created in code.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var instance = (T)Activator.CreateInstance(typeof(T), true);
            instance.name = typeof(T).Name;
            return instance;
        }
    }
}
