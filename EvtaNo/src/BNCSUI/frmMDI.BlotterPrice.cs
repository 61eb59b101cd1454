using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Reference prices for sliced and multiple orders
        /// <summary>
        /// Turns a reference price name (BID, ASK, LTP, MIDPRICE, TICKFAVOUR, TICKADVERSE;
        /// BESTPRICE is the bid for a buy and the ask for a sell) into a price of the order
        /// instruction's blotter row on the given exchange. Spread sides (BSP, SSP) report a miss
        /// as an empty string, other sides as "0".
        /// </summary>
        public string PickPriceFromBlotter(string referencePrice, double oiNumber, string exchange, string buySell)
        {
            try
            {
                BlotterSnapShot snapShot = gobjfrmBlotter.GetBlotterSnapShot(oiNumber);
                if (exchange == "NSE")
                    return FormatReferencePrice(referencePrice, buySell, snapShot.InstrumentType, snapShot.NSEBuyPrice, snapShot.NSESellPrice, snapShot.NSELTP);
                return FormatReferencePrice(referencePrice, buySell, snapShot.InstrumentType, snapShot.BSEBuyPrice, snapShot.BSESellPrice, snapShot.BSELTP);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " PickPriceFromBlotter", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
                return FormatReferencePrice(string.Empty, buySell, string.Empty, 0, 0, 0);
            }
        }

        /// <summary>
        /// As PickPriceFromBlotter, but the best bid, ask and last traded price come from the
        /// broadcast cache (BcastUpdateCollection, keyed by exchange token followed by exchange)
        /// for the security of the order instruction. An equity instruction, which names its security by
        /// symbol, is looked up by its symbol on the given exchange.
        /// </summary>
        public string PickBroadCastPriceFromBlotter(string referencePrice, double oiNumber, string exchange, string buySell)
        {
            try
            {
                BlotterSnapShot snapShot = gobjfrmBlotter.GetBlotterSnapShot(oiNumber);
                string token = snapShot.SecurityId;
                if (snapShot.InstrumentType == "EQUITY")
                {
                    System.Data.DataRow[] rows = clsBALCommon.gobjclsFunction.GetSecurityID(exchange, snapShot.InstrumentType, snapShot.SecurityName);
                    token = rows.Length > 0 ? rows[0]["SEM_EXCH_SECURITY_ID"].ToString() : string.Empty;
                }
                clsVariables.BcastData bcastData;
                if (string.IsNullOrEmpty(token) || !clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryGetValue(token.Trim() + exchange, out bcastData))
                    bcastData = new clsVariables.BcastData();
                return FormatReferencePrice(referencePrice, buySell, snapShot.InstrumentType, bcastData.buyPrice, bcastData.sellPrice, bcastData.lastTradedPrice);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " PickBroadCastPriceFromBlotter", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
                return FormatReferencePrice(string.Empty, buySell, string.Empty, 0, 0, 0);
            }
        }

        /// <summary>
        /// The rules of frmMultiOrdCreate.PickPriceFromBlotter: the midpoint snaps to a multiple of
        /// 0.05 (down for a buy, up for a sell), a tick in favour moves off the near side of the
        /// book towards the other side, a tick adverse away from it; an empty side gives 0.
        /// </summary>
        private static string FormatReferencePrice(string referencePrice, string buySell, string instrumentType, double bidPrice, double askPrice, double lastTradedPrice)
        {
            string side = buySell.ToUpper();
            bool isBuy = side == "BUY" || side == "BSP" || side == "B";
            bool isSell = side == "SELL" || side == "SSP" || side == "S";
            double tick = instrumentType == "EQUITY" ? clsBALCommon.gobjclsVariable.TickSizeEquity : clsBALCommon.gobjclsVariable.TickSizeDerivative;
            double price = 0;

            if (referencePrice == "BESTPRICE")
                referencePrice = isBuy ? "BID" : (isSell ? "ASK" : referencePrice);

            switch (referencePrice)
            {
                case "BID":
                    price = bidPrice;
                    break;
                case "ASK":
                    price = askPrice;
                    break;
                case "LTP":
                    price = lastTradedPrice;
                    break;
                case "MIDPRICE":
                    price = (bidPrice + askPrice) / 2;
                    double paise = Math.Round(price * 100);
                    if (paise % 5 != 0)
                    {
                        if (isBuy)
                            price = (paise - paise % 5) / 100;
                        else if (isSell)
                            price = (paise + (5 - paise % 5)) / 100;
                    }
                    break;
                case "TICKFAVOUR":
                    if (isBuy && bidPrice != 0)
                        price = bidPrice + tick;
                    else if (isSell && askPrice != 0)
                        price = askPrice - tick;
                    break;
                case "TICKADVERSE":
                    if (isBuy && bidPrice != 0)
                        price = bidPrice - tick;
                    else if (isSell && askPrice != 0)
                        price = askPrice + tick;
                    break;
            }

            if (price == 0 && (side == "BSP" || side == "SSP"))
                return string.Empty;
            return price.ToString("0.00");
        }

        /// <summary>
        /// Best price for an order on the given side from the broadcast cache: the best ask for a
        /// buy ("B"), the best bid for a sell. securityId is the exchange token, or "token1-token2"
        /// for a spread. 0 when nothing has been broadcast for it.
        /// </summary>
        public double ShowMktPriceDiff(string exchange, string marketType, string buySellInd, string securityId)
        {
            clsVariables.BcastData bcastData = GetBestQuote(exchange, securityId);
            return buySellInd == "B" ? bcastData.sellPrice : bcastData.buyPrice;
        }

        /// <summary>
        /// Quantity at the best price that ShowMktPriceDiff returns.
        /// </summary>
        public double ShowMktQtyDiff(string exchange, string marketType, string buySellInd, string securityId)
        {
            clsVariables.BcastData bcastData = GetBestQuote(exchange, securityId);
            return buySellInd == "B" ? bcastData.sellQuantity : bcastData.buyQuantity;
        }

        private static clsVariables.BcastData GetBestQuote(string exchange, string securityId)
        {
            clsVariables.BcastData bcastData;
            if (!clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryGetValue(securityId.Trim() + exchange.Trim(), out bcastData))
                bcastData = new clsVariables.BcastData();
            return bcastData;
        }
        #endregion
    }
}
