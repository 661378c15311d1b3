/*
 * Notifies subscribers when a ritual effect ends, with god and config.
 */
using System;
using ElleLia.VF.Gods.Data;

namespace ElleLia.VF.Gods.Logic
{
    public interface IRitualsSceneManager
    {
        event Action<GodDefinitionSO, RituralConfigSO> OnRitualEffectEnded;
    }
}
