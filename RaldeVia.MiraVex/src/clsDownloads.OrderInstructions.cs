/*
 * Stores downloaded order-instruction records in the local database, either in ORDER_INSTRUCTION
 * or in AUDIT_TRAIL, depending on which of the two download transcodes the caller passes. For each
 * record, TcpUpdateOI looks up the security in the SEMMaster global table to get the instrument,
 * symbol, expiry, strike, option type and spread details. It then works out a transaction code
 * from the logged-in user's type and the record's handling instruction, and turns the one-letter
 * status into a display status. Each row is written by running an UPDATE first and an INSERT only
 * when the UPDATE reports zero rows affected. A failed write is logged and the loop moves on to
 * the next record. Any other exception stops the loop and is rethrown. Shared state read or
 * written here is held in clsBALCommon: the login user's id and type, and the
 * UpdateSecurityRequired message.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic;
using Renci.SshNet;

namespace RaldeVia.MiraVex
{
    public partial class clsDownloads
    {
        /// <summary>
        /// Walks lstOI in order and writes one row per entry, so records later in the list
        /// overwrite earlier ones that share the same key. The list is passed by ref but is only
        /// read here. transcode selects both the target table and the shape of the parameter array.
        /// </summary>
        public void TcpUpdateOI(ref List<INT_OMS_OIB_DLOAD_DATA_RESP> lstOI, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            // Parameter values for the SQL statements. Each array lists its values in the order in
            // which each @ name first appears in the statement text, so adding or moving a column
            // means changing the array and both statements together.
            object[] lstOIB;
            string instrument = "";
            string symbol = "";
            string expDate = "";
            string strikPrice = "";
            string optionType = "";
            string handlInst = "";
            string settler = "";
            clsConstantsEnums.EnumInternalTranscode iiTransCode, newiTransCode;
            long salesTraderid;
            long userid = 0;
            string contractstatus = "";
            string exchange = string.Empty;
            string Expdate1 = "";
            string CombExpDate = "";
            string SpreadInd = string.Empty;
            try
            {
                // Any transcode other than the two download responses returns without touching the
                // database.
                if (transcode != clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP && transcode != clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP)
                {
                    return;
                }

                for (int i = 0; i <= lstOI.Count - 1; i++)
                {
                    if (i > int.MaxValue)
                        break;

                    // Clears the per-record security fields, so that a record whose lookup fails
                    // or takes a shorter branch does not inherit instrument, expiry or spread
                    // values from the previous record.
                    symbol = "";
                    instrument = "";
                    expDate = "";
                    strikPrice = "";
                    optionType = "";
                    Expdate1 = "";
                    CombExpDate = "";
                    SpreadInd = string.Empty;

                    salesTraderid = lstOI[i].sOIResp.SalesTraderId;
                    if (salesTraderid == -1)
                        salesTraderid = 0;
                    userid = salesTraderid;

                    // A FIX algo request is treated as a plain OI request for the rest of the
                    // processing.
                    iiTransCode = (clsConstantsEnums.EnumInternalTranscode)lstOI[i].sOIResp.iTransCode;
                    if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_FIX_ALGO_OI_REQ)
                        iiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_REQ;

                    // Fetches the security master rows whose SEM_SMST_SECURITY_ID equals the
                    // trimmed internal security id of the first leg. Only the first matching row
                    // is used.
                    var lstSEM = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cIntSecId_a).Trim() + "'");

                    // A null or empty lookup result leaves every security field blank. The record
                    // is still written, and a re-run prompt is raised through
                    // UpdateSecurityRequired.
                    if (lstSEM != null)
                    {
                        if (lstSEM.Length > 0)
                        {
                            instrument = lstSEM[0]["INSTRUMENT_NAME"].ToString();
                            symbol = lstSEM[0]["SYMBOL"].ToString();
                            // Any instrument other than EQUITY is treated as a derivative and gets
                            // expiry, strike and option type from the master row.
                            if (instrument != "EQUITY")
                            {
                                // A null column yields an empty string. Other values go through
                                // ToString, and the expiry is also passed through ConvToFormDate.
                                if (lstSEM[0]["EXPIRY_DATE"] == null)
                                {
                                    expDate = "";
                                }
                                else
                                {
                                    expDate = clsBALCommon.gobjclsFunction.ConvToFormDate(lstSEM[0]["EXPIRY_DATE"].ToString());
                                }

                                if (lstSEM[0]["STRIKE_PRICE"] == null)
                                {
                                    strikPrice = "";
                                }
                                else
                                {
                                    strikPrice = lstSEM[0]["STRIKE_PRICE"].ToString();
                                }

                                if (lstSEM[0]["OPTION_TYPE"] == null)
                                {
                                    optionType = "";
                                }
                                else
                                {
                                    optionType = lstSEM[0]["OPTION_TYPE"].ToString();
                                }

                                // SpreadInd 1 becomes "SS" and 0 becomes "NL". Any other value
                                // leaves SpreadInd as an empty string.
                                if (lstOI[i].sOIResp.SpreadInd == 1)
                                    SpreadInd = "SS";
                                else if (lstOI[i].sOIResp.SpreadInd == 0)
                                    SpreadInd = "NL";

                                // For a spread, the second leg (cIntSecId_a1) is looked up by
                                // reusing lstSEM. This is harmless because every first-leg value
                                // has already been copied out. If the second leg is not found,
                                // Expdate1 and CombExpDate stay empty.
                                if (lstOI[i].sOIResp.SpreadInd == 1)
                                {
                                    lstSEM = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cIntSecId_a1).Trim() + "'");
                                    if (lstSEM != null && lstSEM.Length > 0)
                                    {
                                        if (lstSEM[0]["EXPIRY_DATE"] == null)
                                        {
                                            Expdate1 = "";
                                        }
                                        else
                                        {
                                            Expdate1 = clsBALCommon.gobjclsFunction.ConvToFormDate(lstSEM[0]["EXPIRY_DATE"].ToString());
                                        }
                                        // Combines the first-leg and second-leg expiry strings
                                        // through GetConcatenateDates, and the result is stored as
                                        // OIB_COMB_EXPDATE.
                                        CombExpDate = GetConcatenateDates(expDate, Expdate1);

                                    }
                                }
                            }
                            else
                            {
                                // Equity rows never carry derivative fields, and they are always
                                // marked "NL" whatever SpreadInd the record holds.
                                expDate = "";
                                Expdate1 = "";
                                CombExpDate = "";
                                strikPrice = "";
                                optionType = "";

                                SpreadInd = "NL";
                            }
                        }
                        else
                        {
                            // Sets the message only while it is still empty, so the first missing
                            // security sets it once and later misses do not overwrite it.
                            if (clsBALCommon.gobjclsVariable.UpdateSecurityRequired == string.Empty)
                                clsBALCommon.gobjclsVariable.UpdateSecurityRequired = "Filegen needs to be re-run, please re-send for security master update/re-login after deleting the LDB.";
                         }
                    }
                    else
                    {
                        // Same handling as an empty result: a null lookup only sets the re-run
                        // message if none is pending.
                        if (clsBALCommon.gobjclsVariable.UpdateSecurityRequired == string.Empty)
                            clsBALCommon.gobjclsVariable.UpdateSecurityRequired = "Filegen needs to be re-run, please re-send for security master update/re-login after deleting the LDB.";
                    }

                    // The handling instruction character as a string, used below in the user-type
                    // rules. For the H user type, only "3" and "4" have an effect.
                    handlInst = lstOI[i].sOIResp.cHandlInst.ToString();
                    // Recomputes the normalised code. newiTransCode starts equal to it, so any
                    // user type or handling instruction that the two branches below do not match
                    // keeps the incoming code.
                    iiTransCode = (clsConstantsEnums.EnumInternalTranscode)lstOI[i].sOIResp.iTransCode;
                    if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_FIX_ALGO_OI_REQ)
                        iiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_REQ;
                    newiTransCode = iiTransCode;

                    // Dealer id of the record, parsed from the trimmed cDealerId_a text. The
                    // result goes to OIB_DEALER_ID, while OIB_USER_ID takes the raw SalesTraderId.
                    userid = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cDealerId_a).Trim());

                    // For user type H, the rule applies when handlInst is "4", or when it is "3"
                    // and the record's dealer is not the logged-in user. Because & and | do not
                    // short-circuit, Convert.ToInt32 on the login UserId runs for every record, so
                    // a non-numeric UserId throws here, and the outer catch rethrows it.
                    if (clsBALCommon.gobjclsLogin.UserType.ToString() == 'H'.ToString() & (handlInst == "4" | (handlInst == "3" & userid != Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId))))
                    {
                        // Each local request code is mapped to its matching confirmation code. For
                        // example, TC_INT_LOCAL_OI_CAN_REQ is stored as
                        // TC_INT_LOCAL_OI_CAN_CONF_RESP.
                        if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REQ)
                            newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP;
                        else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REQ)
                            newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_CONF_RESP;
                        else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REQ)
                            newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_CONF_RESP;
                        else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_REQ)
                            newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_CONF_RESP;
                        else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ALLOCATE_REQ)
                            newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP;
                        else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_DELEGATE_REQ)
                        {
                            // Delegation is split by comparing the login UserId string with
                            // SalesTraderId as text. A match gives the ST1 response and anything
                            // else gives the ST2 response. The -1 value is not remapped here.
                            if (clsBALCommon.gobjclsLogin.UserId == lstOI[i].sOIResp.SalesTraderId.ToString())
                                newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ST1_DELEGATE_RESP;
                            else
                                newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ST2_DELEGATE_RESP;
                        }
                        else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REDELEGATE_REQ)
                        {
                            // Re-delegation uses the same string comparison as delegation. The ST1
                            // response is chosen when the login user is the record's sales trader,
                            // and the ST2 confirmation otherwise.
                            if (clsBALCommon.gobjclsLogin.UserId == lstOI[i].sOIResp.SalesTraderId.ToString())
                                newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP;
                            else
                                newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP;
                        }
                        else
                        {
                            newiTransCode = iiTransCode;
                        }
                    }
                    else if (clsBALCommon.gobjclsLogin.UserType.ToString() == 'T'.ToString() & (handlInst == "4" | handlInst == "3"))
                    {
                        if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REQ | iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ALLOCATE_REQ)
                            newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_REQ;
                        else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REQ)
                            newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_MOD_REQ;
                        else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REQ)
                            newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_CAN_REQ;
                        else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_REQ)
                            newiTransCode = clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_D1_REASSGN_REQ;
                        else
                            newiTransCode = iiTransCode;
                    }

                    // The status is derived from the trimmed cStatus letter together with
                    // iiTransCode, which is the code before user-type mapping, not newiTransCode.
                    // Some branches set a status only for particular transcodes, and a letter not
                    // listed here leads to no assignment at all.
                    switch (clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cStatus).Trim())
                    {
                        case "D":
                            {
                                contractstatus = "Dealing";
                                break;
                            }

                        // F assigns a status only for the ORDER_INSTRUCTION download. DMA
                        // requests, DMA modifications, local modifications and local modification
                        // confirmations show "Reported", and every other code shows "Dealing". For
                        // example, F with TC_INT_OI_REQ gives "Dealing". For the journal download
                        // this branch assigns nothing.
                        case "F":
                            {
                                if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP)
                                {
                                    if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_REQ)
                                        contractstatus = "Reported";
                                    else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_MOD_REQ)
                                        contractstatus = "Reported";
                                    else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REQ)
                                        contractstatus = "Reported";
                                    else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_CONF_RESP)
                                        contractstatus = "Reported";
                                    else
                                        contractstatus = "Dealing";
                                }
                                break;
                            }

                        case "M":
                            {
                                contractstatus = "AmendReq";
                                break;
                            }

                        // For C, cancel requests (local or not) show "CancelReq". Cancel
                        // confirmations, local cancel acknowledgements and DMA cancel requests
                        // show "Cancelled".
                        case "C":
                            {
                                if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REQ | iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_CAN_REQ)
                                    contractstatus = "CancelReq";
                                else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_CAN_CONF_RESP | iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_ACK_RESP)
                                    contractstatus = "Cancelled";
                                else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_CAN_REQ)
                                    contractstatus = "Cancelled";
                                break;
                            }

                        case "R":
                            {
                                contractstatus = "Reported";
                                break;
                            }

                        // For A, the status follows the kind of request. New and allocate
                        // requests, including DMA requests, show "Assigned". Modifications show
                        // "AmendReq", cancellations "CancelReq" and reassignments "ReassignReq".
                        case "A":
                            {
                                if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REQ | iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_REQ | iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ALLOCATE_REQ)
                                    contractstatus = "Assigned";
                                else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_REQ | iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_MOD_REQ)
                                    contractstatus = "AmendReq";
                                else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_REQ | iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_CAN_REQ)
                                    contractstatus = "CancelReq";
                                else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REASSGN_REQ | iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_D1_REASSGN_REQ)
                                    contractstatus = "ReassignReq";
                                else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_REQ)
                                    contractstatus = "Assigned";
                                else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_MOD_REQ)
                                    contractstatus = "AmendReq";
                                else if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_CAN_REQ)
                                    contractstatus = "CancelReq";
                                break;
                            }

                        case "S":
                            {
                                contractstatus = "ReassignReq";
                                break;
                            }

                        case "X":
                            {
                                contractstatus = "Rejected";
                                break;
                            }

                        case "T":
                            {
                                contractstatus = "DoneForDay";
                                break;
                            }

                        // E shows "Transit" only for a DMA request.
                        case "E":
                            {
                                if (iiTransCode == clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_REQ)
                                    contractstatus = "Transit";
                                break;
                            }
                    }

                    // The main download has no settlor and always takes the exchange from cExchId.
                    if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP)
                    {
                        settler = "";
                        exchange = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cExchId).Trim();
                    }
                    else if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP)
                    {
                        // The journal download keeps the settlor. Handling instruction "2" or "4"
                        // on an EQUITY record shows exchange "ALL". Because instrument is empty
                        // when the security lookup failed, such records fall back to cExchId.
                        settler = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cSettler).Trim();

                        if ((lstOI[i].sOIResp.cHandlInst.ToString() == "2" | lstOI[i].sOIResp.cHandlInst.ToString() == "4") && instrument == "EQUITY")
                            exchange = "ALL";
                        else
                            exchange = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cExchId).Trim();
                    }

                    if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP)
                    {
                        // Row for ORDER_INSTRUCTION, which stores the mapped newiTransCode and the
                        // header SeqNo. Timestamps are formatted as "dd MMM yyyy hh:mm:ss tt". A
                        // zero VWAP end or start time gives an empty string, and a zero start time
                        // blanks both VWAPST and OIB_VWAP_START_DATE.
                        lstOIB = new object[] { instrument, symbol, expDate, strikPrice, optionType, lstOI[i].sOIResp.dIntOINum, lstOI[i].sOIResp.sOISerialNum, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cCIOrdId_a).Trim(), clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cOrgCIOrdId_a).Trim(), lstOI[i].sOIResp.SalesTraderId, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cAccount_a).Trim(), newiTransCode, lstOI[i].IntRespHeader.SeqNo, contractstatus, exchange, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cIntSecId_a).Trim(), lstOI[i].sOIResp.cSide.ToString(), lstOI[i].sOIResp.iOrdQty, lstOI[i].sOIResp.cOrdType.ToString(), lstOI[i].sOIResp.fTriggerPrice, lstOI[i].sOIResp.fPrice, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cCurrency).Trim(), lstOI[i].sOIResp.cTimeInForce.ToString(), clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.c_aDealing_Instr).Trim(), lstOI[i].IntRespHeader.ErrorId, clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iOrdRecptTime).ToString("dd MMM yyyy hh:mm:ss tt"), clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iIntTransTime).ToString("dd MMM yyyy hh:mm:ss tt"), clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iGORSTransTime).ToString("dd MMM yyyy hh:mm:ss tt"), clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cVwapType).Trim(), lstOI[i].sOIResp.iVwapEndTime == 0 ? "" : clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iVwapEndTime).ToString("hh:mm:ss tt"), lstOI[i].sOIResp.iVwapStartTime == 0 ? "" : clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iVwapStartTime).ToString("hh:mm:ss tt"), lstOI[i].sOIResp.iVwapStartTime == 0 ? "" : clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iVwapStartTime).ToString("dd MMM yyyy"), clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cProductId).Trim(), lstOI[i].sOIResp.iPrevExecQty, lstOI[i].sOIResp.iNseOrdOutQty, lstOI[i].sOIResp.iBseOrdOutQty, lstOI[i].sOIResp.iOIExecQty, lstOI[i].sOIResp.dBseVWAvgPrice, lstOI[i].sOIResp.dNseVWAvgPrice, lstOI[i].sOIResp.dAllVWAvgPrice, lstOI[i].sOIResp.iNseBaseVol, lstOI[i].sOIResp.iBseBaseVol, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cCarryFwdFlag).Trim(), clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cReassignDealerId_a).Trim(), lstOI[i].sOIResp.fAvgPrice, lstOI[i].sOIResp.cHandlInst.ToString(), userid, lstOI[i].sOIResp.SalesTraderId, lstOI[i].sOIResp.iDelegSalesTraderId, lstOI[i].sOIResp.iDiscQty, settler, lstOI[i].sOIResp.dBseBaseVWAvgPrice, lstOI[i].sOIResp.dNseBaseVWAvgPrice, clsBALCommon.gobjclsFunction.getString(lstOI[i].cSeries).Trim(), lstOI[i].sOIResp.iNseStopVol, lstOI[i].sOIResp.iBseStopVol, SpreadInd, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cIntSecId_a1).Trim(), Expdate1, CombExpDate, lstOI[i].sOIResp.iOIExecQty1, lstOI[i].fixAlgoStatusFlag.ToString(), lstOI[i].OIExecTime };
                            // Write errors are caught per record, so a single bad row is logged
                            // and processing continues with the next entry.
                            try
                            {
                            // Tries to update the existing row keyed by OIB_INT_ORDINSTRUCT_ID and
                            // OIB_SL_NO. Every column, including the key columns, is rewritten
                            // with the downloaded values.
                            if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrTcpUpdateDnOI", "update ORDER_INSTRUCTION set OIB_INSTRUMENT = @OIB_INSTRUMENT , OIB_SYMBOL = @OIB_SYMBOL , OIB_EXPDATE = @OIB_EXPDATE , OIB_STRIKE_PRICE = @OIB_STRIKE_PRICE , OIB_OPTION_TYPE = @OIB_OPTION_TYPE , OIB_INT_ORDINSTRUCT_ID = @OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO = @OIB_SL_NO , OIB_CLORD_ID = @OIB_CLORD_ID , OIB_ORIGCLORD_ID = @OIB_ORIGCLORD_ID , OIB_USER_ID = @OIB_USER_ID , OIB_CLIENT_ID = @OIB_CLIENT_ID , OIB_TRANSCODE = @OIB_TRANSCODE , OIB_SEQNO = @OIB_SEQNO , OIB_STATUS = @OIB_STATUS , OIB_EXCHANGE_ID = @OIB_EXCHANGE_ID , OIB_SECURITY_ID = @OIB_SECURITY_ID , OIB_SIDE = @OIB_SIDE , OIB_QUANTITY = @OIB_QUANTITY , OIB_ORDER_TYPE = @OIB_ORDER_TYPE , OIB_TRIGGER_PRICE = @OIB_TRIGGER_PRICE , OIB_PRICE = @OIB_PRICE , OIB_CURRENCY = @OIB_CURRENCY , OIB_TIMEINFORCE = @OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION = @OIB_DEALING_INSTRUCTION  , OIB_ERROR_CODE = @OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME = @OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME = @OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME = @OIB_TRANSACTTIME , OIB_VWAP_TYPE = @OIB_VWAP_TYPE , OIB_VWAPET = @OIB_VWAPET , OIB_VWAPST = @OIB_VWAPST , OIB_VWAP_START_DATE = @OIB_VWAP_START_DATE , OIB_PRODUCT = @OIB_PRODUCT , OIB_PREV_EXEC_QTY = @OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY = @OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY = @OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY = @OIB_TOT_EXEC_QTY , OIB_dBseVWAvgPrice = @OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice = @OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice = @OIB_dAllVWAvgPrice , OIB_NSEBASE_VOL = @OIB_NSEBASE_VOL , OIB_BSEBASE_VOL = @OIB_BSEBASE_VOL , OIB_CARRY_FORWARD = @OIB_CARRY_FORWARD , OIB_D2 = @OIB_D2 , OIB_AVG_PRICE = @OIB_AVG_PRICE , OIB_SOURCE_FLAG = @OIB_SOURCE_FLAG , OIB_DEALER_ID = @OIB_DEALER_ID , OIB_SALESTRADER_ID = @OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID = @OIB_DSALESTRADER_ID , OIB_DISC_QTY = @OIB_DISC_QTY , OIB_SETTLOR = @OIB_SETTLOR , OIB_BSEBASE_AVG_PRICE = @OIB_BSEBASE_AVG_PRICE , OIB_NSEBASE_AVG_PRICE = @OIB_NSEBASE_AVG_PRICE , OIB_SERIES_ID = @OIB_SERIES_ID , OIB_NSE_STOP_VOL = @OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL = @OIB_BSE_STOP_VOL , OIB_SPREAD_IND = @OIB_SPREAD_IND , OIB_SECURITY_ID1 = @OIB_SECURITY_ID1 , OIB_EXPDATE1 = @OIB_EXPDATE1 , OIB_COMB_EXPDATE = @OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 = @OIB_TOT_EXEC_QTY1  , OIB_FIX_ALGO_FLG = @OIB_FIX_ALGO_FLG , OIB_EXECUTION_TIME = @OIB_EXECUTION_TIME where OIB_INT_ORDINSTRUCT_ID = @OIB_INT_ORDINSTRUCT_ID and OIB_SL_NO = @OIB_SL_NO ", ref lstOIB) == 0)
                            {
                                    // No row had that instruction id and serial number, so the
                                    // same parameter array is inserted as a new row.
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnOI", "insert into ORDER_INSTRUCTION ( OIB_INSTRUMENT , OIB_SYMBOL , OIB_EXPDATE , OIB_STRIKE_PRICE , OIB_OPTION_TYPE , OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID , OIB_USER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_SEQNO , OIB_STATUS , OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SIDE , OIB_QUANTITY , OIB_ORDER_TYPE , OIB_TRIGGER_PRICE  , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAPET , OIB_VWAPST , OIB_VWAP_START_DATE , OIB_PRODUCT , OIB_PREV_EXEC_QTY , OIB_NSE_OUT_QTY , OIB_BSE_OUT_QTY , OIB_TOT_EXEC_QTY , OIB_dBseVWAvgPrice , OIB_dNseVWAvgPrice , OIB_dAllVWAvgPrice , OIB_NSEBASE_VOL , OIB_BSEBASE_VOL , OIB_CARRY_FORWARD , OIB_D2 , OIB_AVG_PRICE , OIB_SOURCE_FLAG , OIB_DEALER_ID , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , OIB_SETTLOR , OIB_BSEBASE_AVG_PRICE , OIB_NSEBASE_AVG_PRICE , OIB_SERIES_ID , OIB_NSE_STOP_VOL , OIB_BSE_STOP_VOL , OIB_SPREAD_IND , OIB_SECURITY_ID1 , OIB_EXPDATE1 , OIB_COMB_EXPDATE , OIB_TOT_EXEC_QTY1 , OIB_FIX_ALGO_FLG , OIB_EXECUTION_TIME ) values (  @OIB_INSTRUMENT ,  @OIB_SYMBOL ,  @OIB_EXPDATE ,  @OIB_STRIKE_PRICE ,  @OIB_OPTION_TYPE ,  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ,  @OIB_ORIGCLORD_ID ,  @OIB_USER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_SEQNO ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID ,  @OIB_SECURITY_ID ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_ORDER_TYPE ,  @OIB_TRIGGER_PRICE  ,  @OIB_PRICE ,  @OIB_CURRENCY ,  @OIB_TIMEINFORCE ,  @OIB_DEALING_INSTRUCTION ,  @OIB_ERROR_CODE ,  @OIB_ORDER_RECEIPT_TIME ,  @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAP_TYPE ,  @OIB_VWAPET ,  @OIB_VWAPST ,  @OIB_VWAP_START_DATE ,  @OIB_PRODUCT ,  @OIB_PREV_EXEC_QTY ,  @OIB_NSE_OUT_QTY ,  @OIB_BSE_OUT_QTY ,  @OIB_TOT_EXEC_QTY ,  @OIB_dBseVWAvgPrice ,  @OIB_dNseVWAvgPrice ,  @OIB_dAllVWAvgPrice ,  @OIB_NSEBASE_VOL ,  @OIB_BSEBASE_VOL ,  @OIB_CARRY_FORWARD ,  @OIB_D2 ,  @OIB_AVG_PRICE ,  @OIB_SOURCE_FLAG ,  @OIB_DEALER_ID ,  @OIB_SALESTRADER_ID ,  @OIB_DSALESTRADER_ID ,  @OIB_DISC_QTY ,  @OIB_SETTLOR ,  @OIB_BSEBASE_AVG_PRICE ,  @OIB_NSEBASE_AVG_PRICE ,  @OIB_SERIES_ID ,  @OIB_NSE_STOP_VOL ,  @OIB_BSE_STOP_VOL ,  @OIB_SPREAD_IND ,  @OIB_SECURITY_ID1 ,  @OIB_EXPDATE1 ,  @OIB_COMB_EXPDATE ,  @OIB_TOT_EXEC_QTY1 ,  @OIB_FIX_ALGO_FLG ,  @OIB_EXECUTION_TIME ) ", ref lstOIB);
                            }
                        }
                            catch (Exception ex)
                            {
                                // Logs the whole record through StructureToString together with
                                // the exception message, under the TcpDnOI tag.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnOI", "TcpDnOI Record failed: " + clsBALCommon.gobjclsFunction.StructureToString(lstOI[i]) + Environment.NewLine + "Error:" + ex.Message);
                            }
                        }
                    else if (transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP)
                    {
                        // Row for AUDIT_TRAIL. It stores the unmapped iiTransCode and has no
                        // SeqNo, spread or exchange-quantity columns. Timestamps use DateTime's
                        // default ToString, VWAP times are not blanked when zero, and cTimeInForce
                        // and cCarryFwdFlag are passed without conversion.
                        lstOIB = new object[] { instrument, symbol, expDate, strikPrice, optionType, lstOI[i].sOIResp.dIntOINum, lstOI[i].sOIResp.sOISerialNum, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cCIOrdId_a).Trim(), clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cOrgCIOrdId_a).Trim(), lstOI[i].sOIResp.SalesTraderId, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cAccount_a).Trim(), iiTransCode, contractstatus, exchange, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cIntSecId_a).Trim(), lstOI[i].sOIResp.cSide.ToString(), lstOI[i].sOIResp.iOrdQty, lstOI[i].sOIResp.cOrdType.ToString(), lstOI[i].sOIResp.fTriggerPrice, lstOI[i].sOIResp.fPrice, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cCurrency).Trim(), lstOI[i].sOIResp.cTimeInForce, clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.c_aDealing_Instr).Trim(), lstOI[i].IntRespHeader.ErrorId, clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iOrdRecptTime).ToString(), clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iIntTransTime).ToString(), clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iGORSTransTime).ToString(), clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cVwapType).Trim(), clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iVwapEndTime).ToString(), clsBALCommon.gobjclsFunction.Convert_To_Date(lstOI[i].sOIResp.iVwapStartTime).ToString(), clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cProductId).Trim(), lstOI[i].sOIResp.iPrevExecQty, lstOI[i].sOIResp.iOIExecQty, lstOI[i].sOIResp.cCarryFwdFlag, userid, lstOI[i].sOIResp.SalesTraderId, lstOI[i].sOIResp.iDelegSalesTraderId, lstOI[i].sOIResp.iDiscQty, settler, clsBALCommon.gobjclsFunction.getString(lstOI[i].cSeries).Trim() };

                            try
                            {
                        // The journal row is keyed by instruction id, serial number and transcode,
                        // so one instruction keeps a separate audit row for each transcode it has
                        // passed through. A repeat download of the same transcode updates that
                        // row.
                        if (clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected("mstrTcpUpdateDnOIJn", "update AUDIT_TRAIL set OIB_INSTRUMENT = @OIB_INSTRUMENT , OIB_SYMBOL = @OIB_SYMBOL , OIB_EXPDATE = @OIB_EXPDATE , OIB_STRIKE_PRICE = @OIB_STRIKE_PRICE , OIB_OPTION_TYPE = @OIB_OPTION_TYPE , OIB_INT_ORDINSTRUCT_ID = @OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO = @OIB_SL_NO , OIB_CLORD_ID = @OIB_CLORD_ID , OIB_ORIGCLORD_ID = @OIB_ORIGCLORD_ID , OIB_USER_ID = @OIB_USER_ID , OIB_CLIENT_ID = @OIB_CLIENT_ID , OIB_TRANSCODE = @OIB_TRANSCODE , OIB_STATUS = @OIB_STATUS , OIB_EXCHANGE_ID = @OIB_EXCHANGE_ID , OIB_SECURITY_ID = @OIB_SECURITY_ID , OIB_SIDE = @OIB_SIDE , OIB_QUANTITY = @OIB_QUANTITY , OIB_ORDER_TYPE = @OIB_ORDER_TYPE , OIB_TRIGGER_PRICE = @OIB_TRIGGER_PRICE , OIB_PRICE = @OIB_PRICE , OIB_CURRENCY = @OIB_CURRENCY , OIB_TIMEINFORCE = @OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION = @OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE = @OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME = @OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME = @OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME = @OIB_TRANSACTTIME , OIB_VWAP_TYPE = @OIB_VWAP_TYPE , OIB_VWAPET = @OIB_VWAPET , OIB_VWAPST = @OIB_VWAPST , OIB_PRODUCT = @OIB_PRODUCT , OIB_PREV_EXEC_QTY = @OIB_PREV_EXEC_QTY , OIB_TOT_EXEC_QTY = @OIB_TOT_EXEC_QTY , OIB_CARRY_FORWARD = @OIB_CARRY_FORWARD , OIB_DEALER_ID = @OIB_DEALER_ID , OIB_SALESTRADER_ID = @OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID = @OIB_DSALESTRADER_ID , OIB_DISC_QTY = @OIB_DISC_QTY , OIB_SETTLOR = @OIB_SETTLOR , OIB_SERIES_ID = @OIB_SERIES_ID where OIB_INT_ORDINSTRUCT_ID = @OIB_INT_ORDINSTRUCT_ID and OIB_SL_NO = @OIB_SL_NO and OIB_TRANSCODE = @OIB_TRANSCODE ", ref lstOIB) == 0)
                        {
                                    // Inserts the journal row when no row matched all three key
                                    // columns.
                                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnOIJn", "insert into AUDIT_TRAIL ( OIB_INSTRUMENT , OIB_SYMBOL , OIB_EXPDATE , OIB_STRIKE_PRICE , OIB_OPTION_TYPE , OIB_INT_ORDINSTRUCT_ID , OIB_SL_NO , OIB_CLORD_ID , OIB_ORIGCLORD_ID , OIB_USER_ID , OIB_CLIENT_ID , OIB_TRANSCODE , OIB_STATUS , OIB_EXCHANGE_ID , OIB_SECURITY_ID , OIB_SIDE , OIB_QUANTITY , OIB_ORDER_TYPE , OIB_TRIGGER_PRICE  , OIB_PRICE , OIB_CURRENCY , OIB_TIMEINFORCE , OIB_DEALING_INSTRUCTION , OIB_ERROR_CODE , OIB_ORDER_RECEIPT_TIME , OIB_INT_TRANSACTTIME , OIB_TRANSACTTIME , OIB_VWAP_TYPE , OIB_VWAPET , OIB_VWAPST , OIB_PRODUCT , OIB_PREV_EXEC_QTY , OIB_TOT_EXEC_QTY , OIB_CARRY_FORWARD , OIB_DEALER_ID , OIB_SALESTRADER_ID , OIB_DSALESTRADER_ID , OIB_DISC_QTY , OIB_SETTLOR , OIB_SERIES_ID  ) values (  @OIB_INSTRUMENT ,  @OIB_SYMBOL ,  @OIB_EXPDATE ,  @OIB_STRIKE_PRICE ,  @OIB_OPTION_TYPE ,  @OIB_INT_ORDINSTRUCT_ID ,  @OIB_SL_NO ,  @OIB_CLORD_ID ,  @OIB_ORIGCLORD_ID ,  @OIB_USER_ID ,  @OIB_CLIENT_ID ,  @OIB_TRANSCODE ,  @OIB_STATUS ,  @OIB_EXCHANGE_ID ,  @OIB_SECURITY_ID ,  @OIB_SIDE ,  @OIB_QUANTITY ,  @OIB_ORDER_TYPE ,  @OIB_TRIGGER_PRICE  ,  @OIB_PRICE ,  @OIB_CURRENCY ,  @OIB_TIMEINFORCE ,  @OIB_DEALING_INSTRUCTION ,  @OIB_ERROR_CODE ,  @OIB_ORDER_RECEIPT_TIME ,  @OIB_INT_TRANSACTTIME ,  @OIB_TRANSACTTIME ,  @OIB_VWAP_TYPE ,  @OIB_VWAPET ,  @OIB_VWAPST ,  @OIB_PRODUCT ,  @OIB_PREV_EXEC_QTY ,  @OIB_TOT_EXEC_QTY ,  @OIB_CARRY_FORWARD ,  @OIB_DEALER_ID ,  @OIB_SALESTRADER_ID ,  @OIB_DSALESTRADER_ID ,  @OIB_DISC_QTY ,  @OIB_SETTLOR ,  @OIB_SERIES_ID ) ", ref lstOIB);
                        }
                            }
                            catch (Exception ex)
                            {
                                // Same per-record logging as the main table, under the TcpDnOIJn
                                // tag.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnOIJn", "TcpDnOIJn Record failed: " + clsBALCommon.gobjclsFunction.StructureToString(lstOI[i]) + Environment.NewLine + "Error:" + ex.Message);
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors raised outside the per-record write, such as a failed lookup or a
                // Convert.ToInt32 failure, end the loop. Rows already written for earlier records
                // stay in place.
                throw ex;
            }
        }

    }
}
