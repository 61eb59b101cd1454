/*
 * Builds the readable text of order system messages from exchange order structures and from order
 * rows in the database. CreateMessageOld is the entry point. It formats the side and the price,
 * and for segments D and F it gets contract text and a lot multiplier from ContractDetails. It
 * then builds a message chosen by the status string and writes it into the shared
 * clsBALCommon.gobjclsSystemMessages object, together with a Time taken from the local clock plus
 * a per-exchange offset. The Orders_* helpers each turn one ORDER or ORDER_OLD structure into a
 * suffix of order-term tags and client labels, and Order_Details does the same from the newest
 * DRV_ORDERS row for an order number. Every member is static and reads shared objects from
 * clsBALCommon and clsVariables.
 */
using System;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        // Function to generate online OE System Message
        public static void CreateMessageOld(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE_OLD oeResp, string pStatus)
        {
            // The result is not returned; it is written to SysMessage and Time on
            // clsBALCommon.gobjclsSystemMessages, so callers read those fields after the call. Any
            // exception is logged under this method's name and not rethrown, for example from the
            // contract lookup or from an ExchUserDetail index that does not exist. In that case
            // SysMessage may already hold the new text while Time still holds its earlier value.
            try
            {

                string strEquitydetails = string.Empty;
                string BuySell = string.Empty;
                string Price = string.Empty;
                // Starts at 1 so the amount is unscaled unless ContractDetails supplies a
                // multiplier. Only the segment D and F messages multiply by it.
                double multiplyFactor = 1;
                // The side can arrive as a numeric code or as a letter: "1" or "B" gives Buy, "2"
                // or "S" gives Sell. Any other value leaves BuySell empty, and the message then
                // runs straight from " : " into the contract or security text.
                if (clsBALCommon.gobjclsFunction.getString(oeResp.BuyOrSell) == "1" || clsBALCommon.gobjclsFunction.getString(oeResp.BuyOrSell) == "B")
                {
                    BuySell = "Buy";
                }
                else if (clsBALCommon.gobjclsFunction.getString(oeResp.BuyOrSell) == "2" || clsBALCommon.gobjclsFunction.getString(oeResp.BuyOrSell) == "S")
                {
                    BuySell = "Sell";
                }

                // A price whose string form is "0" is shown as MKT. Otherwise segment F gets four
                // decimals and every other segment gets two, e.g. 250.5 becomes "250.5000" in F
                // and "250.50" elsewhere. The Amount below still uses the raw Price, so a MKT
                // order shows an amount of 0.
                if (oeResp.Price.ToString() == "0")
                {
                    Price = "MKT";
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "F")
                {
                    Price = oeResp.Price.ToString("f4");
                }
                else
                {
                    Price = oeResp.Price.ToString("f2");
                }

                // Only segments D and F look up the contract master. The multiplier returned
                // through the out parameter scales every Amount in this branch.
                if (oeResp.IntRespHeader.Segment.ToString() == "D" || oeResp.IntRespHeader.Segment.ToString() == "F")
                {
                    // OrderNum is passed along, but ContractDetails builds its lookup only from
                    // the exchange id and the security id.
                    strEquitydetails = ContractDetails(oeResp.OrderNum.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId), out multiplyFactor);
                    // Appends the flag text from Order_DetailsDrv after the contract text. Every
                    // flag is passed as its string form, with "1L" as the first argument and the
                    // trimmed segment code last.
                    strEquitydetails = strEquitydetails + Order_DetailsDrv("1L", oeResp.OpenCloseFlg.ToString(), oeResp.CoverUncoverFlg.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.BookType), oeResp.GTCFlag.ToString(), oeResp.DayFlag.ToString(), oeResp.GoodTillDate.ToString(), oeResp.IOCFlag.ToString(), oeResp.MFFlag.ToString(), oeResp.MKTFlag.ToString(), oeResp.StopLossFlag.ToString(), oeResp.MITFlag.ToString(), oeResp.AONFlag.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.Settlor), oeResp.MinFillQty, oeResp.TriggerPrice, oeResp.DiscQty, oeResp.ProCLi.ToString(), oeResp.IntRespHeader.Segment.ToString().Trim());

                    // pStatus must exactly match one of the four uppercase strings. Any other
                    // value leaves SysMessage as an earlier call left it, while Time is still
                    // refreshed further down.
                    switch (pStatus)
                    {
                        case "SENT TO EXCHANGE":
                            // Amount is TotalQty × Price × multiplyFactor, turned into text with
                            // Convert.ToString. For example, 2 × 100 × 50 gives "10000". The
                            // Quantity field shows TotalQty.
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString()
                                 + " : " + BuySell + strEquitydetails + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price * multiplyFactor)
                                 + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "MODIFIED":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER MODIFIED AND SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString()
                                      + " : " + BuySell + strEquitydetails + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price * multiplyFactor)
                                      + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        // A cancellation reports TotalQtyRemaining as its Quantity. The Amount is
                        // still computed from TotalQty.
                        case "CANCELLED":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER CANCELLATION SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString()
                                      + " : " + BuySell + strEquitydetails + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price * multiplyFactor)
                                      + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        // Same layout as the MODIFIED text. Only the prefix differs, marking that
                        // the change did not go to the exchange.
                        case "MODIFIED BUT NOT SENT":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER MODIFIED BUT NOT SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString()
                                      + " : " + BuySell + strEquitydetails + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price * multiplyFactor)
                                      + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    // Segments other than D and F, including E and G, show the raw SecurityId
                    // instead of contract text and use an unscaled amount, e.g. 100 × 250.5 gives
                    // "25050".
                    switch (pStatus)
                    {
                        case "SENT TO EXCHANGE":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString()
                                 + " : " + BuySell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price)
                                 + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "MODIFIED":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER MODIFIED AND SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString()
                                      + " : " + BuySell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price)
                                      + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "CANCELLED":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER CANCELLATION SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString()
                                      + " : " + BuySell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price)
                                      + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        case "MODIFIED BUT NOT SENT":
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "ORDER MODIFIED BUT NOT SENT TO " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Internal Order number :" + oeResp.OrderNum.ToString()
                                      + " : " + BuySell + " : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount :" + Convert.ToString(oeResp.TotalQty * oeResp.Price)
                                      + " : ClientID: " + clsBALCommon.gobjclsFunction.getString(oeResp.clientid);
                            break;
                        default:
                            break;
                    }
                }

                // Time is the local clock plus ExchOffset seconds from one ExchUserDetail entry,
                // chosen by segment and exchange. E uses 0 for NSE and 4 for BSE, D uses 1 and 5,
                // F uses 3 and 7, and G uses 12 for MCX and 13 for NCDEX. Any other pair leaves
                // Time unchanged.
                DateTime currentTime = DateTime.Now;
                // The exchange id is read once and compared exactly and case-sensitively against
                // the names below.
                var exchgType = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);
                if (oeResp.IntRespHeader.Segment.ToString() == "E")
                {
                    if (exchgType == "NSE")
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset).ToString(_timeStringFormat);
                    else if (exchgType == "BSE")
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset).ToString(_timeStringFormat);
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "D")
                {
                    if (exchgType == "NSE")
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset).ToString(_timeStringFormat);
                    else if (exchgType == "BSE")
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset).ToString(_timeStringFormat);
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "F")
                {
                    if (exchgType == "NSE")
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[3].ExchOffset).ToString(_timeStringFormat);
                    else if (exchgType == "BSE")
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[7].ExchOffset).ToString(_timeStringFormat);
                }
                else if (oeResp.IntRespHeader.Segment.ToString() == "G")
                {
                    // Segment G is checked only against MCX and NCDEX; NSE and BSE orders in G get
                    // no Time update.
                    if (exchgType == "MCX")
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[12].ExchOffset).ToString(_timeStringFormat);
                    else if (exchgType == "NCDEX")
                        clsBALCommon.gobjclsSystemMessages.Time = currentTime.AddSeconds(clsVariables.ExchUserDetail[13].ExchOffset).ToString(_timeStringFormat);
                }
            }
            catch (Exception ex)
            {
                // Logged with Information criticality and red output under the method name.
                // Nothing is rethrown to the caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "CreateMessageOld", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Gets the contract Details
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="exch"></param>
        /// <param name="secId"></param>
        /// <param name="multiPlier"></param>
        /// <returns></returns>
        public static string ContractDetails(string orderNo, string exch, string secId, out double multiPlier)
        {
            // The result starts empty and is returned as is if the lookup fails before any text is
            // built.
            var sqlText = string.Empty;
            DataTable dtInfo;
            var strEquitydetails = string.Empty;
            // Set to 1 before the try, so the out value is always defined even when the query or
            // the parsing throws.
            multiPlier = 1;
            try
            {
                // Single quotes in the security id and exchange id are doubled so they fit inside
                // the SQL string literals; null inputs become empty strings. Only the first
                // matching row is used.
                sqlText = " Select instrument_name,symbol,expiry_date,strike_price,option_type,MULTIPLIER_FACTOR " +
                    " From security_exch_map " +
                    " where sem_smst_security_id = '" + (secId ?? string.Empty).Replace("'", "''") + "' and sem_exm_exch_id = '" + (exch ?? string.Empty).Replace("'", "''") + "'";
                dtInfo = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlText);
                // With no master row the text falls back to "Security: " plus the raw security id,
                // and the multiplier stays 1.
                if (dtInfo.Rows.Count == 0)
                {
                    strEquitydetails = "Security: " + secId;
                }
                else
                {
                    if (dtInfo.Rows[0]["instrument_name"].ToString().Trim() != null & dtInfo.Rows[0]["instrument_name"].ToString().Trim() != string.Empty)
                    { multiPlier = Convert.ToDouble(dtInfo.Rows[0]["MULTIPLIER_FACTOR"].ToString().Trim()); }
                    // coll_OPTIONS is looked up by the trimmed instrument name and yields a bool.
                    // True picks the option layout, which includes strike and option type.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[dtInfo.Rows[0]["instrument_name"].ToString().Trim()] == true)
                    {
                        var srikePrice = dtInfo.Rows[0]["strike_price"].ToString();
                        double sPrice;
                        // TryParse leaves sPrice at 0 when the strike column is empty or not
                        // numeric, so such a strike prints as "0.00" or "0.0000".
                        double.TryParse(dtInfo.Rows[0]["strike_price"].ToString(), out sPrice);
                        // The strike gets four decimals when GetSegment maps the instrument to
                        // "F", and two decimals otherwise, including when the instrument is absent
                        // from GetSegment. For example, 1500 becomes "1500.0000" or "1500.00".
                        if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(dtInfo.Rows[0]["instrument_name"].ToString().Trim()))
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[dtInfo.Rows[0]["instrument_name"].ToString().Trim()] == "F")
                            {
                                srikePrice = sPrice.ToString("f4");
                            }
                            else
                            {
                                srikePrice = sPrice.ToString("f2");
                            }
                        }
                        else
                        {
                            srikePrice = sPrice.ToString("f2");
                        }
                        // Option layout: " For  ", instrument, symbol, expiry as dd-MMM-yyyy,
                        // strike and option type, with two-space separators and a trailing space.
                        // DateTime.Parse uses the current culture, and an unparsable expiry throws
                        // into the catch, leaving the result empty.
                        strEquitydetails = " For  " + dtInfo.Rows[0]["instrument_name"].ToString() + "  " + dtInfo.Rows[0]["symbol"].ToString() + "  " +
                                           DateTime.Parse(dtInfo.Rows[0]["expiry_date"].ToString()).ToString("dd-MMM-yyyy") + "  " + (srikePrice) + "  " + dtInfo.Rows[0]["option_type"].ToString() + " ";
                    }
                    else if (dtInfo.Rows[0]["instrument_name"].ToString() == "EQUITY")
                    {
                        strEquitydetails = " For  " + dtInfo.Rows[0]["instrument_name"].ToString() + "  " + dtInfo.Rows[0]["symbol"].ToString() + "  ";
                    }
                    else
                    {
                        // Every other instrument gets instrument, symbol and expiry but no strike
                        // or option type. The same DateTime.Parse rule applies to the expiry.
                        strEquitydetails = " For  " + dtInfo.Rows[0]["instrument_name"].ToString() + "  " + dtInfo.Rows[0]["symbol"].ToString() + "  " +
                                          DateTime.Parse(dtInfo.Rows[0]["expiry_date"].ToString()).ToString("dd-MMM-yyyy") + " ";
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged under the method name. The method still returns whatever text was
                // assigned before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "ContractDetails", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return strEquitydetails;
        }

        /// <summary>
        /// Returns three parts joined in order: disclosed quantity, book-type and term tags, and
        /// the client label. For example, total 100, disclosed 20, BookType 1, DayTerm 1 and ProCLi
        /// 3 give " : Disclosed Qty: 20 : RL : DAY : Cust Id: &lt;settlor&gt; : FI:
        /// &lt;client&gt;".
        /// </summary>
        public static string Orders_EquityBSEDetails(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER oeResp)
        {
            string discQty = string.Empty;
            string bookType = string.Empty;
            string cltType = string.Empty;


            // The quantities are compared by their string forms. Disclosed quantity is shown only
            // when it differs from the total, so an order fully disclosed at 100 of 100 shows
            // nothing here.
            if (oeResp.TotalQty.ToString() != oeResp.DiscQty.ToString())
            {
                discQty = " : Disclosed Qty: " + oeResp.DiscQty.ToString();
            }
            else
            {
                discQty = "";
            }



            // Only BookType codes 1, 2, 3, 4, 5 and 7 produce a tag. Any other code leaves
            // bookType empty, so the result is just the disclosed-quantity and client parts.
            switch (oeResp.BookType.ToString())
            {
                case "1":// Regular order
                    bookType = " : RL";
                    // Term precedence for regular orders: DAY first, then GTC, then IOC, and SES
                    // when none of them is "1".
                    if (oeResp.OrderTerms.DayTerm.ToString() == "1")
                    {
                        bookType = bookType + " : DAY";
                    }
                    else
                    {
                        if (oeResp.OrderTerms.GTCTerm.ToString() == "1")
                        {
                            // A GTC order is tagged GTDt instead of GTC whenever the string form
                            // of GoodTillDate is not empty.
                            if (oeResp.GoodTillDate.ToString() != string.Empty)
                            {
                                bookType = bookType + " : GTDt";
                            }
                            else
                            {
                                bookType = bookType + " : GTC";
                            }
                        }
                        else
                        {
                            if (oeResp.OrderTerms.IOCTerm.ToString() == "1")
                            {
                                bookType = bookType + " : IOC";
                            }
                            else
                            {
                                bookType = bookType + " : SES";
                            }
                        }
                    }

                    break;
                case "2"://Stop Loss
                    bookType = " : ST";
                    // FOK is added only when MFTerm is "1", but " : IOC" is added in both cases,
                    // so the result is " : ST : FOK : IOC" or " : ST : IOC".
                    if (oeResp.OrderTerms.MFTerm.ToString() == "1")
                    {
                        bookType = bookType + " : FOK";
                    }
                    bookType = bookType + " : IOC";
                    break;
                case "3":// S: Stop Loss Limit
                    // The trigger price is printed with its default ToString, without fixed
                    // decimals. Stop-loss-limit orders then take DAY, GTC or SES, never IOC.
                    bookType = " : SL"; bookType = bookType + ": TRG Price : " + oeResp.TriggerPrice.ToString();
                    if (oeResp.OrderTerms.DayTerm.ToString() == "1")
                    {
                        bookType = bookType + " : DAY";
                    }
                    else
                    {
                        if (oeResp.OrderTerms.GTCTerm.ToString() == "1")
                        {
                            bookType = bookType + " : GTC";
                        }
                        else
                        {
                            bookType = bookType + " : SES";
                        }
                    }
                    break;
                case "4":
                    bookType = " : NT";
                    break;
                case "5":
                    bookType = " : OL";
                    // Code 5 adds DAY or GTC when set, and no term tag at all otherwise.
                    if (oeResp.OrderTerms.DayTerm.ToString() == "1")
                    {
                        bookType = bookType + " : DAY";
                    }
                    else
                    {
                        if (oeResp.OrderTerms.GTCTerm.ToString() == "1")
                        {
                            bookType = bookType + " : GTC";
                        }
                    }
                    break;
                case "7":
                    bookType = " : AU";
                    break;
            }

            // ProCLi "2" labels the order OWN with the settlor as customer. "3" shows both the
            // settlor and the ClientId as FI. Any other value shows only "CLI" with the ClientId.
            if (oeResp.ProCLi.ToString() == "2")
            {
                cltType = " : OWN : Cust Id: " + clsBALCommon.gobjclsFunction.getString(oeResp.Settlor);
            }
            else if (oeResp.ProCLi.ToString() == "3")
            {
                cltType = " : Cust Id: " + clsBALCommon.gobjclsFunction.getString(oeResp.Settlor) + " : FI: " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
            }
            else
            {
                cltType = " : CLI: " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
            }
            return discQty + bookType + cltType;
        }
        /// <summary>
        /// Same logic, line for line, as Orders_EquityBSEDetails but over the ORDER_OLD structure,
        /// so identical field values give identical text.
        /// </summary>
        public static string Orders_EquityBSEDetailsOld(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER_OLD oeResp)
        {
            string discQty = string.Empty;
            string bookType = string.Empty;
            string cltType = string.Empty;


            if (oeResp.TotalQty.ToString() != oeResp.DiscQty.ToString())
            {
                discQty = " : Disclosed Qty: " + oeResp.DiscQty.ToString();
            }
            else
            {
                discQty = "";
            }



            switch (oeResp.BookType.ToString())
            {
                case "1":// Regular order
                    bookType = " : RL";
                    if (oeResp.OrderTerms.DayTerm.ToString() == "1")
                    {
                        bookType = bookType + " : DAY";
                    }
                    else
                    {
                        if (oeResp.OrderTerms.GTCTerm.ToString() == "1")
                        {
                            if (oeResp.GoodTillDate.ToString() != string.Empty)
                            {
                                bookType = bookType + " : GTDt";
                            }
                            else
                            {
                                bookType = bookType + " : GTC";
                            }
                        }
                        else
                        {
                            if (oeResp.OrderTerms.IOCTerm.ToString() == "1")
                            {
                                bookType = bookType + " : IOC";
                            }
                            else
                            {
                                bookType = bookType + " : SES";
                            }
                        }
                    }

                    break;
                case "2"://Stop Loss
                    bookType = " : ST";
                    if (oeResp.OrderTerms.MFTerm.ToString() == "1")
                    {
                        bookType = bookType + " : FOK";
                    }
                    bookType = bookType + " : IOC";
                    break;
                case "3":// S: Stop Loss Limit
                    bookType = " : SL"; bookType = bookType + ": TRG Price : " + oeResp.TriggerPrice.ToString();
                    if (oeResp.OrderTerms.DayTerm.ToString() == "1")
                    {
                        bookType = bookType + " : DAY";
                    }
                    else
                    {
                        if (oeResp.OrderTerms.GTCTerm.ToString() == "1")
                        {
                            bookType = bookType + " : GTC";
                        }
                        else
                        {
                            bookType = bookType + " : SES";
                        }
                    }
                    break;
                case "4":
                    bookType = " : NT";
                    break;
                case "5":
                    bookType = " : OL";
                    if (oeResp.OrderTerms.DayTerm.ToString() == "1")
                    {
                        bookType = bookType + " : DAY";
                    }
                    else
                    {
                        if (oeResp.OrderTerms.GTCTerm.ToString() == "1")
                        {
                            bookType = bookType + " : GTC";
                        }
                    }
                    break;
                case "7":
                    bookType = " : AU";
                    break;
            }

            if (oeResp.ProCLi.ToString() == "2")
            {
                cltType = " : OWN : Cust Id: " + clsBALCommon.gobjclsFunction.getString(oeResp.Settlor);
            }
            else if (oeResp.ProCLi.ToString() == "3")
            {
                cltType = " : Cust Id: " + clsBALCommon.gobjclsFunction.getString(oeResp.Settlor) + " : FI: " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
            }
            else
            {
                cltType = " : CLI: " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
            }
            return discQty + bookType + cltType;
        }

        /// <summary>
        /// Builds a space-prefixed tag string: the getBookType text followed by order-term tags and
        /// the client label. Each tag is empty unless its flag is "1" or its value is non-zero.
        /// Which extra tags appear depends on the book type and on ATOrderType.
        /// </summary>
        public static string Orders_EquityDetails(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER oeResp)
        {
            string strEquitydetails = string.Empty;
            string bookType = string.Empty;
            string discQty = string.Empty;
            string timeCdtn = string.Empty;
            string mktProt = string.Empty;
            string IOC = string.Empty;
            string Min_fil_qty = string.Empty;
            string grs_delivery = string.Empty;
            string ClrlInst = string.Empty;
            string position = string.Empty;
            string MKTType = string.Empty;
            string MitType = string.Empty;
            string TrailSLPrice = string.Empty;
            string TrailAmt = string.Empty;
            string BookProfit = string.Empty;

            // GTCTerm "1" gives " GTDt " when GoodTillDate's string form is not empty and " GTC "
            // otherwise. Any other value clears the tag.
            if (oeResp.OrderTerms.GTCTerm.ToString() != "")
            {
                if (oeResp.OrderTerms.GTCTerm.ToString() == "1")
                {
                    if (oeResp.GoodTillDate.ToString() != string.Empty)
                    {
                        bookType = " GTDt ";
                    }
                    else
                    {
                        bookType = " GTC ";
                    }
                }
                else
                {
                    bookType = "";
                }
            }
            if (oeResp.OrderTerms.DayTerm.ToString() != "")
            {
                if (oeResp.OrderTerms.DayTerm.ToString() == "1")
                {
                    timeCdtn = " DAY ";
                }
                else
                {
                    timeCdtn = "";
                }
            }
            if (oeResp.OrderTerms.IOCTerm.ToString() != "")
            {
                if (oeResp.OrderTerms.IOCTerm.ToString() == "1")
                {
                    IOC = " IOC ";
                }
                else
                {
                    IOC = "";
                }
            }
            // mktProt is reset to empty here and not assigned again, so it adds nothing to the
            // output.
            mktProt = "";
            if (oeResp.OrderTerms.Market.ToString() != "")
            {
                if (oeResp.OrderTerms.Market.ToString() == "1")
                {
                    MKTType = " MKT ";
                }
                else
                {
                    MKTType = "";
                }
            }
            // The min-fill tag, e.g. " MF: 50 ", is built here but used only in the single-leg,
            // non-SL output.
            if (oeResp.MinFillQty != 0)
            {
                Min_fil_qty = (" MF: " + oeResp.MinFillQty.ToString() + " ");
            }
            else
            {
                Min_fil_qty = "";
            }
            string Trigger = string.Empty;
            // The trigger price is formatted to two decimals with an "Rs" prefix, e.g. 99.5 gives
            // " TRG PR:Rs99.50".
            if (oeResp.TriggerPrice != 0)
            {
                Trigger = " TRG PR:Rs" + oeResp.TriggerPrice.ToString("f2");
            }
            else { Trigger = ""; }
            // "DQ:n" has no leading space, so it runs straight on from the previous tag, e.g. "
            // MKT DQ:20".
            if (oeResp.DiscQty != 0)
            {
                discQty = ("DQ:" + oeResp.DiscQty.ToString());
            }
            else
            {
                discQty = "";
            }
            string Sttler = string.Empty;
            if (clsBALCommon.gobjclsFunction.getString(oeResp.Settlor) != "")
            {
                string setler = clsBALCommon.gobjclsFunction.getString(oeResp.Settlor);
                Sttler = (" CustId: " + setler + " ");
            }
            else
            {
                Sttler = "";
            }
            string client = string.Empty;
            // ProCLi 2 gives " : PRO". Otherwise the label comes from GetClientType for the
            // ClientId, with "NC" shown as "CLI", e.g. " : CLI: <client>". GetClientType is called
            // a second time when the first result is not "NC".
            if (oeResp.ProCLi == 2) { client = " : PRO"; }
            else
            {
                string clientType;
                if (clsBALCommon.gobjclsValidation.GetClientType(clsBALCommon.gobjclsFunction.getString(oeResp.ClientId)) == "NC")
                {
                    clientType = "CLI";
                }
                else
                {
                    clientType = clsBALCommon.gobjclsValidation.GetClientType(clsBALCommon.gobjclsFunction.getString(oeResp.ClientId));
                }
                client = ((" : " + clientType + ": " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId)));
            }
            // The trailing stop price and trailing amount appear only when non-zero. Book profit
            // shows "  BP PR:NA" when zero. These three tags are used only for two-, three- and
            // four-leg orders.
            if (oeResp.TrailPrice != 0) { TrailSLPrice = " TRL at PR:Rs" + oeResp.TrailPrice.ToString("f2"); }
            if (oeResp.TrailAmt != 0) { TrailAmt = " TRL AMT:Rs" + oeResp.TrailAmt.ToString("f2"); }
            if (oeResp.BookProfit != 0)
            {
                BookProfit = " BP PR:Rs" + oeResp.BookProfit.ToString("f2");
            }
            else
            {
                BookProfit = "  BP PR:NA";
            }

            // Multi-leg ATOrderType values get the trail and book-profit tags in both the SL and
            // non-SL branches. Single-leg orders differ only in that non-SL orders add the
            // min-fill tag before CustId. For example, a single-leg non-SL order with only DayTerm
            // set yields " ", the book-type text, " ", " DAY " and the client label.
            if (getBookType(oeResp.BookType.ToString()) == "SL")
            {
                if (oeResp.ATOrderType == (int)clsConstantsEnums.enumOrderTypes.TwoLegOrder || oeResp.ATOrderType == (int)clsConstantsEnums.enumOrderTypes.FourLegOrder || oeResp.ATOrderType == (int)clsConstantsEnums.enumOrderTypes.ThreeLegOrder)
                {
                    strEquitydetails = strEquitydetails + " " + getBookType(oeResp.BookType.ToString()) + Trigger + TrailSLPrice + TrailAmt + BookProfit + bookType
                                                  + " " + IOC + position + MitType + MKTType + mktProt + discQty + grs_delivery + ClrlInst
                                                  + timeCdtn + Sttler + client;
                }
                else
                {
                    strEquitydetails = strEquitydetails + " " + getBookType(oeResp.BookType.ToString()) + Trigger + bookType
                                                 + " " + IOC + position + MitType + MKTType + mktProt + discQty + grs_delivery + ClrlInst
                                                 + timeCdtn + Sttler + client;
                }
            }
            else
            {
                if (oeResp.ATOrderType == (int)clsConstantsEnums.enumOrderTypes.TwoLegOrder || oeResp.ATOrderType == (int)clsConstantsEnums.enumOrderTypes.FourLegOrder || oeResp.ATOrderType == (int)clsConstantsEnums.enumOrderTypes.ThreeLegOrder)
                {
                    strEquitydetails = strEquitydetails + " " + getBookType(oeResp.BookType.ToString()) + Trigger + TrailSLPrice + TrailAmt + BookProfit + bookType
                                                  + " " + IOC + position + MitType + MKTType + mktProt + discQty + grs_delivery + ClrlInst
                                                  + timeCdtn + Sttler + client;
                }
                else
                {
                    strEquitydetails = strEquitydetails + " " + getBookType(oeResp.BookType.ToString()) + Trigger + bookType
                                               + " " + IOC + position + MitType + MKTType + mktProt + discQty + grs_delivery + ClrlInst
                                               + timeCdtn + Min_fil_qty + Sttler + client;
                }
            }

            return strEquitydetails;
        }

        /// <summary>
        /// Mirrors the single-leg path of Orders_EquityDetails for ORDER_OLD. It has no trail,
        /// book-profit or ATOrderType handling.
        /// </summary>
        public static string Orders_EquityDetailsOld(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER_OLD oeResp)
        {
            string strEquitydetails = string.Empty;
            string bookType = string.Empty;
            string discQty = string.Empty;
            string timeCdtn = string.Empty;
            string mktProt = string.Empty;
            string IOC = string.Empty;
            string Min_fil_qty = string.Empty;
            string grs_delivery = string.Empty;
            string ClrlInst = string.Empty;
            string position = string.Empty;
            string MKTType = string.Empty;
            string MitType = string.Empty;

            if (oeResp.OrderTerms.GTCTerm.ToString() != "")
            {
                if (oeResp.OrderTerms.GTCTerm.ToString() == "1")
                {
                    if (oeResp.GoodTillDate.ToString() != string.Empty)
                    {
                        bookType = " GTDt ";
                    }
                    else
                    {
                        bookType = " GTC ";
                    }
                }
                else
                {
                    bookType = "";
                }
            }
            if (oeResp.OrderTerms.DayTerm.ToString() != "")
            {
                if (oeResp.OrderTerms.DayTerm.ToString() == "1")
                {
                    timeCdtn = " DAY ";
                }
                else
                {
                    timeCdtn = "";
                }
            }
            if (oeResp.OrderTerms.IOCTerm.ToString() != "")
            {
                if (oeResp.OrderTerms.IOCTerm.ToString() == "1")
                {
                    IOC = " IOC ";
                }
                else
                {
                    IOC = "";
                }
            }
            mktProt = "";
            if (oeResp.OrderTerms.Market.ToString() != "")
            {
                if (oeResp.OrderTerms.Market.ToString() == "1")
                {
                    MKTType = " MKT ";
                }
                else
                {
                    MKTType = "";
                }
            }
            if (oeResp.MinFillQty != 0)
            {
                Min_fil_qty = (" MF: " + oeResp.MinFillQty.ToString() + " ");
            }
            else
            {
                Min_fil_qty = "";
            }
            string Trigger = string.Empty;
            if (oeResp.TriggerPrice != 0)
            {
                Trigger = " TRG PR:Rs" + oeResp.TriggerPrice.ToString("f2");
            }
            else { Trigger = ""; }
            if (oeResp.DiscQty != 0)
            {
                discQty = ("DQ:" + oeResp.DiscQty.ToString());
            }
            else
            {
                discQty = "";
            }
            string Sttler = string.Empty;
            if (clsBALCommon.gobjclsFunction.getString(oeResp.Settlor) != "")
            {
                string setler = clsBALCommon.gobjclsFunction.getString(oeResp.Settlor);
                Sttler = (" CustId: " + setler + " ");
            }
            else
            {
                Sttler = "";
            }
            string client = string.Empty;
            if (oeResp.ProCLi == 2) { client = " : PRO"; }
            else
            {
                string clientType;
                if (clsBALCommon.gobjclsValidation.GetClientType(clsBALCommon.gobjclsFunction.getString(oeResp.ClientId)) == "NC")
                {
                    clientType = "CLI";
                }
                else
                {
                    clientType = clsBALCommon.gobjclsValidation.GetClientType(clsBALCommon.gobjclsFunction.getString(oeResp.ClientId));
                }
                client = ((" : " + clientType + ": " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId)));
            }
            // The SL branch omits the min-fill tag; apart from that the two branches build the
            // same text.
            if (getBookType(oeResp.BookType.ToString()) == "SL")
            {
                strEquitydetails = strEquitydetails + " " + getBookType(oeResp.BookType.ToString()) + Trigger + bookType
                                                  + " " + IOC + position + MitType + MKTType + mktProt + discQty + grs_delivery + ClrlInst
                                                  + timeCdtn + Sttler + client;
            }
            else
            {
                strEquitydetails = strEquitydetails + " " + getBookType(oeResp.BookType.ToString()) + Trigger + bookType
                                               + " " + IOC + position + MitType + MKTType + mktProt + discQty + grs_delivery + ClrlInst
                                               + timeCdtn + Min_fil_qty + Sttler + client;
            }

            return strEquitydetails;
        }

        /// <summary>
        /// Function to generate Order details for TWS System Message 
        /// </summary>
        /// <param name="Exch"></param>
        /// <param name="OrderNo"></param>
        /// <param name="SpreadFlag"></param>
        /// <returns></returns>
        public static string Order_Details(string Exch, double OrderNo, bool SpreadFlag)
        {
            string strOrder_Details = string.Empty;
            string strEquitydetails = string.Empty;
            string timeCdtn = string.Empty;
            string mktProt = string.Empty;
            string IOC = string.Empty;
            string Min_fil_qty = string.Empty;
            string grs_delivery = string.Empty;
            string ClrlInst = string.Empty;
            string MKTType = string.Empty;
            string GTDt = string.Empty;
            string GTD_GTM = string.Empty;
            string discQty = string.Empty;
            string Sttler = string.Empty;
            // Selects the DRV_ORDERS row with the highest Ord_serial_no for this order number, so
            // the text reflects the order's latest version. OrderNo is written into the SQL in its
            // default string form.
            string sqlOrderdetails = @" SELECT ORD_ORDER_TYPE,ORD_OPEN_CLOSE,ORD_SERIAL_NO,ORD_COVER_UNCOVER,ORD_BTM_BOOK_TYPE,ORD_TRIGGER_PRICE,ORD_GTC_FLG,ORD_IOC_FLG,ORD_DAY_FLG,ORD_MIN_FILL_FLG,ORD_MKT_FLG,ORD_STOP_LOSS_FLG,ORD_MIT_FLG,ORD_AON_FLG,ORD_GOOD_TILL_DAYS,ORD_GOOD_TILL_DATE,ORD_CLIENT_ID,ORD_QTY_DISC,ORD_MIN_FILL_QTY,ORD_PRO_CLIENT,ORD_COUNTER_BROKER_CODE,ORD_SETTLER FROM DRV_ORDERS WHERE ORD_ORDER_NO = " + OrderNo + " And Ord_serial_no = (select max(Ord_serial_no) from drv_orders where Ord_order_no=" + OrderNo + " )";
            DataTable dtOrd_Details = clsBALCommon.gobjclsFunction.ExecuteReader(sqlOrderdetails);
            // A null or empty result skips all formatting, and the method returns an empty string.
            if (dtOrd_Details != null && dtOrd_Details.Rows.Count > 0)
            {

                // GTC flag "1" gives " GTC ". Unlike the structure-based helpers, there is no GTDt
                // substitution here.
                if (dtOrd_Details.Rows[0]["ORD_GTC_FLG"].ToString() != "")
                {
                    if (dtOrd_Details.Rows[0]["ORD_GTC_FLG"].ToString() == "1")
                    {
                        strEquitydetails = " GTC ";
                    }
                    else
                    {
                        strEquitydetails = "";
                    }
                }

                // A good-till date is shown, as " GTDt:<value> ", only when the DAY flag is
                // present but not "1" and the date column is not empty.
                if (dtOrd_Details.Rows[0]["ORD_DAY_FLG"].ToString() != "")
                {
                    if (dtOrd_Details.Rows[0]["ORD_DAY_FLG"].ToString() == "1")
                    {
                        timeCdtn = " DAY ";
                    }
                    else
                    {
                        timeCdtn = "";
                        if (dtOrd_Details.Rows[0]["ORD_GOOD_TILL_DATE"].ToString() != "")
                        { GTDt = " GTDt:" + dtOrd_Details.Rows[0]["ORD_GOOD_TILL_DATE"].ToString() + " "; GTD_GTM = ""; }
                        else
                        { GTDt = ""; }
                    }
                }
                // Good-till days are shown only when the column is neither empty nor the exact
                // text "0", e.g. " GTDays : 5".
                if (dtOrd_Details.Rows[0]["ORD_GOOD_TILL_DAYS"].ToString() != "" && dtOrd_Details.Rows[0]["ORD_GOOD_TILL_DAYS"].ToString() != "0")
                {
                    GTD_GTM = " GTDays : " + dtOrd_Details.Rows[0]["ORD_GOOD_TILL_DAYS"].ToString();
                }
                else
                {
                    GTD_GTM = "";
                }

                if (dtOrd_Details.Rows[0]["ORD_IOC_FLG"].ToString() != "")
                {
                    if (dtOrd_Details.Rows[0]["ORD_IOC_FLG"].ToString() == "1")
                    {
                        IOC = " IOC ";
                    }
                    else
                    {
                        IOC = "";
                    }
                }


                mktProt = "";
                if (dtOrd_Details.Rows[0]["ORD_MKT_FLG"].ToString() != "")
                {
                    if (dtOrd_Details.Rows[0]["ORD_MKT_FLG"].ToString() == "1")
                    {
                        MKTType = " MKT ";
                    }
                    else
                    {
                        MKTType = "";
                    }
                }

                // For min fill, trigger and disclosed quantity, only an empty value or the exact
                // text "0" suppresses the tag; any other stored text is printed as it is.
                if (dtOrd_Details.Rows[0]["ORD_MIN_FILL_QTY"].ToString() != "0" && dtOrd_Details.Rows[0]["ORD_MIN_FILL_QTY"].ToString() != "")
                {
                    Min_fil_qty = (" MF: " + dtOrd_Details.Rows[0]["ORD_MIN_FILL_QTY"].ToString() + " ");
                }
                else
                {
                    Min_fil_qty = "";
                }

                string Trigger = string.Empty;
                if (dtOrd_Details.Rows[0]["ORD_TRIGGER_PRICE"].ToString() != "0" && dtOrd_Details.Rows[0]["ORD_TRIGGER_PRICE"].ToString() != "")
                {
                    // The trigger is printed in its stored text form without fixed-decimal
                    // formatting, unlike the "f2" tags in Orders_EquityDetails.
                    Trigger = " TRG PR:Rs" + dtOrd_Details.Rows[0]["ORD_TRIGGER_PRICE"].ToString();
                }
                else { Trigger = ""; }

                if (dtOrd_Details.Rows[0]["ORD_QTY_DISC"].ToString() != "0" && dtOrd_Details.Rows[0]["ORD_QTY_DISC"].ToString() != "")
                {
                    discQty = ("DQ:" + dtOrd_Details.Rows[0]["ORD_QTY_DISC"].ToString());
                }
                else
                {
                    discQty = "";
                }
                // A non-empty settler column becomes " CustId: <settler> "; otherwise the tag is
                // empty.
                if (dtOrd_Details.Rows[0]["ORD_SETTLER"].ToString() != "")
                {
                    string setler = dtOrd_Details.Rows[0]["ORD_SETTLER"].ToString();
                    Sttler = (" CustId: " + setler + " ");
                }

                else
                {
                    Sttler = "";
                }


                // The text starts with the raw ORD_BTM_BOOK_TYPE value, followed in order by
                // trigger, GTC, a space, IOC, MKT, DQ, DAY, good-till days, good-till date, min
                // fill and CustId. No client label is included.
                strOrder_Details = dtOrd_Details.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString() + Trigger + strEquitydetails + " " + IOC + mktProt + MKTType + discQty + grs_delivery + ClrlInst
                                                   + timeCdtn + GTD_GTM + GTDt + Min_fil_qty + Sttler;

            }


            // Empty when no order row was found; otherwise the composed tag string.
            return strOrder_Details;
        }


    }
}
