/*
 * Opens and reuses the trading tool windows of the main MDI form: portfolio and plain bulk order
 * entry, utilization, client and spread queries, cover orders, segment-specific order entry and
 * GTD orders. It also starts the timer-driven reconnection to ORS. Most openers keep one instance
 * in a field, create it on first use (owned by the MDI, kept out of the taskbar) and later just
 * reposition, show and activate it. Order entry and cover order windows exclude each other,
 * because opening one unloads the other. The query openers close the sibling report windows first
 * and set the shared query type in clsBALCommon.gobjclsVariable before the query form is shown.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.IO.Compression;
using Microsoft.Win32;
using System.IO.Ports;
using System.Windows.Forms.VisualStyles;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the bulk order entry form in portfolio mode for the given exchange and side. The
        /// short codes "B" and "S", in either case, become "BUY" and "SELL"; any other value such
        /// as "BUY" passes through unchanged. A null buysell makes ToUpper throw, which the catch
        /// logs as an Alert, and then no form is opened.
        /// </summary>
        public void OpenPortfolioBulkOrderEntry(string exchange,string buysell)
        {
            try
            {
                // ToUpper is used only for the comparison, so "b" matches here while the stored
                // value becomes the literal "BUY".
                if(buysell.ToUpper() == "B")
                {
                    buysell = "BUY";
                }
                else if(buysell.ToUpper() == "S")
                {
                    buysell = "SELL";
                }
                // The instance is read through clsMain.gobjFrmMdi rather than this, and it is
                // rebuilt only when the field is null. A form that was closed but not cleared
                // takes the reuse branch.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry == null)
                {

                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry = new frmBulkOrderEntry(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Owner = clsMain.gobjFrmMdi;
                    // The portfolio mode flags, both on the form and in the shared variables, are
                    // set here on first creation and again when the form is reused.
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry =true;
                    clsBALCommon.gobjclsVariable.viewPortfolioOrders = true;
                    clsBALCommon.gobjclsVariable.addmodifyportfolio = true;

                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.StartPosition = FormStartPosition.WindowsDefaultLocation;
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Text = "Portfolio Bulk Order Entry";
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.ShowInTaskbar = false;
                    // Exchange and BuySell are assigned before Show so they are in place when the
                    // form is first displayed.
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Exchange = exchange;
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.BuySell = buysell;
                    
                    // Show comes before Activate(exchange, true), and DisableControl runs last, so
                    // the controls are disabled after the exchange reset has run.
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Show();
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Activate(exchange, true); // exc, true -- is to reset radio button exchange
                    // Controls are disabled on first creation and again when the form is reused.
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.DisableControl();
                }
                else
                {
                    // The reuse path repeats the first-creation settings except owner, start
                    // position and taskbar flag, which the instance already holds.
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry = true;
                    clsBALCommon.gobjclsVariable.viewPortfolioOrders = true;
                    clsBALCommon.gobjclsVariable.addmodifyportfolio = true;
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Text = "Portfolio Bulk Order Entry";
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Exchange = exchange;
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.BuySell = buysell;
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Show();
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Activate(exchange, true); // exc, true -- is to reset radio button exchange
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.DisableControl();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "MDI", "OpenPortfolioBulkOrderEntry", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.blue, string.Empty);
            }
        }

        /// <summary>
        /// Shows the utilization window, building a new one when the field is null or the previous
        /// form has been disposed.
        /// </summary>
        public void OpenUtilization()
        {
            if (gobjfrmUtilizationLink == null || gobjfrmUtilizationLink.IsDisposed)
            {
                gobjfrmUtilizationLink = new frmUtilizationLink();
                gobjfrmUtilizationLink.Owner = this;
                gobjfrmUtilizationLink.ShowInTaskbar = false;
                gobjfrmUtilizationLink.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmUtilizationLink.Show();
                gobjfrmUtilizationLink.Focus();
            }
            else
            {
                // On reuse, StartPosition has no effect on a form that has already been shown
                // once. The extra Activate brings the existing window to the front.
                gobjfrmUtilizationLink.Owner = this;
                gobjfrmUtilizationLink.ShowInTaskbar = false;
                gobjfrmUtilizationLink.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmUtilizationLink.Show();
                gobjfrmUtilizationLink.Focus();
                gobjfrmUtilizationLink.Activate();
            }
        }


        /// <summary>
        /// Opens the plain bulk order entry form. Creation is decided only by a null field, not by
        /// IsDisposed.
        /// </summary>
        public void OpenBulkOrderEntry()
        {
            if (gobjfrmBulkOrderEntry == null)
            {
                gobjfrmBulkOrderEntry = new frmBulkOrderEntry(mobjSocketLayer);
                gobjfrmBulkOrderEntry.Owner = this;
                gobjfrmBulkOrderEntry.ShowInTaskbar = false;
                gobjfrmBulkOrderEntry.StartPosition = FormStartPosition.CenterScreen;
                // When the bulk square-off flag is set, the net position form's BulkSquareOff runs
                // before the new bulk form is shown. This path is only taken on first creation.
                // clsMain.gobjFrmMdi.gobjfrmNetPosition is used without a null check.
                if (clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                {
                    clsMain.gobjFrmMdi.gobjfrmNetPosition.BulkSquareOff();
                }
                gobjfrmBulkOrderEntry.Show();
                gobjfrmBulkOrderEntry.Focus();
            }
            else
            {
                // An existing instance is recentred through SettingsManager and activated instead
                // of being shown again.
                SettingsManager.SetFormPosition(gobjfrmBulkOrderEntry, clsConstantsEnums.EnumFormPosition.Center);
                gobjfrmBulkOrderEntry.Activate();
            }
        }



        /// <summary>
        /// Opens a selection query seeded from the order selected in the active blotter. It does
        /// nothing unless the active MDI child is exactly a frmBlotter; GetType equality does not
        /// match derived types.
        /// </summary>
        public void ShowPendingTradesSelectionQuery()

        {
            Form frmMDIChild = clsMain.gobjFrmMdi.ActiveMdiChild;
            if (frmMDIChild != null && frmMDIChild.GetType() == typeof(frmBlotter))
            {
                frmBlotter blotterChild = (frmBlotter)frmMDIChild;

                OrderSnapshot os = blotterChild.GetOrderSnapShot();
                // A market type of "SS" routes to the spread query window; every other value,
                // including null, routes to the regular client query.
                if (os.mktType == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.Selection, "Selection Query");
                    // The query is prefilled only when a security id is present. A null or empty
                    // id leaves the freshly opened query form unseeded.
                    if (os.securityId != string.Empty && os.securityId != null)
                    {
                        _objfrmSpreadClientQuery.GetBlotterDetails(os);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.Selection, "Selection Query");
                    if (os.securityId != string.Empty && os.securityId != null)
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(os);
                    }
                }
            }
        }

        /// <summary>
        /// Opens or reuses the client query window with the given query type and caption, after
        /// clearing the windows that compete with it.
        /// </summary>
        public void OpenClientQuery(clsConstantsEnums.EnumQueries formType,string caption)
        {
                // UnloadClientQuery runs before the market watch check, so it runs even when no
                // query form is opened.
                UnloadClientQuery();
                // With a market watch as the active child, the request is handed to
                // PendingOrdersClick and the method returns early. In that case formType and
                // caption are ignored and the sibling windows stay open.
                if (clsMain.gobjFrmMdi.ActiveMdiChild != null && clsMain.gobjFrmMdi.ActiveMdiChild.GetType() == typeof(frmMKTWatch))
                {
                    PendingOrdersClick();
                    return;
                }
                // Each sibling report window is closed and its field cleared only if the form is
                // still live. A field holding a disposed form is left as it is.
                if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                        clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                    }
                }

             
                if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
                    }
                }

                if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
                        clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
                    }
                }

                if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
                        clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
                    }
                }

                if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)    
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                    }
                }

                // The query form is rebuilt when it was never created or has been disposed, so
                // closing the query window always leads to a fresh instance here.
                if (_objfrmClientQuery == null || _objfrmClientQuery.IsDisposed)
                {
                    _objfrmClientQuery = new frmClientQuery(mobjSocketLayer);
                    // Queries is set before Show in both branches, so the shared query type
                    // already matches formType by the time the form appears.
                    clsBALCommon.gobjclsVariable.Queries = formType;
                    _objfrmClientQuery.Owner = this;
                    _objfrmClientQuery.ShowInTaskbar = false;
                    _objfrmClientQuery.Text = caption;
                    _objfrmClientQuery.StartPosition = FormStartPosition.CenterScreen;
                    _objfrmClientQuery.Show();
                   
                }
                else
                {
                    clsBALCommon.gobjclsVariable.Queries = formType;
                    _objfrmClientQuery.Owner = this;
                    _objfrmClientQuery.ShowInTaskbar = false;
                    _objfrmClientQuery.Text = caption;
                    _objfrmClientQuery.StartPosition = FormStartPosition.CenterScreen;
                    // StartPosition applies only to a form's first display, so on reuse the
                    // placement comes from SettingsManager with the Main position.
                    SettingsManager.SetFormPosition(_objfrmClientQuery, clsConstantsEnums.EnumFormPosition.Main);
                     _objfrmClientQuery.Show();
                    _objfrmClientQuery.Visible = true; // for  previous trades data not showing issue
                    _objfrmClientQuery.Activate();
                    _objfrmClientQuery.Focus();
                }      

        }

        /// <summary>
        /// Does the same work as OpenClientQuery for the spread query form, with two differences.
        /// The form is built without the socket layer, and on reuse it is not repositioned through
        /// SettingsManager.
        /// </summary>
        public void OpenSpreadClientQuery(clsConstantsEnums.EnumQueries formType, string caption)
        {
                // The unload, the market watch hand-off and the sibling closes follow the same
                // order and rules as in OpenClientQuery.
                UnloadClientQuery();
                if (clsMain.gobjFrmMdi.ActiveMdiChild != null && clsMain.gobjFrmMdi.ActiveMdiChild.GetType() == typeof(frmMKTWatch))
                {
                    PendingOrdersClick();
                    return;
                }
                if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                        clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                    }
                }


                if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
                        clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
                    }
                }

                if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
                        clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
                    }
                }

                if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
                        clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
                    }
                }

                if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                    }
                }

                  // A missing or disposed spread query form is replaced by a new one; otherwise
                  // the existing one gets the new query type and caption.
                  if (_objfrmSpreadClientQuery == null || _objfrmSpreadClientQuery.IsDisposed)
                {
                    _objfrmSpreadClientQuery = new frmSpreadClientQuery();
                    clsBALCommon.gobjclsVariable.Queries = formType;
                    _objfrmSpreadClientQuery.Owner = this;
                    _objfrmSpreadClientQuery.ShowInTaskbar = false;
                    _objfrmSpreadClientQuery.Text = caption;
                    _objfrmSpreadClientQuery.StartPosition = FormStartPosition.CenterScreen;
                    _objfrmSpreadClientQuery.Show();
                  
                }
                else
                {
                    clsBALCommon.gobjclsVariable.Queries = formType;
                    _objfrmSpreadClientQuery.Owner = this;
                    _objfrmSpreadClientQuery.ShowInTaskbar = false;
                    _objfrmSpreadClientQuery.Text = caption;
                    _objfrmSpreadClientQuery.StartPosition = FormStartPosition.CenterScreen;
                    _objfrmSpreadClientQuery.Show();
                    _objfrmSpreadClientQuery.Visible = true; // for  previous trades data not showing issue
                    _objfrmSpreadClientQuery.Activate();
                    _objfrmSpreadClientQuery.Focus();
                }

        }    
        /// <summary>
        /// Prepares relay login data and retry parameters and then starts the auto re-logon timer,
        /// which does the actual connecting. Each step appends a line to logString. On success the
        /// whole trace is logged once; if a step throws, the partial trace is logged with the
        /// exception, showing how far the sequence got.
        /// </summary>
        public void ConnectToOrs()
        {
            StringBuilder logString = new StringBuilder();
            try
            {
                // The format "fffffff" gives seven fractional-second digits, the full tick
                // resolution of DateTime.
                logString.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                logString.Append(System.Environment.NewLine + "Setting Relay data");
                clsVariables.relayLoginData = clsBALCommon.gobjclsLogin.SendRelayLoginRequestData();
                logString.Append(Environment.NewLine + "Relay data Set");
                // The login type is switched to LoginRetry before the parameters are registered
                // and the timer starts.
                clsVariables.loginType = clsConstantsEnums.LoginType.LoginRetry;
                // the relay of the logon reply is the server the re-logon timer dials
                clsVariables.loginParameters[clsBALCommon.gobjclsLogin.IPAddr + clsBALCommon.gobjclsLogin.RmiPort] = new clsVariables.LoginParameters { IP = clsBALCommon.gobjclsLogin.IPAddr, port = clsBALCommon.gobjclsLogin.RmiPort, logType = clsConstantsEnums.LoginType.Relay, isRetry = true };
                logString.Append(System.Environment.NewLine + "Resetting the connection variable");
                // The success flag is cleared before the timer starts, so a value left from an
                // earlier connection does not stand for this attempt.
                clsVariables.isConnectionSuccessful = false;

                logString.Append(System.Environment.NewLine + "Checking for timer:ConnectToORS");
                //now connecting to ORS
                clsBALCommon.gobjclsFunction.StartTmrAutoReLogon(0);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmMDI:ConnectToOrs", logString.ToString());
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmMDI", "ConnectToOrs", e, logString.ToString(), clsConstantsEnums.EnumCriticality.Verbose, clsConstantsEnums.EnumRespOutputColor.blue, string.Empty);
            }

        }
        public void ShowCoverOrderEntry()
        {
            try
            {
                // The regular order entry form is unloaded first, so it and the cover order form
                // are not shown together.
                if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.unloadForm();
                }
                // The cover form is created only when the field is null; it gets no start position
                // of its own here.
                if (gobjfrmCoverOrders == null)
                {
                    gobjfrmCoverOrders = new frmCoverOrders(mobjSocketLayer);
                    gobjfrmCoverOrders.Owner = this;
                    gobjfrmCoverOrders.ShowInTaskbar = false;

                    gobjfrmCoverOrders.Show();
                    gobjfrmCoverOrders.Focus();
                }
                else
                {
                    // On reuse the position call is applied to the MDI form itself, with the Main
                    // position, and the existing cover form is shown again.
                    SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Main);
                    gobjfrmCoverOrders.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmMDI", "ShowCoverOrderEntry()", ex, String.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.blue, String.Empty);
            }
        }
        /// <summary>
        /// Loads or unloads the order entry window that matches segment. "E" uses frmOrderEntry;
        /// "D", "F" and "G" share the single frmOrderEntryDrv instance; "SS" uses
        /// frmSpreadOrderEntry. Any other segment only unloads the cover order form on Load and
        /// does nothing on Unload.
        /// </summary>
        public void ShowOrderEntry(string segment, string exchange, string instrument, EnumLoadUnload pEnumLoad, clsConstantsEnums.EnumOrderSide orderSide)
        {
            switch (pEnumLoad)
            {
                case EnumLoadUnload.Load:
                    // Loading any segment unloads the cover order form first, mirroring
                    // ShowCoverOrderEntry, which unloads order entry.
                    if (clsMain.gobjFrmMdi.gobjfrmCoverOrders != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmCoverOrders.unloadForm();
                    }
                    if (segment == "E")
                    {
                        // OrderSide is assigned and PopulateData runs only at creation. Later
                        // calls pass the side through ShowForm and SetExchInstrument instead.
                        if (gobjfrmOrderEntry == null)
                        {
                            gobjfrmOrderEntry = new frmOrderEntry(mobjSocketLayer);
                            gobjfrmOrderEntry.Owner = this;
                            gobjfrmOrderEntry.ShowInTaskbar = false;
                            gobjfrmOrderEntry.OrderSide = orderSide;
                            gobjfrmOrderEntry.PopulateData();
                        }
                        else
                        {
                            // An existing form is placed with the Main position instead of being
                            // populated again.
                            SettingsManager.SetFormPosition(gobjfrmOrderEntry, clsConstantsEnums.EnumFormPosition.Main);
                        }
                        gobjfrmOrderEntry.Show();
                        gobjfrmOrderEntry.ShowForm(orderSide);
                        bool lockCmbSegment;
                        // The lockCmbSegment result is not used. Only the equity form's overload
                        // takes the extra false argument.
                        gobjfrmOrderEntry.SetExchInstrument(exchange, instrument, orderSide, out lockCmbSegment, false);
                        // LoadEvents runs last, after the exchange and instrument have been set on
                        // the form.
                        gobjfrmOrderEntry.LoadEvents();
                    }
                    else if (segment == "D")
                    {
                        if (gobjfrmOrderEntryDrv == null)
                        {
                            gobjfrmOrderEntryDrv = new frmOrderEntryDrv(mobjSocketLayer);
                            gobjfrmOrderEntryDrv.Owner = this;
                            gobjfrmOrderEntryDrv.ShowInTaskbar = false;
                            gobjfrmOrderEntryDrv.OrderSide = orderSide;
                            gobjfrmOrderEntryDrv.PopulateData();
                        }
                        else
                        {
                            SettingsManager.SetFormPosition(gobjfrmOrderEntryDrv, clsConstantsEnums.EnumFormPosition.Main);
                        }
                        gobjfrmOrderEntryDrv.Show();
                        gobjfrmOrderEntryDrv.ShowForm(orderSide);
                        bool lockCmbSegment;
                        gobjfrmOrderEntryDrv.SetExchInstrument(exchange, instrument, orderSide, out lockCmbSegment);
                        gobjfrmOrderEntryDrv.LoadEvents();
                    }
                   else if (segment == "F")
                    {
                        // "F" repeats the "D" steps on the same derivatives form, so switching
                        // between these segments reuses one window.
                        if (gobjfrmOrderEntryDrv == null)
                        {
                            gobjfrmOrderEntryDrv = new frmOrderEntryDrv(mobjSocketLayer);
                            gobjfrmOrderEntryDrv.Owner = this;
                            gobjfrmOrderEntryDrv.ShowInTaskbar = false;
                            gobjfrmOrderEntryDrv.OrderSide = orderSide;
                            gobjfrmOrderEntryDrv.PopulateData();
                        }
                        else
                        {
                            SettingsManager.SetFormPosition(gobjfrmOrderEntryDrv, clsConstantsEnums.EnumFormPosition.Main);
                        }
                        gobjfrmOrderEntryDrv.Show();
                        gobjfrmOrderEntryDrv.ShowForm(orderSide);
                        bool lockCmbSegment;
                        gobjfrmOrderEntryDrv.SetExchInstrument(exchange, instrument, orderSide, out lockCmbSegment);
                        gobjfrmOrderEntryDrv.LoadEvents();
                    }
                    else if (segment == "G")
                     {
                        if (gobjfrmOrderEntryDrv == null)
                        {
                            gobjfrmOrderEntryDrv = new frmOrderEntryDrv(mobjSocketLayer);
                            gobjfrmOrderEntryDrv.Owner = this;
                            gobjfrmOrderEntryDrv.ShowInTaskbar = false;
                            gobjfrmOrderEntryDrv.OrderSide = orderSide;
                            gobjfrmOrderEntryDrv.PopulateData();
                        }
                        else
                        {
                            SettingsManager.SetFormPosition(gobjfrmOrderEntryDrv, clsConstantsEnums.EnumFormPosition.Main);
                        }
                        gobjfrmOrderEntryDrv.Show();
                        gobjfrmOrderEntryDrv.ShowForm(orderSide);
                        bool lockCmbSegment;
                        gobjfrmOrderEntryDrv.SetExchInstrument(exchange, instrument, orderSide, out lockCmbSegment);
                        gobjfrmOrderEntryDrv.LoadEvents();
                    }
                    else if (segment =="SS")
                    {
                        if (gobjfrmSpreadOrderEntry == null)
                        {
                            // The spread form also runs setClientForOWSClient at creation, and
                            // again below, so on first load it is called twice.
                            gobjfrmSpreadOrderEntry = new frmSpreadOrderEntry(mobjSocketLayer);
                            gobjfrmSpreadOrderEntry.Owner = this;
                            gobjfrmSpreadOrderEntry.ShowInTaskbar = false;
                            gobjfrmSpreadOrderEntry.OrderSide = orderSide;
                            gobjfrmSpreadOrderEntry.PopulateData();
                            gobjfrmSpreadOrderEntry.setClientForOWSClient();
                        }
                        else
                        {
                            SettingsManager.SetFormPosition(gobjfrmSpreadOrderEntry, clsConstantsEnums.EnumFormPosition.Main);
                        }
                        // Unlike the other segments, the spread form is activated before Show, and
                        // it is not given exchange or instrument.
                        gobjfrmSpreadOrderEntry.ShowForm(orderSide);
                        gobjfrmSpreadOrderEntry.Activate();
                        gobjfrmSpreadOrderEntry.Show();
                        gobjfrmSpreadOrderEntry.LoadEvents();
                        gobjfrmSpreadOrderEntry.setClientForOWSClient();
                    }
                    break;
                case EnumLoadUnload.Unload:
                    // For "E", the modify flags gbModCanBuy and gbModCanSELL are reset even when
                    // no order entry form exists.
                    if (segment == "E")
                    {
                        if (gobjfrmOrderEntry != null)
                        {
                            gobjfrmOrderEntry.Hide();

                        }
                        clsVariables.gbModCanBuy = false;
                        clsVariables.gbModCanSELL = false;
                    }
                    else if (segment == "D")
                    {
                        // For "D", the modify flags are reset only when the derivatives form
                        // exists. "F" and "G" have no unload branch, so unloading them does
                        // nothing.
                        if (gobjfrmOrderEntryDrv != null)
                        {
                            gobjfrmOrderEntryDrv.Hide();
                            clsVariables.gbModCanBuy = false;
                            clsVariables.gbModCanSELL = false;
                        }
                    }
                    else if (segment == "SS")
                    {
                        // Unloading "SS" hides the spread form but leaves the modify flags
                        // unchanged.
                        if (gobjfrmSpreadOrderEntry != null)
                        {
                            gobjfrmSpreadOrderEntry.Hide();
                        }
                    }
                    break;
            }
        }	
        /// <summary>
        /// Loads the cover order window for a given side, exchange and instrument, or unloads an
        /// order entry window by segment. On Load the segment argument is not used.
        /// </summary>
        public void ShowCoverOrderEntry(string segment, string exchange, string instrument, EnumLoadUnload pEnumLoad, clsConstantsEnums.EnumOrderSide orderSide)
        {
            switch (pEnumLoad)
            {
                case EnumLoadUnload.Load:
                    // Both regular order entry forms are unloaded before the cover form loads, so
                    // only the cover window stays in use.
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.unloadForm();
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.unloadForm();
                    }
                    if (gobjfrmCoverOrders == null)
                    {
                        gobjfrmCoverOrders = new frmCoverOrders(mobjSocketLayer);
                        gobjfrmCoverOrders.Owner = this;
                        gobjfrmCoverOrders.ShowInTaskbar = false;
                        // OrderSide is set only when the form is created; on reuse the side
                        // reaches the form through ShowForm and SetExchInstrument.
                        gobjfrmCoverOrders.OrderSide = orderSide;
                    }
                    else
                    {
                        SettingsManager.SetFormPosition(gobjfrmCoverOrders, clsConstantsEnums.EnumFormPosition.Main);
                    }
                    gobjfrmCoverOrders.Show();
                    gobjfrmCoverOrders.ShowForm(orderSide);
                    bool lockCmbSegment;
                    gobjfrmCoverOrders.SetExchInstrument(exchange, instrument, orderSide,out lockCmbSegment);
                    gobjfrmCoverOrders.LoadEvents();
                    break;
                case EnumLoadUnload.Unload:

                    // The unload branch acts on the order entry forms exactly as ShowOrderEntry's
                    // Unload does. The cover order form itself is not hidden here.
                    if (segment == "E")
                    {
                        if (gobjfrmOrderEntry != null)
                        {
                            gobjfrmOrderEntry.Hide();
                        }
                        clsVariables.gbModCanBuy = false;
                        clsVariables.gbModCanSELL = false;
                    }
                    else if (segment == "D")
                    {
                        if (gobjfrmOrderEntryDrv != null)
                        {
                            gobjfrmOrderEntryDrv.Hide();
                            clsVariables.gbModCanBuy = false;
                            clsVariables.gbModCanSELL = false;
                        }
                    }
                    else if (segment == "SS")
                    {
                        if (gobjfrmSpreadOrderEntry != null)
                        {
                            gobjfrmSpreadOrderEntry.Hide();
                        }
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// Shows a fresh GTD order details window as a topmost form centred on screen.
        /// </summary>
        public void LoadGTDOrders()
        {
            if (gobjfrmGTD != null)
            {
                // Any existing instance that is not disposed, or is hidden, is closed and cleared,
                // so a live window is replaced rather than reused. Only a reference that is
                // disposed and still reports Visible is kept; in that case the null check below
                // fails and nothing is shown.
                if (gobjfrmGTD.IsDisposed == false || gobjfrmGTD.Visible == false)
                {
                    gobjfrmGTD.Close();
                    gobjfrmGTD = null;
                }
            }

            if (gobjfrmGTD == null)
            {
                gobjfrmGTD = new frmGTDOrderDetails(mobjSocketLayer);
                gobjfrmGTD.Owner = clsMain.gobjFrmMdi;
                gobjfrmGTD.ShowInTaskbar = false;
                gobjfrmGTD.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmGTD.TopMost = true;
                gobjfrmGTD.Show();
            }
        }

         /// <summary>
         /// Opens equity order entry prefilled with a symbol. It acts only when pEnumLoad is Load
         /// and segment is "E"; every other combination returns without effect, apart from Load
         /// unloading the cover order form.
         /// </summary>
         public void ShowOrderEntryFromETF(string segment, string exchange, string instrument,string symbol, EnumLoadUnload pEnumLoad, clsConstantsEnums.EnumOrderSide orderSide)
         {
             try
             {

                 if (pEnumLoad == EnumLoadUnload.Load)
                 {
                     if (clsMain.gobjFrmMdi.gobjfrmCoverOrders != null)
                     {
                         clsMain.gobjFrmMdi.gobjfrmCoverOrders.unloadForm();
                     }
                     if (segment == "E")
                     {
                         if (gobjfrmOrderEntry == null)
                         {
                             gobjfrmOrderEntry = new frmOrderEntry(mobjSocketLayer);
                             gobjfrmOrderEntry.Owner = this;
                             gobjfrmOrderEntry.ShowInTaskbar = false;
                             gobjfrmOrderEntry.OrderSide = orderSide;
                             gobjfrmOrderEntry.PopulateData();
                             // The symbol is written into txtSecId at creation and again at the
                             // end. The final write leaves the symbol in the box after
                             // SetExchInstrument and LoadEvents have run, for new and reused forms
                             // alike.
                             gobjfrmOrderEntry.txtSecId.Text = symbol;
                         }
                         else
                         {
                             SettingsManager.SetFormPosition(gobjfrmOrderEntry, clsConstantsEnums.EnumFormPosition.Main);
                         }
                         gobjfrmOrderEntry.Show();
                         gobjfrmOrderEntry.ShowForm(orderSide);
                         bool lockCmbSegment;
                         gobjfrmOrderEntry.SetExchInstrument(exchange, instrument, orderSide, out lockCmbSegment, false);
                         gobjfrmOrderEntry.LoadEvents();
                         gobjfrmOrderEntry.txtSecId.Text = symbol;
                     }
                 }
             }
             catch (Exception ex)
             {
                 // Failures here are logged at Verbose criticality and are not rethrown to the
                 // caller.
                 clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmMDI", "ShowOrderEntryFromETF", ex, string.Empty, clsConstantsEnums.EnumCriticality.Verbose, clsConstantsEnums.EnumRespOutputColor.blue, string.Empty);
             }
         }

    }
}
