/*
 * An asset that names one item scheme through a property set in the inspector.
 */
using ElleLia.VF.Items.Data;
using UnityEngine;

namespace ElleLia.VF.Production.Data
{
    public class ToolAssemblySchemeSO : ScriptableObject
    {
        [field: SerializeField]
        public ItemSchemeSO ItemScheme { get; set; }
    }
}
