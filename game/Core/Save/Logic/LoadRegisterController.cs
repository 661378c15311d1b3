/*
 * Reads a SaveRegisterController back: values by key, and runtime registers handed to callbacks
 * subscribed by Guid. LoadRuntimeRegisters visits each subscription, wraps the child register in a
 * new controller, passes it to the callbacks, then recurses into it.
 */
using System;
using System.Collections.Generic;

namespace ElleLia.Core.Save.Logic
{
    /// <summary>
    /// Reads back a saved register.
    /// </summary>
    public class LoadRegisterController : ILoadRegisterController
    {
        private readonly SaveRegisterController _register;
        private readonly Dictionary<Guid, Action<ILoadRegisterController>> _runtimeLoadCallbacks = new Dictionary<Guid, Action<ILoadRegisterController>>();

        public LoadRegisterController(SaveRegisterController p_register)
        {
            _register = p_register;
        }

        public T GetValue<T>(uint p_key)
        {
            // The stored object must be a T, so a boxed int cannot be read as long; a missing key
            // throws KeyNotFoundException.
            return (T)_register.Values[p_key];
        }

        public void SubscribeRuntimeRegisterLoadCallback(Guid p_registerId, Action<ILoadRegisterController> p_callback)
        {
            _runtimeLoadCallbacks.TryGetValue(p_registerId, out Action<ILoadRegisterController> callbacks);
            _runtimeLoadCallbacks[p_registerId] = callbacks + p_callback;
        }

        /// <summary>
        /// Gives each subscribed runtime register to its subscribers, then loads its own runtime registers in turn.
        /// </summary>
        public void LoadRuntimeRegisters()
        {
            foreach ((Guid registerId, Action<ILoadRegisterController> callback) in _runtimeLoadCallbacks)
            {
                var register = new LoadRegisterController(_register.RuntimeRegisters[registerId]);
                callback(register);
                // The callback got this child controller, so subscriptions it made there are
                // loaded now, before the next sibling.
                register.LoadRuntimeRegisters();
            }
        }
    }
}
