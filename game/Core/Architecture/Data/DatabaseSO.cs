/*
 * Base for a database asset that holds an array of elements; each subclass decides how Elements is
 * stored.
 */
using UnityEngine;

namespace ElleLia.Core.Architecture.Data
{
    public abstract class DatabaseSO<TElement> : ScriptableObject where TElement : DatabaseElementSO
    {
        public abstract TElement[] Elements { get; set; }
    }
}
