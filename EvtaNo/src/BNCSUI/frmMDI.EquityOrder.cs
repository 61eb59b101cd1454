/*
 * Builds one equity order request and sends it to the order routing server. The short overload is
 * for a fresh order and forwards to the long one. The long overload copies the arguments into a
 * new clsOrderEntry and works out its flags from the quantities, book type and exchange. It then
 * serialises the entry with the given transaction code and sends it through the main window.
 * Nothing is sent until every field has been set.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// A new equity order, with nothing filled yet: the remaining quantity is the total.
        /// </summary>
        public void SendOrderEquity(double orderNum, int serialNum, string exchange, string userId, string securityID, string marketType, string bookType, string entityID, string clientID, string procli, long auctionNum, string brokerID, string orderType, string buySell, long disclosedQty, long totalQty, long minFillQty, int mktFlag, double price, double triggerPrice, string goodTillDate, int aonFlag, int iocFlag, int gtcFlag, int dayFlag, int slFlag, string remarks, string settler, clsConstantsEnums.EnumInternalTranscode code, long gootilldays, string participantType, string bseNoticeNum, string bseDelvFlag, string productID, string ordOrigin, string reserved1, string reserved2, string reserved3, string reserved4, double internalRefId, string seriesInd, long sequenceNum, int exchangeTcode, double basketOrderNum, string basketType, string accountNumber, string handleInstruction, double mktProtection, int settlementType)
        {
            // totalQty fills both the total and the remaining quantity slots of the long overload,
            // so TotQtyRem starts equal to TotQty.
            SendOrderEquity(orderNum, serialNum, exchange, userId, securityID, marketType, bookType, entityID, clientID, procli, auctionNum, brokerID, orderType, buySell, disclosedQty, totalQty, totalQty, minFillQty, mktFlag, price, triggerPrice, goodTillDate, aonFlag, iocFlag, gtcFlag, dayFlag, slFlag, remarks, settler, code, gootilldays, participantType, bseNoticeNum, bseDelvFlag, productID, ordOrigin, reserved1, reserved2, reserved3, reserved4, internalRefId, seriesInd, sequenceNum, exchangeTcode, basketOrderNum, basketType, accountNumber, handleInstruction, mktProtection, settlementType);
        }

        /// <summary>
        /// Builds a single equity order and sends it to the order routing server, in the way
        /// SendOrderDerivative builds a derivative one: segment "E", the BSE notice number and
        /// delivery flag, the security series and the market protection. The four fields after ordOrigin, which every caller leaves empty,
        /// are not sent. Any exception is logged and the order is not sent.
        /// </summary>
        public void SendOrderEquity(double orderNum, int serialNum, string exchange, string userId, string securityID, string marketType, string bookType, string entityID, string clientID, string procli, long auctionNum, string brokerID, string orderType, string buySell, long disclosedQty, long totalQty, long totalQtyRem, long minFillQty, int mktFlag, double price, double triggerPrice, string goodTillDate, int aonFlag, int iocFlag, int gtcFlag, int dayFlag, int slFlag, string remarks, string settler, clsConstantsEnums.EnumInternalTranscode code, long gootilldays, string participantType, string bseNoticeNum, string bseDelvFlag, string productID, string ordOrigin, string reserved1, string reserved2, string reserved3, string reserved4, double internalRefId, string seriesInd, long sequenceNum, int exchangeTcode, double basketOrderNum, string basketType, string accountNumber, string handleInstruction, double mktProtection, int settlementType)
        {
            try
            {
                var obj = new clsOrderEntry();

                obj.Exchange = exchange;
                // The long sequence number is narrowed to int here, as the quantities are further
                // down.
                obj.SeqNumber = (int) sequenceNum;
                obj.Segment = "E";

                // An explicit account number wins. Otherwise PRO and OWN orders book to the
                // settler and all others book to the client.
                if (accountNumber != string.Empty)
                    obj.AccCode = accountNumber;
                else if (procli == "PRO" | procli == "OWN")
                    obj.AccCode = settler;
                else
                    obj.AccCode = clientID;

                // This rewrite comes after the account code is chosen. FI is neither PRO nor OWN,
                // so the order already books to clientID, and only the ProCli value sent changes.
                if (exchange == "NSE" && procli == "FI")
                    procli = "CLI";
                obj.ProCli = procli;
                obj.ClientID = clientID;
                obj.AONFlg = aonFlag.ToString();
                obj.SecurityID = securityID;
                obj.BookType = bookType;
                obj.MktType = marketType;
                // char.Parse throws unless buySell is exactly one character; the catch below then
                // logs it and no order is sent.
                obj.BuySellIndicator = char.Parse(buySell);
                // A counter-broker code goes out only for book type NT; every other book type
                // sends an empty code.
                obj.CBrokerCode = bookType != "NT" ? string.Empty : brokerID;
                obj.DayFlg = dayFlag.ToString();
                obj.DiscQty = (int) disclosedQty;
                // The remaining disclosed quantity starts at the full disclosed quantity, and the
                // flag is "1" for any non-zero disclosure, for example 0 gives "0" and 50 gives
                // "1".
                obj.DiscQtyRem = obj.DiscQty;
                obj.DQFlg = disclosedQty == 0 ? "0" : "1";
                obj.EntityID = entityID;
                obj.GoodTillDt = string.Empty;
                obj.GoodTillDays = (short) gootilldays;
                obj.GTCFlg = gtcFlag.ToString();
                obj.IOCFlg = iocFlag.ToString();
                // MFFlg is fixed here from the caller's minFillQty. The all-or-none block below
                // changes MinFillQty but not this flag, so an AON order with minFillQty 0 sends
                // MFFlg "0" with MinFillQty equal to the total.
                obj.MFFlg = minFillQty == 0 ? "0" : "1";
                obj.MinFillQty = (int) minFillQty;
                obj.MKTFlg = mktFlag.ToString();
                obj.OrderNo = (long) orderNum;
                obj.QtyFillToday = 0;
                obj.Remarks = remarks;
                obj.SerialNo = (short) serialNum;
                obj.Settler = settler;
                obj.ParticipantType = "S";
                obj.OrdPrice = price;
                // BSE takes the caller's stop-loss flag as given; other exchanges derive it from
                // the book type, so only book type SL gives "1".
                if (exchange == "BSE")
                    obj.StopLossFlg = slFlag.ToString();
                else
                    obj.StopLossFlg = bookType == "SL" ? "1" : "0";
                obj.TotQty = (int) totalQty;
                // The all-or-none override must come after TotQty and the disclosed fields are
                // set, because it overwrites them.
                obj.TotQtyRem = (int) totalQtyRem;
                // All-or-none: the minimum fill is the full quantity and nothing is disclosed.
                if (obj.AONFlg == "1")
                {
                    obj.MinFillQty = (int) totalQty;
                    obj.DiscQty = 0;
                    obj.DiscQtyRem = 0;
                }
                obj.TrgPrice = triggerPrice;
                obj.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                obj.GiveUpFlg = "P";
                obj.MITFlg = bookType == "MT" ? "1" : "0";
                obj.BuyBackFlg = "N";
                obj.CarryFwdFlg = "N";
                obj.D2C1Flg = "N";
                obj.BseNoticeNum = bseNoticeNum;
                obj.BseDelvFlag = bseDelvFlag;
                char seriesChar;
                // TryParse does not throw: a series value that is not exactly one character leaves
                // seriesChar as the null character.
                char.TryParse(seriesInd, out seriesChar);
                obj.SecSeriesInd = seriesChar;

                obj.InternalRefID = internalRefId;
                // The handle instruction is parsed only for a positive internal reference;
                // otherwise '0' is sent and handleInstruction is not read.
                obj.HandleInst = internalRefId > 0 ? char.Parse(handleInstruction) : '0';

                obj.RetailFiFlg = clsBALCommon.gobjclsFunction.GetRetailFIFlg(clientID);
                obj.basketType = basketType;
                obj.BasketOrdNo = basketOrderNum;
                obj.Product = productID;
                char productChar;
                // Product keeps the full productID string, while ProdID gets a single character,
                // or the null character when productID is not one character long.
                char.TryParse(productID, out productChar);
                obj.ProdID = productChar;
                obj.Session = "N";
                obj.AuctionNo = (int) auctionNum;
                obj.SettType = (short) settlementType;
                obj.CAClientType = clsBALCommon.gobjclsFunction.GetCAClientType(clientID);
                // The percentage field keeps only the whole part, while Mprot keeps the full
                // value, for example 2.5 gives 2 and 2.5.
                obj.MProtPctg = (short) mktProtection;
                obj.Mprot = mktProtection;
                obj.TrlAtMktFlag = 'N';

                // Serialising and sending come last, so an exception in any earlier step stops the
                // order before anything reaches the server.
                clsMain.gobjFrmMdi.SendDataToOrs(obj.SetOrderReqData(code));
            }
            catch (Exception ex)
            {
                // The log entry names this form and the method, so failures can be traced back to
                // this order path.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " SendOrderEquity", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }
    }
}
