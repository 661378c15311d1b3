/*
 * Assembles a scene around the abilities system by hand. The constructor fills a SceneContainer
 * with a new player, which becomes the project's player, and with the scene managers. It builds
 * the abilities manager through a Zenject container, creates both panels, runs an optional hook
 * and only then calls InitializeElement. CreateProject makes the shared ProjectContainer with the
 * abilities database and the save manager. LoadIntoNewScene disposes this scene's abilities
 * manager, builds another SkillsScene on the same project and loads the save into it.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.Core.Management.Logic;
using ElleLia.Core.Statistics.Logic;
using ElleLia.Core.UI.Data;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Abilities.Logic;
using ElleLia.VF.Abilities.Presentation;
using ElleLia.VF.Agriculture.Logic;
using ElleLia.VF.Breeding.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Construction.Logic;
using ElleLia.VF.Crafting.Logic;
using ElleLia.VF.Extraction.Logic;
using ElleLia.VF.Gods.Logic;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Production.Logic;
using ElleLia.VF.Raids.Logic;
using ElleLia.VF.Rune.Logic;
using ElleLia.VF.Save.Logic;
using ElleLia.VF.Settlement.Logic;
using ElleLia.VF.Trade.Logic;
using UnityEngine;
using Zenject;

namespace ElleLia.Example
{
    /// <summary>
    /// The engine's part of a scene with skills, in the order the code relies on: containers, the scene's own player and game managers,
    /// the installer, the panels (the level-up popup active before the skills load), then the scene's start.
    /// </summary>
    public sealed class SkillsScene
    {
        public SceneContainer Scene { get; }
        public AbilitiesSceneManager Abilities { get; }
        public LevelUpInfoUiController LevelUpPopup { get; }
        public AbilitiesUIController SkillsPanel { get; }
        public PanelReferences LevelUpLayout { get; }
        public PanelReferences SkillsLayout { get; }

        /// <param name="p_beforeStart">Runs with the skills manager registered but its skills not yet created, where the
        /// game's other systems (achievements, the player's statistics) are set up.</param>
        public SkillsScene(ProjectContainer p_project, AbilitiesSceneConfigSO p_config, System.Action<SkillsScene> p_beforeStart = null)
        {
            Scene = new SceneContainer { Project = p_project };
            // The player's Scene points at this scene, and the project's Player is replaced below,
            // so GetOnPlayer on any scene sharing the project reaches the newest player.
            var t_player = new ObjectContainer { IsPlayer = true, GameObject = new GameObject("Player"), Scene = Scene };
            foreach (object t_manager in new object[]
                     {
                         new InteractionPlayerManager(), new WorkStationUserPlayerManager(), new AttackerPlayer(),
                         new CraftingObjectManager(), new StatisticsObjectManager()
                     })
            {
                t_player.AddElement(t_manager);
            }

            p_project.Player = t_player;

            // Lookups return the first element assignable to the requested type, so if two
            // managers shared a type, the later one would be hidden.
            foreach (object t_manager in new object[]
                     {
                         new SaveSceneManager(Scene), new EffectsSceneManager(Scene), new CoroutinesSceneManager(Scene),
                         new AgricultureSceneManager(Scene), new BreedingSceneManager(Scene), new GodsSceneManager(Scene),
                         new RitualsSceneManager(Scene), new SettlersConsumptionSceneManager(Scene),
                         new ProductionSceneManager(Scene), new ConstructionSceneManager(Scene),
                         new ExtractionSceneManager(Scene), new RaidsSceneManager(Scene), new RunesSceneManager(Scene),
                         new TradeSceneManager(Scene)
                     })
            {
                Scene.AddElement(t_manager);
            }

            var t_container = new DiContainer();
            // The installer gets its dependencies by injection; InstallBindings then registers its
            // bindings, and ResolveRoots builds them before the manager is resolved.
            t_container.BindInstance<ISceneContainer>(Scene);
            var t_installer = Assets.Create<AbilitiesSceneInstaller>(("_config", p_config));
            t_container.Inject(t_installer);
            t_installer.InstallBindings();
            t_container.ResolveRoots();
            // The cast throws InvalidCastException if the interface is bound to another type. The
            // manager joins the scene after all the other managers.
            Abilities = (AbilitiesSceneManager)t_container.Resolve<IAbilitiesSceneManager>();
            Scene.AddElement(Abilities);

            LevelUpLayout = PanelLayout.LevelUpPopup();
            LevelUpPopup = (LevelUpInfoUiController)CreatePanel(
                Assets.Create<LevelUpInfoUiControllerScheme>(("_config", p_config)), LevelUpLayout);
            LevelUpPopup.OnStart();
            LevelUpPopup.ActivationLogic();

            // The skills panel is only created here; OpenSkillsPanel runs its pre-activation and
            // activation later.
            SkillsLayout = PanelLayout.SkillsPanel();
            SkillsPanel = (AbilitiesUIController)CreatePanel(Assets.Create<AbilitiesUIControllerSchemeSO>(
                ("_levelText", p_config.LevelText),
                ("_sfxCollection", new AbilitiesUISFXCollection { SelectButtonSFX = new AK.Wwise.Event("Play_Select") })),
                SkillsLayout);

            // The hook sees Abilities registered but not initialized; the skills exist only after
            // InitializeElement.
            p_beforeStart?.Invoke(this);
            Abilities.InitializeElement();
        }

        /// <summary>
        /// The project: databases, the save project manager, and the main camera. Each scene creates its own player.
        /// </summary>
        public static ProjectContainer CreateProject(params AbilitySchemeSO[] p_skills)
        {
            if (Camera.main == null)
            {
                new GameObject("Main_Camera").AddComponent<Camera>();
            }

            var t_project = new ProjectContainer();
            // The database array is set by the name "Elements", which Set finds either as a field
            // or as an auto-property's backing field.
            t_project.Databases.AddElement(Assets.Create<AbilitiesDatabaseSO>(("Elements", p_skills)));
            t_project.AddElement(new SaveProjectManager());
            return t_project;
        }

        public static SkillsScene Start(AbilitiesSceneConfigSO p_config, params AbilitySchemeSO[] p_skills)
        {
            return new SkillsScene(CreateProject(p_skills), p_config);
        }

        /// <summary>
        /// GetElement requires the element by default, so a missing manager throws
        /// InvalidOperationException.
        /// </summary>
        public T Get<T>() where T : class => Scene.GetElement<T>();

        public T GetOnPlayer<T>() where T : class => Scene.Project.Player.GetElement<T>();

        public void OpenSkillsPanel()
        {
            SkillsPanel.PreActivationLogic();
            SkillsPanel.ActivationLogic();
        }

        public void Save() => Get<SaveSceneManager>().SaveScene();

        /// <summary>
        /// Ends this scene and starts the next with the same project and a new player, then loads the saved game into it.
        /// </summary>
        public SkillsScene LoadIntoNewScene(AbilitiesSceneConfigSO p_config, System.Action<SkillsScene> p_beforeStart = null)
        {
            // Disposing first ends the old abilities manager before the new scene creates its own
            // on the same project.
            Abilities.DisposeElement();
            // Scene.Project is typed as the interface; the as cast gives null when it is not a
            // ProjectContainer, and the constructor then throws NullReferenceException when it
            // sets the player.
            var t_next = new SkillsScene(Scene.Project as ProjectContainer, p_config, p_beforeStart);
            // Loading happens after the constructor, so the new skills are already initialized
            // when the save is applied.
            t_next.Get<SaveSceneManager>().LoadScene();
            return t_next;
        }

        private PanelController CreatePanel(PanelControllerSchemeSO p_scheme, PanelReferences p_layout)
        {
            var t_data = new PanelControllerBaseData
            {
                SceneContainer = Scene, PanelReferences = p_layout,
                Selection = new GameObject("Selection", typeof(RectTransform)).GetComponent<RectTransform>()
            };
            return p_scheme.CreatePanelController(ref t_data);
        }
    }
}
