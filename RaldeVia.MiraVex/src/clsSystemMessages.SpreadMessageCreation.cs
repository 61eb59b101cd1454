/*
 * Builds the readable system-message text and its display time for order responses, for two-leg
 * spread orders and for single-leg orders. Each CreateMessage overload writes its result into the
 * shared static object clsBALCommon.gobjclsSystemMessages, setting SysMessage and Time, so a
 * caller must read those two members right after the call, before another call overwrites them.
 * The two spread overloads look up both legs in SPREAD_CMB_MASTER through GetDrvDetails and also
 * return symbol, instrument and an expiry range through out parameters. The time comes from the
 * response's EntryTime for exchange postbacks, or from the local clock plus a per-exchange offset
 * for the other overloads.
 */
using System;
using System.Data;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        #region Methods

        //Create System messages for Order modification and Order Cancelation (Broker Post Back)
        public static void CreateMessage(InteractiveStructure.ORDER_SPREAD_2L oeResp, string pStatus, out string symbol, string ordMsg, out string instrument, out string securitydetails)
        {
            // Any failure inside, including an empty lookup table where Rows[0] throws, lands in
            // the catch below. The catch logs the error and sets all three out parameters to empty
            // strings, so the method returns normally and never throws.
            try
            {
                // pBuyOrSell and pOppBuyOrSell are always opposites, so LEG2 is always printed
                // with the reverse side of LEG1.
                string pBuyOrSell = string.Empty;
                string pOppBuyOrSell = string.Empty;
                string pSpreadorder = string.Empty;
                string GetO = string.Empty;
                string os2 = string.Empty;
                DataTable dtSecmaster;
                string expirydate = string.Empty;
                string clientid = string.Empty;
                // Only leg 0's side decides the spread label. A value of 1 gives "SSP" with LEG1
                // Buy. Any other value, not just 2, gives "BSP" with LEG1 Sell.
                if (oeResp.Spread_leg[0].BuyOrSell == 1)
                {
                    pSpreadorder = "SSP";
                    pBuyOrSell = "Buy";
                    pOppBuyOrSell = "Sell";
                }
                else
                {
                    pSpreadorder = "BSP";
                    pBuyOrSell = "Sell";
                    pOppBuyOrSell = "Buy";
                }
                // Both security ids are trimmed before the lookup. GetDrvDetails matches them as
                // an ordered pair, so leg 0 must be SCM_SECURITY_ID1 and leg 1 must be
                // SCM_SECURITY_ID2.
                string _SecIdLeg1 = clsBALCommon.gobjclsFunction.getString(oeResp.Spread_leg[0].SecurityId).Trim();
                os2 = clsBALCommon.gobjclsFunction.getString(oeResp.Spread_leg[1].SecurityId).Trim();
                dtSecmaster = GetDrvDetails(_SecIdLeg1, os2);
                // Only the first matching master row is read. All the symbol, instrument and
                // expiry text below comes from this one row.
                symbol = dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString();
                instrument = dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME1"].ToString();
                // The range is written as "(" + expiry1 + "-" + expiry2 + ")". For example,
                // expiries X and Y give "(X-Y)".
                securitydetails = "(" + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString() + "-" + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString() + ")";

                // Client label rules. With ProCLi 1, a type of "NC" becomes "CLI " plus the id,
                // and any other type is kept as returned. With ProCLi 2, the label is "PRO"
                // whatever the type. Any other ProCLi keeps the type as returned.
                clientid = clsBALCommon.gobjclsValidation.GetClientType(clsBALCommon.gobjclsFunction.getString(oeResp.ClientId));
                if (oeResp.ProCLi == 1)
                {
                    if (clientid == "NC")
                    {
                        clientid = "CLI " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                    }
                }
                else if (oeResp.ProCLi == 2)
                {
                    clientid = "PRO";
                }
                // The id is always appended after the label. For example, ProCLi 1, type NC and id
                // C1 give "CLI C1 : C1", and ProCLi 2 gives "PRO : C1".
                clientid = clientid + " : " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                // The text from Order_Details is inserted into every status message, right after
                // the order numbers.
                GetO = Order_Details(clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId), oeResp.OrderNum, true);
                // All four statuses share the same tail: both legs, the price difference, and the
                // quantity taken from leg 0 only. Only CONFIRMED and REJECTED put the SSP/BSP
                // label in front. A status that matches no case leaves SysMessage as it was, but
                // Time is still updated below.
                switch (pStatus)
                {
                    case "CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = pSpreadorder + " SPREAD ORDER CONFIRMATION EXCH : " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Exch Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") " + GetO + " " + clientid + " \nLEG1 : " + pBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME1"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString() + " \nLEG2 : " + pOppBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL2"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME2"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString() + " \nPrice diff : " + oeResp.PriceDiff.ToString() + "        Quantity : " + oeResp.Spread_leg[0].TotalQty.ToString();
                        break;
                    case "MODIFIED & CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "SPREAD MODIFICATION CONFIRMATION EXCH : " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Exch Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") " + GetO + " " + clientid + " \nLEG1 : " + pBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME1"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString() + " \nLEG2 : " + pOppBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL2"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME2"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString() + " \nPrice diff : " + oeResp.PriceDiff.ToString() + "        Quantity : " + oeResp.Spread_leg[0].TotalQty.ToString();
                        break;
                    case "CANCELLED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "SPREAD CANCELLATION CONFIRMATION EXCH : " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Exch Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") " + GetO + " " + clientid + " \nLEG1 : " + pBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME1"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString() + " \nLEG2 : " + pOppBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL2"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME2"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString() + " \nPrice diff : " + oeResp.PriceDiff.ToString() + "        Quantity : " + oeResp.Spread_leg[0].TotalQty.ToString();
                        break;
                    case "REJECTED":
                        // For a rejection with any reason code other than 9999, the exchange order
                        // number is shown, with the internal number in parentheses.
                        if (oeResp.ReasonCode != 9999)
                        {
                            // ordMsg is joined directly between the spread label and "REJECTED"
                            // with no space added, so the caller must supply any spacing it needs.
                            clsBALCommon.gobjclsSystemMessages.SysMessage = pSpreadorder + ordMsg + "REJECTED FOR EXCH : " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") " + GetO + " " + clientid + " \nLEG1 : " + pBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME1"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString() + " \nLEG2 : " + pOppBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL2"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME2"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString() + " \nPrice diff : " + oeResp.PriceDiff.ToString() + "        Quantity : " + oeResp.Spread_leg[0].TotalQty.ToString();
                        }
                        else
                        {
                            // Reason code 9999 drops the exchange order number and shows only the
                            // internal order number, without parentheses.
                            clsBALCommon.gobjclsSystemMessages.SysMessage = pSpreadorder + ordMsg + "REJECTED FOR EXCH : " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + oeResp.OrderNum.ToString() + " " + GetO + " " + clientid + " \nLEG1 : " + pBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME1"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString() + " \nLEG2 : " + pOppBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL2"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME2"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString() + " \nPrice diff : " + oeResp.PriceDiff.ToString() + "        Quantity : " + oeResp.Spread_leg[0].TotalQty.ToString();
                        }
                        break;
                }

                DateTime asd;
                asd = default(DateTime);
                // EntryTime is turned into a date string by Convert_To_Date, then parsed back and
                // reformatted with _timeStringFormat. This gives the display time the same format
                // as the clock-based times in the other overloads.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(oeResp.EntryTime));
                // If the parse fails, asd keeps default(DateTime), the first moment of year 1, and
                // that value is what gets formatted into Time.
                DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out asd);
                clsBALCommon.gobjclsSystemMessages.Time = asd.ToString(_timeStringFormat);
            }
            catch (Exception ex)
            {
                // The exception is logged as Critical under this class and method name. The out
                // parameters are then cleared, because C# requires every out parameter to be
                // assigned before the method returns, on this path as on the normal one.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                securitydetails = "";
                instrument = "";
                symbol = "";
            }
        }

        //Create System messages for Confirmation of placing Order (Order Book post back)
        public static void CreateMessage(InteractiveStructure.OE_RESPONSE_SPREAD_2L oeResp, string pStatus, out string symbol, out string instrument, out string securitydetails)
        {

            // As in the overload above, a lookup failure or any other exception is logged and the
            // out parameters are cleared instead of the exception being rethrown.
            try
            {
                string pBuyOrSell = string.Empty;
                string pOppBuyOrSell = string.Empty;
                string pSpreadorder = string.Empty;
                string Price = string.Empty;
                string os2 = string.Empty;
                DataTable dtSecmaster;
                // Here the spread side comes from the order type, not from a leg. Type 21 maps to
                // "BSP" with LEG1 Sell, and type 22 maps to "SSP" with LEG1 Buy. Any other type
                // leaves the label and both sides as empty strings in the message.
                if (oeResp.OrderType == 21)
                {
                    pSpreadorder = "BSP";
                    pBuyOrSell = "Sell";
                    pOppBuyOrSell = "Buy";
                }
                else if (oeResp.OrderType == 22)
                {
                    pSpreadorder = "SSP";
                    pBuyOrSell = "Buy";
                    pOppBuyOrSell = "Sell";
                }
                // Unlike the postback overload, these ids are passed without Trim, so they must
                // already match the master table exactly.
                string _SecIdLeg1 = clsBALCommon.gobjclsFunction.getString(oeResp.Spread_leg[0].SecurityId);
                os2 = clsBALCommon.gobjclsFunction.getString(oeResp.Spread_leg[1].SecurityId);
                dtSecmaster = GetDrvDetails(_SecIdLeg1, os2);
                symbol = dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString();
                instrument = dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME1"].ToString();
                securitydetails = "(" + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString() + "-" + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString() + ")";
                // The combined expiry text from getConcatenateDate is used only by the "SENT TO
                // EXCHANGE" message. The other statuses print each leg's expiry separately.
                string Expirydate = clsBALCommon.gobjclsFunction.getConcatenateDate(dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString(), dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString());
                switch (pStatus)
                {
                    case "SENT TO EXCHANGE":
                        // A new spread order is reported with only leg 1's symbol and the combined
                        // expiry. There are no per-leg sides, no price difference and no quantity.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = pSpreadorder + " SPREAD ORDER SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " : Security: " + dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString() + " Expiry Date : " + Expirydate + " :For Client: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                        break;
                    case "MODIFIED":
                        // Modification and cancellation messages name the client by the raw
                        // clientid, with no PRO/CLI label. They list both legs, the price
                        // difference and leg 0's total quantity.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "SPREAD MODIFICATION SENT TO: EXCH : " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " :For Client: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid) + " \nLEG1 : " + pBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME1"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString() + " \nLEG2 : " + pOppBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL2"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME2"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString() + " \nPrice diff : " + oeResp.PriceDiff.ToString() + "        Quantity : " + oeResp.Spread_leg[0].TotalQty.ToString();
                        break;
                    case "CANCELLED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "SPREAD CANCELLATION SENT TO: EXCH : " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " :For Client: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid) + " \nLEG1 : " + pBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL1"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME1"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE1"].ToString() + " \nLEG2 : " + pOppBuyOrSell + " " + dtSecmaster.Rows[0]["SCM_SYMBOL2"].ToString() + " FOR " + dtSecmaster.Rows[0]["SCM_INSTRUMENT_NAME2"].ToString() + " " + dtSecmaster.Rows[0]["SCM_EXPIRY_DATE2"].ToString() + " \nPrice diff : " + oeResp.PriceDiff.ToString() + "        Quantity : " + oeResp.Spread_leg[0].TotalQty.ToString();
                        break;
                }

                // The display time is the local clock shifted by the exchange offset in seconds.
                // For example, an ExchOffset of 2 shows the current time plus two seconds.
                DateTime DtNow = DateTime.Now;
                string g = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                // The offset slot in clsVariables.ExchUserDetail is picked by segment and
                // exchange: E/NSE uses 0, E/BSE 4, D/NSE 1, D/BSE 5, F/NSE 3 and F/BSE 7. Any
                // other combination leaves Time unchanged from its previous value.
                if (oeResp.IntRespHeader.Segment.ToString() == "E")
                {
                    if (g == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (g == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset).ToString(_timeStringFormat);
                    }
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "D")
                {
                    if (g == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (g == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset).ToString(_timeStringFormat);
                    }
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "F")
                {
                    if (g == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[3].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (g == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[7].ExchOffset).ToString(_timeStringFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                // Same Critical logging and out-parameter clearing as the postback overload.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "CreateMessage", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                securitydetails = "";
                instrument = "";
                symbol = "";
            }
        }
        /// <summary>
        /// Returns the master rows whose ordered security-id pair equals (secid1, secid2). A pair
        /// given in reverse order will not match. An empty result is returned as an empty table,
        /// and callers then fail on Rows[0] inside their own try blocks.
        /// </summary>
        public static DataTable GetDrvDetails(string secid1, string secid2)
        {
            // The ids are passed as query parameters in the same order as @SECID1 and @SECID2, not
            // concatenated into the SQL text.
            var _parameter = new object[] { secid1, secid2 };

            try
            {
                // Only the instrument, symbol and expiry columns of both legs are selected. These
                // are exactly the columns the spread messages read.
                return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrDrvDetailsForSysMsg", "SELECT SCM_INSTRUMENT_NAME1,SCM_SYMBOL1,SCM_EXPIRY_DATE1, SCM_INSTRUMENT_NAME2,SCM_SYMBOL2,SCM_EXPIRY_DATE2 from SPREAD_CMB_MASTER WHERE SCM_SECURITY_ID1=@SECID1 AND SCM_SECURITY_ID2=@SECID2", ref _parameter);
            }
            catch (Exception)
            {
                // The bare throw rethrows with the original stack trace, so the calling
                // CreateMessage catch logs the real source of the error.
                throw;
            }
        }

        //Create System messages for Confirmation of placing Order (Order Book post back)
        public static void CreateMessage(InteractiveStructure.OE_RESPONSE oeResp, string pStatus)
        {

            // Exceptions here are logged with Information criticality and swallowed. This overload
            // has no out parameters to reset.
            try
            {
                string expirydate = string.Empty;
                string Price = string.Empty;
                string pBuyOrSell = string.Empty;
                // _dLotSize stays at 1 outside derivative segments. There the Amount is plain
                // quantity times price.
                double _dLotSize = 1;
                // The side is accepted either as a numeric code or as a letter: "1" or "B" means
                // Buy, and "2" or "S" means Sell. Any other value leaves the side empty in the
                // message.
                if (clsBALCommon.gobjclsFunction.getString(oeResp.BuyOrSell) == "1" || clsBALCommon.gobjclsFunction.getString(oeResp.BuyOrSell) == "B")
                {
                    pBuyOrSell = "Buy";
                }
                else if (clsBALCommon.gobjclsFunction.getString(oeResp.BuyOrSell) == "2" || clsBALCommon.gobjclsFunction.getString(oeResp.BuyOrSell) == "S")
                {
                    pBuyOrSell = "Sell";
                }
                // A price that prints as "0" is shown as "MKT", but the Amount below still
                // multiplies by the zero price. A market order therefore shows an Amount of 0.
                if (oeResp.Price.ToString() == "0")
                {
                    Price = "MKT";
                }
                else
                {
                    // Segment F prices show four decimals and all others show two. For example,
                    // 123.5 appears as "123.5000" in segment F and "123.50" elsewhere.
                    if (oeResp.IntRespHeader.Segment.ToString() == "F")
                    {
                        Price = oeResp.Price.ToString("f4");
                    }
                    else
                    {
                        Price = oeResp.Price.ToString("f2");
                    }
                }

                // Segments D, F and G take the contract-detail path. It builds the descriptive
                // text from ContractDetails and Order_DetailsDrv and multiplies the Amount by the
                // contract's lot size.
                if (oeResp.IntRespHeader.Segment.ToString() == "D" || oeResp.IntRespHeader.Segment.ToString() == "F" || oeResp.IntRespHeader.Segment.ToString() == "G")
                {

                    // ContractDetails returns the contract text and hands back the lot size
                    // through its out parameter. That lot size replaces the default of 1 used in
                    // the Amount.
                    expirydate = ContractDetails(oeResp.OrderNum.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId),
                        clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId), out _dLotSize);
                    // The "1L" argument and the order's flags, trigger price, disclosed quantity
                    // and settlor are turned by Order_DetailsDrv into more text, which is appended
                    // after the contract text.
                    expirydate = expirydate + Order_DetailsDrv("1L", oeResp.OpenCloseFlg.ToString(), oeResp.CoverUncoverFlg.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.BookType), oeResp.GTCFlag.ToString(), oeResp.DayFlag.ToString(), oeResp.GoodTillDate.ToString(), oeResp.IOCFlag.ToString(), oeResp.MFFlag.ToString(), oeResp.MKTFlag.ToString(), oeResp.StopLossFlag.ToString(), oeResp.MITFlag.ToString(), oeResp.AONFlag.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.Settlor), oeResp.MinFillQty, oeResp.TriggerPrice, oeResp.DiscQty, oeResp.ProCLi.ToString(), oeResp.IntRespHeader.Segment.ToString().Trim());
                    switch (pStatus)
                    {
                        case "SENT TO EXCHANGE":
                            // Amount equals TotalQty times Price times lot size. For example,
                            // quantity 2 at price 100 with a lot size of 50 gives 10000.
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " : " + pBuyOrSell + expirydate + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price * _dLotSize) + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "MODIFIED":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER MODIFIED AND SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " : " + pBuyOrSell + expirydate + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price * _dLotSize) + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "CANCELLED":
                            // A cancellation shows TotalQtyRemaining as the quantity, while the
                            // Amount is still computed from TotalQty. The two numbers can
                            // therefore describe different quantities.
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER CANCELLATION SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " : " + pBuyOrSell + expirydate + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price * _dLotSize) + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "MODIFIED BUT NOT SENT":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER MODIFIED BUT NOT SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " : " + pBuyOrSell + expirydate + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price * _dLotSize) + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                    }

                }
                else
                {
                    // Non-derivative segments show the raw SecurityId instead of contract text.
                    // Their Amount is TotalQty times Price with no lot size.
                    switch (pStatus)
                    {
                        case "SENT TO EXCHANGE":
                            // Same message layout as the derivative branch, with " : Security: "
                            // and the id in place of the expiry text.
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " : " + pBuyOrSell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price) + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "MODIFIED":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER MODIFIED AND SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " : " + pBuyOrSell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price) + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "CANCELLED":
                            // As in the derivative branch, the cancellation quantity comes from
                            // TotalQtyRemaining and the Amount from TotalQty.
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER CANCELLATION SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " : " + pBuyOrSell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price) + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "MODIFIED BUT NOT SENT":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER MODIFIED BUT NOT SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString() + " : " + pBuyOrSell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price) + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                    }
                }

                // The clock-plus-offset table matches the spread overload for segments E, D and F.
                // Segment G adds MCX at slot 12 and NCDEX at slot 13.
                DateTime DtNow = DateTime.Now;
                string g = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                if (oeResp.IntRespHeader.Segment.ToString() == "E")
                {
                    if (g == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (g == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset).ToString(_timeStringFormat);
                    }
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "D")
                {
                    if (g == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (g == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset).ToString(_timeStringFormat);
                    }
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "F")
                {
                    if (g == "NSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[3].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (g == "BSE")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[7].ExchOffset).ToString(_timeStringFormat);
                    }
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "G")
                {
                    if (g == "MCX")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[12].ExchOffset).ToString(_timeStringFormat);
                    }
                    else if (g == "NCDEX")
                    {
                        clsBALCommon.gobjclsSystemMessages.Time = DtNow.AddSeconds(clsVariables.ExchUserDetail[13].ExchOffset).ToString(_timeStringFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log call passes the method name in the class-name position and leaves the
                // method-name argument empty, unlike the spread overloads.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "CreateMessage", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion Methods
    }
}
