/*
 * Handles the net position window's buttons, its closing, and the socket replies it receives while
 * open. Closing detaches every order, broadcast and socket handler the form added, saves the grid
 * column layout unless pending-order mode is set, and releases the form from the MDI parent.
 * Refresh either rebuilds the grid locally or, for remote sessions, sends query requests through
 * the MDI parent. The MLB header handler resets shared counters and records the expected packet
 * count, and each MLB record handler counts up until that count is reached and then shows the MLB
 * position window. Order cancel, modify and error replies are moved onto the UI thread, re-enable
 * the buttons and may trigger a refresh.
 */
#region Namespaces
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static EvtaNo.BNCSUI.clsUICommon;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : Form
    {
        #region ButtonEvents
        /// <summary>
        /// Runs on FormClosing, including when Close is called from btnQuery_Click or
        /// btnClose_Click. The order matters: handlers are detached while mobjSocket and
        /// MobjBroadcastSocketLayer are still set, and the form is released from the MDI parent and
        /// disposed only at the end.
        /// </summary>
        private void frmNetPosition_Closing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs first, before the socket fields below are set to null.
                this.UnsubifSubbed();

                // Any open net position details window is closed together with this one.
                if (clsMain.gobjFrmMdi.gobjfrmViewNetPositionDetails != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmViewNetPositionDetails.Close();
                }

                // Each -= builds a new delegate for the same target and method. Delegate removal
                // matches on target and method, so this detaches the handler that was added
                // earlier. Handlers left attached would keep this form reachable from the socket
                // layers and keep calling into it.
                DbUpdate.UpdatedOrders -= new UpdateOrders(this.UpdateForm); DbUpdate.UpdatedSelOrders -= new UpdateSelOrders(this.UpdateSelForm);
                mobjSocket.TC_INT_LTP_NETPOSITION_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);
                mobjSocket.TC_INT_MLB_NETPOS_RESP_HDR_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MLB_NETPOS_RESP_HDR_Recieved);
                mobjSocket.TC_INT_MLB_NETPOS_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MLB_NETPOS_RESP_Recieved);
                mobjSocket.TC_INT_NETPOSITION_EQU_ORDER_CANCEL_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_EQU_ORDER_CANCEL_RSP_Recieved);
                mobjSocket.TC_INT_NETPOSITION_DRV_ORDER_CANCEL_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_DRV_ORDER_CANCEL_RSP_Recieved);
                mobjSocket.TC_INT_NETPOSITION_CDX_ORDER_CANCEL_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_CANCEL_RSP_Recieved);
                mobjSocket.TC_INT_NETPOSITION_EQU_ORDER_MOD_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_EQU_ORDER_MOD_RSP_Recieved);
                mobjSocket.TC_INT_NETPOSITION_DRV_ORDER_MOD_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_DRV_ORDER_MOD_RSP_Recieved);
                mobjSocket.TC_INT_NETPOSITION_CDX_ORDER_MOD_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_MOD_RSP_Recieved);
                mobjSocket.TC_INT_ERROR_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_ERROR_RSP_Received);
                MobjBroadcastSocketLayer.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
                MobjBroadcastSocketLayer.OnMKTWatchBSEBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival);
                MobjBroadcastSocketLayer.OnMKTWatchBcastArrival -= new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBcastArrival);
                // OnMBPAssetBcastArrival uses the same handler method as OnMBPBcastArrival, so
                // that method is removed from both events.
                MobjBroadcastSocketLayer.OnMBPAssetBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
                mobjBroadcastSocketLayer.OnMKTWatchCdxBcastArrival -= new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival);
                mobjSocket.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received);
                mobjSocket.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW);
                // Nulling comes after every detachment. Any -= run after this point would throw
                // NullReferenceException, which the catch below would log.
                MobjBroadcastSocketLayer = null;
                mobjSocket = null;
                // Clears the global flag so later bulk order entry no longer counts as started
                // from net position.
                clsBALCommon.gobjclsVariable.bulkOrderEntryFromNetPositn = false;
                // The layout is saved only while pendingOrderNetPosition is false. The remote
                // non-AFI branch of btnRefresh_Click sets it to true, and from then on every save
                // point in this file is skipped.
                if (!clsVariables.pendingOrderNetPosition)
                {
                    SaveNetPositionSettings();
                }
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);

                // Releasing the form and clearing gobjfrmNetPosition means the MDI parent holds no
                // reference to this disposed instance.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                this.Dispose();
            }
            catch (Exception ex)
            {
                // An exception stops the remaining steps of the sequence. It is logged as
                // critical, and e.Cancel is not set, so the close still goes ahead.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmNetPosition", "frmNetPosition_Closing", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        /// <summary>
        /// Saves the sheet's column layout under a key chosen by the remote flag: "NetPosition" for
        /// local sessions and "NetPositionD2C1" for remote ones, so each mode keeps its own layout.
        /// SaveSettings then writes the settings out.
        /// </summary>
        private void SaveNetPositionSettings()
        {
            if (clsVariables.gbRemoteFlag == false)
            {
                SettingsManager.SaveFarPointColumnSettting(fpNetPosition_Sheet1, "NetPosition");
            }
            else if (clsVariables.gbRemoteFlag == true)
            {
                SettingsManager.SaveFarPointColumnSettting(fpNetPosition_Sheet1, "NetPositionD2C1");
            }
            SettingsManager.SaveSettings();
        }
        /// <summary>
        /// Opens the client query screen for net position and fills it with the query behind this
        /// view, then closes this form.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (!clsVariables.pendingOrderNetPosition)
                {
                    SaveNetPositionSettings();
                }
                // The next lines read _objfrmClientQuery from the MDI parent, so this call has to
                // come first.
                clsMain.gobjFrmMdi.OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                // Client D2C1
                if (clsVariables.gbRemoteFlag == false)
                {
                    // A local session passes its own mobjQuery, so the query screen opens with the
                    // filters that produced this grid.
                    clsMain.gobjFrmMdi._objfrmClientQuery.PopulateDetails(mobjQuery);
                }
                else
                {
                    // A remote session takes its parameters from the MDI parent's
                    // GetQueryParameters rather than from mobjQuery.
                    QuerySnapshot = new OrdersQuerySnapShot();
                    QuerySnapshot = clsMain.gobjFrmMdi.GetQueryParameters();
                    clsMain.gobjFrmMdi._objfrmClientQuery.PopulateD2C1Details(QuerySnapshot);
                }
                // Close raises FormClosing, so frmNetPosition_Closing runs its detach and release
                // steps before Dispose is reached.
                this.Close();
                this.Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmNetPosition", "frmNetPosition_btnQuery_Click", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        /// <summary>
        /// Clears the security list and the gross M2M box, and disables the panel and grid. It then
        /// takes one of three paths: a local session rebuilds from mobjQuery; a remote AFI session
        /// sends one request; a remote non-AFI session clears both spreads and sends two requests.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                SecList.Clear();
                txtGrossM2M.Clear();
                string strError = string.Empty;

                pnlNetPosition.Enabled = false;
                fpNetPosition.Enabled = false;
                // Stays zero and is passed unchanged to every SendQueryRequest call below.
                double dblOpenOrderM2M = 0;

                // Reset on every refresh, the same as on close.
                clsBALCommon.gobjclsVariable.bulkOrderEntryFromNetPositn = false;

                // When gbRemoteFlag is false, only this call runs, whatever gstrAFI holds.
                if (clsVariables.gbRemoteFlag == false)
                {
                    PopulateNetPosition(ref mobjQuery);
                }
                // Remote AFI session: one request, using the transcode and order status from the
                // refresh parameters the MDI parent returns.
                if (clsVariables.gstrAFI && clsVariables.gbRemoteFlag == true)   // D2C1 Client
                {
                    PendingRefreshOrders = new PendingOrdersSnapShot();
                    PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
                    clsMain.gobjFrmMdi.SendQueryRequest(PendingRefreshOrders.lnQryTcode, PendingRefreshOrders.Exch, PendingRefreshOrders.Book, PendingRefreshOrders.ClientId, PendingRefreshOrders.ordstatus, "1L", PendingRefreshOrders.Segment, PendingRefreshOrders.Product, PendingRefreshOrders.OMSId, PendingRefreshOrders.exchseg, dblOpenOrderM2M, 2);
                }
                else if ((clsVariables.gstrAFI == false && clsVariables.gbRemoteFlag == true))
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gbRemoteFlag == true)
                    {
                        // Unbinds the buy and sell spreads so earlier rows are not shown while the
                        // new data is requested.
                        fpBuySpread_Sheet1.DataSource = null;
                        fpSellSpread_Sheet1.DataSource = null;
                    }
                    // From here on, Close, Query and Closing all skip SaveNetPositionSettings.
                    clsVariables.pendingOrderNetPosition = true;
                    PendingRefreshOrders = new PendingOrdersSnapShot();
                    PendingRefreshOrders = clsMain.gobjFrmMdi.GetRefreshParameters();
                    // Two requests go out in this order: first the refresh query with the returned
                    // transcode and status, then an open-orders query using tc_OpenOrders and
                    // status "P", with the same exchange, book, client and segment.
                    clsMain.gobjFrmMdi.SendQueryRequest(PendingRefreshOrders.lnQryTcode, PendingRefreshOrders.Exch, PendingRefreshOrders.Book, PendingRefreshOrders.ClientId, PendingRefreshOrders.ordstatus, "1L", PendingRefreshOrders.Segment, PendingRefreshOrders.Product, PendingRefreshOrders.OMSId, PendingRefreshOrders.exchseg, dblOpenOrderM2M, 2);
                    //Here after success Response we Form Request for Pending Order Checking needs to be cancled
                    clsMain.gobjFrmMdi.SendQueryRequest(clsConstantsEnums.EnumInternalTranscode.tc_OpenOrders, PendingRefreshOrders.Exch, PendingRefreshOrders.Book, PendingRefreshOrders.ClientId, "P", "1L", PendingRefreshOrders.Segment, PendingRefreshOrders.Product, PendingRefreshOrders.OMSId, PendingRefreshOrders.exchseg, dblOpenOrderM2M, 2);
                }
            
                // strError is never assigned after its declaration, so this always clears the
                // error label.
                lblErrorMsg.Text = strError;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmNetPosition", "frmNetPosition_btnRefresh_Click", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        /// <summary>
        /// Saves the layout unless in pending mode, then closes. Closing runs the full teardown and
        /// also clears gobjfrmNetPosition, so the assignment after Close sets it to null a second
        /// time.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (!clsVariables.pendingOrderNetPosition)
                {
                    SaveNetPositionSettings();
                }
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmNetPosition", "frmNetPosition_btnClose_Click", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }

        }
        /// <summary>
        /// Sends the MLB position request. The reply comes back as a header packet and then record
        /// packets, handled by the two methods below.
        /// </summary>
        private void btnMlbDetails_Click(object sender, EventArgs e)
        {
            SendMlbPositionReq();
        }
        #endregion
        /// <summary>
        /// Handles one MLB record packet. The bytes are converted to INT_MLB_VIEW_RESP, twiddled,
        /// and added to the MDI parent's mlstMlbViewResp, and both counters go up by one. Once the
        /// received count equals NoofRecordsMlb from the header, the MLB window is shown. Example:
        /// a header with NoOfPackets 3 shows the window on the third record; a fourth record makes
        /// the count 4, which no longer matches, so the window is not shown again.
        /// </summary>
        private void mobjSocket_TC_INT_MLB_NETPOS_RESP_Recieved(byte[] pbyteReceived)
        {
            InteractiveStructure.INT_MLB_VIEW_RESP objLongBinaryStructure = new InteractiveStructure.INT_MLB_VIEW_RESP();
            try
            {
                objLongBinaryStructure = (InteractiveStructure.INT_MLB_VIEW_RESP)clsBALCommon.ConvertByteTOStructure(pbyteReceived, objLongBinaryStructure.GetType());
                objLongBinaryStructure.Twiddle();
                clsVariables.NoofRecordsRecvMLB += 1;
                clsMain.gobjFrmMdi.mlstMlbViewResp.Add(objLongBinaryStructure);
                clsVariables.ArrCounternetPositionMlbResp++;
                // Equality depends on the header handler having reset NoofRecordsRecvMLB to zero
                // and set NoofRecordsMlb first.
                if (clsVariables.NoofRecordsMlb == clsVariables.NoofRecordsRecvMLB)
                {
                    // Only the array counter is reset here. NoofRecordsRecvMLB keeps its value
                    // until the next header.
                    clsVariables.ArrCounternetPositionMlbResp = 0;
                    // A window that is missing or disposed is created anew; otherwise the existing
                    // one is shown again.
                    if (clsMain.gobjFrmMdi.gobjfrmMlbPosition == null || clsMain.gobjFrmMdi.gobjfrmMlbPosition.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmMlbPosition = new frmMLBPosition();
                        clsMain.gobjFrmMdi.gobjfrmMlbPosition.Activate();
                        clsMain.gobjFrmMdi.gobjfrmMlbPosition.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmMlbPosition.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at Error criticality, unlike the button handlers, which log Critical.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "NetPosition", "mobjSocket_TC_INT_MLB_NETPOS_RESP_HDR_Recieved"
                                                            ,ex,"",clsConstantsEnums.EnumCriticality.Error,clsConstantsEnums.EnumRespOutputColor.Critical
                                                            ,"",clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        /// <summary>
        /// Handles the header that comes before the MLB record packets. It converts and twiddles
        /// the bytes, resets the shared counters, stores the expected packet count, and shows a
        /// message for an error or an empty result.
        /// </summary>
        private void mobjSocket_TC_INT_MLB_NETPOS_RESP_HDR_Recieved(byte[] pbyteReceived)
        {
            InteractiveStructure.INT_MDI_ESMM_RESP_HDR objCashMdiHeaderMarginResp = new InteractiveStructure.INT_MDI_ESMM_RESP_HDR();
            try
            {
                objCashMdiHeaderMarginResp = (InteractiveStructure.INT_MDI_ESMM_RESP_HDR)clsBALCommon.ConvertByteTOStructure(pbyteReceived, objCashMdiHeaderMarginResp.GetType());
                objCashMdiHeaderMarginResp.Twiddle();
                // The header starts a new collection. It sizes the array from NoOfPackets and
                // zeroes both counters and empties the packet list, so a second header arriving
                // mid-stream restarts the count.
                ArrNetPositionmlbresp = new InteractiveStructure.INT_MLB_NET_POSITIONS_RESP[Convert.ToInt32(objCashMdiHeaderMarginResp.NoOfPackets)];
                clsVariables.ArrCounternetPositionMlbResp = 0;
                clsVariables.NoofRecordsRecvMLB = 0;
                clsMain.gobjFrmMdi.mlstMlbViewResp.Clear();
                // The record handler compares its running count against this value to know when
                // the last packet has arrived.
                clsVariables.NoofRecordsMlb = Convert.ToInt32(objCashMdiHeaderMarginResp.NoOfPackets);
                // The error check and the zero-packet check are separate ifs. A header with
                // ErrorId 5 and NoOfPackets 0 first sets "No data found." and then has it
                // overwritten by "No records found ".
                if (objCashMdiHeaderMarginResp.IntRespHeader.ErrorId != 0)
                {
                    switch (objCashMdiHeaderMarginResp.IntRespHeader.ErrorId)
                    {
                        // Error 2 and error 5 get their own messages; any other non-zero id shows
                        // the administrator message.
                        case 2:
                            lblErrorMsg.Text = "Query Failed: Database Error.";
                            break;
                        case 5:
                            lblErrorMsg.Text = "No data found. ";
                            break;
                        default:
                            lblErrorMsg.Text = "Please contact System administrator.";
                            break;
                    }
                    // The buttons are re-enabled so the user can query again, because no record
                    // packets will follow.
                    btnClose.Enabled = true;
                    btnQuery.Enabled = true;
                    btnRefresh.Enabled = true;
                    btnMlbDetails.Enabled = true;
                }
                // With zero packets the record handler never runs, so this is the only place the
                // buttons come back on.
                if (objCashMdiHeaderMarginResp.NoOfPackets == 0)
                {
                    lblErrorMsg.Text = "No records found ";
                    btnClose.Enabled = true;
                    btnQuery.Enabled = true;
                    btnRefresh.Enabled = true;
                    btnMlbDetails.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "NetPosition", "mobjSocket_TC_INT_MLB_NETPOS_RESP_HDR_Recieved"
                                                            , ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Critical
                                                            , "", clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        #region Orders OutputMessage Response
        /// <summary>
        /// Matches the byte[] signature of the reply handlers below, so each one can pass itself to
        /// Invoke.
        /// </summary>
        delegate void ORSResp(byte[] data);
        //Cancel order and modification functionalities back messages
        //->Equit Cancell Order Response
        private void mobjSocket_TC_INT_NETPOSITION_EQU_ORDER_CANCEL_RSP_Recieved(byte[] data)
        {
            // Equity cancel reply. The pattern here is shared by all six order replies: move to
            // the UI thread, re-enable the buttons, and refresh if auto-refresh is on.
            try
            {
                // When called from a non-UI thread, Invoke runs this same method on the UI thread
                // with the same data and waits for it. The return stops the first call from
                // touching controls off that thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_NETPOSITION_EQU_ORDER_CANCEL_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                // Cancel replies refresh only for local sessions when UserAutoRefOrdersTrd is 1.
                // PerformClick runs btnRefresh_Click straight away, and the MDI parent then
                // restores auto-refresh focus.
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    btnRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmPendingOrders", "frmPendingOrders_mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        //->Equity Modification Response
        private void mobjSocket_TC_INT_NETPOSITION_EQU_ORDER_MOD_RSP_Recieved(byte[] data)
        {
            // Equity modify reply, handled like the cancel reply above.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_NETPOSITION_EQU_ORDER_MOD_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                // Modify replies check only the auto-refresh setting, not the remote flag, and do
                // not call SetAutoRefreshFocus. In a remote session they therefore take one of the
                // remote request paths in btnRefresh_Click.
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    btnRefresh.PerformClick();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmPendingOrders", "frmPendingOrders_mobjSocket_TC_INT_NETPOSITION_EQU_ORDER_MOD_RSP_Recieved", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        //->Dervt Cancell Order Response
        private void mobjSocket_TC_INT_NETPOSITION_DRV_ORDER_CANCEL_RSP_Recieved(byte[] data)
        {
            // Derivatives cancel reply, with the same local-only refresh rule as the equity cancel
            // reply.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_NETPOSITION_DRV_ORDER_CANCEL_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    btnRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmPendingOrders", "frmPendingOrders_mobjMatrixSock_TC_INT_DRV_ORDER_CANCEL_RSP_Recieved", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        //->Dervt Modification Order Response
        private void mobjSocket_TC_INT_NETPOSITION_DRV_ORDER_MOD_RSP_Recieved(byte[] data)
        {
            // Derivatives modify reply, with the same refresh rule as the equity modify reply.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_NETPOSITION_DRV_ORDER_MOD_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    btnRefresh.PerformClick();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmPendingOrders", "frmPendingOrders_mobjSocket_TC_INT_NETPOSITION_DRV_ORDER_MOD_RSP_Recieved", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        //->CDX Cancel Order Response
        private void mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_CANCEL_RSP_Recieved(byte[] data)
        {
            // CDX cancel reply, with the same local-only refresh rule as the other cancel replies.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_CANCEL_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    btnRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmPendingOrders", "mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_CANCEL_RSP_Recieved", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        //->CDX Modification Response
        private void mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_MOD_RSP_Recieved(byte[] data)
        {
            // CDX modify reply, with the same refresh rule as the other modify replies.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_MOD_RSP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    btnRefresh.PerformClick();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmPendingOrders", "mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_MOD_RSP_Recieved", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        /// <summary>
        /// Handles a generic error reply. It moves to the UI thread and parses the error structure.
        /// While a buy or sell modify or cancel flag is set, it returns without touching the label
        /// or the buttons; otherwise it shows the message, re-enables the buttons, and may refresh.
        /// </summary>
        private void mobjMatrixSock_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_ERROR_RSP_Received), new object[] { data });
                    return;
                }
                InteractiveStructure.INT_ERRORRESPONCESEND objError = new InteractiveStructure.INT_ERRORRESPONCESEND();
                // This handler builds its structure with StructureFactory, not
                // ConvertByteTOStructure as the MLB handlers do.
                objError = StructureFactory<InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                objError.Twiddle();
                // Parsing happens before this check, so a malformed packet is logged by the catch
                // even when the reply would otherwise be ignored.
                if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                {
                    return;
                }
                lblErrorMsg.Text = objError.ErrorMessage;
                DisableEnableButtons(true);
                // The same local-only auto-refresh rule as the cancel replies.
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && clsVariables.gbRemoteFlag == false)
                {
                    btnRefresh.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
            catch (Exception ex)
            {
                // Parse or UI errors are logged as critical. The buttons stay as they were if the
                // failure happens before DisableEnableButtons runs.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Screen, "frmNetPosition", "mobjMatrixSock_TC_INT_ERROR_RSP_Received", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Critical, String.Empty, clsConstantsEnums.EnumRequestType.UILayer);
            }
        }
        #endregion
    }
}
