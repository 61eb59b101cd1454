/*
 * Handles clicks from the tools menu of the MDI parent. Most handlers keep one instance of a tool
 * window in a field, create it when the field is null (for several, also when the stored form is
 * disposed), and otherwise show, activate or reposition the stored window. Several tools are
 * filled from the active MDI child, either the current row of a market watch or a snapshot taken
 * from the blotter. Shared state lives in clsMain.gobjFrmMdi and clsBALCommon.gobjclsVariable,
 * whose market watch collection decides whether the active child counts as a market watch.
 * EnableDisableAlerts pushes the alert preference to the open market watch windows and rewires the
 * broadcast alert handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RKLib.ExportData;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Opens the market movement window for the security selected in the active child. A market
        /// watch is recognised by membership in the shared collection, and a blotter by its exact
        /// type; with any other active child nothing happens. When no child is active, the type
        /// test on the blotter branch throws, and the catch below logs that exception.
        /// </summary>
        public void mnuMarketMovement_Click(object sender, EventArgs e)
        {
            try
            {
                // ActiveMdiChild is null when no child window is open.
                Form frmActivechild = clsMain.gobjFrmMdi.ActiveMdiChild;
                // ContainsValue searches the collection's values, so the active form counts as a
                // market watch only if it is registered there; the cast on the next line relies on
                // that.
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(frmActivechild))
                {
                    MarketWatchSnapShot mwActive = ((frmMarketWatch)frmActivechild).mwControl1.GetDetailsOfCurrentRow();
                    // The field is tested only for null, so after the first click every later
                    // click reuses the stored instance.
                    if (gobjfrmMarketMovement == null)
                    {
                        gobjfrmMarketMovement = new frmMarketMovement(this.mobjSocketLayer, this.mobjBcastSocketLayer);
                        gobjfrmMarketMovement.Owner = clsMain.gobjFrmMdi;
                        gobjfrmMarketMovement.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmMarketMovement.Show();
                        // The window is shown, then filled from the snapshot, and only then
                        // refreshed and focused.
                        gobjfrmMarketMovement.PopulateData(mwActive);
                        // True when SecurityID is empty or null, such as for a blank market watch
                        // row; the handler returns after the fill, so RefreshData and Focus are
                        // skipped.
                        if (!(mwActive.SecurityID != string.Empty && mwActive.SecurityID != null))
                        {
                            return;
                        }
                        gobjfrmMarketMovement.RefreshData();
                        gobjfrmMarketMovement.Focus();
                    }
                    else
                    {
                        // A reused window is first moved back to the default position through
                        // SettingsManager and made visible, then filled again.
                        SettingsManager.SetFormPosition(gobjfrmMarketMovement, clsConstantsEnums.EnumFormPosition.eDEFAULT);
                        gobjfrmMarketMovement.Visible = true;
                        gobjfrmMarketMovement.PopulateData(mwActive);
                        gobjfrmMarketMovement.PopulateData(mwActive);
                        if (!(mwActive.SecurityID != string.Empty && mwActive.SecurityID != null))
                        {
                            return;
                        }
                        gobjfrmMarketMovement.RefreshData();
                        // Activate brings the reused window to the front before it takes focus.
                        gobjfrmMarketMovement.Activate();
                        gobjfrmMarketMovement.Focus();
                    }
                }
                else if (frmActivechild.GetType() == typeof(frmBlotter))
                {
                    // The blotter supplies its own snapshot type, which PopulateData accepts
                    // through a separate overload from the market watch one.
                    BlotterSnapShot blsnapshot = ((frmBlotter)(frmActivechild)).GetBlotterSnapShot();
                    if (gobjfrmMarketMovement == null)
                    {
                        gobjfrmMarketMovement = new frmMarketMovement(this.mobjSocketLayer, this.mobjBcastSocketLayer);
                        gobjfrmMarketMovement.Owner = clsMain.gobjFrmMdi;
                        gobjfrmMarketMovement.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmMarketMovement.Show();
                        gobjfrmMarketMovement.PopulateData(blsnapshot);

                        // Same null-or-empty guard as the market watch path, applied to the
                        // blotter's SecurityId.
                        if (!(blsnapshot.SecurityId != string.Empty && blsnapshot.SecurityId != null))
                        {
                            return;
                        }
                        gobjfrmMarketMovement.RefreshData();
                        gobjfrmMarketMovement.Focus();
                    }
                    else
                    {
                        // For an existing window the blotter path only repositions and focuses it,
                        // leaving its current contents in place.
                        SettingsManager.SetFormPosition(gobjfrmMarketMovement, clsConstantsEnums.EnumFormPosition.eDEFAULT);
                        gobjfrmMarketMovement.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the TWS category and not rethrown, so the main window
                // keeps running.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eLOG_TWS, ex);
            }
        }
        #region "VWAP Calculator"

        #region " Option Calculator "

        /// <summary>
        /// Makes sure a single option calculator exists and is in front. A live instance (non-null
        /// and not disposed) is repositioned and activated; otherwise a new one is built on the
        /// order socket layer and shown. Callers read gobjfrmOptionCalculator right after this call
        /// and rely on it being set by then.
        /// </summary>
        private void OpenOptionCalcForm()
        {
            if (gobjfrmOptionCalculator != null && !(gobjfrmOptionCalculator.IsDisposed))
            {
                // StartPosition only takes effect the first time a form is shown, so for a reused
                // window the position comes from SettingsManager.
                SettingsManager.SetFormPosition(gobjfrmOptionCalculator, clsConstantsEnums.EnumFormPosition.eDEFAULT);
                gobjfrmOptionCalculator.ShowInTaskbar = false;
                gobjfrmOptionCalculator.Owner = clsMain.gobjFrmMdi;
                gobjfrmOptionCalculator.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmOptionCalculator.Activate();
                gobjfrmOptionCalculator.Focus();
            }
            else
            {
                gobjfrmOptionCalculator = new frmOptionCalculator(this.mobjSocketLayer);
                gobjfrmOptionCalculator.Owner = clsMain.gobjFrmMdi;
                gobjfrmOptionCalculator.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmOptionCalculator.ShowInTaskbar = false;
                gobjfrmOptionCalculator.Show();
            }
        }

        /// <summary>
        /// Opens the option calculator and, when the active child is a market watch or a blotter,
        /// fills it from the selected row. Filling is allowed when the instrument type is empty or
        /// when coll_OPTIONS returns true for the trimmed type. For any other type a message names
        /// the type and no window opens. Any other active child opens the calculator without data.
        /// </summary>
        private void mnuOptionCalculator_Click(object sender, EventArgs e)
        {
            Form frmActiveChild = clsMain.gobjFrmMdi.ActiveMdiChild;
            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(frmActiveChild))
            {
                MarketWatchSnapShot mwSnapShot = ((frmMarketWatch)frmActiveChild).mwControl1.GetDetailsOfCurrentRow();
                // The type is trimmed before the lookup, so a value of " ABC " is looked up under
                // the key "ABC".
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[mwSnapShot.InstrumentType.Trim()] || mwSnapShot.InstrumentType == string.Empty)
                {
                    OpenOptionCalcForm();
                    // Setdata runs after OpenOptionCalcForm, so it fills whichever instance is now
                    // stored, whether new or reused.
                    gobjfrmOptionCalculator.Setdata(mwSnapShot);
                }
                else
                {
                    // The message shows the raw, untrimmed instrument type.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("This Facility is not available for " + mwSnapShot.InstrumentType, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (frmActiveChild is frmBlotter)
            {
                BlotterSnapShot blSnapShot = ((frmBlotter)(frmActiveChild)).GetBlotterSnapShot();
                // IsNullOrEmpty comes first, and the || short-circuits, so a null or empty type is
                // accepted without any coll_OPTIONS lookup.
                if (string.IsNullOrEmpty(blSnapShot.InstrumentType) || clsBALCommon.gobjclsVariable.coll_OPTIONS[blSnapShot.InstrumentType.Trim()])
                {
                    OpenOptionCalcForm();
                    // Blotter data goes through SetDataFromBlotter instead of Setdata.
                    gobjfrmOptionCalculator.SetDataFromBlotter(blSnapShot);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("This Facility is not available for " + blSnapShot.InstrumentType, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                OpenOptionCalcForm();
            }
        }

        #endregion " Option Calculator "
        private void mnuStartSoundAlert_Click(object sender, EventArgs e)
        {
        }

        private void mnuStopSoundAlert_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The window is recreated when the field is null or the form was disposed; closing a
        /// modeless form disposes it. Otherwise the same instance is shown, activated and focused.
        /// </summary>
        private void mnuBulkClientCodeCorrection_Click(object sender, EventArgs e)
        {
            if (gobjfrmBulkClientCodeCorr == null || gobjfrmBulkClientCodeCorr.IsDisposed)
            {
                gobjfrmBulkClientCodeCorr = new frmBulkClientCodeCorrection(this.mobjSocketLayer);
                gobjfrmBulkClientCodeCorr.Owner = this;
                gobjfrmBulkClientCodeCorr.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmBulkClientCodeCorr.Show();
                gobjfrmBulkClientCodeCorr.Focus();
            }
            else
            {
                gobjfrmBulkClientCodeCorr.Owner = this;
                gobjfrmBulkClientCodeCorr.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmBulkClientCodeCorr.Show();
                gobjfrmBulkClientCodeCorr.Activate();
                gobjfrmBulkClientCodeCorr.Focus();
            }
        }

        /// <summary>
        /// The null and disposed cases are separate branches that do the same work; a live instance
        /// only gets Show again.
        /// </summary>
        private void mnuPreferences_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmPreferences == null)
                {
                    gobjfrmPreferences = new frmPreferences();
                    gobjfrmPreferences.Owner = this;
                    gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmPreferences.Show();
                }
                else if (gobjfrmPreferences.IsDisposed)
                {
                    gobjfrmPreferences = new frmPreferences();
                    gobjfrmPreferences.Owner = this;
                    gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmPreferences.Show();
                }
                else
                {
                    gobjfrmPreferences.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eLOG_TWS, ex);
            }
        }

        /// <summary>
        /// The menu item's own Text holds the toggle state. "Disable Toolbars" means the toolbar is
        /// showing, so a click hides tsLogOn, switches the text and icon to the enable variant and
        /// records the new state. Any other text takes the show path.
        /// </summary>
        private void mnuEnableToolbar_Click(object sender, EventArgs e)
        {
            
            if (mnuEnableToolbar.Text == "Disable Toolbars")
            {
                mnuEnableToolbar.Text = "Enable Toolbars";
                // The icon is looked up by name in the TWS resource manager for the current
                // culture.
                mnuEnableToolbar.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("EnableToolbar", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                tsLogOn.Visible = false;
                // IconBarHide is stored as a string, and clsVariables.isToolBarsVisible gets the
                // matching bool.
                clsBALCommon.gobjclsVariable.IconBarHide = "false";
                clsVariables.isToolBarsVisible = false;
            }
            else
            {
                tsLogOn.Visible = true;
                mnuEnableToolbar.Text = "Disable Toolbars";
                mnuEnableToolbar.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DisableToolbar", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                clsBALCommon.gobjclsVariable.IconBarHide = "true";
                clsVariables.isToolBarsVisible = true;
            }
        }


        /// <summary>
        /// A new upload window is created when the field is null or the form was disposed; a live
        /// one is only activated.
        /// </summary>
        private void mnuUploadOrderInstructions_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmUploadOrders == null || gobjfrmUploadOrders.IsDisposed)
                {
                    gobjfrmUploadOrders = new frmUploadOrders();
                    gobjfrmUploadOrders.Owner = this;
                    gobjfrmUploadOrders.ShowInTaskbar = false;
                    gobjfrmUploadOrders.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmUploadOrders.Text = "Upload Order Instructions";
                    // The shared flag is set before Show, so it already holds when the form's Load
                    // event runs.
                    clsBALCommon.gobjclsVariable.lbUploadOrderInstructions = true;
                    gobjfrmUploadOrders.HideViewOrdersBtn();
                    gobjfrmUploadOrders.Show();
                }
                else
                {
                    // A live instance keeps its earlier title and state; it is only brought to the
                    // front.
                    gobjfrmUploadOrders.Activate();
                }
            }
            catch (Exception ex)
            {
                // This handler logs through LogInformation at trace level with red output, rather
                // than LogException.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLOG_TWS, "frmMDI mnuUploadorderInstructions_Click", "frmMDI : mnuUploadorderInstructions_Click", ex, "", clsConstantsEnums.EnumCriticality.eTRACE, clsConstantsEnums.EnumRespOutputColor.eRED, "", clsConstantsEnums.EnumRequestType.eCONTROL);
            }
        }

        /// <summary>
        /// Opens the VWAP calculator as an MDI child and fills it from the active child. On
        /// creation it subscribes gobjfrm_MBP_TO_ORDER to the calculator's MBP_VWAP_CALC_TO_ORDERS
        /// event, so raising that event calls back into this form. A reused window is placed with
        /// eLAST and filled only from a market watch; the blotter branch exists only on creation.
        /// </summary>
        public void mnuVWAPCalculator_Click(object sender, EventArgs e)
        {
            try
            {
                // The active child is read before the calculator is shown, because showing a new
                // MDI child makes it the active child.
                Form frmActiveChild = clsMain.gobjFrmMdi.ActiveMdiChild;
                MarketWatchSnapShot mwSnapShot = default(MarketWatchSnapShot);
                OrderSnapshot blSnapShot = default(OrderSnapshot);
                if (gobjfrmVWAPCalculator == null || gobjfrmVWAPCalculator.IsDisposed)
                {
                    gobjfrmVWAPCalculator = new frmVWAPCalculator(this.mobjSocketLayer, this.mobjBcastSocketLayer);
                    // The handler is attached once per new instance, since this branch runs only
                    // when the old form is gone.
                    gobjfrmVWAPCalculator.MBP_VWAP_CALC_TO_ORDERS += new frmMDI.PopulateOrderFromMBP(this.gobjfrm_MBP_TO_ORDER);
                    // MdiParent places the calculator inside the MDI client area, unlike the owned
                    // tool windows elsewhere in this file.
                    gobjfrmVWAPCalculator.MdiParent = clsMain.gobjFrmMdi;
                    gobjfrmVWAPCalculator.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmVWAPCalculator.ShowInTaskbar = false;
                    gobjfrmVWAPCalculator.Show();
                    if (frmActiveChild.GetType() == typeof(frmMarketWatch))
                    {
                        frmActiveChild.Focus();
                        if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(frmActiveChild))
                        {
                            mwSnapShot = ((frmMarketWatch)frmActiveChild).mwControl1.GetDetailsOfCurrentRow();
                            // string.Equals(null, string.Empty) is false, so a null SecurityID
                            // also passes this test; only an empty string skips the fill.
                            if (!string.Equals(mwSnapShot.SecurityID, string.Empty))
                            {
                                gobjfrmVWAPCalculator.PopulateData(mwSnapShot);
                            }
                        }
                    }
                    else if (frmActiveChild.GetType() == typeof(frmBlotter))
                    {
                        frmActiveChild.Focus();
                        // GetOrderSnapShot is used here, not GetBlotterSnapShot; an OINo equal to
                        // the string "0" skips the fill.
                        blSnapShot = ((frmBlotter)frmActiveChild).GetOrderSnapShot();
                        if (!string.Equals(blSnapShot.OINo, "0"))
                        {
                            gobjfrmVWAPCalculator.PopulateData(blSnapShot);
                        }
                    }
                    gobjfrmVWAPCalculator.Focus();
                }
                else
                {
                    // Reuse places the window with eLAST, while other handlers here use eDEFAULT.
                    SettingsManager.SetFormPosition(gobjfrmVWAPCalculator, clsConstantsEnums.EnumFormPosition.eLAST);
                    gobjfrmVWAPCalculator.Visible = true;
                    gobjfrmVWAPCalculator.Activate();
                    if (frmActiveChild.GetType() == typeof(frmMarketWatch))
                    {
                        frmActiveChild.Focus();
                        if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(frmActiveChild))
                        {
                            mwSnapShot = ((frmMarketWatch)frmActiveChild).mwControl1.GetDetailsOfCurrentRow();
                            if (!string.Equals(mwSnapShot.SecurityID, string.Empty))
                            {
                                gobjfrmVWAPCalculator.PopulateData(mwSnapShot);
                            }
                        }
                    }
                    gobjfrmVWAPCalculator.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLOG_TWS, "frmMDI mnuVWAPCalculator_Click", "frmMDI : mnuVWAPCalculator_Click", ex, "", clsConstantsEnums.EnumCriticality.eTRACE, clsConstantsEnums.EnumRespOutputColor.eRED, "", clsConstantsEnums.EnumRequestType.eCONTROL);
            }
        }
        #endregion "VWAP Calculator"


        /// <summary>
        /// Only null is tested, so after the first creation every click makes the stored window
        /// visible, activates it and focuses it.
        /// </summary>
        private void mnuDmaOrderBook_Click(object sender, EventArgs e)
        {
            if (gobjfrmFixDirect == null)
            {
                gobjfrmFixDirect = new frmFixDirect();
                gobjfrmFixDirect.Owner = this;
                gobjfrmFixDirect.ShowInTaskbar = false;
                gobjfrmFixDirect.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmFixDirect.Show();
            }
            else
            {
                gobjfrmFixDirect.Owner = this;
                gobjfrmFixDirect.ShowInTaskbar = false;
                gobjfrmFixDirect.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmFixDirect.Visible = true;
                gobjfrmFixDirect.Activate();
                gobjfrmFixDirect.Focus();
            }
        }

        private void mnuMessages_Click(object sender, EventArgs e)
        {
            // The next line reads gobjfrmAllSystemMessages right after this call, so
            // ShowAllSystemMessages has to leave that field set.
            clsMain.gobjFrmMdi.ShowAllSystemMessages();
            clsMain.gobjFrmMdi.gobjfrmAllSystemMessages.PopulateQueryType(0);
        }

        /// <summary>
        /// Opens the alerts window in one of two modes, chosen through clsVariables.ChoiceMenu: "1"
        /// calls ShowClick with the selected security, and "0" calls a plain Show. A market watch
        /// or blotter child with a selected security gives mode "1", but only when no live alerts
        /// window exists. A selection without a security, or any other active child, gives mode
        /// "0".
        /// </summary>
        private void mnuSecurity_Click(object sender, EventArgs e)
        {
            // The ?? makes the MDI parent the fallback, so the type tests below never see null and
            // the final else handles the case with no child.
            Form frmActiveChild = clsMain.gobjFrmMdi.ActiveMdiChild ?? this;
            if (frmActiveChild.GetType() == typeof(frmMarketWatch))
            {
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(frmActiveChild))
                {
                    MarketWatchSnapShot mwSnapShot = ((frmMarketWatch)frmActiveChild).mwControl1.GetDetailsOfCurrentRow();
                    // In the market watch path an open details window is closed first; in the
                    // blotter path the same condition ends the handler instead.
                    if (gobjfrmSecDtl != null && gobjfrmSecDtl.Visible)
                    {
                        gobjfrmSecDtl.Close();
                    }
                    // The market watch path tests SecurityName, while the blotter path below tests
                    // securityId.
                    if (!(mwSnapShot.SecurityName == string.Empty) && !(mwSnapShot.SecurityName == null))
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmAlerts == null || clsMain.gobjFrmMdi.gobjfrmAlerts.IsDisposed)
                        {
                            clsMain.gobjFrmMdi.gobjfrmAlerts = new frmAlerts(this.mobjSocketLayer);
                            clsVariables.ChoiceMenu = "1";
                            clsMain.gobjFrmMdi.gobjfrmAlerts.ShowClick(mwSnapShot);
                        }
                    }
                    else
                    {
                        // This branch assigns a fresh alerts instance to the field every time it
                        // runs.
                        clsMain.gobjFrmMdi.gobjfrmAlerts = new frmAlerts(this.mobjSocketLayer);
                        clsMain.gobjFrmMdi.gobjfrmAlerts.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmAlerts.ShowInTaskbar = false;
                        clsVariables.ChoiceMenu = "0";
                        clsMain.gobjFrmMdi.gobjfrmAlerts.Show();
                    }
                }
            }
            else if (frmActiveChild.GetType() == typeof(frmBlotter))
            {
                OrderSnapshot blSnapShot = ((frmBlotter)frmActiveChild).GetOrderSnapShot();
                if (gobjfrmSecDtl != null && gobjfrmSecDtl.Visible)
                {
                    return;
                }
                // True when securityId is empty or null; the alerts window then opens in mode "0"
                // without a security.
                if (!(blSnapShot.securityId != string.Empty && blSnapShot.securityId != null))
                {
                    clsMain.gobjFrmMdi.gobjfrmAlerts = new frmAlerts(this.mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmAlerts.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmAlerts.ShowInTaskbar = false;
                    clsVariables.ChoiceMenu = "0";
                    clsMain.gobjFrmMdi.gobjfrmAlerts.Show();
                }
                else
                {
                    if (clsMain.gobjFrmMdi.gobjfrmAlerts == null || clsMain.gobjFrmMdi.gobjfrmAlerts.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlerts = new frmAlerts(this.mobjSocketLayer);
                        clsVariables.ChoiceMenu = "1";
                        clsMain.gobjFrmMdi.gobjfrmAlerts.ShowClick(blSnapShot);
                    }
                }
            }
            else
            {
                // Here a live instance is reused: only its owner, taskbar flag and mode are set
                // again before Show.
                if (clsMain.gobjFrmMdi.gobjfrmAlerts == null || clsMain.gobjFrmMdi.gobjfrmAlerts.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmAlerts = new frmAlerts(this.mobjSocketLayer);
                }

                clsMain.gobjFrmMdi.gobjfrmAlerts.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmAlerts.ShowInTaskbar = false;
                clsVariables.ChoiceMenu = "0";
                clsMain.gobjFrmMdi.gobjfrmAlerts.Show();
            }
        }

        private void mnuReports_Click(object sender, EventArgs e)
        {
            try
            {
                // The trades window is recreated when the field is null or the form was disposed;
                // otherwise the stored one is shown again.
                if (gobjfrmTradesDone == null || gobjfrmTradesDone.IsDisposed)
                {
                    gobjfrmTradesDone = new frmTradesDone(this.mobjSocketLayer);
                    gobjfrmTradesDone.Owner = this;
                    gobjfrmTradesDone.ShowInTaskbar = false;
                    gobjfrmTradesDone.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmTradesDone.Show();
                }
                else
                {
                    gobjfrmTradesDone.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eLOG_TWS, ex);
            }
        }

        private void mnuEnableAlert_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the shared EnableAlerts flag. Each window in the market watch collection gets it
        /// through its EnableAlert property, mnuAlerts is enabled to match, and the broadcast alert
        /// handlers are removed and, when alerts are on, attached again. The cast assumes each
        /// value in the collection is a frmMarketWatch; if a cast fails, the exception is logged
        /// before the menu or handlers are touched.
        /// </summary>
        public void EnableDisableAlerts()
        {
            try
            {
                foreach (KeyValuePair<string, Form> item in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                {
                    ((frmMarketWatch)(item.Value)).EnableAlert = clsBALCommon.gobjclsVariable.EnableAlerts;
                }
                if (clsBALCommon.gobjclsVariable.EnableAlerts)
                {
                    mnuAlerts.Enabled = true;
                }
                else
                {
                    mnuAlerts.Enabled = false;
                }
                // The alert checks follow the preference each time it is read or saved: unhooked, then hooked again while
                // alerts are enabled (the MBP and MBP-asset events share one handler), so that each check runs once.
                mobjBcastSocketLayer.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBcastSocketLayer_OnMBPBcastArrival);
                mobjBcastSocketLayer.OnMKTPICBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBcastSocketLayer_OnMKTPICBcastArrival);
                mobjBcastSocketLayer.OnMBPAssetBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBcastSocketLayer_OnMBPBcastArrival);
                mobjBcastSocketLayer.OnMKTWatchCdxBcastArrival -= new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival);
                if (clsBALCommon.gobjclsVariable.EnableAlerts)
                {
                    mobjBcastSocketLayer.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBcastSocketLayer_OnMBPBcastArrival);
                    mobjBcastSocketLayer.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBcastSocketLayer_OnMKTPICBcastArrival);
                    mobjBcastSocketLayer.OnMBPAssetBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBcastSocketLayer_OnMBPBcastArrival);
                    mobjBcastSocketLayer.OnMKTWatchCdxBcastArrival += new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at trace level and the method returns normally.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLOG_TWS, "", "mnuEnabAlert_Click_1", ex, "", clsConstantsEnums.EnumCriticality.eTRACE, clsConstantsEnums.EnumRespOutputColor.eRED, "", clsConstantsEnums.EnumRequestType.eCONTROL);
            }
        }

        private void mnuPortfolioMaster_Click(object sender, EventArgs e)
        {
            try
            {
                // A new portfolio master is created when the field is null or the form was
                // disposed; a live one only gets Show.
                if (gobjfrmPortfolioMaster == null || gobjfrmPortfolioMaster.IsDisposed)
                {
                    gobjfrmPortfolioMaster = new frmPortfolioMaster();
                    gobjfrmPortfolioMaster.Owner = this;
                    gobjfrmPortfolioMaster.ShowInTaskbar = false;
                    gobjfrmPortfolioMaster.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmPortfolioMaster.Show();
                }
                else
                {
                    gobjfrmPortfolioMaster.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eLOG_TWS, ex);
            }
        }

        private void mnuDealerClientDetails_Click(object sender, EventArgs e)
        {
            // A live instance is only activated, not repositioned.
            if (gobjfrmDlrClientInfo == null || gobjfrmDlrClientInfo.IsDisposed)
            {
                gobjfrmDlrClientInfo = new frmdlrClientInfo(this.mobjSocketLayer);
                gobjfrmDlrClientInfo.Owner = this;
                gobjfrmDlrClientInfo.ShowInTaskbar = false;
                gobjfrmDlrClientInfo.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmDlrClientInfo.Show();
            }
            else
            {
                gobjfrmDlrClientInfo.Activate();
            }
        }

        private void mnuShowILSeries_Click(object sender, EventArgs e)
        {
            // Same pattern as the dealer client window: a new form when the field is null or
            // disposed, otherwise Activate.
            if (gobjfrmILActivityQuery == null || gobjfrmILActivityQuery.IsDisposed)
            {
                gobjfrmILActivityQuery = new frmILActivateQuery();
                gobjfrmILActivityQuery.Owner = this;
                gobjfrmILActivityQuery.ShowInTaskbar = false;
                gobjfrmILActivityQuery.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmILActivityQuery.Show();
            }
            else
            {
                gobjfrmILActivityQuery.Activate();
            }
        }

        private void mnuCustodianList_Click(object sender, EventArgs e)
        {
            // Only null is tested and no StartPosition is set, so the form opens at the default
            // Windows Forms location.
            if (gobjfrmSegmentSelection == null)
            {
                gobjfrmSegmentSelection = new frmSegmentSelection();
                gobjfrmSegmentSelection.Owner = this;
                gobjfrmSegmentSelection.ShowInTaskbar = false;
                gobjfrmSegmentSelection.Show();
            }
            else
            {
                gobjfrmSegmentSelection.Show();
            }
        }

        private void mnuOpenInterestLimits_Click(object sender, EventArgs e)
        {
            try
            {
                // Only null is tested; on reuse SettingsManager moves the window back to eDEFAULT
                // before Show.
                if (gobjfrmOpenInterestLimits == null)
                {
                    gobjfrmOpenInterestLimits = new frmOpenInterestLimits(this.mobjSocketLayer);
                    gobjfrmOpenInterestLimits.Owner = this;
                    gobjfrmOpenInterestLimits.ShowInTaskbar = false;
                    gobjfrmOpenInterestLimits.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmOpenInterestLimits.Show();
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmOpenInterestLimits, clsConstantsEnums.EnumFormPosition.eDEFAULT);
                    gobjfrmOpenInterestLimits.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eLOG_TWS, ex);
            }
        }

        private void mnuHeatMap_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmHeatMap == null)
                {
                    // The heat map is built on the broadcast socket layer alone, unlike most tools
                    // here, which take the order socket layer.
                    gobjfrmHeatMap = new frmHeatMap(this.mobjBcastSocketLayer);
                    gobjfrmHeatMap.Owner = this;
                    gobjfrmHeatMap.ShowInTaskbar = false;
                    gobjfrmHeatMap.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmHeatMap.Show();
                }
                else
                {
                    gobjfrmHeatMap.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.eLOG_TWS, ex);
            }
        }


        /// <summary>
        /// gobjfrmGraph is shared with mnuIntraday_Click, so at most one graph of either kind is
        /// held; while the field is non-null, a message is shown instead.
        /// </summary>
        private void mnuHistorical_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmGraph == null)
                {
                    gobjfrmGraph = new frmGraph(mobjSocketLayer);
                    gobjfrmGraph.Owner = this;
                    gobjfrmGraph.StartPosition = FormStartPosition.CenterScreen;
                    // graphType picks the chart kind ("HistoricalChart" here, "IntraDayChart" in
                    // the intraday handler) and is set before Show.
                    gobjfrmGraph.graphType = "HistoricalChart";
                    gobjfrmGraph.Show();
                    gobjfrmGraph.Focus();
                }
                else
                {
                    MessageBox.Show("Only one graph can be opened at a time." + Environment.NewLine + "Kindly close the graph and try again.", "Graph Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLOG_TWS, "frmMDI", "mnuHistorical_Click", ex, "", clsConstantsEnums.EnumCriticality.eTRACE, clsConstantsEnums.EnumRespOutputColor.eRED, "", clsConstantsEnums.EnumRequestType.eCONTROL);
            }
        }


        /// <summary>
        /// Mirrors mnuHistorical_Click except for the graph type string and the log tag.
        /// </summary>
        private void mnuIntraday_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmGraph == null)
                {
                    gobjfrmGraph = new frmGraph(mobjSocketLayer);
                    gobjfrmGraph.Owner = this;
                    gobjfrmGraph.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmGraph.graphType = "IntraDayChart";
                    gobjfrmGraph.Show();
                    gobjfrmGraph.Focus();
                }
                else
                {
                    MessageBox.Show("Only one graph can be opened at a time." + Environment.NewLine + "Kindly close the graph and try again.", "Graph Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLOG_TWS, "frmMDI", "mnuIntraday_Click", ex, "", clsConstantsEnums.EnumCriticality.eTRACE, clsConstantsEnums.EnumRespOutputColor.eRED, "", clsConstantsEnums.EnumRequestType.eCONTROL);
            }
        }
    }
}
