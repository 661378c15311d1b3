/*
 * Ability task completed by any expedition state change that is not a loss, with experience scaled
 * by that expedition's power points. The raids manager is taken from the scene rather than from
 * the player container.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Raids.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Raid Task", 
        fileName = "Ability_Raid_Task")]

    public class AbilityRaidTaskSO : AbilityTaskSO
    {
        private IRaidsSceneManager _raidsManager;
        private int _cachePowerPoints;
        
        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);

            _raidsManager = p_playerContainer.Scene.GetElement<IRaidsSceneManager>();
            _raidsManager.OnExpeditionStateChanged += ExpeditionEndedHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();

            _raidsManager.OnExpeditionStateChanged -= ExpeditionEndedHandler;
        }
        
        private void ExpeditionEndedHandler(ExpeditionController p_expeditionController)
        {
            if (p_expeditionController.IsLose)
                return;

            // Stored so that GetExperience can read it later; for example, 3 power points with
            // _experience 10 give 30.
            _cachePowerPoints = p_expeditionController.Definition.PowerPoints;
            
            Complete();
        }

        public override float GetExperience() => _cachePowerPoints * _experience;
    }
}
