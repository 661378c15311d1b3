using System;
using System.Collections.Generic;

namespace ElleLia.Core.Architecture.Data
{
    /// <summary>
    /// Holds the managers of an object, a scene or the project; an element is found by any type it is assignable to.
    /// </summary>
    public abstract class ElementsContainer
    {
        private readonly List<object> _elements = new List<object>();

        public void AddElement(object p_element)
        {
            _elements.Add(p_element);
        }

        /// <summary>
        /// The first element that is a T; a missing element throws when required, else gives null.
        /// </summary>
        public T GetElement<T>(bool p_required = true) where T : class
        {
            foreach (object element in _elements)
            {
                if (element is T found)
                {
                    return found;
                }
            }

            if (p_required)
            {
                throw new InvalidOperationException($"{GetType().Name} holds no element of type {typeof(T).Name}");
            }

            return null;
        }
    }
}
