// Stand-in for the engine's Component: a part attached to a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; private set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual void AttachTo(GameObject p_gameObject)
        {
            gameObject = p_gameObject;
        }
    }
}
