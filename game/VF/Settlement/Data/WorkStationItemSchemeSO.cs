/*
 * An asset that names one item scheme through a property set in the inspector.
 */
using ElleLia.VF.Items.Data;
using UnityEngine;

namespace ElleLia.VF.Settlement.Data
{
    public class WorkStationItemSchemeSO : ScriptableObject
    {
        [field: SerializeField]
        public ItemSchemeSO ItemScheme { get; set; }
    }
}
