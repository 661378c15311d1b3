/*
 * Relays trades and collects price modifiers for a scene. MakeTransaction raises OnTransactionMade
 * with the transaction. Each value getter returns the result of InvokeAllMembers over its event,
 * or 0 when there is no subscriber.
 */
using System;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.Helpers;

namespace ElleLia.VF.Trade.Logic
{
    public class TradeSceneManager : LogicManager<ISceneContainer>, ITradeSceneManager
    {
        public event Action<TradeTransaction> OnTransactionMade;
        public event FloatDelegate OnGetBuyValuesModifier;
        public event FloatDelegate OnGetSellValuesModifier;

        public TradeSceneManager(ISceneContainer p_container) : base(p_container)
        {
        }

        public void MakeTransaction(TradeTransaction p_transaction)
        {
            // The transaction is passed on unchanged and is not stored.
            OnTransactionMade?.Invoke(p_transaction);
        }

        public float GetBuyValuesModifier() => OnGetBuyValuesModifier?.InvokeAllMembers() ?? 0;

        public float GetSellValuesModifier() => OnGetSellValuesModifier?.InvokeAllMembers() ?? 0;
    }
}
