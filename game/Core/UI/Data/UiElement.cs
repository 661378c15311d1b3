using System.Collections.Generic;
using UnityEngine;

namespace ElleLia.Core.UI.Data
{
    /// <summary>
    /// A part of a panel: finds named references among its descendants and holds rows cloned from its template.
    /// </summary>
    public class UiElement : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _template;

        // Created on first use: a clone of the unused template then gets a list of its own.
        private List<RectTransform> _runtimeElements;

        public IReadOnlyList<RectTransform> RuntimeElements => _runtimeElements ??= new List<RectTransform>();

        /// <summary>
        /// The component T of the first descendant named p_name, depth first.
        /// </summary>
        public T GetReference<T>(string p_name) where T : Component
        {
            return FindDescendant(transform, p_name).GetComponent<T>();
        }

        /// <summary>
        /// A new active clone of the template under this element.
        /// </summary>
        public RectTransform AddRuntimeElement()
        {
            RectTransform element = Instantiate(_template, transform);
            element.gameObject.SetActive(true);
            _runtimeElements ??= new List<RectTransform>();
            _runtimeElements.Add(element);
            return element;
        }

        public void DestroyAllRuntimeElements()
        {
            foreach (RectTransform element in RuntimeElements)
            {
                Destroy(element.gameObject);
            }

            _runtimeElements.Clear();
        }

        private static Transform FindDescendant(Transform p_parent, string p_name)
        {
            for (int i = 0; i < p_parent.childCount; i++)
            {
                Transform child = p_parent.GetChild(i);
                Transform found = child.gameObject.name == p_name ? child : FindDescendant(child, p_name);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
