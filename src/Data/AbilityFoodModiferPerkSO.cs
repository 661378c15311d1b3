/*
 * Perk that, when unlocked, subscribes one handler to both the nutrition and the hydration queries
 * of the settlers consumption manager. Both needs therefore receive the same modifier.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Abilities.Data;
using ElleLia.VF.Settlement.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Food Modifier Perk",
        fileName = "Ability_Food_Modifier_Perk")]
    internal class AbilityFoodModiferPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _modifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            ISettlersConsumptionSceneManager consumptionSceneManager = p_playerContainer.Scene.GetElement<ISettlersConsumptionSceneManager>(true);
            // The same method is added to both events, so one Inspector value drives nutrition and
            // hydration alike; for example, 0.1 is returned to each query.
            consumptionSceneManager.OnGetNutritionModifier += GetFoodModifier;
            consumptionSceneManager.OnGetHydrationModifier += GetFoodModifier;
        }

        private float GetFoodModifier()
        {
            return _modifier;
        }
    }
}
