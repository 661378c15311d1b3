using System;
using System.Collections.Generic;

namespace ElleLia.Core.Save.Logic
{
    /// <summary>
    /// One register of the saved game: values by key, and the runtime registers created inside it by Guid.
    /// </summary>
    public class SaveRegisterController : ISaveRegisterController
    {
        private readonly Dictionary<uint, object> _values = new Dictionary<uint, object>();
        private readonly Dictionary<Guid, SaveRegisterController> _runtimeRegisters = new Dictionary<Guid, SaveRegisterController>();
        private readonly Dictionary<Guid, Action<ISaveRegisterController>> _runtimeSaveCallbacks = new Dictionary<Guid, Action<ISaveRegisterController>>();

        public IReadOnlyDictionary<uint, object> Values => _values;
        public IReadOnlyDictionary<Guid, SaveRegisterController> RuntimeRegisters => _runtimeRegisters;

        /// <summary>
        /// The type id tells what a runtime register holds; the registers kept in memory do not need it.
        /// </summary>
        public Guid CreateRuntimeRegister(string p_registerTypeId)
        {
            Guid registerId = Guid.NewGuid();
            _runtimeRegisters[registerId] = new SaveRegisterController();
            return registerId;
        }

        public void SubscribeRuntimeRegisterSaveCallback(Guid p_registerId, Action<ISaveRegisterController> p_callback)
        {
            _runtimeSaveCallbacks.TryGetValue(p_registerId, out Action<ISaveRegisterController> callbacks);
            _runtimeSaveCallbacks[p_registerId] = callbacks + p_callback;
        }

        public void SetValue<T>(uint p_key, T p_value)
        {
            _values[p_key] = p_value;
        }

        /// <summary>
        /// Lets each runtime register's subscribers write into it, then their own runtime registers in turn.
        /// </summary>
        public void SaveRuntimeRegisters()
        {
            foreach ((Guid registerId, Action<ISaveRegisterController> callback) in _runtimeSaveCallbacks)
            {
                SaveRegisterController register = _runtimeRegisters[registerId];
                callback(register);
                register.SaveRuntimeRegisters();
            }
        }
    }
}
