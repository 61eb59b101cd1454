/*
 * Handles three kinds of socket responses that arrive as byte arrays: single-security market watch
 * updates, spread market watch updates and client code rectification replies. Each handler first
 * moves itself onto the form's UI thread through Invoke, then converts the bytes into a response
 * structure and twiddles it before reading any field. Market watch data is flattened by a fill
 * helper into a string array plus a count. That array is pushed to every form in
 * gobjMarketWatchCollection, or the structure goes to the blotter, depending on which MDI child is
 * active. The rectify handler posts a system message and, on success, writes new order records for
 * each matching order row before refreshing and re-enabling the trade forms; exceptions in all
 * handlers are logged at high criticality rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;

using Microsoft.VisualBasic;

using INT_MKT_WATCH_UPD_RESP_NEW = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW;
using INT_MKT_WATCH_SPREAD_UPD_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_RESP;
using INT_CLIENT_CODE_RECTIFY_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        #region Receive MarketWatch

        /// <summary>
        /// Market Watch Response
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW(byte[] data)
        {
            // When called from a thread other than the form's own, the method re-enters itself
            // through a synchronous Invoke with the same byte array and returns, so all form
            // access below happens on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW), new object[] { data });
                return;
            }

            // Read before the try block; if no MDI child is active this is null, and the GetType
            // call inside the try throws, which the catch logs.
            Form frmActive = clsMain.gobjFrmMdi.ActiveMdiChild;
            INT_MKT_WATCH_UPD_RESP_NEW Watch = new INT_MKT_WATCH_UPD_RESP_NEW();
            int gsarrCounter = 0;
            string[] gsarrResponseValue = new string[100];
            try
            {
                // twiddle must run on the structure before any field is read, since every branch
                // below reads fields only after this call.
                Watch = StructureFactory<INT_MKT_WATCH_UPD_RESP_NEW>.GetStructure(data);
                Watch.twiddle();

                // The array is built whatever form is active, although only the market watch
                // branch uses it.
                gsarrResponseValue = FillArrayWithResponseValueNew(Watch, out gsarrCounter);

                //Checking whether active mdi form is marketwatch
                if (frmActive.GetType() == typeof(frmMarketWatch))
                {
                    // ErrorId 5 skips the market watch update entirely; the blotter branches below
                    // do not test for 5.
                    if (Watch.IntRespHeader.ErrorId != 5)
                    {
                        // The shared line number is read once, so every market watch form in the
                        // loop gets the same value.
                        int gsLineNo = clsVariables.gsLineNo;
                        string strQuery;
                        DataTable DtTemp;

                        // MsgCode -8193 is tested before the segment, so such a message from
                        // segment C still takes this branch and goes to Fdisp_result.
                        if (Watch.IntRespHeader.MsgCode == -8193)
                        {
                            // The security id is mapped to the exchange's own security id through
                            // SECURITY_EXCH_MAP with derivative flag N; single quotes are doubled
                            // so the values stay inside their SQL string literals.
                            strQuery = "SELECT SEM_EXCH_SECURITY_ID FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + Watch.SecurityId.Trim().Replace("'", "''") + "'"
                                     + " AND SEM_EXM_EXCH_ID = '" + Watch.exchid.Trim().Replace("'", "''") + "'"
                                     + " AND SEM_DERIVATIVE_FLG = 'N'";

                            DtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                            // With no mapping row, no form is updated for this message.
                            if (DtTemp.Rows.Count > 0)
                            {
                                // Every open market watch form gets the update, not only the
                                // active one; each collection value is cast to frmMarketWatch.
                                foreach (KeyValuePair<string, Form> Item in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                                {
                                    ((frmMarketWatch)Item.Value).mwControl1.Fdisp_result(gsarrResponseValue, gsarrCounter,
                                        gsLineNo, DtTemp.Rows[0][0].ToString(), Watch.exchid.Trim(), Watch.MktType.Trim(),
                                        Watch.TotBuyQty.ToString(), Watch.TotSellQty.ToString(), Watch.TrdInd.ToString(),
                                        Watch.NetPriceChg.ToString());
                                }
                            }
                        }
                        else if (Watch.IntRespHeader.Segment.ToString() == "C")
                        {
                            // Same lookup as above but with derivative flag C, and the result goes
                            // to FdispCDX_result instead of Fdisp_result.
                            strQuery = "SELECT SEM_EXCH_SECURITY_ID FROM SECURITY_EXCH_MAP WHERE SEM_SMST_SECURITY_ID = '" + Watch.SecurityId.Trim().Replace("'", "''") + "'"
                                     + " AND SEM_EXM_EXCH_ID = '" + Watch.exchid.Trim().Replace("'", "''") + "'"
                                     + " AND SEM_DERIVATIVE_FLG = 'C'"; //Changes for CDX

                            DtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                            if (DtTemp.Rows.Count > 0)
                            {
                                foreach (KeyValuePair<string, Form> Item in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                                {
                                    ((frmMarketWatch)Item.Value).mwControl1.FdispCDX_result(gsarrResponseValue, gsarrCounter,
                                        gsLineNo, DtTemp.Rows[0][0].ToString(), Watch.exchid.Trim(), Watch.MktType.Trim(),
                                        Watch.TotBuyQty.ToString(), Watch.TotSellQty.ToString(), Watch.TrdInd.ToString(),
                                        Watch.NetPriceChg.ToString());
                                }
                            }
                        }
                        else
                        {
                            // Here the raw trimmed SecurityId is passed without a lookup; segment
                            // F goes to the CDX display and any other segment to Fdisp_result.
                            foreach (KeyValuePair<string, Form> Item in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                            {
                                if (Watch.IntRespHeader.Segment.ToString() == "F")  // For CDX
                                {
                                    ((frmMarketWatch)Item.Value).mwControl1.FdispCDX_result(gsarrResponseValue, gsarrCounter,
                                        gsLineNo, Watch.SecurityId.Trim(), Watch.exchid.Trim(), Watch.MktType.Trim(),
                                        Watch.TotBuyQty.ToString(), Watch.TotSellQty.ToString(), Watch.TrdInd.ToString(),
                                        Watch.NetPriceChg.ToString());
                                }
                                else
                                {
                                    ((frmMarketWatch)Item.Value).mwControl1.Fdisp_result(gsarrResponseValue, gsarrCounter,
                                        gsLineNo, Watch.SecurityId.Trim(), Watch.exchid.Trim(), Watch.MktType.Trim(),
                                        Watch.TotBuyQty.ToString(), Watch.TotSellQty.ToString(), Watch.TrdInd.ToString(),
                                        Watch.NetPriceChg.ToString());
                                }
                            }
                        }
                    }
                }
                else if (frmActive.GetType() == typeof(frmBlotter))
                {
                    // ErrorId 450 ends the handler before the blotter sees the structure.
                    if (Watch.IntRespHeader.ErrorId == 450)
                    {
                        return;
                    }
                    // The whole twiddled structure is passed, not the string array built above.
                    clsMain.gobjFrmMdi.gobjfrmBlotter.OIMKTWatchRespNew(Watch);
                }
                else
                {
                    if (Watch.IntRespHeader.ErrorId == 450)
                    {
                        return;
                    }
                    // When another kind of form is active, the blotter still gets updates as long
                    // as it exists, so it keeps current while out of focus.
                    if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.OIMKTWatchRespNew(Watch);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "MDI", "mobjSocketLayer_TC_INT_EQU_MKT_WATCH_RESP_Received_NEW",
                    ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.ClientMessage);
            }
        }

        /// <summary>
        /// Fill array by values of structure
        /// </summary>
        /// <param name="WatchMktTcp"></param>
        /// <param name="gsarrCounter"></param>
        /// <returns></returns>
        private string[] FillArrayWithResponseValueNew(INT_MKT_WATCH_UPD_RESP_NEW WatchMktTcp, out int gsarrCounter)
        {
            // Only the first 16 slots are filled; slots 16 to 99 stay null and the out count tells
            // consumers where the data ends.
            string[] gsarrResponseValue = new string[100];
            // Passed to Moneyformat as its second argument for every price field: 4 for segments F
            // and C, 2 otherwise.
            Int16 gsDataOut = 2;

            if (WatchMktTcp.IntRespHeader.Segment.ToString() == "F" || WatchMktTcp.IntRespHeader.Segment.ToString() == "C")   // For CDX
            {
                gsDataOut = 4;
            }
            else
            {
                gsDataOut = 2;
            }

            // Slot positions come from this fixed sequence and the display methods receive the
            // array with its count, so inserting or reordering entries changes which value sits at
            // each index.
            gsarrCounter = 0;
            // Quantities, volume, flags and open interest are stored with plain ToString; only
            // price fields go through Moneyformat.
            gsarrResponseValue[gsarrCounter] = WatchMktTcp.buyqty.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.BuyPrice.ToString(), gsDataOut);
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.SellPrice.ToString(), gsDataOut);
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = WatchMktTcp.SellQty.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.HighPrice.ToString(), gsDataOut);
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.LowPrice.ToString(), gsDataOut);
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.LastTrdPrice.ToString(), gsDataOut);
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.AvgTrdPrice.ToString(), gsDataOut);
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.ClosingPrice.ToString(), gsDataOut);
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = WatchMktTcp.LastTrdQty.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = WatchMktTcp.VolTrdToday.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = WatchMktTcp.NDFlg.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = WatchMktTcp.DvdndFlg.ToString();
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = WatchMktTcp.open_intrest.ToString();
            gsarrCounter = gsarrCounter + 1;
            // Slot 14 always holds the fixed text "----" rather than a structure field.
            gsarrResponseValue[gsarrCounter] = "----";
            gsarrCounter = gsarrCounter + 1;
            gsarrResponseValue[gsarrCounter] = clsBALCommon.gobjclsFunction.Moneyformat(WatchMktTcp.OpenPrice.ToString(), gsDataOut);
            gsarrCounter = gsarrCounter + 1;
            // Sixteen assignments each add one, so gsarrCounter returns as 16 and the last filled
            // index is 15 (the open price).
            return gsarrResponseValue;
        }

        /// <summary>
        /// Spread Market Watch Response
        /// </summary>
        private void mobjSocketLayer_TC_INT_DRV_SPREAD_MKT_WATCH_RESP(byte[] data)
        {
            // Same thread hop as the single-security handler: re-invoke on the UI thread with the
            // same data and return.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_DRV_SPREAD_MKT_WATCH_RESP), new object[] { data });
                return;
            }
            // As above, a null active child makes the GetType call throw inside the try, and the
            // catch logs it.
            Form frmActive = clsMain.gobjFrmMdi.ActiveMdiChild;
            INT_MKT_WATCH_SPREAD_UPD_RESP Watch = new INT_MKT_WATCH_SPREAD_UPD_RESP();
            try
            {
                Watch = StructureFactory<INT_MKT_WATCH_SPREAD_UPD_RESP>.GetStructure(data);
                Watch.twiddle();

                // Spread updates reach the market watch forms only while one is active; unlike the
                // single-security handler there is no ErrorId check here, and there is no branch
                // for other active forms.
                if (frmActive.GetType() == typeof(frmMarketWatch))
                {
                    int gsarrCounter;
                    string[] gsarrResponseValue = new string[100];

                    gsarrResponseValue = FillArrayWithSpreadResponseValue(Watch, out gsarrCounter);
                    // Read once, so every form in the loop gets the same line number.
                    int gsLineNo = clsVariables.gsLineNo;
                    foreach (KeyValuePair<string, Form> Item in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                    {
                        // The two security ids are trimmed and joined with a hyphen, for example
                        // "ABC " and " XYZ" give "ABC-XYZ"; market type is always "SS", trade
                        // indicator is empty and net price change is "0".
                        if (Watch.IntRespHeader.Segment.ToString() == "F")  // For CDX
                        {
                            ((frmMarketWatch)Item.Value).mwControl1.FdispCDX_result(gsarrResponseValue, gsarrCounter, gsLineNo,
                                Watch.SecurityId1.Trim() + "-" + Watch.SecurityId2.Trim(), Watch.exchid.Trim(), "SS",
                                Watch.TotalBuyVol.ToString(), Watch.TotalSellVol.ToString(), string.Empty, "0");
                        }
                        else
                        {
                            ((frmMarketWatch)Item.Value).mwControl1.Fdisp_result(gsarrResponseValue, gsarrCounter, gsLineNo,
                                Watch.SecurityId1.Trim() + "-" + Watch.SecurityId2.Trim(), Watch.exchid.Trim(), "SS",
                                Watch.TotalBuyVol.ToString(), Watch.TotalSellVol.ToString(), string.Empty, "0");
                        }
                    }
                }
                else if (frmActive.GetType() == typeof(frmBlotter))
                {
                    // ErrorId 450 is skipped before the blotter receives the spread structure.
                    if (Watch.IntRespHeader.ErrorId == 450)
                    {
                        return;
                    }
                    clsMain.gobjFrmMdi.gobjfrmBlotter.OISpreadMKTWatchResp(Watch);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "MDI", "mobjSocketLayer_TC_INT_DRV_SPREAD_MKT_WATCH_RESP",
                    ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.ClientMessage);
            }
        }

        #endregion Receive MarketWatch

        #region Receive Client Code Rectify
        /// <summary>
        /// Client Code Rectify Response
        /// </summary>
        private void mobjSocket_TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved(byte[] pbyteReceived)
        {
            // Same UI-thread hop as the market watch handlers, passing the received bytes through
            // unchanged.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved), new object[] { pbyteReceived });
                return;
            }
            int iSerialNo = 0;
            int iTradeSerialNumber = 0;
            int iTransCode = 0;
            double dblOrderNumber = 0;
            double dblFillNumber = 0;
            double dblInternalRef = 0;
            string strClientAccNo = string.Empty;
            string buysell = string.Empty;
            INT_CLIENT_CODE_RECTIFY_RESP objIntNetPosition = new INT_CLIENT_CODE_RECTIFY_RESP();
            try
            {
                // This handler converts through ConvertByteTOStructure with the runtime type and
                // then calls Twiddle, rather than the generic StructureFactory used above.
                objIntNetPosition = (INT_CLIENT_CODE_RECTIFY_RESP)clsBALCommon.ConvertByteTOStructure(pbyteReceived, objIntNetPosition.GetType());
                objIntNetPosition.Twiddle();
                // The log entry is written before the reply code is checked, so failed
                // rectifications are logged here too.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI", "mobjSocket_TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved " +
                    "oldclientid - new clientID - " + clsBALCommon.gobjclsFunction.getString(objIntNetPosition.NewClientId) +
                    " exch trade no - " + objIntNetPosition.ExchTradeNo.ToString() + " buysell - " + objIntNetPosition.BuySell.ToString() +
                    "  security - " + clsBALCommon.gobjclsFunction.getString(objIntNetPosition.SecurityId));

                // Both response flags are set to true on success and on failure alike, before
                // ReplyCode is examined.
                clsVariables.ClientCodeResp = true;
                clsVariables.BulkClientCodeResp = true;

                // The bulk correction form's timer is switched off only when that form exists and
                // is visible.
                if (clsMain.gobjFrmMdi.gobjfrmBulkClientCodeCorr != null && clsMain.gobjFrmMdi.gobjfrmBulkClientCodeCorr.Visible)
                {
                    clsMain.gobjFrmMdi.gobjfrmBulkClientCodeCorr.timerEnableDisable = false;
                }

                // On a visible trade modify form the timer is disabled and the close button
                // enabled.
                if (clsMain.gobjFrmMdi.gobjfrmTrdModify != null && clsMain.gobjFrmMdi.gobjfrmTrdModify.Visible)
                {
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.EnableDisaleTimerCCC = false;
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.EnableDisalebtnCloseCCC = true;
                }

                buysell = objIntNetPosition.BuySell.ToString(); //Below Query fired to check which order called Client Code Rectify
                dblFillNumber = objIntNetPosition.ExchTradeNo;
                string scrip = clsBALCommon.gobjclsFunction.getString(objIntNetPosition.SecurityId);
                string response = clsBALCommon.gobjclsFunction.getString(objIntNetPosition.NewClientId);
                // exchid is used later for UpdateOIBseTradeBust; the exchId read on the success
                // path below comes from the same header field and feeds the other database calls.
                string exchid = clsBALCommon.gobjclsFunction.getString(objIntNetPosition.IntRespHeader.ExcgId);

                // A nonzero ReplyCode only posts the reply text with the trade number; no records
                // are written and the previous trades form is not refreshed, but controls are
                // still re-enabled below.
                if (objIntNetPosition.ReplyCode != 0)
                {
                    String replytext = clsBALCommon.gobjclsFunction.getString(objIntNetPosition.ReplyText);
                    replytext = replytext + "  For Exch Trade Number:  " + objIntNetPosition.ExchTradeNo.ToString();
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(replytext);
                }
                else
                {
                    string message = "BSE Client Code Correction    With  New Client: " + response +
                    "  And Exch Trade Number:  " + objIntNetPosition.ExchTradeNo.ToString();
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(message);
                    string exchId = clsBALCommon.gobjclsFunction.getString(objIntNetPosition.IntRespHeader.ExcgId);

                    // Order rows are looked up by exchange trade number, side, exchange and
                    // security.
                    DataTable DtOrderDetails = clsBALCommon.gobjclsTrdModify.getClientRectifyRespQuery(dblFillNumber, buysell, exchId, scrip);

                    if (DtOrderDetails.Rows.Count > 0)
                    {
                        // Each matching row produces a new order record under the new client code.
                        for (int iRowCtr = 0; iRowCtr < DtOrderDetails.Rows.Count; iRowCtr++)
                        {
                            iSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(DtOrderDetails.Rows[iRowCtr]["ORD_SERIAL_NO"].ToString());
                            dblOrderNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(DtOrderDetails.Rows[iRowCtr]["ORD_ORDER_NO"].ToString());
                            iTradeSerialNumber = clsBALCommon.gobjclsFunction.ConvertToInt(DtOrderDetails.Rows[iRowCtr]["ORD_TRD_SERIAL_NO"].ToString());
                            iTransCode = Convert.ToInt32(clsConstantsEnums.EnumInternalTranscode.EQUITY_EXCHANGE_ANOUNCEMENTS);
                            // The internal reference is always read from the first row, whatever
                            // row the loop is on.
                            dblInternalRef = clsBALCommon.gobjclsFunction.ConvertToDouble(DtOrderDetails.Rows[0]["ORD_INTERNALREFID"].ToString());

                            // Worked example: ORD_TRD_SERIAL_NO 3 becomes 4, and that value is
                            // passed to InsertIntoOrdrs.
                            iTradeSerialNumber = iTradeSerialNumber + 1;
                            iSerialNo = iSerialNo + 1;

                            // A second lookup by order number; when it finds nothing the row is
                            // skipped before anything is written.
                            DataTable dt1 = clsBALCommon.gobjclsTrdModify.getOrdDet(dblOrderNumber, exchId, buysell, clsBALCommon.gobjclsFunction.getString(objIntNetPosition.SecurityId));
                            if (dt1.Rows.Count == 0)
                            {
                                // If no order detail is found, this row is skipped and the
                                // remaining rows are still processed.
                                continue;
                            }
                            string status = dt1.Rows[0]["ORD_STATUS"].ToString();

                            // The serial number from the second lookup replaces the one read from
                            // the row; for example a serial of 7 here becomes 8 for
                            // InsertIntoOrdrs.
                            iSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dt1.Rows[0]["ORD_SERIAL_NO"].ToString());
                            dblOrderNumber = clsBALCommon.gobjclsFunction.ConvertToInt(dt1.Rows[0]["ORD_ORDER_NO"].ToString());
                            iSerialNo = iSerialNo + 1;
                            // The account code is resolved from the new client id for each
                            // processed row.
                            strClientAccNo = clsBALCommon.gobjclsValidation.GetAccCode(response);

                            clsBALCommon.gobjclsTrdModify.InsertIntoOrdrs(DtOrderDetails, iSerialNo, response, strClientAccNo, iTransCode, iTradeSerialNumber);
                            // Status C adds one more record: continuing the example, serial 9 is
                            // used for InsertIntoOrdersTrdModifyBseEq and GetUpdateSerialNo.
                            if (status == "C")
                            {
                                iSerialNo = iSerialNo + 1;

                                clsBALCommon.gobjclsTrdModify.InsertIntoOrdersTrdModifyBseEq(dt1, iSerialNo);
                                clsBALCommon.gobjclsTrdModify.GetUpdateSerialNo(iSerialNo, clsBALCommon.gobjclsFunction.ConvertToDouble(dt1.Rows[0]["ORD_ORDER_NO"].ToString()),
                                                                                dt1.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString());
                            }
                            // Set after every row that passes the second lookup, whatever its
                            // status.
                            clsVariables.gbEQModDone = true;

                            // The final serial from this row, 8 or 9 in the example, is written
                            // against the exchange trade number.
                            clsBALCommon.gobjclsTrdModify.getUpdateOrd(dblFillNumber, iSerialNo, scrip, buysell, exchId);
                            clsBALCommon.gobjclsTrdModify.UpdateOIBseTradeBust(exchid, buysell, int.Parse(dblFillNumber.ToString()), scrip);
                            // The blotter's trade update runs only when gstrAFI is set and a
                            // blotter form exists.
                            if (clsVariables.gstrAFI && clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateOITradeBust(dblInternalRef);
                            }
                        }
                    }
                    // The previous trades form is refreshed only on the success path, after the
                    // loop, even when no order rows matched.
                    if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.UpdateForm();
                    }
                }
                // Both trade forms get their controls re-enabled after success or failure, as long
                // as the forms exist.
                if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
                }
                if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableControls(true);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one partway through the row loop, stops the remaining
                // rows and the re-enabling steps above, and is logged under the TrdModify label.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "TrdModify", "mobjSocket_TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved",
                    ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.ClientMessage);
            }
        }

        #endregion Receive Client Code Rectify

    }
}
