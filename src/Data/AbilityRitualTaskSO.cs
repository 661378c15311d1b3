/*
 * Ability task completed when a ritual effect ends for the ritual config set on this asset,
 * whichever god the effect belonged to. The rituals manager comes from the scene, and Initialize
 * and Dispose add and remove the single handler.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Gods.Data;
using ElleLia.VF.Gods.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Ritual Task", 
        fileName = "Ability_Ritual_Task")]

    public class AbilityRitualTaskSO : AbilityTaskSO
    {
        [SerializeField] private RituralConfigSO _config;

        private IRitualsSceneManager _ritualsManager;

        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);

            _ritualsManager = p_playerContainer.Scene.GetElement<IRitualsSceneManager>();
            _ritualsManager.OnRitualEffectEnded += RitualEndedHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();

            _ritualsManager.OnRitualEffectEnded -= RitualEndedHandler;
        }

        private void RitualEndedHandler(GodDefinitionSO p_godDefinition, RituralConfigSO p_config)
        {
            // Compared by reference, so a different ritual asset does not count even if its
            // settings are equal.
            if (p_config != _config)
                return;
            
            Complete();
        }
    }
}
