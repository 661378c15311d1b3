/*
 * Once unlocked, supplies fixed buy and sell value modifiers to the scene's trade manager by
 * answering its modifier events with the configured values.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Trade.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(
        menuName = "Configs/Abilities/Perks/Ability Trader Values Modifier Perk",
        fileName = "Ability_Trader_Values_Modifier_Perk")]
    public class AbilityTraderValuesModifierPerkSO : AbilityPerkSO
    {
        [SerializeField]
        private float _buyModifier;
        [SerializeField]
        private float _sellModifier;

        protected override void OnUnlocked(IObjectContainer p_playerContainer)
        {
            var tradeManager = p_playerContainer.Scene.GetElement<ITradeSceneManager>(true);
            // The handlers return the serialized fields when called, so a change to those fields
            // takes effect on the next query.
            tradeManager.OnGetBuyValuesModifier += GetBuyValuesModifier;
            tradeManager.OnGetSellValuesModifier += GetSellValuesModifier;
        }

        private float GetBuyValuesModifier()
        {
            return _buyModifier;
        }

        private float GetSellValuesModifier()
        {
            return _sellModifier;
        }
    }
}
