// Stand-in for the engine's GameObject: a named node holding components and child transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        private List<Component> _components = new List<Component>();
        private bool _activeSelf = true;

        /// <summary>
        /// A Transform type in the list (e.g. RectTransform) replaces the default Transform.
        /// </summary>
        public GameObject(string p_name = "New Game Object", params Type[] p_components)
        {
            name = p_name;
            Type transformType = Array.Find(p_components, type => typeof(Transform).IsAssignableFrom(type)) ?? typeof(Transform);
            AddComponent(transformType);
            foreach (Type type in p_components)
            {
                if (type != transformType)
                {
                    AddComponent(type);
                }
            }
        }

        public Transform transform => (Transform)_components[0];

        public bool activeSelf => _activeSelf;

        public void SetActive(bool p_value)
        {
            _activeSelf = p_value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            foreach (Component component in _components)
            {
                if (component is T match)
                {
                    return match;
                }
            }

            return default;
        }

        internal GameObject CloneHierarchy(Dictionary<Object, Object> p_clones)
        {
            var clone = (GameObject)MemberwiseCopy();
            p_clones[this] = clone;
            clone._components = new List<Component>();
            foreach (Component component in _components)
            {
                var copy = (Component)component.MemberwiseCopy();
                p_clones[component] = copy;
                clone.Attach(copy);
            }

            clone.transform.ResetHierarchy();
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.CloneHierarchy(p_clones).transform.SetParent(clone.transform);
            }

            return clone;
        }

        internal void RemoveComponent(Component p_component)
        {
            _components.Remove(p_component);
        }

        internal void MarkDestroyed()
        {
            IsDestroyed = true;
            foreach (Component component in _components)
            {
                component.IsDestroyed = true;
            }

            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.MarkDestroyed();
            }
        }

        private Component AddComponent(Type p_type)
        {
            var component = (Component)Activator.CreateInstance(p_type, true);
            Attach(component);
            return component;
        }

        private void Attach(Component p_component)
        {
            _components.Add(p_component);
            p_component.AttachTo(this);
        }
    }
}
