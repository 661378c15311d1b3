/*
 * Exercises the skills manager inside a SkillsScene: creation from the database, trade experience
 * with its multipliers, the experience effect, disposal, and saving and loading. Skill builds a
 * scheme with one trade task, so selling through Sell is how experience is gained here. The task
 * factor scales the sold items' value into experience.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Example;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.Items.Data;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Trade.Logic;
using Xunit;

namespace ElleLia.Tests
{
    public class SkillsSceneTests
    {
        [Fact]
        public void TradeGivesTheTaskExperienceTimesOnePlusTheMultipliersAndNothingWhileLoading()
        {
            AbilitySchemeSO t_trading = Skill("Trading", 1, 3f);
            SkillsScene t_scene = SkillsScene.Start(Assets.Config(), t_trading);
            AbilityController t_skill = t_scene.Abilities.GetAbility(t_trading);
            // Multiplier handlers add up: 1 + 0.1 + 0.2 = 1.3.
            t_skill.OnGetTaskExperienceMultiplier += () => 0.1f;
            t_skill.OnGetTaskExperienceMultiplier += () => 0.2f;

            Sell(t_scene, 5f, 7f);
            // Items of value 5 and 7 at factor 3 give 36, and times 1.3 that is 46.8; the check
            // allows 3 decimal places for float rounding.
            Assert.Equal((5 + 7) * 3f * (1 + 0.1f + 0.2f), t_skill.Experience, 3);

            float t_before = t_skill.Experience;
            // While the save system reports loading, trades give no experience.
            t_scene.Scene.Project.GetElement<SaveProjectManager>().IsLoadingGame = true;
            Sell(t_scene, 5f, 7f);
            Assert.Equal(t_before, t_skill.Experience);
        }

        [Fact]
        public void SceneStartCreatesOneSkillPerSchemeInOrderAndDisposeReleasesThem()
        {
            AbilitySchemeSO[] t_schemes = { Skill("Trading", 1, 3f), Skill("Smithing", 2, 0f), Skill("Carpentry", 3, 0f) };
            AbilitiesSceneConfigSO t_config = Assets.Config();
            AbilityController[] t_loaded = null;
            // The third argument runs on the scene before the skills load, so the handler is
            // subscribed in time; t_loaded is already filled when the constructor returns.
            var t_scene = new SkillsScene(SkillsScene.CreateProject(t_schemes), t_config,
                p_scene => p_scene.Abilities.OnAbilitiesLoaded += () => t_loaded = p_scene.Abilities.Abilities);

            Assert.Equal(t_schemes, t_loaded.Select(p_skill => p_skill.AbilityScheme));
            Assert.Same(t_loaded[1], t_scene.Abilities.GetAbility(t_schemes[1]));
            Assert.Null(t_scene.Abilities.GetAbility(Skill("Alchemy", 4, 0f)));

            // An experience effect with All set gives every skill 40.
            t_scene.Get<EffectsSceneManager>().ApplyEffect(t_scene.Scene.Project.Player, t_config.AbilityExpEffectDef,
                new AbilityExpEffect.Parameters { All = true, ExpToAdd = 40 });
            Assert.All(t_loaded, p_skill => Assert.Equal(40, p_skill.Experience));

            // After disposal the manager holds no skills and its old skills stop gaining from
            // trades: Trading, at factor 3, would gain 15 from this sale otherwise.
            t_scene.Abilities.DisposeElement();
            Sell(t_scene, 5f);
            Assert.Null(t_scene.Abilities.Abilities);
            Assert.Equal(40, t_loaded[0].Experience);
        }

        [Fact]
        public void LoadRestoresEachSkillByIdAndLogsASavedSkillMissingFromTheDatabase()
        {
            AbilitySchemeSO t_a = Skill("Trading", 1, 0f, 2), t_b = Skill("Smithing", 2, 0f, 2), t_c = Skill("Carpentry", 3, 0f);
            AbilitiesSceneConfigSO t_config = Assets.Config();
            SkillsScene t_scene = SkillsScene.Start(t_config, t_a, t_b, t_c);
            AbilityController[] t_saved = t_scene.Abilities.Abilities;
            t_saved[0].AddExperience(300);
            t_saved[1].AddExperience(130);
            // Smithing's 130 experience unlocked its perk at 2; clearing the flag by hand shows
            // the load restores the saved flag rather than recomputing it.
            t_saved[1].HasNewlyDiscoveredPerks = false;
            t_scene.Save();

            // The database now lists Smithing before Trading and drops Carpentry, so skills must
            // be matched by id, not position, and Carpentry's save entry finds no scheme.
            t_scene.Scene.Project.Databases.GetElement<AbilitiesDatabaseSO>().Elements = new[] { t_b, t_a };
            TextWriter t_stderr = Console.Error;
            var t_errors = new StringWriter();
            Console.SetError(t_errors);
            SkillsScene t_next;
            try
            {
                t_next = t_scene.LoadIntoNewScene(t_config);
            }
            finally
            {
                Console.SetError(t_stderr);
            }

            foreach (AbilityController t_old in t_saved.Take(2))
            {
                AbilityController t_new = t_next.Abilities.GetAbility(t_old.AbilityScheme);
                Assert.Equal((t_old.Level, t_old.Experience, t_old.HasNewlyDiscoveredPerks), (t_new.Level, t_new.Experience, t_new.HasNewlyDiscoveredPerks));
            }

            // The missing skill is reported on standard error with its id in hex.
            Assert.Contains(t_c.ElementID.ToHex(), t_errors.ToString());
        }

        [Fact]
        public void ExperienceEffectReachesOnlyTheListedSkillsAndIgnoresANonPlayer()
        {
            AbilitySchemeSO t_a = Skill("Trading", 1, 0f), t_b = Skill("Smithing", 2, 0f);
            AbilitiesSceneConfigSO t_config = Assets.Config();
            SkillsScene t_scene = SkillsScene.Start(t_config, t_a, t_b);
            var t_effects = t_scene.Get<EffectsSceneManager>();

            // An effect aimed at a container that is not the player changes nothing, even with All
            // set.
            t_effects.ApplyEffect(new ObjectContainer { Scene = t_scene.Scene }, t_config.AbilityExpEffectDef,
                new AbilityExpEffect.Parameters { All = true, ExpToAdd = 40 });
            t_effects.ApplyEffect(t_scene.Scene.Project.Player, t_config.AbilityExpEffectDef,
                new AbilityExpEffect.Parameters { Abilities = new List<AbilitySchemeSO> { t_b }, ExpToAdd = 40 });

            // Only the listed Smithing gains 40.
            Assert.Equal(new[] { 0f, 40f }, t_scene.Abilities.Abilities.Select(p_skill => p_skill.Experience));
        }

        /// <summary>
        /// A skill with a trade task (experience factor p_factor) and, when p_perkLevel is given, a perk at that level.
        /// </summary>
        private static AbilitySchemeSO Skill(string p_name, uint p_id, float p_factor, int p_perkLevel = 0)
        {
            var t_perks = p_perkLevel > 0
                ? new[] { (p_perkLevel, Assets.Perk<AbilityToolsDurabilityModiferPerkSO>("Tools", ("_durabilityModifier", 0.1f))) }
                : new (int, AbilityPerkSO)[0];
            return Assets.Skill(p_name, p_id, new AbilityTaskSO[] { Assets.Create<AbilityTradeTaskSO>(("_experience", p_factor)) }, t_perks);
        }

        private static void Sell(SkillsScene p_scene, params float[] p_values)
        {
            p_scene.Get<TradeSceneManager>().MakeTransaction(new TradeTransaction
            {
                SellItems = p_values.Select(p_value => new ItemStack(new Item(Assets.Create<ItemSchemeSO>(("_value", p_value))))).ToArray()
            });
        }
    }
}
