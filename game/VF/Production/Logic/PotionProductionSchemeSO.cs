/*
 * An asset that names one item scheme through a property set in the inspector.
 */
using ElleLia.VF.Items.Data;
using UnityEngine;

namespace ElleLia.VF.Production.Logic
{
    public class PotionProductionSchemeSO : ScriptableObject
    {
        [field: SerializeField]
        public ItemSchemeSO ItemScheme { get; set; }
    }
}
