/*
 * Runs the example from start to finish. It builds the config, four items and three skills (each
 * with one task and one perk) and starts a SkillsScene. It then drives the game's own systems
 * (workbench crafting, anvil forging and a trade) and prints every skill's level and experience
 * after each step. Next it advances the engine loop to watch the level-up popup fade, opens the
 * skills panel and clicks a row. Finally it saves and loads into a fresh scene; Print, PrintPanel,
 * Text and Child only read state for output.
 */
using System;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.Abilities.Presentation;
using ElleLia.VF.Items.Data;
using ElleLia.VF.Production;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Production.Workbench.Logic;
using ElleLia.VF.Settlement.Data;
using ElleLia.VF.Settlement.Logic;
using ElleLia.VF.Trade.Logic;
using TMPro;
using UnityEngine;

namespace ElleLia.Example
{
    /// <summary>
    /// The start: a scene with three skills, a few game actions through the game's own methods, the skills panel,
    /// then a save loaded into a new scene.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            AbilitiesSceneConfigSO t_config = Assets.Config();
            // Each item gets a value and a distinct ID: plank 4, axe 80, fur 5 and meat 7, with
            // IDs 1 to 4.
            ItemSchemeSO t_plank = Assets.Item(4f, 1), t_axe = Assets.Item(80f, 2), t_fur = Assets.Item(5f, 3), t_meat = Assets.Item(7f, 4);

            // Each skill has one task with an experience factor and one perk tied to a level.
            // Carpentry's task names the Carpentry workbench type and its perk comes at level 2;
            // Trading's perk comes at level 1.
            AbilitySchemeSO t_carpentry = Assets.Skill("Carpentry", 1,
                new AbilityTaskSO[] { Assets.Create<AbilityWorkbenchTaskSO>(("_workbenchType", WorkbenchType.Carpentry), ("_experience", 2.5f)) },
                (2, Assets.Perk<AbilityToolsDurabilityModiferPerkSO>("Tools last 10% longer.", ("_durabilityModifier", 0.1f))));
            AbilitySchemeSO t_smithing = Assets.Skill("Smithing", 2,
                new AbilityTaskSO[] { Assets.Create<AbilityAnvilTaskSO>(("_experience", 1.5f)) },
                (2, Assets.Perk<AbilityArmorsAndShieldsStatisticsModiferPerkSO>("Armors and shields are 20% stronger.", ("_statisticsModifier", 0.2f))));
            AbilitySchemeSO t_trading = Assets.Skill("Trading", 3,
                new AbilityTaskSO[] { Assets.Create<AbilityTradeTaskSO>(("_experience", 3f)) },
                (1, Assets.Perk<AbilityTraderValuesModifierPerkSO>("Traders pay 10% more.", ("_sellModifier", 0.1f))));

            SkillsScene t_scene = SkillsScene.Start(t_config, t_carpentry, t_smithing, t_trading);
            Print("Scene started", t_scene);

            var t_workbench = new WorkbenchStageManager { Config = Assets.Create<WorkbenchStageConfigSO>(("Type", WorkbenchType.Carpentry)) };
            var t_user = t_scene.GetOnPlayer<WorkStationUserPlayerManager>();
            // The player's work-station user enters the workbench before crafting and leaves with
            // null afterwards; the anvil step repeats this pattern.
            t_user.ChangeStage(t_workbench);
            t_workbench.Craft(Assets.Create<WorkStationItemSchemeSO>(("ItemScheme", t_plank)));
            t_user.ChangeStage(null);
            // The label expects experience equal to item value times task factor, here 4 x 2.5 =
            // 10.
            Print("Crafted a plank at the workbench (value 4 x 2.5)", t_scene);

            var t_anvil = new AnvilStageManager
            {
                CacheScheme = Assets.Create<AnvilItemSchemeSO>(("Output", new ItemStackReference { ItemReference = new ItemReference { ItemScheme = t_axe } }))
            };
            t_user.ChangeStage(t_anvil);
            // Exit is called while the player is still at the anvil; the label expects 80 x 1.5 =
            // 120.
            t_anvil.Exit();
            t_user.ChangeStage(null);
            Print("Forged an axe at the anvil (value 80 x 1.5)", t_scene);
            Console.WriteLine($"  Popup: {Popup(t_scene).GetReference<TextMeshProUGUI>("Label").text} | {Popup(t_scene).GetReference<TextMeshProUGUI>("Description").text}");

            t_scene.Get<TradeSceneManager>().MakeTransaction(new TradeTransaction
            {
                SellItems = new[] { new ItemStack(new Item(t_fur)), new ItemStack(new Item(t_meat)) }
            });
            // By the same rule the label expects (5 + 7) x 3 = 36 experience from one transaction
            // that sells two items.
            Print("Sold fur and meat (values 5 and 7 x 3)", t_scene);
            // Reads the modifiers from the production and trade managers, where the Smithing and
            // Trading perks are expected to show.
            Console.WriteLine($"  Production reads armors and shields modifier {t_scene.Get<ProductionSceneManager>().GetArmorsAndShieldsStatisticsModifier()}," +
                              $" trade reads sell modifier {t_scene.Get<TradeSceneManager>().GetSellValuesModifier()}");

            // Time advances in two steps, 1 s and then 4 s more, so the popup's alpha is read at 1
            // s and 5 s against the config's fades of 0.5 and visibility of 2.
            EngineLoop.Advance(1f);
            Console.WriteLine($"  After 1 s the popup's alpha is {Popup(t_scene).GetReference<CanvasGroup>("Group").alpha}");
            EngineLoop.Advance(4f);
            Console.WriteLine($"  After 5 s the popup's alpha is {Popup(t_scene).GetReference<CanvasGroup>("Group").alpha}");

            t_scene.OpenSkillsPanel();
            PrintPanel("Skills panel opened", t_scene);
            // Element 2 holds the skill rows; index 1 is the second row, which the next label
            // names Smithing, the second skill passed to Start.
            t_scene.SkillsLayout.PanelElements[2].RuntimeElements[1].GetComponent<AbilityItemButton>().AbilityButton.onClick.Invoke();
            PrintPanel("Clicked the Smithing row", t_scene);

            t_scene.Save();
            // The same config goes into the new scene, and the skills printed afterwards come from
            // that scene, not the old one.
            SkillsScene t_loaded = t_scene.LoadIntoNewScene(t_config);
            Print("Saved, then loaded into a new scene", t_loaded);
        }

        private static ElleLia.Core.UI.Data.UiElement Popup(SkillsScene p_scene) => p_scene.LevelUpLayout.PanelElements[1];

        private static void Print(string p_step, SkillsScene p_scene)
        {
            Console.WriteLine(p_step);
            foreach (AbilityController t_skill in p_scene.Abilities.Abilities)
            {
                Console.WriteLine($"  {t_skill.AbilityScheme.Name}: level {t_skill.Level}, experience {t_skill.GetFixedExperience()}/{t_skill.GetFixedNextLevelExperience()}" +
                                  (t_skill.HasNewlyDiscoveredPerks ? ", new perk" : ""));
            }
        }

        private static void PrintPanel(string p_step, SkillsScene p_scene)
        {
            Console.WriteLine(p_step);
            foreach (RectTransform t_row in p_scene.SkillsLayout.PanelElements[2].RuntimeElements)
            {
                Console.WriteLine($"  Row {Text(t_row, "Name")}: {Text(t_row, "Experience")}, selected {t_row.GetComponent<AbilityItemButton>().SelectedBackground.alpha}" +
                                  (Child(t_row, "New_Perk_Mark").gameObject.activeSelf ? ", new perk mark" : ""));
            }

            ElleLia.Core.UI.Data.UiElement t_details = p_scene.SkillsLayout.PanelElements[4];
            Console.WriteLine($"  Details: {t_details.GetReference<TextMeshProUGUI>("Name").text} - {t_details.GetReference<TextMeshProUGUI>("Description").text}");
            foreach (RectTransform t_talent in p_scene.SkillsLayout.PanelElements[3].RuntimeElements)
            {
                Console.WriteLine($"  Talent {Text(t_talent, "Level")}: {Text(t_talent, "Description")}, alpha {t_talent.GetComponent<CanvasGroup>().alpha}");
            }
        }

        private static string Text(Transform p_element, string p_name) => Child(p_element, p_name).GetComponent<TextMeshProUGUI>().text;

        /// <summary>
        /// Searches direct children only and returns the first match; with no match it gives null,
        /// and Text then throws NullReferenceException.
        /// </summary>
        private static Transform Child(Transform p_element, string p_name)
        {
            for (int i = 0; i < p_element.childCount; i++)
            {
                if (p_element.GetChild(i).gameObject.name == p_name)
                {
                    return p_element.GetChild(i);
                }
            }

            return null;
        }
    }
}
