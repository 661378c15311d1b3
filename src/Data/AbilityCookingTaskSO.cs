/*
 * Completes a production task each time the cooking process stage manager crafts a recipe. It
 * caches the recipe's product so the experience reward scales with that item's value.
 */
using ElleLia.VF.Items.Data;
using ElleLia.VF.Production.Cooking.Data;
using ElleLia.VF.Production.Cooking.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Cooking Task",
        fileName = "Ability_Cooking_Task")]
    public class AbilityCookingTaskSO : AbilityProductionTaskSO<CookingProcessStageManager>
    {
        private ItemSchemeSO _cacheScheme;

        protected override void SubscribeEvents(CookingProcessStageManager p_stageManager)
        {
            p_stageManager.OnSchemeCrafted += SchemeCraftedHandler;
        }

        protected override void UnsubscribeEvents(CookingProcessStageManager p_stageManager)
        {
            p_stageManager.OnSchemeCrafted -= SchemeCraftedHandler;
        }

        private void SchemeCraftedHandler(CookingRecipeSO p_recipe)
        {
            // Kept until the next craft, so GetExperience reflects the latest recipe.
            _cacheScheme = p_recipe.Product;
            Complete();
        }

        public override float GetExperience()
        {
            // Example: a product value of 5 with experience 4 gives 20.
            return _cacheScheme.GetValue() * _experience;
        }
    }
}
