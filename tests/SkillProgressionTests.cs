/*
 * Covers how a skill's level, experience, display values and perk flags follow from added
 * experience and levels. Each test starts its own scene with one skill and reads the
 * AbilityController directly.
 */
using System.Collections.Generic;
using System.Linq;
using ElleLia.Example;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.Production.Logic;
using Xunit;

namespace ElleLia.Tests
{
    public class SkillProgressionTests
    {
        [Fact]
        public void GainingSeveralLevelsInOneCallUnlocksThePerkOnTheWay()
        {
            AbilityPerkSO t_perk = Assets.Perk<AbilityToolsDurabilityModiferPerkSO>("Tools", ("_durabilityModifier", 0.1f));
            SkillsScene t_scene = SkillsScene.Start(Assets.Config(), Assets.Skill("Smithing", 1, new AbilityTaskSO[0], (2, t_perk)));
            AbilityController t_skill = t_scene.Abilities.Abilities[0];

            // 300 passes the level-2 threshold at 100 and the level-3 one at 250 in one call,
            // giving level 3 with 450 as the next threshold; the perk at 2 unlocks on the way and
            // is flagged as new.
            t_skill.AddExperience(300);

            Assert.Equal(3, t_skill.Level);
            Assert.Equal(300, t_skill.Experience);
            Assert.Equal(450, t_skill.NextLevelExperience);
            Assert.True(t_perk.IsUnlocked);
            Assert.True(t_skill.HasNewlyDiscoveredPerks);
            Assert.Equal(0.1f, t_scene.Get<ProductionSceneManager>().GetToolsDurabilityModifier());
        }

        [Fact]
        public void LevelStaysBetweenZeroAndTheCapWhereExperienceIsPinned()
        {
            AbilitiesSceneConfigSO t_config = Assets.Config();
            AbilityController t_skill = SkillsScene.Start(t_config, Assets.Skill("Smithing", 1, new AbilityTaskSO[0])).Abilities.Abilities[0];
            var t_levels = new List<int>();
            t_skill.OnLevel += (_, p_level) => t_levels.Add(p_level);

            // From level 1, −5 stops at level 0, the first level the event reports.
            t_skill.AddLevel(-5);
            Assert.Equal(0, t_levels[0]);

            // Ten levels overshoot the cap, the last index of the experience curve; experience
            // added there stays pinned at that level's threshold.
            t_skill.AddLevel(10);
            t_skill.AddExperience(50);
            Assert.Equal(t_config.ExperiencePerLevel.length - 1, t_skill.Level);
            Assert.Equal(t_config.GetExperienceForLevel(t_skill.Level), t_skill.Experience);
        }

        [Fact]
        public void PerksAtOrBelowTheStartLevelUnlockAtCreationWithoutTheNewPerkFlag()
        {
            AbilityPerkSO[] t_perks = { Perk(), Perk(), Perk() };
            // With Assets.Config(2), perks at levels 1 and 2 unlock at creation without raising
            // the new-perk flag, and the one at 3 waits.
            AbilityController t_skill = SkillsScene.Start(Assets.Config(2),
                Assets.Skill("Smithing", 1, new AbilityTaskSO[0], (1, t_perks[0]), (2, t_perks[1]), (3, t_perks[2]))).Abilities.Abilities[0];

            Assert.Equal(new[] { true, true, false }, t_perks.Select(p_perk => p_perk.IsUnlocked));
            Assert.False(t_skill.HasNewlyDiscoveredPerks);
        }

        [Fact]
        public void DisplayValuesAreTheExperienceInsideTheCurrentLevel()
        {
            AbilityController t_skill = SkillsScene.Start(Assets.Config(), Assets.Skill("Smithing", 1, new AbilityTaskSO[0])).Abilities.Abilities[0];
            // Display values subtract the current level's threshold: at level 1 that is 0, giving
            // 0 of 100; after 130 experience it is 30 of 150.
            Assert.Equal((0f, 100f - 0f), (t_skill.GetFixedExperience(), t_skill.GetFixedNextLevelExperience()));

            t_skill.AddExperience(130);
            Assert.Equal((130f - 100f, 250f - 100f), (t_skill.GetFixedExperience(), t_skill.GetFixedNextLevelExperience()));
        }

        private static AbilityPerkSO Perk() => Assets.Perk<AbilityToolsDurabilityModiferPerkSO>("Tools", ("_durabilityModifier", 0.1f));
    }
}
