/*
 * Ability definition asset. It holds a localized name and description, both resolved on each read,
 * an icon, the tasks whose completion grants experience, and the table of perks granted at given
 * levels.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Data;
using ElleLia.Core.Save.Data;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
       menuName = "Schemes/Abilities/Ability Scheme",
       fileName = "Ability_Scheme")]
    public class AbilitySchemeSO : DatabaseElementSO
    {

        [SerializeField]
        private LocalizedString _name;
        public string Name => _name.GetLocalizedString();

        [SerializeField]
        private LocalizedString _description;
        public string Description => _description.GetLocalizedString();

        [SerializeField]
        private Sprite _icon;
        public Sprite Icon => _icon;

        [SerializeField]
        private AbilityTaskSO[] _tasks;
        public AbilityTaskSO[] Tasks => _tasks;
        [SerializeField]
        private AbilityLevelPerk[] _perks;
        public AbilityLevelPerk[] Perks => _perks;

        public override string ElementName => this.name;

        /// <summary>
        /// This scans _perks linearly and returns the first entry whose Level equals p_level. A
        /// later duplicate for the same level is never reached. When no entry matches, the method
        /// returns null, so callers must handle levels that grant no perk.
        /// </summary>
        public AbilityPerkSO GetPerkAtLevel(int p_level)
        {
            foreach (var perk in _perks)
            {
                if (perk.Level == p_level) return perk.Perk;
            }
            return null;
        }
    }
}
