/*
 * Scheme asset for the abilities subpanel. It holds a localized level text and a sound collection,
 * and passes both, together with the base panel data, to a new AbilitiesUIController.
 */
using AK.Wwise;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.UI.Presentation;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Abilities.Presentation {
    [CreateAssetMenu(menuName = "UI/Gameplay/Abilities/Abilities Controller Scheme")]
    public class AbilitiesUIControllerSchemeSO : SubpanelUIControllerSchemeSO {
        [SerializeField]
        private LocalizedString _levelText;
        [SerializeField]
        private AbilitiesUISFXCollection _sfxCollection;
        
        public override PanelController CreatePanelController(ref PanelControllerBaseData p_baseData) {
            return new AbilitiesUIController(ref p_baseData, _levelText, _sfxCollection);
        }
    }

    [System.Serializable]
    public class AbilitiesUISFXCollection {
        public AK.Wwise.Event SelectButtonSFX;
    }
}
