/*
 * Ability task completed by every trade transaction in the scene, rewarding experience for the
 * value of one side of it. _isBuying chooses whether the bought or the sold stacks are valued.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.VF.Items.Data;
using ElleLia.VF.Trade.Logic;
using UnityEngine;

namespace ElleLia.VF.Abilities.Data
{
    [CreateAssetMenu(menuName = "Configs/Abilities/Tasks/Ability Trade Task", 
        fileName = "Ability_Trade_Task")]

    public class AbilityTradeTaskSO : AbilityTaskSO
    {
        [SerializeField] private bool _isBuying;
        
        private ITradeSceneManager _tradeManager;
        private float _cacheValue;
        
        internal override void Initialize(IObjectContainer p_playerContainer)
        {
            base.Initialize(p_playerContainer);

            _tradeManager = p_playerContainer.Scene.GetElement<ITradeSceneManager>();
            _tradeManager.OnTransactionMade += TradeTransactionHandler;
        }

        internal override void Dispose()
        {
            base.Dispose();
            
            _tradeManager.OnTransactionMade -= TradeTransactionHandler;
        }

        private void TradeTransactionHandler(TradeTransaction p_transaction)
        {
            // The value is cached before Complete so GetExperience can use it; for example, stacks
            // whose items are worth 4 and 6 with _experience 0.5 give 5.
            _cacheValue = GetItemsValue(_isBuying ? p_transaction.BuyItems : p_transaction.SellItems);
            
            Complete();
        }

        public override float GetExperience() => _cacheValue * _experience;
        
        private float GetItemsValue(ItemStack[] p_itemsStacks)
        {
            var result = 0f;

            // Only each stack's item value is added, with nothing here multiplying by stack size,
            // so an empty array gives 0.
            foreach (var itemsStack in p_itemsStacks)
            {
                result += itemsStack.Item.GetValue();
            }

            return result;
        }
    }
}
