/*
 * Checks each ability task type: which game action gives the skill experience and how much. Start
 * makes a scene with a single skill holding the given tasks, and Gain measures the experience one
 * action adds. Value-based tasks give the item's value times the task's _experience, while tasks
 * tied to a specific scheme, definition or config give a flat _experience per matching action.
 * Work station tasks are driven through the player's stage changes via Enter, and the construction
 * tests register buildings through Add and Build, some inside the setup callback. The last tests
 * check that each filter rejects non-matching actions.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Example;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.Agriculture.Data;
using ElleLia.VF.Agriculture.Logic;
using ElleLia.VF.Breeding.Data;
using ElleLia.VF.Breeding.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Construction.Data;
using ElleLia.VF.Construction.Logic;
using ElleLia.VF.Crafting.Data;
using ElleLia.VF.Crafting.Logic;
using ElleLia.VF.Extraction.Data;
using ElleLia.VF.Extraction.Logic;
using ElleLia.VF.Fauna.Data;
using ElleLia.VF.Fauna.Logic;
using ElleLia.VF.Gods.Data;
using ElleLia.VF.Gods.Logic;
using ElleLia.VF.Hunting.Data;
using ElleLia.VF.Hunting.Logic;
using ElleLia.VF.Interaction.Data;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Items.Data;
using ElleLia.VF.Items.Inventory.Logic;
using ElleLia.VF.LargeResources.Data;
using ElleLia.VF.LargeResources.Logic;
using ElleLia.VF.Production;
using ElleLia.VF.Production.CharcoalKiln.Logic;
using ElleLia.VF.Production.Cooking.Data;
using ElleLia.VF.Production.Cooking.Logic;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Production.Workbench.Logic;
using ElleLia.VF.Raids.Data;
using ElleLia.VF.Raids.Logic;
using ElleLia.VF.Rune.Logic;
using ElleLia.VF.Settlement.Data;
using ElleLia.VF.Settlement.Logic;
using ElleLia.VF.Trade.Logic;
using UnityEngine;
using Xunit;

namespace ElleLia.Tests
{
    public class TaskTests
    {
        [Fact]
        public void AnvilKilnAndRuneTableCountWhatTheyHoldOnExit()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityAnvilTaskSO>(("_experience", 1.5f)),
                Assets.Create<AbilityCharcoalKilnTaskSO>(("_experience", 4f)), Assets.Create<AbilityRuneCraftingTaskSO>(("_experience", 2f)));
            var t_output = new ItemStackReference { ItemReference = new ItemReference { ItemScheme = Assets.Item(8) } };

            // Each stage counts when the player exits it: anvil output value 8 × 1.5, three
            // finished kiln slots × 4 and the active rune scheme's value 6 × 2 all give 12.
            Assert.Equal(8 * 1.5f, Gain(t_skill, Enter(t_scene, new AnvilStageManager { CacheScheme = Assets.Create<AnvilItemSchemeSO>(("Output", t_output)) }).Exit));
            Assert.Equal(3 * 4f, Gain(t_skill, Enter(t_scene, new CharcoalKilnStageManager { FinishedSlotsCount = 3 }).Exit));
            Assert.Equal(6 * 2f, Gain(t_skill, Enter(t_scene, new RunesCraftingStageManager { ActiveScheme = Scheme(6) }).Exit));
        }

        [Fact]
        public void SmeltersCountTheirOrdersOnExitAndAnExitWithoutOrdersNothing()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene,
                Assets.Create<AbilitySimpleSmelterTaskSO>(("_experience", 2f)), Assets.Create<AbilitySmelterTaskSO>(("_experience", 0.5f)));
            // Exit adds up the values of all orders: (10 + 15) × 2 = 50.
            var t_simple = Enter(t_scene, new SimpleSmeltingStageManager { Orders = new[] { new SmelterOrder { Scheme = Scheme(10) }, new SmelterOrder { Scheme = Scheme(15) } } });
            Assert.Equal((10 + 15) * 2f, Gain(t_skill, t_simple.Exit));
            // With no orders an exit gives 0 instead of failing.
            t_simple.Orders = null;
            Assert.Equal(0, Gain(t_skill, t_simple.Exit));

            var t_smelter = Enter(t_scene, new SmeltingStageManager { Orders = new[] { new SmelterOrder { Scheme = Scheme(8) }, new SmelterOrder { Scheme = Scheme(12) } } });
            // (8 + 12) × 0.5 = 10.
            Assert.Equal((8 + 12) * 0.5f, Gain(t_skill, t_smelter.Exit));
            t_smelter.Orders = null;
            Assert.Equal(0, Gain(t_skill, t_smelter.Exit));
        }

        [Fact]
        public void AlchemyLabCountsATakenPotionsValue()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityAlchemyLabTaskSO>(("_experience", 2f)));
            var t_slot = new HerbalProcessingSlot();
            Enter(t_scene, new HerbalStageManager { ProcessingSlots = new[] { t_slot } });

            // Taking a potion of item value 5 from a slot of the entered lab gives 5 × 2 without
            // any exit.
            t_slot.Take(Assets.Create<PotionProductionSchemeSO>(("ItemScheme", Assets.Item(5))));

            Assert.Equal(5 * 2f, t_skill.Experience);
        }

        [Fact]
        public void CookingCountsTheProductsValue()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityCookingTaskSO>(("_experience", 3f)));

            // Cooking a recipe whose product has value 4 gives 4 × 3 right away.
            Enter(t_scene, new CookingProcessStageManager()).Craft(Assets.Create<CookingRecipeSO>(("Product", Assets.Item(4))));

            Assert.Equal(4 * 3f, t_skill.Experience);
        }

        [Fact]
        public void SawhorseSawingAndTannersCauldronRecipesEachCount()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene,
                Assets.Create<AbilitySawhorseTaskSO>(("_experience", 2f)), Assets.Create<AbilityTannersCauldronTaskSO>(("_experience", 5f)));

            // These two are flat: 2 per saw and 5 per finished cauldron recipe, whatever the
            // recipe.
            Assert.Equal(2f, Gain(t_skill, Enter(t_scene, new SawhorseStageManager()).Saw));
            Assert.Equal(5f, Gain(t_skill, () => Enter(t_scene, new TannersCauldronStageManager()).CompleteRecipe(new TannersCauldronRecipe())));
        }

        [Fact]
        public void SawyerStationCountsTheBeltOfTheReelsStationStopping()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilitySawyerStationTaskSO>(("_experience", 4f)));
            var t_station = new WorkStationObjectManager();
            var t_reel = new SawyerReelStageManager();
            var t_belt = new SawyerBeltStageManager();
            // Both stages belong to one station, and the player stands at the reel while the belt
            // stops.
            t_station.AddStage(t_reel);
            t_station.AddStage(t_belt);
            Enter(t_scene, t_reel);

            // Stopping the belt gives the flat 4 although the player entered a different stage of
            // the station.
            t_belt.Stop();

            Assert.Equal(4f, t_skill.Experience);
        }

        [Fact]
        public void TanningRackAndToolAssemblyCountTheirCrafts()
        {
            WorkStationItemSchemeSO t_leather = Scheme(3);
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityTanningRackTaskSO>(("_experience", 5f), ("_itemScheme", t_leather)),
                Assets.Create<AbilityToolAssemblyTaskSO>(("_experience", 2f), ("_toolAssemblyType", ToolAssemblyType.Tools)));
            var t_assembly = new ToolAssemblyStageManager { Config = Assets.Create<ToolAssemblyStageConfigSO>(("AssemblyType", ToolAssemblyType.Tools)) };

            // Crafting the task's own scheme gives the flat 5, not the scheme's value 3 × 5.
            Assert.Equal(5f, Gain(t_skill, () => Enter(t_scene, new TanningRackStageManager()).Craft(t_leather)));
            // Tool assembly on the matching type is value-based: 6 × 2.
            Assert.Equal(6 * 2f, Gain(t_skill, () => Enter(t_scene, t_assembly).Craft(Assets.Create<ToolAssemblySchemeSO>(("ItemScheme", Assets.Item(6))))));
        }

        [Fact]
        public void WorkbenchCountsTheCraftedValueOrItsOwnSchemeFlat()
        {
            WorkStationItemSchemeSO t_cloth = Scheme(9);
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityWorkbenchTaskSO>(("_experience", 2.5f), ("_workbenchType", WorkbenchType.Carpentry)),
                Assets.Create<AbilityWorkbenchTaskSO>(("_experience", 3f), ("_workbenchType", WorkbenchType.Tailoring), ("_itemScheme", t_cloth)));

            // The carpentry task names no scheme, so it counts the crafted value: 4 × 2.5 = 10.
            // The tailoring task names t_cloth and gives its flat 3 instead of 9 × 3. Each gain
            // equals a single task's amount, so neither bench triggers the other task.
            Assert.Equal(4 * 2.5f, Gain(t_skill, () => Enter(t_scene, Workbench(WorkbenchType.Carpentry)).Craft(Scheme(4))));
            Assert.Equal(3f, Gain(t_skill, () => Enter(t_scene, Workbench(WorkbenchType.Tailoring)).Craft(t_cloth)));
        }

        [Fact]
        public void AgricultureInteractionAndSkinningCountTheirFinishedInteractions()
        {
            AgricultureStageDefinitionSO t_ripe = Assets.Create<AgricultureStageDefinitionSO>();
            InteractionDefinitionSO t_pray = Assets.Create<InteractionDefinitionSO>();
            SkinnableConfigSO t_deer = Assets.Create<SkinnableConfigSO>();
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityAgricultureFieldTaskSO>(("_experience", 2f), ("_stageDefinition", t_ripe)),
                Assets.Create<AbilityInteractionTaskSO>(("_experience", 3f), ("_interactionDefinition", t_pray)),
                Assets.Create<AbilitySkinningTaskSO>(("_experience", 5f), ("_skinnableConfig", t_deer)));
            var t_player = t_scene.GetOnPlayer<InteractionPlayerManager>();

            // Finishing an interaction counts when the target matches the task's stage,
            // interaction definition or skinnable config, each giving its flat amount.
            Assert.Equal(2f, Gain(t_skill, () => t_player.FinishInteraction(Field(t_ripe), default)));
            Assert.Equal(3f, Gain(t_skill, () => t_player.FinishInteraction(new InteractableObjectManager { InteractionDefinition = t_pray }, default)));
            Assert.Equal(5f, Gain(t_skill, () => t_player.FinishInteraction(new SkinnableManager { Config = t_deer }, default)));
        }

        [Fact]
        public void FeedingAndStumpSplittingCountOnlyDuringThePlayersInteraction()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene,
                Assets.Create<AbilityFeedAnimalsTaskSO>(("_experience", 2f)), Assets.Create<AbilityWoodcuttingStumpTaskSO>(("_experience", 3f)));
            var t_player = t_scene.GetOnPlayer<InteractionPlayerManager>();
            var t_feeder = new HusbandryFeederObjectManager();
            var t_stump = new WoodcuttingStumpObjectManager();
            var t_oak = Assets.Create<LargeResourceTypeSO>();

            // Feeding and splitting outside any player interaction give nothing.
            Assert.Equal(0, Gain(t_skill, () => { t_feeder.AddFeed(5); t_stump.Split(t_oak); }));
            t_player.StartInteraction(t_feeder, default);
            // During the feeder interaction, feed counts per unit: 5 × 2.
            Assert.Equal(5 * 2f, Gain(t_skill, () => t_feeder.AddFeed(5)));
            t_player.FinishInteraction(t_feeder, default);
            t_player.StartInteraction(t_stump, default);
            // Splitting during the stump interaction is flat, 3 per split.
            Assert.Equal(3f, Gain(t_skill, () => t_stump.Split(t_oak)));
            t_player.FinishInteraction(t_stump, default);
            // Once both interactions have finished, the same actions give nothing again.
            Assert.Equal(0, Gain(t_skill, () => { t_feeder.AddFeed(5); t_stump.Split(t_oak); }));
        }

        [Fact]
        public void CraftingExtractionAndRitualCountTheirOwnBlueprintTypeAndConfig()
        {
            CraftingBlueprintSO t_rope = Assets.Create<CraftingBlueprintSO>();
            ExtractionTypeSO t_ore = Assets.Create<ExtractionTypeSO>();
            RituralConfigSO t_offering = Assets.Create<RituralConfigSO>();
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityCraftingTaskSO>(("_experience", 2f), ("_blueprint", t_rope)),
                Assets.Create<AbilityExtractionTaskSO>(("_experience", 3f), ("_extractionType", t_ore)),
                Assets.Create<AbilityRitualTaskSO>(("_experience", 5f), ("_config", t_offering)));

            // Each action matches its task's blueprint, extraction type or ritual config and gives
            // the flat amount.
            Assert.Equal(2f, Gain(t_skill, () => Craft(t_scene, t_rope)));
            Assert.Equal(3f, Gain(t_skill, () => Extract(t_scene, t_ore)));
            Assert.Equal(5f, Gain(t_skill, () => t_scene.Get<RitualsSceneManager>().EndRitualEffect(Assets.Create<GodDefinitionSO>(), t_offering)));
        }

        [Fact]
        public void KillingTheHuntedAnimalCounts()
        {
            FaunaObjectConfigSO t_deer = Assets.Create<FaunaObjectConfigSO>();
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityKillHuntingAnimalTaskSO>(("_experience", 4f), ("_faunaConfig", t_deer)));

            // The limb's target is already dead and its fauna config matches, so the hit gives the
            // flat 4; the damage amount plays no part in the expected value.
            t_scene.GetOnPlayer<AttackerPlayer>().HitTarget(Limb(t_deer, true), 30f);

            Assert.Equal(4f, t_skill.Experience);
        }

        [Fact]
        public void RaidCountsTheWonExpeditionsPowerPoints()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityRaidTaskSO>(("_experience", 0.5f)));
            var t_raids = t_scene.Get<RaidsSceneManager>();
            var t_expedition = Assets.Create<ExpeditionDefinitionSO>(("PowerPoints", 40));

            // A won expedition gives its 40 power points × 0.5 = 20, and a lost one gives 0.
            Assert.Equal(40 * 0.5f, Gain(t_skill, () => t_raids.EndExpedition(new ExpeditionController { Definition = t_expedition })));
            Assert.Equal(0, Gain(t_skill, () => t_raids.EndExpedition(new ExpeditionController { Definition = t_expedition, IsLose = true })));
        }

        [Fact]
        public void SlaughterCountsOnlyTheSlaughterFlag()
        {
            AnimalSchemeSO t_pig = Assets.Create<AnimalSchemeSO>();
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilitySlaughtAnimalTaskSO>(("_experience", 4f), ("_animalScheme", t_pig)));
            var t_animal = new AnimalObjectManager { Data = new AnimalData { Scheme = t_pig } };

            // Removing the matching animal counts only with the Slaught flag; a death gives 0.
            Assert.Equal(0, Gain(t_skill, () => t_scene.Get<BreedingSceneManager>().RemoveAnimal(t_animal, AnimalRemoveFlag.Died)));
            Assert.Equal(4f, Gain(t_skill, () => t_scene.Get<BreedingSceneManager>().RemoveAnimal(t_animal, AnimalRemoveFlag.Slaught)));
        }

        [Fact]
        public void TradeCountsTheSoldItemsValue()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityTradeTaskSO>(("_experience", 3f)));

            t_scene.Get<TradeSceneManager>().MakeTransaction(new TradeTransaction
            {
                BuyItems = new[] { new ItemStack(new Item(Assets.Item(50))) }, SellItems = new[] { new ItemStack(new Item(Assets.Item(5))), new ItemStack(new Item(Assets.Item(7))) }
            });

            // Only sold items count: (5 + 7) × 3 = 36, and the bought item of value 50 adds
            // nothing.
            Assert.Equal((5 + 7) * 3f, t_skill.Experience);
        }

        [Fact]
        public void ConstructionTasksWatchBuildingsFromBeforeTheSkillsAndChestsSpawnedAfterTheBuild()
        {
            ConstructionBlueprintSO t_barn = Assets.Create<ConstructionBlueprintSO>();
            ItemSchemeSO t_grain = Assets.Item(1, 7);
            var t_old = (Element: new ConstructionStageElement(), Chest: new LootableObjectManager());
            var t_scene = new SkillsScene(SkillsScene.CreateProject(Assets.Skill("Building", 1, new AbilityTaskSO[]
            {
                Assets.Create<AbilityConstructionResourcesTaskSO>(("_experience", 0.5f)), Assets.Create<AbilityConstructionLargeResourcesTaskSO>(("_experience", 3f)),
                Assets.Create<AbilityConstructionLootableTaskSO>(("_experience", 2f), ("_constructionBlueprint", t_barn), ("_itemScheme", t_grain))
            })), Assets.Config(), p_scene => Build(p_scene, t_barn, t_old.Element).InstantiateChest(t_old.Chest));
            var t_new = (Element: new ConstructionStageElement(), Chest: new LootableObjectManager());
            Build(t_scene, t_barn, t_new.Element).InstantiateChest(t_new.Chest);

            AbilityController t_skill = t_scene.Abilities.Abilities[0];
            // Every building must give the same amounts: 10 grain added × 0.5 = 5, a large
            // resource flat 3, and 6 grain taken from the chest × 2 = 12.
            foreach (var (t_element, t_chest) in new[] { t_old, t_new })
            {
                Assert.Equal(10 * 0.5f, Gain(t_skill, () => t_element.AddResources(new Item(t_grain), 10)));
                Assert.Equal(3f, Gain(t_skill, () => t_element.AddLargeResource(new LargeResourceInteractableManager())));
                Assert.Equal(6 * 2f, Gain(t_skill, () => t_chest.Inventory.RemoveItems(new Item(t_grain, 1), 6)));
            }
        }

        [Fact]
        public void ConstructionTasksLetGoOfAFinishedSiteAndOfTheOldScenesBuildings()
        {
            ConstructionBlueprintSO t_barn = Assets.Create<ConstructionBlueprintSO>();
            ItemSchemeSO t_grain = Assets.Item(1, 7);
            ProjectContainer t_project = SkillsScene.CreateProject(Assets.Skill("Building", 1, new AbilityTaskSO[]
            {
                Assets.Create<AbilityConstructionResourcesTaskSO>(("_experience", 0.5f)), Assets.Create<AbilityConstructionLargeResourcesTaskSO>(("_experience", 3f)),
                Assets.Create<AbilityConstructionLootableTaskSO>(("_experience", 2f), ("_constructionBlueprint", t_barn), ("_itemScheme", t_grain))
            }));
            var t_scene = new SkillsScene(t_project, Assets.Config());
            var t_finished = new ConstructionStageElement();
            ((Construction)Add(t_scene, t_barn, t_finished).Construction).SetState(ConstructionState.Built);
            // A construction already set to Built is let go: adding a large resource to its site
            // gives 0.
            Assert.Equal(0, Gain(t_scene.Abilities.Abilities[0], () => t_finished.AddLargeResource(new LargeResourceInteractableManager())));

            var t_old = new ConstructionStageElement();
            BuildingChestable t_building = Build(t_scene, t_barn, t_old);
            // The first scene's skills are disposed and a second scene is made from the same
            // project; the building was added only to the disposed scene, so none of these actions
            // reach the new skill.
            t_scene.Abilities.DisposeElement();
            var t_chest = new LootableObjectManager();
            Assert.Equal(0, Gain(new SkillsScene(t_project, Assets.Config()).Abilities.Abilities[0], () =>
            {
                t_old.AddResources(new Item(t_grain), 10);
                t_old.AddLargeResource(new LargeResourceInteractableManager());
                t_building.InstantiateChest(t_chest);
                t_chest.Inventory.RemoveItems(new Item(t_grain), 6);
            }));
        }

        [Fact]
        public void LootableTaskCountsABuildingAddedBeforeTheSkillsAndBuiltAfterThemOnce()
        {
            ConstructionBlueprintSO t_barn = Assets.Create<ConstructionBlueprintSO>();
            ItemSchemeSO t_grain = Assets.Item(1, 7);
            BuildingChestable t_building = null;
            var t_scene = new SkillsScene(SkillsScene.CreateProject(Assets.Skill("Building", 1, new AbilityTaskSO[]
            {
                Assets.Create<AbilityConstructionLootableTaskSO>(("_experience", 2f), ("_constructionBlueprint", t_barn), ("_itemScheme", t_grain))
            })), Assets.Config(), p_scene => t_building = Add(p_scene, t_barn));
            // The setup callback only added the barn; it is built here, after the skills exist.
            t_scene.Get<ConstructionSceneManager>().BuildConstruction(t_building.Construction);
            var t_chest = new LootableObjectManager();
            t_building.InstantiateChest(t_chest);

            // The chest removal counts once, 6 × 2 = 12, although the building was already known
            // when added and is built later.
            Assert.Equal(6 * 2f, Gain(t_scene.Abilities.Abilities[0], () => t_chest.Inventory.RemoveItems(new Item(t_grain), 6)));
        }

        [Fact]
        public void AStageLeftWhileProcessingStillCountsAndOneLeftIdleNoLonger()
        {
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilitySawhorseTaskSO>(("_experience", 2f)));
            var t_user = t_scene.GetOnPlayer<WorkStationUserPlayerManager>();
            // IsProcessing marks the sawhorse as busy when the player leaves it.
            var t_sawhorse = new SawhorseStageManager { IsProcessing = true };
            // Entering and leaving twice while it is processing must not double the count.
            for (int i = 0; i < 2; i++)
            {
                Enter(t_scene, t_sawhorse);
                t_user.ChangeStage(null);
            }

            // One saw still gives 2, once, after the player left mid-process.
            Assert.Equal(2f, Gain(t_skill, t_sawhorse.Saw));
            t_sawhorse.IsProcessing = false;
            Enter(t_scene, t_sawhorse);
            // Leaving while idle drops the stage: a later saw gives nothing until the player
            // enters again.
            t_user.ChangeStage(null);
            Assert.Equal(0, Gain(t_skill, t_sawhorse.Saw));
            Enter(t_scene, t_sawhorse);
            Assert.Equal(2f, Gain(t_skill, t_sawhorse.Saw));
        }

        [Fact]
        public void TasksIgnoreTheActionsTheirFilterExcludes()
        {
            CraftingBlueprintSO t_rope = Assets.Create<CraftingBlueprintSO>();
            AgricultureStageDefinitionSO t_ripe = Assets.Create<AgricultureStageDefinitionSO>();
            ExtractionTypeSO t_ore = Assets.Create<ExtractionTypeSO>();
            FaunaObjectConfigSO t_deer = Assets.Create<FaunaObjectConfigSO>();
            ConstructionBlueprintSO t_barn = Assets.Create<ConstructionBlueprintSO>();
            ItemSchemeSO t_grain = Assets.Item(1, 7);
            AbilityController t_skill = Start(out SkillsScene t_scene, Assets.Create<AbilityCraftingTaskSO>(("_experience", 1f), ("_blueprint", t_rope)),
                Assets.Create<AbilityAgricultureFieldTaskSO>(("_experience", 1f), ("_stageDefinition", t_ripe)),
                Assets.Create<AbilityExtractionTaskSO>(("_experience", 1f), ("_extractionType", t_ore)),
                Assets.Create<AbilityRitualTaskSO>(("_experience", 1f), ("_config", Assets.Create<RituralConfigSO>())),
                Assets.Create<AbilityKillHuntingAnimalTaskSO>(("_experience", 1f), ("_faunaConfig", t_deer)),
                Assets.Create<AbilitySkinningTaskSO>(("_experience", 1f), ("_skinnableConfig", Assets.Create<SkinnableConfigSO>())),
                Assets.Create<AbilityWorkbenchTaskSO>(("_experience", 1f), ("_workbenchType", WorkbenchType.Carpentry)),
                Assets.Create<AbilityToolAssemblyTaskSO>(("_experience", 1f), ("_toolAssemblyType", ToolAssemblyType.Tools)),
                Assets.Create<AbilityTanningRackTaskSO>(("_experience", 1f), ("_itemScheme", Scheme(1))),
                Assets.Create<AbilityConstructionLootableTaskSO>(("_experience", 1f), ("_constructionBlueprint", t_barn), ("_itemScheme", t_grain)));
            // One chest comes from a barn of the task's blueprint, the other from another
            // blueprint.
            var t_chests = new[] { new LootableObjectManager(), new LootableObjectManager() };
            Build(t_scene, t_barn).InstantiateChest(t_chests[0]);
            Build(t_scene, Assets.Create<ConstructionBlueprintSO>()).InstantiateChest(t_chests[1]);

            // Each action below misses its task on one point: another blueprint, stage, skinnable
            // config, extraction type or ritual config, a dead animal of another config and a
            // living deer, a tailoring bench, a weapons assembly, a fresh scheme of the same
            // value, another item in the right chest, and grain in the wrong chest.
            Craft(t_scene, Assets.Create<CraftingBlueprintSO>());
            t_scene.GetOnPlayer<InteractionPlayerManager>().FinishInteraction(Field(Assets.Create<AgricultureStageDefinitionSO>()), default);
            t_scene.GetOnPlayer<InteractionPlayerManager>().FinishInteraction(new SkinnableManager { Config = Assets.Create<SkinnableConfigSO>() }, default);
            Extract(t_scene, Assets.Create<ExtractionTypeSO>());
            t_scene.Get<RitualsSceneManager>().EndRitualEffect(Assets.Create<GodDefinitionSO>(), Assets.Create<RituralConfigSO>());
            t_scene.GetOnPlayer<AttackerPlayer>().HitTarget(Limb(Assets.Create<FaunaObjectConfigSO>(), true), 30f);
            t_scene.GetOnPlayer<AttackerPlayer>().HitTarget(Limb(t_deer, false), 30f);
            Enter(t_scene, Workbench(WorkbenchType.Tailoring)).Craft(Scheme(4));
            Enter(t_scene, new ToolAssemblyStageManager { Config = Assets.Create<ToolAssemblyStageConfigSO>(("AssemblyType", ToolAssemblyType.Weapons)) })
                .Craft(Assets.Create<ToolAssemblySchemeSO>(("ItemScheme", Assets.Item(6))));
            Enter(t_scene, new TanningRackStageManager()).Craft(Scheme(1));
            t_chests[0].Inventory.RemoveItems(new Item(Assets.Item(1, 8)), 6);
            t_chests[1].Inventory.RemoveItems(new Item(t_grain), 6);

            Assert.Equal(0, t_skill.Experience);
        }

        private static AbilityController Start(out SkillsScene p_scene, params AbilityTaskSO[] p_tasks)
        {
            // Skill id 1 with the given tasks and no perks; its controller is returned.
            p_scene = SkillsScene.Start(Assets.Config(), Assets.Skill("Skill", 1, p_tasks));
            return p_scene.Abilities.Abilities[0];
        }

        /// <summary>
        /// The experience that the skill gains while the action runs.
        /// </summary>
        private static float Gain(AbilityController p_skill, Action p_action)
        {
            float t_before = p_skill.Experience;
            p_action();
            // Only the change is returned, so earlier gains don't affect the next assertion.
            return p_skill.Experience - t_before;
        }

        private static T Enter<T>(SkillsScene p_scene, T p_stage) where T : IWorkStationStageManager
        {
            // The stage is returned so the caller can act on it in the same expression.
            p_scene.GetOnPlayer<WorkStationUserPlayerManager>().ChangeStage(p_stage);
            return p_stage;
        }

        /// <summary>
        /// A work station scheme whose item has the given value.
        /// </summary>
        private static WorkStationItemSchemeSO Scheme(float p_value) => Assets.Create<WorkStationItemSchemeSO>(("ItemScheme", Assets.Item(p_value)));

        private static WorkbenchStageManager Workbench(WorkbenchType p_type) =>
            new WorkbenchStageManager { Config = Assets.Create<WorkbenchStageConfigSO>(("Type", p_type)) };

        /// <summary>
        /// A field whose current stage uses the given definition.
        /// </summary>
        private static AgricultureInteractableManager Field(AgricultureStageDefinitionSO p_stage) =>
            new AgricultureInteractableManager { CurrentController = new AgricultureStageController { Definition = p_stage } };

        private static void Craft(SkillsScene p_scene, CraftingBlueprintSO p_blueprint)
        {
            var t_crafting = p_scene.GetOnPlayer<CraftingObjectManager>();
            // EndCraft acts on CurrentCrafting, so the process is set first.
            t_crafting.CurrentCrafting = new CraftingProcess { Blueprint = p_blueprint };
            t_crafting.EndCraft();
        }

        private static void Extract(SkillsScene p_scene, ExtractionTypeSO p_type) =>
            p_scene.Get<ExtractionSceneManager>().Extract(new ExtractionInteractableManager { Config = Assets.Create<ExtractionConfigSO>(("Type", p_type)) });

        private static TargetLimbTrigger Limb(FaunaObjectConfigSO p_config, bool p_dead)
        {
            // The target container carries the death state and fauna config that the hunting
            // filter tests vary, and the limb trigger points at it.
            var t_target = new ObjectContainer();
            t_target.AddElement(new TargetObjectManager { IsDead = p_dead });
            t_target.AddElement(new FaunaObjectManager { Config = p_config });
            var t_limb = new GameObject("Limb").AddComponent<TargetLimbTrigger>();
            t_limb.TargetContainer = t_target;
            return t_limb;
        }

        /// <summary>
        /// A building of the blueprint, with a site stage of the elements, added to the scene and built; its chest is not spawned yet.
        /// </summary>
        private static BuildingChestable Build(SkillsScene p_scene, ConstructionBlueprintSO p_blueprint, params ConstructionStageElement[] p_elements)
        {
            BuildingChestable t_building = Add(p_scene, p_blueprint, p_elements);
            p_scene.Get<ConstructionSceneManager>().BuildConstruction(t_building.Construction);
            return t_building;
        }

        /// <summary>
        /// Wraps a Construction of the blueprint in a BuildingChestable held by its own container,
        /// with one stage holding the given elements, and registers it with the scene's
        /// construction manager, still unbuilt.
        /// </summary>
        private static BuildingChestable Add(SkillsScene p_scene, ConstructionBlueprintSO p_blueprint, params ConstructionStageElement[] p_elements)
        {
            var t_container = new ObjectContainer();
            var t_building = new BuildingChestable
            {
                Construction = new Construction
                {
                    Blueprint = p_blueprint, Container = t_container,
                    Site = new ConstructionSite { Stages = new[] { new ConstructionStage { Elements = p_elements } } }
                }
            };
            t_container.AddElement(t_building);
            p_scene.Get<ConstructionSceneManager>().AddConstruction(t_building.Construction);
            return t_building;
        }
    }
}
