/*
 * Drives timed order slicing and related upkeep for the MDI form. Each timer pass removes slices
 * whose parent order has nothing left outstanding. It then builds per-exchange and per-segment
 * cut-off times from the clock plus exchange offsets. When slices are due, it stores those
 * cut-offs in shared variables, and Bw_PopulateSlices reads them to build its query, so they must
 * be set before that call. The rows then go to the multi-order send form on the UI thread. The
 * file also runs the alert beep timer, rebuilds the broadcast handler and resubscribes open
 * windows, and toggles menus and toolbar buttons around client authentication.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using System.Linq;
using System.Security.Cryptography;

namespace EvtaNo.BNCSUI
{
	public partial class frmMDI : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns the slices that are due for sending, or null if the query fails. It selects rows
        /// that are not direct-send, not retained with 'R' and not bulk. Each row's time is
        /// compared against a cut-off picked by exchange and instrument. The cut-offs come from the
        /// shared MultiOrd fields, so the result reflects whatever the last timer pass stored
        /// there.
        /// </summary>
        public DataTable Bw_PopulateSlices()
        {
            // mstrOrderBy is put into the select list inside quotes, so every row carries that
            // text as a literal column; row order is set by the ORDER BY at the end of the query.
            string mstrSelectQry = "", mstrOrderBy = "OS_AUCTION_NO";
            DataTable dtSliceOrd = null;
            try
            {

                 // The CASE picks one cut-off per row: for example, a BSE equity row with
                 // OS_ORDER_TIME_SEC 36000 is kept only if BseEquTimeMultiOrd is at least 36000.
                 // Under standard SQL, an exchange outside NSE, BSE and ALL makes the CASE yield
                 // NULL, so that row never matches. Client 'Dealer' is shown as 'Pro'. Sorting by
                 // internal reference, time and serial keeps slices of one parent order together
                 // and in sequence.
                 mstrSelectQry = "SELECT OS_EXCH_ID,OS_BUY_SELL_IND,'---' as OS_OPEN_CLOSE,'---' as OS_COVER_UNCOVER, OS_InternalRefId,OS_INSTRUMENT_NAME,OS_SEM_SMST_SECURITY_ID ,OS_SYMBOL as SYMBOL,OS_EXPIRY_DATE, OS_STRIKE_PRICE,OS_OPTION_TYPE,OS_QTY_ORIGINAL,OS_QTY_DISC,OS_ORDER_PRICE,OS_TRIGGER_PRICE,OS_PRO_CLIENT,case when OS_CLIENT_ID = 'Dealer' then 'Pro'else OS_CLIENT_ID end as OS_CLIENT_ID  ,OS_BTM_EMM_MKT_TYPE,OS_BTM_BOOK_TYPE,OS_AON_FLG,OS_MIN_FILL_QTY ,OS_COUNTER_BROKER_CODE,OS_ORDER_TIME,OS_ORDER_TIME_SEC,OS_GOOD_TILL_DATE,OS_GOOD_TILL_DAYS ,OS_SETTLER,OS_REMARKS,OS_SERIAL_NO, '" + mstrOrderBy + "','---' as OS_LEG_NO,'---' as OS_ORDER_TYPE,OS_PRODUCT_ID,OS_SLICE_TYPE,OS_ORDER_LIMIT_PRICE,OS_SOURCE_FLG," +
                " OS_SETTLEMENT_TYPE,OS_MKTPROT,OS_COMB_EXPDATE, OS_INC_PERC_QTY,OS_EXCHID_BASE_VOL,OS_NSE_BASE_VOL,OS_BSE_BASE_VOL," +
                "OS_TIME_INTERVAL,OS_Limit_Price_Flag "  +
                 " FROM  ORDER_SLICING  where OS_DIRECT_SEND ='False' and " +
                 " OS_ORDER_TIME_SEC <= case when OS_EXCH_ID='NSE' and  OS_INSTRUMENT_NAME='EQUITY' then " + clsBALCommon.gobjclsVariable.NseEquTimeMultiOrd.ToString() +
                                           "  when OS_EXCH_ID='NSE' and  OS_INSTRUMENT_NAME<>'EQUITY' then " + clsBALCommon.gobjclsVariable.NseDrvTimeMultiOrd.ToString() +
                                           "  when OS_EXCH_ID='BSE' and  OS_INSTRUMENT_NAME='EQUITY' then " + clsBALCommon.gobjclsVariable.BseEquTimeMultiOrd.ToString() +
                                           "  when OS_EXCH_ID='BSE' and  OS_INSTRUMENT_NAME<>'EQUITY' then " + clsBALCommon.gobjclsVariable.BseDrvTimeMultiOrd.ToString() +
                                           "  when OS_EXCH_ID='ALL' and  OS_INSTRUMENT_NAME='EQUITY' then " + clsBALCommon.gobjclsVariable.AllEquTimeMultiOrd.ToString() +
                                           "  when OS_EXCH_ID='ALL' and  OS_INSTRUMENT_NAME<>'EQUITY' then " + clsBALCommon.gobjclsVariable.AllDrvTimeMultiOrd.ToString() +
                                          " end  and OS_RETAIN_STAT <> 'R' AND OS_Bulk_Slice='N' order by OS_InternalRefId,os_order_time,OS_SERIAL_NO ";

                dtSliceOrd = clsBALCommon.gobjclsorderBlotter.GetSliceData(mstrSelectQry);
            }
            catch (Exception E)
            {
                // On failure the error is only logged and dtSliceOrd stays null, which is what the
                // caller then passes on for display.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SysExp, string.Empty, " PopulateOffline", E, string.Empty, clsConstantsEnums.EnumCriticality.crMedium, clsConstantsEnums.EnumRespOutputColor.ErrorColor, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Logging);
            }
            return dtSliceOrd;
        }

        /// <summary>
        /// Shows slice rows in the multi-order send form, creating that form the first time. It is
        /// reached from the threading-timer callback, so it marshals itself onto the UI thread.
        /// Invoke is synchronous, so the timer pass waits here and keeps its re-entrancy flag set
        /// until the display finishes.
        /// </summary>
        private void DisplaySliceData(DataTable dtSlicedData)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelSlicedData(DisplaySliceData), new object[] { dtSlicedData});
                }
                else
                {                                   
                    // An existing form only receives data while its Send button is enabled;
                    // otherwise this batch is dropped, and a later pass will query again.
                    if (gobjfrmMultiOrdSend != null)
                    {
                        if (gobjfrmMultiOrdSend.btnSend.Enabled)
                        {
                            gobjfrmMultiOrdSend.DisplaySlicedData(dtSlicedData);
                        }
                    }
                    else
                    {
                        // The form is built with the order socket layer, so it sends through the
                        // same connection as the rest of the application.
                        gobjfrmMultiOrdSend = new frmMultiOrdSend(mobjSocketLayer);
                        gobjfrmMultiOrdSend.Owner = this;
                        // Show runs the form's load and creates its window handle; setting Visible
                        // to false straight after keeps it off screen while it still accepts the
                        // data.
                        gobjfrmMultiOrdSend.Show();
                        gobjfrmMultiOrdSend.Visible = false;
                        gobjfrmMultiOrdSend.DisplaySlicedData(dtSlicedData);
                    }
                }
            }
            catch (Exception E)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SysExp, string.Empty, " PopulateOffline", E, string.Empty, clsConstantsEnums.EnumCriticality.crMedium, clsConstantsEnums.EnumRespOutputColor.ErrorColor, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Logging);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread from the threading timer. It prunes finished parent orders
        /// and computes cut-off times. If any slices are due, it stores the cut-offs, loads the
        /// slices and hands them to the UI.
        /// </summary>
        private void tmrThreadingTimer_TimerCallback(object state)
        {
            try
            {
                // The flag acts as a re-entrancy guard: a timer callback that fires while a
                // previous pass is still running sees true and does nothing. It is reset at the
                // end of a pass that completes, and also when an exception escapes the pass.
                if (isSlicingPopulationCompleted == false)
                {
                    isSlicingPopulationCompleted = true;

                    // With no sliced orders left, the timer is stopped. This return comes before
                    // the reset at the end of the pass, so the flag stays true.
                    if (clsBALCommon.gobjclsorderBlotter.IsSlicedOIPresent() == false)
                    {
                        StopSliceThreadingTimer();
                        return;
                    }
                    // Each parent order with an outstanding quantity of zero or less has its
                    // slices deleted; for example, a fully traded parent 1001 loses all its
                    // remaining slices, so they are never counted or sent below.
                    DataTable dtOIList = clsBALCommon.gobjclsorderBlotter.GetOIListFromSlicing();
                    if (dtOIList != null && dtOIList.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtOIList.Rows.Count; i++)
                        {
                            double dblOIIntRefId = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOIList.Rows[i]["OS_InternalRefId"].ToString());
                            if (OI_OutStandingQuantity(dblOIIntRefId) <= 0)
                            {
                                clsBALCommon.gobjclsorderBlotter.DeleteOISlice(dblOIIntRefId);
                            }
                        }
                    }

                    // The current time in seconds is shifted by each exchange's offset; for
                    // example, 36000 seconds with an NSE equity offset of 5 gives NseEquTime
                    // 36005. Indexes 0, 1, 4 and 5 are NSE equity, NSE derivatives, BSE equity and
                    // BSE derivatives, matching the labels in the log line below.
                    DateTime dtFetchTime = DateTime.Now;
                    long lngTime = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(dtFetchTime);

                    long NseEquTime = lngTime + clsVariables.ExchUserDetail[0].ExchOffset;
                    long BseEquTime = lngTime + clsVariables.ExchUserDetail[4].ExchOffset;
                    long NseDrvTime = lngTime + clsVariables.ExchUserDetail[1].ExchOffset;
                    long BseDrvTime = lngTime + clsVariables.ExchUserDetail[5].ExchOffset;

                    // Rows with exchange 'ALL' use the NSE cut-offs.
                    long AllDrvTime = NseDrvTime;
                    long AllEquTime = NseEquTime;

                    // The count uses the same time rule as Bw_PopulateSlices but with the freshly
                    // computed local values. It has no OS_RETAIN_STAT condition, so a positive
                    // count can still lead to an empty or smaller table from Bw_PopulateSlices.
                    string strQry = "select count(*) " +
                                    " from ORDER_SLICING OS where OS.OS_ORDER_TIME_SEC <= case when OS_EXCH_ID='NSE' and  OS_INSTRUMENT_NAME='EQUITY' then " + NseEquTime.ToString() +
                                                                                              "  when OS_EXCH_ID='NSE' and  OS_INSTRUMENT_NAME<>'EQUITY' then " + NseDrvTime.ToString() +
                                                                                              "  when OS_EXCH_ID='BSE' and  OS_INSTRUMENT_NAME='EQUITY' then " + BseEquTime.ToString() +
                                                                                              "  when OS_EXCH_ID='BSE' and  OS_INSTRUMENT_NAME<>'EQUITY' then " + BseDrvTime.ToString() +
                                                                                              "  when OS_EXCH_ID='ALL' and  OS_INSTRUMENT_NAME='EQUITY' then " + AllEquTime.ToString() +
                                                                                              "  when OS_EXCH_ID='ALL' and  OS_INSTRUMENT_NAME<>'EQUITY' then " + AllDrvTime.ToString() +
                                                                                             " end  and OS_DIRECT_SEND = 'False' and OS_Bulk_Slice='N' ";
                    int iCountOrder = clsBALCommon.gobjclsorderBlotter.GetDataCount(strQry);
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Info, "tmrThreadingTimer_TimerCallback", " Slicecount : " + iCountOrder.ToString() +
                                                                                                      " nsetime,nsedrvtime,bsetime,bsedrvtime,alltime,allDrvtime " + NseEquTime.ToString() + " ," + NseDrvTime.ToString() + " ," + BseEquTime.ToString() + " ," + BseDrvTime.ToString() + " ," + AllEquTime.ToString() + " ," + AllDrvTime.ToString() + " , " +
                                                                                                      "NseEqOffset,BseEqOffset,NseDrvOffset,BseDrvOffset " + clsVariables.ExchUserDetail[0].ExchOffset.ToString() + " ," + clsVariables.ExchUserDetail[4].ExchOffset.ToString() + " ," + clsVariables.ExchUserDetail[1].ExchOffset.ToString() + " ," + clsVariables.ExchUserDetail[5].ExchOffset.ToString());
                    
                    // The shared cut-offs change only when something is due; otherwise the values
                    // from the previous successful pass are kept.
                    if (iCountOrder > 0)
                    {
                        // These assignments must come before Bw_PopulateSlices, which reads them
                        // to build its query.
                        clsBALCommon.gobjclsVariable.NseEquTimeMultiOrd = NseEquTime;
                        clsBALCommon.gobjclsVariable.NseDrvTimeMultiOrd = NseDrvTime;
                        clsBALCommon.gobjclsVariable.BseEquTimeMultiOrd = BseEquTime;
                        clsBALCommon.gobjclsVariable.BseDrvTimeMultiOrd = BseDrvTime;
                        clsBALCommon.gobjclsVariable.TimeMultiOrd = lngTime;
                        clsBALCommon.gobjclsVariable.AllEquTimeMultiOrd = AllEquTime;
                        clsBALCommon.gobjclsVariable.AllDrvTimeMultiOrd = AllDrvTime;

                        DataTable dtSlicedData = null;
                        
                        // If the form exists but its Send button is disabled, dtSlicedData stays
                        // null, and DisplaySliceData skips that form for the same reason. With no
                        // form yet, slices are always loaded so the form can be created.
                        if (gobjfrmMultiOrdSend != null)
                        {
                            if (gobjfrmMultiOrdSend.btnSend.Enabled)
                            {
                                dtSlicedData = Bw_PopulateSlices();
                            }
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Info, "tmrThreadingTimer_TimerCallback", " frmMultiOrdSend.btnSend.Enabled = " + gobjfrmMultiOrdSend.btnSend.Enabled.ToString() + " dtSlicedData row count = " + (dtSlicedData != null ? dtSlicedData.Rows.Count : 0).ToString());
                        }
                        else
                        {
                            dtSlicedData = Bw_PopulateSlices();
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Info, "tmrThreadingTimer_TimerCallback", " dtSlicedData row count = " + (dtSlicedData != null ? dtSlicedData.Rows.Count : 0).ToString());
                        }

                        // This is called even when the table is null, so a first pass can still
                        // create the hidden send form.
                        DisplaySliceData(dtSlicedData);
                    }

                    // Cleared only after a full pass, including the synchronous display, so the
                    // next tick can start.
                    isSlicingPopulationCompleted = false;
                }
            }
            catch (Exception ex)
            {
                // Cleared on failure too, so one exception does not block every later pass.
                isSlicingPopulationCompleted = false;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SysExp, string.Empty, " tmrMultiOrd_Tick", ex, string.Empty, clsConstantsEnums.EnumCriticality.crMedium, clsConstantsEnums.EnumRespOutputColor.ErrorColor, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Logging);
            }
        }

        /// <summary>
        /// UI-timer tick for alerts. It gives a short beep when the status screen reports EO status
        /// and sound is on. It also runs the OI alert image and beep cycle, shows a pending expiry
        /// message, and triggers the auto-lock check.
        /// </summary>
        private void tmrSoundBeep_Tick(object sender, EventArgs e)
        {
            try
            {
				if (gobjfrmStatusScreen != null 
					&& gobjfrmStatusScreen.GetEOStatus()
					&& soundEnabled)
				{
					Console.Beep(1000, 10);
				}

                // While the OI flag is set, the image is updated every tick. With sound on,
                // mnImageCount counts ticks. For example, with a 500 ms interval, a 5 s beep
                // interval and a 30 s restart, it beeps for counts 0 to 10 and then stays silent.
                // At count 60 it resets to 0 and beeps, then moves to 1, which starts a new cycle.
                // The count does not advance while sound is off.
                if (clsBALCommon.gobjclsVariable.lbOIflag == true)
                {
                    SetImage();
                    if (soundEnabled)
                    {
                        if (clsBALCommon.gobjclsVariable.UserOIBeepInterval * 1000 >= clsBALCommon.gobjclsVariable.mnImageCount * tmrSoundBeep.Interval)
                        {
                            // Console.Beep blocks for its duration, so each chirp holds the UI
                            // thread for about 210 ms.
                            Console.Beep(500, 10);
                            Console.Beep(1000, 100);
                            Console.Beep(1500, 100);
                        }

                        if (clsBALCommon.gobjclsVariable.UserRestartAfterInterval * 1000 <= clsBALCommon.gobjclsVariable.mnImageCount * tmrSoundBeep.Interval)
                        {
                            clsBALCommon.gobjclsVariable.mnImageCount = 0;
                            Console.Beep(500, 10);
                            Console.Beep(1000, 100);
                            Console.Beep(1500, 100);
                        }

                        clsBALCommon.gobjclsVariable.mnImageCount++;
                    }
                }
                // A new expiry message is shown only when no message box exists or the previous
                // one has been disposed, so an open box is not stacked over.
                if (clsBALCommon.gobjclsVariable.ExpiredMLAlgo.Count > 0)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmMessageBox == null || clsMain.gobjFrmMdi.gobjfrmMessageBox.IsDisposed)
                    {
                        ShowMLAlgoExpiryMessage();
                    }
                }
                // AutoLock runs on every tick while a lock value is set; how the lock timing is
                // measured is left to AutoLock.
                if (clsBALCommon.gobjclsVariable.UserSetAutoLockValue > 0)
                {
                    clsMain.gobjFrmMdi.AutoLock();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SysExp, "frmBcastStatus tmrSoundAlert_Tick", "frmBcastStatus : tmrSoundAlert_Tick", ex, string.Empty, clsConstantsEnums.EnumCriticality.crMedium, clsConstantsEnums.EnumRespOutputColor.ErrorColor, string.Empty, clsConstantsEnums.EnumRequestType.Logging);
            }
        }

        /// <summary>
        /// Restarts the broadcast service and replaces the handler object. It then rebinds open
        /// market watch and blotter windows to the new handler and resubscribes their securities.
        /// </summary>
        private void ResubscribeSecurityTokensToService()
        {
            try
            {
                mobjBcastSocketLayer.StopBcastService();
                mobjBcastSocketLayer.StartBcastServiceWait();
                // The new handler starts with no subscribers, so each event hookup below must be
                // repeated, or those broadcasts would no longer reach this form.
                mobjBcastSocketLayer = null;
                mobjBcastSocketLayer = new clsBcastHandlerLayer();
                mobjBcastSocketLayer.OnMULTIPLE_INDEX_BCAST_BcastArrival += mobjBcastSocketLayer_OnMULTIPLE_INDEX_BCAST_BcastArrival;
                mobjBcastSocketLayer.OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival += mobjBcastSocketLayer_OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival;
                mobjBcastSocketLayer.BcastFixHealth += BcastFixHealth;
                mobjBcastSocketLayer.OnTC_SESSION_CHANGE_BCAST += mobjBcastSocketLayer_OnTC_SESSION_CHANGE_BCAST;
                mobjBcastSocketLayer.OnUpdateIniBSEMarketStatusBcast += mobjBcastSocketLayer_OnUpdateIniBSEMarketStatusBcast;
                mobjBcastSocketLayer.OnServerTimeBcastArrival += mobjBcastSocketLayer_OnServerTimeBcastArrival;
                mobjBcastSocketLayer.BroadCastRMSMessages += BroadCastRMSMessages;
                mobjBcastSocketLayer.BroadCastGroupRMSMessages += BroadCastGroupRMSMessages;
       
                if ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                {
                    if (clsVariables.gbTcpChk)
                    {
                        // Removing before adding keeps exactly one copy of the handler attached,
                        // however many times resubscription runs; removing a delegate that is not
                        // attached does nothing.
                        mobjSelectiveBcast.CallEventBcastFunction -= new clsSelectiveBcast.DelegateForTcpBcast(CallBcastFunction);
                        mobjSelectiveBcast.CallEventBcastFunction += new clsSelectiveBcast.DelegateForTcpBcast(CallBcastFunction);
                    }
                }
                // NORBENO always rewires the keep-alive handlers, while AXIS and LANNELIA do so
                // only when gbTcpChk is set.
                if ((("AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation)) && (clsVariables.gbTcpChk)) || clsVariables.gstrOrganisation=="NORBENO")
                {
                    mobjSocketLayer.TC_INT_KEEPALIVE_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_KEEPALIVE_RESP);
                    mobjSocketLayer.TC_INT_KEEPALIVE_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_KEEPALIVE_RESP);
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        mobjSelectiveBcast.TC_INT_KEEPALIVE_RESP -= new clsSelectiveBcast.DataReceivedEventHandler(mobjSelectiveBcast_TC_INT_KEEPALIVE_RESP);
                        mobjSelectiveBcast.TC_INT_KEEPALIVE_RESP += new clsSelectiveBcast.DataReceivedEventHandler(mobjSelectiveBcast_TC_INT_KEEPALIVE_RESP);
                    }
                }

                // With no child windows open, nothing is rebound and no token list is sent.
                if (this.MdiChildren.Length != 0)
                {
                    foreach (Form ofrm in this.MdiChildren)
                    {
                        // Market watch windows are recognised by being values in the market watch
                        // collection. Blotters are matched by exact type, so a subclass of
                        // frmBlotter would not match.
                        if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(ofrm))
                        {
                            // gobjMarketWatch is overwritten for each market watch, so after the
                            // loop it refers to the last one found.
                            gobjMarketWatch = (frmMarketWatch)ofrm;
                            gobjMarketWatch.MobjBroadcastSocketLayer = mobjBcastSocketLayer;
                            gobjMarketWatch.SubscibeEvents();

                            RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot info = new RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot();
                            
                            // Each row with an instrument type and a non-blank security id other
                            // than "0" adds a key of the form exchange|security|instrument.
                            // Duplicates are skipped. The list is a field and is not cleared here,
                            // so keys from earlier runs are sent again.
                            for (int rwCount = 0; rwCount <= gobjMarketWatch.mwControl1.GetRowsCount() - 1; rwCount++)
                            {
                                info = gobjMarketWatch.mwControl1.GetDetailsOfRow(rwCount);
                                if (info.InstrumentType != null && info.SecurityID != "0" && info.SecurityID.ToString().Trim() != string.Empty)
                                {
                                    string tkn = info.ExchID.ToString() + "|" + info.SecurityID.ToString() + "|" + info.InstrumentType.ToString();
                                    if (tokenDctForSubscription.Contains(tkn) == false)
                                        tokenDctForSubscription.Add(tkn);
                                }
                            }
                        }
                        else if (ofrm.GetType() == typeof(frmBlotter))
                        {
                            gobjfrmBlotter = (frmBlotter)ofrm;
                            gobjfrmBlotter.MobjBroadcastSocketLayer = mobjBcastSocketLayer;
                            gobjfrmBlotter.SubscibeEvents();

                            // Blotter securities are subscribed one by one through SubscribeBcast
                            // instead of through the batched token list. The order blotter is
                            // queried once for each open blotter window.
                            foreach (DataRow dr in clsBALCommon.gobjclsorderBlotter.PopulateOrderBlotter().Rows)
                            {
                                RaldeVia.MiraVex.BlotterDetail Blotters = new RaldeVia.MiraVex.BlotterDetail();
                                // Null or DBNull instrument and spread values become empty
                                // strings, which the checks below rely on.
                                if (dr["OIB_INSTRUMENT"]!= null && !dr.IsNull("OIB_INSTRUMENT"))
                                {
                                    Blotters.Instrument = (string)dr["OIB_INSTRUMENT"];
                                }
                                else
                                {
                                    Blotters.Instrument = string.Empty;
                                }
                                if (dr["OIB_SPREAD_IND"] !=null && !dr.IsNull("OIB_SPREAD_IND"))
                                {
                                    Blotters.MktType = (string)dr["OIB_SPREAD_IND"];
                                }
                                else
                                {
                                    Blotters.MktType = string.Empty;
                                }
                                // Spread types "SS" and "1" subscribe a combined NSE key made of
                                // both security ids, such as "100-200", and no BSE key. Other rows
                                // look up a separate id for each exchange. A DBNull security id
                                // fails the string cast, which ends the whole method in the catch.
                                if (Blotters.MktType != "SS" && Blotters.MktType != "1")
                                {
                                    Blotters.NSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId((string)dr["OIB_SECURITY_ID"], "NSE");
                                    Blotters.BSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId((string)dr["OIB_SECURITY_ID"], "BSE");
                                }
                                else
                                {
                                    Blotters.BSETokenId = string.Empty;
                                    Blotters.NSETokenId = (string)dr["OIB_SECURITY_ID"] + "-" + (string)dr["OIB_SECURITY_ID1"];
                                }

                                // Only non-empty ids are subscribed, so an exchange without an id
                                // for that security is skipped.
                                if (Blotters.NSETokenId != string.Empty)
                                {
                                    clsMain.gobjFrmMdi.SubscribeBcast("NSE", Blotters.NSETokenId, Blotters.Instrument);
                                }
                                if (Blotters.BSETokenId != string.Empty)
                                {
                                    clsMain.gobjFrmMdi.SubscribeBcast("BSE", Blotters.BSETokenId, Blotters.Instrument);
                                }
                            }
                        }
                    }
                    // Market watch keys are sent in one batch after every child window has been
                    // visited.
                    if (tokenDctForSubscription.Count > 0)
                    {
                        SendDataToBcastService(tokenDctForSubscription);

                    }
                }
            }
            catch (Exception ExceptionObj)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SysExp, "frmMDI", "ResubscribeSecurityTokensToService", ExceptionObj, string.Empty, clsConstantsEnums.EnumCriticality.crLow, clsConstantsEnums.EnumRespOutputColor.ErrorColor, "To be decided", clsConstantsEnums.EnumRequestType.Logging);
            }
        }

        /// <summary>
        /// Menu entry that lets the user start the full resubscription by hand.
        /// </summary>
        private void resubscriptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResubscribeSecurityTokensToService();
        }

        /// <summary>
        /// Enables or shows most menus and toolbar buttons according to value. Order entry items
        /// turn on only when enableDisableMenusAfterClientAuth is also set, and turn off whenever
        /// value is false. A plain call with true therefore leaves the order items as they were.
        /// </summary>
        public void EnableDisableAllMenus(bool value)
        {
            try
            {
				bool isExchange = 'W'.Equals(clsBALCommon.gobjclsLogin.UserType);
                // For user type 'W' the upload menu is hidden. Its Enabled state is overwritten by
                // value further down, but it stays invisible.
                if (isExchange)
                {
                    mnuUploadOrLogs.Enabled = false;
                    mnuUploadOrLogs.Visible = false;
                }
                this.mnuAccess.Enabled = value;				
                this.mnuUtilities.Enabled = value;
                this.mnuMarketView.Enabled = value;                        
                this.mnuQueries.Enabled = value;
                this.mnuSettings.Enabled = value;
                this.mnuCommon.Enabled = value;
                this.mnuWindows.Enabled = value;
                this.mnuHelpMenu.Enabled = value;
                this.mnuMutualFunds.Enabled = value;
                				             
                toolStripLabel1.Visible = value;
                				
                this.tsbMktWatch.Visible = value;
                this.tsbAddSecurity.Visible = value;
                this.toolStripSeparator1.Visible = value;
                this.tsbMktbyPrice.Visible = value;
                // The security list button is hidden whatever value is.
                this.tsbSecList.Visible = false;
                        				
                this.toolStripSeparator2.Visible = value;
                this.tsbPreferences.Visible = value;
                this.tsbExit.Visible = value;
                this.toolStripSeparator3.Visible = value;
                this.tsbSysLock.Visible = value;
                this.mnuUploadOrLogs.Enabled = value;

                // Set only during the client log-off text change, so order items open up after
                // client authentication and not on a general enable.
                if (enableDisableMenusAfterClientAuth && value)
                {
                    this.mnuOrders.Enabled = value;
                    this.tsbBuy.Visible = value;
                    this.tsbSell.Visible = value;
                    this.tsbPendingOrders.Visible = value;
                    this.tsbActivityLog.Visible = value;
                    this.tsbPreviousTrades.Visible = value;                    
                    this.tsbNetPosition.Visible = value;
                    this.tsbOpenPosition.Visible = value;
                }
                if (!value)
                {
                    this.mnuOrders.Enabled = value;
                    this.tsbBuy.Visible = value;
                    this.tsbSell.Visible = value;
                    this.tsbPendingOrders.Visible = value;
                    this.tsbActivityLog.Visible = value;
                    this.tsbPreviousTrades.Visible = value;
                    this.tsbNetPosition.Visible = value;
                    this.tsbOpenPosition.Visible = value;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SysExp, "EnableDisableAllMenus", "", err, "", clsConstantsEnums.EnumCriticality.crLow, clsConstantsEnums.EnumRespOutputColor.ErrorColor, "", clsConstantsEnums.EnumRequestType.Logging);
            }
        }

		/// <summary>
		/// Returns the current menu text, which SetCliAuthMenuText uses as the authentication
		/// state.
		/// </summary>
		public string GetCliAuthMenuText()
		{
		    return this.mnuClientAuthentication.Text;
		}

		/// <summary>
		/// The menu text doubles as state and is compared exactly, including the ampersand.
		/// "&amp;Client Authentication" only swaps the image. "&amp;Client Logoff" swaps the image
		/// and enables all menus with the flag raised, which includes the order items. The flag is
		/// lowered again so later calls do not. Any other text changes only the caption.
		/// </summary>
		public void SetCliAuthMenuText(string cliAuthMenuText)
		{
		    this.mnuClientAuthentication.Text = cliAuthMenuText;
		    if (cliAuthMenuText == "&Client Authentication")
		    {
		        this.mnuClientAuthentication.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ClientLogin", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
		    }					
			else if (cliAuthMenuText == "&Client Logoff")
		    {
		        this.mnuClientAuthentication.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ClientLogoff", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
				enableDisableMenusAfterClientAuth = true;
		        EnableDisableAllMenus(true);
				enableDisableMenusAfterClientAuth = false;
		    }
		}
				
		public void CallCliAuthClickFromCliAuthSuccess()
		{
			try 
			{
				// PerformClick raises the menu item's Click event as if the user had clicked it,
				// so the authentication handler runs. Any exception from it is logged here.
				this.mnuClientAuthentication.PerformClick();
			} 
			catch (Exception ex) 
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SysExp, "CallCliAuthClickFromCliAuthSuccess", "", ex, "", clsConstantsEnums.EnumCriticality.crLow, clsConstantsEnums.EnumRespOutputColor.ErrorColor, "", clsConstantsEnums.EnumRequestType.Logging);
			}
		}
    }
}
