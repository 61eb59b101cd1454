/*
 * Turns report responses from the socket layer into report files and shows the result on the
 * trades-done form. Each response handler runs on the UI thread and reads a common report header
 * from the raw bytes. When the header reports success with packets to come, the handler starts
 * DownloadReport on a worker thread for its report type. It then spins with Application.DoEvents
 * until the shared flag clsVariables.ReportCreated reads true, and calls SaveReport for that type.
 * In this file that flag is set by GenerateCsvOrderLogReport, which resolves client names and then
 * opens the CSV or records its name according to gbWindow and gbFile. The three radio-button
 * handlers set those output flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using EvtaNo;

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the full CSV path, looks up client names, then opens the file or stores its bare
        /// name depending on the output flags, and finally sets ReportCreated. mstrFilename is
        /// overwritten with the full path. For example, a name "OrdLog" becomes DefaultDirectory +
        /// "\TWS\Reports\OrdLog.csv".
        /// </summary>
        private void GenerateCsvOrderLogReport(RaldeVia.MiraVex.clsConstantsEnums.ReportType ReportType)
        {

            try
            {
                string lstrIndicator = string.Empty;
                int liCtr;
                string strQuery1 = string.Empty;
                DataTable dt = new DataTable();
                string clientEntiryID = string.Empty;
                string ExlFileName = string.Empty;
                // Captured before the next line replaces mstrFilename with a full path, so
                // ExlFileName is the only copy of the bare name afterwards and is what the gbFile
                // branch stores.
                ExlFileName = Convert.ToString(mstrFilename).Trim();
                mstrFilename = Convert.ToString((RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.DefaultDirectory + "\\TWS\\Reports\\" + mstrFilename?.ToString() + ".csv")).Trim();
                // When Report[1] is blank, the file is opened through Process.Start and the method
                // returns early. On this path the client lookups, the control updates and
                // ReportCreated below do not run.
                if (Report[1].Trim() == "")
                {
                    Process.Start(mstrFilename.ToString());
                    return;
                }

                // Resolves a display name for each BSE client slot. Slots run from 1 to
                // ReportCounterBSE - 1, so a counter of 4 visits slots 1, 2 and 3. A slot with no
                // key mapped to it in ClientListBSEKeyName leaves ClientId empty.
                if (ReportBSE[1].Trim() != "")
                {
                    for (liCtr = 1; liCtr <= ReportCounterBSE - 1; liCtr++)
                    {
                        clientEntiryID = string.Empty;
                        ClientId = string.Empty;
                        // The dictionary is keyed by entity id, with the slot number as the value.
                        // ContainsValue and the foreach therefore both scan it, and the first pair
                        // whose value equals the slot is used.
                        if (ClientListBSEKeyName.ContainsValue(liCtr))
                        {
                            foreach (KeyValuePair<string, int> pair in ClientListBSEKeyName)
                            {
                                if (pair.Value == liCtr)
                                {
                                    clientEntiryID = pair.Key;
                                    strQuery1 = "";
                                    // Single quotes in the entity id are doubled so the id stays
                                    // inside the SQL string literal; for example AB'1 is sent as
                                    // AB''1.
                                    strQuery1 = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + pair.Key.Replace("'", "''") + "'";
                                    dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strQuery1);
                                    // A row in CLIENT_MASTER wins, and the break leaves the
                                    // foreach. REMOTE_CLIENT_MASTER is queried only when the first
                                    // query returns null or no rows.
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        ClientId = dt.Rows[0]["CM_NAME"].ToString();
                                        break;
                                    }
                                    strQuery1 = "";
                                    strQuery1 = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + pair.Key.Replace("'", "''") + "'";
                                    dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strQuery1);
                                    // If neither table has the id, ClientId stays empty for this
                                    // slot. Either way, the break ends the scan after the first
                                    // matching pair.
                                    if (dt == null || dt.Rows.Count <= 0)
                                    {
                                        break;
                                    }
                                    ClientId = dt.Rows[0]["CM_NAME"].ToString();
                                    break;
                                }
                            }
                        }
                    }
                }

                // Same two-table lookup as the BSE block, over ClientListNSEKeyName and slots 1 to
                // ReportCounterNSE - 1. ClientId and clientEntiryID are reset to empty at the
                // start of each slot.
                if (ReportNSE[1].Trim() != "")
                {
                    for (liCtr = 1; liCtr <= ReportCounterNSE - 1; liCtr++)
                    {
                        clientEntiryID = string.Empty;
                        ClientId = string.Empty;
                        if (ClientListNSEKeyName.ContainsValue(liCtr))
                        {
                            foreach (var pair in ClientListNSEKeyName)
                            {
                                if (pair.Value == liCtr)
                                {
                                    clientEntiryID = pair.Key;

                                    strQuery1 = "";
                                    strQuery1 = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + pair.Key.Replace("'", "''") + "'";
                                    dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strQuery1);
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        ClientId = dt.Rows[0]["CM_NAME"].ToString();
                                        break;
                                    }
                                    strQuery1 = "";
                                    strQuery1 = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + pair.Key.Replace("'", "''") + "'";
                                    dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strQuery1);
                                    if (dt == null || dt.Rows.Count <= 0)
                                    {
                                        break;
                                    }
                                    ClientId = dt.Rows[0]["CM_NAME"].ToString();
                                    break;
                                }
                            }
                        }

                    }
                }

                var Expt = new RKLib.ExportData.Export("Win");
                // With window output the CSV is opened through Process.Start. With file output
                // only the bare name is copied into mstrLocFileName. No branch here reads
                // gbPrinter.
                if (RaldeVia.MiraVex.clsVariables.gbWindow)
                {
                    Process.Start(mstrFilename.ToString());
                }
                // The controls are re-enabled and then narrowed for the selected report types, and
                // the label is set, whichever output flag is set.
                EnableControls();
                DisableControlsForReportTypes();
                lblErrorMsg.Text = "Report Generated";
                if (RaldeVia.MiraVex.clsVariables.gbWindow)
                {
                    EnableControls();
                    DisableControlsForReportTypes();
                    lblErrorMsg.Text = "Report Generated";
                }
                if (RaldeVia.MiraVex.clsVariables.gbFile)
                {
                    mstrLocFileName = ExlFileName;
                }

                // Reached only after every step above completes without an exception. The response
                // handlers below busy-wait on this flag before calling SaveReport.
                RaldeVia.MiraVex.clsVariables.ReportCreated = true;

            }
            catch (Exception exc)
            {
                // Logged under this method's name; the controls are restored so the user can try
                // again.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eMIDDLEWARE, "frmTradesDone", System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
                EnableControls();
                DisableControlsForReportTypes();
            }
        }

        /// <summary>
        /// Each output-option handler sets its own flag true and the other two of gbWindow, gbFile
        /// and gbPrinter false. It does so on every CheckedChanged, whether the button was just
        /// checked or unchecked.
        /// </summary>
        private void rdWindow_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            RaldeVia.MiraVex.clsVariables.gbWindow = true;
            RaldeVia.MiraVex.clsVariables.gbFile = false;
            RaldeVia.MiraVex.clsVariables.gbPrinter = false;
        }

        /// <summary>
        /// File output: GenerateCsvOrderLogReport then stores the bare file name in mstrLocFileName
        /// instead of opening the CSV.
        /// </summary>
        private void rdFile_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            RaldeVia.MiraVex.clsVariables.gbWindow = false;
            RaldeVia.MiraVex.clsVariables.gbFile = true;
            RaldeVia.MiraVex.clsVariables.gbPrinter = false;
        }

        /// <summary>
        /// Printer output: GenerateCsvOrderLogReport reads neither gbWindow nor gbFile as true in
        /// this case, so it neither opens the CSV nor stores its name.
        /// </summary>
        private void rdPrinter_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            RaldeVia.MiraVex.clsVariables.gbWindow = false;
            RaldeVia.MiraVex.clsVariables.gbFile = false;
            RaldeVia.MiraVex.clsVariables.gbPrinter = true;
        }

        /// <summary>
        /// Handles the NRI demat report header. Calls from another thread are re-sent to the UI
        /// thread through Invoke, which blocks the caller until this method has finished there,
        /// including any wait for the report.
        /// </summary>
        public void mobjSocketLayer_TC_INT_RPRT_NRI_DEMAT_RESP_HDR_Received(Byte[] pRelayDataReceived)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_NRI_DEMAT_RESP_HDR_Received), pRelayDataReceived);
                return;
            }

            try
            {
                // Reset before parsing, so a failed parse leaves the count at zero rather than the
                // previous response's value.
                liPacketsReceived = 0;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objReportCommonResp;

                // The raw bytes are mapped onto the common report header, and Twiddle is called on
                // it before any field is read. TotPackets and RespHeader.ErrorId below come from
                // that result.
                objReportCommonResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
                objReportCommonResp.Twiddle();

                liPacketsReceived = objReportCommonResp.TotPackets;

                // ErrorId 0 is the success path. With TotPackets 0 it only reports no records and
                // unlocks the form. Any nonzero ErrorId shows the network or database message
                // instead.
                if (objReportCommonResp.RespHeader.ErrorId == 0)
                {
                    if (liPacketsReceived == 0)
                    {
                        lblErrorMsg.Text = "No Records Found";
                        EnableControls();
                        DisableControlsForReportTypes();
                    }
                    else
                    {
                        // The thread object is created for every organisation. It is started,
                        // waited on and followed by SaveReport only inside the organisation check
                        // below.
                        GenReport = new Thread(DownloadReport);

                        // The download thread is started only when gstrOrganisation exactly
                        // matches one of these two names; the comparison is ordinal and
                        // case-sensitive. The wait below runs only for the download it waits for.
                        if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "LANNELIA" || RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            GenReport.Start(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eNRIDemat);
                        // DoEvents keeps pumping window messages, so the form repaints and
                        // cross-thread Invoke calls can be served while DownloadReport runs. The
                        // loop ends as soon as ReportCreated reads true, and this method does not
                        // clear the flag before starting.
                        while (RaldeVia.MiraVex.clsVariables.ReportCreated != true)
                        { Application.DoEvents(); }

                        // Runs on the UI thread only after the flag is seen, with the same report
                        // type that was passed to the worker thread.
                        SaveReport(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eNRIDemat);
                        }
                    }
                }
                else
                {
                    lblErrorMsg.Text = "";
                    // This path clears the label and re-enables the controls but does not call
                    // DisableControlsForReportTypes, unlike the no-records path.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin" + "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    EnableControls();
                }
            }
            catch (Exception exc)
            {
                // Parse or download errors are logged under this method's name and not rethrown,
                // so the thread that called Invoke receives no exception.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eMIDDLEWARE, "frmTradesDone", System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }
        }

        /// <summary>
        /// Handles the bank hold release report header with the same flow as the NRI demat handler,
        /// except that the download starts for every organisation.
        /// </summary>
        public void mobjSocketLayer_TC_INT_RPRT_BANK_HOLD_REL_HDR_Received(Byte[] pRelayDataReceived)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_BANK_HOLD_REL_HDR_Received), pRelayDataReceived);
                return;
            }

            try
            {
                liPacketsReceived = 0;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objReportCommonResp;

                objReportCommonResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
                objReportCommonResp.Twiddle();

                // TotPackets only chooses between the no-records path and the download path; this
                // method does not otherwise use the count.
                liPacketsReceived = objReportCommonResp.TotPackets;

                if (objReportCommonResp.RespHeader.ErrorId == 0)
                {
                    if (liPacketsReceived == 0)
                    {
                        lblErrorMsg.Text = "No Records Found";
                        EnableControls();
                        DisableControlsForReportTypes();
                    }
                    else
                    {
                        GenReport = new Thread(DownloadReport);
                        // eBankHoldRel is passed as the thread's start argument to DownloadReport
                        // and again to SaveReport, so both work on the same report type.
                        GenReport.Start(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eBankHoldRel);
                        // Same busy-wait as the NRI demat handler: the UI stays responsive through
                        // DoEvents until ReportCreated reads true.
                        while (RaldeVia.MiraVex.clsVariables.ReportCreated != true)
                        { Application.DoEvents(); }

                        SaveReport(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eBankHoldRel);
                    }
                }
                else
                {
                    lblErrorMsg.Text = "";
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin" + "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    EnableControls();
                }
            }
            catch (Exception exc)
            {
                // Logged and not rethrown, so the controls keep whatever state they had when the
                // exception occurred.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eMIDDLEWARE, "frmTradesDone", System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }

        }

        /// <summary>
        /// Handles the remote dealer report header with the same flow, using eRemoteDealer for both
        /// the download thread and SaveReport.
        /// </summary>
        public void mobjSocketLayer_TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR_Received(Byte[] pRelayDataReceived)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR_Received), pRelayDataReceived);
                return;
            }

            try
            {
                liPacketsReceived = 0;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objReportCommonResp;

                objReportCommonResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
                objReportCommonResp.Twiddle();

                liPacketsReceived = objReportCommonResp.TotPackets;

                if (objReportCommonResp.RespHeader.ErrorId == 0)
                {
                    if (liPacketsReceived == 0)
                    {
                        lblErrorMsg.Text = "No Records Found";
                        EnableControls();
                        DisableControlsForReportTypes();
                    }
                    else
                    {
                        GenReport = new Thread(DownloadReport);
                        GenReport.Start(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eRemoteDealer);
                        // The wait ends only when ReportCreated reads true; until then this
                        // handler, and the Invoke call that reached it, do not return.
                        while (RaldeVia.MiraVex.clsVariables.ReportCreated != true)
                        { Application.DoEvents(); }

                        SaveReport(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eRemoteDealer);
                    }
                }
                else
                {
                    lblErrorMsg.Text = "";
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin" + "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    EnableControls();
                }
            }
            catch (Exception exc)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eMIDDLEWARE, "frmTradesDone", System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }
        }
        /// <summary>
        /// Handles the remote trades-done report header with the same flow, using eRemoteTradesDone
        /// for both the download thread and SaveReport.
        /// </summary>
        public void mobjSocketLayer_TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR_Received(Byte[] pRelayDataReceived)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR_Received), pRelayDataReceived);
                return;
            }

            try
            {
                liPacketsReceived = 0;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objReportCommonResp;

                objReportCommonResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
                objReportCommonResp.Twiddle();

                liPacketsReceived = objReportCommonResp.TotPackets;

                // Same three outcomes as the other handlers: no records, download and save, or the
                // network or database message.
                if (objReportCommonResp.RespHeader.ErrorId == 0)
                {
                    if (liPacketsReceived == 0)
                    {
                        lblErrorMsg.Text = "No Records Found";
                        EnableControls();
                        DisableControlsForReportTypes();
                    }
                    else
                    {
                        GenReport = new Thread(DownloadReport);
                        GenReport.Start(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eRemoteTradesDone);
                        while (RaldeVia.MiraVex.clsVariables.ReportCreated != true)
                        { Application.DoEvents(); }

                        SaveReport(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eRemoteTradesDone);
                    }
                }
                else
                {
                    lblErrorMsg.Text = "";
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin" + "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    EnableControls();
                }
            }
            catch (Exception exc)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eMIDDLEWARE, "frmTradesDone", System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }

        }

        /// <summary>
        /// Handles the remote order log report header with the same flow, using eRemoteOrderLog for
        /// both the download thread and SaveReport.
        /// </summary>
        public void mobjSocketLayer_TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR_Received(Byte[] pRelayDataReceived)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR_Received), pRelayDataReceived);
                return;
            }

            try
            {
                liPacketsReceived = 0;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR objReportCommonResp;

                objReportCommonResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
                objReportCommonResp.Twiddle();

                liPacketsReceived = objReportCommonResp.TotPackets;

                if (objReportCommonResp.RespHeader.ErrorId == 0)
                {
                    if (liPacketsReceived == 0)
                    {
                        lblErrorMsg.Text = "No Records Found";
                        EnableControls();
                        DisableControlsForReportTypes();
                    }
                    else
                    {
                        // GenReport holds only the most recently started download thread; each
                        // handler replaces it with a new thread.
                        GenReport = new Thread(DownloadReport);
                        GenReport.Start(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eRemoteOrderLog);
                        while (RaldeVia.MiraVex.clsVariables.ReportCreated != true)
                        { Application.DoEvents(); }

                        SaveReport(RaldeVia.MiraVex.clsConstantsEnums.ReportType.eRemoteOrderLog);
                    }
                }
                else
                {
                    lblErrorMsg.Text = "";
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin" + "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    EnableControls();
                }
            }
            catch (Exception exc)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.eMIDDLEWARE, "frmTradesDone", System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }

        }
        #region Disposable Method
        /// <summary>
        /// Disposes the components container only on explicit disposal, when disposing is true. The
        /// base form then releases its own resources in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the form holds no designer components, so the check avoids
            // calling Dispose on null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
