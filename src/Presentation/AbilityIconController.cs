/*
 * Shows or hides an ability icon's selected image by activating or deactivating its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ElleLia.VF.Abilities.Presentation {
    public class AbilityIconController : MonoBehaviour {
        [SerializeField]
        private Image _iconSelected;

        public void UpdateSelection(bool p_isSelected) {
            _iconSelected.gameObject.SetActive(p_isSelected);
        }
    }
}
