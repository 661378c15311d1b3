/*
 * Declares the trade scene's transaction event and its buy and sell value modifier events.
 */
using System;
using ElleLia.Helpers;

namespace ElleLia.VF.Trade.Logic
{
    public interface ITradeSceneManager
    {
        public event Action<TradeTransaction> OnTransactionMade;
        public event FloatDelegate OnGetBuyValuesModifier;
        public event FloatDelegate OnGetSellValuesModifier;
    }
}
