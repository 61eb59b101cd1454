/*
 * Runs a keep-alive cycle for the interactive socket and the selective broadcast socket using
 * three one-shot timers. It also opens the SIP/SWP and STP detail windows and the upload window,
 * and paints live index values in the status strip. Each keep-alive callback disarms the
 * keep-alive timers, then either logs or sends a keep-alive header through KeepAliveRequest,
 * depending on socket state and a per-socket flag. It then re-arms the response timers at 30 s and
 * the keep-alive timer at 45 s. The selective response timer is armed and disarmed only when
 * gbPublicChk or gbSelectiveChk is set, and KeepAliveRequest uses the same test to decide whether
 * to send to the streamer as well. The index broadcast handler moves to the UI thread before
 * matching records against three inquiry boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

using RaldeVia.DrataVex.MarketWatch;

using RaldeVia.DrataVex.BcastLib;


using RaldeVia.MiraVex;
using System.IO.Compression;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form 
    {
        #region Event Handlers
        /// <summary>
        /// Tmrs the threading keep alive selective resp_ timer callback.
        /// </summary>
        /// <param name="state">State.</param>
        private void tmrThreadingKeepAliveSelectiveResp_TimerCallback(System.Object state)
        {
            try
            {
                // With no selective socket object there is nothing to probe. The else branch
                // disarms both response timers and leaves the 45 s keep-alive timer on whatever
                // schedule it already had.
                if (mobjSelectiveBcast.mobjSelectiveSock != null)
                {
                    // Disarm first so none of the timers fires again while this callback is still
                    // running. They are re-armed at the end, so each interval counts from the end
                    // of this pass rather than from when it began.
                    StopKeepAliveThreadingTimer();
                    StopKeepAliveRespThreadingTimer();
                    // The selective response timer is tied to gbPublicChk or gbSelectiveChk
                    // everywhere in this file; this test matches the one used to re-arm it below.
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        StopKeepAliveSelectiveRespThreadingTimer();
                    }
                    // A selective socket that is not connected only gets a log line. No request is
                    // sent, yet the timers are still re-armed below, so the check repeats on the
                    // next firing.
                    if (mobjSelectiveBcast.mobjSelectiveSock.State != RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected)
                    {
                        // If we didn't get Response from KeepAlive Request,then user is Disconnected
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "tmrThreadingKeepAliveSelectiveResp_TimerCallback", "Selective socket is not connected");

                    }
                    else
                    {
                        // When gbChkSelConn is true, only its value is logged and no keep-alive
                        // goes out on this pass.
                        if (clsVariables.gbChkSelConn == true)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "tmrThreadingKeepAliveSelectiveResp_TimerCallback", clsVariables.gbChkSelConn.ToString());

                        }
                        else
                        {
                            // KeepAliveRequest writes to the interactive socket and, under the
                            // public/selective flags, to the selective socket as well. So a
                            // request triggered here can also reach the interactive side.
                            KeepAliveRequest();
                        }

                        // This line is logged on every connected pass, whichever of the two
                        // branches above ran.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "tmrThreadingKeepAliveSelectiveResp_TimerCallback", "Selective KeepAlive Response not received");
                    }
                    // Re-arming order: response timer at 30000 ms, selective response timer at
                    // 30000 ms (flags only), keep-alive timer at 45000 ms. Started together here,
                    // the response timers fire 15000 ms before the keep-alive timer.
                    StartKeepAliveRespThreadingTimer();
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        StartKeepAliveSelectvieRespThreadingTimer();
                    }
                    StartKeepAliveThreadingTimer();
                }
                else
                {
                    // The null-socket path disarms the response timers through the global MDI
                    // reference. Nothing re-arms them here, so this cycle stays stopped until
                    // another caller starts it.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "tmrThreadingKeepAliveSelectiveResp_TimerCallback", "mobjSelectiveBcast.mobjSelectiveSock=null");

                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        clsMain.gobjFrmMdi.StopKeepAliveSelectiveRespThreadingTimer();
                    }
                    clsMain.gobjFrmMdi.StopKeepAliveRespThreadingTimer();
                }
            }
            catch (Exception exc)
            {
                // If an exception is thrown after the stops at the top, the restarts are skipped
                // and the timers stay disarmed. The exception is logged instead of reaching the
                // timer thread.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmMDI", "tmrThreadingKeepAliveSelectiveResp_TimerCallback", exc);
            }
        }

        /// <summary>
        /// Tmrs the threading keep alive resp_ timer callback.
        /// </summary>
        /// <param name="state">State.</param>
        private void tmrThreadingKeepAliveResp_TimerCallback(System.Object state)
        {
            try
            {
                // Same cycle as the selective callback above, but keyed on the interactive socket
                // and the gbChkOrsConn flag.
                if (mobjSocketLayer.mobjMartixSock != null)
                {
                    // All timers are disarmed before any socket work, for the same reason as in
                    // the selective callback, and re-armed after it.
                    StopKeepAliveThreadingTimer();
                    StopKeepAliveRespThreadingTimer();
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        StopKeepAliveSelectiveRespThreadingTimer();
                    }

                    // A disconnected interactive socket is only logged. Both response timers and
                    // the keep-alive timer are still re-armed below.
                    if(mobjSocketLayer.mobjMartixSock.State != RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected)                   

                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "tmrThreadingKeepAliveResp_TimerCallback", "Interactive socket disconnected");
                    }
                    else
                    {
                        // If we didn't get Response from KeepAlive Request,then user is Disconnected
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "tmrThreadingKeepAliveResp_TimerCallback", "Interactive KeepAlive Response not received", null);

                        // When gbChkOrsConn is true, only its value is logged; otherwise a
                        // keep-alive header goes out through KeepAliveRequest.
                        if (clsVariables.gbChkOrsConn == true)
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "tmrThreadingKeepAliveSelectiveResp_TimerCallback", clsVariables.gbChkOrsConn.ToString());

                            
                        }
                        else
                        {
                            KeepAliveRequest();

                        }
                    }

                    // Same re-arm order and intervals as the selective callback: 30000 ms, 30000
                    // ms under the flags, then 45000 ms.
                    StartKeepAliveRespThreadingTimer();
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        StartKeepAliveSelectvieRespThreadingTimer();
                    }
                    StartKeepAliveThreadingTimer();
                }
                else
                {
                    // With no interactive socket object, only the response timers are disarmed;
                    // the keep-alive timer is left as it is.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "tmrThreadingKeepAliveResp_TimerCallback", "mobjSocketLayer.mobjMartixSock=null", null);

                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        clsMain.gobjFrmMdi.StopKeepAliveSelectiveRespThreadingTimer();
                    }
                    clsMain.gobjFrmMdi.StopKeepAliveRespThreadingTimer();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmMDI", "tmrThreadingKeepAliveResp_TimerCallback", exc);
            }
        }
        #endregion

        /// <summary>
        /// Shows a fresh SIP/SWP detail window built from itsReponse and sip_swp_ind, replacing any
        /// window already open.
        /// </summary>
        public void OpenPreviousTrailMFSIP(string itsReponse, string sip_swp_ind)
        {
            try
            {
                //get the COB file name and assign it to the prev trail code
                if (clsVariables.isSIPSWPViewDetailsLoaded != true)
                {
                    // Both branches of the loaded-flag test run the same close-and-create steps,
                    // the else branch only clearing the flag first. Whatever the flag held, any
                    // open window is closed and a new one is shown, with the flag ending true.
                    if (gobjfrmSIPSWPViewDetailsMF != null)
                    {
                        // Close the old window before dropping the reference, so it does not stay
                        // on screen unreferenced.
                        gobjfrmSIPSWPViewDetailsMF.Close();
                        gobjfrmSIPSWPViewDetailsMF = null;
                    }
                    // The field was just set to null or already was, so this test passes and a new
                    // window is always built.
                    if (gobjfrmSIPSWPViewDetailsMF == null)
                    {
                        gobjfrmSIPSWPViewDetailsMF = new frmSIPSWPViewDetails(itsReponse, sip_swp_ind);
                        // Owned by the MDI form, the window stays above it and minimizes with it;
                        // it is also kept out of the taskbar.
                        this.gobjfrmSIPSWPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        this.gobjfrmSIPSWPViewDetailsMF.ShowInTaskbar = false;
                        // The flag is set before Show, so it already reads true if Show throws.
                        // That exception is caught and logged below.
                        clsVariables.isSIPSWPViewDetailsLoaded = true;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Show();
                    }
                }
                else
                {
                    // Clearing the flag first means it is false only while the old window is
                    // closed and the new one is built, then set true again.
                    clsVariables.isSIPSWPViewDetailsLoaded = false;
                    if (gobjfrmSIPSWPViewDetailsMF != null)
                    {
                        gobjfrmSIPSWPViewDetailsMF.Close();
                        gobjfrmSIPSWPViewDetailsMF = null;
                    }
                    if (gobjfrmSIPSWPViewDetailsMF == null)
                    {
                        gobjfrmSIPSWPViewDetailsMF = new frmSIPSWPViewDetails(itsReponse, sip_swp_ind);
                        this.gobjfrmSIPSWPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        this.gobjfrmSIPSWPViewDetailsMF.ShowInTaskbar = false;
                        clsVariables.isSIPSWPViewDetailsLoaded = true;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Show();
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure in closing, constructing or showing the window is logged; the field
                // may then still hold the new, unshown form.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmMDI", "OpenPreviousTrailMFSIP", exc);
            }
        }

        /// <summary>
        /// Shows a fresh STP detail window built from itsReponse and stp_ind, replacing any open
        /// one. It follows the same steps as the SIP/SWP opener, using isSTPViewDetailsLoaded and
        /// gobjfrmSTPViewDetailsMF.
        /// </summary>
        public void OpenPreviousTrailMFSTP(string itsReponse, string stp_ind)
        {
            try
            {
                //get the CTB, STP & SWP Summary file name and assign it to the prev trail code & CTB, STP View Details file name assigned to View Details button
                if (clsVariables.isSTPViewDetailsLoaded != true)
                {
                    // Whichever branch runs, the existing STP window is closed, the field is
                    // cleared and a new window is created, owned by the MDI form and shown.
                    if (gobjfrmSTPViewDetailsMF != null)
                    {
                        gobjfrmSTPViewDetailsMF.Close();
                        gobjfrmSTPViewDetailsMF = null;
                    }
                    if (gobjfrmSTPViewDetailsMF == null)
                    {
                        gobjfrmSTPViewDetailsMF = new frmSTPViewDetails(itsReponse, stp_ind);
                        this.gobjfrmSTPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        this.gobjfrmSTPViewDetailsMF.ShowInTaskbar = false;
                        clsVariables.isSTPViewDetailsLoaded = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Show();
                    }
                }
                else
                {
                    // Same steps as the branch above, with the flag cleared first and set true
                    // again once the new window exists.
                    clsVariables.isSTPViewDetailsLoaded = false;
                    if (gobjfrmSTPViewDetailsMF != null)
                    {
                        gobjfrmSTPViewDetailsMF.Close();
                        gobjfrmSTPViewDetailsMF = null;
                    }
                    if (gobjfrmSTPViewDetailsMF == null)
                    {
                        gobjfrmSTPViewDetailsMF = new frmSTPViewDetails(itsReponse, stp_ind); 
                        this.gobjfrmSTPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        this.gobjfrmSTPViewDetailsMF.ShowInTaskbar = false;
                        clsVariables.isSTPViewDetailsLoaded = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Show();
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmMDI", "OpenPreviousTrailMFSTP", exc);
            }
        }
        #region Methods
        /// <summary>
        /// Keeps the alive request.
        /// </summary>
        private void KeepAliveRequest()
        {
            // The header is declared before the try so that Marshal.SizeOf can size the buffer
            // from it on the next line.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REQUEST_HEADER stInteractiveRequest = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REQUEST_HEADER();
            try
            {
                // GetStructure over a new byte array of the header's marshalled size gives a
                // header built from zeroed bytes. Any field not assigned below is sent in that
                // state.
                stInteractiveRequest = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_REQUEST_HEADER>.GetStructure(new byte[(Marshal.SizeOf(stInteractiveRequest))]);
                // The equity, derivatives and BSE flags are tested in that order, and the first
                // true one wins. ExcgId is padded to six characters and Segment to one.
                if (clsVariables.gblnNSE)
                {
                    stInteractiveRequest.ExcgId = "NSE".PadRight(6).ToCharArray();
                    stInteractiveRequest.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    stInteractiveRequest.ExcgId = "NSE".PadRight(6).ToCharArray();
                    stInteractiveRequest.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    stInteractiveRequest.ExcgId = "BSE".PadRight(6).ToCharArray();
                    stInteractiveRequest.Segment = "E".PadRight(1).ToCharArray();
                }

                // This flag is tested on its own, so it overrides any choice made above. For
                // example, with gblnNSE and gblnNSECdx both true the header carries NSE with
                // segment F. With no exchange flag set, ExcgId and Segment keep what GetStructure
                // produced.
                if (clsVariables.gblnNSECdx) //Added for currency derivatives
                {
                    stInteractiveRequest.ExcgId = "NSE".PadRight(6).ToCharArray();
                    stInteractiveRequest.Segment = "F".PadRight(1).ToCharArray();
                }

                // The transaction code marks this header as a keep-alive; Convert.ToInt16 narrows
                // the enum value to the 16-bit field.
                stInteractiveRequest.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.KEEPALIVE);
                // MsgLength is the marshalled size of the header itself, because only the header
                // is serialized and sent.
                stInteractiveRequest.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(stInteractiveRequest));
                // Each keep-alive takes a number from the same sequence used through
                // clsVariables.GetOrderSequenceNo.
                stInteractiveRequest.SeqNo = clsVariables.GetOrderSequenceNo();
                // Convert.ToInt32 throws on a non-numeric LoginID. The catch then logs it and
                // nothing is sent to either socket.
                stInteractiveRequest.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                stInteractiveRequest.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                // Twiddle runs after every field is assigned and before RawSerialize. Any field
                // assigned after this call would not go through it.
                stInteractiveRequest.Twiddle();
                byte[] nskeepaliveReq = clsBALCommon.RawSerialize(stInteractiveRequest);


                // The same byte array goes to the interactive socket when it is connected. A
                // disconnected socket is skipped without a log line.
                if (mobjSocketLayer.mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected)
                {
                    clsMain.gobjFrmMdi.SendDataToOrs(nskeepaliveReq);
                }
                if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                {
                    // Under the public/selective flags, a null mobjSelectiveSock throws here and
                    // the exception is logged. By then the interactive send above has already gone
                    // out.
                    if (mobjSelectiveBcast.mobjSelectiveSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected)
                    {
                        clsMain.gobjFrmMdi.SendDataToStreamer(nskeepaliveReq);
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmMDI", "KeepAliveRequest", exc);
            }
        }

        /// <summary>
        /// Starts the keep alive resp threading timer.
        /// </summary>
        public void StartKeepAliveRespThreadingTimer()
        {
            // Change(30000, -1) arms a single firing 30 seconds from now with no repeat. Before
            // the timer object exists this method does nothing.
            if (tmrThreadingKeepAliveResp != null)
            {
                tmrThreadingKeepAliveResp.Change(30000, -1);
            }
        }

        /// <summary>
        /// Stops the keep alive resp threading timer.
        /// </summary>
        public void StopKeepAliveRespThreadingTimer()
        {
            if (tmrThreadingKeepAliveResp != null)
            {
                // Passing -1 as both due time and period disarms the timer without disposing it,
                // so a later Start call can re-arm the same object.
                tmrThreadingKeepAliveResp.Change(-1, -1);
            }
        }

        /// <summary>
        /// Starts the keep alive threading timer.
        /// </summary>
        public void StartKeepAliveThreadingTimer()
        {
            if (tmrThreadingKeepAlive != null)
            {
                // The keep-alive timer gets a single firing 45000 ms ahead, 15000 ms longer than
                // the response timers.
                tmrThreadingKeepAlive.Change(45000, -1);
            }
        }

        /// <summary>
        /// Stops the keep alive threading timer.
        /// </summary>
        public void StopKeepAliveThreadingTimer()
        {
            if (tmrThreadingKeepAlive != null)
            {
                // Disarms the keep-alive timer only; the response timers are stopped by their own
                // methods.
                tmrThreadingKeepAlive.Change(-1, -1);
            }
        }

        /// <summary>
        /// Starts the keep alive Selective resp threading timer.
        /// </summary>
        public void StartKeepAliveSelectvieRespThreadingTimer()
        {
            if (tmrThreadingKeepAliveSelectiveResp != null)
            {
                // Arms the selective response timer for a single firing after 30000 ms, the same
                // interval as the interactive one; callers arm it only under the public/selective
                // flags.
                tmrThreadingKeepAliveSelectiveResp.Change(30000, -1);
            }
        }

        /// <summary>
        /// Stops the keep alive Selective resp threading timer.
        /// </summary>
        public void StopKeepAliveSelectiveRespThreadingTimer()
        {
            if (tmrThreadingKeepAliveSelectiveResp != null)
            {
                // Does nothing while the selective response timer has not been created.
                tmrThreadingKeepAliveSelectiveResp.Change(-1, -1);
            }
        }
        #endregion

        #region Upload Logs Or DB Menu
        private void mnuUploadOrLogs_Click(object sender, EventArgs e)
        {
            try
            {
                // A live upload window is disposed and the field cleared, so the menu always opens
                // a fresh window rather than bringing the old one forward.
                if (gobjfrmUploadLogsDB != null)
                {
                    // If the field still points at a form that is already disposed, this step is
                    // skipped and the null test below fails, so no window opens.
                    if (!gobjfrmUploadLogsDB.IsDisposed)
                    {
                        gobjfrmUploadLogsDB.Dispose();
                        gobjfrmUploadLogsDB = null;
                    }
                }
                // A window closed in any other way has cleared the field already (its FormClosed
                // handler), so a new one opens here.
                if (gobjfrmUploadLogsDB == null)
                {
                    gobjfrmUploadLogsDB = new frmUploadLogsOrDB();
                    this.gobjfrmUploadLogsDB.ShowInTaskbar = false;
                    // Owner is this MDI form, so the window stays above it and closes with it.
                    this.gobjfrmUploadLogsDB.Owner = this;
                    this.gobjfrmUploadLogsDB.Show();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "frmMDI", "mnuUploadOrLogs_Click", exc);
            }
        }
        #endregion

        private void mobjBcastSocketLayer_OnMULTIPLE_INDEX_BSE_BCAST_BcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_COMBINED_INDEX_BCAST BSE_MB_BCAST)
        {
            // Broadcast events can arrive off the UI thread. BeginInvoke queues this same handler
            // with the same record on the UI thread and returns at once, so the body below runs
            // only on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new delegateOnMULTIPLE_BSE_INDEX_BCAST_BcastArrival(mobjBcastSocketLayer_OnMULTIPLE_INDEX_BSE_BCAST_BcastArrival), new object[] { BSE_MB_BCAST });
                return;
            }
            try
            {
                {
                    double lngValue, lngValue1;
                    // Walks the first NoOfRecs entries and checks each against all three inquiry
                    // boxes. One index can update several labels, and if a name repeats in a
                    // batch, the later entry's values stay on screen.
                    for (int i = 0; i < BSE_MB_BCAST.NoOfRecs; i++)
                    {
                        // The record name is trimmed and both sides are upper-cased, so the match
                        // ignores case and the record's padding.
                        if (tscbInquiry.Text.ToUpper() == clsBALCommon.gobjclsFunction .getString(BSE_MB_BCAST.subDetailIndexBcast[i].IndexName).Trim().ToUpper())
                        {
                            // Formatting with f2 and parsing back rounds both values to two
                            // decimals before the sign test. For example, a ClosingDiff of 0.004
                            // becomes 0.00, takes the zero branch and shows as (0) with the arrow
                            // hidden.
                            lngValue = clsBALCommon.gobjclsFunction.ConvertToDouble(BSE_MB_BCAST.subDetailIndexBcast[i].ClosingDiff.ToString("f2"));
                            lngValue1 = clsBALCommon.gobjclsFunction.ConvertToDouble(BSE_MB_BCAST.subDetailIndexBcast[i].IndexValue.ToString("f2"));
                            // Negative change: red background, white text and a down arrow.
                            if (Convert.ToDouble(lngValue) < 0)
                            {
                                
                                tslIndex.BackColor = Color.Red;
                                tslIndex.ForeColor = Color.White;
                                // For IndexValue 61234.567 and ClosingDiff -12.3, the label reads
                                // 61234.57(-12.30).
                                tslIndex.Text = lngValue1.ToString("f2") + "(" + Convert.ToDouble(lngValue).ToString("f2") + ")";
                                tsbIndicator.Visible = true;
                                // The arrow image is fetched from the TWSResMgr resources for the
                                // current culture on every matching update.
                                tsbIndicator.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }

                            else if (Convert.ToDouble(lngValue) == 0)
                            {
                                // Zero change: white background, black text and no arrow; the
                                // label always shows a literal (0).
                                tslIndex.BackColor = Color.White;
                                tslIndex.ForeColor = Color.Black;
                                tslIndex.Text = lngValue1.ToString("f2") + "(0)";
                                tsbIndicator.Visible = false;
                            }
                            else
                            {
                                // Positive change: blue background, white text and an up arrow;
                                // the label has no plus sign.
                                tslIndex.BackColor = Color.Blue;
                                tslIndex.ForeColor = Color.White;
                                tslIndex.Text = lngValue1.ToString("f2") + "(" + Convert.ToDouble(lngValue).ToString("f2") + ")";
                                tsbIndicator.Visible = true;
                                tsbIndicator.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                        }
                        // The second inquiry box follows the same rules and writes to tslIndex1
                        // and tsbIndicator1.
                        if (tscbInquiry1.Text.ToUpper() == clsBALCommon.gobjclsFunction.getString(BSE_MB_BCAST.subDetailIndexBcast[i].IndexName).Trim().ToUpper())
                        {
                            lngValue = clsBALCommon.gobjclsFunction.ConvertToDouble(BSE_MB_BCAST.subDetailIndexBcast[i].ClosingDiff.ToString("f2"));
                            lngValue1 = clsBALCommon.gobjclsFunction.ConvertToDouble(BSE_MB_BCAST.subDetailIndexBcast[i].IndexValue.ToString("f2"));
                            if (Convert.ToDouble(lngValue) < 0)
                            {
                                tslIndex1.BackColor = Color.Red;
                                tslIndex1.ForeColor = Color.White;
                                tslIndex1.Text = lngValue1.ToString("f2") + "(" + Convert.ToDouble(lngValue).ToString("f2") + ")";
                                tsbIndicator1.Visible = true;
                                tsbIndicator1.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }

                            else if (Convert.ToDouble(lngValue) == 0)
                            {
                                tslIndex1.BackColor = Color.White;
                                tslIndex1.ForeColor = Color.Black;
                                tslIndex1.Text = lngValue1.ToString("f2") + "(0)";
                                tsbIndicator1.Visible = false;
                            }
                            else
                            {
                                tslIndex1.BackColor = Color.Blue;
                                tslIndex1.ForeColor = Color.White;
                                tslIndex1.Text = lngValue1.ToString("f2") + "(" + Convert.ToDouble(lngValue).ToString("f2") + ")";
                                tsbIndicator1.Visible = true;
                                tsbIndicator1.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                        }
                        // The third inquiry box follows the same rules and writes to tslIndex2 and
                        // tsbIndicator2.
                        if (tscbInquiry2.Text.ToUpper() == clsBALCommon.gobjclsFunction.getString(BSE_MB_BCAST.subDetailIndexBcast[i].IndexName).Trim().ToUpper())
                        {
                            lngValue = clsBALCommon.gobjclsFunction.ConvertToDouble(BSE_MB_BCAST.subDetailIndexBcast[i].ClosingDiff.ToString("f2"));
                            lngValue1 = clsBALCommon.gobjclsFunction.ConvertToDouble(BSE_MB_BCAST.subDetailIndexBcast[i].IndexValue.ToString("f2"));
                            if (Convert.ToDouble(lngValue) < 0)
                            {
                                tslIndex2.BackColor = Color.Red;
                                tslIndex2.ForeColor = Color.White;
                                tslIndex2.Text = lngValue1.ToString("f2") + "(" + Convert.ToDouble(lngValue).ToString("f2") + ")";
                                tsbIndicator2.Visible = true;
                                tsbIndicator2.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }

                            else if (Convert.ToDouble(lngValue) == 0)
                            {
                                tslIndex2.BackColor = Color.White;
                                tslIndex2.ForeColor = Color.Black;
                                tslIndex2.Text = lngValue1.ToString("f2") + "(0)";
                                tsbIndicator2.Visible = false;
                            }
                            else
                            {
                                tslIndex2.BackColor = Color.Blue;
                                tslIndex2.ForeColor = Color.White;
                                tslIndex2.Text = lngValue1.ToString("f2") + "(" + Convert.ToDouble(lngValue).ToString("f2") + ")";
                                tsbIndicator2.Visible = true;
                                tsbIndicator2.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                        }
                        if (clsVariables.gsIndexMenuName != String.Empty)
                        {
                            if (clsVariables.gsIndexMenuName == clsBALCommon.gobjclsFunction.getString(BSE_MB_BCAST.subDetailIndexBcast[i].IndexName).Trim().ToUpper())
                            {
                                lngValue1 = clsBALCommon.gobjclsFunction.ConvertToDouble(BSE_MB_BCAST.subDetailIndexBcast[i].IndexValue.ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                // An exception, such as an index past the end of subDetailIndexBcast when NoOfRecs
                // is larger, is logged. Labels already updated earlier in the loop keep their new
                // values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "mobjBcastSocketLayer_OnMULTIPLE_INDEX_BCAST_BcastArrival", string.Empty, exc);
            }
        }

    }
}
