/*
 * Checks that each perk type changes the value its game system reads once the perk unlocks. Read
 * starts a scene with one skill whose perk sits at level 2 and reads the value at the start level.
 * It then adds 100 experience, asserts level 2 and reads again, so most tests compare a (before,
 * after) pair. Perk fills named private fields of a fresh perk asset, and two readings are
 * returned as nested tuples so both are checked together. Further tests cover unlocking at the
 * start level, reaching a perk level twice, and a statistic perk with and without the player's
 * statistic.
 */
using System;
using System.IO;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Statistics.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.Example;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.Agriculture.Logic;
using ElleLia.VF.Breeding.Logic;
using ElleLia.VF.Construction.Logic;
using ElleLia.VF.Extraction.Data;
using ElleLia.VF.Extraction.Logic;
using ElleLia.VF.Gods.Logic;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Raids.Logic;
using ElleLia.VF.Rune.Logic;
using ElleLia.VF.Settlement.Data;
using ElleLia.VF.Settlement.Logic;
using ElleLia.VF.Trade.Logic;
using Xunit;

namespace ElleLia.Tests
{
    public class PerkTests
    {
        /// <summary>
        /// Two different values, so a perk that fed one of its fields into the other reading would
        /// fail the two-field tests.
        /// </summary>
        private const float A = 0.1f;
        private const float B = 0.3f;

        /// <summary>
        /// The single-value tests read 0 before the perk unlocks and the perk's own _modifier, A,
        /// after.
        /// </summary>
        [Fact]
        public void AnimalsResourcesTime() => Assert.Equal((0f, A), Read(Perk<AbilityAnimalsResourcesTimeModifierPerkSO>(("_modifier", A)),
            s => s.Get<BreedingSceneManager>().GetAnimalsResourcesTimeModifier()));

        [Fact]
        public void ArmorsAndShieldsStatistics() => Assert.Equal((0f, A), Read(Perk<AbilityArmorsAndShieldsStatisticsModiferPerkSO>(("_statisticsModifier", A)),
            s => s.Get<ProductionSceneManager>().GetArmorsAndShieldsStatisticsModifier()));

        [Fact]
        public void ClothsDurability() => Assert.Equal((0f, A), Read(Perk<AbilityClothsDurabilityModiferPerkSO>(("_durabilityModifier", A)),
            s => s.Get<ProductionSceneManager>().GetClothsDurabilityModifier()));

        [Fact]
        public void ConstructionSpeed() => Assert.Equal((0f, A), Read(Perk<AbilityConstructionSpeedModifierPerkSO>(("_modifier", A)),
            s => s.Get<ConstructionSceneManager>().GetConstructSpeedModifier()));

        [Fact]
        public void ExtractionLootForListedTypesOnly()
        {
            ExtractionTypeSO t_listed = Assets.Create<ExtractionTypeSO>();
            // Pairs a site of the listed type with a site of a fresh type; only the listed one
            // should gain A.
            Assert.Equal(((0f, 0f), (A, 0f)), Read(Perk<AbilityExtractionLootPerkSO>(("_lootChance", A), ("_extractionTypes", new[] { t_listed })),
                s => (s.Get<ExtractionSceneManager>().GetAdditionalLootPercentage(Site(t_listed)), s.Get<ExtractionSceneManager>().GetAdditionalLootPercentage(Site(Assets.Create<ExtractionTypeSO>())))));
        }

        [Fact]
        public void ExtractionSpeedForListedTypesOnly()
        {
            ExtractionTypeSO t_listed = Assets.Create<ExtractionTypeSO>();
            Assert.Equal(((0f, 0f), (A, 0f)), Read(Perk<AbilityExtractionSpeedPerkSO>(("_speedModifier", A), ("_extractionTypes", new[] { t_listed })),
                s => (s.Get<ExtractionSceneManager>().GetSpeedModifier(Site(t_listed)), s.Get<ExtractionSceneManager>().GetSpeedModifier(Site(Assets.Create<ExtractionTypeSO>())))));
        }

        [Fact]
        public void FavorPoints() => Assert.Equal((0f, A), Read(Perk<AbilityFavorPointsModifierPerkSO>(("_modifier", A)),
            s => s.Get<GodsSceneManager>().GetFavorPointsModifier()));

        /// <summary>
        /// This reading is a multiplier, so it starts at 1 and becomes 1 + A, 1.1, rather than
        /// going from 0 to A.
        /// </summary>
        [Fact]
        public void FieldsGrowMultipliesByOnePlusModifier() => Assert.Equal((1f, 1 + A), Read(Perk<AbilityFieldsGrowModifierPerkSO>(("_modifier", A)),
            s => s.Get<AgricultureSceneManager>().GetPlayerGrowMultiplier()));

        /// <summary>
        /// One food modifier is expected on both nutrition and hydration.
        /// </summary>
        [Fact]
        public void FoodFeedsNutritionAndHydration() => Assert.Equal(((0f, 0f), (A, A)), Read(Perk<AbilityFoodModiferPerkSO>(("_modifier", A)),
            s => (s.Get<SettlersConsumptionSceneManager>().GetNutritionModifier(), s.Get<SettlersConsumptionSceneManager>().GetHydrationModifier())));

        [Fact]
        public void Potions() => Assert.Equal((0f, A), Read(Perk<AbilityPotionsModiferPerkSO>(("_modifier", A)),
            s => s.Get<ProductionSceneManager>().GetPotionsModifier()));

        [Fact]
        public void RaidsPowerAndDefencePoints() => Assert.Equal(((0f, 0f), (A, B)), Read(Perk<AbilityRaidsPointsModifierPerkSO>(("_powerPointsModifier", A), ("_defencePointsModifier", B)),
            s => (s.Get<RaidsSceneManager>().GetPowerPointsModifier(), s.Get<RaidsSceneManager>().GetDefencePointsModifier())));

        [Fact]
        public void RitualEffectTime() => Assert.Equal((0f, A), Read(Perk<AbilityRitualEffectTimeModifierPerkSO>(("_modifier", A)),
            s => s.Get<GodsSceneManager>().GetEffectTimeModifier()));

        [Fact]
        public void RunesValues() => Assert.Equal((0f, A), Read(Perk<AbilityRunesValuesModifierPerkSO>(("_modifier", A)),
            s => s.Get<RunesSceneManager>().GetRunesValueModifier()));

        [Fact]
        public void SawyerOutputAmounts()
        {
            // The perk's list must come through as the same two entries in order; before unlocking
            // the list is empty.
            var t_amounts = new[] { new SawyerStationReferenceAmount(), new SawyerStationReferenceAmount() };
            var (t_before, t_after) = Read(Perk<AbilitySawyerOutputPerkSO>(("_referenceAmounts", t_amounts)),
                s => s.Get<ProductionSceneManager>().SawyerOutputAmounts.ToArray());
            Assert.Empty(t_before);
            Assert.Equal(t_amounts, t_after);
        }

        [Fact]
        public void StatisticModifierIsHeldOnceByEachScenesPlayerStatistic()
        {
            // The same modifier instance is used throughout, so Modifiers can be compared against
            // it directly.
            var t_modifier = new StatisticModifier();
            // The statistic comes with the player object: a player that has it already keeps its own.
            Action<SkillsScene> t_setUpPlayer = s =>
            {
                var t_statistics = s.GetOnPlayer<StatisticsObjectManager>();
                if (t_statistics.GetStatistic(new UintID(7), true) == null)
                {
                    t_statistics.AddStatistic(new UintID(7), new Statistic());
                }
            };
            // Statistic id 7 matches the low 32 bits of the reference that StatisticPerk builds.
            Func<SkillsScene, Statistic> t_statistic = s => (Statistic)s.GetOnPlayer<StatisticsObjectManager>().GetStatistic(new UintID(7), true);
            AbilitiesSceneConfigSO t_config = Assets.Config();
            var t_scene = new SkillsScene(SkillsScene.CreateProject(Assets.Skill("Skill", 1, new AbilityTaskSO[0], (2, StatisticPerk(7, t_modifier)))),
                t_config, t_setUpPlayer);
            Assert.Empty(t_statistic(t_scene).Modifiers);

            t_scene.Abilities.Abilities[0].AddExperience(100);
            // A one-element array: a second copy of the modifier would fail this.
            Assert.Equal(new[] { t_modifier }, t_statistic(t_scene).Modifiers);

            t_scene.Save();
            // The loaded scene sets up its player with the same callback, and the modifier is
            // still expected exactly once there.
            Assert.Equal(new[] { t_modifier }, t_statistic(t_scene.LoadIntoNewScene(t_config, t_setUpPlayer)).Modifiers);
        }

        [Fact]
        public void TannersCauldronTime() => Assert.Equal((0f, A), Read(Perk<AbilityTannersCauldronTimeModiferPerkSO>(("_modifier", A)),
            s => s.Get<ProductionSceneManager>().GetTanningCauldronTimeModifier()));

        [Fact]
        public void TanningRackSchemeReplacements()
        {
            var t_replacements = new[] { new WorkStationSchemeReplacement(), new WorkStationSchemeReplacement() };
            var (t_before, t_after) = Read(Perk<AbilityTanningRackSchemesPerkSO>(("_replacements", t_replacements)),
                s => s.Get<ProductionSceneManager>().SchemeReplacements.ToArray());
            Assert.Empty(t_before);
            Assert.Equal(t_replacements, t_after);
        }

        [Fact]
        public void ToolsDurability() => Assert.Equal((0f, A), Read(Perk<AbilityToolsDurabilityModiferPerkSO>(("_durabilityModifier", A)),
            s => s.Get<ProductionSceneManager>().GetToolsDurabilityModifier()));

        [Fact]
        public void TraderBuyAndSellValues() => Assert.Equal(((0f, 0f), (A, B)), Read(Perk<AbilityTraderValuesModifierPerkSO>(("_buyModifier", A), ("_sellModifier", B)),
            s => (s.Get<TradeSceneManager>().GetBuyValuesModifier(), s.Get<TradeSceneManager>().GetSellValuesModifier())));

        [Fact]
        public void PerkReachedAgainGivesASingleBonus()
        {
            // From level 1, 100 experience reaches 2 and unlocks the perk; going up to 3 and back
            // down reaches the perk level a second time.
            SkillsScene t_scene = Start(Perk<AbilityToolsDurabilityModiferPerkSO>(("_durabilityModifier", A)));
            AbilityController t_skill = t_scene.Abilities.Abilities[0];

            t_skill.AddExperience(100);
            t_skill.AddLevel(1);
            t_skill.AddLevel(-1);

            Assert.Equal(2, t_skill.Level);
            // The modifier must still be A, not 2A, so reaching the perk again does not stack its
            // bonus.
            Assert.Equal(A, t_scene.Get<ProductionSceneManager>().GetToolsDurabilityModifier());
        }

        [Fact]
        public void PerksUpToTheStartLevelAreInForceFromTheStart()
        {
            // With Assets.Config(2), the perks at levels 1 and 2 are expected active without any
            // experience, while the one at 3 stays at 0.
            SkillsScene t_scene = SkillsScene.Start(Assets.Config(2), Assets.Skill("Skill", 1, new AbilityTaskSO[0],
                (1, Perk<AbilityPotionsModiferPerkSO>(("_modifier", A))), (2, Perk<AbilityToolsDurabilityModiferPerkSO>(("_durabilityModifier", B))),
                (3, Perk<AbilityClothsDurabilityModiferPerkSO>(("_durabilityModifier", A)))));
            var t_production = t_scene.Get<ProductionSceneManager>();

            Assert.Equal((A, B, 0f), (t_production.GetPotionsModifier(), t_production.GetToolsDurabilityModifier(), t_production.GetClothsDurabilityModifier()));
        }

        [Fact]
        public void StatisticPerkWithoutThePlayersStatisticDoesNothingSilently()
        {
            AbilityPerkSO t_perk = StatisticPerk(7, new StatisticModifier());
            SkillsScene t_scene = Start(t_perk);
            // Standard error is swapped for a StringWriter to catch anything logged, and it is
            // restored in finally so a throw cannot leave later tests writing into it.
            TextWriter t_error = Console.Error;
            var t_errors = new StringWriter();
            Console.SetError(t_errors);
            try
            {
                t_scene.Abilities.Abilities[0].AddExperience(100);
            }
            finally
            {
                Console.SetError(t_error);
            }

            // The perk still unlocks though its statistic is missing, and nothing reaches standard
            // error.
            Assert.True(t_perk.IsUnlocked);
            Assert.Equal("", t_errors.ToString());
        }

        private static AbilityPerkSO Perk<T>(params (string Field, object Value)[] p_fields) where T : AbilityPerkSO
        {
            // The perk's type name doubles as its display name.
            return Assets.Perk<T>(typeof(T).Name, p_fields);
        }

        /// <summary>
        /// Only the reference's low 32 bits name the statistic, so the high bits are set to show they are ignored.
        /// </summary>
        private static AbilityPerkSO StatisticPerk(uint p_id, StatisticModifier p_modifier)
        {
            // (5UL << 32) | 7 is 0x0000000500000007: high word 5, low word the id.
            var t_reference = Assets.Set(new InspectorStatisticReference(), "_referenceID", (5UL << 32) | p_id);
            return Perk<AbilityStatisticModifierPerkSO>(("_statistic", t_reference), ("_modifier", p_modifier));
        }

        private static SkillsScene Start(AbilityPerkSO p_perk)
        {
            return SkillsScene.Start(Assets.Config(), Assets.Skill("Skill", 1, new AbilityTaskSO[0], (2, p_perk)));
        }

        /// <summary>
        /// What the game system reads at the start level 1, then once the skill's experience reaches level 2 with the perk.
        /// </summary>
        private static (T Before, T After) Read<T>(AbilityPerkSO p_perk, Func<SkillsScene, T> p_read)
        {
            // The level check inside Read makes too small an experience gain fail outright, rather
            // than show up as an unchanged reading.
            SkillsScene t_scene = Start(p_perk);
            T t_before = p_read(t_scene);
            t_scene.Abilities.Abilities[0].AddExperience(100);
            Assert.Equal(2, t_scene.Abilities.Abilities[0].Level);
            return (t_before, p_read(t_scene));
        }

        private static IExtractionInteractableManager Site(ExtractionTypeSO p_type)
        {
            // A bare extraction site whose config carries only the given type.
            return new ExtractionInteractableManager { Config = Assets.Create<ExtractionConfigSO>(("Type", p_type)) };
        }
    }
}
