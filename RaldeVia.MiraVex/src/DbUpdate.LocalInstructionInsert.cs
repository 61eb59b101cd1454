/*
 * Turns one local order-instruction response from the backend into a row in ORDER_INSTRUCTION, a
 * row in AUDIT_TRAIL and a filled BlotterDetail handed back to the caller. InsertOIToDatabase
 * reads fields from the response structure and looks up instrument details in the SEMMaster global
 * table. It takes earlier quantities and averages from the order blotter and maps status letters
 * and VWAP codes to display text. It depends on shared state in clsBALCommon and clsVariables,
 * such as the user type, the login ID and the function and database helpers. Failures are logged
 * rather than thrown, and the boolean result reports only whether the ORDER_INSTRUCTION insert
 * ran.
 */
#region Using Directives

using System;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

#endregion

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// This class acts as interface between business layer and database layer class.
    /// </summary>
    public partial class DbUpdate
    {
        #region OI
        /// <summary>
        /// inserts OIreceived from backend to database
        /// </summary>
        /// <param name="fixLocalOIResponse">Order Instruction Response</param>
        /// <param name="oistatus">OI status</param>
        /// <param name="blotterDetail">Blotter Detail object passed by reference</param>
        /// <returns>Boolean isInserted</returns>
        public bool InsertOIToDatabase(
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_LOCAL_OI_RESP fixLocalOIResponse,
            string oistatus, out BlotterDetail blotterDetail)
        {
            // Returns true only when the ORDER_INSTRUCTION insert completes without an exception.
            // An audit-trail failure, or a later failure while filling blotterDetail, does not
            // reset it, so a caller can get true together with a partly filled blotterDetail. If
            // anything throws before the insert, the method returns false and neither table is
            // written.
            bool isInserted = false;
            // Created before the try so the out parameter is always assigned. After any exception
            // the caller still receives this object, holding only the fields set before the
            // failure.
            blotterDetail = new BlotterDetail();
            object[] param;
            System.Data.DataTable dtOiQty;
            double OIB_INT_ORDINSTRUCT_ID;
            int OIB_SL_NO;
            string OIB_CLORD_ID;
            string OIB_ORIGCLORD_ID;
            int OIB_USER_ID;
            int OIB_DEALER_ID;
            string OIB_CLIENT_ID;
            short OIB_TRANSCODE;
            short OIB_ERROR_CODE;
            // Holds the header message code cast to the internal transcode enum; it selects the
            // dealer field, the status text and the blotter flags below.
            clsConstantsEnums.EnumInternalTranscode enumIntTransCode;           
            string str_status, OIB_STATUS, cExchId, OIB_SECURITY_ID, temp;
            string OIB_SECURITY_NAME = string.Empty, OIB_INSTRUMENT = string.Empty;
            string OIB_EXPDATE, OIB_OPTION_TYPE;
            double OIB_STRIKE_PRICE;
            string OIB_PRODUCT;
            string OIB_SIDE;
            int OIB_QUANTITY;
            int OIB_PREV_EXEC_QTY;
            double OIB_NSE_OUT_QTY, OIB_BSE_OUT_QTY;
            string OIB_ORDER_TYPE;
            double OIB_PRICE;
            string OIB_CURRENCY;
            string OIB_TIMEINFORCE;
            string OIB_DEALING_INSTRUCTION;
            string OIB_ORDER_RECEIPT_TIME, OIB_INT_TRANSACTTIME, OIB_TRANSACTTIME, OIB_VWAP_START_DATE;
            string OIB_VWAPST, OIB_VWAPET;
            short iVwapType;
            string OIB_VWAP_TYPE = string.Empty;
            double OIB_SEQNO;
            double OIB_dBseVWAvgPrice, OIB_dNseVWAvgPrice, OIB_dAllVWAvgPrice, OIB_NSEBASE_VOL, OIB_BSEBASE_VOL;
            string OIB_CARRY_FORWARD, OIB_D2;
            double OIB_TOT_EXEC_QTY, OIB_AVG_PRICE;
            string OIB_SOURCE_FLAG;
            int OIB_SALESTRADER_ID, OIB_DSALESTRADER_ID;
            double OIB_DISC_QTY;
            string OIB_SETTLOR, OIB_EXECUTION_TIME, OIB_AUTO_FORWARD;
            double OIB_NSEBASE_AVG_PRICE, OIB_BSEBASE_AVG_PRICE, OIB_TRIGGER_PRICE;
            string OIB_SERIES_ID;
            double OIB_NSE_STOP_VOL, OIB_BSE_STOP_VOL;
            string OIB_SPREAD_IND, security_id1, OIB_COMB_EXPDATE, expdt;

            string sptrading;
            string oi_trans_code, OIB_FIX_ALGO_FLG;
            // The …1 and …2 average fields and OIB_TOT_EXEC_QTY1 are never taken from the
            // response; they come only from the stored quantity row, or stay 0, and are written
            // back as they are.
            double OIB_TOT_EXEC_QTY1, OIB_AVG_PRICE1, OIB_AVG_PRICE2;

            #region insert OI into database
            try
            {
                #region prepare parameter for order_instructions
                // The internal instruction number keys the stored-quantity lookup below and
                // becomes blotterDetail.OIB_ID.
                OIB_INT_ORDINSTRUCT_ID = fixLocalOIResponse.subOIRespData.dIntOINum;
                OIB_SL_NO = fixLocalOIResponse.subOIRespData.sOISerialNum;
                OIB_CLORD_ID = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cCIOrdId_a);
                OIB_ORIGCLORD_ID = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cOrgCIOrdId_a);
                // A spread indicator of 1 marks a two-leg instruction as SS, and anything else is
                // NL; the marker decides how token IDs and expiry dates are built for the blotter,
                // and it is stored as OIB_SPREAD_IND and MktType.
                if (fixLocalOIResponse.subOIRespData.SpreadInd.ToString() == "1")
                {
                    sptrading = "SS";
                }
                else
                {
                    sptrading = "NL";
                }
                // For user type T the user ID is parsed from the trimmed dealer ID text; every
                // other user type takes the sales-trader ID directly. Empty or non-numeric dealer
                // text makes Convert.ToInt32 throw, which reaches the outer catch before either
                // insert, so the method returns false.
                if (clsVariables.gstrUserType == "T")
                {
                    OIB_USER_ID = Convert.ToInt32(clsBALCommon.gobjclsFunction.getString
                        (fixLocalOIResponse.subOIRespData.cDealerId_a).Trim());
                }
                else
                {
                    OIB_USER_ID = fixLocalOIResponse.subOIRespData.SalesTraderId;
                }
                // The reassign-status confirmation takes the dealer from the reassign-dealer field
                // and marks the quantity for update. Every other code, listed or not, reads the
                // ordinary dealer field, and the same parse failure rule applies.
                enumIntTransCode = (clsConstantsEnums.EnumInternalTranscode)fixLocalOIResponse.IntRespHeader.MsgCode;
                switch (enumIntTransCode)
                {
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ST_REASSIGN_CONF_RESP:
                        OIB_DEALER_ID = Convert.ToInt32(clsBALCommon.gobjclsFunction.getString
                            (fixLocalOIResponse.subOIRespData.cReassignDealerId_a).Trim());
                        blotterDetail.UpdateQuantity = true; //to update the quantity in current blotter detail record
                        break;
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_CONF_RESP:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_CONF_RESP:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP:
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_CONF_RESP:
                        OIB_DEALER_ID = Convert.ToInt32(clsBALCommon.gobjclsFunction.getString
                            (fixLocalOIResponse.subOIRespData.cDealerId_a).Trim());
                        break;
                    default:
                        OIB_DEALER_ID = Convert.ToInt32(clsBALCommon.gobjclsFunction.getString
                            (fixLocalOIResponse.subOIRespData.cDealerId_a).Trim());
                        break;
                }
                // The account field becomes the client ID, used for the tables and for the
                // client-name lookup when the blotter is filled.
                OIB_CLIENT_ID = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cAccount_a);
                enumIntTransCode = (clsConstantsEnums.EnumInternalTranscode)fixLocalOIResponse.IntRespHeader.MsgCode;
                // The raw header message code is stored as the transcode column and copied to
                // blotterDetail.Trancode.
                OIB_TRANSCODE = fixLocalOIResponse.IntRespHeader.MsgCode;
                str_status = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cStatus);
                // The handling-instruction character is kept as text. It is stored as the source
                // flag, feeds the blotter's source lookup, and, compared with 4, picks between
                // request statuses and final statuses for H users.
                oi_trans_code = fixLocalOIResponse.subOIRespData.cHandlInst.ToString();
                OIB_STATUS = string.Empty;
                // Maps the backend status letter to the text written to both tables. Example: C
                // with handling instruction 4 for user type H gives CancelReq, while the same C
                // for a T user gives Cancelled. A gives AmendReq, Assigned or ReassignReq
                // depending on the message code, and stays empty for any other code. An unlisted
                // letter also leaves the status empty.
                switch (str_status)
                {
                    case "D":
                        OIB_STATUS = "Dealing";
                        break;
                    case "F":
                        OIB_STATUS = "Reported";
                        break;
                    case "C":
                        if (oi_trans_code == "4" && clsVariables.gstrUserType == "H")
                        {
                            OIB_STATUS = "CancelReq";
                        }
                        else
                        {
                            OIB_STATUS = "Cancelled";
                        }
                        break;
                    case "M":
                        OIB_STATUS = "AmendReq";
                        break;
                    case "A":
                        if (enumIntTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_CONF_RESP)
                        {
                            OIB_STATUS = "AmendReq";
                        }
                        else if (enumIntTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP)
                        {
                            OIB_STATUS = "Assigned";
                        }
                        else if (enumIntTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_CONF_RESP)
                        {
                            OIB_STATUS = "ReassignReq";
                        }
                        break;
                }
                cExchId = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cExchId);
                OIB_SECURITY_ID = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cIntSecId_a).Trim();
                security_id1 = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cIntSecId_a1).Trim();
                // Looks up the first leg in the SEMMaster global table with a filter expression on
                // the trimmed security ID. A null or empty result leaves instrument, name, expiry,
                // strike and option type at the empty defaults set just below.
                System.Data.DataRow[] dr = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + OIB_SECURITY_ID + "'");

                // Resets every instrument-derived field, so an equity, a missing master row or a
                // failed second-leg lookup still leaves defined values for both parameter arrays.
                OIB_EXPDATE = string.Empty;
                OIB_STRIKE_PRICE = 0;
                OIB_OPTION_TYPE = string.Empty;
                OIB_INSTRUMENT = string.Empty;
                OIB_COMB_EXPDATE = string.Empty;
                expdt = string.Empty;
                OIB_INSTRUMENT = string.Empty;
                OIB_SECURITY_NAME = string.Empty;

                if (dr != null && dr.Length > 0)
                {
                    // Instrument name and symbol come from the first matching row; any further
                    // matches are ignored.
                    OIB_INSTRUMENT = dr[0]["INSTRUMENT_NAME"].ToString();
                    OIB_SECURITY_NAME = dr[0]["SYMBOL"].ToString();

                    // Only non-EQUITY instruments carry expiry, strike and option type; an EQUITY
                    // row clears them in the else branch.
                    if (OIB_INSTRUMENT != "EQUITY")
                    {
                        if (dr[0]["EXPIRY_DATE"] == null)
                            OIB_EXPDATE = "";
                        else
                            OIB_EXPDATE = clsBALCommon.gobjclsFunction.ConvToFormDate(dr[0]["EXPIRY_DATE"].ToString());
                        // IsNull catches a DBNull strike, whose ToString is an empty string that
                        // double.Parse would reject, so a missing strike is stored as 0.
                        if (dr[0]["STRIKE_PRICE"] == null || dr[0].IsNull("STRIKE_PRICE"))
                            OIB_STRIKE_PRICE = 0;
                        else
                            OIB_STRIKE_PRICE = double.Parse(dr[0]["STRIKE_PRICE"].ToString());
                        if (dr[0]["OPTION_TYPE"] == null)
                            OIB_OPTION_TYPE = "";
                        else
                            OIB_OPTION_TYPE = dr[0]["OPTION_TYPE"].ToString();

                        // For a spread, the second leg's expiry is looked up and joined with the
                        // first leg's expiry through getConcatenateDate into OIB_COMB_EXPDATE. If
                        // the second leg is not found, expdt and the combined date stay empty.
                        // This reassigns dr, so dr may now hold the second leg's row.
                        if (fixLocalOIResponse.subOIRespData.SpreadInd == 1)
                        {
                            dr = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + security_id1 + "'");
                            if (dr != null && dr.Length > 0)
                            {
                                if (dr[0]["EXPIRY_DATE"] == null)
                                    expdt = "";
                                else
                                    expdt = clsBALCommon.gobjclsFunction.ConvToFormDate(dr[0]["EXPIRY_DATE"].ToString());
                                OIB_COMB_EXPDATE = clsBALCommon.gobjclsFunction.getConcatenateDate(OIB_EXPDATE, expdt);
                            }
                        }
                    }
                    else
                    {
                        OIB_EXPDATE = string.Empty;
                        OIB_STRIKE_PRICE = 0;
                        OIB_OPTION_TYPE = string.Empty;
                        OIB_COMB_EXPDATE = string.Empty;
                        expdt = string.Empty;
                    }
                }
                // Product and side are kept as text here and parsed with char.Parse when the
                // blotter is filled, so each must be exactly one character at that point.
                OIB_PRODUCT = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cProductId);
                OIB_SIDE = fixLocalOIResponse.subOIRespData.cSide.ToString();
                OIB_QUANTITY = fixLocalOIResponse.subOIRespData.iOrdQty;
                OIB_PREV_EXEC_QTY = 0;
                OIB_NSE_OUT_QTY = 0;
                OIB_BSE_OUT_QTY = 0;
                OIB_AVG_PRICE1 = 0;
                OIB_AVG_PRICE2 = 0;
                OIB_AVG_PRICE = 0;
                OIB_TOT_EXEC_QTY1 = 0;
                OIB_TOT_EXEC_QTY = 0;
                OIB_DISC_QTY = 0;

                // Reads the quantities and averages already stored for this instruction number.
                // When no row exists they all stay 0, so a first response shows the full order
                // quantity as outstanding. The unboxing casts need each column to hold a double;
                // any other stored type throws InvalidCastException, which the outer handler
                // catches before any insert.
                dtOiQty = clsBALCommon.gobjclsorderBlotter.GetOIQuantity(OIB_INT_ORDINSTRUCT_ID);
                if (dtOiQty != null && dtOiQty.Rows.Count > 0)
                {
                    // The stored double is truncated toward zero into the int variable, so 150.7
                    // becomes 150.
                    OIB_PREV_EXEC_QTY = (int)((double)(dtOiQty.Rows[0]["OIB_PREV_EXEC_QTY"]));
                    OIB_NSE_OUT_QTY = (double)(dtOiQty.Rows[0]["OIB_NSE_OUT_QTY"]);
                    OIB_BSE_OUT_QTY = (double)(dtOiQty.Rows[0]["OIB_BSE_OUT_QTY"]);
                    OIB_AVG_PRICE = (double)(dtOiQty.Rows[0]["OIB_AVG_PRICE"]);
                    OIB_AVG_PRICE1 = (double)(dtOiQty.Rows[0]["OIB_AVG_PRICE1"]);
                    OIB_AVG_PRICE2 = (double)(dtOiQty.Rows[0]["OIB_AVG_PRICE2"]);
                    OIB_TOT_EXEC_QTY = (double)(dtOiQty.Rows[0]["OIB_TOT_EXEC_QTY"]);
                    OIB_TOT_EXEC_QTY1 = (double)(dtOiQty.Rows[0]["OIB_TOT_EXEC_QTY1"]);
                }

                // Order type is kept as text, and it must later parse as an Int32 for the OITypes
                // lookup. Otherwise the blotter fill throws after the inserts have already run.
                OIB_ORDER_TYPE = fixLocalOIResponse.subOIRespData.cOrdType.ToString();
                OIB_PRICE = fixLocalOIResponse.subOIRespData.fPrice;
                OIB_CURRENCY = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cCurrency);
                OIB_TIMEINFORCE = fixLocalOIResponse.subOIRespData.cTimeInForce.ToString();
                OIB_DEALING_INSTRUCTION = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.c_aDealing_Instr);
                OIB_ERROR_CODE = fixLocalOIResponse.IntRespHeader.ErrorId;
                // Backend time values are converted to DateTime by Convert_To_Date and formatted
                // as two-digit day, abbreviated month, four-digit year and 12-hour time with an
                // AM/PM designator.
                OIB_ORDER_RECEIPT_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iOrdRecptTime).ToString("dd MMM yyyy hh:mm:ss tt");
                OIB_INT_TRANSACTTIME = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iIntTransTime).ToString("dd MMM yyyy hh:mm:ss tt");
                OIB_TRANSACTTIME = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iGORSTransTime).ToString("dd MMM yyyy hh:mm:ss tt");
                // short.Parse throws on empty or non-numeric VWAP type text. Because this runs
                // before the inserts, such text aborts both writes and the method returns false.
                iVwapType = short.Parse(clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cVwapType));
                OIB_VWAPST = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iVwapStartTime).ToString();
                OIB_VWAPET = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iVwapEndTime).ToString();
                OIB_TRIGGER_PRICE = fixLocalOIResponse.subOIRespData.fTriggerPrice;

                // A non-EQUITY instrument found in the master table re-reads the first leg's row
                // by its own ID, because the spread lookup above may have left dr on the second
                // leg. Equities and securities with no master row use the security ID itself as
                // the name.
                if ((OIB_INSTRUMENT != "EQUITY") && (OIB_INSTRUMENT != string.Empty))
                {
                    dr = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + OIB_SECURITY_ID + "'");
                    OIB_SECURITY_NAME = dr[0]["SYMBOL"].ToString();
                }
                else
                {
                    OIB_SECURITY_NAME = OIB_SECURITY_ID;
                }

                // VWAP start date, start time and end time are cleared before the switch. Types 1
                // and 2 stamp the current local date and time as the start, and types 3 and 4
                // leave them empty. Any other type also leaves the VWAP type text empty.
                OIB_VWAP_START_DATE = string.Empty;
                OIB_VWAPST = string.Empty;
                OIB_VWAPET = string.Empty;
                switch (iVwapType)
                {
                    // Example: type 1 yields the text Deal-DayEnd, a start time of now with
                    // seconds and AM/PM, and a start date without the time part.
                    case 1:
                        OIB_VWAPST = DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                        OIB_VWAP_START_DATE = DateTime.Now.ToString("dd MMM yyyy");
                        OIB_VWAPET = String.Empty;
                        OIB_VWAP_TYPE = "Deal-DayEnd";
                        break;
                    case 2:
                        OIB_VWAPST = DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                        OIB_VWAP_START_DATE = DateTime.Now.ToString("dd MMM yyyy");
                        OIB_VWAPET = String.Empty;
                        OIB_VWAP_TYPE = "Deal-Rept";
                        break;
                    case 3:
                        OIB_VWAPST = String.Empty;
                        OIB_VWAP_START_DATE = String.Empty;
                        OIB_VWAPET = String.Empty;
                        OIB_VWAP_TYPE = "Exe-DayEnd";
                        break;
                    case 4:
                        OIB_VWAPST = String.Empty;
                        OIB_VWAP_START_DATE = String.Empty;
                        OIB_VWAPET = String.Empty;
                        OIB_VWAP_TYPE = "Exe-Rept";
                        break;
                }//end of swith, iVwapType

                // A cancel confirmation fills the end time as a time of day only. It uses the
                // current local time when the backend sent 0, and otherwise the backend value
                // converted through ConvertToLong and Convert_To_Date.
                if (fixLocalOIResponse.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums
                    .EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_CONF_RESP))
                {
                    if (fixLocalOIResponse.subOIRespData.iVwapEndTime == 0)
                    {
                        OIB_VWAPET = DateTime.Now.ToString("hh:mm:ss tt");
                    }
                    else
                    {
                        OIB_VWAPET = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction
                            .ConvertToLong(fixLocalOIResponse.subOIRespData.iVwapEndTime.ToString())).ToString("hh:mm:ss tt");
                    }
                }//end of if,OIB_VWAPET

                // A modify confirmation replaces both start values with the backend start time,
                // overriding whatever the VWAP type switch set, and clears the end time. Cancel
                // and modify are different codes, so at most one of these two blocks runs.
                if (fixLocalOIResponse.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums
                    .EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_CONF_RESP))
                {
                    OIB_VWAPST = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction
                        .ConvertToLong(fixLocalOIResponse.subOIRespData.iVwapStartTime.ToString())).ToString("dd MMM yyyy hh:mm:ss tt");
                    OIB_VWAP_START_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(clsBALCommon.gobjclsFunction
                             .ConvertToLong(fixLocalOIResponse.subOIRespData.iVwapStartTime.ToString())).ToString("dd MMM yyyy");
                    OIB_VWAPET = string.Empty;
                }//end of if

                // The header sequence number and the exchange-wise VWAP, base volume and base
                // average figures are copied unchanged; both stop volumes are always 0 here.
                OIB_SEQNO = fixLocalOIResponse.IntRespHeader.SeqNo;
                OIB_dBseVWAvgPrice = fixLocalOIResponse.subOIRespData.dBseVWAvgPrice;
                OIB_dNseVWAvgPrice = fixLocalOIResponse.subOIRespData.dNseVWAvgPrice;
                OIB_dAllVWAvgPrice = fixLocalOIResponse.subOIRespData.dAllVWAvgPrice;
                OIB_NSEBASE_VOL = fixLocalOIResponse.subOIRespData.iNseBaseVol;
                OIB_BSEBASE_VOL = fixLocalOIResponse.subOIRespData.iBseBaseVol;
                OIB_NSEBASE_AVG_PRICE = fixLocalOIResponse.subOIRespData.dNseBaseVWAvgPrice;
                OIB_BSEBASE_AVG_PRICE = fixLocalOIResponse.subOIRespData.dBseBaseVWAvgPrice;
                OIB_NSE_STOP_VOL = 0;
                OIB_BSE_STOP_VOL = 0;

                OIB_CARRY_FORWARD = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cCarryFwdFlag);
                // OIB_D2 holds the reassign-dealer field as text for every message code, not only
                // for reassign confirmations.
                OIB_D2 = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cReassignDealerId_a);
                OIB_SALESTRADER_ID = fixLocalOIResponse.subOIRespData.SalesTraderId;
                OIB_DSALESTRADER_ID = fixLocalOIResponse.subOIRespData.iDelegSalesTraderId;
                OIB_SOURCE_FLAG = fixLocalOIResponse.subOIRespData.cHandlInst.ToString();

                OIB_SPREAD_IND = sptrading;
                // The FIX algo flag is always N and goes both to the table and to
                // blotterDetail.FixAlgoOI.
                OIB_FIX_ALGO_FLG = "N";

                // These four columns are written as empty strings, not as nulls.
                OIB_SETTLOR = string.Empty;
                OIB_EXECUTION_TIME = string.Empty;
                OIB_AUTO_FORWARD = string.Empty;
                OIB_SERIES_ID = string.Empty;
                #region Declarations & Structures
                // Database Field Structure
                param = new object[]
                {
                
                    OIB_INT_ORDINSTRUCT_ID,OIB_SL_NO,OIB_CLORD_ID,OIB_ORIGCLORD_ID,OIB_USER_ID,OIB_DEALER_ID,OIB_CLIENT_ID,
                    OIB_TRANSCODE,OIB_STATUS,cExchId,OIB_SECURITY_ID,OIB_SECURITY_NAME,OIB_INSTRUMENT,OIB_EXPDATE,
                    OIB_OPTION_TYPE,OIB_STRIKE_PRICE,OIB_PRODUCT,OIB_SIDE,OIB_QUANTITY,OIB_PREV_EXEC_QTY,OIB_NSE_OUT_QTY,
                    OIB_BSE_OUT_QTY,OIB_ORDER_TYPE,OIB_PRICE,OIB_CURRENCY,OIB_TIMEINFORCE,OIB_DEALING_INSTRUCTION,OIB_ERROR_CODE,
                    OIB_ORDER_RECEIPT_TIME,OIB_INT_TRANSACTTIME,OIB_TRANSACTTIME,iVwapType,OIB_VWAP_START_DATE, 
                    OIB_VWAPST,OIB_VWAPET,OIB_SEQNO,OIB_dBseVWAvgPrice,OIB_dNseVWAvgPrice,OIB_dAllVWAvgPrice,OIB_NSEBASE_VOL,OIB_BSEBASE_VOL,
                    OIB_CARRY_FORWARD,OIB_D2,OIB_TOT_EXEC_QTY,OIB_AVG_PRICE,OIB_SOURCE_FLAG,OIB_SALESTRADER_ID,OIB_DSALESTRADER_ID,
                    OIB_DISC_QTY,OIB_SETTLOR,OIB_EXECUTION_TIME,OIB_AUTO_FORWARD,OIB_NSEBASE_AVG_PRICE,OIB_BSEBASE_AVG_PRICE,
                    OIB_TRIGGER_PRICE, OIB_SERIES_ID,OIB_NSE_STOP_VOL,OIB_BSE_STOP_VOL ,
                    OIB_SPREAD_IND, security_id1 , expdt ,OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_AVG_PRICE1 , OIB_AVG_PRICE2, OIB_FIX_ALGO_FLG

                };
                #endregion
                #endregion
                #region insert or update ORDER_INSTRUCTION

                // The 66 values in param line up one for one, in order, with the columns and @
                // placeholders of this statement. Position 32 carries the numeric iVwapType into
                // OIB_VWAP_TYPE, not the text in OIB_VWAP_TYPE.
                try
                {
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertOI", "insert into ORDER_INSTRUCTION " +
                       "( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID " +
                        " , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , OIB_EXCHANGE_ID , " +
                       " OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , " +
                        " OIB_PRODUCT , OIB_SIDE , OIB_QUANTITY , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , " +
                        " OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , " +
                        " OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAP_START_DATE , " +
                        " OIB_VWAPST , OIB_VWAPET , OIB_SEQNO , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice , " +
                        " OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_TOT_EXEC_QTY , OIB_AVG_PRICE , " +
                        " OIB_SOURCE_FLAG , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , OIB_SETTLOR , OIB_EXECUTION_TIME , " +
                        " OIB_AUTO_FORWARD , OIB_NSEBASE_AVG_PRICE , OIB_BSEBASE_AVG_PRICE , OIB_TRIGGER_PRICE  , OIB_SERIES_ID , " +
                        " OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , " +
                        " OIB_SPREAD_IND , OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_AVG_PRICE1 , OIB_AVG_PRICE2 , OIB_FIX_ALGO_FLG ) " +
                        "values (  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ,  @OIB_ORIGCLORD_ID " +
                    " ,  @OIB_USER_ID ,  @OIB_DEALER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID , " +
                    "  @OIB_SECURITY_ID ,  @OIB_SYMBOL ,  @OIB_INSTRUMENT ,  @OIB_EXPDATE ,  @OIB_OPTION_TYPE ,  @OIB_STRIKE_PRICE , " +
                     " @OIB_PRODUCT ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_PREV_EXEC_QTY ,  @OIB_NSE_OUT_QTY ,  @OIB_BSE_OUT_QTY , " +
                     " @OIB_ORDER_TYPE ,  @OIB_PRICE ,  @OIB_CURRENCY ,  @OIB_TIMEINFORCE ,  @OIB_DEALING_INSTRUCTION ,  @OIB_ERROR_CODE , " +
                     " @OIB_ORDER_RECEIPT_TIME ,  @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAP_TYPE ,  @OIB_VWAP_START_DATE , " +
                    "  @OIB_VWAPST ,  @OIB_VWAPET ,  @OIB_SEQNO ,  @OIB_dBseVWAvgPrice ,  @OIB_dNseVWAvgPrice ,  @OIB_dAllVWAvgPrice , " +
                   "   @OIB_NSEBASE_VOL ,  @OIB_BSEBASE_VOL ,  @OIB_CARRY_FORWARD ,  @OIB_D2 ,  @OIB_TOT_EXEC_QTY ,  @OIB_AVG_PRICE , " +
                   "   @OIB_SOURCE_FLAG ,  @OIB_SALESTRADER_ID ,  @OIB_DSALESTRADER_ID ,  @OIB_DISC_QTY ,  @OIB_SETTLOR ,  @OIB_EXECUTION_TIME , " +
                   "    @OIB_AUTO_FORWARD ,  @OIB_NSEBASE_AVG_PRICE ,  @OIB_BSEBASE_AVG_PRICE ,  @OIB_TRIGGER_PRICE  ,  @OIB_SERIES_ID , " +
                  "     @OIB_NSE_STOP_VOL ,  @OIB_BSE_STOP_VOL , " +
                    " @OIB_SPREAD_IND ,  @OIB_SECURITY_ID1 ,  @OIB_EXPDATE1 ,  @OIB_COMB_EXPDATE ,  @OIB_TOT_EXEC_QTY1 ,  @OIB_AVG_PRICE1 , " +
                    "  @OIB_AVG_PRICE2 ,  @OIB_FIX_ALGO_FLG ) ", ref param);
                    // Set only after ExecuteNonQuery returns, so the result reflects the
                    // ORDER_INSTRUCTION write alone.
                    isInserted = true;
                }
                catch (Exception e)
                {
                    // A failed instruction insert is logged as critical, with the response
                    // structure rendered as text. Execution continues, so the audit row and
                    // blotterDetail are still produced while the method returns false.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertOIToDatabase", "",
                        e, clsBALCommon.gobjclsFunction.StructureToString(fixLocalOIResponse), clsConstantsEnums.EnumCriticality.Critical,
                        clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
                #endregion
                #region insert into audit trail
                // Database Field Structure
                param = new object[]
                {                
                    OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID  
                    , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , cExchId , OIB_SECURITY_ID , 
                    OIB_SECURITY_NAME , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , OIB_PRODUCT , OIB_SIDE , 
                    OIB_QUANTITY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , 
                    OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , 
                    OIB_VWAPST , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_TRIGGER_PRICE ,
                    OIB_SERIES_ID
                };

                // The audit row takes a 32-value subset of the instruction fields, in the same
                // order as its columns and placeholders, including the first status mapping and
                // the VWAP start time. A failure is logged with the full statement text and leaves
                // the return value unchanged.
                try
                {
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrAuditTrail", "insert into AUDIT_TRAIL " +
                       "( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID " +
                        " , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , OIB_EXCHANGE_ID , " +
                       " OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , " +
                        " OIB_PRODUCT , OIB_SIDE , OIB_QUANTITY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , " +
                        " OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , " +
                        " OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , " +
                        " OIB_VWAPST , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_TRIGGER_PRICE,   OIB_SERIES_ID   )" +
                        " values (  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ,  @OIB_ORIGCLORD_ID " +
                    " ,  @OIB_USER_ID ,  @OIB_DEALER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID , " +
                    "  @OIB_SECURITY_ID ,  @OIB_SYMBOL ,  @OIB_INSTRUMENT ,  @OIB_EXPDATE ,  @OIB_OPTION_TYPE ,  @OIB_STRIKE_PRICE , " +
                     " @OIB_PRODUCT ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_ORDER_TYPE ,  @OIB_PRICE ,  @OIB_CURRENCY , " +
                     " @OIB_TIMEINFORCE ,  @OIB_DEALING_INSTRUCTION ,  @OIB_ERROR_CODE , " +
                     " @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAPST ,  @OIB_SALESTRADER_ID ," +
                     " @OIB_DSALESTRADER_ID ,  @OIB_TRIGGER_PRICE ,   @OIB_SERIES_ID   ) ", ref param);
                }
                catch (Exception e)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertOIToDatabase-AuditTrail" +
                        "insert into AUDIT_TRAIL " +
                       "( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID " +
                        " , OIB_USER_ID , OIB_DEALER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , OIB_EXCHANGE_ID , " +
                       " OIB_SECURITY_ID , OIB_SYMBOL , OIB_INSTRUMENT , OIB_EXPDATE , OIB_OPTION_TYPE , OIB_STRIKE_PRICE , " +
                        " OIB_PRODUCT , OIB_SIDE , OIB_QUANTITY , OIB_ORDER_TYPE , OIB_PRICE , OIB_CURRENCY , " +
                        " OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , " +
                        " OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , " +
                        " OIB_VWAPST , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_TRIGGER_PRICE,   OIB_SERIES_ID   )" +
                        " values (  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ,  @OIB_ORIGCLORD_ID " +
                    " ,  @OIB_USER_ID ,  @OIB_DEALER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID , " +
                    "  @OIB_SECURITY_ID ,  @OIB_SYMBOL ,  @OIB_INSTRUMENT ,  @OIB_EXPDATE ,  @OIB_OPTION_TYPE ,  @OIB_STRIKE_PRICE , " +
                     " @OIB_PRODUCT ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_ORDER_TYPE ,  @OIB_PRICE ,  @OIB_CURRENCY , " +
                     " @OIB_TIMEINFORCE ,  @OIB_DEALING_INSTRUCTION ,  @OIB_ERROR_CODE , " +
                     " @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAPST ,  @OIB_SALESTRADER_ID ," +
                     " @OIB_DSALESTRADER_ID ,  @OIB_TRIGGER_PRICE ,   @OIB_SERIES_ID   ) ", ""
                        , e
                        , clsBALCommon.gobjclsFunction.StructureToString(fixLocalOIResponse),
                        clsConstantsEnums.EnumCriticality.Critical,
                        clsConstantsEnums.EnumRespOutputColor.Red,
                        "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
                #endregion

                #region fill blotter detail class with the exact data inserted here
                // blotterDetail mirrors the inserted values, except that the status is mapped
                // again below with the caller's oistatus taken into account.
                blotterDetail.OIB_ID = OIB_INT_ORDINSTRUCT_ID;
                blotterDetail.OMS_ID = OIB_CLORD_ID;
                blotterDetail.Trancode = OIB_TRANSCODE;
                // Differs from the first mapping only for H users with handling instruction 4.
                // There a C status keeps an incoming oistatus of AmendReq or Assigned instead of
                // CancelReq, and an A status on a modify confirmation keeps Assigned instead of
                // AmendReq. Example: C, instruction 4, user H, oistatus Assigned writes CancelReq
                // to the tables but shows Assigned in the blotter. The variable is reused after
                // both inserts, so the tables keep the first mapping.
                switch (str_status)
                {
                    case "D":
                        OIB_STATUS = "Dealing";
                        break;
                    case "F":
                        OIB_STATUS = "Reported";
                        break;
                    case "C":
                        if ((oi_trans_code == "4") && (clsVariables.gstrUserType == "H"))
                        {
                            if (oistatus == "AmendReq")
                            {
                                OIB_STATUS = "AmendReq";
                            }
                            else if (oistatus == "Assigned")
                            {
                                OIB_STATUS = "Assigned";
                            }
                            else
                            {
                                OIB_STATUS = "CancelReq";
                            }
                        }
                        else
                        {
                            OIB_STATUS = "Cancelled";
                        }

                        break;
                    case "M":
                        OIB_STATUS = "AmendReq";
                        break;
                    case "A":
                        if (enumIntTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_CONF_RESP)
                        {
                            if ((oi_trans_code == "4") && (clsVariables.gstrUserType == "H"))
                            {
                                if (oistatus == "Assigned")
                                {
                                    OIB_STATUS = ("Assigned");
                                }
                                else
                                {
                                    OIB_STATUS = ("AmendReq");
                                }
                            }
                            else
                            {
                                OIB_STATUS = "AmendReq";
                            }
                        }
                        else if (enumIntTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP)
                        {
                            OIB_STATUS = "Assigned";
                        }
                        else if (enumIntTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_CONF_RESP)
                        {
                            OIB_STATUS = ("ReassignReq");
                        }
                        break;
                }
                blotterDetail.Status = OIB_STATUS;
                blotterDetail.DealerId = OIB_DEALER_ID;
                blotterDetail.ClientId = OIB_CLIENT_ID;
                // The client name is resolved from the client ID through the validation helper.
                temp = clsBALCommon.gobjclsValidation.GetClientname(OIB_CLIENT_ID);
                blotterDetail.ClientName = temp;
                // char.Parse needs a string of exactly one character; any other length throws
                // FormatException. That exception is caught by the outer handler after the
                // inserts, so the remaining blotter fields stay unset while the return value is
                // whatever the insert left.
                blotterDetail.Product = clsConstantsEnums.Product[char.Parse(OIB_PRODUCT)];
                blotterDetail.Side = char.Parse(OIB_SIDE);
                blotterDetail.SideText = clsConstantsEnums.SideText[blotterDetail.Side];
                blotterDetail.SecurityID = OIB_SECURITY_ID;
                // A spread joins both leg IDs with a hyphen, so securities 101 and 202 give
                // 101-202 as TokenId and NSETokenId, with the combined expiry and an empty BSE
                // token. A single leg gets its exchange-specific IDs from GetExchSecurityId for
                // NSE and BSE, and its own expiry.
                if (sptrading == "SS")
                {
                    blotterDetail.TokenId = OIB_SECURITY_ID + "-" + security_id1;
                    blotterDetail.ExpDate = OIB_COMB_EXPDATE;
                    blotterDetail.NSETokenId = OIB_SECURITY_ID + "-" + security_id1;
                    blotterDetail.BSETokenId = string.Empty;
                }
                else
                {
                    blotterDetail.TokenId = OIB_SECURITY_ID;
                    blotterDetail.ExpDate = OIB_EXPDATE;
                    blotterDetail.NSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId(OIB_SECURITY_ID, "NSE");
                    blotterDetail.BSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId(OIB_SECURITY_ID, "BSE");
                }
                blotterDetail.SecurityName = OIB_SECURITY_NAME;
                blotterDetail.Instrument = OIB_INSTRUMENT;
                blotterDetail.StrikePrice = OIB_STRIKE_PRICE;
                blotterDetail.OptionType = OIB_OPTION_TYPE;
                // MktType reuses the SS or NL spread marker chosen at the start.
                blotterDetail.MktType = sptrading;
                blotterDetail.Quantity = OIB_QUANTITY;
                if (OIB_PRICE > 0.0)
                {
                    blotterDetail.LimitPrice = OIB_PRICE.ToString();
                }
                else
                {
                    blotterDetail.LimitPrice = "MKT";
                }

                blotterDetail.PreQuantity = OIB_PREV_EXEC_QTY;
                blotterDetail.OrderType = OIB_ORDER_TYPE;

                // Order-type codes not in OITypes give empty text instead of a failed lookup, but
                // Int32.Parse still throws on non-numeric text.
                if (clsConstantsEnums.OITypes.ContainsKey(Int32.Parse(OIB_ORDER_TYPE)))
                {
                    blotterDetail.OrderTypeText = clsConstantsEnums.OITypes[Int32.Parse(OIB_ORDER_TYPE)];
                }
                else
                {
                    blotterDetail.OrderTypeText = string.Empty;
                }
                blotterDetail.LimitPrice = OIB_PRICE.ToString();
                blotterDetail.NSEBaseVolume = OIB_NSEBASE_VOL;
                blotterDetail.BSEBaseVolume = OIB_BSEBASE_VOL;
                blotterDetail.NSEBaseAvgPrice = OIB_NSEBASE_AVG_PRICE;
                blotterDetail.BSEBaseAvgPrice = OIB_BSEBASE_AVG_PRICE;
                blotterDetail.NSEVwapPrice = OIB_dNseVWAvgPrice;
                blotterDetail.BSEVwapPrice = OIB_dBseVWAvgPrice;
                blotterDetail.AllVwapPrice = OIB_dAllVWAvgPrice;
                blotterDetail.OrderReceiptTime = OIB_ORDER_RECEIPT_TIME;
                blotterDetail.DealingInstruction = OIB_DEALING_INSTRUCTION;
                // Outstanding quantity subtracts both the previously executed and the total
                // executed quantities from the order quantity, e.g. 1000 − 200 − 300 = 500.
                blotterDetail.OutstandingQuantity = OIB_QUANTITY - OIB_PREV_EXEC_QTY - OIB_TOT_EXEC_QTY;
                blotterDetail.NseOutQuantity = OIB_NSE_OUT_QTY;
                blotterDetail.BseOutQuantity = OIB_BSE_OUT_QTY;
                // The total at exchange is the NSE plus the BSE outstanding quantity, e.g. 120 +
                // 80 = 200.
                blotterDetail.TotalOutAtExchange = OIB_NSE_OUT_QTY + OIB_BSE_OUT_QTY;

                blotterDetail.AveragePrice = OIB_AVG_PRICE;
                blotterDetail.TotalExecutedQuantiy = OIB_TOT_EXEC_QTY;
                // Lot figures divide by the lot size from GetLotSize. With a lot of 50, an order
                // of 1000 is 20 lots, 300 executed is 6 lots and 500 outstanding is 10 lots.
                blotterDetail.LotSize = clsBALCommon.gobjclsValidation.GetLotSize(OIB_SECURITY_ID);
                blotterDetail.ExecutedLot = OIB_TOT_EXEC_QTY / blotterDetail.LotSize;
                blotterDetail.OriginalLot = OIB_QUANTITY / blotterDetail.LotSize;
                blotterDetail.OutStandingLot = blotterDetail.OutstandingQuantity / blotterDetail.LotSize;

                blotterDetail.VwapType = OIB_VWAP_TYPE;
                blotterDetail.VwapStartDate = OIB_VWAP_START_DATE;
                blotterDetail.VwapStartTime = OIB_VWAPST;
                blotterDetail.VwapEndTime = OIB_VWAPET;
                blotterDetail.D2 = OIB_D2;
                blotterDetail.CarryForward = OIB_CARRY_FORWARD;
                blotterDetail.Exchange = cExchId;
                // Source keeps the handling-instruction text, and SourceText looks it up after
                // char.Parse, which again requires exactly one character.
                blotterDetail.Source = oi_trans_code;
                blotterDetail.SourceText = clsConstantsEnums.Source[char.Parse(oi_trans_code)];
                blotterDetail.TriggerPrice = OIB_TRIGGER_PRICE;
                // && binds tighter than ||, so quantity updates are on for a T user, for a
                // TC_INT_LOCAL_OI_CONF_RESP code, for an H user whose dealer ID equals the parsed
                // login ID, or for message code -1320. Through short-circuiting, LoginID is parsed
                // only for an H user that reaches that term.
                if ((clsVariables.gstrUserType == "T") || (enumIntTransCode == clsConstantsEnums.
                    EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP) ||
                    (clsVariables.gstrUserType == "H") && (OIB_DEALER_ID == Int32.Parse(clsBALCommon.gobjclsVariable.LoginID))
                    || fixLocalOIResponse.IntRespHeader.MsgCode == -1320)
                {
                    blotterDetail.UpdateQuantity = true;
                }
                else
                {
                    blotterDetail.UpdateQuantity = false;
                }
                // Uses the same test without the -1320 code; IsStatusConstant is false when it
                // holds. Otherwise IsStatusConstant is true unless oistatus is Dealing,
                // PendSubmsn@Exch, SentFulToExch or Reported.
                if (clsVariables.gstrUserType == "T" || enumIntTransCode == clsConstantsEnums.
                    EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP ||
                   clsVariables.gstrUserType == "H" && OIB_DEALER_ID == Int32.Parse(clsBALCommon.gobjclsVariable.LoginID))
                {
                    blotterDetail.IsStatusConstant = false;
                }
                else
                {
                    if ((oistatus == "Dealing") || (oistatus == "PendSubmsn@Exch") || (oistatus == "SentFulToExch") || (oistatus == "Reported"))
                    {
                        blotterDetail.IsStatusConstant = false;
                    }
                    else
                    {
                        blotterDetail.IsStatusConstant = true;
                    }
                }
                blotterDetail.FixAlgoOI = OIB_FIX_ALGO_FLG;
                #endregion

            }
            catch (Exception e)
            {
                // Logs failures from field preparation or from the blotter fill, with the current
                // isInserted value in the source text. The exception is swallowed, so the caller
                // sees only the boolean and whatever blotterDetail holds.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:-InsertOIToDatabase" +
                    "isInserted:- " + isInserted.ToString(), string.Empty, e, clsBALCommon.gobjclsFunction.StructureToString(fixLocalOIResponse), clsConstantsEnums.EnumCriticality.Critical,
                      clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            #endregion
            return isInserted;
        }
        #endregion

    }

}
