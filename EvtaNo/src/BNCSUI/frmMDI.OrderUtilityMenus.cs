/*
 * Menu handlers on the main MDI window that open or bring forward tool windows, many of them
 * prefilled from whatever is selected in the current child window. Most handlers keep one instance
 * per tool in a gobjfrm field: when the field is null they build the form, set Owner and position
 * and show it, and otherwise they recenter and Activate the existing one. Snapshots taken from
 * market watch, blotter, snap quote or market-by-price windows are sent to the spread query when
 * their market type is "SS" and to the regular query otherwise. The two converter handlers share
 * gobjfrmCurrencyConvert and set clsVariables.giCurrConvertFlag (2 or 1) before building it;
 * Ctrl+Z reaches the currency converter through OnKeyDown. Exit is refused while an operator
 * client is still logged on.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region "Menu - Ticket"

        /// <summary>
        /// Opens the Previous Trades query, regular or spread, for the window the user is working
        /// in. It first picks a source form, then branches on its exact runtime type. The type
        /// tests use GetType() ==, so a subclass of any listed form falls through to the final else
        /// branch and gets an unfilled regular query.
        /// </summary>
        public void mnuPreviousTrades_Click(object sender, System.EventArgs e)
        {
            Form defaultForm = null;
            FormCollection openForms = Application.OpenForms;
            // The defaultForm == null test ends the scan at the first match, so when several forms
            // report ContainsFocus, the one earliest in Application.OpenForms wins.
            for (int i = 0; i < openForms.Count && defaultForm == null; i++)
            {
                Form form = openForms[i];
                if (form.ContainsFocus)
                {
                    // The MDI window itself is skipped, so only another form can be picked here.
                    // The active child is picked by the fallback below.
                    if (!(form == clsMain.gobjFrmMdi))
                    {
                        defaultForm = form;
                    }
                }
            }
            //To Get Current Active child form
            if ((defaultForm == null))
            {
                // Falls back to the active MDI child when no other form has focus. If there is no
                // MDI child either, the main window is used, so an empty query is opened.
                defaultForm = clsMain.gobjFrmMdi.ActiveMdiChild ?? this;
            }
            // Cleared on every call, before any query window is opened or filled.
            clsVariables.gbRemoteFlag = false;

            if (defaultForm.GetType() == typeof(frmMarketWatch))
            {
                // Only market watch windows registered in gobjMarketWatchCollection are used. An
                // unregistered one falls through every branch, and no query window opens at all.
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(defaultForm))
                {
                    MarketWatchSnapShot mwSnapshot = ((frmMarketWatch)defaultForm).mwControl1.GetDetailsOfCurrentRow();
                    // Example: a selected row with MktType "SS" opens "Spread Previous Trades" and
                    // fills _objfrmSpreadClientQuery. Any other value opens "Previous Trades" and
                    // fills _objfrmClientQuery.
                    if (mwSnapshot.MktType == "SS")
                    {
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Spread Previous Trades");
                        // The query window opens either way. It is only prefilled when SecurityID
                        // is neither empty nor null.
                        if ((mwSnapshot.SecurityID != string.Empty) && (mwSnapshot.SecurityID != null))
                        {
                            _objfrmSpreadClientQuery.GetQuerySnapShot(mwSnapshot);
                        }
                    }
                    else
                    {
                        OpenClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades");
                        if ((mwSnapshot.SecurityID != string.Empty) && (mwSnapshot.SecurityID != null))
                        {
                            _objfrmClientQuery.GetQuerySnapShot(mwSnapshot);
                        }

                        // _isMBO is consumed once: it is cleared before the market-by-order
                        // snapshot is read, so the next call does not repeat it. PopulateOrderData
                        // runs after GetQuerySnapShot, so its order data is applied last.
                        if (_isMBO)
                        {
                            _isMBO = false;
                            MBPSnapshot mbpSnap;
                            mbpSnap = gobjfrmMktByOrder.GetMBPSnapshot();
                            _objfrmClientQuery.PopulateOrderData(mbpSnap);
                        }
                    }
                }
            }
            else if (defaultForm.GetType() == typeof(frmBlotter))
            {
                // The snapshot comes from the focused blotter itself, through the cast, not from a
                // stored blotter field.
                OrderSnapshot blotterSnapshot = ((frmBlotter)defaultForm).GetOrderSnapShot();
                if (blotterSnapshot.mktType == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Spread Previous Trades");
                    if ((blotterSnapshot.securityId != string.Empty) && (blotterSnapshot.securityId != null))
                    {
                        _objfrmSpreadClientQuery.GetBlotterDetails(blotterSnapshot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades,"Previous Trades");  //Added on Jan 29
                    if ((blotterSnapshot.securityId != string.Empty) && (blotterSnapshot.securityId != null))
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(blotterSnapshot);
                    }
                }
            }
            else if (defaultForm.GetType() == typeof(frmSnapQuote))
            {
                bool lblRecordFind;
                // The snap quote snapshot has the same shape as a blotter order snapshot, so it is
                // routed exactly like the blotter case.
                OrderSnapshot blotterSnapshot = ((frmSnapQuote)defaultForm).GetSnapQuoteSnapshot(out lblRecordFind);
                if (blotterSnapshot.mktType == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Spread Previous Trades");
                    if ((blotterSnapshot.securityId != string.Empty) && (blotterSnapshot.securityId != null))
                    {
                        _objfrmSpreadClientQuery.GetBlotterDetails(blotterSnapshot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades");  //Added on Jan 29
                    // Only null is tested here, so an empty securityId is still passed to
                    // GetQueryOrderSnapshot in this branch.
                    if ((blotterSnapshot.securityId != null))
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(blotterSnapshot);
                    }
                }

            }
            else if (defaultForm.GetType() == typeof(frmMBP))   //Added on 24.03.2010
            {
                MBPSnapshot mbpSnap;

                // The snapshot is read from the gobjfrmMBP field, not from defaultForm. This
                // branch therefore relies on that field holding the window the user is in.
                mbpSnap = gobjfrmMBP.GetMBPSnapshot();
                // An "EQUITY" instrument always gets the regular query, even when mktTyp is "SS".
                // Only non-equity snapshots are split by mktTyp. MBP snapshots are passed on with
                // no security ID check.
                if (mbpSnap.instrument != "EQUITY")
                {
                    if (mbpSnap.mktTyp == "SS")
                    {
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Spread Previous Trades");
                        _objfrmSpreadClientQuery.PopulateOrderData(mbpSnap);
                    }
                    else
                    {
                        OpenClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades");
                        _objfrmClientQuery.PopulateOrderData(mbpSnap);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades");
                    _objfrmClientQuery.PopulateOrderData(mbpSnap);
                }
            }
            else if (defaultForm.GetType() == typeof(frmMktByPrice))
            {
                MBPSnapshot mbpSnap;
                // Same routing as the frmMBP branch, but the snapshot is read from the
                // gobjfrmMktByPrice field.
                mbpSnap = gobjfrmMktByPrice.GetMBPSnapshot();
                if (mbpSnap.instrument != "EQUITY")
                {
                    if (mbpSnap.mktTyp == "SS")
                    {
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Spread Previous Trades");
                        _objfrmSpreadClientQuery.PopulateOrderData(mbpSnap);
                    }
                    else
                    {
                        OpenClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades");
                        _objfrmClientQuery.PopulateOrderData(mbpSnap);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades");
                    _objfrmClientQuery.PopulateOrderData(mbpSnap);
                }
            }
            else 
            {
                // Any other window, including the main window, gets an empty regular query, plus
                // the one-time market-by-order data when _isMBO is set.
                OpenClientQuery(clsConstantsEnums.EnumQueries.PreviousTrades, "Previous Trades");
                if (_isMBO)
                {
                    _isMBO = false;
                    MBPSnapshot mbpSnap;
                    mbpSnap = gobjfrmMktByOrder.GetMBPSnapshot();
                    _objfrmClientQuery.PopulateOrderData(mbpSnap);
                }
            }
        }

        /// <summary>
        /// Any exception from OpenBulkOrderEntry is written to the trade log instead of reaching
        /// the menu.
        /// </summary>
        private void mnuBulkOrderEntry_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                OpenBulkOrderEntry();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeLog, "frmMDI", "mnuBulkOrderEntry_Click", ex);
            }
        }

        /// <summary>
        /// The lock window is shown modally, so this handler does not return until it closes. A new
        /// window is built when the field is null or disposed; if a live instance already exists,
        /// nothing happens.
        /// </summary>
        private void mnuSystemLock_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmSysLock == null)
            {
                gobjfrmSysLock = new frmSysLock();
                gobjfrmSysLock.Owner = this;
                gobjfrmSysLock.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmSysLock.ShowDialog();
            }
            else
            {
                if (gobjfrmSysLock.IsDisposed)
                {
                    gobjfrmSysLock = new frmSysLock();
                    gobjfrmSysLock.Owner = this;
                    gobjfrmSysLock.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmSysLock.Activate();
                    // Visible is forced to false because ShowDialog cannot show an already visible
                    // form as a modal dialog.
                    gobjfrmSysLock.Visible = false;
                    gobjfrmSysLock.Focus();
                    gobjfrmSysLock.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Built only when the field is null. A later click recenters the stored window and
        /// activates it.
        /// </summary>
        private void mnuMultipleIndexInquiry_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmIndInq == null)
            {
                gobjfrmIndInq = new frmIndInq(mobjSocketLayer);
                gobjfrmIndInq.Owner = this;
                gobjfrmIndInq.ShowInTaskbar = false;
                gobjfrmIndInq.Text = "Index Information";
                gobjfrmIndInq.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmIndInq.Show();
            }
            else
            {
                SettingsManager.SetFormPosition(gobjfrmIndInq, clsConstantsEnums.EnumFormPosition.CenterScreen);
                gobjfrmIndInq.Activate();
            }
        }

        private void mnuUploadOrders_Click(System.Object sender, System.EventArgs e)
        {
            // Unlike most handlers here, a disposed instance is also replaced, so the menu still
            // works after the window is closed.
            if (gobjfrmUploadOrders == null || gobjfrmUploadOrders.IsDisposed)
            {
                gobjfrmUploadOrders = new frmUploadOrders();
                gobjfrmUploadOrders.Owner = this;
                gobjfrmUploadOrders.ShowInTaskbar = false;
                gobjfrmUploadOrders.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmUploadOrders.Text = "Upload Orders";
                // The instructions flag is reset each time a fresh upload window is built, before
                // it is shown.
                clsBALCommon.gobjclsVariable.lbUploadOrderInstructions = false;
                gobjfrmUploadOrders.Show();
            }
            else
            {
                SettingsManager.SetFormPosition(gobjfrmUploadOrders, clsConstantsEnums.EnumFormPosition.CenterScreen);
                gobjfrmUploadOrders.Activate();
            }
        }


        /// <summary>
        /// Uses only the active MDI child, not the focus scan used for Previous Trades. With no
        /// active child, defaultForm is null and the unfilled branch is taken.
        /// </summary>
        public void mnuSetAlert_Click(System.Object sender, System.EventArgs e)
        {
            Form defaultForm = clsMain.gobjFrmMdi.ActiveMdiChild;

            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(defaultForm))
            {
                // The cast assumes every value in gobjMarketWatchCollection is a frmMarketWatch.
                MarketWatchSnapShot mwSnapshot = ((frmMarketWatch)defaultForm).mwControl1.GetDetailsOfCurrentRow();
                if (gobjfrmAlerts == null)
                {
                    gobjfrmAlerts = new frmAlerts(mobjSocketLayer);
                    gobjfrmAlerts.Owner = this;
                    gobjfrmAlerts.ShowInTaskbar = false;
                    // ChoiceMenu is set to "3" on all four paths, always before the alert window
                    // is shown or activated.
                    clsVariables.ChoiceMenu = "3";
                    gobjfrmAlerts.Show();
                    gobjfrmAlerts.Focus();
                    // The Activate overload passes exchange, instrument type, security name, last
                    // traded price as text and the full snapshot. On first open it runs only after
                    // Show and Focus, once the window is up.
                    gobjfrmAlerts.Activate(mwSnapshot.ExchID, mwSnapshot.InstrumentType, mwSnapshot.SecurityName, mwSnapshot.LTP.ToString(), mwSnapshot);
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmAlerts, clsConstantsEnums.EnumFormPosition.CenterScreen);
                    clsVariables.ChoiceMenu = "3";
                    gobjfrmAlerts.Activate(mwSnapshot.ExchID, mwSnapshot.InstrumentType, mwSnapshot.SecurityName, mwSnapshot.LTP.ToString(), mwSnapshot);
                }
            }
            else
            {
                if (gobjfrmAlerts == null)
                {
                    gobjfrmAlerts = new frmAlerts(mobjSocketLayer);
                    gobjfrmAlerts.Owner = this;
                    gobjfrmAlerts.ShowInTaskbar = false;
                    clsVariables.ChoiceMenu = "3";
                    gobjfrmAlerts.Show();
                    gobjfrmAlerts.Focus();
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmAlerts, clsConstantsEnums.EnumFormPosition.CenterScreen);
                    clsVariables.ChoiceMenu = "3";
                    // No snapshot is available here, so only the parameterless Activate is called
                    // and nothing is prefilled.
                    gobjfrmAlerts.Activate();
                }
            }
        }


        /// <summary>
        /// One alert query window is kept. Later clicks only activate it, without repositioning.
        /// </summary>
        private void mnuModifyCancelAlert_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmAlertQuery == null)
            {
                gobjfrmAlertQuery = new frmAlertQuery();
                gobjfrmAlertQuery.Owner = this;
                gobjfrmAlertQuery.ShowInTaskbar = false;
                gobjfrmAlertQuery.Show();
                gobjfrmAlertQuery.Focus();
            }
            else
            {
                gobjfrmAlertQuery.Activate();
            }
        }

        /// <summary>
        /// The basket window gets the socket layer at construction. Later clicks recenter and
        /// activate the same instance.
        /// </summary>
        private void mnuCreateBasket_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmCreateBasket == null)
            {
                gobjfrmCreateBasket = new frmCreateBasket(mobjSocketLayer);
                gobjfrmCreateBasket.Owner = this;
                gobjfrmCreateBasket.ShowInTaskbar = false;
                gobjfrmCreateBasket.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmCreateBasket.Show();
            }
            else
            {
                SettingsManager.SetFormPosition(gobjfrmCreateBasket, clsConstantsEnums.EnumFormPosition.CenterScreen);
                gobjfrmCreateBasket.Activate();
            }
        }


        /// <summary>
        /// Opens the converter in lot/share mode (giCurrConvertFlag 2), prefilled from a market
        /// watch row or a blotter order when one is available.
        /// </summary>
        private void mnuLotShareConverter_Click(System.Object sender, System.EventArgs e)
        {

            try
            {
                // With no active MDI child the main window is used, so an empty converter opens.
                Form defaultForm = clsMain.gobjFrmMdi.ActiveMdiChild ?? this;
                if (defaultForm.GetType() == typeof(frmMarketWatch))
                {
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(defaultForm))
                    {
                        MarketWatchSnapShot mwSnapshot = ((frmMarketWatch)defaultForm).mwControl1.GetDetailsOfCurrentRow();

                        // Any existing converter is unloaded first. A new one is built only if the
                        // field is null afterwards. If UnloadForm leaves the field set, the
                        // existing window is kept and only refilled below.
                        if (gobjfrmCurrencyConvert != null)
                        {
                            gobjfrmCurrencyConvert.UnloadForm();
                        }

                        if (gobjfrmCurrencyConvert == null)
                        {
                            // The mode flag is set before the constructor runs, so it is already
                            // in place while the form is constructed and shown.
                            clsVariables.giCurrConvertFlag = 2;
                            gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                            gobjfrmCurrencyConvert.Owner = this;
                            gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                            gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_LotShareCoverter");
                            gobjfrmCurrencyConvert.Show();
                        }
                        if ((mwSnapshot.SecurityID != string.Empty) && (mwSnapshot.SecurityID != null))
                        {
                            gobjfrmCurrencyConvert.GetQuerySnapShot(mwSnapshot);
                        }
                    }
                }
                else if (defaultForm.GetType() == typeof(frmBlotter))
                {
                    // Reads from the gobjfrmBlotter field rather than from defaultForm, unlike the
                    // Previous Trades blotter branch.
                    BlotterSnapShot SnapShotBlotter = gobjfrmBlotter.GetBlotterSnapShot();

                    if (gobjfrmCurrencyConvert != null)
                    {
                        gobjfrmCurrencyConvert.UnloadForm();
                    }

                    if (gobjfrmCurrencyConvert == null)
                    {
                        clsVariables.giCurrConvertFlag = 2;
                        gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                        gobjfrmCurrencyConvert.Owner = this;
                        gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_LotShareCoverter");
                        gobjfrmCurrencyConvert.Show();
                    }
                    if ((SnapShotBlotter.SecurityId != string.Empty) && (SnapShotBlotter.SecurityId != null))
                    {
                        gobjfrmCurrencyConvert.GetQueryOrderSnapshot(SnapShotBlotter);
                    }
                }
                else
                {
                    // For any other window, the converter opens with nothing prefilled.
                    if (gobjfrmCurrencyConvert != null)
                    {
                        gobjfrmCurrencyConvert.UnloadForm();
                    }
                    if (gobjfrmCurrencyConvert == null)
                    {
                        clsVariables.giCurrConvertFlag = 2;
                        gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                        gobjfrmCurrencyConvert.Owner = this;
                        gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_LotShareCoverter");
                        gobjfrmCurrencyConvert.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with this handler's name instead of propagating to the menu.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeLog, "frmMDI", "mnuLotShareConverter_Click", ex);
            }
        }

        
        /// <summary>
        /// Ctrl+Z is handled here and not passed to the base class. All other keys go to
        /// base.OnKeyDown.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            //'''Function added for ctrl shortkey events
            if (e.KeyCode == Keys.Z && e.Control)
            {
                mnuCurrencyConverter_Click(this, new System.EventArgs());
            }
            else
            {
                base.OnKeyDown(e);
            }
        }
        
        /// <summary>
        /// Same flow as the lot/share converter, but with giCurrConvertFlag 1 and the currency
        /// converter title. A null active child goes to the outer else branch and opens an empty
        /// converter.
        /// </summary>
        private void mnuCurrencyConverter_Click(System.Object sender, System.EventArgs e)
        {

            try
            {
                Form defaultForm = clsMain.gobjFrmMdi.ActiveMdiChild;
                if ((clsMain.gobjFrmMdi.ActiveMdiChild != null))
                {
                    if (defaultForm.GetType() == typeof(frmMarketWatch))
                    {
                        if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(defaultForm))
                        {
                            MarketWatchSnapShot mwSnapshot = ((frmMarketWatch)defaultForm).mwControl1.GetDetailsOfCurrentRow();
                            
                            // A spread row is replaced by a fresh snapshot, so no values from the
                            // selected spread row reach the converter. Prefill then depends only
                            // on what a new MarketWatchSnapShot holds.
                            if (mwSnapshot.MktType == "SS")
                            {
                                mwSnapshot = new MarketWatchSnapShot();
                            }

                            if (gobjfrmCurrencyConvert != null)
                            {
                                gobjfrmCurrencyConvert.UnloadForm();
                            }

                            if (gobjfrmCurrencyConvert == null)
                            {
                                clsVariables.giCurrConvertFlag = 1;
                                gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                                gobjfrmCurrencyConvert.Owner = this;
                                gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                                gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_CurrencyConverter");
                                gobjfrmCurrencyConvert.Show();
                            }
                            if ((mwSnapshot.SecurityID != string.Empty) && (mwSnapshot.SecurityID != null))
                            {
                                gobjfrmCurrencyConvert.GetQuerySnapShot(mwSnapshot);
                            }
                        }
                    }
                    else if (defaultForm.GetType() == typeof(frmBlotter))
                    {
                        BlotterSnapShot SnapShotBlotter = gobjfrmBlotter.GetBlotterSnapShot();

                        // Spread orders are blanked the same way as spread rows in the market
                        // watch branch.
                        if(SnapShotBlotter.MktType == "SS")
                        {
                            SnapShotBlotter = new BlotterSnapShot();
                        }

                        if (gobjfrmCurrencyConvert != null)
                        {
                            gobjfrmCurrencyConvert.UnloadForm();
                        }

                        if (gobjfrmCurrencyConvert == null)
                        {
                            clsVariables.giCurrConvertFlag = 1;
                            gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                            gobjfrmCurrencyConvert.Owner = this;
                            gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                            gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_CurrencyConverter");
                            gobjfrmCurrencyConvert.Show();
                        }
                        if ((SnapShotBlotter.SecurityId != string.Empty) && (SnapShotBlotter.SecurityId != null))
                        {
                            gobjfrmCurrencyConvert.GetQueryOrderSnapshot(SnapShotBlotter);
                        }
                    }
                    else
                    {
                        if (gobjfrmCurrencyConvert != null)
                        {
                            gobjfrmCurrencyConvert.UnloadForm();
                        }
                        if (gobjfrmCurrencyConvert == null)
                        {
                            clsVariables.giCurrConvertFlag = 1;
                            gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                            gobjfrmCurrencyConvert.Owner = this;
                            gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                            gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_CurrencyConverter");
                            gobjfrmCurrencyConvert.Show();
                        }
                    }
                }
                else
                {
                    // With no active MDI child, the converter is still opened, just unfilled.
                    if (gobjfrmCurrencyConvert != null)
                    {
                        gobjfrmCurrencyConvert.UnloadForm();
                    }
                    if (gobjfrmCurrencyConvert == null)
                    {
                        clsVariables.giCurrConvertFlag = 1;
                        gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                        gobjfrmCurrencyConvert.Owner = this;
                        gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_CurrencyConverter");
                        gobjfrmCurrencyConvert.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeLog, "frmMDI", "mnuCurrencyConverter_Click", ex);
            }
        }

        /// <summary>
        /// One update request window is kept. It is focused on first open and only activated
        /// afterwards.
        /// </summary>
        private void mnuUpdateRequest_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmUpdateRequest == null)
            {
                gobjfrmUpdateRequest = new frmUpdateRequest();
                gobjfrmUpdateRequest.Owner = this;
                gobjfrmUpdateRequest.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmUpdateRequest.ShowInTaskbar = false;
                gobjfrmUpdateRequest.Show();
                gobjfrmUpdateRequest.Focus();
            }
            else
            {
                gobjfrmUpdateRequest.Activate();
            }
        }

        /// <summary>
        /// The calculator is created once, and later clicks activate the stored instance.
        /// </summary>
        private void mnuFinancialCalculator_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmFinancialCalculator == null)
            {
                gobjfrmFinancialCalculator = new frmFinancialCalculator();
                gobjfrmFinancialCalculator.Owner = this;
                gobjfrmFinancialCalculator.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmFinancialCalculator.Show();
            }
            else
            {
                gobjfrmFinancialCalculator.Activate();
            }
        }
        #endregion

        #region"Menu - Ticket change start"
        /// <summary>
        /// Opens the spread order entry with OrderSide BOTH. It is prefilled only from a market
        /// watch row with a non-empty SecurityID.
        /// </summary>
        private void mnuSpreadOrderEntry_Click(System.Object sender, System.EventArgs e)
        {
            MarketWatchSnapShot objSnapshot = new MarketWatchSnapShot();
            bool lblQueryScreenFilled = false;
            try
            {
                // With no active child the main window is used, so the entry opens unfilled.
                Form defaultForm = clsMain.gobjFrmMdi.ActiveMdiChild ?? this;

                // Only a market watch child can fill the screen. Any other child leaves
                // lblQueryScreenFilled false and opens the entry empty.
                if (defaultForm.GetType() == typeof(frmMarketWatch))
                {
                    objSnapshot = ((frmMarketWatch)defaultForm).mwControl1.GetDetailsOfCurrentRow();

                    if ((objSnapshot.SecurityID != string.Empty) && (objSnapshot.SecurityID != null))
                    {
                        lblQueryScreenFilled = true;
                    }
                }

                // An "EQUITY" row stops the handler with a message before any window is created or
                // shown.
                if (lblQueryScreenFilled)
                {
                    if (objSnapshot.InstrumentType == "EQUITY")
                    {
                        lblQueryScreenFilled = false;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("This facility is available only for Spread Scripts",
                           MessageBoxButtons.OK, MessageBoxIcon.None);
                        return;
                    }
                    lblQueryScreenFilled = true;
                }

                // On first open, Show(this) sets the owner before LoadEvents, then the prefill,
                // then setClientForOWSClient, always in that order.
                if (gobjfrmSpreadOrderEntry == null)
                {
                    gobjfrmSpreadOrderEntry = new frmSpreadOrderEntry(mobjSocketLayer);
                    gobjfrmSpreadOrderEntry.Owner = this;
                    gobjfrmSpreadOrderEntry.ShowInTaskbar = false;
                    gobjfrmSpreadOrderEntry.OrderSide = clsConstantsEnums.EnumOrderSide.BOTH;
                    gobjfrmSpreadOrderEntry.Show(this);
                    gobjfrmSpreadOrderEntry.LoadEvents();
                    if (lblQueryScreenFilled)
                    {
                        gobjfrmSpreadOrderEntry.GetQuerySnapShot(objSnapshot);
                    }
                    gobjfrmSpreadOrderEntry.setClientForOWSClient();
                }
                else
                {
                    // An existing entry is moved to the top right corner and reset to BOTH sides.
                    // ShowForm, Activate and Show then run before the same LoadEvents, prefill and
                    // client steps as on first open.
                    SettingsManager.SetFormPosition(gobjfrmSpreadOrderEntry, clsConstantsEnums.EnumFormPosition.TopRightCorner);
                    gobjfrmSpreadOrderEntry.OrderSide = clsConstantsEnums.EnumOrderSide.BOTH;
                    gobjfrmSpreadOrderEntry.ShowForm(gobjfrmSpreadOrderEntry.OrderSide);
                    gobjfrmSpreadOrderEntry.Activate();
                    gobjfrmSpreadOrderEntry.Show();
                    gobjfrmSpreadOrderEntry.LoadEvents();
                    if (lblQueryScreenFilled)
                    {
                        gobjfrmSpreadOrderEntry.GetQuerySnapShot(objSnapshot);
                    }
                    gobjfrmSpreadOrderEntry.setClientForOWSClient();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under the label "MDI Load" with an empty method name, so the
                // log entry does not name this handler.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeLog, "MDI Load", string.Empty, ex);
            }
        }
        #endregion


        /// <summary>
        /// Exit is blocked while the user type is not 'W', gblnOperatorClient is true and no forced
        /// logoff is in progress. Otherwise Close runs, and the form's normal closing events
        /// follow.
        /// </summary>
        public void mnuExit_Click(System.Object sender, System.EventArgs e)
        {
            if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != 'W' && RaldeVia.MiraVex.clsVariables.gblnOperatorClient == true && RaldeVia.MiraVex.clsVariables.gblnForcedLogoff==false)
            { 
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Please log off the client before exiting the workstation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Close();
        }
    }
}
