/*
 * Records the assignment of an order instruction to a dealer from a local order-instruction
 * response, and returns the dealer id, handling flag and dealing instruction to the caller. It
 * unpacks the response's character and numeric fields into strings and numbers and derives a
 * display status, first from the status letter and then from the data's own transcode. It adds
 * expiry, strike and option details from the first matching security-master row. It then sets the
 * dealer on the stored order_instruction row and appends one AUDIT_TRAIL row. Failures are logged
 * rather than thrown.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// The three out values are set as the response is read, so if a later step throws, the
        /// caller still gets whatever was assigned before the failure and the rest keep their
        /// defaults.
        /// </summary>
        public void AllocateOI(FIX_LOCAL_OI_RESP fixLocalOIResponse, out int dealerID,out string sourceflag, out string dealingInst)
        {
            string strsecId = String.Empty;
            string stremail = String.Empty;
            string strAlterNate = String.Empty;
            double oid;
            int seqno;
            string Clid;
            string origClid;
            int sliderid;
            int dealrid;
            string ClientID;
            short transcode;
            clsConstantsEnums.EnumInternalTranscode transcode1;
            string status;
            string statusDesc;
            string exchangeId;
            string SecurityId;
            string SymbolId;
            string InstrumentId;
           
            string OrdType;
            string Side;
            string ProductId;
            int Qty;
            double Price;
            string Curency;
            string TimeInForce;
            string DealingInstruction;
            short errorCode;
            string RecivedTime;
            string IntTransactTime;
            string GorsTransTime;
            string StartTime;
            string EndTime;
            short VwapType;
            double Trigger_Price;
            int salesTraderId;
            int iDelegSalesTraderId;
            // These defaults let every out parameter be definitely assigned even when the try
            // block fails on its first statement.
            dealerID = 0;
            sourceflag = string.Empty;
            dealingInst = string.Empty;
            try
            {
                // The instruction number and serial number together select the order_instruction
                // row that the dealer update targets further down.
                oid = fixLocalOIResponse.subOIRespData.dIntOINum;
                seqno =fixLocalOIResponse.subOIRespData.sOISerialNum;
                Clid = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cCIOrdId_a);
                origClid = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cOrgCIOrdId_a);
                // For user type "T", the id stored in the audit OIB_USER_ID column is parsed from
                // the dealer id text. For other user types it is the numeric sales trader id. If
                // the text is empty or not numeric, Convert.ToInt32 throws, and nothing is written
                // to either table.
                if (clsVariables.gstrUserType == "T")
                {
                    sliderid = Convert.ToInt32(clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cDealerId_a).Trim());
                }
                else
                {
                    sliderid = fixLocalOIResponse.subOIRespData.SalesTraderId;
                }
                // The parsed dealer id goes into the order_instruction update, into the audit row
                // and back to the caller.
                dealrid = Convert.ToInt32(clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cDealerId_a).Trim());
                dealerID = dealrid;
                ClientID = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cAccount_a);
                // This header-based transcode is read only by the status "A" branch below, and it
                // is replaced by the data transcode before the second switch.
                transcode1 =(clsConstantsEnums.EnumInternalTranscode)fixLocalOIResponse.IntRespHeader.MsgCode;
                transcode = fixLocalOIResponse.IntRespHeader.MsgCode;
                status = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cStatus);
                // The handling-instruction character becomes a one-character string. The value "4"
                // changes how a "C" status is described for user type "H".
                sourceflag = fixLocalOIResponse.subOIRespData.cHandlInst.ToString();
                exchangeId = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cExchId);
                SecurityId = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cIntSecId_a).Trim();
                string sec1=clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cIntSecId_a1).Trim();
                OrdType = fixLocalOIResponse.subOIRespData.cOrdType.ToString();
                salesTraderId = fixLocalOIResponse.subOIRespData.SalesTraderId;
                iDelegSalesTraderId = fixLocalOIResponse.subOIRespData.iDelegSalesTraderId;
                statusDesc = string.Empty;
                // The status letter maps to a description, which a recognised data transcode later
                // overrides. For example, status "C" with flag "4" and user type "H" gives
                // "CancelReq", while the same status for user type "T" gives "Cancelled". Any
                // other letter, or "A" under a header code outside the three listed, leaves the
                // description empty.
                switch (status)
                {
                    case "D":
                        statusDesc = "Dealing";
                        break;
                    case "F":
                        statusDesc = "Reported";
                        break;
                    case "M":
                        statusDesc = "AmendReq";
                        break;
                    case "C":
                        if (sourceflag == "4" && clsVariables.gstrUserType == "H")
                        {
                            statusDesc = "CancelReq";
                        }
                        else
                        {
                            statusDesc = "Cancelled";
                        }
                        break;
                    case "A":
                        if (transcode1 == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_CONF_RESP)
                        {
                            statusDesc = "AmendReq";
                        }
                        else if (transcode1 == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP)
                        {
                            statusDesc = "Assigned";
                        }
                        else if (transcode1 == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_CONF_RESP)
                        {
                            statusDesc = "ReassignReq";
                        }
                        break;
                    default:
                        break;
                }
                Price = fixLocalOIResponse.subOIRespData.fPrice;
                Curency = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cCurrency);
                TimeInForce = fixLocalOIResponse.subOIRespData.cTimeInForce.ToString();
                DealingInstruction = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.c_aDealing_Instr);
                dealingInst = DealingInstruction;
                errorCode = fixLocalOIResponse.IntRespHeader.ErrorId;
                // Times use a 12-hour clock with an AM/PM designator, for example "05 Mar 2021
                // 02:30:00 PM". The audit row takes the internal and GORS times but not the
                // receipt time.
                RecivedTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iOrdRecptTime).ToString("dd MMM yyyy hh:mm:ss tt");
                IntTransactTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iIntTransTime).ToString("dd MMM yyyy hh:mm:ss tt");
                GorsTransTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iGORSTransTime).ToString("dd MMM yyyy hh:mm:ss tt");
                // Int16.Parse throws on empty or non-numeric VWAP type text, which abandons the
                // whole method through the outer catch before any database write.
                VwapType = Int16.Parse(clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cVwapType));
                StartTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iVwapStartTime).ToString();
                EndTime = clsBALCommon.gobjclsFunction.Convert_To_Date(fixLocalOIResponse.subOIRespData.iVwapEndTime).ToString();
                Trigger_Price = fixLocalOIResponse.subOIRespData.fTriggerPrice;
                // The data transcode takes precedence over the letter mapping only for the three
                // request codes. For example, status "D" with TC_INT_OI_CAN_REQ ends as
                // "CancelReq" instead of "Dealing", and any other code keeps the earlier
                // description.
                transcode1 = (clsConstantsEnums.EnumInternalTranscode)fixLocalOIResponse.subOIRespData.iTransCode;
                switch (transcode1)
                {
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_REQ:
                        statusDesc = "Assigned";
                        break;
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_MOD_REQ:
                        statusDesc = "AmendReq";
                        break;
                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_CAN_REQ:
                        statusDesc = "CancelReq";
                        break;
                    default:
                        break;
                }
                 string gstStartTime = "";
                 string gstEndTime = "";
                string gstEndDate= "";
                // VWAP types 1 and 2 stamp the current local time as the start. Types 3, 4 and any
                // unlisted value leave it empty.
                switch (VwapType)
                {
                    case 1:
                        gstStartTime = System.DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                        gstEndTime = System.DateTime.Now.ToString("dd MMM yyyy");
                        gstEndDate = "";
                        break;
                    case 2:
                        gstStartTime = System.DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                        gstEndTime = System.DateTime.Now.ToString("dd MMM yyyy");
                        gstEndDate = "";
                        break;
                    case 3:
                         gstStartTime = "";
                         gstEndTime = "";
                        gstEndDate = "";
                        break;
                    case 4:
                        gstStartTime = "";
                        gstEndTime = "";
                        gstEndDate = "";
                        break;
                }
                // The converted VWAP start time from the message is replaced here, so the audit
                // OIB_VWAPST column receives either the current time or an empty string.
                StartTime = gstStartTime;
                string expdate = "";
                double StrkPrice = 0;
                string optiontype = "";
                ProductId = clsBALCommon.gobjclsFunction.getString(fixLocalOIResponse.subOIRespData.cProductId);
                Side = fixLocalOIResponse.subOIRespData.cSide.ToString();
                Qty = fixLocalOIResponse.subOIRespData.iOrdQty;
                // Doubling single quotes keeps an id that contains an apostrophe as a literal
                // inside the row-filter expression. Only the first returned row is used.
                System.Data.DataRow[] dr = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + SecurityId.Replace("'", "''") + "'");
                expdate = String.Empty;
                StrkPrice = 0;
                optiontype = "";
                InstrumentId = string.Empty;
                SymbolId = string.Empty;
                // With no matching row, the symbol and instrument stay empty, the expiry and
                // option type stay empty, and the strike stays 0. An empty symbol later yields
                // series "EQ".
                if (dr != null && dr.Length > 0)
                {
                    InstrumentId = dr[0]["INSTRUMENT_NAME"].ToString();
                    SymbolId = dr[0]["SYMBOL"].ToString();
                    // Derivative details are read only for instruments other than "EQUITY". An
                    // equity row gets the same blank values as a missing row.
                    if (InstrumentId != "EQUITY")
                    {
                        if (dr[0]["EXPIRY_DATE"] == null)
                        {
                            expdate = "";

                        }
                        else
                        {
                            expdate = clsBALCommon.gobjclsFunction.ConvToFormDate(dr[0]["EXPIRY_DATE"].ToString());
                        }
                        // A database null strike becomes 0. Any other value is parsed from its
                        // string form with double.Parse, which throws on text it cannot read.
                        if (dr[0]["STRIKE_PRICE"] == null || dr[0]["STRIKE_PRICE"] == DBNull.Value)
                        {
                            StrkPrice = 0;

                        }
                        else
                        {
                            StrkPrice = double.Parse(dr[0]["STRIKE_PRICE"].ToString());
                        }
                        if (dr[0]["OPTION_TYPE"] == null)
                        {
                            optiontype = "";

                        }
                        else
                        {
                            optiontype = dr[0]["OPTION_TYPE"].ToString();

                        }
                    }
                    else
                    {
                        expdate = string.Empty;
                        StrkPrice = 0;
                        optiontype = "";

                    }


                }
               
                // The dealer update is built from numeric values alone, so only the dealer id,
                // instruction number and serial number enter the SQL text. A row is changed only
                // when both the instruction id and the serial number match.
                string updateSql = "update order_instruction set OIB_DEALER_ID = " + dealrid.ToString();
                updateSql = updateSql + " where  OIB_INT_ORDINSTRUCT_ID = " + oid.ToString();
                updateSql = updateSql + " AND OIB_SL_NO = " + seqno.ToString();
                // The update runs before the audit insert. If the insert then fails, the update is
                // not undone, because the inner catch only logs.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(updateSql);
                string strSeries = string.Empty;
                // A symbol containing "-IL" gets series "IL", for example "ABC-IL". Every other
                // symbol, including an empty one, gets "EQ".
                if (SymbolId.Contains("-IL"))
                {
                    strSeries = "IL";
                }
                else
                {
                    strSeries = "EQ";
                }
                // These 32 values are listed in the same order as the 32 placeholders in the
                // insert below. Notably, sliderid fills OIB_USER_ID, the GORS time fills
                // OIB_TRANSACTTIME and StartTime fills OIB_VWAPST. Any added column needs its
                // value at the matching position.
                object[] args = new object[] { oid, seqno, Clid ,origClid ,sliderid,
                dealrid ,ClientID ,transcode ,statusDesc ,exchangeId ,SecurityId ,
                SymbolId ,InstrumentId ,expdate, optiontype , StrkPrice , ProductId ,
                Side, Qty , OrdType , Price,Curency,TimeInForce ,DealingInstruction , errorCode,
                IntTransactTime, GorsTransTime,StartTime,salesTraderId,iDelegSalesTraderId,Trigger_Price,strSeries
                };
                // The audit insert has its own try so that its failure is logged under a separate
                // tag. In that case the dealer update stays applied and the method returns
                // normally with its out values set.
                try
                {
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrAuditTrail", "insert into AUDIT_TRAIL "+
                    "( OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID " +

                    " , OIB_USER_ID " +
                    ", OIB_DEALER_ID " +
                    ", OIB_CLIENT_ID " +
                    ", OIB_TRANSCODE " +
                    ", OIB_STATUS " +
                    ", OIB_EXCHANGE_ID " +
                    ", OIB_SECURITY_ID " +
                    ", OIB_SYMBOL " +
                    ", OIB_INSTRUMENT " +
                    ", OIB_EXPDATE " +
                    ", OIB_OPTION_TYPE " +
                    ", OIB_STRIKE_PRICE " +
                    ", OIB_PRODUCT " +
                    ", OIB_SIDE " +
                    ", OIB_QUANTITY " +
                    ", OIB_ORDER_TYPE " +
                    ", OIB_PRICE " +
                    ", OIB_CURRENCY " +
                    ", OIB_TIMEINFORCE " +
                    ", OIB_DEALING_INSTRUCTION " +
                    ", OIB_ERROR_CODE " +
                    ", OIB_INT_TRANSACTTIME " +
                    ", OIB_TRANSACTTIME " +
                    ", OIB_VWAPST " +
                    ", OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_TRIGGER_PRICE"+
                    ",   OIB_SERIES_ID"+
                    "   ) values ( " +
                    " @OIB_INT_ORDINSTRUCT_ID , " +
                    " @OIB_SL_NO , " +
                    " @OIB_CLORD_ID , " +
                    " @OIB_ORIGCLORD_ID , " +
                    " @OIB_USER_ID , " +
                    " @OIB_DEALER_ID , " +
                    " @OIB_CLIENT_ID , " +
                    " @OIB_TRANSCODE , " +
                    " @OIB_STATUS , " +
                    " @OIB_EXCHANGE_ID , " +
                    " @OIB_SECURITY_ID , " +
                    " @OIB_SYMBOL , " +
                    " @OIB_INSTRUMENT , " +
                    " @OIB_EXPDATE , " +
                    " @OIB_OPTION_TYPE , " +
                    " @OIB_STRIKE_PRICE , " +
                    " @OIB_PRODUCT , " +
                    " @OIB_SIDE , " +
                    " @OIB_QUANTITY , " +
                    " @OIB_ORDER_TYPE , " +
                    " @OIB_PRICE , " +
                    " @OIB_CURRENCY , " +
                    " @OIB_TIMEINFORCE , " +
                    " @OIB_DEALING_INSTRUCTION , " +
                    " @OIB_ERROR_CODE , " +
                    " @OIB_INT_TRANSACTTIME , " +
                    " @OIB_TRANSACTTIME , " +
                    " @OIB_VWAPST , " +
                    " @OIB_SALESTRADER_ID , " +
                    " @OIB_DSALESTRADER_ID , " +
                    " @OIB_TRIGGER_PRICE " +
                    " ,   @OIB_SERIES_ID"+
                    "   ) ", ref args);
                }
                catch (Exception ex)
                {
                    // An audit insert failure is logged as critical with the exception, and
                    // execution continues to the end of the method.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE,"DbUpdate:allocateOI-AuditTrail", "DbUpdate:allocateOI-AuditTrail", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
            catch (Exception Ex)
            {
                // Any earlier failure, such as a parse error or a failed update, is logged and
                // swallowed, so the caller sees a normal return with whatever out values were
                // already assigned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE,"DbUpdate:allocateOI", "DbUpdate:allocateOI", Ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}
