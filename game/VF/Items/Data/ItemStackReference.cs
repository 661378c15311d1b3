/*
 * A serializable holder of one ItemReference, editable in the Unity inspector.
 */
using System;
using UnityEngine;

namespace ElleLia.VF.Items.Data
{
    [Serializable]
    public class ItemStackReference
    {
        [field: SerializeField]
        public ItemReference ItemReference { get; set; }
    }
}
