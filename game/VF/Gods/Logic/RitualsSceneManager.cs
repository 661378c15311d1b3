/*
 * Rituals scene hub whose EndRitualEffect only broadcasts the god and config through
 * OnRitualEffectEnded; it tracks no rituals, and with no subscribers the call does nothing.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Gods.Data;

namespace ElleLia.VF.Gods.Logic
{
    public class RitualsSceneManager : LogicManager<ISceneContainer>, IRitualsSceneManager
    {
        public event Action<GodDefinitionSO, RituralConfigSO> OnRitualEffectEnded;

        public RitualsSceneManager(ISceneContainer p_container) : base(p_container) { }

        public void EndRitualEffect(GodDefinitionSO p_god, RituralConfigSO p_config)
        {
            OnRitualEffectEnded?.Invoke(p_god, p_config);
        }
    }
}
