/*
 * Reacts to broadcast-layer notices that a security or scheme master has changed: it asks the user
 * whether to update and passes the chosen process names and segment flags to the update request.
 * It also hands FTP file broadcasts to a background worker and opens single-instance child forms
 * from the menu. On close, it shuts down the broadcast socket and exits the application.
 * OIDSAAlgoModify recomputes quantities for an order with an attached algo and then offers either
 * an algo cancellation or the algo creator. The remaining members move focus between the toolbar
 * and child windows and set the slicing-timer flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO.Compression;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Called with a broadcast transcode. Each handled case logs the segment flags and returns
        /// early if none of its segments are enabled. It then asks the user and, on Yes, fills
        /// lstProcess and recSegArr for the single UpdateRequestSettings call after the switch. A
        /// transcode matching no case reaches that call with an empty list and an all-false array.
        /// </summary>
        private void mobjBcastSocketLayer_SecurityMasterUpdateBcast(int transcode)
        {
            // Holds the MessageBox result cast to int; it is compared against DialogResult values
            // cast the same way.
            int value = default;
            // Process names are added in order, and the update request receives them in that
            // order.
            List<string> lstProcess = new List<string>();
            // Segment flags by index, as set below: 0 NSE equity, 1 NSE derivative, 2 NSE
            // currency, 3 BSE equity, 4 BSE derivative, 5 BSE currency. Index 6 is not set in this
            // method.
            bool[] recSegArr = new bool[7];
            string EquityProcess = "EquSecurityDelta";
            string DerivativeProcess = "DrvSecurityDelta";
            string CurrencyProcess = "CDXSecurityDelta";
            string MFSchemeProcess = "MF_SCHEME_MASTER";
            string MFDProcess = "MFD_SIP_MASTER";
            string MFEProcess = "MFE_SIP_MASTER";
            string AMCProcess = "AMC_MASTER";
            // Set only in the mutual fund case, so the completion message can ask the user to
            // reopen the NAV watch list.
            bool ReopenNAVMarketWatch = false;
            try
            {
                switch (transcode)
                {
                    case BroadcastTranscodes.TC_INT_EQU_NSE_SEC_INCREMENTAL_DLOAD_BCAST:
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "mobjBcastSocketLayer_SecurityMasterUpdateBcast-BroadcastTranscodes.TC_INT_EQU_NSE_SEC_INCREMENTAL_DLOAD_BCAST", "clsVariables.gblnNSE: " + clsVariables.gblnNSE.ToString() + " ,clsVariables.gblnBSE: " + clsVariables.gblnBSE.ToString());

                            // Neither equity segment is enabled, so no prompt is shown and nothing
                            // is updated.
                            if (!clsVariables.gblnNSE && !clsVariables.gblnBSE)
                            {
                                return;
                            }
                            value = (int)MessageBox.Show("Equity master has been modified. Do you want to update now?", "Equity Security Master Update", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                            // A YesNo box yields only Yes or No. On No the method returns before
                            // the update call, so a refused prompt never reaches
                            // UpdateRequestSettings.
                            if (value == (int)DialogResult.Yes)
                            {
                                lstProcess.Add(EquityProcess);
                                // Only the exchanges the user is enabled for are flagged. For
                                // example, with NSE on and BSE off, only recSegArr[0] becomes
                                // true.
                                if (clsVariables.gblnNSE)
                                {
                                    recSegArr[0] = true;
                                }
                                if (clsVariables.gblnBSE)
                                {
                                    recSegArr[3] = true;
                                }
                            }
                            else if (value == (int)DialogResult.No)
                            {
                                return;
                            }
                            break;
                        }
                    case BroadcastTranscodes.TC_INT_DRV_NSE_SEC_INCREMENTAL_DLOAD_BCAST:
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "mobjBcastSocketLayer_SecurityMasterUpdateBcast-BroadcastTranscodes.TC_INT_DRV_NSE_SEC_INCREMENTAL_DLOAD_BCAST", "clsVariables.gblnNSEDrv: " + clsVariables.gblnNSEDrv.ToString() + " ,clsVariables.gblnBSEDrv: " + clsVariables.gblnBSEDrv.ToString());

                            // Same pattern as the equity case, using the derivative flags and
                            // indexes 1 and 4.
                            if (!clsVariables.gblnNSEDrv && !clsVariables.gblnBSEDrv)
                            {
                                return;
                            }
                            value = (int)MessageBox.Show("Derivative master has been modified. Do you want to update now?", "Derivative Security Master Update", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                            if (value == (int)DialogResult.Yes)
                            {
                                lstProcess.Add(DerivativeProcess);
                                if (clsVariables.gblnNSEDrv)
                                {
                                    recSegArr[1] = true;
                                }
                                if (clsVariables.gblnBSEDrv)
                                {
                                    recSegArr[4] = true;
                                }
                            }
                            else if (value == (int)DialogResult.No)
                            {
                                return;
                            }
                            break;
                        }
                    case BroadcastTranscodes.TC_INT_CDX_NSE_SEC_INCREMENTAL_DLOAD_BCAST:
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "mobjBcastSocketLayer_SecurityMasterUpdateBcast-BroadcastTranscodes.TC_INT_CDX_NSE_SEC_INCREMENTAL_DLOAD_BCAST", "clsVariables.gblnNSECdx: " + clsVariables.gblnNSECdx.ToString() + " ,clsVariables.gblnBSECdx: " + clsVariables.gblnBSECdx.ToString());

                            // Same pattern for currency derivatives, using indexes 2 and 5.
                            if (!clsVariables.gblnNSECdx && !clsVariables.gblnBSECdx)
                            {
                                return;
                            }
                            value = (int)MessageBox.Show("Currency Derivative Master has been modified. Do you want to update now?", "Currency Derivative Security Master Update", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                            if (value == (int)DialogResult.Yes)
                            {
                                lstProcess.Add(CurrencyProcess);
                                if (clsVariables.gblnNSECdx)
                                {
                                    recSegArr[2] = true;
                                }
                                if (clsVariables.gblnBSECdx)
                                {
                                    recSegArr[5] = true;
                                }
                            }
                            else if (value == (int)DialogResult.No)
                            {
                                return;
                            }
                            break;
                        }
                    case BroadcastTranscodes.TC_INT_MF_SCHEME_CHANGE_BCAST_RESP:
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "mobjBcastSocketLayer_SecurityMasterUpdateBcast-BroadcastTranscodes.TC_INT_MF_SCHEME_CHANGE_BCAST_RESP", "clsVariables.gblnMutualFund: " + clsVariables.gblnMutualFund.ToString());

                            // Mutual fund updates depend on the single gblnMutualFund flag and
                            // never set any recSegArr entry.
                            if (!clsVariables.gblnMutualFund)
                            {
                                return;
                            }
                            // Unlike the other prompts, No is the default button here, so pressing
                            // Enter declines the update.
                            value = (int)MessageBox.Show("Mutual Fund Scheme Master has been updated. Do you want to update now?", "Mutual Fund Scheme Master Update", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                            if (value == (int)DialogResult.Yes)
                            {
                                // The order is fixed: AMC master, then scheme master, then MFE SIP
                                // only when NSE or BSE mutual fund is enabled, then MFD SIP. With
                                // both MF exchanges off, the list is AMC, scheme, MFD.
                                lstProcess.Add(AMCProcess);
                                lstProcess.Add(MFSchemeProcess);
                                if (clsVariables.gblnNSEMF || clsVariables.gblnBSEMF)
                                {
                                    lstProcess.Add(MFEProcess);
                                }
                                lstProcess.Add(MFDProcess);
                                ReopenNAVMarketWatch = true;
                            }
                            else if (value == (int)DialogResult.No)
                            {
                                return;
                            }
                            break;
                        }
                }
                // A true result shows a completion message and false shows a failure message.
                // Exceptions from the call fall to the catch block, which only logs them.
                if (clsBALCommon.gobjclsUpdateRequest.UpdateRequestSettings(lstProcess, recSegArr))
                {
                    if (ReopenNAVMarketWatch)
                    {
                        // The reopen hint is shown only when the market watch form reference is
                        // set, because a NAV watch list can only be open in that case.
                        if (gobjfrmMKTWatch != null)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Update Completed. Kindly reopen the NAV WatchList", MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Update Completed", MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Update Completed", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Updation Unsuccessful", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "frmMDI", "mobjBcastSocketLayer_SecurityMasterUpdateBcast", ex, string.Empty, EnumCriticality.Level_0, EnumRespOutputColor.White, string.Empty, EnumRequestType.NA);
            }
        }
        /// <summary>
        /// Receives the broadcast file id and passes it as the worker argument.
        /// </summary>
        private void mobjBcastSocketLayer_FtpFileBcast(short fileId)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "mobjBcastSocketLayer_FtpFileBcast", "fileid: " + fileId.ToString());
                // A BackgroundWorker cannot start while it is running. A file id that arrives
                // during a download is logged and then dropped, not queued.
                if (!bwFtpWorker.IsBusy)
                    bwFtpWorker.RunWorkerAsync(fileId);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "frmMDI", "mobjBcastSocketLayer_FtpFileBcast", ex, string.Empty, EnumCriticality.Level_0, EnumRespOutputColor.White, string.Empty, EnumRequestType.NA);
            }
        }
        private void mnuTopGainersLosers_Click(object sender, EventArgs e)
        {
            try
            {
                // A closed form is disposed, so both a null and a disposed reference lead to a new
                // instance. Otherwise the existing window is shown and focused again, keeping one
                // copy open.
                if (gobjfrmTopGainersLosers == null || gobjfrmTopGainersLosers.IsDisposed)
                {
                    // The socket layer is passed in so the form can use the live connection.
                    gobjfrmTopGainersLosers = new frmTopGainersLosers(mobjSocketLayer);
                    gobjfrmTopGainersLosers.Owner = this;
                    gobjfrmTopGainersLosers.ShowInTaskbar = false;
                    gobjfrmTopGainersLosers.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmTopGainersLosers.Show();
                    gobjfrmTopGainersLosers.Focus();
                }
                else
                {
                    gobjfrmTopGainersLosers.Show();
                    gobjfrmTopGainersLosers.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.Log_UI, ex);
            }
        }
        private void mnuPreOpenSecurityMaster_Click(object sender, EventArgs e)
        {
            try
            {
                // Same single-instance pattern as the top gainers/losers window, with no
                // constructor arguments.
                if (gobjfrmPreOpenSecurityMaster == null || gobjfrmPreOpenSecurityMaster.IsDisposed)
                {
                    gobjfrmPreOpenSecurityMaster = new frmPreOpenSecurityMaster();
                    gobjfrmPreOpenSecurityMaster.Owner = this;
                    gobjfrmPreOpenSecurityMaster.ShowInTaskbar = false;
                    gobjfrmPreOpenSecurityMaster.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmPreOpenSecurityMaster.Show();
                    gobjfrmPreOpenSecurityMaster.Focus();
                }
                else
                {
                    gobjfrmPreOpenSecurityMaster.Show();
                    gobjfrmPreOpenSecurityMaster.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.Log_UI, ex);
            }
        }
        private void frmMDI_Activated(object sender, EventArgs e)
        {
            // The active MDI child is recorded in the shared variable only after the purchase
            // request flag has been set.
            if (clsVariables.isPlacePurchaseReqLoaded)
            {
                clsBALCommon.gobjclsVariable.ActiveForm = ActiveMdiChild;
            }
        }
        private void mnuHelpTopics_Click(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.OpenHelpMenu();
        }
        private void frmMDI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Users whose type is 'W' skip this step. For other users, terminate_BlackBox runs
            // only when no process named IPOT is running.
            if (clsBALCommon.gobjclsLogin.UserType != 'W')
            {
                if (Process.GetProcessesByName("IPOT").Length == 0)
                {
                    clsBALCommon.gobjclsFunction.terminate_BlackBox();
                }
            }
            // The selective broadcast socket is closed and disposed only in the memory-mapped and
            // single-TCP broadcast modes. The null check covers the case where that socket was
            // never created.
            if ((int)clsVariables.RegistryBCastMode == (int)EnumBCastMode.MemoryMapped || (int)clsVariables.RegistryBCastMode == (int)EnumBCastMode.TCP_SINGLETCP)
            {
                if (mobjSelectiveBcast.mobjSelectiveSock != null)
                {
                    mobjSelectiveBcast.mobjSelectiveSock.Close();
                    mobjSelectiveBcast.mobjSelectiveSock.Dispose();
                }

            }
            // Ends the message loop for the whole application, not just this form.
            Application.Exit();
        }

        /// <summary>
        /// Focuses the first order window that is non-null, not disposed and visible, checked in
        /// this order: multi-order send, equity order entry, derivative order entry, spread order
        /// entry. If none qualifies, focus is left unchanged.
        /// </summary>
        public void SetAutoRefreshFocus()
        {
            try
            {
                if (gobjfrmMultiOrdSend != null && gobjfrmMultiOrdSend.IsDisposed == false && gobjfrmMultiOrdSend.Visible)
                {
                    gobjfrmMultiOrdSend.Focus();
                }
                else if (this.gobjfrmOrderEntry != null && gobjfrmOrderEntry.IsDisposed == false && gobjfrmOrderEntry.Visible)
                {
                    gobjfrmOrderEntry.Focus();
                }
                else if (this.gobjfrmOrderEntryDrv != null && gobjfrmOrderEntryDrv.IsDisposed == false && gobjfrmOrderEntryDrv.Visible)
                {
                    gobjfrmOrderEntryDrv.Focus();
                }
                else if (this.gobjfrmSpreadOrderEntry != null && gobjfrmSpreadOrderEntry.IsDisposed == false && gobjfrmSpreadOrderEntry.Visible)
                {
                    gobjfrmSpreadOrderEntry.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "SetAutoRefreshFocus", "", ex, "", EnumCriticality.Level_3, EnumRespOutputColor.White, "", EnumRequestType.NA);
            }
        }
        /// <summary>
        /// Returns true only when the user accepts an algo cancellation and OIAlgoCancelReq
        /// succeeds. Every other path, including opening the algo creator and any exception, ends
        /// at the final return false.
        /// </summary>
        public bool OIDSAAlgoModify(double OINum, string PrevOIOrderType, string NewOIOrderType, double PrevOILimitPrice, double NewOILimitPrice, double PrevOIQty, double NewOIQty, DataTable dtOIDetails, string AlgoParameters)
        {
            double algoTradedQty = 0, algoTotalQty = 0, remainingQty = 0, type = 0, appType = 0;
            string finalAlgoTrigPrice = "";
            double finalAlgoTrigType = 0;
            bool AlgoCancellationConfirmation = false;
            try
            {
                // The blotter snapshot is taken first so both creator branches below receive the
                // same snapshot.
                BlotterSnapShot objBlotter = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot();
                // The strategy name comes from the shared lookup keyed by the first row's
                // AO_STRATEGY_ID. A missing key throws and is caught below.
                string AlgoStrategyName = clsVariables.Coll_GetAlgoStrategyName[Convert.ToInt32(dtOIDetails.Rows[0]["AO_STRATEGY_ID"].ToString())];
                // A non-empty AO_EXCH_ALL_IND other than "0" means rows 0 and 1 are both read. The
                // table must therefore hold at least two rows here, or the index exception is
                // caught and the method returns false.
                if (dtOIDetails.Rows[0]["AO_EXCH_ALL_IND"].ToString() != "0" && dtOIDetails.Rows[0]["AO_EXCH_ALL_IND"].ToString() != "")
                {
                    if (PrevOIQty != NewOIQty)
                    {
                        // type is the combined total quantity of both rows, and appType is their
                        // combined traded quantity.
                        type = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["AO_TOTAL_QTY"].ToString()) + clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[1]["AO_TOTAL_QTY"].ToString());
                        appType = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["AO_TRADED_QTY"].ToString()) + clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[1]["AO_TRADED_QTY"].ToString());

                        // Row 0's share of the combined total is scaled to the new combined total
                        // and rounded up. For example, totals 60 and 40 give type 100. With
                        // PrevOIQty 100 and NewOIQty 150 this gives 60 / 100 * 150 = 90, so
                        // remainingQty = 100 + 50 - 90 = 60.
                        algoTradedQty = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToInt(dtOIDetails.Rows[0]["AO_TOTAL_QTY"].ToString()) / type * (type + (NewOIQty - PrevOIQty)));

                        // A reduction that brings the combined total to or below the combined
                        // traded quantity triggers the cancellation prompt. For example, type 100,
                        // appType 80 and a cut from 100 to 70 leave 70, which is not above 80.
                        if (PrevOIQty > NewOIQty && ((type - (PrevOIQty - NewOIQty)) <= appType))
                        {
                            AlgoCancellationConfirmation = true;
                        }
                        remainingQty = type + (NewOIQty - PrevOIQty) - algoTradedQty;
                    }
                    else
                    {
                        // With the quantity unchanged, the two rows' existing totals are used as
                        // they stand.
                        algoTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["AO_TOTAL_QTY"].ToString());
                        remainingQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[1]["AO_TOTAL_QTY"].ToString());
                    }
                    algoTotalQty = algoTradedQty + remainingQty;
                }
                else
                {
                    // Single-row case: the new algo total is the old total plus the order quantity
                    // change. For example, total 100, traded 80 and a cut from 100 to 70 give 70,
                    // which is at or below 80, so the user is asked about cancellation.
                    algoTotalQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["AO_TOTAL_QTY"].ToString()) + (NewOIQty - PrevOIQty);
                    appType = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["AO_TRADED_QTY"].ToString());
                    if (PrevOIQty > NewOIQty && ((algoTotalQty) <= appType))
                    {
                        AlgoCancellationConfirmation = true;
                    }
                }
                if (AlgoCancellationConfirmation == true)
                {

                    // A return of 2 from MessageBoxShowReturn stops here with false. Any other
                    // return goes on to send the cancellation request.
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("OI : " + OINum.ToString() + ", Modified Quantity is less than Algo Traded Qty" + Environment.NewLine + "Do you want to continue with Algo Cancellation?", MessageBoxIcon.Question) == 2)
                    {
                        return false;
                    }
                    else
                    {
                        if (OIAlgoCancelReq(OINum.ToString()))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // Fills finalAlgoTrigPrice and finalAlgoTrigType by reference from the previous
                // and new order type and price, together with the algo's own order type and limit
                // price in row 0.
                clsBALCommon.gobjclsAlgo.GetAlgoModifiedPrice(PrevOIOrderType, PrevOILimitPrice, NewOIOrderType, NewOILimitPrice, dtOIDetails.Rows[0]["AO_ORD_TYPE"].ToString(), clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIDetails.Rows[0]["AO_LMT_PRICE"].ToString()), ref finalAlgoTrigPrice, ref finalAlgoTrigType);

                // Yes opens the algo creator with IsLoadedForFixAlgo false and leaves the
                // pre-filled values for the user to edit. No sets the flag true, fills the same
                // values and calls CreateButtonClickForDSA(false) straight away. The flag must be
                // set before OpenAlgoCreator runs.
                if (MessageBox.Show("Do you want to change the " + AlgoStrategyName + " algo parameters for OI: " + OINum.ToString() + " ?", "Fix OI Modification Acknowledgement : " + OINum.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    clsMain.gobjFrmMdi.IsLoadedForFixAlgo = false;
                    clsMain.gobjFrmMdi.OpenAlgoCreator();
                    // OpenAlgoCreator may leave the form null or disposed, so it is checked before
                    // the form is filled.
                    if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater != null && clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.IsDisposed == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateDataForModification(objBlotter, dtOIDetails, AlgoStrategyName);
                        clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateDataForDSAModify(AlgoStrategyName, AlgoParameters, false, algoTradedQty, remainingQty,
                                 algoTotalQty, finalAlgoTrigPrice, finalAlgoTrigType, PrevOIOrderType, NewOIOrderType, PrevOIQty,
                                 NewOIQty, PrevOILimitPrice, NewOILimitPrice);

                    }
                }
                else
                {
                    clsMain.gobjFrmMdi.IsLoadedForFixAlgo = true;
                    clsMain.gobjFrmMdi.OpenAlgoCreator();
                    if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater != null && clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.IsDisposed == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateDataForModification(objBlotter, dtOIDetails, AlgoStrategyName);
                        clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateDataForDSAModify(AlgoStrategyName, AlgoParameters, false, algoTradedQty, remainingQty,
                                 algoTotalQty, finalAlgoTrigPrice, finalAlgoTrigType, PrevOIOrderType, NewOIOrderType, PrevOIQty,
                                 NewOIQty, PrevOILimitPrice, NewOILimitPrice);
                        clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.CreateButtonClickForDSA(false);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "frmMDI OIAlgoModify", "frmMDI : OIAlgoModify", ex, "", EnumCriticality.Level_0, EnumRespOutputColor.White, "", EnumRequestType.NA);
            }
            return false;
        }
        private void mnuMainMenu_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Marks that focus moved to the menu area, so the next hover over tsLogOn knows to
                // give focus back to a working window.
                isFocusOntoolStrip = true;
                ctlMDI.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "frmMDI:mnuMainMenu_MouseHover", "", ex, "", EnumCriticality.Level_3, EnumRespOutputColor.White, "", EnumRequestType.NA);
            }
        }
        private void tsLogOn_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // ctlMDI is focused first. If the menu flag is not set, nothing else happens.
                ctlMDI.Focus();
                if (isFocusOntoolStrip)
                {
                    Form activeWindow = null;
                    FormCollection fc = Application.OpenForms;
                    // The last entry in OpenForms is used as the candidate. It is skipped when it
                    // is the MDI form itself or the status screen, and the active MDI child is
                    // used in its place. The MDI form is open here, so Count is at least 1.
                    Form frmAct = fc[fc.Count - 1];
                    if (frmAct != clsMain.gobjFrmMdi && frmAct != clsMain.gobjFrmMdi.gobjfrmStatusScreen)
                    {
                        activeWindow = frmAct;
                    }
                    if (activeWindow == null)
                    {
                        activeWindow = clsMain.gobjFrmMdi.ActiveMdiChild;
                    }

                    if (activeWindow != null)
                    {
                        activeWindow.Focus();
                    }
                    // Cleared so focus is given back only once per menu hover.
                    isFocusOntoolStrip = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "frmMDI:tsLogOn_MouseHover", "", ex, "", EnumCriticality.Level_3, EnumRespOutputColor.White, "", EnumRequestType.NA);
            }
        }
        public void UnloadClientQuery()
        {
            try
            {
                // Each query form is closed and its reference set to null, so the next request
                // creates a new instance instead of reusing a closed one.
                if (_objfrmClientQuery != null && !_objfrmClientQuery.IsDisposed)
                {
                    _objfrmClientQuery.Close();
                    _objfrmClientQuery = null;
                }
                if (_objfrmSpreadClientQuery != null && !_objfrmSpreadClientQuery.IsDisposed)
                {
                    _objfrmSpreadClientQuery.Close();
                    _objfrmSpreadClientQuery = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Log_UI, "MDI-UnloadClientQuery", "", ex, "", EnumCriticality.Level_3, EnumRespOutputColor.White, "", EnumRequestType.NA);
            }
        }

        public void SetSlicingThreadingTimerValue()
        {
            // The slicing timer looks for due slices each second (tmrThreadingTimer_TimerCallback)
            if (tmrThreadingTimer == null)
                tmrThreadingTimer = new System.Threading.Timer(tmrThreadingTimer_TimerCallback, null, 0, 1000);
        }

        public void StartSliceThreadingTimer()
        {
            // The flag is cleared before the timer is ensured, so the first callback already sees
            // population as not completed.
            isSlicingPopulationCompleted = false;
            SetSlicingThreadingTimerValue();
        }

        public void StartSliceThreadingTimerAfterSending(int timeToSendInMS)
        {
            isSlicingPopulationCompleted = false;
        }

        public void StopSliceThreadingTimer()
        {
            // Only the flag changes here. The timer is not disposed and keeps firing each second.
            isSlicingPopulationCompleted = true;
        }
    }
}
