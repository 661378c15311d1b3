/*
 * Creates runtime registers, subscribes save callbacks to them by Guid, and stores values under
 * uint keys.
 */
using System;

namespace ElleLia.Core.Save.Logic
{
    public interface ISaveRegisterController
    {
        Guid CreateRuntimeRegister(string p_registerTypeId);
        void SubscribeRuntimeRegisterSaveCallback(Guid p_registerId, Action<ISaveRegisterController> p_callback);
        void SetValue<T>(uint p_key, T p_value);
    }
}
