/*
 * Drives the skills and level-up panels of a started SkillsScene and checks what their UI shows.
 * Start builds three skills at different stages of progress, and OpenSkillsPanel fills the skills
 * layout. The tests read that layout by index: PanelElements[2] holds one row per skill, [3] the
 * selected skill's perk entries and [4] its details. Child, Highlights and SelectSound read row
 * children by name, row highlight alphas and the select sound, which sits in a private field. The
 * level-up tests move time with EngineLoop and watch the popup at LevelUpLayout.PanelElements[1].
 */
using System.Linq;
using System.Reflection;
using ElleLia.Core.UI.Data;
using ElleLia.Example;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Presentation;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace ElleLia.Tests
{
    public class PanelTests
    {
        [Fact]
        public void SkillsPanelListsEverySkillAndSelectsTheFirstSilently()
        {
            // Start leaves Carpentry at 0 experience, Smithing at 120 and Trading at 1000, so the
            // rows cover an untouched level, a level in progress and the cap.
            SkillsScene t_scene = Start(out AbilitiesSceneConfigSO t_config, out AbilitySchemeSO[] t_skills);
            t_scene.OpenSkillsPanel();

            RectTransform[] t_rows = t_scene.SkillsLayout.PanelElements[2].RuntimeElements.ToArray();
            Assert.Equal(t_skills.Select(p_skill => p_skill.Icon), t_rows.Select(p_row => Child<Image>(p_row, "Icon").sprite));
            Assert.Equal(t_skills.Select(p_skill => p_skill.Name), t_rows.Select(p_row => Child<TextMeshProUGUI>(p_row, "Name").text));
            // Row text is the experience inside the current level over that level's span: 120
            // between thresholds 100 and 250 reads 20/150, and a capped skill reads MAX.
            Assert.Equal(new[] { "0/100", $"{120 - 100}/{250 - 100}", "MAX" }, t_rows.Select(p_row => Child<TextMeshProUGUI>(p_row, "Experience").text));
            Assert.Equal(new[] { 0f, (120f - 100) / (250 - 100), 1f }, t_rows.Select(p_row => Child<Slider>(p_row, "Experience_Slider").value));
            // Each row lights as many Selected pips as its skill's level.
            Assert.Equal(t_scene.Abilities.Abilities.Select(p_skill => p_skill.Level), t_rows.Select(p_row =>
                Child<UiElement>(p_row, "Level_Pips").RuntimeElements.Count(p_pip => Child<Image>(p_pip, "Selected").gameObject.activeSelf)));
            // Opening selects the first row, but that selection posts no select sound.
            Assert.Equal(new[] { 1f, 0f, 0f }, Highlights(t_scene));
            Assert.Empty(SelectSound(t_scene).PostedOn);

            UiElement t_details = t_scene.SkillsLayout.PanelElements[4];
            Assert.Equal(t_skills[0].Name, t_details.GetReference<TextMeshProUGUI>("Name").text);
            Assert.Equal(t_skills[0].Description, t_details.GetReference<TextMeshProUGUI>("Description").text);
            // Carpentry has one perk, so the talent list has a single entry, labelled with the
            // perk's level 3.
            AbilityTalentItemButton t_talent = t_scene.SkillsLayout.PanelElements[3].RuntimeElements.Single().GetComponent<AbilityTalentItemButton>();
            Assert.Equal(string.Format(t_config.LevelText.GetLocalizedString(), 3), t_talent.Level.text);
            Assert.Equal(t_skills[0].Perks[0].Perk.Description, t_talent.Description.text);
            // The perk's level 3 is above Carpentry's level 1, and the entry is dimmed to 0.4; a
            // reached perk shows at 1, as the next test checks.
            Assert.Equal(0.4f, t_talent.GetComponent<CanvasGroup>().alpha);
        }

        [Fact]
        public void ClickingAnotherRowSelectsItWithASoundAndReopeningKeepsIt()
        {
            SkillsScene t_scene = Start(out AbilitiesSceneConfigSO t_config, out AbilitySchemeSO[] t_skills);
            t_scene.OpenSkillsPanel();
            // Smithing's 120 experience reached level 2 and the perk set at 2, which raises the
            // new-perk mark.
            RectTransform t_row = t_scene.SkillsLayout.PanelElements[2].RuntimeElements[1];
            Assert.True(Child<Image>(t_row, "New_Perk_Mark").gameObject.activeSelf);

            // The second click lands on a row that is already selected and must post no further
            // sound, so exactly one posting is expected.
            t_row.GetComponent<AbilityItemButton>().AbilityButton.onClick.Invoke();
            t_row.GetComponent<AbilityItemButton>().AbilityButton.onClick.Invoke();

            Assert.Equal(new[] { Camera.main.gameObject }, SelectSound(t_scene).PostedOn);
            Assert.Equal(new[] { 0f, 1f, 0f }, Highlights(t_scene));
            // Selecting the row clears the skill's newly-discovered flag and hides its mark.
            Assert.False(t_scene.Abilities.Abilities[1].HasNewlyDiscoveredPerks);
            Assert.False(Child<Image>(t_row, "New_Perk_Mark").gameObject.activeSelf);
            Assert.Equal(t_skills[1].Name, t_scene.SkillsLayout.PanelElements[4].GetReference<TextMeshProUGUI>("Name").text);
            AbilityTalentItemButton t_talent = t_scene.SkillsLayout.PanelElements[3].RuntimeElements.Single().GetComponent<AbilityTalentItemButton>();
            // Smithing's perk sits at level 2, which it has reached, so its entry is at full
            // alpha.
            Assert.Equal(string.Format(t_config.LevelText.GetLocalizedString(), 2), t_talent.Level.text);
            Assert.Equal(1f, t_talent.GetComponent<CanvasGroup>().alpha);

            // Both deactivation steps run in order before reopening; the selection must survive
            // and the reopen must add no sound.
            t_scene.SkillsPanel.PreDeactivationLogic();
            t_scene.SkillsPanel.DeactivationLogic();
            t_scene.OpenSkillsPanel();

            Assert.Equal(new[] { 0f, 1f, 0f }, Highlights(t_scene));
            Assert.Single(SelectSound(t_scene).PostedOn);
            Assert.Equal(t_skills[1].Name, t_scene.SkillsLayout.PanelElements[4].GetReference<TextMeshProUGUI>("Name").text);
        }

        [Fact]
        public void LevelUpPopupShowsTheLevelThenFadesOut()
        {
            AbilitiesSceneConfigSO t_config = Assets.Config();
            // The 1 here is the skill's id, not a level; from 0 experience, 100 takes Smithing to
            // level 2 and raises the popup at once.
            SkillsScene t_scene = SkillsScene.Start(t_config, Assets.Skill("Smithing", 1, new AbilityTaskSO[0]));
            UiElement t_popup = t_scene.LevelUpLayout.PanelElements[1];
            CanvasGroup t_group = t_popup.GetReference<CanvasGroup>("Group");

            t_scene.Abilities.Abilities[0].AddExperience(100);

            Assert.Equal(t_config.LevelUpText.GetLocalizedString(), t_popup.GetReference<TextMeshProUGUI>("Label").text);
            Assert.Equal(Description("Smithing", t_config, 2), t_popup.GetReference<TextMeshProUGUI>("Description").text);
            // The level-up sound is posted on the player's game object, not the camera.
            Assert.Equal(new[] { t_scene.Scene.Project.Player.GameObject }, t_config.LevelUpEvent.PostedOn);
            // Half the fade-in leaves the alpha partway. The rest of the fade-in plus the
            // visibility time less 0.1 lands inside the fully shown span. A further 0.2 plus half
            // the fade-out lands mid fade-out, and one more full fade-out ends at 0. The 0.1
            // margins keep each check off the exact edges.
            EngineLoop.Advance(t_config.FadeInValue / 2);
            Assert.InRange(t_group.alpha, 0.01f, 0.99f);
            EngineLoop.Advance(t_config.FadeInValue / 2 + t_config.VisibilityTime - 0.1f);
            Assert.Equal(1f, t_group.alpha);
            EngineLoop.Advance(0.2f + t_config.FadeOutValue / 2);
            Assert.InRange(t_group.alpha, 0.01f, 0.99f);
            EngineLoop.Advance(t_config.FadeOutValue);
            Assert.Equal(0f, t_group.alpha);
        }

        [Fact]
        public void SecondLevelUpWaitsUntilTheFirstHasFadedOut()
        {
            AbilitiesSceneConfigSO t_config = Assets.Config();
            // Both skills level up in the same frame, so the second popup has to wait behind the
            // first.
            SkillsScene t_scene = SkillsScene.Start(t_config, Assets.Skill("Smithing", 1, new AbilityTaskSO[0]), Assets.Skill("Trading", 2, new AbilityTaskSO[0]));
            UiElement t_popup = t_scene.LevelUpLayout.PanelElements[1];
            TextMeshProUGUI t_description = t_popup.GetReference<TextMeshProUGUI>("Description");

            t_scene.Abilities.Abilities[0].AddExperience(100);
            t_scene.Abilities.Abilities[1].AddExperience(100);
            // Steps 0.05 seconds a frame while the first text is still shown, stopping after 100
            // frames so a popup that never changes fails the assertion instead of looping forever.
            int t_frames = 0;
            for (; t_frames < 100 && t_description.text == Description("Smithing", t_config, 2); t_frames++)
            {
                EngineLoop.Step(0.05f);
            }

            Assert.Equal(Description("Trading", t_config, 2), t_description.text);
            // The switch may come only after the first popup's whole fade-in, visibility and
            // fade-out, and the new popup starts hidden at alpha 0.
            Assert.True(t_frames * 0.05f >= t_config.FadeInValue + t_config.VisibilityTime + t_config.FadeOutValue);
            Assert.Equal(0f, t_popup.GetReference<CanvasGroup>("Group").alpha);
            Assert.Equal(2, t_config.LevelUpEvent.PostedOn.Count);
        }

        [Fact]
        public void LevelUpsReplayedWhileLoadingShowNothing()
        {
            AbilitiesSceneConfigSO t_config = Assets.Config();
            SkillsScene t_scene = SkillsScene.Start(t_config, Assets.Skill("Smithing", 1, new AbilityTaskSO[0]));
            t_scene.Abilities.Abilities[0].AddExperience(100);
            t_scene.Save();

            // Loading replays the saved level-up; the loaded skill must be at level 2 while the
            // popup label stays unset.
            SkillsScene t_loaded = t_scene.LoadIntoNewScene(t_config);

            Assert.Equal(2, t_loaded.Abilities.Abilities[0].Level);
            Assert.Null(t_loaded.LevelUpLayout.PanelElements[1].GetReference<TextMeshProUGUI>("Label").text);
            // Both scenes share t_config, so the event's postings add up across them; a single
            // posting means only the original level-up sounded.
            Assert.Single(t_config.LevelUpEvent.PostedOn);
        }

        /// <summary>
        /// Carpentry at level 1 with a perk at 3, Smithing at 2 with its new perk at 2, Trading at the cap.
        /// </summary>
        private static SkillsScene Start(out AbilitiesSceneConfigSO p_config, out AbilitySchemeSO[] p_skills)
        {
            p_config = Assets.Config();
            p_skills = new[]
            {
                Assets.Skill("Carpentry", 1, new AbilityTaskSO[0], (3, Assets.Perk<AbilityToolsDurabilityModiferPerkSO>("Tools last longer.", ("_durabilityModifier", 0.1f)))),
                Assets.Skill("Smithing", 2, new AbilityTaskSO[0], (2, Assets.Perk<AbilityArmorsAndShieldsStatisticsModiferPerkSO>("Armors are stronger.", ("_statisticsModifier", 0.2f)))),
                Assets.Skill("Trading", 3, new AbilityTaskSO[0])
            };
            SkillsScene t_scene = SkillsScene.Start(p_config, p_skills);
            // 120 experience passes the level-2 threshold and unlocks Smithing's perk at 2; 1000
            // pushes Trading to the cap.
            t_scene.Abilities.Abilities[1].AddExperience(120);
            t_scene.Abilities.Abilities[2].AddExperience(1000);
            return t_scene;
        }

        /// <summary>
        /// Searches only direct children; First throws when no child has the name, and GetComponent
        /// gives null when the child lacks the component.
        /// </summary>
        private static T Child<T>(Transform p_parent, string p_name) where T : Component =>
            Enumerable.Range(0, p_parent.childCount).Select(p_parent.GetChild).First(p_child => p_child.gameObject.name == p_name).GetComponent<T>();

        /// <summary>
        /// Rebuilds the popup description the tests expect: skill name, a dash and the localized
        /// level text inside a colour tag.
        /// </summary>
        private static string Description(string p_skill, AbilitiesSceneConfigSO p_config, int p_level) =>
            $"{p_skill} - <color=#FFB836>{string.Format(p_config.LevelText.GetLocalizedString(), p_level)}</color>";

        /// <summary>
        /// The sound collection is a non-public field of AbilitiesUIController, so it is read by
        /// reflection from the skills panel.
        /// </summary>
        private static AK.Wwise.Event SelectSound(SkillsScene p_scene) => ((AbilitiesUISFXCollection)typeof(AbilitiesUIController)
            .GetField("_sfxCollection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p_scene.SkillsPanel)).SelectButtonSFX;

        private static float[] Highlights(SkillsScene p_scene) =>
            p_scene.SkillsLayout.PanelElements[2].RuntimeElements.Select(p_row => p_row.GetComponent<AbilityItemButton>().SelectedBackground.alpha).ToArray();
    }
}
