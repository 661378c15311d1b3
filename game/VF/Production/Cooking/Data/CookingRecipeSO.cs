/*
 * A recipe asset that names the item scheme it produces, set in the inspector.
 */
using ElleLia.VF.Items.Data;
using UnityEngine;

namespace ElleLia.VF.Production.Cooking.Data
{
    public class CookingRecipeSO : ScriptableObject
    {
        [field: SerializeField]
        public ItemSchemeSO Product { get; set; }
    }
}
