/*
 * Reads saved values by key and subscribes load callbacks per runtime register Guid.
 */
using System;

namespace ElleLia.Core.Save.Logic
{
    public interface ILoadRegisterController
    {
        T GetValue<T>(uint p_key);
        void SubscribeRuntimeRegisterLoadCallback(Guid p_registerId, Action<ILoadRegisterController> p_callback);
    }
}
