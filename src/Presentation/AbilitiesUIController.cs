/*
 * A subpanel that lists each ability as a button and shows the selected ability's details and perk
 * list. Activation rebuilds the list from the scene manager and reselects the previous controller.
 * Deactivation clears only the button, because the buttons are destroyed on the next rebuild,
 * while the controller reference survives. Every selection, whether from a click or a rebuild,
 * goes through ClickAbilityButtonHandler, which moves the highlight, clears the new-perk mark and
 * refreshes both the details and the talents list.
 */
using ElleLia.Core.UI.Logic;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.UI.Presentation;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Abilities.Presentation
{
    public partial class AbilitiesUIController : SubpanelUIController
    {
        public AbilitiesUIController(
            ref PanelControllerBaseData p_baseData,
            LocalizedString p_levelText,
            AbilitiesUISFXCollection p_sfxCollection) : base(ref p_baseData)
        {
            _abilitiesManager = SceneContainer.GetElement<IAbilitiesSceneManager>(true);
            _levelText = p_levelText;
            _sfxCollection = p_sfxCollection;

            // The cached main camera's GameObject serves as the emitter for selection sounds.
            _currentCamera = Camera.main;

            // Panel elements 2, 3 and 4 are taken as the ability list, the talent list and the
            // details area, so the panel layout must keep that order.
            _abilityListElement = PanelReferences.PanelElements[2];
            _abilityTalentListElement = PanelReferences.PanelElements[3];
            _detailsHeaderController = PanelReferences.PanelElements[4].GetReference<AbilityItemButton>("Details_Controller");
            _detailsDescription = PanelReferences.PanelElements[4].GetReference<TextMeshProUGUI>("Description");
        }

        public override void ActivationLogic()
        {
            base.ActivationLogic();

            UpdateAbilitiesList();
        }

        public override void DeactivationLogic()
        {
            base.DeactivationLogic();
            // The old button is destroyed on the next rebuild, so only the controller is kept to
            // restore the selection.
            _currentAbilityButton = null;
        }

        public override void PreActivationLogic()
        {
            Selection.gameObject.SetActive(true);
        }

        public override void PreDeactivationLogic()
        {
            Selection.gameObject.SetActive(false);
        }

        private void UpdateAbilitiesList()
        {
            // Clearing first keeps repeated activations from stacking duplicate buttons.
            _abilityListElement.DestroyAllRuntimeElements();
            AbilityItemButton t_currentAbilityButton = null;
            foreach (AbilityController t_ability in _abilitiesManager.Abilities)
            {
                RectTransform t_element = _abilityListElement.AddRuntimeElement();
                AbilityItemButton t_abilityButton = t_element.GetComponent<AbilityItemButton>();
                t_abilityButton.Controller = t_ability;
                t_abilityButton.SelectedBackground.alpha = 0f;

                // Matching is by controller reference, so the previously viewed ability is
                // highlighted again after the rebuild.
                if (_currentAbilityController == t_abilityButton.Controller)
                {
                    t_currentAbilityButton = t_abilityButton;
                    t_abilityButton.SelectedBackground.alpha = 1f;
                }

                t_abilityButton.UpdateInfo(t_ability.AbilityScheme.Icon,
                    t_ability.AbilityScheme.Name,
                    t_ability.GetFixedExperience(),
                    t_ability.GetFixedNextLevelExperience(),
                    t_ability.Level);

                // The lambda captures the loop-local button, so each listener selects its own
                // entry.
                t_abilityButton.AbilityButton.onClick.AddListener(() => ClickAbilityButtonHandler(t_abilityButton));
            }

            // When nothing matched, the first entry is selected. This relies on the list holding
            // at least one ability. Passing false opens the panel without a sound.
            if (t_currentAbilityButton == null)
            {
                ClickAbilityButtonHandler(_abilityListElement.RuntimeElements[0].GetComponent<AbilityItemButton>(), false);
            }
            else
            {
                ClickAbilityButtonHandler(t_currentAbilityButton, false);
            }
        }

        private void UpdateDetails(AbilityController p_abilityController)
        {
            _detailsHeaderController.Controller = p_abilityController;

            _detailsHeaderController.UpdateInfo(p_abilityController.AbilityScheme.Icon,
                p_abilityController.AbilityScheme.Name,
                p_abilityController.GetFixedExperience(),
                p_abilityController.GetFixedNextLevelExperience(),
                p_abilityController.Level);

            _detailsDescription.text = p_abilityController.AbilityScheme.Description;
        }

        private void UpdateTalentsList(AbilityController p_abilityController)
        {
            _abilityTalentListElement.DestroyAllRuntimeElements();
            foreach (AbilityLevelPerk t_abilityLevelPerk in p_abilityController.AbilityScheme.Perks)
            {
                RectTransform t_element = _abilityTalentListElement.AddRuntimeElement();
                AbilityTalentItemButton t_abilityTalentItemButton = t_element.GetComponent<AbilityTalentItemButton>();

                // The localized level text is used as a format string with the perk's level as
                // {0}.
                t_abilityTalentItemButton.Level.text = string.Format(_levelText.GetLocalizedString(), t_abilityLevelPerk.Level);
                t_abilityTalentItemButton.Description.text = t_abilityLevelPerk.Perk.Description;

                t_abilityTalentItemButton.UpdateSelection(t_abilityLevelPerk.Perk.IsUnlocked);
            }
        }
        
        private void ClickAbilityButtonHandler(AbilityItemButton p_button, bool p_playSFX = true)
        {
            // Reselecting the same button does nothing. After reactivation _currentAbilityButton
            // is null, so a rebuild always applies its selection.
            if (_currentAbilityButton == p_button)
            {
                return;
            }

            if (_currentAbilityButton != null)
            {
                _currentAbilityButton.SelectedBackground.alpha = 0f;
            }

            if (p_playSFX)
            {
                _sfxCollection.SelectButtonSFX?.Post(_currentCamera.gameObject);
            }

            _currentAbilityButton = p_button;
            _currentAbilityController = p_button.Controller;
            _currentAbilityButton.SelectedBackground.alpha = 1f;

            // Viewing an ability counts as seeing its new perks, so both the flag and the button
            // mark are cleared.
            _currentAbilityButton.Controller.HasNewlyDiscoveredPerks = false;
            _currentAbilityButton.ToggleImportantMark(false);

            UpdateDetails(_currentAbilityButton.Controller);
            UpdateTalentsList(_currentAbilityButton.Controller);
        }
    }
}
