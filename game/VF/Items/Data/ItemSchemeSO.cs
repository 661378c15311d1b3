/*
 * A database-element asset that stores one float set in the inspector; GetValue returns it
 * unchanged.
 */
using ElleLia.Core.Architecture.Data;
using UnityEngine;

namespace ElleLia.VF.Items.Data
{
    public class ItemSchemeSO : DatabaseElementSO
    {
        [SerializeField]
        private float _value;

        public float GetValue() => _value;
    }
}
