/*
 * Lets scene objects attach a save callback and a load callback under a save-container reference,
 * and later detach them by passing the same three values.
 */
using System;
using ElleLia.Core.Save.Data;
using ElleLia.Core.Save.Logic;

namespace ElleLia.VF.Save.Logic
{
    public interface ISaveSceneManager
    {
        void SubscribeRegister(SaveContainerElementRefSO p_reference, Action<ISaveRegisterController> p_save, Action<ILoadRegisterController> p_load);
        void UnsubscribeRegister(SaveContainerElementRefSO p_reference, Action<ISaveRegisterController> p_save, Action<ILoadRegisterController> p_load);
    }
}
