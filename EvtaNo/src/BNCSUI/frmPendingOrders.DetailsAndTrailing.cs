/*
 * Shows details and trailing history for a pending order, and handles socket replies that update
 * this order form. View Details first gets a one-time token over the order socket. It subscribes
 * ITS_Token_Received, sends a request tagged with a fresh sequence number, and pumps messages
 * until that handler sets tokenRecieved and RandomTokenGen or 20 seconds pass. It then builds an
 * HTTP request that carries the token, and ProcessResp passes the '|' separated reply to the GTD
 * orders form. Trailing details arrive as a header packet, then data packets, then a tail packet,
 * collected in the shared clsVariables.lstTrailDtlResp list. The remaining handlers react to
 * offmarket cancellations, a finished manual refresh and the auto-refresh setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : System.Windows.Forms.Form
    {
        #region Click EVents

        //EVENT HANDLER FOR VIEW DETAILS
        private void btnViewDetails_Click(System.Object sender, System.EventArgs e)
        {
            SheetView activeSheetView = null;
            byte[] fndata;

            string orderString = string.Empty;
            try
            {
                // The order-number column read for ordrefid depends on the session: the exchange
                // order number when remote and logged in as the operator user type, otherwise the
                // internal order number.
                if (clsVariables.gbRemoteFlag && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    orderString = "EXCH_ORD_ORDER_NO";
                else
                    orderString = "ORD_ORDER_NO";

                // Only one grid is expected to be marked as selected; with neither marked,
                // activeSheetView stays null and the row check below stops the handler.
                if (buyGridSelected)
                    activeSheetView = this.fpBuy_Sheet1;
                else if (sellGridSelected)
                    activeSheetView = this.fpSell_Sheet1;

                // For these organisation and network-check combinations the password box must
                // validate before any request goes out; on failure focus returns to it and nothing
                // is sent.
                if ((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO") || clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO")
                {
                    if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref this.lblPwd, ref this.txtPwd, true, true))
                    {
                        txtPwd.Focus();
                        return;
                    }
                }
                if (activeSheetView == null || activeSheetView.NonEmptyRowCount == 0)
                {
                    lblErrMsg.Text = "Please select Proper row";
                    return;
                }

                // Kept in the form field for use elsewhere; clientId below holds the same cell
                // value for the token handler's comparison.
                msClientId = string.Empty;
                msClientId = activeSheetView.Cells[activeSheetView.ActiveRowIndex, activeSheetView.Columns["ORD_CLIENT_ID"].Index].Text;

                #region "FOR GETTING TOKEN"

                // Subscribe before sending so a fast reply cannot arrive with no handler attached.
                // The flag and token are reset so a value from an earlier click cannot satisfy
                // this wait.
                mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                tokenRecieved = false;
                RandomTokenGen = 0;

                // ITS_Token_Received accepts only a reply whose header sequence number equals this
                // value, so replies to other requests are ignored.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                clientId = string.Empty;
                clientId = activeSheetView.Cells[activeSheetView.ActiveRowIndex, activeSheetView.Columns["ORD_CLIENT_ID"].Index].Text;

                fndata = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(clientId.Trim(), OrderSequenceNo);
                clsMain.gobjFrmMdi.SendDataToOrs(fndata);

                //Wait till response is received
                DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                // The socket callback reaches the UI thread through BeginInvoke, so DoEvents is
                // what lets it run and set tokenRecieved during this loop. The IsDisposed check
                // ends the wait if the form closes while messages are pumped. The 1 ms sleep keeps
                // the loop from spinning flat out.
                while (tokenRecieved != true && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(1);
                }
                // Removing a new delegate instance works because delegates compare equal by target
                // and method. Unsubscribing keeps later token replies from reaching this form.
                mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                if (!tokenRecieved)
                {
                    if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                    return;
                }

                #endregion

                // Query string for the detail request: terminal type and terminal are the operator
                // terminal constant or "TWS". The client, order number, exchange and settlement
                // type come from the active row, trailID is fixed at 0, and RT_TOKEN is the token
                // just received.
                string HoldReqUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "terminalType=" + (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") + "&clientId=" + activeSheetView.Cells[activeSheetView.ActiveRowIndex, activeSheetView.Columns["ORD_CLIENT_ID"].Index].Text +
                    "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString() + "&ordrefid=" + activeSheetView.Cells[activeSheetView.ActiveRowIndex, activeSheetView.Columns[orderString].Index].Text.Trim() +
                    "&formName=ViewChange&transactionType=GTDOrderDetail&FromDate=&ToDate=&ExchId=" + activeSheetView.Cells[activeSheetView.ActiveRowIndex, activeSheetView.Columns["ORD_EXCH_ID"].Index].Text +
                    "&SettType=" + activeSheetView.Cells[activeSheetView.ActiveRowIndex, activeSheetView.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Text + "&terminal=" + (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") + "&trailID=" + 0.ToString() + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&RT_TOKEN=" + RandomTokenGen.ToString();

                // For these combinations the whole URL is UTF-8 encoded as Base64 and sent as the
                // PublicNetReq parameter after "FwdTo=BankDp&". For example, a URL U becomes base
                // + "FwdTo=BankDp&PublicNetReq=" + Base64(U).
                if (clsVariables.gbPublicChk && (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") || clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gbSelectiveChk && clsVariables.gstrOrganisation == "FENSANOR")
                {
                    HoldReqUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(HoldReqUrl));
                }

                // AXIS with the public check also meets the condition above, so here the already
                // wrapped URL gets "&RT_TOKEN=<token>" appended and is wrapped in Base64 a second
                // time, under "&PublicNetReq=" with no FwdTo.
                if (clsVariables.gbPublicChk && (clsVariables.gstrOrganisation == "AXIS"))
                {
                    HoldReqUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(HoldReqUrl + "&RT_TOKEN=" + RandomTokenGen.ToString()));
                }

                lblErrMsg.Text = "Retrieving Changes, Please wait...";
                // An empty or null reply skips ProcessResp without showing an error; the status
                // text is cleared either way.
                string resp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(HoldReqUrl, "");
                if (!string.IsNullOrEmpty(resp))
                {
                    ProcessResp(resp);
                }

                lblErrMsg.Text = "";
            }
            catch (Exception exception1)
            {
                // Any failure, including a missing grid column, is only logged silently and the
                // status label keeps its last text.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrders", "btnViewDetails_Click", exception1, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.COMMON);
            }
        }

        /// <summary>
        /// Splits the reply on '|' and hands the raw fields to the GTD form's details grid.
        /// LoadGTDOrders is called first, before the GTD form is used.
        /// </summary>
        private void ProcessResp(string RspStr)
        {
            try
            {
                lblErrMsg.Text = "";


                // The full raw reply is logged before parsing, so a reply that fails to split or
                // load can still be inspected.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrders", " GTDt View Details response from ITS:  " + RspStr, null, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.COMMON);
                string[] strtemp;
                char[] splitter = { '|' };
                strtemp = RspStr.Split(splitter);
                clsMain.gobjFrmMdi.LoadGTDOrders();
                clsMain.gobjFrmMdi.gobjfrmGTD.GTDOrderDetailsSpreadLoad(strtemp);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrders", "ProcessResp", ex, "", clsConstantsEnums.EnumCriticality.NON_CRITICAL, clsConstantsEnums.EnumRespOutputColor.WARNING, "", clsConstantsEnums.EnumRequestType.COMMON);
            }

        }

        #endregion

        #region "Socket Event"

        /// <summary>
        /// Offmarket cancellation reply for the derivatives segment. Invoke runs the body
        /// synchronously on the UI thread, and the early return stops the socket-thread call from
        /// running it a second time.
        /// </summary>
        private void mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_CAN_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_OFF_DRV_ORDER2L_CAN_RESP_Received), new object[] { data });
                return;
            }

            try
            {
                var respCan = new InteractiveStructure.INT_ERRORRESPONCESEND();
                respCan = StructureFactory<InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                // Twiddle is applied after the raw bytes are mapped and before any field is read.
                respCan.Twiddle();
                // Replies whose header segment is 'M' are dropped with no message and no button
                // change.
                if (respCan.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                // Only the first 14 characters of ErrorMessage are shown as the internal order
                // number. Math.Min keeps Substring in range: a 10-character message is shown
                // whole, while a 20-character one is cut to 14.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER CANCELLATION ON " + clsBALCommon.gobjclsFunction.getString(respCan.IntRespHeader.ExcgId) + ". Internal Order No : " + respCan.ErrorMessage.Substring(0, Math.Min(14, respCan.ErrorMessage.Length)));
                DisableEnableButtons(true);
                // Modify stays disabled only when offline mode is set and the bulk-modify flag is
                // 1; in every other case it is turned back on with the other buttons.
                if (clsBALCommon.gobjclsVariable.gbOnlineOrders == false && clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                    cmdOrderModify.Enabled = false;
                else
                    cmdOrderModify.Enabled = true;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmOrderEntry", "mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.WARNING, "", clsConstantsEnums.EnumRequestType.COMMON);
            }

        }
        /// <summary>
        /// Same handling as the derivatives cancellation handler above, wired to the NSE currency
        /// spread reply. The 'M' segment filter, the 14-character order number and the
        /// modify-button rule are the same.
        /// </summary>
        private void mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OC_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_OFF_CURR_NSE_SPD_OC_RESP_Received), new object[] { data });
                return;
            }

            try
            {
                var respCan = new InteractiveStructure.INT_ERRORRESPONCESEND();
                respCan = StructureFactory<InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                respCan.Twiddle();
                if (respCan.IntRespHeader.Segment == 'M')
                {
                    return;
                }
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER CANCELLATION ON " + clsBALCommon.gobjclsFunction.getString(respCan.IntRespHeader.ExcgId) + ". Internal Order No : " + respCan.ErrorMessage.Substring(0, Math.Min(14, respCan.ErrorMessage.Length)));
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.gbOnlineOrders == false && clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                    cmdOrderModify.Enabled = false;
                else
                    cmdOrderModify.Enabled = true;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmOrderEntry", "mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.WARNING, "", clsConstantsEnums.EnumRequestType.COMMON);
            }

        }
        /// <summary>
        /// Runs after a manual query has filled the buy and sell tables. The empty path clears the
        /// totals and reports no data. The other path binds and shows the grids. Both paths
        /// re-enable the controls that were disabled during the refresh.
        /// </summary>
        private void ManualRunWorkerCompleted()
        {
            try
            {
                // Only when both tables are empty is the result treated as no data; one non-empty
                // side is enough to show the form.
                if (mobjQuery.DtSellPendOrd.Rows.Count == 0 && mobjQuery.DtBuyPendOrd.Rows.Count == 0)
                {
                    txtTotalBuyQty.Text = "";
                    lblBuyVal.Text = "";
                    lblTotSellQty.Text = "";
                    lblSellVal.Text = "";
                    txtAvgBuyPrice.Text = "";
                    txtAvgSellPrice.Text = "";
                    bool showData = false;
                    // When the client query form is open, it receives the no-data result instead
                    // of this form's label.
                    if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                    {
                        clsMain.gobjFrmMdi._objfrmClientQuery.ShowPartQryResult(showData, clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"));
                    }
                    else
                    {
                        // The message shows only if the grids themselves are also empty, so rows
                        // still shown from an earlier load suppress it.
                        if (this.fpBuy_Sheet1.NonEmptyRowCount == 0 && this.fpSell_Sheet1.NonEmptyRowCount == 0)
                        {
                            lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG");
                            if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPwd, ref this.txtPwd, false, false);
                            }
                        }
                        // cmdRefresh being disabled marks a refresh in progress. Re-enabling only
                        // in that case avoids repainting the caption when nothing was locked.
                        if (cmdRefresh.Enabled == false)
                        {
                            pnlButtons.Enabled = true;
                            fpBuy.Enabled = true;
                            fpSell.Enabled = true;
                            cmdRefresh.Enabled = true;
                            DisplayFormCaption();
                        }
                    }
                    return;
                }
                // Clears a no-data message left by an earlier empty result, and leaves any other
                // message alone.
                if (lblErrMsg.Text == clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"))
                {
                    lblErrMsg.Text = string.Empty;
                }
                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmPendingOrder.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmPendingOrder.Show();
                // Query 13 results set the bulk-modify flag. The cancellation handlers use that
                // flag to keep Modify disabled when offline.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.QUERY13)
                {
                    clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
                }
                // Binding must come before ShowPendingOrder and SelectSpreadRow, which work on the
                // bound grids.
                BindDatatableToDatasource();

                ShowPendingOrder();
                SelectSpreadRow();
                // The query form is closed only after the results are shown here.
                if (clsMain.gobjFrmMdi._objfrmClientQuery != null)
                {
                    clsMain.gobjFrmMdi._objfrmClientQuery.Close();
                }
                if (cmdRefresh.Enabled == false)
                {
                    pnlButtons.Enabled = true;
                    fpBuy.Enabled = true;
                    fpSell.Enabled = true;
                    cmdRefresh.Enabled = true;
                    DisplayFormCaption();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrders", "ManualRunWorkerCompleted", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.COMMON);
            }
        }

        /// <summary>
        /// Receives the token reply for View Details. BeginInvoke posts the work to the UI thread
        /// without blocking the socket thread, which is why the View Details loop must pump
        /// messages.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strClientId = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp(ITS_Token_Received), new Object[] { data });
                    return;
                }

                InteractiveStructure.RANDOM_TOKEN_GEN_RESP fscript = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                fscript = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, fscript.GetType());
                fscript.Twiddle();
                // Replies with another sequence number are ignored entirely, so they neither set
                // the token nor touch the password controls.
                if (fscript.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (fscript.RespHeader.ErrorId == 0)
                    {
                        // The client ID expected in the reply is the global client for the
                        // operator user type, otherwise the one read from the selected row.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            strClientId = clsVariables.gstrClientId;
                        else
                            strClientId = clientId.Trim();
                        // The reply's fixed-length char array is trimmed before comparing. A
                        // mismatch shows an error and leaves tokenRecieved false, so View Details
                        // times out after 20 seconds.
                        if (new string(fscript.ClientId).Trim() == strClientId)
                        {
                            tokenRecieved = true;
                            RandomTokenGen = fscript.Token;
                        }
                        else
                        {
                            lblErrMsg.Text = "Problem in token generation.Contact system admin.";
                            lblErrMsg.Visible = true;
                        }
                    }
                    else
                    {
                        lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        lblErrMsg.Visible = true;
                    }

                    // For these organisations the password controls are re-enabled after every
                    // matching reply, whether it succeeded or failed.
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, true, true);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrders", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.COMMON);
            }
        }
        /// <summary>
        /// Collects trailing-order detail packets into the shared list and opens the details form
        /// once the tail packet arrives. Packets are processed only while TrailReqFromPending is
        /// set.
        /// </summary>
        private void mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved), new object[] { data });
                    return;
                }

                if (TrailReqFromPending == true)
                {
                    InteractiveStructure.ORDER_TRAIL_DETAILS_RESPONSE MResp = new InteractiveStructure.ORDER_TRAIL_DETAILS_RESPONSE();
                    MResp = StructureFactory<InteractiveStructure.ORDER_TRAIL_DETAILS_RESPONSE>.GetStructure(data);
                    MResp.Twiddle();

                    if (MResp.IntRespHeader.ErrorId == 0)
                    {
                        // Packets with a non-zero error ID show it even when the sequence number
                        // does not match. Error-free packets for another request are ignored.
                        if (MResp.IntRespHeader.SeqNo == TrailReqSeqNo)
                        {
                            // Any open trailing details form is closed on each matched packet, so
                            // stale results are not left showing while a new set loads.
                            if (clsMain.gobjFrmMdi.frmTrailingOrderDetails != null)
                                clsMain.gobjFrmMdi.frmTrailingOrderDetails.FormClose();

                            // The header packet starts a new list and zeroes the running count.
                            // Data packets that arrive before any header append to whatever list
                            // is already there.
                            if (MResp.TrailDataType == 'H')
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrders", "mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved : Header Received at " + DateTime.Now.ToString());

                                clsVariables.lstTrailDtlRespCount = 0;
                                clsVariables.lstTrailDtlResp = new List<InteractiveStructure.SUB_ORDER_TRAIL_DETAILS_RESPONSE>();
                            }

                            if (MResp.NoOfRecords != 0)
                            {
                                if (MResp.TrailDataType.ToString().Trim() == "D")
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrders", "mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved : Data Received at " + DateTime.Now.ToString());

                                    // Each data packet adds exactly ten entries and ten to the
                                    // count, whatever NoOfRecords says.
                                    for (int i = 0; i < 10; i++)
                                    {
                                        clsVariables.lstTrailDtlResp.Add(MResp.TrailDetails[i]);
                                        clsVariables.lstTrailDtlRespCount = clsVariables.lstTrailDtlRespCount + 1;
                                    }
                                }

                                if (MResp.TrailDataType.ToString().Trim() == "T")
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrders", "mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved : Tail Data Received at " + DateTime.Now.ToString());

                                    // The tail adds the remaining records: NoOfRecords minus the
                                    // count from data packets. For example, 25 records after two
                                    // data packets (count 20) adds 5. The count is not increased
                                    // here.
                                    for (int i = 0; i < (MResp.NoOfRecords - clsVariables.lstTrailDtlRespCount); i++)
                                    {
                                        clsVariables.lstTrailDtlResp.Add(MResp.TrailDetails[i]);
                                    }

                                    // The form is created, shown and filled only if none exists,
                                    // then filled with the whole collected list.
                                    if (clsMain.gobjFrmMdi.frmTrailingOrderDetails == null)
                                    {
                                        clsMain.gobjFrmMdi.frmTrailingOrderDetails = new frmTrailingOrderDetails(mobjMatrixSock);
                                        clsMain.gobjFrmMdi.frmTrailingOrderDetails.Owner = clsMain.gobjFrmMdi;
                                        clsMain.gobjFrmMdi.frmTrailingOrderDetails.Show();
                                        clsMain.gobjFrmMdi.frmTrailingOrderDetails.PopulateData(clsVariables.lstTrailDtlResp);
                                    }
                                }
                            }
                            else
                            {
                                lblErrMsg.Text = "No Records Found";
                            }
                        }
                    }
                    else
                    {
                        lblErrMsg.Text = "Error Id : " + MResp.IntRespHeader.ErrorId.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrders", "frmPendingOrders_mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.COMMON);
            }
        }

        /// <summary>
        /// Auto-refresh runs every 2000 ms only when the user setting equals 1. Any other value
        /// stops the timer.
        /// </summary>
        public void EnableDisableTimer()
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    tmrAutoRefresh.Enabled = true;
                    tmrAutoRefresh.Interval = 2000;
                    tmrAutoRefresh.Start();
                }
                else
                {
                    tmrAutoRefresh.Enabled = false;
                    tmrAutoRefresh.Stop();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SILENTLOG, "frmPendingOrder", "EnableDisableTimer", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.WARNING, string.Empty, clsConstantsEnums.EnumRequestType.COMMON);
            }
        }

        #endregion
    }
}
