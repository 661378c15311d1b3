/*
 * Holds the fields of AbilitiesUIController. The readonly fields can be assigned only in a
 * constructor and stay fixed afterwards. The last two, an ability button and an ability
 * controller, remain writable and are null until first assigned.
 */
using ElleLia.Core.UI.Data;
using ElleLia.VF.Abilities.Logic;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Abilities.Presentation
{
    public partial class AbilitiesUIController
    {
        private readonly IAbilitiesSceneManager _abilitiesManager;
        private readonly LocalizedString _levelText;
        private readonly AbilitiesUISFXCollection _sfxCollection;
        private readonly Camera _currentCamera;
        private readonly UiElement _abilityListElement;
        private readonly UiElement _abilityTalentListElement;
        private readonly AbilityItemButton _detailsHeaderController;
        private readonly TextMeshProUGUI _detailsDescription;

        private AbilityItemButton _currentAbilityButton;
        private AbilityController _currentAbilityController;
    }
}
