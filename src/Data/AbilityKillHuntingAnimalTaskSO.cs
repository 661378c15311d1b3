/*
 * Ability task that completes when one of the player's hits lands on a target that is already
 * reported dead and whose fauna config is the asset set on this task. Initialize takes the
 * attacker from the player container and subscribes to its hit event, and Dispose removes the same
 * handler.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Fauna.Data;
using ElleLia.VF.Fauna.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Kill Hunting Animal Task", 
        fileName = "Ability_Kill_Hunting_Animal_Task")]
    public class AbilityKillHuntingAnimalTaskSO : AbilityTaskSO
    {
        [SerializeField] private FaunaObjectConfigSO _faunaConfig;

        private IAttackerPlayer _attackerManager;
        
        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);

            _attackerManager = p_playerContainer.GetElement<IAttackerPlayer>();
            _attackerManager.OnTargetHit += TargetHitHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            
            _attackerManager.OnTargetHit -= TargetHitHandler;
        }

        private void TargetHitHandler(TargetLimbTrigger p_limbTrigger, float p_damage)
        {
            var targetContainer = p_limbTrigger.TargetContainer;
            var targetManager = targetContainer.GetElement<TargetObjectManager>();
            // The death check comes before the fauna lookup, so hits on living targets return
            // without touching the fauna element.
            if (!targetManager.IsDead)
                return;

            var faunaManager = targetContainer.GetElement<FaunaObjectManager>();
            // Config assets are compared by reference, so kills of any other fauna type are
            // ignored.
            if (faunaManager.Config != _faunaConfig)
                return;
            
            Complete();
        }
    }
}
