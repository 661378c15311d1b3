/*
 * Moves scene state into and out of the project-wide SaveProjectManager. Scene objects subscribe a
 * save callback and a load callback under a reference. SaveScene gives each save callback a fresh
 * register and stores it under that reference. LoadScene wraps each stored register in a load
 * controller and passes it to the matching load callback.
 */
using System;
using System.Collections.Generic;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Save.Data;
using ElleLia.Core.Save.Logic;

namespace ElleLia.VF.Save.Logic
{
    /// <summary>
    /// Saves the scene's subscribed registers into the project's SaveProjectManager and loads them back.
    /// </summary>
    public class SaveSceneManager : LogicManager<ISceneContainer>, ISaveSceneManager
    {
        /// <summary>
        /// This is a list rather than a dictionary, so one reference can be subscribed more than
        /// once, and each entry is called separately.
        /// </summary>
        private readonly List<(SaveContainerElementRefSO Reference, Action<ISaveRegisterController> Save, Action<ILoadRegisterController> Load)> _registers =
            new List<(SaveContainerElementRefSO, Action<ISaveRegisterController>, Action<ILoadRegisterController>)>();

        public SaveSceneManager(ISceneContainer p_container) : base(p_container) { }

        public void SubscribeRegister(SaveContainerElementRefSO p_reference, Action<ISaveRegisterController> p_save, Action<ILoadRegisterController> p_load)
        {
            _registers.Add((p_reference, p_save, p_load));
        }

        public void UnsubscribeRegister(SaveContainerElementRefSO p_reference, Action<ISaveRegisterController> p_save, Action<ILoadRegisterController> p_load)
        {
            // Tuple equality compares each member, and delegates compare by target and method, so
            // only an exact match is removed. Remove takes the first match and ignores a missing
            // one.
            _registers.Remove((p_reference, p_save, p_load));
        }

        /// <summary>
        /// Register callbacks first, then the runtime-register callbacks that they subscribed.
        /// </summary>
        public void SaveScene()
        {
            SaveProjectManager saveProjectManager = Container.Project.GetElement<SaveProjectManager>();
            var saved = new List<SaveRegisterController>();
            // Callbacks must not subscribe or unsubscribe during this loop, because changing a
            // List while enumerating it throws InvalidOperationException.
            foreach ((SaveContainerElementRefSO reference, Action<ISaveRegisterController> save, _) in _registers)
            {
                var register = new SaveRegisterController();
                save(register);
                // This overwrites any earlier register for this reference. With a duplicate
                // subscription the later one wins in the dictionary, but both still get their
                // runtime pass.
                saveProjectManager.SavedRegisters[reference] = register;
                saved.Add(register);
            }

            foreach (SaveRegisterController register in saved)
            {
                register.SaveRuntimeRegisters();
            }
        }

        /// <summary>
        /// Register callbacks first, then the runtime-register callbacks that they subscribed; IsLoadingGame is true
        /// throughout. A subscribed register that the saved game lacks is not loaded.
        /// </summary>
        public void LoadScene()
        {
            SaveProjectManager saveProjectManager = Container.Project.GetElement<SaveProjectManager>();
            saveProjectManager.IsLoadingGame = true;

            var loaded = new List<LoadRegisterController>();
            foreach ((SaveContainerElementRefSO reference, _, Action<ILoadRegisterController> load) in _registers)
            {
                if (saveProjectManager.SavedRegisters.TryGetValue(reference, out SaveRegisterController saved))
                {
                    var register = new LoadRegisterController(saved);
                    load(register);
                    loaded.Add(register);
                }
            }

            // This runs only for registers found in the saved game, since only those were added to
            // loaded.
            foreach (LoadRegisterController register in loaded)
            {
                register.LoadRuntimeRegisters();
            }

            saveProjectManager.IsLoadingGame = false;
        }
    }
}
