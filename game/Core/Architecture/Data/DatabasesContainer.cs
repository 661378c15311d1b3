/*
 * Keeps the project's database assets in the order they were registered and finds one by type.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public class DatabasesContainer
    {
        private readonly List<ScriptableObject> _databases = new List<ScriptableObject>();

        public void AddElement(ScriptableObject p_database)
        {
            _databases.Add(p_database);
        }

        public T GetElement<T>() where T : ScriptableObject
        {
            // Returns the first registered database that is a T; with none, First throws
            // InvalidOperationException.
            return _databases.OfType<T>().First();
        }
    }
}
