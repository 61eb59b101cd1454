/*
 * Turns exchange responses into readable text and a time string, both stored on the shared
 * clsBALCommon.gobjclsSystemMessages object as SysMessage and Time. CreateMessage does this for
 * trade confirmations, and ErrorMessageString does it for rejected orders, looking up the reason
 * text in the exchange reason master tables. GetSymbol and GetSecurityDetails turn a security id
 * and exchange into a symbol plus a contract suffix of expiry, strike and option type.
 * Convert_To_Date turns epoch seconds into a time-of-day string for both message builders. Each
 * call writes to the same shared object, so callers must read SysMessage and Time before the next
 * response overwrites them.
 */
using System;
using System.Linq;
using System.Data;
using System.Security.Cryptography;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {

        /// <summary>
        /// Builds the trade confirmation text for one response. It first works out the side, a
        /// rounded price and the client type. It then picks a template by segment (derivative D, F
        /// or G against cash), by exchange (BSE against others), by message code and finally by
        /// pStatus. The result goes to SysMessage and the time to Time. If no branch matches,
        /// SysMessage is not assigned and keeps its previous text, but Time is still overwritten.
        /// </summary>
        public static void CreateMessage(InteractiveStructure.MS_TRADE_CONF_RESP trdResp, string pStatus)
        {
            // Stays empty when BuyOrSell is neither "1" nor "2", so the text then has no side word
            // after its heading.
            string strSide = string.Empty;
            string strSymbol = string.Empty;
            string stCLientCPCM = string.Empty;

            // Rounded price, used only in the Amount figure; the Price field in the text prints
            // the raw TradePrice.
            double dbTradePrice = 0.00;
            double dbOriginalQty = 0.00;
            // Starts at 1 so that, in the cash path where ContractDetails is never called,
            // multiplying by it leaves the amount as price times quantity.
            double  db_lotsize = 1;
           

            // Compares the text form of BuyOrSell, so the match works whether the field is a
            // number or a character.
            if (trdResp.BuyOrSell.ToString() == "1")
            {
                strSide = "BOUGHT";
            }
            else if (trdResp.BuyOrSell.ToString() == "2")
            {
                strSide = "SOLD";
            }

             // Rounds by formatting and parsing back: a TradePrice of 123.45678 becomes 123.4568
             // for segment F and 123.46 for every other segment.
             if (trdResp.IntRespHeader.Segment.ToString() == "F")
            {
                dbTradePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(trdResp.TradePrice.ToString("f4"));
            }
            else
            {
                dbTradePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(trdResp.TradePrice.ToString("f2"));
            }

            // The client type comes from the client id; "NC" is shown as "CLI", and any other type
            // is printed as returned.
            stCLientCPCM = clsBALCommon.gobjclsValidation.GetClientType( clsBALCommon.gobjclsFunction.getString( trdResp.ClientId));
            if (stCLientCPCM == "NC")
            {
                stCLientCPCM = "CLI";
            }
            
            //first calling of derivative if trade will be for derivative only
            if (trdResp.IntRespHeader.Segment.ToString() == "D" || trdResp.IntRespHeader.Segment.ToString() == "F" || trdResp.IntRespHeader.Segment.ToString() == "G")
            {
                // Sets db_lotsize through its out argument, so this call must come before any
                // Amount is computed in the derivative branches. It returns the contract
                // description that starts the symbol part of the text.
                strSymbol = ContractDetails(trdResp.OrderNumber.ToString(), clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId), clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId), out db_lotsize);
                // Appends order attribute text built from the order terms, book type, settler and
                // disclosed quantity. The literal "1L", the two zeros and the empty string are
                // passed as they stand, and the segment is trimmed before it is passed.
                strSymbol += Order_DetailsDrv("1L", trdResp.OpenCloseFlag.ToString(), trdResp.CoverUncoverFlag.ToString(),
                    trdResp.BookType.ToString(), trdResp.OrderTerms.GTCTerm.ToString(), trdResp.OrderTerms.DayTerm.ToString(),
                    trdResp.GoodTillDate.ToString(), trdResp.OrderTerms.IOCTerm.ToString(), trdResp.OrderTerms.MFTerm.ToString(),
                    trdResp.OrderTerms.Market.ToString(), trdResp.OrderTerms.StopLossTerm.ToString(), trdResp.OrderTerms.MITTerm.ToString(),
                    trdResp.OrderTerms.AONTerm.ToString(), clsBALCommon.gobjclsFunction.getString(trdResp.Settler), 0, 0, 
                    trdResp.DiscQty, string.Empty , trdResp.IntRespHeader.Segment.ToString().Trim());

                // On BSE the trade number printed is BseTradeNumber; the else branch below prints
                // TradeNumber instead.
                if (clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId).Equals( "BSE"))
                {


                    // Message code -5086 is checked before pStatus, so a response with that code
                    // always gets the Manual Fill text whatever status was passed.
                    if(trdResp.IntRespHeader.MsgCode == -5086)
                    {
                        // The second quantity figure is recomputed as remaining plus traded. For
                        // example, QtyRemaining 30 and QtyTraded 20 print "20/50 of " followed by
                        // OriginalQty as received.
                        dbOriginalQty =  trdResp.QtyRemaining + trdResp.QtyTraded;
                      // Amount is rounded price times traded quantity times lot size. For example,
                      // 100.5 × 2 × 50 gives 10050, while the Price field still shows the
                      // unrounded TradePrice.
                      clsBALCommon.gobjclsSystemMessages.SysMessage = "Manual Fill Confirmation " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.BseTradeNumber.ToString() +
                                       strSymbol
                                       + " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() +
                                       "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                       + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                   else if (pStatus == "TRADED")
                    {
                        // Same layout as the Manual Fill text; only the heading differs.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE CONFIRMATION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.BseTradeNumber.ToString() +
                                       strSymbol
                                       + " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() +
                                       "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                       + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                    else if (pStatus == "MODIFIED & CONFIRMED")
                    {
                        // Same layout as the confirmation text, under the modification heading.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE MODIFICATION and CONFIRMATION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.BseTradeNumber.ToString() +
                                       strSymbol
                                       + " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() +
                                       "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                       + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                    else if (pStatus == "REJECTED MODIFICATION")
                    {
                        // The REJECTED MODIFICATION status has a template only in the derivative
                        // branches. In the cash branches this status leaves SysMessage unchanged.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE MODIFICATION REJECTION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.BseTradeNumber.ToString() +
                                       strSymbol
                                       + " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() +
                                       "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                       + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                    else if (pStatus == "CANCELLATION CONFIRMED" )
                    {
                      
                        // The cancellation text is shorter than the others: it has no side, no
                        // remaining or original quantity, no order numbers and no client type, and
                        // it labels the client id "ClientID".
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE CANCELLATION CONFIRMATION Exch : " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId)
                        + " Exchange Trade Number :" + trdResp.BseTradeNumber.ToString() 
                            + " : " + strSymbol + " : Price: " + trdResp.TradePrice.ToString()
                            + " : Quantity : " + trdResp.QtyTraded.ToString() + " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) + " : ClientID: "
                            + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }

                }
                else
                {
                    // Exchanges other than BSE print TradeNumber, but the order number field still
                    // reads BseExchOrderNum, as in the BSE branch.
                    if (trdResp.IntRespHeader.MsgCode == -5086)
                    {
                        // Same quantity rule as the BSE branch: traded over traded plus remaining,
                        // then the original quantity.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                      clsBALCommon.gobjclsSystemMessages.SysMessage = "Manual Fill Confirmation " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.TradeNumber.ToString() +
                                       strSymbol
                                       + " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() +
                                       "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                       + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                   else if (pStatus == "TRADED")
                    {
                        // Same layout as the BSE confirmation text, differing only in the trade
                        // number field.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE CONFIRMATION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.TradeNumber.ToString() +
                                       strSymbol
                                       + " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() +
                                       "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                       + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId); 
                    }
                    else if (pStatus == "MODIFIED & CONFIRMED")
                    {
                        // Same layout as the BSE modification text, differing only in the trade
                        // number field.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE MODIFICATION and CONFIRMATION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.TradeNumber.ToString() +
                                       strSymbol
                                       + " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() +
                                       "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                       + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                    else if (pStatus == "REJECTED MODIFICATION")
                    {
                        // Same layout as the BSE rejection text, differing only in the trade
                        // number field.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE MODIFICATION REJECTION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.TradeNumber.ToString() +
                                       strSymbol
                                       + " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() +
                                       "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                       + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                   else if (pStatus == "CANCELLATION CONFIRMED")
                    {
                        // Unlike the BSE cancellation text, this one puts " : " right after the
                        // trade number instead of before the symbol, so the separators differ
                        // slightly.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE CANCELLATION CONFIRMATION Exch : " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId)
                        + " Exchange Trade Number :" + trdResp.TradeNumber.ToString() + " : "
                        + strSymbol + " : Price: " + trdResp.TradePrice.ToString()
                            + " : Quantity : " + trdResp.QtyTraded.ToString() + " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) + " : ClientID: "
                            + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);

                    }

                }

            }
            //this else is for cash segment
            else
            {

                // Cash path: ContractDetails and Order_DetailsDrv are not called, so the text
                // shows the raw SecurityId instead of a symbol, and db_lotsize keeps its initial
                // 1.
                if (clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId).Equals( "BSE"))
                {

                    // As in the derivative path, message code -5086 takes precedence over pStatus.
                    if (trdResp.IntRespHeader.MsgCode == -5086)
                    {
                        // Cash amounts leave out the lot size: a rounded price of 250.75 and 4
                        // shares traded give 1003.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                      clsBALCommon.gobjclsSystemMessages.SysMessage = "Manual Fill Confirmation " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.BseTradeNumber.ToString() +
                                       " : Security: " + clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId) +
                                       " : Price: " + trdResp.TradePrice.ToString() +
                                        " : Quantity : " + trdResp.QtyTraded.ToString() + "/" + dbOriginalQty.ToString() +
                                       " of " +  trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                        + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                   else if (pStatus == "TRADED")
                    {
                        // This path has templates for Manual Fill, TRADED, MODIFIED & CONFIRMED
                        // and CANCELLATION CONFIRMED only; any other status leaves SysMessage
                        // unchanged.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE CONFIRMATION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.BseTradeNumber.ToString() +
                                       " : Security: " + clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId) +
                                       " : Price: " + trdResp.TradePrice.ToString() +
                                        " : Quantity : " + trdResp.QtyTraded.ToString() + "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded) +
                                       " : For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                        + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId); 
                    }
                    else if (pStatus == "MODIFIED & CONFIRMED")
                    {
                        // The order number field has a single space before "For" here, where the
                        // Manual Fill text has two.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE MODIFICATION and CONFIRMATION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.BseTradeNumber.ToString() +
                                       " : Security: " + clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId) +
                                       " : Price: " + trdResp.TradePrice.ToString() +
                                        " : Quantity : " + trdResp.QtyTraded.ToString() + "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded) +
                                       " : For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                        + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                   else if (pStatus == "CANCELLATION CONFIRMED")
                    {
                      // The cash cancellation for BSE reads BseTradeNumber, like the BSE trade
                      // texts above.
                      clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE CANCELLATION CONFIRMATION Exch : " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId)
                      + " Exchange Trade Number :" + trdResp.BseTradeNumber.ToString() + " :  Security: " + clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId) + " : Price: " + trdResp.TradePrice.ToString()
                        + " : Quantity : " + trdResp.QtyTraded.ToString() + " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) + " : ClientID: "
                        + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                }
                else
                {
                    // Exchanges other than BSE in the cash path print TradeNumber, with the same
                    // status checks as the BSE branch.
                    if (trdResp.IntRespHeader.MsgCode == -5086)
                    {
                        // Same quantity rule: traded over traded plus remaining, then the original
                        // quantity as received.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                      clsBALCommon.gobjclsSystemMessages.SysMessage = "Manual Fill Confirmation " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.TradeNumber.ToString() +
                                       " : Security: " + clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId) +
                                       " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() + "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded) +
                                       " :  For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                        + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                    else if (pStatus == "TRADED")
                    {
                        // Same layout as the BSE cash confirmation text, differing only in the
                        // trade number field.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE CONFIRMATION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.TradeNumber.ToString() +
                                       " : Security: " + clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId) +
                                       " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() + "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded) +
                                       " : For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                        + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId); 
                    }
                    else if (pStatus == "MODIFIED & CONFIRMED")
                    {
                        // Same layout as the BSE cash modification text, differing only in the
                        // trade number field.
                        dbOriginalQty = trdResp.QtyRemaining + trdResp.QtyTraded;
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE MODIFICATION and CONFIRMATION " + strSide +
                                       " Exch: " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId) +
                                       " :TRADE NO: " + trdResp.TradeNumber.ToString() +
                                       " : Security: " + clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId) +
                                       " : Price: " + trdResp.TradePrice.ToString() +
                                       " : Quantity : " + trdResp.QtyTraded.ToString() + "/" + dbOriginalQty.ToString() +
                                       " of " + trdResp.OriginalQty.ToString() +
                                       " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded) +
                                       " : For Exch Order number :" + clsBALCommon.gobjclsFunction.getString(trdResp.BseExchOrderNum) + "(" + trdResp.OrderNumber.ToString() + ") "
                                       + stCLientCPCM + " : "
                                        + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                    else if (pStatus == "CANCELLATION CONFIRMED" )
                    {
                        // Multiplying by db_lotsize has no effect here, because the cash path
                        // never changes it from 1.
                        clsBALCommon.gobjclsSystemMessages.SysMessage = "EXCH TRADE CANCELLATION CONFIRMATION Exch : " + clsBALCommon.gobjclsFunction.getString(trdResp.IntRespHeader.ExcgId)
                        + " Exchange Trade Number :" + trdResp.TradeNumber.ToString() + " :  Security: " + clsBALCommon.gobjclsFunction.getString(trdResp.SecurityId) + " : Price: " + trdResp.TradePrice.ToString()
                            + " : Quantity : " + trdResp.QtyTraded.ToString() + " :Amount :" + Convert.ToString(dbTradePrice * trdResp.QtyTraded * db_lotsize) + " : ClientID: "
                            + clsBALCommon.gobjclsFunction.getString(trdResp.ClientId);
                    }
                }


            }

            // Holds the parsed time; if TryParse fails it keeps its default value, which prints as
            // midnight.
            System.DateTime dtDateTime;
            dtDateTime = default(DateTime);
            // The header timestamp is read as seconds since 1970 and reduced to a time-of-day
            // string in the current culture's long time pattern.
            clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(trdResp.IntRespHeader.TimeStamp));
            // Parses that string back with the current culture. A time-only string gets the
            // current date, and only its time part matters for the output.
            System.DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out dtDateTime);
            // Reformats the time with the class's _timeStringFormat, which replaces the
            // culture-dependent long time string in Time.
            clsBALCommon.gobjclsSystemMessages.Time = dtDateTime.ToString(_timeStringFormat);

        }

       /// <summary>
       /// Treats the argument as seconds since 1970 and returns only the time of day. For example,
       /// 3661 gives one hour, one minute and one second, shown in the culture's long time pattern.
       /// </summary>
       public static string Convert_To_Date(double date)
        {
            System.DateTime dtDateTime;
            // The base is built with an unspecified kind, so no time-zone conversion happens; the
            // result is the epoch offset as it stands.
            dtDateTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Fractional seconds are accepted by AddSeconds, but the long time string drops them.
            dtDateTime = dtDateTime.AddSeconds(date);
            // The date part is discarded here, so callers receive only a time string.
            return dtDateTime.ToLongTimeString();
        }


        /// <summary>
        /// Looks up a security by id and exchange and returns its symbol. The instrument name and
        /// the contract suffix are returned through the ref arguments. If the lookup finds nothing,
        /// the security id itself is returned and both ref arguments are cleared.
        /// </summary>
        public static string GetSymbol(string exch, string secId, ref string instrument, ref string securitydetails)
        {
            string lsereytxt;
            DataTable ds;
            string strSymbol = string.Empty;

            try
            {
                // Both values pass through EscapeSqlLiteral before being placed inside the quoted
                // literals of the query text.
                lsereytxt = " select instrument_name,symbol,expiry_date,strike_price,option_type from security_exch_map " +
                    " where sem_smst_security_id = '" + EscapeSqlLiteral(secId) + "' and sem_exm_exch_id = '" + EscapeSqlLiteral(exch) + "'";

                // Runs the query against the masters database and returns a DataTable.
                ds = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsereytxt);

                // With no match, the caller still gets a usable label, the raw security id, and
                // empty instrument and detail strings.
                if (ds.Rows.Count == 0)
                {
                    strSymbol = secId;
                    instrument = string.Empty;
                    securitydetails = string.Empty;
                }
                else
                {
                    // Only the first matching row is used, even if the map holds more than one row
                    // for the pair.
                    strSymbol = ds.Rows[0]["symbol"].ToString();
                    instrument = ds.Rows[0]["instrument_name"].ToString();
                    // Passes the instrument, expiry, strike and option type as text, so
                    // GetSecurityDetails decides the suffix format from the instrument name.
                    securitydetails = GetSecurityDetails(ds.Rows[0]["instrument_name"].ToString(), ds.Rows[0]["expiry_date"].ToString(), ds.Rows[0]["strike_price"].ToString(), ds.Rows[0]["option_type"].ToString());
                }

            }
            catch (Exception ex)
            {
                // Any failure is logged, and the method returns whatever strSymbol held at that
                // point: empty if the query itself failed. The ref arguments then keep the values
                // they had.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetSymbol", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            // The fallback value is set by the no-row branch above, so an empty return means the
            // lookup failed.
            return strSymbol;
        }

        /// <summary>
        /// Builds the contract suffix for a derivative from its instrument type. Options get
        /// expiry, strike and option type joined; futures get only the expiry. Any other instrument
        /// gets an empty string.
        /// </summary>
        public static string GetSecurityDetails(string lsInstrument, string lsExpDate, string lsStrikePrice, string lsOptType)
        {
            // Stays empty for instruments that are neither options nor futures, and after any
            // failure caught below.
            string strSymbol = string.Empty;

            try
            {
                // The instrument name is trimmed before the lookup, and the options collection is
                // checked first, so a name flagged in both collections is formatted as an option.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrument.Trim()])
                {
                    // The expiry is printed as two-digit day, abbreviated month name and
                    // four-digit year with no separators. The strike and option type text follow
                    // exactly as received, with no padding.
                    strSymbol = Convert.ToDateTime(lsExpDate).ToString("ddMMMyyyy") + lsStrikePrice + lsOptType;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrument.Trim()])
                {
                    // Futures carry only the formatted expiry, with no strike or option type.
                    strSymbol = Convert.ToDateTime(lsExpDate).ToString("ddMMMyyyy");
                }
            }
            catch (Exception ex)
            {
                // An unparseable expiry date or a failed collection lookup is logged, and the
                // method returns an empty string.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetSecurityDetails", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            // An empty result lets GetSymbol store an empty detail string without extra checks.
            return strSymbol;
        }

        /// <summary>
        /// Builds the rejection text for an order response and stores it in SysMessage, with its
        /// time in Time, as CreateMessage does. For NSE, MCX and NCDEX it reads the reason
        /// description from a master table keyed by the error id. For other exchanges it uses the
        /// reply text sent with the response.
        /// </summary>
        private static void ErrorMessageString(InteractiveStructure.ORDER oeResp)
        {
            string lsreaonkey = string.Empty;
            string lsSeriesflg = string.Empty;
            string tmspreaontxt = string.Empty;
            string strreason = string.Empty;
            string strMessage = string.Empty;
            string exch = string.Empty;

            try
            {
                // The error id, in text form, is the reason code looked up in the master tables.
                lsreaonkey = oeResp.IntRespHeader.ErrorId.ToString();

                // The segment decides which reason table and derivative flag the query uses.
                lsSeriesflg = oeResp.IntRespHeader.Segment.ToString();
                exch = clsBALCommon.gobjclsFunction.getString(oeResp.IntRespHeader.ExcgId);

                // Segment D uses the shared reason table with flag 'Y'. Segment E uses the same
                // table with flag 'N', but only for NSE; for E on other exchanges no query text is
                // built.
                if (lsSeriesflg == "D")
                    tmspreaontxt = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where " +
                        " ERM_REASON_CODE = '" + lsreaonkey + "'  and  ERM_EXM_EXCH_ID = '" + EscapeSqlLiteral(exch) + "' and ERM_DRV_FLG = 'Y'";
                else if (lsSeriesflg == "E" && exch == "NSE")
                    tmspreaontxt = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from EXCH_REASON_MASTER where " +
                        " ERM_REASON_CODE = '" + lsreaonkey + "'  and  ERM_EXM_EXCH_ID = '" + EscapeSqlLiteral(exch) + "' and ERM_DRV_FLG = 'N'";

                // These checks are independent ifs, but the segment letters differ, so at most one
                // query text is chosen.
                if (lsSeriesflg == "F")
                    tmspreaontxt = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from CDX_EXCH_REASON_MASTER where " +
                        " ERM_REASON_CODE = '" + lsreaonkey + "'  and  ERM_EXM_EXCH_ID = '" + EscapeSqlLiteral(exch) + "' and ERM_DRV_FLG = 'F'";

                // Segment G reads its own table and filters only on code and exchange, with no
                // flag condition.
                if (lsSeriesflg == "G")
                    tmspreaontxt = " select ERM_REASON_CODE,ERM_REASON_DESCRIPTION from CMD_EXCH_REASON_MASTER where " +
                        " ERM_REASON_CODE = '" + lsreaonkey + "'  and  ERM_EXM_EXCH_ID = '" + EscapeSqlLiteral(exch) + "'";

                // Only these three exchanges go to the reason tables. BSE and any other exchange
                // skip the query and use ReplyText below.
                if (exch == "NSE" || exch == "MCX" || exch == "NCDEX")
                {
                    DataTable dtValue = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(tmspreaontxt);
                    if (dtValue != null && dtValue.Rows.Count > 0)
                    {
                        // Maps ReasonCode to the word that fills the description's placeholder.
                        // Codes outside this list leave the word empty.
                        switch (oeResp.ReasonCode)
                        {
                            case 5:
                                strreason = "Security";
                                break;
                            case 6:
                                strreason = "Broker";
                                break;
                            case 7:
                                strreason = "Branch";
                                break;
                            case 8:
                                strreason = "User";
                                break;
                            case 9:
                                strreason = "Participant";
                                break;
                            case 10:
                                strreason = "Counter Party";
                                break;
                            case 11:
                                strreason = "Order Number";
                                break;
                            case 15:
                                strreason = "Auction Number";
                                break;
                        }

                        // Only the first returned row is used, even if the table holds several
                        // rows for the code.
                        if (dtValue.Rows[0]["ERM_REASON_DESCRIPTION"] != null)
                        {
                            // Replaces every "$p" in the stored description with the mapped word.
                            // For example, ReasonCode 6 and a description containing "$p" produce
                            // that text with "Broker" in its place.
                            strMessage = "REASON FOR REJECTION : " + dtValue.Rows[0]["ERM_REASON_DESCRIPTION"].ToString().Replace("$p", strreason);
                        }
                        dtValue = null;
                    }
                    else
                    {
                        // With no matching reason row, the message is just the heading with no
                        // reason text.
                        strMessage = "REASON FOR REJECTION : ";
                        // For message code -5311 the heading changes to blocking. The only filled
                        // reason is the DPR text for ReasonCode 17; other codes give an empty
                        // reason.
                        if (oeResp.IntRespHeader.MsgCode == -5311) //Price Band Filter Blocked
                        {
                            if (oeResp.ReasonCode == 17) //DPR
                            {
                                strreason = "Price is Outside DPR";
                            }
                            strMessage = "REASON FOR BLOCKING : " + strreason;
                        }
                    }
                }
                else
                {
                    // Non-query exchanges get the exchange's own reply text after the heading.
                    strMessage = "REASON FOR REJECTION : " + clsBALCommon.gobjclsFunction.getString(oeResp.ReplyText);
                }
                // Code 9999 appends its text directly, with no separator. For example, an empty
                // reply gives "REASON FOR REJECTION : Transit Order Rejection from ADMIN".
                if (oeResp.ReasonCode == 9999)
                {
                    strMessage = strMessage + "Transit Order Rejection from ADMIN";
                }
                // SysMessage is written before Time, so if the time conversion fails, SysMessage
                // is already updated while Time keeps its old value.
                clsBALCommon.gobjclsSystemMessages.SysMessage = strMessage;

                System.DateTime d_dateTime;
                d_dateTime = default(DateTime);
                // Same time round trip as in CreateMessage: epoch seconds, then a time-of-day
                // string, then a parse, then _timeStringFormat.
                clsBALCommon.gobjclsSystemMessages.Time = Convert_To_Date(Convert.ToDouble(oeResp.IntRespHeader.TimeStamp));
                System.DateTime.TryParse(clsBALCommon.gobjclsSystemMessages.Time, out d_dateTime);
                clsBALCommon.gobjclsSystemMessages.Time = d_dateTime.ToString(_timeStringFormat);

            }
            catch (Exception ex)
            {
                // A failure is logged, and the shared message fields keep whatever values they had
                // when it occurred.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "ErrorMessageString", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }
    }
}
