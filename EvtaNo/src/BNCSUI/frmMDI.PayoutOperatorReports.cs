/*
 * Opens and reuses the main window's child forms for quick SIP entry, the SIP request book, the
 * mutual fund switch and STP books, and fund payout, and runs the operator order-log report
 * exchange. Each child form is held in a field of the main window, and the handlers either replace
 * or reuse it. For a report, the menu handler gathers filter values and passes them to
 * SendReportRequest, which packs a fixed-width request, calls Twiddle on it, serialises it and
 * sends it. The response handlers run on the UI thread and read the common report header. They
 * show a message when there are no records or an error, and otherwise start DownloadReport on a
 * new thread with the report type. ConnectToRelay also moves onto the UI thread before it connects
 * and marks the login entry for the given id.
 */
using System;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using INT_TIMESTAMP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_TIMESTAMP;
using INT_REPORT_COMMON_RESP_HDR = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_COMMON_RESP_HDR;
using INT_REPORT_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REPORT_REQ;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region QuickSIP
        /// <summary>
        /// Any live entry form is unloaded first. A new form is created only if the field is null
        /// after that step, so if UnloadForm leaves the field set, this call shows nothing.
        /// </summary>
        public void LoadQuickSIPOrderEntry(QuickSIPParameters QuickSipParameters, clsConstantsEnums.EnumSIPRequestType SIPType)
        {
            try
            {
                if (gobjfrmQuickSIPOrderEntry != null && !gobjfrmQuickSIPOrderEntry.IsDisposed)
                {
                    gobjfrmQuickSIPOrderEntry.UnloadForm();
                }

                if (gobjfrmQuickSIPOrderEntry == null)
                {
                    gobjfrmQuickSIPOrderEntry = new frmQuickSIPOrderEntry(mobjSocketLayer, QuickSipParameters, SIPType);
                    gobjfrmQuickSIPOrderEntry.Owner = clsMain.gobjFrmMdi;
                    gobjfrmQuickSIPOrderEntry.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmQuickSIPOrderEntry.Show();
                    gobjfrmQuickSIPOrderEntry.Focus();
                }
            }
            catch (Exception ex)
            {
                // Failures are written to the file log under the tag LoadSipRequestDetails, not
                // this method's name, so search the log by that tag.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "LoadSipRequestDetails",
                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Does nothing unless clsVariables.gblnDIYSIPAllow is set. When it is set, any live book
        /// is unloaded and the field is then always given a new instance, so each click ends with
        /// one freshly opened book.
        /// </summary>
        private void mnuQuickSIPReqBook_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.gblnDIYSIPAllow)
                {
                    if (gobjfrmQuickSipRequestBook != null && !gobjfrmQuickSipRequestBook.IsDisposed)
                    {
                        if (gobjfrmQuickSipRequestBook != null && !gobjfrmQuickSipRequestBook.IsDisposed)
                        {
                            gobjfrmQuickSipRequestBook.UnloadForm();
                        }

                    }
                    gobjfrmQuickSipRequestBook = new frmQuickSIPRequestBook(mobjSocketLayer);
                    gobjfrmQuickSipRequestBook.Owner = clsMain.gobjFrmMdi;
                    gobjfrmQuickSipRequestBook.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmQuickSipRequestBook.Show();
                }
            }
            catch (Exception ex)
            {
                // Logged under the tag mnuCreateQuickSIPRequest_Click.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "mnuCreateQuickSIPRequest_Click",
                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion
        #region "Mutual Fund Strategy Order Book & Trade Book"
        /// <summary>
        /// Swaps the switch query form for the switch book. gobjfrmSwitchOrderQueryMF must be
        /// non-null here, or the exception is logged after the book is created but before it is
        /// shown.
        /// </summary>
        public void OpenMFExchangeSwitchBook()
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF = new frmSwitchOrderBook(mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.ShowInTaskbar = false;
                // saveState reads the query form, so it has to run before the query is closed on
                // the next line.
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.saveState(clsMain.gobjFrmMdi.gobjfrmSwitchOrderQueryMF);
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderQueryMF.Close();
                // The two flags are kept in step with the swap: the query is marked as not loaded
                // and, once shown, the book is marked as loaded.
                clsVariables.isSwitchQueryLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.Show();
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.setTitle();
                clsVariables.isSwitchOrderBookLoaded = true;
                // The sheet is detached and then bound to the shared
                // clsVariables.tableExchangeSwitch, so the book shows whatever rows that table
                // holds at this moment.
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.DataSource = null;
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.DataSource = clsVariables.tableExchangeSwitch;
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.updateTextBoxes();
                // The grid takes focus only when its sheet has an active row, so an empty book
                // leaves focus where Show put it.
                if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1 != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook_Sheet1.ActiveRow != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook.Focus();
                    }
                }
                // Column widths are set last, after the sheet is bound and the form is visible.
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.InitializeSpreadColumnWidth();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "OpenMFExchangeSwitchBook",
                                                         ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black,
                                                         string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Opens the STP book with the filters the user chose on the STP query form, then closes
        /// that form. The query form must exist, because its controls are read before it is closed.
        /// </summary>
        public void OpenMFExchangeSTPOrderBook()
        {

            // Exceptions in this method are caught and dropped with no log entry, unlike the other
            // handlers here.
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF = new frmSTPOrderBook(mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.Owner = clsMain.gobjFrmMdi;
                // The book's refresh asks again with the query's values (generateQueryForm gives them back to the query).
                frmSTPOrderQuery objQuery = clsMain.gobjFrmMdi.gobjfrmSTPOrderQueryMF;
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.PropExcgId = objQuery.cmbExcgId.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.PropClient = objQuery.txtClient.Text.Trim();
                // The scheme filter is always the wildcard, whatever the query form held.
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.PropScheme = "%";
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.PropStatus = Convert.ToChar(objQuery.cboStatus.SelectedValue);
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.PropSource = objQuery.cboSource.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.OnlineOfflineMode = objQuery.OffOnLumpOrderStat.Trim();
                // The query is closed only after every value above has been copied from its
                // controls into the book.
                clsMain.gobjFrmMdi.gobjfrmSTPOrderQueryMF.Close();
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.Show();
                clsVariables.isSTPOrderBookLoaded = true;
                // The sheet is bound to the shared clsVariables.tableExchangeSTP after the form is
                // shown and the loaded flag is set.
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook_Sheet1.DataSource = clsVariables.tableExchangeSTP;
            }
            catch (Exception)
            {
            }

        }
        #endregion
        #region "Mutual Fund Payout"
        /// <summary>
        /// A payout form that is no longer visible is dropped and a new one is created. A visible
        /// one is left alone, so repeated clicks never open a second copy. The dropped form is only
        /// released from the field here; it is not closed.
        /// </summary>
        private void mnuRequestPayout_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmFundPayout != null && gobjfrmFundPayout.Visible == false)
                {
                    gobjfrmFundPayout = null;
                }
                if (gobjfrmFundPayout == null)
                {
                    gobjfrmFundPayout = new frmFundPayout(mobjSocketLayer);
                    gobjfrmFundPayout.Owner = this;
                    gobjfrmFundPayout.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "mnuRequestPayout_Click",
                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Uses the same rule as the payout request menu: a hidden book is replaced, and a visible
        /// book is kept as it is.
        /// </summary>
        private void mnuPayoutBook_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmFundPayoutBook != null && gobjfrmFundPayoutBook.Visible == false)
                {
                    gobjfrmFundPayoutBook = null;
                }
                if (gobjfrmFundPayoutBook == null)
                {
                    gobjfrmFundPayoutBook = new frmFundPayoutBook(mobjSocketLayer);
                    gobjfrmFundPayoutBook.Owner = this;
                    gobjfrmFundPayoutBook.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "mnuPayoutBook_Click",
                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion
        #region Functions
        /// <summary>
        /// When called off the UI thread, it calls itself again through Invoke with the same
        /// arguments and returns, so the connect and flag update always run on the UI thread.
        /// </summary>
        void ConnectToRelay(byte[] lbtRelayRequest, string IP, int port, string id)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new RaldeVia.MiraVex.clsFunctions.Login(ConnectToRelay), lbtRelayRequest, IP, port, id);
                return;
            }
            RaldeVia.MiraVex.clsVariables.LoginParameters login = new RaldeVia.MiraVex.clsVariables.LoginParameters();
            try
            {
                // If the connect throws, the catch logs it and isConnectionSent stays unchanged.
                mobjSocketLayer.MatrixOrsRelayConnect(lbtRelayRequest, IP, port);
                // An id with no entry is connected but not marked. Otherwise the entry is read,
                // changed and written back, so the stored entry is updated even if LoginParameters
                // is a value type.
                if (RaldeVia.MiraVex.clsVariables.loginParameters.ContainsKey(id))
                {
                    login = RaldeVia.MiraVex.clsVariables.loginParameters[id];
                    login.isConnectionSent = true;
                    RaldeVia.MiraVex.clsVariables.loginParameters[id] = login;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "ConnectToRelay",
                                                            ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion
        #region "Order Confirmation"
        /// <summary>
        /// Builds the filters for the operator order-log report and sends the request. The reply
        /// arrives later in mobjSocketLayer_TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Received.
        /// </summary>
        private void mnuOptrOrdConfirmation_Click(object sender, EventArgs e)
        {
            try
            {
                char lcTemp = ' ';
                string lsExchSegment = "9";
                string lsExchange = String.Empty;
                string lsAccountId = string.Empty;
                string lsClientId = string.Empty;
                string lsSecurityId = string.Empty;
                string lsSortField = string.Empty;
                string lsClientType = string.Empty;
                double ldOinum = 0;
                short liTransCode = 0;
                string lsOrdStatus = string.Empty;
                string lsDealerId = "";
                lsClient = string.Empty;
                mstrFilename = string.Empty;
                liTransCode = -8974;
                if (!string.IsNullOrEmpty(RaldeVia.MiraVex.clsVariables.gstrClientId))
                {
                    // "hh" is a 12-hour field, so at 14:05:09 the time part of the name is
                    // 02_05_09, the same as at 02:05:09 on that date.
                    mstrFilename = "Client_OrderLog_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + RaldeVia.MiraVex.clsVariables.gstrClientId;
                }
                else
                {
                    mstrFilename = "Operator_OrderLog_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserId;
                }
                lsExchange = "NSE";
                lsAccountId = "E";
                // The segment string starts with "9" and gets one digit per exchange flag. With
                // NSE and NSECdx set and the rest clear, it becomes "9"+"10"+"00"+"1" = "910001".
                // SendReportRequest parses it with Convert.ToInt32, and the leading 9 keeps the
                // flag digits that follow from being lost as leading zeros.
                lsExchSegment += (RaldeVia.MiraVex.clsVariables.gblnNSE == true ? "1" : "0") + (RaldeVia.MiraVex.clsVariables.gblnNSEDrv == true ? "1" : "0");
                lsExchSegment += (RaldeVia.MiraVex.clsVariables.gblnBSE == true ? "1" : "0") + (RaldeVia.MiraVex.clsVariables.gblnBSEDrv == true ? "0" : "0");
                lsExchSegment += RaldeVia.MiraVex.clsVariables.gblnNSECdx == true ? "1" : "0";
                lsSortField = "SS";
                lsClientType = "%";
                // A user of type 'T' always gets every client ("%"). Other users are limited to
                // gstrClientId when it is set, and otherwise also get "%".
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    lsClientId = "%";
                }
                else if (!string.IsNullOrEmpty(RaldeVia.MiraVex.clsVariables.gstrClientId))
                {
                    lsClientId = RaldeVia.MiraVex.clsVariables.gstrClientId;
                }
                else
                {
                    lsClientId = "%";
                }
                lsSecurityId = "%";
                // -1 is passed as IntInstId in the request.
                ldOinum = -1;
                // Both timestamps have every field set to a space, so no explicit start or end
                // time is sent.
                INT_TIMESTAMP lstStartTime;
                lstStartTime.Century = lcTemp;
                lstStartTime.Year = lcTemp;
                lstStartTime.Day = lcTemp;
                lstStartTime.month = lcTemp;
                lstStartTime.Hour = lcTemp;
                lstStartTime.Minute = lcTemp;
                lstStartTime.second = lcTemp;
                lstStartTime.Filler = lcTemp;
                INT_TIMESTAMP lstEndTime;
                lstEndTime.Century = lcTemp;
                lstEndTime.Year = lcTemp;
                lstEndTime.Day = lcTemp;
                lstEndTime.month = lcTemp;
                lstEndTime.Hour = lcTemp;
                lstEndTime.Minute = lcTemp;
                lstEndTime.second = lcTemp;
                lstEndTime.Filler = lcTemp;
                lsOrdStatus = "%";
                // SendReportRequest converts this with Convert.ToInt32, so a non-numeric UserId
                // makes it log a FormatException and send nothing.
                lsDealerId = clsBALCommon.gobjclsLogin.UserId;
                RaldeVia.MiraVex.clsVariables.ReportCreated = false;
                // Arguments are matched by position: lsAccountId ("E") becomes the header Segment,
                // and lsClientType becomes BookType. The request's own ClientType field is always
                // set to "%" inside SendReportRequest.
                SendReportRequest(liTransCode, lsExchange, lsAccountId, lsExchSegment, lsSortField, lsClientType, lsClientId, lsSecurityId, ldOinum, lstStartTime, lstEndTime, lsOrdStatus, lsDealerId);
                // The running totals are cleared only after the request has been handed off.
                ldTotalQty = 0;
                ldTotalValue = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "btnOptrOrdConfirmation_Click",
                                                            ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Handles the order-log reply header. When called off the UI thread, it re-invokes itself
        /// through Invoke and returns.
        /// </summary>
        public void mobjSocketLayer_TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Received(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Received), pRelayDataReceived);
                return;
            }
            try
            {
                liPacketsReceived = 0;
                INT_REPORT_COMMON_RESP_HDR lstOrderLogOpRespHdr = new INT_REPORT_COMMON_RESP_HDR();
                // The header is read from the front of the received bytes, and Twiddle is called
                // on it before any field is used.
                lstOrderLogOpRespHdr = InterLib.StructureFactory<INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
                lstOrderLogOpRespHdr.Twiddle();
                liPacketsReceived = lstOrderLogOpRespHdr.MsgType[0];
                // The combined count is MsgType[0] * 32767 + TotPackets, for example 1 * 32767 +
                // 10 = 32777. It is used only to decide between no records and a download.
                liPacketsReceived = liPacketsReceived * 32767 + lstOrderLogOpRespHdr.TotPackets;
                // A non-zero ErrorId shows the network/database message, whatever the packet
                // count.
                if (lstOrderLogOpRespHdr.RespHeader.ErrorId == 0)
                {
                    if (liPacketsReceived == 0)
                    {
                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("No Records Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // The count is replaced from TotPackets alone, read as an unsigned 16-bit
                        // value. For example, TotPackets = -2 gives 65535 + (-2 + 1) = 65534, and
                        // 5 stays 5. The MsgType part is not carried into this value.
                        if (lstOrderLogOpRespHdr.TotPackets < 0)
                        {
                            liPacketsReceived = Convert.ToUInt16(65535 + (lstOrderLogOpRespHdr.TotPackets + 1));
                        }
                        else
                        {
                            liPacketsReceived = Convert.ToUInt16(lstOrderLogOpRespHdr.TotPackets);
                        }
                        // GenReport is replaced with a new thread on every reply. DownloadReport
                        // runs off the UI thread and takes the report type as its start argument.
                        GenReport = new Thread(DownloadReport);
                        GenReport.Start(clsConstantsEnums.ReportType.ORDERLOG);
                    }
                }
                else
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "mobjSocketLayer_TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Received",
                                                            ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            "", clsConstantsEnums.EnumRequestType.Normal);
            }

        }
        /// <summary>
        /// Follows the same header, count and error steps as the order-log reply, but starts
        /// DownloadReport with ReportType.TRADESDONE.
        /// </summary>
        public void mobjSocketLayer_TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP_Received(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP_Received), pRelayDataReceived);
                return;
            }
            try
            {
                liPacketsReceived = 0;
                INT_REPORT_COMMON_RESP_HDR lstTradesDonewOpRespHdr = new INT_REPORT_COMMON_RESP_HDR();
                lstTradesDonewOpRespHdr = InterLib.StructureFactory<INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
                lstTradesDonewOpRespHdr.Twiddle();
                liPacketsReceived = lstTradesDonewOpRespHdr.MsgType[0];
                // The count is zero only when both MsgType[0] and TotPackets are zero; a negative
                // TotPackets is reread below as unsigned.
                liPacketsReceived = liPacketsReceived * 32767 + lstTradesDonewOpRespHdr.TotPackets;
                if (lstTradesDonewOpRespHdr.RespHeader.ErrorId == 0)
                {
                    if (liPacketsReceived == 0)
                    {
                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("No Records Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (lstTradesDonewOpRespHdr.TotPackets < 0)
                        {
                            liPacketsReceived = Convert.ToUInt16(65535 + (lstTradesDonewOpRespHdr.TotPackets + 1));
                        }
                        else
                        {
                            liPacketsReceived = Convert.ToUInt16(lstTradesDonewOpRespHdr.TotPackets);
                        }
                        // A new GenReport thread is started for the trades-done download.
                        GenReport = new Thread(DownloadReport);
                        GenReport.Start(clsConstantsEnums.ReportType.TRADESDONE);
                    }
                }
                else
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "mobjSocketLayer_TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP_Received",
                                                            ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Follows the same header, count and error steps as the order-log reply, but starts
        /// DownloadReport with ReportType.DAYBOOK.
        /// </summary>
        public void mobjSocketLayer_TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP_Received(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP_Received), pRelayDataReceived);
                return;
            }
            try
            {
                liPacketsReceived = 0;
                INT_REPORT_COMMON_RESP_HDR lstDayDealerOpRespHdr = new INT_REPORT_COMMON_RESP_HDR();
                lstDayDealerOpRespHdr = InterLib.StructureFactory<INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
                lstDayDealerOpRespHdr.Twiddle();
                liPacketsReceived = lstDayDealerOpRespHdr.MsgType[0];
                // For example, MsgType[0] = 0 and TotPackets = 0 gives 0, so the "No Records
                // Found" box is shown and no thread is started.
                liPacketsReceived = liPacketsReceived * 32767 + lstDayDealerOpRespHdr.TotPackets;
                if (lstDayDealerOpRespHdr.RespHeader.ErrorId == 0)
                {
                    if (liPacketsReceived == 0)
                    {
                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("No Records Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (lstDayDealerOpRespHdr.TotPackets < 0)
                        {
                            liPacketsReceived = Convert.ToUInt16(65535 + (lstDayDealerOpRespHdr.TotPackets + 1));
                        }
                        else
                        {
                            liPacketsReceived = Convert.ToUInt16(lstDayDealerOpRespHdr.TotPackets);
                        }
                        // A new GenReport thread is started for the day-book download.
                        GenReport = new Thread(DownloadReport);
                        GenReport.Start(clsConstantsEnums.ReportType.DAYBOOK);
                    }
                }
                else
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmMDI", "mobjSocketLayer_TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP_Received",
                                                            ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion
        #region "Orders Log"
        /// <summary>
        /// Packs the report filters into an INT_REPORT_REQ and sends it through the main window.
        /// Conversion failures, such as a non-numeric segment string, LoginID or dealer id, are
        /// logged under the tag frmTradesDone and nothing is sent.
        /// </summary>
        public void SendReportRequest(short liTranscode, string lsExch, string lsSeg, string lsExchSeg, string lsSortBy, string lsBookType, string lsClientID, string lsSecurityID,
                                             double ldOINum, INT_TIMESTAMP StartTime, INT_TIMESTAMP EndTime, string lsOrdStat, string lsDealerId)
        {
            try
            {
                byte[] mbytRepReq;
                INT_REPORT_REQ lstReportReq;
                lstReportReq = new INT_REPORT_REQ();
                // The structure is built from a zero-filled buffer of its own marshalled size, so
                // every field not set below starts at zero.
                lstReportReq = InterLib.StructureFactory<INT_REPORT_REQ>.GetStructure(new byte[Marshal.SizeOf(lstReportReq)]);
                // Text fields are padded with spaces to their fixed widths. PadRight only
                // lengthens, so a longer value keeps its full length.
                lstReportReq.ReqHeader.ExcgId = lsExch.PadRight(6).ToCharArray();
                // MsgLength is the marshalled size of the whole request, measured before the
                // fields are changed.
                lstReportReq.ReqHeader.MsgLength = (short)Marshal.SizeOf(lstReportReq);
                lstReportReq.ReqHeader.SeqNo = 0;
                lstReportReq.ReqHeader.InternalTransCode = Convert.ToInt16(liTranscode);
                lstReportReq.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID);
                lstReportReq.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                lstReportReq.ReqHeader.Segment = lsSeg.PadRight(1).ToCharArray();
                // The digit string from the caller becomes a number here, for example "910001"
                // becomes 910001.
                lstReportReq.ExcgSeg = Convert.ToInt32(lsExchSeg);
                lstReportReq.BookType = lsBookType.PadRight(2).ToCharArray();
                lstReportReq.OrderStat = lsOrdStat.PadRight(1).ToCharArray();
                lstReportReq.ClientId = lsClientID.PadRight(12).ToCharArray();
                lstReportReq.SecurityId = lsSecurityID.PadRight(12).ToCharArray();
                lstReportReq.ClientType = "%".PadRight(5).ToCharArray();
                lstReportReq.SortField = lsSortBy.PadRight(2).ToCharArray();
                lstReportReq.IntInstId = ldOINum;
                // Each timestamp field is copied one by one from the caller's values.
                lstReportReq.StartTime.Century = StartTime.Century;
                lstReportReq.StartTime.Year = StartTime.Year;
                lstReportReq.StartTime.Day = StartTime.Day;
                lstReportReq.StartTime.month = StartTime.month;
                lstReportReq.StartTime.Hour = StartTime.Hour;
                lstReportReq.StartTime.Minute = StartTime.Minute;
                lstReportReq.StartTime.second = StartTime.second;
                lstReportReq.StartTime.Filler = StartTime.Filler;
                lstReportReq.EndTime.Century = EndTime.Century;
                lstReportReq.EndTime.Year = EndTime.Year;
                lstReportReq.EndTime.Day = EndTime.Day;
                lstReportReq.EndTime.month = EndTime.month;
                lstReportReq.EndTime.Hour = EndTime.Hour;
                lstReportReq.EndTime.Minute = EndTime.Minute;
                lstReportReq.EndTime.second = EndTime.second;
                lstReportReq.EndTime.Filler = EndTime.Filler;
                lstReportReq.DealerId = Convert.ToInt32(lsDealerId);
                // Twiddle is called on the request last, after every field is set, and only then
                // is it serialised to bytes.
                lstReportReq.Twiddle();
                mbytRepReq = clsBALCommon.RawSerialize(lstReportReq);
                // The bytes are sent through clsMain.gobjFrmMdi, not through this instance
                // directly.
                clsMain.gobjFrmMdi.SendDataToOrs(mbytRepReq);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmTradesDone", "SendReportRequest",
                                                            ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Black,
                                                            "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion
    }

}
