/*
 * Ability task completed by every recipe that a tanner's cauldron stage used by the player
 * finishes, whatever the recipe is. AbilityProductionTaskSO keeps the subscription while a
 * cauldron the player left is still processing, so a recipe finishing after the player walks away
 * still counts.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Production.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Tanners Cauldron Task", 
        fileName = "Ability_Tanners_Cauldron_Task")]

    public class AbilityTannersCauldronTaskSO : AbilityProductionTaskSO<TannersCauldronStageManager>
    {
        protected override void SubscribeEvents(TannersCauldronStageManager p_stageManager)
        {
            p_stageManager.OnCompletedRecipe += RecipeCompletedHandler;
        }

        protected override void UnsubscribeEvents(TannersCauldronStageManager p_stageManager)
        {
            p_stageManager.OnCompletedRecipe -= RecipeCompletedHandler;
        }

        private void RecipeCompletedHandler(TannersCauldronRecipe p_recipe)
        {
            Complete();
        }
    }
}
