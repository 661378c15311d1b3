/*
 * When Zenject installs bindings, binds IAbilitiesSceneManager to a single AbilitiesSceneManager
 * created eagerly. The serialized config is passed as an extra constructor argument, next to the
 * injected scene container.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Effects.Logic;
using ElleLia.VF.Abilities.Data;
using UnityEngine;
using Zenject;

namespace ElleLia.VF.Abilities.Logic {
    [CreateAssetMenu(menuName = "Installers/Abilities/Abilities Scene Installer", fileName = "Abilities_Scene_Installer")]
    public class AbilitiesSceneInstaller : ScriptableObjectInstaller {
        [SerializeField]
        private AbilitiesSceneConfigSO _config;
        
        public override void InstallBindings() {
            Container.Bind<IAbilitiesSceneManager>().To<AbilitiesSceneManager>()
               .AsSingle()
               .WithArguments(_config)
               .NonLazy();
        }
    }
}
