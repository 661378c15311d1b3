/*
 * Ability task that tracks sawyer reel stages but completes when the belt stage of the same
 * station stops.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Production.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Sawyer Station Task", 
        fileName = "Ability_Sawyer_Station_Task")]
    public class AbilitySawyerStationTaskSO : AbilityProductionTaskSO<SawyerReelStageManager>
    {
        protected override void SubscribeEvents(SawyerReelStageManager p_stageManager)
        {
            // The handler goes on the station's belt stage, not on the reel stage itself.
            // Unsubscribing looks the belt up again the same way, so both lookups must return the
            // same belt instance.
            var beltManager = p_stageManager.Station.GetStage<SawyerBeltStageManager>();
            beltManager.OnStopped += BeltStoppedHandler;
        }

        protected override void UnsubscribeEvents(SawyerReelStageManager p_stageManager)
        {
            var beltManager = p_stageManager.Station.GetStage<SawyerBeltStageManager>();
            beltManager.OnStopped -= BeltStoppedHandler;
        }

        private void BeltStoppedHandler(SawyerBeltStageManager p_sawyerBeltManager)
        {
            Complete();
        }
    }
}
