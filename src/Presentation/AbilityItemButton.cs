/*
 * Fills one entry of the abilities list: it rebuilds the row of level pips and sets the icon,
 * name, experience bar and text. It also shows the important mark from the bound controller's
 * newly discovered perks flag. Controller must be assigned before UpdateInfo runs, since
 * UpdateInfo reads it.
 */
using ElleLia.Core.UI.Data;
using ElleLia.VF.Abilities.Logic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace ElleLia.VF.Abilities.Presentation {
    public class AbilityItemButton : MonoBehaviour {
        /// <summary>
        /// Sets both the number of pips and the level at which the bar is full and the text reads
        /// MAX.
        /// </summary>
        private const int MAX_TALENT_LEVEL = 5;

        [HideInInspector]
        public AbilityController Controller;
        [SerializeField]
        private Image _abilityIcon;
        [SerializeField]
        private Image _importantMarkIcon;
        [SerializeField]
        private CanvasGroup _selectedBackground;
        [SerializeField]
        private CanvasGroup _lockedContent;
        [SerializeField]
        private Button _abilityButton;
        [SerializeField]
        private UiElement _talentList;
        [SerializeField]
        private Slider _abilityExperienceSlider;
        [SerializeField]
        private TextMeshProUGUI _abilityName;
        [SerializeField]
        private TextMeshProUGUI _abilityExperience;
        
        public Button AbilityButton => _abilityButton;
        public CanvasGroup SelectedBackground => _selectedBackground;
        
        public void UpdateInfo(Sprite p_icon, string p_abilityName, float p_currentExperience, float p_maxExperience, int p_currentLevel) {
            // The pips are destroyed and recreated on every update, so repeated calls don't pile
            // up elements.
            _talentList.DestroyAllRuntimeElements();
            for (int i = 0; i < MAX_TALENT_LEVEL; i++) {
                var talentItem = _talentList.AddRuntimeElement().GetComponent<AbilityIconController>();
                // Pips 1 through the current level are selected; for example, level 3 lights the
                // first three of five.
                if (i + 1 <= p_currentLevel) {
                    talentItem.UpdateSelection(true);
                }
            }

            _abilityIcon.sprite = p_icon;
            _abilityName.text = p_abilityName;
            // Below the cap the bar shows current over max, so 80 of 150 gives about 0.53. At or
            // above the cap it shows full.
            _abilityExperienceSlider.value = p_currentLevel < MAX_TALENT_LEVEL ? p_currentExperience / p_maxExperience : 1;
            _abilityExperience.text = p_currentLevel < MAX_TALENT_LEVEL ? $"{p_currentExperience}/{p_maxExperience}" : "MAX";
            
            ToggleImportantMark(Controller.HasNewlyDiscoveredPerks);
        }
        
        public void ToggleImportantMark(bool p_isVisible) {
            _importantMarkIcon.gameObject.SetActive(p_isVisible);
        }
    }
}
