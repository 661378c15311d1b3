/*
 * A serializable wrapper holding one item scheme, editable in the Unity inspector.
 */
using System;
using UnityEngine;

namespace ElleLia.VF.Items.Data
{
    [Serializable]
    public class ItemReference
    {
        [field: SerializeField]
        public ItemSchemeSO ItemScheme { get; set; }
    }
}
