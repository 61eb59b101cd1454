/*
 * Turns exchange order events into readable system-message text. Order_DetailsDrv and
 * Order_DetailsDrvAT turn an order's term flags, trigger price, disclosed quantity, minimum fill
 * and settlor into a detail string, and the AT variant adds trailing and book-profit parts.
 * CreateMessageOld takes an old-format order response and a status word, builds the derivative
 * (segments D and F) or equity wording, and writes the sentence into the shared
 * clsBALCommon.gobjclsSystemMessages.SysMessage. It then sets that object's Time from the response
 * timestamp. An unmatched status leaves SysMessage as it was, but Time is still updated.
 */
using System;
using System.Windows.Forms;

namespace RaldeVia.MiraVex {
    public partial class clsSystemMessages {
        /// <summary>
        /// Builds the detail suffix for a derivative order. The result is the order type,
        /// open/close and cover/uncover values and the book type text, each followed by a space,
        /// then the optional parts in a fixed order: trigger, GTC, a literal space, IOC, MKT, DQ,
        /// AON, DAY, MF and settlor. Each optional part is empty when its flag or value is unset.
        /// For example, GTCflg "1" with the other flags "0" and all numbers zero gives
        /// "&lt;type&gt; &lt;oc&gt; &lt;cu&gt; &lt;book&gt; GTC  ".
        /// </summary>
        public static string Order_DetailsDrv(string OrderType, string OpenClose, string CoverUncover, string bookTyp, string GTCflg, string Day, string gtdate, string IOCflg, string MFflg, string MKTflg, string SLflg, string MITflg, string AONflg, string ORD_SETTLER, long ORD_MIN_FILL_QTY, double TriggerPrice, long DisQty, string Cliid, string segment) {
            string GTC = string.Empty, IOC = string.Empty, GTD = string.Empty, MKT = string.Empty;
            string settlorD, Trig = string.Empty, disQtyStatus, MF;
            MFflg = "";
            SLflg = "";
            MITflg = "";
            AONflg = "";
            // A term flag adds its padded keyword only when it is exactly "1". An empty string or
            // any other value leaves the variable empty, so the outer check only skips setting a
            // value that is already empty.
            if ((GTCflg != "")) {
                if ((GTCflg == "1")) {
                    GTC = " GTC ";
                } else {
                    GTC = "";
                }
            }
            // The Day flag maps to " DAY " and is kept in the variable named GTD. It is placed
            // near the end of the result, after DQ, not beside GTC.
            if ((Day != "")) {
                if ((Day == "1")) {
                    GTD = " DAY ";
                } else {
                    GTD = "";
                }
            }
            if ((IOCflg != "")) {
                if ((IOCflg == "1")) {
                    IOC = " IOC ";
                } else {
                    IOC = "";
                }
            }
            if ((MKTflg != "")) {
                if ((MKTflg == "1")) {
                    MKT = " MKT ";
                } else {
                    MKT = "";
                }
            }
            // A nonzero minimum fill is shown with padding on both sides. For example, 100 gives "
            // MF: 100 ".
            if (ORD_MIN_FILL_QTY != 0) {
                MF = " MF: " + ORD_MIN_FILL_QTY.ToString() + " ";
            } else {
                MF = "";
            }
            // The trigger price uses two decimals in segment D and four in segment F. For example,
            // 12.3456 gives " TRG PR:Rs12.35" in D and " TRG PR:Rs12.3456" in F. Any other segment
            // keeps the empty initial value even when a trigger is set.
            if (TriggerPrice != 0) {
                if (segment == "D") {
                    Trig = " TRG PR:Rs" + TriggerPrice.ToString("f2");
                } else if (segment == "F") {
                    Trig = " TRG PR:Rs" + TriggerPrice.ToString("f4");
                }
            } else {
                Trig = "";
            }
            // The disclosed quantity has no leading space, so it follows the preceding part
            // directly. For example, 500 gives "DQ:500".
            if ((DisQty != 0)) {
                disQtyStatus = "DQ:" + DisQty.ToString();
            } else {
                disQtyStatus = "";
            }
            // A non-empty settlor is added as a padded CustId part at the end of the string.
            if ((ORD_SETTLER != "")) {
                settlorD = " CustId: " + ORD_SETTLER + " ";
            } else {
                settlorD = "";
            }
            // GTC is always followed by a literal space, even when GTC is empty. The result
            // therefore keeps a stable gap before the IOC and MKT parts.
            return OrderType + " " + OpenClose + " " + CoverUncover + " " + getBookType(bookTyp) + Trig + GTC + " " + IOC + MKT + disQtyStatus + AONflg + GTD + MF + settlorD;
        }
        /// <summary>
        /// Same formatting as Order_DetailsDrv, plus trailing price, trailing amount and book
        /// profit. These extra parts are used only when ATOrderType is 1, 2 or 3. For any other
        /// ATOrderType the output matches Order_DetailsDrv for the same inputs.
        /// </summary>
        public static string Order_DetailsDrvAT(string OrderType, string OpenClose, string CoverUncover, string bookTyp, string GTCflg, string Day, string gtdate, string IOCflg, string MFflg, string MKTflg, string SLflg, string MITflg, string AONflg, string ORD_SETTLER, long ORD_MIN_FILL_QTY, double TriggerPrice, long DisQty, string Cliid, string segment, double TrailPrice, double TrailAmt, double BookProfit, short ATOrderType, double TrailingOrderRefID) {
            string details;
            string GTC = string.Empty, IOC = string.Empty, GTD = string.Empty, MKT = string.Empty;
            string settlorD, Trig = string.Empty, disQtyStatus, MF, TrailPrc = string.Empty, TrilAmt = string.Empty, BkPro = "";
            MFflg = "";
            SLflg = "";
            MITflg = "";
            AONflg = "";
            if ((GTCflg != "")) {
                if ((GTCflg == "1")) {
                    GTC = " GTC ";
                } else {
                    GTC = "";
                }
            }
            if ((Day != "")) {
                if ((Day == "1")) {
                    GTD = " DAY ";
                } else {
                    GTD = "";
                }
            }
            if ((IOCflg != "")) {
                if ((IOCflg == "1")) {
                    IOC = " IOC ";
                } else {
                    IOC = "";
                }
            }
            if ((MKTflg != "")) {
                if ((MKTflg == "1")) {
                    MKT = " MKT ";
                } else {
                    MKT = "";
                }
            }
            if (ORD_MIN_FILL_QTY != 0) {
                MF = " MF: " + ORD_MIN_FILL_QTY.ToString() + " ";
            } else {
                MF = "";
            }
            if (TriggerPrice != 0) {
                if (segment == "D") {
                    Trig = " TRG PR:Rs" + TriggerPrice.ToString("f2");
                } else if (segment == "F") {
                    Trig = " TRG PR:Rs" + TriggerPrice.ToString("f4");
                }
            } else {
                Trig = "";
            }
            if ((DisQty != 0)) {
                disQtyStatus = "DQ:" + DisQty.ToString();
            } else {
                disQtyStatus = "";
            }
            if ((ORD_SETTLER != "")) {
                settlorD = " CustId: " + ORD_SETTLER + " ";
            } else {
                settlorD = "";
            }
            // The trailing price and trailing amount always use two decimals, whatever the
            // segment, unlike the trigger price. A zero value leaves its part empty.
            if ((TrailPrice != 0)) {
                TrailPrc = " TRL at PR:Rs" + TrailPrice.ToString("f2");
            }
            if ((TrailAmt != 0)) {
                TrilAmt = " TRL AMT:Rs" + TrailAmt.ToString("f2");
            }
            // A zero book profit gives the "  BP PR:NA" placeholder rather than an empty part.
            // Every AT-type result therefore carries a BP section.
            if ((BookProfit != 0)) {
                BkPro = " BP PR:Rs" + BookProfit.ToString("f2");
            } else {
                BkPro = "  BP PR:NA";
            }
            // The trailing and book-profit parts are placed right after the trigger price and
            // before the GTC part.
            if ((ATOrderType == 1 || ATOrderType == 2 || ATOrderType == 3)) {
                details = OrderType + " " + OpenClose + " " + CoverUncover + " " + getBookType(bookTyp) + Trig + TrailPrc + TrilAmt + BkPro + GTC + " " + IOC + MKT + disQtyStatus + AONflg + GTD + MF + settlorD;
            } else {
                details = OrderType + " " + OpenClose + " " + CoverUncover + " " + getBookType(bookTyp) + Trig + GTC + " " + IOC + MKT + disQtyStatus + AONflg + GTD + MF + settlorD;
            }
            return details;
        }
        /// <summary>
        /// Fills SysMessage and Time on the shared system-messages object for one order event.
        /// pStatus must match one of the case labels exactly, including case and spacing.
        /// Derivative segments get contract details and a lot-multiplied amount. Other segments get
        /// NSE or BSE equity details and an amount without a multiplier.
        /// </summary>
        public static void CreateMessageOld(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ORDER_OLD oeResp, string pStatus) {
            string orderType = string.Empty, orderDtls = string.Empty, nseOrderDtls = string.Empty, clientTypes = string.Empty, orderPrice = string.Empty;
            double qty = 1, tmpVal = 0;
            // BuyOrSell is compared through its text form. Any value other than 1 or 2 leaves
            // orderType empty in the message.
            if ((oeResp.BuyOrSell.ToString() == "1")) {
                orderType = "BUY";
            } else if (oeResp.BuyOrSell.ToString() == "2") {
                orderType = "SELL";
            }
            // The client type comes from the validation helper. A pro/cli value of 1 that was
            // classed as "NC" is shown as "CLI".
            clientTypes = clsBALCommon.gobjclsValidation.GetClientType(clsBALCommon.gobjclsFunction.getString(oeResp.ClientId));
            if ((oeResp.ProCLi == 1 && clientTypes == "NC")) {
                clientTypes = "CLI";
            }
            // The price is rounded through string formatting, four decimals for segment F and two
            // otherwise, then parsed back. tmpVal is used both for the market-order test and for
            // the amount. For example, 0.004 in segment D becomes "0.00", so tmpVal is 0 and the
            // price shows as "MKT".
            if ((oeResp.IntRespHeader.Segment.ToString() == "F")) {
                tmpVal = clsBALCommon.gobjclsFunction.ConvertToDouble(oeResp.Price.ToString("f4"));
            } else {
                tmpVal = clsBALCommon.gobjclsFunction.ConvertToDouble(oeResp.Price.ToString("f2"));
            }
            if (tmpVal == 0) {
                orderPrice = "MKT";
            } else if (oeResp.IntRespHeader.Segment.ToString() == "F") {
                orderPrice = oeResp.Price.ToString("f4");
            } else {
                orderPrice = oeResp.Price.ToString("f2");
            }
            // ContractDetails returns the contract text and sets qty through its out parameter.
            // qty multiplies every derivative amount. For example, TotalQty 2, tmpVal 101.5 and
            // qty 50 give "Amount Rs:10150".
            if ((oeResp.IntRespHeader.Segment.ToString() == "D" || oeResp.IntRespHeader.Segment.ToString() == "F")) {
                orderDtls = ContractDetails(oeResp.OrderNum.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId), out qty);
                // Zeros are passed for all AT arguments, so ATOrderType is 0 and the trailing and
                // book-profit parts never appear here. "1L" is always the leading token of the
                // details.
                orderDtls = orderDtls + clsSystemMessages.Order_DetailsDrvAT("1L", oeResp.OpenCloseFlg.ToString(), oeResp.CoverUncoverFlg.ToString(), oeResp.BookType.ToString(), oeResp.OrderTerms.GTCTerm.ToString(), oeResp.OrderTerms.DayTerm.ToString(), oeResp.GoodTillDate.ToString(), oeResp.OrderTerms.IOCTerm.ToString(), oeResp.OrderTerms.MFTerm.ToString(), oeResp.OrderTerms.Market.ToString(), oeResp.OrderTerms.StopLossTerm.ToString(), oeResp.OrderTerms.MITTerm.ToString(), oeResp.OrderTerms.AONTerm.ToString(), clsBALCommon.gobjclsFunction.getString(oeResp.Settlor), oeResp.MinFillQty, oeResp.TriggerPrice, oeResp.DiscQty, oeResp.ProCLi.ToString(), oeResp.IntRespHeader.Segment.ToString().Trim(), 0, 0, 0, 0, 0);
                // Each case writes the same layout with a different heading. A pStatus with no
                // case leaves the previous SysMessage untouched.
                switch (pStatus) {
                    case "FREEZE":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER FREEZE " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + orderDtls + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal * qty) + " : " + clientTypes + " : " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CONFIRMATION " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + orderDtls + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal * qty) + " : " + clientTypes + " : " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "REJECTED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER REJECTION " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + orderDtls + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal * qty) + " : " + clientTypes + " : " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "MODIFIED & CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER MODIFIED AND CONFIRMATION " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + orderDtls + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal * qty) + " : " + clientTypes + " : " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "CANCELLED":
                        // From here on, the derivative cases show TotalQtyRemaining as the
                        // quantity. The amount is still computed from TotalQty, so the two figures
                        // can describe different quantities.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CANCELLATION AND CONFIRM " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + orderDtls + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal * qty) + " : " + clientTypes + " : " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "MktToLimit":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "Exch Market Order converted to Limit Order:" + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + orderDtls + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal * qty) + " : " + clientTypes + " : " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "SLTriggered":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "Stop Loss Order Triggered: " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + orderDtls + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal * qty) + " : " + clientTypes + " : " + clsBALCommon.gobjclsFunction.getString(oeResp.ClientId);
                        break;
                }
            } else {
                // Equity details come from the NSE or BSE helper according to the exchange id. Any
                // other exchange leaves nseOrderDtls empty, and it is appended after the amount.
                if (clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) == "NSE") {
                    nseOrderDtls = Orders_EquityDetailsOld(oeResp);
                } else if (clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) == "BSE") {
                    nseOrderDtls = Orders_EquityBSEDetailsOld(oeResp);
                }
                switch (pStatus) {
                    case "FREEZE":
                        // Equity amounts are TotalQty times the rounded price, with no contract
                        // multiplier. For example, 10 at 250.50 gives 2505.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER FREEZE " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                        break;
                    case "CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CONFIRMATION " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                        break;
                    case "REJECTED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER REJECTION " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                        break;
                    case "MODIFIED & CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER MODIFIED AND CONFIRMATION " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                        break;
                    case "CANCELLED":
                        // Only BSE IOC cancellations take the cancelled quantity from ReplyText.
                        // All other cancellations use TotalQtyRemaining from the response.
                        if (oeResp.OrderTerms.IOCTerm.ToString() == "1" && clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) == "BSE") {
                            double QtyRem = 0;
                            // BSE IOC cancellations take the remaining quantity from the text
                            // before the first space of ReplyText, and the amount is computed from
                            // that quantity. If ReplyText has no space, the whole text is used.
                            string replyText = clsBALCommon.gobjclsFunction.getString(oeResp.ReplyText);
                            int spaceIdx = replyText.IndexOf(" ");
                            QtyRem = clsBALCommon.gobjclsFunction.ConvertToDouble(spaceIdx >= 0 ? replyText.Substring(0, spaceIdx) : replyText);
                            // GTCTerm is compared as a character here. A GTC order gets a heading
                            // without "EXCH", and that message starts with a space.
                            if (oeResp.OrderTerms.GTCTerm == '1') {
                                clsBALCommon.gobjclsSystemMessages.SysMessage = " ORDER CANCELLATION AND CONFIRM " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + QtyRem.ToString() + " :Amount Rs:" + Convert.ToString(QtyRem * tmpVal) + " " + nseOrderDtls;
                            } else {
                                clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CANCELLATION AND CONFIRM " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + QtyRem.ToString() + " :Amount Rs:" + Convert.ToString(QtyRem * tmpVal) + " " + nseOrderDtls;
                            }
                        } else {
                            // For non-IOC or NSE cancellations, the quantity shown is
                            // TotalQtyRemaining and the amount uses TotalQty.
                            if (oeResp.OrderTerms.GTCTerm == '1') {
                                clsBALCommon.gobjclsSystemMessages.SysMessage = " ORDER CANCELLATION AND CONFIRM " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                            } else {
                                clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CANCELLATION AND CONFIRM " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                            }
                        }
                        break;
                    case "MktToLimit":
                        // The converted-to-limit wording is used only when the Market term is '0'.
                        // Any other Market value gives confirmation wording under the same status.
                        if (oeResp.OrderTerms.Market == '0') {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "Exch Market Order converted to Limit Order: " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                        } else {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "Exch Order Confirmation:" + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                        }
                        break;
                    case "SLTriggered":
                        // Stop-loss triggers report the remaining quantity, with the amount again
                        // computed from TotalQty.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "Stop Loss Order Triggered: " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + clsBALCommon.gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                        break;
                    case "GTDt ORDERS BLOCKED":
                        // The GTDt blocked message leaves out the BSE exchange order number and
                        // shows only the internal order number in parentheses.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "GTDt Blocked Orders: " + orderType + " Exch: " + clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :(" + oeResp.OrderNum.ToString() + ") : Security: " + clsBALCommon.gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + orderPrice + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * tmpVal) + " " + nseOrderDtls;
                        break;
                }
            }
            DateTime _tempDate = default(DateTime);
            // The header timestamp is converted to date text by Convert_To_Date, parsed back and
            // re-rendered with _timeStringFormat. This runs for every call, whether or not pStatus
            // matched a case.
            clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(oeResp.IntRespHeader.TimeStamp));
            // If the text cannot be parsed, TryParse leaves _tempDate at DateTime.MinValue. That
            // value is then formatted into Time.
            DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out _tempDate);
            clsBALCommon.gobjclsSystemMessages.Time = _tempDate.ToString(_timeStringFormat);
        }
    }
}
