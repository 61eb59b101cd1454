/*
 * Runs the main MDI window's background chores: alert beeps, one-at-a-time popups for expired
 * multi-leg algos, exchange connection status pushed into the status screen, dragging the window
 * by mouse, opening child windows, writing CSVs at logoff, retrying market-watch logins, working
 * out an order's outstanding quantity and loading user hotkeys. The status screen is created once
 * by LoadExchangeStatusScreen and then read by the sound timer and both health handlers.
 * ExpiredMLAlgo works as a queue: the sound timer checks it, and ShowMLAlgoExpiryMessage shows and
 * removes its head. The three drag fields are shared by the mouse handlers, set on press and read
 * on move.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using System.Data;
using FarPoint.Win.Spread;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using BroadcastStructures = RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Form Loading/Closing Functions +
        /// <summary>
        /// The parameter list matches System.Threading.TimerCallback, so this may run off the UI
        /// thread. That is why the expiry popup is reached through ShowMLAlgoExpiryMessage, which
        /// moves the work to the UI thread before touching any form.
        /// </summary>
        private void tmrSoundAlert_Tick(Object state)
        {
            try
            {
                // Short high beep on every tick while the status screen reports true from
                // GetEOStatus and sound is on. The null check covers ticks that fire before
                // LoadExchangeStatusScreen has created the screen.
                if (gobjfrmStatusScreen != null && gobjfrmStatusScreen.GetEOStatus() && soundEnabled)
                {
                    Console.Beep(1000, 10);
                }
                if (clsBALCommon.gobjclsVariable.lbOIflag == true)
                {
                    // The indicator image is updated on every tick while the flag is set, even
                    // when sound is off. Only the beeps and the counter depend on soundEnabled.
                    SetImage();
                    if (soundEnabled)
                    {
                        // The counter is counted as 200 ms per tick. With a beep interval of 2 s,
                        // 2000 >= count*200 holds for counts 0 through 10, so the first 11 ticks
                        // of a cycle beep and later ticks stay silent.
                        if (((clsBALCommon.gobjclsVariable.UserOIBeepInterval) * 1000) >= (clsBALCommon.gobjclsVariable.mnImageCount * 200))
                        {
                            Console.Beep(500, 10);
                            Console.Beep(1000, 100);
                            Console.Beep(1500, 100);
                        }
                        // This check restarts the cycle. With a restart interval of 10 s, the tick
                        // where the count reaches 50 gives 10000 <= 10000: the count is reset to
                        // 0, a beep plays, and the increment below leaves it at 1. The next tick
                        // then beeps again under the first rule.
                        if ((clsBALCommon.gobjclsVariable.UserRestartAfterInterval) * 1000 <= (clsBALCommon.gobjclsVariable.mnImageCount * 200))
                        {
                            clsBALCommon.gobjclsVariable.mnImageCount = 0;
                            Console.Beep(500, 10);
                            Console.Beep(1000, 100);
                            Console.Beep(1500, 100);
                        }
                        // The count advances only while sound is enabled, so muting freezes the
                        // cycle where it is.
                        clsBALCommon.gobjclsVariable.mnImageCount++;
                    }
                }

                // Display the ML Expiry Message when the other popup windows are closed
                if (clsBALCommon.gobjclsVariable.ExpiredMLAlgo.Count > 0)
                {
                    // Shows a new expiry popup only when no message box is open. Each expiry
                    // therefore waits until the previous popup is closed or disposed, and at most
                    // one is taken per tick.
                    if (clsMain.gobjFrmMdi.gobjfrmMessageBox == null || clsMain.gobjFrmMdi.gobjfrmMessageBox.IsDisposed)
                    { ShowMLAlgoExpiryMessage(); }
                }

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failure in one tick does not
                // escape the timer callback and later ticks still run.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmBcastStatus tmrSoundAlert_Tick", "frmBcastStatus : tmrSoundAlert_Tick", ex);
            }
        }

        // Shows popup windows to Modify the ML Algo and start it again
        public void RecreateExpiredMLAlgo(string AlgoStrategies, double OINo1, double OINo2, double Qty, string AlgoParameter)
        {
            try
            {
                // These default snapshots are replaced in both handled branches. Any strategy
                // other than "CASHARB" or "ROLLOVER" falls through and nothing is opened.
                BlotterSnapShot lblotSnap = new BlotterSnapShot();
                BlotterSnapShot CashLeg = new BlotterSnapShot();

                // Strategy names are compared exactly, including case. Both strategies use the
                // same arbitrage window, and the strategy string passed to SetFormDisplay selects
                // its mode.
                if (AlgoStrategies == "CASHARB")
                {
                    // The first OI number gives the first leg's blotter snapshot and the second
                    // gives the cash leg.
                    lblotSnap = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(OINo1);
                    CashLeg = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(OINo2);

                    // Open Cash Futures window here
                    clsMain.gobjFrmMdi.OpenMultiLegAlgoCreator();

                    // The window is used right after OpenMultiLegAlgoCreator, so that call must
                    // leave gobjfrmAlgoCashFutureArbitrage assigned.
                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFormDisplay(AlgoStrategies);

                    // Set the Data to Recreate the ML Order
                    if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage != null && !clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.IsDisposed)
                    {
                        // The form refills its fields from the two snapshots, the quantity, the
                        // parameter string and the strategy, so the user can edit and restart the
                        // expired algo.
                        clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.PopulateDataForRecreation(lblotSnap, CashLeg, Qty, AlgoParameter, AlgoStrategies);
                    }
                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFocus();
                }
                else if (AlgoStrategies == "ROLLOVER")
                {
                    // Same lookup as the CASHARB branch: the first OI number gives the first leg
                    // and the second gives the cash leg.
                    lblotSnap = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(OINo1);
                    CashLeg = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(OINo2);

                    // Open Rollover Window window here
                    clsMain.gobjFrmMdi.OpenMultiLegAlgoCreator();

                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFormDisplay(AlgoStrategies);

                    // Set the Data to Recreate the ML Order
                    if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage != null && !clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.PopulateDataForRecreation(lblotSnap, CashLeg, Qty, AlgoParameter, AlgoStrategies);
                    }
                    clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.SetFocus();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmMDI", "RecreateExpiredMLAlgo", ex);
            }
        }

        // Opens the Popup window for ML Expiry Message
        public void ShowMLAlgoExpiryMessage()
        {
            try
            {
                // Invoke runs this method again on the UI thread and waits for it. The return
                // stops the calling thread from running the body a second time.
                if (this.InvokeRequired)
                {
                    Invoke(new GeneralEvent(ShowMLAlgoExpiryMessage));
                    return;
                }

                // If the Multi-Leg Cash Future Arbitrage Window is Disabled, then Do Not open the popup window for Expiry Message
                if (clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage != null && clsMain.gobjFrmMdi.gobjfrmAlgoCashFutureArbitrage.IsFormDisabled()) { return; }

                // OpenMessageBox has to assign gobjfrmMessageBox before the next two lines set its
                // form kind and attach the head entry of the queue.
                OpenMessageBox(clsBALCommon.gobjclsVariable.ExpiredMLAlgo[0].Message);
                clsMain.gobjFrmMdi.gobjfrmMessageBox.enumForm = EnumForms.frmMultiLegAlgoTrade;
                clsMain.gobjFrmMdi.gobjfrmMessageBox.SetMLAlgoData(clsBALCommon.gobjclsVariable.ExpiredMLAlgo[0]);
                // The entry is removed only after the popup is set up. If the window is disabled
                // (early return above) or an earlier step throws, the entry stays queued and a
                // later tick tries again.
                clsBALCommon.gobjclsVariable.ExpiredMLAlgo.RemoveAt(0);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmMDI", "ShowMLAlgoExpiryMessage", ex);
            }
        }

        /// <summary>
        /// function to open frmStatusScreen
        /// </summary>
        private void LoadExchangeStatusScreen()
        {
            try
            {
                // Creation happens only when the reference is null. When a screen already exists,
                // this call does nothing.
                if (gobjfrmStatusScreen == null)
                {
                    gobjfrmStatusScreen = new frmStatusScreen();
                    // Making the MDI window the owner keeps the status screen in front of it and
                    // ties the screen's minimize and close to it. Hiding it from the taskbar keeps
                    // it from showing as a separate app.
                    gobjfrmStatusScreen.Owner = this;
                    gobjfrmStatusScreen.ShowInTaskbar = false;
                    gobjfrmStatusScreen.Show();
                }

            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmMDI", "LoadExchangeStatusScreen", ex);
            }
        }
        /// <summary>
        /// function to set connection status of each exchange
        /// </summary>
        /// <param name="lobjStruct"></param>
        public void FixHealth(InteractiveStructure.CONNECT_STATUS_RESP lobjStruct)
        {
            try
            {
                #region exchi
               
                // ExchUserDetail has a fixed slot for each exchange. An ExchGroupId of 0 means the
                // user has no group there, and skips it. A nonzero id is 1-based into CStatus: for
                // example, id 2 reads CStatus[1].NseEqu. The char array field is turned into a
                // string with new string. This method does not check the status screen for null or
                // switch to the UI thread, so the screen must already exist and the caller must be
                // on the UI thread. Otherwise the exception is caught and logged.
                if (clsVariables.ExchUserDetail[0].ExchGroupId != 0)
                {
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.NSE, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[0].ExchGroupId - 1].NseEqu)));
                }
              
                if (clsVariables.ExchUserDetail[1].ExchGroupId != 0)
                {
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.DRV, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[1].ExchGroupId - 1].NseDrv)));

                }
                if (clsVariables.ExchUserDetail[2].ExchGroupId != 0)
                {
                    // The currency segment is read from Reserved2. Commodity uses Reserved1 and
                    // CDX uses Reserved3, so the slot, the field and the exchange type have to
                    // stay matched when editing.
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.CURR, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[2].ExchGroupId - 1].Reserved2)));

                }
                if (clsVariables.ExchUserDetail[4].ExchGroupId != 0)
                {
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.BSE, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[4].ExchGroupId - 1].BseEqu)));
                }
                if (clsVariables.ExchUserDetail[5].ExchGroupId != 0)
                {
                    // In this handler BSE derivatives always get "0", and the struct is not read.
                    // BcastFixHealth reads BseDrv instead.
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.BSEDRV, "0");
                  
                }
                if (clsVariables.ExchUserDetail[6].ExchGroupId != 0)
                {
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.COMMODITY, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[6].ExchGroupId - 1].Reserved1)));

                }
                if (clsVariables.ExchUserDetail[3].ExchGroupId != 0)
                {
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.CDX, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[3].ExchGroupId - 1].Reserved3)));
                }
                if (clsVariables.ExchUserDetail[12].ExchGroupId != 0)
                {
                    // MCX and MCX derivatives always get "2" when configured. Slots 12 and 13 are
                    // never used to index CStatus here.
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.MCX, 2.ToString());
                }
                if (clsVariables.ExchUserDetail[13].ExchGroupId != 0)
                {
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.MCXDRV, 2.ToString());
                }
                // The FIX status is set to "0" on every call, whatever the group settings.
                gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.FIX, "0");
                #endregion
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmMDI FixHealth", string.Empty, ex);
            }

        }
        /// <summary>
        /// function to set connection status of each exchange
        /// </summary>
        /// <param name="lobjStruct"></param>
        public void BcastFixHealth(BroadcastStructures.BCAST_CONNECT_STATUS lobjStruct)
        {
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke queues the call to the UI thread and returns at once, so the
                    // caller does not wait. The struct is passed as the single element of the
                    // argument array.
                    BeginInvoke(new DelegateForBcastFixHealth(BcastFixHealth), new object[] { lobjStruct });
                    return;
                }
                // Updates that arrive before LoadExchangeStatusScreen has created the screen are
                // dropped.
                if (gobjfrmStatusScreen != null)
                {
                    #region exchi
                    if (clsVariables.ExchUserDetail[0].ExchGroupId != 0)
                    {
                        gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.NSE, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[0].ExchGroupId - 1].NseEqu)));
                    }
                    if (clsVariables.ExchUserDetail[1].ExchGroupId != 0)
                    {
                        gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.DRV, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[1].ExchGroupId - 1].NseDrv)));
                    }
                 
                    if (clsVariables.ExchUserDetail[3].ExchGroupId != 0)
                    {
                        gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.CDX, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[3].ExchGroupId - 1].Reserved3)));
                    }
                    if (clsVariables.ExchUserDetail[2].ExchGroupId != 0)
                    {
                        gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.CURR, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[2].ExchGroupId - 1].Reserved2)));
                    }
                    if (clsVariables.ExchUserDetail[4].ExchGroupId != 0)
                    {
                        gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.BSE, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[4].ExchGroupId - 1].BseEqu)));
                    }
                    if (clsVariables.ExchUserDetail[5].ExchGroupId != 0)
                    {
                        // Here BSE derivatives take their status from the struct's BseDrv field.
                        // MCX slots are not updated by this handler.
                        gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.BSEDRV, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[5].ExchGroupId - 1].BseDrv)));
                    }
                    if (clsVariables.ExchUserDetail[6].ExchGroupId != 0)
                    {
                        gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.COMMODITY, (new string(lobjStruct.CStatus[clsVariables.ExchUserDetail[6].ExchGroupId - 1].Reserved1)));
                    }
                    // FIX status always comes from CStatus[0], with no check of any ExchGroupId.
                    gobjfrmStatusScreen.SetExchangeConnectionStatus(ExchangeType.FIX, (new string(lobjStruct.CStatus[0].Fix)));
                     #endregion
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmBcastStatus BcastFixHealth", String.Empty, ex);
            }
        }
        /// <summary>
        /// Function to start broadcastStatus timer
        /// </summary>
        public void StartBCastStatusTimer()
        {       
                              
        }
        #endregion
        #region Drag Form
        /// <summary>
        /// Stores the screen cursor and the window's position at the press. Every later move is
        /// measured against these two points.
        /// </summary>
        private void frmMDI_MouseDown(object sender, MouseEventArgs e)
        {   
            dragging = true;
            dragCursorPoint = Cursor.Position;
            dragFormPoint = this.Location;
        }

        private void frmMDI_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // The offset is the current cursor minus the stored cursor, and it is added to the
                // stored window position. For example, a press at (100,100) with the window at
                // (50,50), then the cursor at (130,90), gives an offset of (30,-10) and moves the
                // window to (80,40).
                Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                this.Location = Point.Add(dragFormPoint, new Size(dif));
            }
        }

        private void frmMDI_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flag ends the drag, so later moves without a press leave the window
            // where it is.
            dragging = false;
        }

        /// <summary>
        /// Pressing the indicator picture sets the same three drag fields as a press on the form
        /// itself.
        /// </summary>
        private void picNewOIIndicator_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragCursorPoint = Cursor.Position;
            dragFormPoint = this.Location;
        }
        #endregion
        #region Show pending DMA order details
        public void ShowPendingDMAReq()
        {
            DataTable ldtb = new DataTable();
            string lstrFormName = string.Empty; ;
            
        }
        #endregion
        #region OpenDealer
        /// <summary>
        /// function to set form property
        /// </summary>
        /// <param name="dealer"></param>
        public void OpenDealer(string dealer)
        {

            try
            {
                // The user type is stored as a one-character string, so the enum value is cast to
                // char and then to string for the comparison. Super dealers always get the list.
                // Traders get it only while OIValues is Warning.
                if (clsVariables.gstrUserType == ((char)enumUserStyle.SuperDealer).ToString())
                {
                    // A missing or disposed list is created with the dealer. A visible one is
                    // refreshed with ShowDealerList. One that exists but is hidden is left
                    // unchanged.
                    if (gobjfrmDealerList == null || gobjfrmDealerList.IsDisposed)
                    {
                        gobjfrmDealerList = new frmDealerList(dealer);
                        gobjfrmDealerList.Owner = this;
                        gobjfrmDealerList.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmDealerList.Show();
                        gobjfrmDealerList.Focus();
                    }
                    else if (gobjfrmDealerList.Visible == true)
                    {
                        gobjfrmDealerList.ShowDealerList(dealer);
                    }
                }
                else if ((clsBALCommon.gobjclsVariable.OIValues) == EnumOIValues.Warning)
                {
                    if (clsVariables.gstrUserType == ((char)enumUserStyle.TRADER).ToString())
                    {
                        if (gobjfrmDealerList == null || gobjfrmDealerList.IsDisposed)
                        {
                            gobjfrmDealerList = new frmDealerList(dealer);
                            gobjfrmDealerList.Owner = this;
                            gobjfrmDealerList.StartPosition = FormStartPosition.CenterScreen;
                            gobjfrmDealerList.Show();
                            gobjfrmDealerList.Focus();
                        }
                        else if (gobjfrmDealerList.Visible == true)
                        {
                            gobjfrmDealerList.ShowDealerList(dealer);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "newOI-OpenDealer", "newOI-OpenDealer()", ex);
            }
        }
        #endregion
        /// <summary>
        /// Creates CSV for all Screen asynchronously in case of timeout
        /// This saves current list in form to CSV
        /// </summary>
        private void CreateLogoffCSVs()
        {
            try
            {
                // The CSVs are written in sequence on the calling thread, all with the same second
                // argument. Because they share one try block, an exception from any call skips the
                // ones after it.
                clsBALCommon.gobjclsFunction.CreateCSV(_clientOrderBook, 1);
                clsBALCommon.gobjclsFunction.CreateCSV("ALGO_OIB", 1);
                clsBALCommon.gobjclsFunction.CreateCSV(_ordersTradesE, 1);
                clsBALCommon.gobjclsFunction.CreateCSV(_pendingOrders, 1);
                clsBALCommon.gobjclsFunction.CreateCSV(_ordersTradesD, 1);
                clsBALCommon.gobjclsFunction.CreateCSV(_pendingDrvOrders, 1);
                clsBALCommon.gobjclsFunction.CreateCSV(_ordersTradesC, 1);
                clsBALCommon.gobjclsFunction.CreateCSV(_pendingCdxOrders, 1);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmMDI", "CreateLogoffCSVs", ex);
            }
        }


        #region Open Manual Fill Form

        /// <summary>
        /// Function to open The Manual Fill Form
        /// </summary>
        public void OpenManualFills(BlotterSnapShot snap)
        {
            try
            {
                // The window is created once, with the first snapshot and the socket layer. Later
                // calls only show the existing window, and the snap passed in is not used.
                if (gobjfrmManualFills == null)
                {
                    gobjfrmManualFills = new frmManualFills(mobjSocketLayer, snap);
                    gobjfrmManualFills.Owner = this;
                    gobjfrmManualFills.ShowInTaskbar = false;
                    gobjfrmManualFills.Show();
                    gobjfrmManualFills.setFocus();
                }
                else
                {
                    gobjfrmManualFills.Show();
                }
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "OpenManualFills", string.Empty, e);
            }
        }

        #endregion

        #region Open Fill Details Form
        /// <summary>
        /// Function to open Fill Details Form
        /// </summary>
        public void OpenFillDetails(ManualFills manualFills)
        {
            try
            {
                if (gobjfrmFillDetails == null)
                {
                    // ShowDialog is modal, so this call blocks until the user closes the window.
                    gobjfrmFillDetails = new frmFillDetails(manualFills);
                    gobjfrmFillDetails.ShowInTaskbar = false;
                    gobjfrmFillDetails.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmFillDetails.Owner = this;
                    gobjfrmFillDetails.ShowDialog();
                }
                else
                {                  
                        // The existing dialog is shown again with its earlier data, and
                        // manualFills is not used. SetValues runs only after this modal ShowDialog
                        // returns, when the dialog is closed.
                        gobjfrmFillDetails.ShowDialog();
                        gobjfrmFillDetails.SetValues();
                }
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "OpenFillDetails", string.Empty, e);
            }
        }
        #endregion

        #region Timer Event
        private void tmrMWLoginReq_Tick_1(System.Object sender, System.EventArgs e)
        {
            // Each tick resends while mdctReqCollection still has requests. Once it is empty, the
            // timer is turned off and stops ticking until something re-enables it.
            if (mdctReqCollection.Count > 0)
            {
                SendMwLoginRequest();
            }
            else
            {
                tmrMWLoginReq.Enabled = false;
                tmrMWLoginReq.Stop();
            }
        }
        #endregion

        // get the outstanding quantity for the OI
        private int OI_OutStandingQuantity(double oiNumber)
        {
            int lintOutstandingquantity = 0;
            // OI number 0 returns 0 at once, without asking the blotter.
            if (oiNumber == 0)
            {
                return lintOutstandingquantity;
            }
            BlotterQuantity lblotQuantity = new BlotterQuantity();

            try
            {
                // The blotter puts its result on mobjQueue instead of returning it, so the value
                // is dequeued right after the call. When the queue is empty, the freshly
                // constructed BlotterQuantity is used instead.
                gobjfrmBlotter.GetBlotterQuantityForSlicing(oiNumber);
                if (gobjfrmBlotter.mobjQueue.Count > 0)
                {
                    lblotQuantity = gobjfrmBlotter.mobjQueue.Dequeue();
                }
                // Outstanding quantity is the original quantity minus previous, executed,
                // NSE-outstanding and BSE-outstanding quantities. For example, 100 - 20 - 30 - 10
                // - 5 = 35. The result is cast to int.
                lintOutstandingquantity = (int)(lblotQuantity.OriginalQuantity - lblotQuantity.PreviousQuantity - lblotQuantity.ExecutedQuantity - lblotQuantity.NseOutQuantity - lblotQuantity.BseOutQuantity);
            }
            catch (Exception ex)
            {
                // On an exception the value is still 0 if the subtraction above had not completed,
                // and that is what the method returns.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, string.Empty, " OI_OutStandingQuantity", ex, string.Empty, EnumCriticality.Record, EnumRespOutputColor.Red, DateTime.Now.ToString());
            }
            return lintOutstandingquantity;
        }

        public void AssignMenuShortcuts()
        {
            try
            {
                // Seven menus are cleared first, so each of them ends with no shortcut unless
                // SetMenuShortcuts gives it one from the user's hotkeys. mnuActivityLog is not
                // cleared here.
                mnuBuy.ShortcutKeys = Keys.None; 
                mnuSell.ShortcutKeys = Keys.None; 
                mnuPendingOrders.ShortcutKeys = Keys.None; 
                mnuAddModSecurity.ShortcutKeys = Keys.None;
                mnuMktByPrice.ShortcutKeys = Keys.None;
                mnuMultipleIndexInquiry.ShortcutKeys = Keys.None; 
                mnuPreviousTrades.ShortcutKeys = Keys.None;

                // Each menu field is passed by ref together with the user's hotkey setting, in the
                // same order as the clearing above, with the activity log last.
                SetMenuShortcuts(ref mnuBuy, clsBALCommon.gobjclsVariable.HotKeyBuy);
                SetMenuShortcuts(ref mnuSell, clsBALCommon.gobjclsVariable.HotKeySell);
                SetMenuShortcuts(ref mnuPendingOrders, clsBALCommon.gobjclsVariable.HotKeyPending);
                SetMenuShortcuts(ref mnuAddModSecurity, clsBALCommon.gobjclsVariable.HotKeyMktWtch);
                SetMenuShortcuts(ref mnuMktByPrice, clsBALCommon.gobjclsVariable.HotKeyMBP);
                SetMenuShortcuts(ref mnuMultipleIndexInquiry, clsBALCommon.gobjclsVariable.HotKeyMI);
                SetMenuShortcuts(ref mnuPreviousTrades, clsBALCommon.gobjclsVariable.HotKeyPrvTrd);
                SetMenuShortcuts(ref mnuActivityLog, clsBALCommon.gobjclsVariable.HotKeyActLog);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "frmMDI", "AssignMenuShortcuts", ex, string.Empty, EnumCriticality.Common, EnumRespOutputColor.Black, "");
            }
        }
    }
}
