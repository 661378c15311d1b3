// Stand-in for Zenject's ScriptableObjectInstaller: an asset that adds bindings to the container it is given.
using UnityEngine;

namespace Zenject
{
    public abstract class ScriptableObjectInstaller : ScriptableObject
    {
        /// <summary>
        /// Set by DiContainer.Inject.
        /// </summary>
        protected internal DiContainer Container { get; internal set; }

        public abstract void InstallBindings();
    }
}
