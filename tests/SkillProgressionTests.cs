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

            t_skill.AddExperience(300);

            Assert.Equal(3, t_skill.Level);
            Assert.Equal(300, t_skill.Experience);
            Assert.Equal(450, t_skill.NextLevelExperience);
            Assert.True(t_perk.IsUnlocked);
            Assert.True(t_skill.HasNewlyDiscoveredPerks);
            Assert.Equal(0.1f, t_scene.Get<ProductionSceneManager>().GetToolsDurabilityModifier());
        }
    }
}
