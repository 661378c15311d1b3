/*
 * Holds the ability schemes in a serialized Elements array. The abilities scene manager reads this
 * array to build one controller per scheme.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using UnityEngine;

namespace ElleLia.VF.Abilities.Logic {
    [CreateAssetMenu(menuName = "Databases/Abilities/Abilities Database", fileName = "Abilities_Database")]
    public class AbilitiesDatabaseSO : DatabaseSO<AbilitySchemeSO> {
        [field: SerializeField]
        public override AbilitySchemeSO[] Elements { get; set; }
    }
}
