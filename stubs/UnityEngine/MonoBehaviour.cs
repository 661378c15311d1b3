// Stand-in for the engine's MonoBehaviour: a scripted component that can run coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator p_routine)
        {
            return EngineLoop.StartCoroutine(p_routine);
        }
    }
}
