/*
 * Craft only raises OnSchemeCrafted with the recipe. Nothing is stored, and nothing happens when
 * there is no subscriber.
 */
using System;
using ElleLia.VF.Production.Cooking.Data;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Cooking.Logic
{
    public class CookingProcessStageManager : WorkStationStageManager
    {
        public event Action<CookingRecipeSO> OnSchemeCrafted;

        public void Craft(CookingRecipeSO p_recipe)
        {
            OnSchemeCrafted?.Invoke(p_recipe);
        }
    }
}
