/*
 * Ability task completed on every saw event from a sawhorse stage the player has used.
 * AbilityProductionTaskSO manages each stage's subscription and keeps the handler attached while a
 * stage the player left is still processing.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Production.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Sawhorse Task", 
        fileName = "Ability_Sawhorse_Task")]
    public class AbilitySawhorseTaskSO : AbilityProductionTaskSO<SawhorseStageManager>
    {
        protected override void SubscribeEvents(SawhorseStageManager p_stageManager)
        {
            p_stageManager.OnSaw += SawHandler;
        }

        protected override void UnsubscribeEvents(SawhorseStageManager p_stageManager)
        {
            p_stageManager.OnSaw -= SawHandler;
        }

        private void SawHandler()
        {
            Complete();
        }
    }
}
