/*
 * Base for database assets: an ID set through its property, and an ElementName that defaults to
 * the object's name.
 */
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public abstract class DatabaseElementSO : ScriptableObject
    {
        [field: SerializeField]
        public UintID ElementID { get; set; }

        public virtual string ElementName => name;
    }
}
