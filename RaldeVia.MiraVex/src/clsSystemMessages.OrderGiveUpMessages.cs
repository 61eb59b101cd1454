/*
 * Builds the readable text and time of a system message from an exchange order response or a
 * give-up trade confirmation. Neither overload returns anything; both write SysMessage and Time on
 * the shared gobjclsSystemMessages object. The ORDER overload works out a side label, a
 * client-type label and a price string, then picks a layout by segment. Segments D, F and G get
 * contract details plus derivative order details, and their amount is scaled by lot size. Other
 * segments get an exchange-specific equity suffix and no lot scaling. If no case matches the
 * status or transcode, SysMessage keeps its previous value, but Time is still replaced.
 */
#region clsSysMesages
using System;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsBALCommon;


namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        //Create system message for orders generated from TWS
        public static void CreateMessage(ORDER oeResp, string pStatus)
        {
            // Stays 1 unless the derivative branch fills it through the out parameter of
            // ContractDetails, so equity amounts are never scaled by it.
            double LotSize = 1;
            string ContractDetail = string.Empty;

            string Side = string.Empty;
            // BuyOrSell is compared through its string form. Any value other than "1" or "2"
            // leaves Side empty, and the message then carries a blank side.
            if (oeResp.BuyOrSell.ToString() == "1")
            {
                Side = "BUY";
            }
            else if (oeResp.BuyOrSell.ToString() == "2")
            {
                Side = "SELL";
            }

            string Client;                      //Client Type

            // The client-type label comes from the validation lookup keyed on the client id
            // string, and it is printed as-is in derivative messages.
            Client = gobjclsValidation.GetClientType(gobjclsFunction.getString(oeResp.ClientId));
         

            // A response flagged ProCLi 1 whose lookup returned "NC" is relabelled "CLI", so such
            // orders read as client orders.
            if (oeResp.ProCLi == 1 && Client == "NC")
            {
                Client = "CLI";
            }
            
            string strTmpPrice;

            // Segment F prices are rounded to four decimals and all others to two. The result is
            // converted to a number and back to a string. This string serves both as the
            // market-order test below and as the price multiplier in every amount.
            if (oeResp.IntRespHeader.Segment.ToString() == "F")
            {
                strTmpPrice = gobjclsFunction.ConvertToDouble(oeResp.Price.ToString("f4")).ToString();
            }
            else
            {
                strTmpPrice = gobjclsFunction.ConvertToDouble(oeResp.Price.ToString("f2")).ToString();
            }
            string Price;

            // When the round-tripped price is "0", the order is shown as MKT. Every amount built
            // from strTmpPrice is then 0.
            if (strTmpPrice == "0")
            {
                Price = "MKT";
            }
            else if (oeResp.IntRespHeader.Segment.ToString() == "F")
            {
                // The shown price uses the formatted text directly, so trailing zeros are kept.
                // For example, 101.5 in segment F shows "101.5000", while strTmpPrice holds the
                // converted value used for the amount.
                Price = oeResp.Price.ToString("f4");
            }
            else
            {
                Price = oeResp.Price.ToString("f2");
            }

            // Segments D, F and G take the derivative layout, where contract text and lot size
            // come from ContractDetails. Every other segment falls through to the equity layout
            // below.
            if (oeResp.IntRespHeader.Segment.ToString() == "D" || oeResp.IntRespHeader.Segment.ToString() == "F" || oeResp.IntRespHeader.Segment.ToString() == "G")
            {
                // Returns the contract description text and, through the out parameter, the lot
                // size that multiplies each amount in the switch below.
                ContractDetail = ContractDetails(oeResp.OrderNum.ToString(), gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId), gobjclsFunction.getString(oeResp.SecurityId),out LotSize);

                // Appends the derivative order-detail text, with "1L" as its first argument and
                // the full set of order terms, trigger, disclosed, trailing and profit fields, so
                // derivative messages carry all order attributes after the contract text.
                ContractDetail += Order_DetailsDrvAT("1L", oeResp.OpenCloseFlg.ToString(), oeResp.CoverUncoverFlg.ToString(),
                     oeResp.BookType.ToString(), oeResp.OrderTerms.GTCTerm.ToString(), oeResp.OrderTerms.DayTerm.ToString(),
                     oeResp.GoodTillDate.ToString(), oeResp.OrderTerms.IOCTerm.ToString(), oeResp.OrderTerms.MFTerm.ToString(),
                     oeResp.OrderTerms.Market.ToString(), oeResp.OrderTerms.StopLossTerm.ToString(), oeResp.OrderTerms.MITTerm.ToString(),
                     oeResp.OrderTerms.AONTerm.ToString(), gobjclsFunction.getString(oeResp.Settlor), oeResp.MinFillQty,
                     oeResp.TriggerPrice, oeResp.DiscQty, oeResp.ProCLi.ToString(), oeResp.IntRespHeader.Segment.ToString().Trim(), oeResp.TrailPrice, oeResp.TrailAmt, oeResp.BookProfit, oeResp.ATOrderType, oeResp.TrailingOrderRefID);

                // The status string picks the message prefix. Any other value assigns nothing, and
                // the previous SysMessage stays.
                switch (pStatus)
                {
                    case "FREEZE":
                        // Amount is TotalQty × price × LotSize. For example, 2 lots at 100.25 with
                        // a lot size of 50 gives 10025.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER FREEZE " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + ContractDetail + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice) * LotSize) + " : " + Client + " : " + gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CONFIRMATION " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + ContractDetail + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice) * LotSize) + " : " + Client + " : " + gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "REJECTED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER REJECTION " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + ContractDetail + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice) * LotSize) + " : " + Client + " : " + gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "MODIFIED & CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER MODIFIED AND CONFIRMATION " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + ContractDetail + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice) * LotSize) + " : " + Client + " : " + gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "CANCELLED":
                        // For a cancellation, the quantity shown is TotalQtyRemaining, while the
                        // amount is still computed from TotalQty.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CANCELLATION AND CONFIRM " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + ContractDetail + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice) * LotSize) + " : " + Client + " : " + gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "MktToLimit":
                        // Uses the same remaining-quantity display as cancellation, with the
                        // amount built from TotalQty × price × LotSize.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "Exch Market Order converted to Limit Order:" + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + ContractDetail + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice) * LotSize) + " : " + Client + " : " + gobjclsFunction.getString(oeResp.ClientId);
                        break;
                    case "SLTriggered":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "Stop Loss Order Triggered: " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ")" + ContractDetail + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice) * LotSize) + " : " + Client + " : " + gobjclsFunction.getString(oeResp.ClientId);
                        break;
                }
            }
            else
            {
                // This local shadows the ContractDetails method within this branch. It stays empty
                // for any exchange other than NSE, MCX or BSE, so those messages end with a bare
                // space.
                string ContractDetails=string.Empty ;
                if (gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) == "NSE")
                {
                    // NSE and MCX share the same equity detail builder, which takes the whole
                    // response.
                    ContractDetails = Orders_EquityDetails(oeResp);
                }
                else if (gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) == "MCX")
                {
                    ContractDetails = Orders_EquityDetails(oeResp);
                }
                else if (gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) == "BSE")
                {
                    // BSE has its own detail builder.
                    ContractDetails = Orders_EquityBSEDetails(oeResp);
                }
                // The equity switch adds a "GTDt ORDERS BLOCKED" case that the derivative switch
                // lacks. No lot size enters any amount here.
                switch (pStatus)
                {
                    case "FREEZE":
                        // Amount is TotalQty × price. For example, 10 shares at 250.5 gives 2505.
                        // The equity suffix goes at the end rather than after the order number.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER FREEZE " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                        break;
                    case "CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CONFIRMATION " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                        break;
                    case "REJECTED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER REJECTION " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                        break;
                    case "MODIFIED & CONFIRMED":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER MODIFIED AND CONFIRMATION " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQty.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                        break;
                    case "CANCELLED":
                        if (oeResp.OrderTerms.IOCTerm.ToString() == "1" && gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) == "BSE")
                        {
                            // For a BSE IOC cancellation, the quantity is the leading text of
                            // ReplyText, up to the first space (the whole text if it has none). That
                            // same quantity also drives the amount here, instead of TotalQty.
                            string replyText = gobjclsFunction.getString(oeResp.ReplyText);
                            int spaceIdx = replyText.IndexOf(" ");
                            // As an example, a ReplyText of "25 QTY CANCELLED" yields 25. At a
                            // price of 100, that gives an amount of 2500.
                            double Closequantity = gobjclsFunction.ConvertToDouble(spaceIdx >= 0 ? replyText.Substring(0, spaceIdx) : replyText);
                            // A GTC order drops the "EXCH" prefix, so the message starts with a
                            // space. Otherwise the text matches the exchange cancellation form.
                            if (oeResp.OrderTerms.GTCTerm == '1')
                            {
                                clsBALCommon.gobjclsSystemMessages.SysMessage = " ORDER CANCELLATION AND CONFIRM " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + Closequantity.ToString() + " :Amount Rs:" + Convert.ToString(Closequantity * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                            }
                            else
                            {
                                clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CANCELLATION AND CONFIRM " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + Closequantity.ToString() + " :Amount Rs:" + Convert.ToString(Closequantity * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                            }
                        }
                        else
                        {
                            // For cancellations other than BSE IOC, the quantity shown is
                            // TotalQtyRemaining and the amount uses TotalQty, with the same GTC
                            // prefix split as above.
                            if (oeResp.OrderTerms.GTCTerm == '1')
                            {
                                clsBALCommon.gobjclsSystemMessages.SysMessage = " ORDER CANCELLATION AND CONFIRM " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                            }
                            else
                            {
                                clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH ORDER CANCELLATION AND CONFIRM " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                            }
                        }
                        break;
                    case "MktToLimit":
                        // The conversion wording is used only when the Market term is '0'.
                        // Otherwise the same status is reported as a plain exchange order
                        // confirmation.
                        if (oeResp.OrderTerms.Market == '0')
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "Exch Market Order converted to Limit Order: " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                        }
                        else
                        {
                            clsBALCommon.gobjclsSystemMessages.SysMessage = "Exch Order Confirmation:" + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                        }
                        break;
                    case "SLTriggered":
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "Stop Loss Order Triggered: " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :" + gobjclsFunction.getString(oeResp.BseExchOrderNum) + "(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                        break;
                    case "GTDt ORDERS BLOCKED":
                        // This message leaves out BseExchOrderNum and puts only the internal order
                        // number inside the parentheses.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "GTDt Blocked Orders: " + Side + " Exch: " + gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId) + " Order number :(" + oeResp.OrderNum.ToString() + ") : Security: " + gobjclsFunction.getString(oeResp.SecurityId) + " : Price: " + Price + " : Quantity : " + oeResp.TotalQtyRemaining.ToString() + " :Amount Rs:" + Convert.ToString(oeResp.TotalQty * Convert.ToDouble(strTmpPrice)) + " " + ContractDetails;
                        break;
                }
            }

            // If TryParse fails, dt holds the default DateTime. Time then shows that default
            // formatted with _timeStringFormat, not the converted text.
            DateTime dt = new DateTime();
            // The header timestamp is turned into date text by Convert_To_Date. That text is
            // reparsed on the next line, so it must be in a form DateTime.TryParse accepts under
            // the current culture.
            clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(oeResp.IntRespHeader.TimeStamp));
            DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out dt);
            clsBALCommon.gobjclsSystemMessages.Time = dt.ToString(_timeStringFormat);
        }

        /// <summary>
        /// Maps numeric book-type codes "1" to "6" to two-letter abbreviations.
        /// </summary>
        public static string getBookType(string book)
        {
            string bookDesc = string.Empty;
            switch (book)
            {
                case "1":
                    bookDesc = "RL";
                    break;
                case "2":
                    bookDesc = "ST";
                    break;
                case "3":
                    bookDesc = "SL";
                    break;
                case "4":
                    bookDesc = "NT";
                    break;
                case "5":
                    bookDesc = "OL";
                    break;
                case "6":
                    bookDesc = "SP";
                    break;
                default:
                    // Any unrecognised code, including an empty string, is returned unchanged, so
                    // callers always get a non-null result for non-null input.
                    bookDesc = book;
                    break;
            }
            return bookDesc;
        }

        //Create system message for give-up trade confirmations
        public static void CreateMessage(MS_GIVEUP_CONF_RESP giveUpResp, string pStatus)
        {


            string Side = string.Empty;
            string ContractDetail = string.Empty;


            // Holds the trade price rounded to two decimals. It is used only for the amount; the
            // shown price is the raw TradePrice.
            double TrdPrice = 0;        //TradePrice
            double LotSize = 1;
            // Any BuyOrSell value other than "1" or "2" leaves Side empty, as in the ORDER
            // overload.
            if (giveUpResp.BuyOrSell.ToString() == "1")
            {
                Side = "BUY";
            }
            else if (giveUpResp.BuyOrSell.ToString() == "2")
            {
                Side = "SELL";
            }

            // For example, a TradePrice of 100.257 becomes 100.26 here, so the amount for 10 units
            // is 1002.6, while the message still prints the unrounded price.
            TrdPrice = gobjclsFunction.ConvertToDouble(giveUpResp.TradePrice.ToString("f2"));
            gobjclsValidation.GetClientType(gobjclsFunction.getString(giveUpResp.clientid));

            // Only segment D builds a give-up message. For other segments SysMessage is left as it
            // was, but Time below is still overwritten.
            if (giveUpResp.IntRespHeader.Segment.ToString() == "D")
            {
                ContractDetail = ContractDetails(giveUpResp.OrderNumber.ToString(), gobjclsFunction.getString(giveUpResp.IntRespHeader.ExcgId), gobjclsFunction.getString(giveUpResp.SecurityId), out LotSize);

                // Passes only open/close, cover/uncover, book type and segment. All order terms go
                // as empty strings and the numeric fields as 0, so the detail text reflects just
                // those four values.
                ContractDetail += Order_DetailsDrv("1L", giveUpResp.OpenClose.ToString(), giveUpResp.CoverUncoverv.ToString(), giveUpResp.BookType.ToString(),
                    string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                 string.Empty, string.Empty, string.Empty, string.Empty, 0, 0, 0, string.Empty, giveUpResp.IntRespHeader.Segment.ToString().Trim());


                // MsgCode is cast straight to the transcode enum. Only the approve and reject
                // confirmations below are handled; any other code assigns nothing.
                clsConstantsEnums.EnumInternalTranscode enumTranscode = (clsConstantsEnums.EnumInternalTranscode)giveUpResp.IntRespHeader.MsgCode;

                switch (enumTranscode)
                {
                    case clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_APP_CONFIRM_TM:
                        // The "from" value is the Settlor of the first ExchUserDetail entry, so
                        // that collection must hold at least one entry. Amount is the rounded
                        // TrdPrice × QtyTraded.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "GIVEUP APPROVE: CONFIRMED Trade " + Convert.ToString(giveUpResp.TradeNumber) + " Participant " + gobjclsFunction.getString(giveUpResp.ParticipantId) + " from " + Convert.ToString(clsVariables.ExchUserDetail[0].Settlor) + " " + Side + " against Order " + Convert.ToString(giveUpResp.BseExchOrderno) + "(" + Convert.ToString(giveUpResp.OrderNumber) + ")" + ContractDetail + " Qty " + Convert.ToString(giveUpResp.QtyTraded) + " at Rs.  " + Convert.ToString(giveUpResp.TradePrice) + " Amount Rs.  " + Convert.ToString(TrdPrice * giveUpResp.QtyTraded);
                        break;

                    case clsConstantsEnums.EnumInternalTranscode.TC_DRV_NSE_GIVEUP_REJ_CONFIRM_TM:
                        // Same layout as the approval message, with only the prefix changed to
                        // REJECT.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "GIVEUP REJECT: CONFIRMED Trade " + Convert.ToString(giveUpResp.TradeNumber) + " Participant " + gobjclsFunction.getString(giveUpResp.ParticipantId) + " from " + Convert.ToString(clsVariables.ExchUserDetail[0].Settlor) + " " + Side + " against Order " + Convert.ToString(giveUpResp.BseExchOrderno) + "(" + Convert.ToString(giveUpResp.OrderNumber) + ")" + ContractDetail + " Qty " + Convert.ToString(giveUpResp.QtyTraded) + " at Rs.  " + Convert.ToString(giveUpResp.TradePrice) + " Amount Rs.  " + Convert.ToString(TrdPrice * giveUpResp.QtyTraded);
                        break;
                }
            }

            DateTime dt = new DateTime();
            // Same timestamp handling as the ORDER overload. A failed parse leaves dt at its
            // default before formatting.
            clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(giveUpResp.IntRespHeader.TimeStamp));
            DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out dt);
            clsBALCommon.gobjclsSystemMessages.Time = dt.ToString(_timeStringFormat);

        }
    }

}
#endregion
