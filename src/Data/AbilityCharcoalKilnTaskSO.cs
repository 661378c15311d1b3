/*
 * Completes a production task when the player exits a charcoal kiln stage, rewarding experience in
 * proportion to the number of slots finished at exit time.
 */
using ElleLia.VF.Production.CharcoalKiln.Logic;
using ElleLia.VF.Settlement.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Charcoal Kiln Task",
        fileName = "Ability_Charcoal_Kiln_Task")]
    public class AbilityCharcoalKilnTaskSO : AbilityProductionTaskSO<CharcoalKilnStageManager>
    {
        private int _cacheCount;

        protected override void SubscribeEvents(CharcoalKilnStageManager p_stageManager)
        {
            p_stageManager.OnExited += ExitedHandler;
        }

        protected override void UnsubscribeEvents(CharcoalKilnStageManager p_stageManager)
        {
            p_stageManager.OnExited -= ExitedHandler;
        }

        private void ExitedHandler(IWorkStationStageManager p_stageManager)
        {
            var charcoalKilnStageManager = p_stageManager as CharcoalKilnStageManager;
            // Read at the moment of exit and kept until the next exit; zero finished slots still
            // completes the task but yields zero experience.
            _cacheCount = charcoalKilnStageManager.GetFinishedSlotsCount();
            Complete();
        }

        public override float GetExperience()
        {
            // Example: 3 finished slots with experience 5 give 15.
            return _cacheCount * _experience;
        }
    }
}
