/*
 * Displays one talent entry and exposes its icon controller and its level and description texts
 * for callers to fill. UpdateSelection toggles the icon's selected image and dims the whole entry
 * to 40 percent opacity when it is not selected.
 */
using TMPro;
using UnityEngine;

namespace ElleLia.VF.Abilities.Presentation {
    public class AbilityTalentItemButton : MonoBehaviour {
        private const float DISABLED_ALPHA = 0.4f;

        [SerializeField]
        private AbilityIconController _iconController;
        [SerializeField]
        private TextMeshProUGUI _level;
        [SerializeField]
        private TextMeshProUGUI _description;
        [SerializeField]
        private CanvasGroup _group;

        public AbilityIconController IconController => _iconController;
        public TextMeshProUGUI Level => _level;
        public TextMeshProUGUI Description => _description;

        public void UpdateSelection(bool p_isSelected) {
            _iconController.UpdateSelection(p_isSelected);
            _group.alpha = p_isSelected ? 1 : DISABLED_ALPHA;
        }
    }
}
