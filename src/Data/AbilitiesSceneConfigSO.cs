/*
 * Holds the Inspector-set settings for the abilities scene: the starting level, the experience
 * curve, fade and visibility timings, localized level texts, the Wwise level-up event, a save
 * reference and the experience-effect definition. Each value is exposed only through a read-only
 * property, so runtime code can read these settings but cannot change them.
 */
using UnityEngine;
using UnityEngine.Localization;
using AK.Wwise;
using ElleLia.Core.Save.Data;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
         menuName = "Configs/Abilities/Abilities Scene Config",
         fileName = "Abilities_Scene_Config")]
    public class AbilitiesSceneConfigSO : ScriptableObject
    {
        [SerializeField]
        private int _startLevel;
        public int StartLevel => _startLevel;
        [SerializeField]
        private AnimationCurve _experiencePerLevel;
        public AnimationCurve ExperiencePerLevel => _experiencePerLevel;
        [SerializeField]
        private float _fadeInValue;
        public float FadeInValue => _fadeInValue;
        [SerializeField]
        private float _fadeOutValue;
        public float FadeOutValue => _fadeOutValue;
        [SerializeField]
        private float _visibilityTime;
        public float VisibilityTime => _visibilityTime;
        [SerializeField]
        private LocalizedString _levelUpText;
        public LocalizedString LevelUpText => _levelUpText;
        [SerializeField]
        private LocalizedString _levelText;
        public LocalizedString LevelText => _levelText;
        [SerializeField]
        private AK.Wwise.Event _levelUpEvent;
        public AK.Wwise.Event LevelUpEvent => _levelUpEvent;
        [SerializeField]
        private SaveContainerElementRefSO _saveReference;
        public SaveContainerElementRefSO SaveReference => _saveReference;
        [SerializeField]
        private AbilityExpEffectDefinitionSO _abilityExpEffectDef;
        public AbilityExpEffectDefinitionSO AbilityExpEffectDef => _abilityExpEffectDef;

        /// <summary>
        /// Samples the experience curve with the level on its x axis. For example, with keys (1,
        /// 100) and (2, 250), level 1 returns 100. Because the parameter is a float, a level such
        /// as 1.5 returns whatever the curve's shape gives between those keys.
        /// </summary>
        public float GetExperienceForLevel(float p_level)
        {
            return _experiencePerLevel.Evaluate(p_level);
        }
    }
}
