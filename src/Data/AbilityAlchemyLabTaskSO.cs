/*
 * Completes a production task whenever a potion is taken from any processing slot of the herbal
 * stage manager. It remembers that potion's scheme so the experience reward scales with its item
 * value.
 */
using ElleLia.VF.Production.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Alchemy Lab Task",
        fileName = "Ability_Alchemy_Lab_Task")]
    public class AbilityAlchemyLabTaskSO : AbilityProductionTaskSO<HerbalStageManager>
    {
        private PotionProductionSchemeSO _cacheScheme;

        protected override void SubscribeEvents(HerbalStageManager p_stageManager)
        {
            foreach (var processingSlot in p_stageManager.ProcessingSlots)
            {
                processingSlot.OnTaken += TakenHandler;
            }
        }

        protected override void UnsubscribeEvents(HerbalStageManager p_stageManager)
        {
            foreach (var processingSlot in p_stageManager.ProcessingSlots)
            {
                processingSlot.OnTaken -= TakenHandler;
            }
        }

        private void TakenHandler(PotionProductionSchemeSO p_potionScheme)
        {
            // Overwritten on each take, so GetExperience reflects only the latest potion and needs
            // a take to have happened first.
            _cacheScheme = p_potionScheme;
            Complete();
        }

        public override float GetExperience()
        {
            // Example: an item value of 12 and an experience of 0.5 give 6.
            return _cacheScheme.ItemScheme.GetValue() * _experience;
        }
    }
}
