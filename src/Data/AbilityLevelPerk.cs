/*
 * Serializable pair that links an ability level to the perk granted at that level.
 * AbilitySchemeSO.GetPerkAtLevel matches on Level.
 */
using System;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [Serializable]
    public class AbilityLevelPerk
    {
        [SerializeField]
        private int _level;
        public int Level => _level;

        [SerializeField]
        private AbilityPerkSO _perk;
        public AbilityPerkSO Perk => _perk;
    }
}
