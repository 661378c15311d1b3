/*
 * Perk that, when unlocked, joins the extraction scene manager's speed-modifier query. It returns
 * the configured speed modifier only for extraction points whose config type is listed, and 0 for
 * all others.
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
     menuName = "Configs/Abilities/Perks/Ability Extraction Speed Perk",
     fileName = "Ability_Extraction_Speed_Perk")]
    public class AbilityExtractionSpeedPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _speedModifier;
        [SerializeField]
        private ExtractionTypeSO[] _extractionTypes;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            p_playerContainer.Scene.GetElement<IExtractionSceneManager>(true).OnGetSpeedModifier += GetSpeedModifierHandler;
        }

        /// <summary>
        /// The type check is a linear Contains over _extractionTypes. With _speedModifier 0.25, a
        /// listed type gets 0.25 and an unlisted type gets 0.
        /// </summary>
        private float GetSpeedModifierHandler(IExtractionInteractableManager p_extractionManager)
        {
            if (_extractionTypes.Contains(p_extractionManager.Config.Type))
                return _speedModifier;
            return 0;
        }
    }
}
