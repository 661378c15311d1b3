/*
 * Panel scheme asset that creates a LevelUpInfoUiController. It passes the serialized abilities
 * scene config along with the base panel data, which is passed by reference.
 */
using ElleLia.Core.UI.Logic;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.UI.Presentation;
using UnityEngine;
using UnityEngine.Localization;

namespace ElleLia.VF.Abilities.Presentation {
    [CreateAssetMenu(menuName = "UI/Gameplay/HUD/Level Up Info UI Controller Scheme")]
    public class LevelUpInfoUiControllerScheme : PanelControllerSchemeSO {
        [SerializeField]
        private AbilitiesSceneConfigSO _config;
        
        public override PanelController CreatePanelController(ref PanelControllerBaseData p_baseData) {
            return new LevelUpInfoUiController(ref p_baseData, _config);
        }
    }
}
