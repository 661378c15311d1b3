using ElleLia.Core.Architecture.Data;
using ElleLia.Example;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.Achievements.Data;
using ElleLia.VF.Achievements.Logic;
using ElleLia.VF.Technology.Logic;
using Xunit;

namespace ElleLia.Tests
{
    public class GameSystemsTests
    {
        [Fact]
        public void TechnologyRequirementHoldsAtTheLevelCountsAMissingSkillAsZeroAndFormatsItsInfo()
        {
            AbilitySchemeSO t_smithing = Skill("Smithing", 1), t_missing = Skill("Alchemy", 2);
            SkillsScene t_scene = SkillsScene.Start(Assets.Config(), t_smithing);
            AbilityRequirementController t_requirement = Requirement(t_scene, t_smithing, 2);

            Assert.False(t_requirement.CheckRequirement());
            t_scene.Abilities.GetAbility(t_smithing).AddExperience(100);
            Assert.True(t_requirement.CheckRequirement());
            Assert.Equal($"Needs {t_smithing.Name} at level {2}", t_requirement.GetInfo("Needs {0} at level {1}"));

            Assert.False(Requirement(t_scene, t_missing, 1).CheckRequirement());
            Assert.True(Requirement(t_scene, t_missing, 0).CheckRequirement());
        }

        [Fact]
        public void QuestNodeGrantsItsExperienceAndIsDoneAlsoInASceneWithoutSkills()
        {
            AbilitySchemeSO t_smithing = Skill("Smithing", 1);
            SkillsScene t_scene = SkillsScene.Start(Assets.Config(), t_smithing);
            var t_node = Assets.Create<AddAbilityExperienceLogicNode>(("_abilityScheme", t_smithing), ("_experience", 40));
            int t_done = 0;
            t_node.OnProcess += _ => t_done++;

            t_node.Execute(t_scene.Scene.Project.Player);
            t_node.Execute(new ObjectContainer { IsPlayer = true, Scene = new SceneContainer() });

            Assert.Equal(40, t_scene.Abilities.GetAbility(t_smithing).Experience);
            Assert.Equal(2, t_done);
        }

        [Fact]
        public void MaxAbilitiesAchievementUnlocksWhenTheLastSkillIsCappedAlsoWhenCreatedBeforeTheSkills()
        {
            var t_achievement = Assets.Create<MaxAbilitiesAchievementsSchemeSO>();
            AchievementController t_first = null;
            var t_scene = new SkillsScene(SkillsScene.CreateProject(Skill("Smithing", 1), Skill("Trading", 2)), Assets.Config(),
                p_scene => t_first = t_achievement.CreateController(new AchievementControllerArgs { Container = p_scene.Scene }));
            AchievementController t_after = t_achievement.CreateController(new AchievementControllerArgs { Container = t_scene.Scene });
            AbilityController[] t_skills = t_scene.Abilities.Abilities;
            float t_capExperience = t_scene.Abilities.Config.GetExperienceForLevel(t_skills[0].MaxLevel);

            t_skills[0].AddExperience(t_capExperience);
            Assert.False(t_first.IsUnlocked || t_after.IsUnlocked);

            t_skills[1].AddExperience(t_capExperience);
            Assert.True(t_first.IsUnlocked && t_after.IsUnlocked);
        }

        private static AbilitySchemeSO Skill(string p_name, uint p_id) => Assets.Skill(p_name, p_id, new AbilityTaskSO[0]);

        private static AbilityRequirementController Requirement(SkillsScene p_scene, AbilitySchemeSO p_skill, int p_level)
        {
            AbilityRequirementData t_data = Assets.Set(Assets.Set(new AbilityRequirementData(), "_abilityScheme", p_skill), "_level", p_level);
            return Assets.Create<AbilityRequirementSchemeSO>(("_data", t_data)).CreateController(p_scene.Scene, new TechnologiesContainer());
        }
    }
}
