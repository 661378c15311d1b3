/*
 * An asset holding one serialized item-stack reference, exposed as Output.
 */
using ElleLia.VF.Items.Data;
using UnityEngine;

namespace ElleLia.VF.Production.Data
{
    public class AnvilItemSchemeSO : ScriptableObject
    {
        [field: SerializeField]
        public ItemStackReference Output { get; set; }
    }
}
