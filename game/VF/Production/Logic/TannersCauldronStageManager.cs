/*
 * CompleteRecipe raises OnCompletedRecipe with the given recipe. The stage records nothing, and
 * nothing happens when there is no subscriber.
 */
using System;
using ElleLia.VF.Production.Data;
using ElleLia.VF.Settlement.Logic;

namespace ElleLia.VF.Production.Logic
{
    public class TannersCauldronStageManager : WorkStationStageManager
    {
        public event Action<TannersCauldronRecipe> OnCompletedRecipe;

        public void CompleteRecipe(TannersCauldronRecipe p_recipe)
        {
            OnCompletedRecipe?.Invoke(p_recipe);
        }
    }
}
