using System.Collections;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using UnityEngine;

namespace ElleLia.Core.Management.Logic
{
    /// <summary>
    /// Runs coroutines for code that has no MonoBehaviour of its own, on a host object of the scene.
    /// </summary>
    public class CoroutinesSceneManager : LogicManager<ISceneContainer>, ICoroutinesSceneManager
    {
        private readonly MonoBehaviour _host;

        public CoroutinesSceneManager(ISceneContainer p_container) : base(p_container)
        {
            _host = new GameObject("Coroutines").AddComponent<MonoBehaviour>();
        }

        /// <summary>
        /// The owner is the object the routine runs for; every routine runs on the scene's host.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator p_routine, object p_owner)
        {
            return _host.StartCoroutine(p_routine);
        }
    }
}
