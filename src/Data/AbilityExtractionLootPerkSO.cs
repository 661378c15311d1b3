/*
 * Perk that, when unlocked, adds a handler to the extraction scene manager's additional-loot
 * query. The handler grants the configured loot chance only to extraction points whose config type
 * is in the perk's list.
 */
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Extraction.Data;
using ElleLia.VF.Extraction.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
     menuName = "Configs/Abilities/Perks/Ability Extraction Loot Perk",
     fileName = "Ability_Extraction_Loot_Perk")]
    public class AbilityExtractionLootPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _lootChance;
        [SerializeField]
        private ExtractionTypeSO[] _extractionTypes;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            p_playerContainer.Scene.GetElement<IExtractionSceneManager>(true).OnGetAdditionalLootPercentage += GetLootChanceHandler;
        }

        /// <summary>
        /// For example, with _lootChance 0.15 and a listed type, this returns 0.15. For a type not
        /// in the list, it returns 0, so the perk adds nothing there.
        /// </summary>
        private float GetLootChanceHandler(IExtractionInteractableManager p_extractionManager)
        {
            if (_extractionTypes.Contains(p_extractionManager.Config.Type))
                return _lootChance;
            return 0;
        }
    }
}
