/*
 * Builds derivative order requests from loose arguments and sends them to the order-routing
 * connection. Each Send method fills one clsOrderEntry, turns it into request bytes with
 * SetOrderReqData (single leg) or SetSpreadOrderReqData (two legs), and passes those bytes to
 * clsMain.gobjFrmMdi.SendDataToOrs. Any exception is caught and written to the file log rather
 * than rethrown, so the caller gets no signal and nothing is sent. GetBestPriceBSEEQ sends a
 * best-price request and then blocks while pumping window messages until
 * clsVariables._BestPriceReqBackOut becomes true; tmr_BestPriceReq_Tick sets it after a timeout.
 * It then returns the BestPriceBSEEQ member.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using RKLib.ExportData;
using System;
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Sends a single-leg derivative order whose remaining quantity is passed separately in
        /// totalQtyRem, unlike the overload below, which resets it to totalQty. Several parameters
        /// (userId, orderType, goodTillDate, participantType, ordOrigin, exchangeTcode) are not
        /// read here. Fields are set from the arguments and from fixed values, and the entry is
        /// serialised for the given transcode and sent in one pass.
        /// </summary>
        public void SendOrderDerivative(double orderNum, int serialNum, string exchange, string userId, string securityID, string marketType, string bookType, string entityID, string clientID, string procli, long auctionNum, string brokerID, string orderType, string buySell, long disclosedQty, long totalQty, long totalQtyRem, long minFillQty, int mktFlag, double price, double triggerPrice, string goodTillDate, int aonFlag, int iocFlag, int gtcFlag, int dayFlag, int slFlag, string remarks, string settler, clsConstantsEnums.EnumInternalTranscode code, long gootilldays, string participantType, string productID, string ordOrigin, double internalRefId, long sequenceNum, int exchangeTcode, double basketOrderNum, string basketType, string accountNumber, string handleInstruction, int settlementType, string openClose, string coverUncover)
        {
            try
            {
                // One entry per call; nothing here is shared with other calls, so callers may run
                // this once for each order they build.
                var obj = new clsOrderEntry();

                obj.Exchange = exchange;
                obj.SeqNumber = (int) sequenceNum;
                obj.Segment = "D";
                // char.Parse needs exactly one character, so an openClose such as "OC" or a null
                // value throws. The catch below then logs it and the order is not sent. An empty
                // string falls back to 'O'.
                if (openClose != string.Empty)
                {
                    obj.OC = char.Parse(openClose);
                }
                else
                {
                    obj.OC = 'O';
                }
                    
                obj.GiveUpFlg = "P";
                // Market-if-touched is decided only by the book type: "MT" gives MITFlg "1" and
                // every other book gives "0".
                if (bookType == "MT")
                {
                    obj.MITFlg = "1";
                }
                else
                {
                    obj.MITFlg = "0";
                }

                // Same one-character rule as openClose: empty gives 'U', a longer string throws
                // and the order is dropped.
                if (coverUncover != string.Empty)
                {                    
                    obj.UV = char.Parse(coverUncover);
                }
                else
                {
                    obj.UV = 'U';
                }
                    

                // An explicit account number always wins. Without one, proprietary orders ("PRO"
                // or "OWN") book to the settler and all others to the client, e.g. procli "OWN"
                // with settler "S1" gives AccCode "S1".
                if (accountNumber != string.Empty)
                {
                    obj.AccCode = accountNumber;
                }
                else
                {
                    // The single | evaluates both comparisons but gives the same result as ||.
                    if (procli == "PRO" | procli == "OWN")
                        obj.AccCode = settler;
                    else
                        obj.AccCode = clientID;
                }

                // For NSE only, "FI" is folded into "CLI" before being stored, e.g. exchange
                // "NSE", procli "FI" gives ProCli "CLI"; on BSE "FI" passes through unchanged.
                if (exchange == "NSE")
                {
                    if (procli == "CLI" || procli == "FI")
                        procli = "CLI";
                }
                obj.ProCli = procli;
                obj.ClientID = clientID;
                obj.AONFlg = aonFlag.ToString();
                obj.SecurityID = securityID;
                obj.BookType = bookType;
                // buySell must be exactly one character, otherwise char.Parse throws and the order
                // is not sent.
                obj.BuySellIndicator = char.Parse(buySell);
                
                // The counter-broker code is kept only for book type "NT"; for every other book
                // the brokerID argument is discarded.
                if (bookType != "NT")                    
                    obj.CBrokerCode = string.Empty;
                else
                    obj.CBrokerCode = brokerID;
                obj.ClientID = clientID;
                obj.DayFlg = dayFlag.ToString();
                // The explicit cast from long truncates without a range check in the default
                // unchecked context, so a value above int.MaxValue wraps rather than failing.
                obj.DiscQty = (int) disclosedQty;
                obj.DiscQtyRem = obj.DiscQty;
                // DQFlg marks whether a disclosed quantity is present: 0 gives "0", any other
                // value (including negative) gives "1".
                if (disclosedQty == 0)
                    obj.DQFlg = "0";
                else
                    obj.DQFlg = "1";
                obj.EntityID = entityID;
                obj.GoodTillDt = string.Empty;
                obj.GoodTillDays = (short) gootilldays;
                obj.GTCFlg = gtcFlag.ToString();
                obj.IOCFlg = iocFlag.ToString();
                obj.MktType = marketType;
                // MFFlg and MinFillQty follow the same zero test, so a zero minimum fill sends
                // flag "0" with quantity 0.
                if (minFillQty == 0)
                    obj.MFFlg = "0";
                else
                    obj.MFFlg = "1";
                obj.MinFillQty = (minFillQty == 0) ? 0 : (int) minFillQty;
                obj.MKTFlg = mktFlag.ToString();
                // The cast from double drops any fractional part, e.g. 12345.9 becomes 12345.
                obj.OrderNo = (long) orderNum;
                obj.QtyFillToday = 0;
                obj.Remarks = remarks;
                obj.SerialNo = (short) serialNum;
                obj.Settler = settler;                
                obj.ParticipantType = "S";
                obj.OrdPrice = price;
                // BSE takes the caller's stop-loss flag as given; other exchanges derive it from
                // the book, e.g. exchange "NSE" with book "SL" gives "1", and any other book gives
                // "0" whatever slFlag holds.
                if (exchange == "BSE")
                    obj.StopLossFlg = slFlag.ToString();
                else if (bookType == "SL")
                    obj.StopLossFlg = "1";
                else
                    obj.StopLossFlg = "0";

                obj.TotQty = (int) totalQty;
                obj.TotQtyRem = (int) totalQtyRem;
                // All-or-none turns the whole quantity into the minimum fill and clears disclosed
                // quantity, e.g. totalQty 500 gives MinFillQty 500, DiscQty 0. MFFlg and DQFlg
                // keep the values set above from the original arguments.
                if (obj.AONFlg == "1")
                {
                    obj.MinFillQty = (int) totalQty;
                    obj.DiscQty = 0;
                    obj.DiscQtyRem = 0;
                }

                triggerPrice = triggerPrice == 0 ? 0 : triggerPrice;
                obj.TrgPrice = triggerPrice;
                // The source flag comes from the logged-in user's type, not from any argument.
                obj.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                obj.BuyBackFlg = "N";
                obj.D2C1Flg = "N";

                obj.InternalRefID = internalRefId;
                // The handle instruction is parsed only when an internal reference is present;
                // then handleInstruction must be exactly one character. Otherwise '0' is sent and
                // handleInstruction is ignored.
                if(internalRefId > 0)
                    obj.HandleInst = char.Parse(handleInstruction);
                else
                    obj.HandleInst = '0';

                // Retail/FI and CA client type are looked up per client on every order.
                obj.RetailFiFlg = clsBALCommon.gobjclsFunction.GetRetailFIFlg(clientID);
                obj.basketType = basketType;
                obj.BasketOrdNo = basketOrderNum;
                obj.Product = productID;
                char productChar;
                // TryParse does not throw. A productID of "F" gives 'F', but "FO", empty or null
                // leaves productChar as '\0', so ProdID becomes '\0' while Product keeps the full
                // string.
                char.TryParse(productID, out productChar);
                obj.ProdID = productChar;
                obj.Session = "N";
                obj.AuctionNo = (int) auctionNum;
                obj.SettType = (short) settlementType;
                obj.CAClientType = clsBALCommon.gobjclsFunction.GetCAClientType(clientID);

                // protection percentage is 0 for a normal order
                obj.MProtPctg = 0;

                obj.TrlAtMktFlag = 'N';

                // All fields must be set before this call, since the request bytes are built from
                // the entry's state at this point.
                var objSendOrder = obj.SetOrderReqData(code);

                clsMain.gobjFrmMdi.SendDataToOrs(objSendOrder);
            }
            catch (Exception ex)
            {
                // The exception is logged at CRITICAL severity to the file log only; the method
                // returns normally.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " SendOrderDerivative", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Overload without totalQtyRem: the remaining quantity is set equal to totalQty, so it
        /// suits new orders with nothing filled yet. All other mappings match the overload above,
        /// including the NSE "FI" to "CLI" folding, the one-character parses that throw on bad
        /// input, and all-or-none overriding the minimum fill.
        /// </summary>
        public void SendOrderDerivative(double orderNum, int serialNum, string exchange, string userId, string securityID, string marketType, string bookType, string entityID, string clientID, string procli, long auctionNum, string brokerID, string orderType, string buySell, long disclosedQty, long totalQty, long minFillQty, int mktFlag, double price, double triggerPrice, string goodTillDate, int aonFlag, int iocFlag, int gtcFlag, int dayFlag, int slFlag, string remarks, string settler, clsConstantsEnums.EnumInternalTranscode code, long gootilldays, string participantType, string productID, string ordOrigin, double internalRefId, long sequenceNum, int exchangeTcode, double basketOrderNum, string basketType, string accountNumber, string handleInstruction, int settlementType, string openClose, string coverUncover)
        {
            try
            {
                var obj = new clsOrderEntry();

                obj.Exchange = exchange;
                obj.SeqNumber = (int) sequenceNum;
                obj.Segment = "D";
                // A non-empty value must be one character or char.Parse throws and the order is
                // dropped; empty means 'O'.
                if (openClose != string.Empty)
                {
                    obj.OC = char.Parse(openClose);
                }
                else
                {
                    obj.OC = 'O';
                }

                obj.GiveUpFlg = "P";
                if (bookType == "MT")
                {
                    obj.MITFlg = "1";
                }
                else
                {
                    obj.MITFlg = "0";
                }

                if (coverUncover != string.Empty)
                {
                    obj.UV = char.Parse(coverUncover);
                }
                else
                {
                    obj.UV = 'U';
                }


                // Account code falls back to the settler for "PRO"/"OWN" and to the client
                // otherwise, only when accountNumber is empty.
                if (accountNumber != string.Empty)
                {
                    obj.AccCode = accountNumber;
                }
                else
                {
                    if (procli == "PRO" | procli == "OWN")
                        obj.AccCode = settler;
                    else
                        obj.AccCode = clientID;
                }

                if (exchange == "NSE")
                {
                    if (procli == "CLI" || procli == "FI")
                        procli = "CLI";
                }
                obj.ProCli = procli;
                obj.ClientID = clientID;
                obj.AONFlg = aonFlag.ToString();
                obj.SecurityID = securityID;
                obj.BookType = bookType;
                obj.BuySellIndicator = char.Parse(buySell);

                // Only book type "NT" carries the broker code; every other book sends an empty
                // one.
                if (bookType != "NT")
                    obj.CBrokerCode = string.Empty;
                else
                    obj.CBrokerCode = brokerID;
                obj.ClientID = clientID;
                obj.DayFlg = dayFlag.ToString();
                obj.DiscQty = (int) disclosedQty;
                obj.DiscQtyRem = obj.DiscQty;
                if (disclosedQty == 0)
                    obj.DQFlg = "0";
                else
                    obj.DQFlg = "1";
                obj.EntityID = entityID;
                obj.GoodTillDt = string.Empty;
                obj.GoodTillDays = (short) gootilldays;
                obj.GTCFlg = gtcFlag.ToString();
                obj.IOCFlg = iocFlag.ToString();
                obj.MktType = marketType;
                if (minFillQty == 0)
                    obj.MFFlg = "0";
                else
                    obj.MFFlg = "1";
                obj.MinFillQty = (minFillQty == 0) ? 0 : (int) minFillQty;
                obj.MKTFlg = mktFlag.ToString();
                obj.OrderNo = (long) orderNum;
                obj.QtyFillToday = 0;
                obj.Remarks = remarks;
                obj.SerialNo = (short) serialNum;
                obj.Settler = settler;
                obj.ParticipantType = "S";
                obj.OrdPrice = price;
                // BSE uses slFlag directly; elsewhere only book "SL" sets the stop-loss flag to
                // "1".
                if (exchange == "BSE")
                    obj.StopLossFlg = slFlag.ToString();
                else if (bookType == "SL")
                    obj.StopLossFlg = "1";
                else
                    obj.StopLossFlg = "0";

                obj.TotQty = (int) totalQty;
                // Remaining quantity starts equal to total, e.g. totalQty 200 gives TotQty 200 and
                // TotQtyRem 200.
                obj.TotQtyRem = (int) totalQty;
                // With all-or-none, the minimum fill becomes the full quantity and disclosed
                // quantity is cleared.
                if (obj.AONFlg == "1")
                {
                    obj.MinFillQty = (int) totalQty;
                    obj.DiscQty = 0;
                    obj.DiscQtyRem = 0;
                }

                triggerPrice = triggerPrice == 0 ? 0 : triggerPrice;
                obj.TrgPrice = triggerPrice;
                obj.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                obj.BuyBackFlg = "N";
                obj.D2C1Flg = "N";

                obj.InternalRefID = internalRefId;
                // With internalRefId 0 or below, '0' is sent and handleInstruction is not parsed.
                if (internalRefId > 0)
                    obj.HandleInst = char.Parse(handleInstruction);
                else
                    obj.HandleInst = '0';

                obj.RetailFiFlg = clsBALCommon.gobjclsFunction.GetRetailFIFlg(clientID);
                obj.basketType = basketType;
                obj.BasketOrdNo = basketOrderNum;
                obj.Product = productID;
                char productChar;
                // A productID that is not a single character yields '\0' without an exception.
                char.TryParse(productID, out productChar);
                obj.ProdID = productChar;
                obj.Session = "N";
                obj.AuctionNo = (int) auctionNum;
                obj.SettType = (short) settlementType;
                obj.CAClientType = clsBALCommon.gobjclsFunction.GetCAClientType(clientID);

                // protection percentage is 0 for a normal order
                obj.MProtPctg = 0;

                obj.TrlAtMktFlag = 'N';

                var objSendOrder = obj.SetOrderReqData(code);

                clsMain.gobjFrmMdi.SendDataToOrs(objSendOrder);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " SendOrderDerivative", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Sends a two-leg spread order, picking the segment from the numeric InternalTransCode. It
        /// differs from SendSpreadOrder in that segment choice, a fixed D2C1 flag of "N",
        /// CommOrdType parsed from orderType, and CustID set to the settler. The same value, cast
        /// to int and then to the transcode enum, selects the request layout.
        /// </summary>
        public void SendSpreadOrderFromBulk(double orderNum, int serialNum, string exchange, int Tcode, string userId, double InternalTransCode, string UserType, string entityID, string clientID, string procli, string brokerID, string orderType,
            double PriceDiff, string goodTillDate, long gootilldays, string remarks, string accCode, string settler, string participantType, string ParticipantCode, string SourceFlag, string securityID_LEG1, string securityID_LEG2, string marketType,
            string bookType, string buySell_LEG1, string buySell_LEG2, long disclosedQty, long totalQty_LEG1, long totalQty_LEG2, long minFillQty, double QtyFillTday, string mktFlag_LEG1, string mktFlag_LEG2, double price_LEG1,
            double price_LEG2, double triggerPrice, string aonFlag, string iocFlag, string gtcFlag, string dayFlag, string slFlag, string openClose_LEG1, string openClose_LEG2, string coverUncover_LEG1, string coverUncover_LEG2,
            string mitFlag, string GiveUpFlag, string productID, string ordSession, double internalRefId, string handleInstruction, long sequenceNum)


        {
            try
            {
                var obj = new clsOrderEntry();
                obj.Exchange = exchange;
                obj.SeqNumber = (int) sequenceNum;
                // Only -4407, -4431 and -6204 are mapped, to "D", "F" and "G"; any other code
                // leaves Segment unassigned by this method.
                if (InternalTransCode == -4407)
                {
                    obj.Segment = "D";
                }
                else if (InternalTransCode == -4431)
                {
                    obj.Segment = "F";
                }
                else if (InternalTransCode == -6204)
                {
                    obj.Segment = "G";
                }
                // An empty broker ID is replaced by _zero; null is not empty and is passed
                // through.
                if (brokerID == string.Empty)
                {
                    obj.CBrokerCode = _zero;
                }
                else
                {
                    obj.CBrokerCode = brokerID;
                }
                obj.ClientID = clientID;
                // Spread orders always send disclosed quantity 0: the argument is overwritten
                // here, so DiscQty and DiscQtyRem below both end up 0.
                disclosedQty = 0;
                if (disclosedQty == 0)
                {
                    obj.DiscQty = 0;
                }
                else
                {
                    obj.DiscQty = clsBALCommon.gobjclsFunction.ConvertToInt(disclosedQty.ToString());
                }
                obj.EntityID = entityID;
                if (goodTillDate == "") obj.GoodTillDt = _zero;
                if (goodTillDate == "1")
                {
                }
                else
                {
                    obj.GoodTillDt = goodTillDate;
                }
                obj.GoodTillDays = clsBALCommon.gobjclsFunction.ConvertToShort(gootilldays.ToString());
                obj.OrdType = orderType;
                // orderType is stored both as text and converted to a short for CommOrdType.
                obj.CommOrdType = clsBALCommon.gobjclsFunction.ConvertToShort(orderType);
                obj.ParticipantCode = "0";
                obj.ParticipantType = "S";
                obj.CommPriceDiff = PriceDiff;
                obj.ProCli = procli;
                obj.Remarks = remarks;
                // Both leg serial numbers use the same serialNum.
                obj.SerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(serialNum.ToString());
                obj.SerialNo2 = clsBALCommon.gobjclsFunction.ConvertToShort(serialNum.ToString());
                obj.Settler = settler;
                obj.CustID = settler;
                obj.AccCode = accCode;
                obj.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                // Indexing [0] keeps only the first character and throws on an empty string (or
                // null). The catch then logs it and the spread is not sent. The same applies to
                // handleInstruction and every per-leg flag below.
                obj.ProdID = productID[0];
                obj.D2C1Flg = "N";
                obj.InternalRefID = internalRefId;
                obj.HandleInst = handleInstruction[0];
                obj.AONFlg = aonFlag;
                obj.BookType = bookType;
                obj.DayFlg = dayFlag;
                obj.DiscQty = clsBALCommon.gobjclsFunction.ConvertToInt(disclosedQty.ToString());
                obj.DiscQtyRem = clsBALCommon.gobjclsFunction.ConvertToInt(disclosedQty.ToString());
                obj.GiveUpFlg = GiveUpFlag;
                obj.GTCFlg = gtcFlag;
                obj.IOCFlg = iocFlag;
                obj.MktType = marketType;
                // A zero minimum fill sends flag "0" and quantity 0; any other value sends flag
                // "1" with the cast quantity.
                if (minFillQty == 0)
                {
                    obj.MFFlg = "0";
                }
                else
                {
                    obj.MFFlg = "1";
                }

                if (minFillQty == 0)
                    obj.MinFillQty = 0;
                else
                    obj.MinFillQty = (int) minFillQty;
                // In spread orders, MIT and stop-loss are derived from marketType rather than
                // bookType, e.g. marketType "SL" gives StopLossFlg "1" and MITFlg "0".
                if (marketType == "MT")
                    obj.MITFlg = "1";
                else
                    obj.MITFlg = "0";
                obj.QtyFillToday = 0;
                if (marketType == "SL")
                    obj.StopLossFlg = "1";
                else
                    obj.StopLossFlg = "0";
                obj.TrgPrice = triggerPrice;
                // Leg 1 and leg 2 fields come from their own _LEG1 and _LEG2 arguments, each flag
                // reduced to its first character.
                obj.SecurityID = securityID_LEG1;
                obj.SecurityID2 = securityID_LEG2;
                obj.BuySellIndicator1 = buySell_LEG1[0];
                obj.BuySellIndicator2 = buySell_LEG2[0];
                obj.MKTFlg1 = mktFlag_LEG1[0];
                obj.MKTFlg2 = mktFlag_LEG2[0];
                obj.OC1 = openClose_LEG1[0];
                obj.OC2 = openClose_LEG2[0];
                obj.UV1 = coverUncover_LEG1[0];
                obj.UV2 = coverUncover_LEG2[0];
                // TotQty and TotQtyRem are both taken from leg 1's quantity.
                obj.TotQty = clsBALCommon.gobjclsFunction.ConvertToInt(totalQty_LEG1.ToString());
                obj.TotQtyRem = clsBALCommon.gobjclsFunction.ConvertToInt(totalQty_LEG1.ToString());

                // InternalTransCode is a double; the cast to int drops any fraction before the
                // enum conversion.
                var objSendOrder = obj.SetSpreadOrderReqData((clsConstantsEnums.EnumInternalTranscode)(int)InternalTransCode);
                clsMain.gobjFrmMdi.SendDataToOrs(objSendOrder);
            }
            catch (Exception ex)
            {
                // Failures here are logged under the same " SendOrderDerivative" label as the
                // single-leg methods.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " SendOrderDerivative", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Sends a two-leg spread order on the fixed segment "D". The D2C1 flag is looked up for
        /// the client instead of being fixed at "N". Field mapping otherwise follows
        /// SendSpreadOrderFromBulk, including first-character leg flags, zero disclosed quantity
        /// and leg 1's quantity as the order total.
        /// </summary>
        public void SendSpreadOrder(double orderNum, int serialNum, string exchange, int Tcode, string userId, double InternalTransCode, string UserType, string entityID, string clientID, string procli, string brokerID, string orderType,
            double PriceDiff, string goodTillDate, long gootilldays, string remarks, string accCode, string settler, string participantType, string ParticipantCode, string SourceFlag, string securityID_LEG1, string securityID_LEG2, string marketType,
            string bookType, string buySell_LEG1, string buySell_LEG2, long disclosedQty, long totalQty_LEG1, long totalQty_LEG2, long minFillQty, double QtyFillTday, string mktFlag_LEG1, string mktFlag_LEG2, double price_LEG1,
            double price_LEG2, double triggerPrice, string aonFlag, string iocFlag, string gtcFlag, string dayFlag, string slFlag, string openClose_LEG1, string openClose_LEG2, string coverUncover_LEG1, string coverUncover_LEG2,
            string mitFlag, string GiveUpFlag, string productID, string ordSession, double internalRefId, string handleInstruction, long sequenceNum)


        {
            try
            {
                var obj = new clsOrderEntry();
                obj.Exchange = exchange;
                obj.SeqNumber = (int) sequenceNum;
                obj.Segment = "D";
                // Empty broker ID becomes _zero; any other value is sent as is.
                if (brokerID == string.Empty)
                {
                    obj.CBrokerCode = _zero;
                }
                else
                {
                    obj.CBrokerCode = brokerID;
                }
                obj.ClientID = clientID;
                // The disclosedQty argument is replaced with 0, so disclosed quantity is always
                // sent as 0 for these spreads.
                disclosedQty = 0;
                if (disclosedQty == 0)
                {
                    obj.DiscQty = 0;
                }
                else
                {
                    obj.DiscQty = clsBALCommon.gobjclsFunction.ConvertToInt(disclosedQty.ToString());
                }
                obj.EntityID = entityID;
                if (goodTillDate == "") obj.GoodTillDt = _zero;
                if (goodTillDate == "1")
                {
                }
                else
                {
                    obj.GoodTillDt = goodTillDate;
                }
                obj.GoodTillDays = clsBALCommon.gobjclsFunction.ConvertToShort(gootilldays.ToString());
                obj.OrdType = orderType;
                obj.ParticipantCode = "0";
                obj.ParticipantType = "S";
                obj.CommPriceDiff = PriceDiff;
                obj.ProCli = procli;
                obj.Remarks = remarks;
                obj.SerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(serialNum.ToString());
                obj.SerialNo2 = clsBALCommon.gobjclsFunction.ConvertToShort(serialNum.ToString());
                obj.Settler = settler;
                obj.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                // First-character extraction throws on an empty productID or handleInstruction,
                // which aborts the send through the catch below.
                obj.ProdID = productID[0];
                // The D2C1 flag is resolved per client here, where the bulk path hard-codes "N".
                obj.D2C1Flg = clsBALCommon.gobjclsFunction.GetD2C1Flag(clientID);
                obj.InternalRefID = internalRefId;
                obj.HandleInst = handleInstruction[0];
                obj.AONFlg = aonFlag;
                obj.BookType = bookType;
                obj.DayFlg = dayFlag;
                obj.DiscQty = clsBALCommon.gobjclsFunction.ConvertToInt(disclosedQty.ToString());
                obj.DiscQtyRem = clsBALCommon.gobjclsFunction.ConvertToInt(disclosedQty.ToString());
                obj.GiveUpFlg = GiveUpFlag;
                obj.GTCFlg = gtcFlag;
                obj.IOCFlg = iocFlag;
                obj.MktType = marketType;
                if (minFillQty == 0)
                {
                    obj.MFFlg = "0";
                }
                else
                {
                    obj.MFFlg = "1";
                }

                if (minFillQty == 0)
                    obj.MinFillQty = 0;
                else
                    obj.MinFillQty = (int) minFillQty;
                // MIT and stop-loss flags are tested against marketType, so "MT" and "SL" must
                // arrive in that argument.
                if (marketType == "MT")
                    obj.MITFlg = "1";
                else
                    obj.MITFlg = "0";
                obj.QtyFillToday = 0;
                if (marketType == "SL")
                    obj.StopLossFlg = "1";
                else
                    obj.StopLossFlg = "0";
                obj.TrgPrice = triggerPrice;
                obj.SecurityID = securityID_LEG1;
                obj.SecurityID2 = securityID_LEG2;
                obj.BuySellIndicator1 = buySell_LEG1[0];
                obj.BuySellIndicator2 = buySell_LEG2[0];
                obj.MKTFlg1 = mktFlag_LEG1[0];
                obj.MKTFlg2 = mktFlag_LEG2[0];
                obj.OC1 = openClose_LEG1[0];
                obj.OC2 = openClose_LEG2[0];
                obj.UV1 = coverUncover_LEG1[0];
                obj.UV2 = coverUncover_LEG2[0];
                // The order total and remaining quantity both use totalQty_LEG1.
                obj.TotQty = clsBALCommon.gobjclsFunction.ConvertToInt(totalQty_LEG1.ToString());
                obj.TotQtyRem = clsBALCommon.gobjclsFunction.ConvertToInt(totalQty_LEG1.ToString());

                // The transcode double is cast to int and then to the enum that picks the spread
                // request layout.
                var objSendOrder = obj.SetSpreadOrderReqData((clsConstantsEnums.EnumInternalTranscode)(int)InternalTransCode);
                clsMain.gobjFrmMdi.SendDataToOrs(objSendOrder);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " SendOrderDerivative", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Requests a best price and blocks the caller until the wait flag turns true, then returns
        /// BestPriceBSEEQ, which this method never assigns. Side is not read. Only the
        /// BasketBackOut caller clears the flag first; for other callers, if the flag is already
        /// true, the loop ends at once and the current value is returned straight away.
        /// </summary>
        public double GetBestPriceBSEEQ(string ExchId, string SecId, string Side, string MktType, clsConstantsEnums.SourceForm callingForm)
        {
            try
            {
                byte[] objSend = null;

                InteractiveStructure.INT_BEST_PRICE_REQ objBestPrice = new InteractiveStructure.INT_BEST_PRICE_REQ();

                // The header and body use fixed-width char fields, so each string is padded with
                // spaces to its width. PadRight only pads and never truncates, so an ExchId longer
                // than 6 characters stays longer.
                objBestPrice.intReqHeader.ExcgId = ExchId.PadRight(6).ToCharArray();
                objBestPrice.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.BEST_PRICE_REQ);
                // The message length is the marshalled size of the whole request struct, header
                // included.
                objBestPrice.intReqHeader.MsgLength = (short)Marshal.SizeOf(objBestPrice);
                objBestPrice.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                objBestPrice.intReqHeader.SeqNo = 1010;
                objBestPrice.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objBestPrice.intReqHeader.UserTypeOrLogInfoType = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();

                objBestPrice.SecurityId = SecId.PadRight(12).ToCharArray();
                objBestPrice.ExchId = ExchId.PadRight(6).ToCharArray();
                objBestPrice.MktType = MktType.PadRight(5).ToCharArray();

                // Twiddle runs on the filled struct before RawSerialize turns it into the bytes
                // that are sent.
                objBestPrice.Twiddle();
                objSend = clsBALCommon.RawSerialize(objBestPrice);
                // The timer is armed before sending, so a 15000 ms (15 second) limit bounds the
                // wait below even if no reply ever arrives.
                tmr_BestPriceReq.Interval = 15000;
                tmr_BestPriceReq.Enabled = true;
                tmr_BestPriceReq.Start();
                // Clearing the flag before sending keeps the loop below waiting; a reply cannot
                // then set it before the clear and be lost.
                if (callingForm == clsConstantsEnums.SourceForm.BasketBackOut)
                {
                    clsVariables._BestPriceReqBackOut = false;
                }

                clsMain.gobjFrmMdi.SendDataToOrs(objSend);

                // Application.DoEvents keeps processing window messages during the wait, so the
                // timer tick and other UI events still run and can end the loop. This also lets
                // other UI actions re-enter while the caller is blocked here.
                while (clsVariables._BestPriceReqBackOut == false)
                {
                    Application.DoEvents();
                }

                return BestPriceBSEEQ;
            }
            catch (Exception ex)
            {
                // On any exception the failure is logged at HIGH severity and 0 is returned, so a
                // 0 price can mean either an error or a real value of 0.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "Basket BackOut", "GetBestPriceBSEEQ", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);

                return 0;
            }
        }

        /// <summary>
        /// Timeout handler for GetBestPriceBSEEQ: it stops the timer so it fires once per request
        /// and sets the flag that ends the wait loop. BestPriceBSEEQ is left unchanged.
        /// </summary>
        private void tmr_BestPriceReq_Tick(object sender, EventArgs e)
        {
            tmr_BestPriceReq.Stop();
            tmr_BestPriceReq.Enabled = false;
            clsVariables._BestPriceReqBackOut = true;
        }
    }
}
