/*
 * Handles the main window's order and query menu items. Each handler picks a source window, reads
 * a snapshot of its selected row, and opens or reuses a tool window seeded with that snapshot. The
 * activity log and net position handlers first look for any focused open window other than the
 * main one, then fall back to the active MDI child; the other handlers read the active child
 * directly. Snapshots with market type "SS" go to the spread query window through
 * OpenSpreadClientQuery and others to the regular one through OpenClientQuery, and
 * _objfrmSpreadClientQuery or _objfrmClientQuery is used only after that call. Tool windows are
 * kept in fields of this form, built on first use with the shared socket layer and shown again
 * later, some rebuilt once disposed.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex;
using RaldeVia;
using System.Diagnostics;
using BNCSOrsSocket = RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Opens the activity log query for whatever the user is looking at. The source window is
        /// found by focus, not only by MDI activation, so a floating owned window such as a quote
        /// or depth window can supply the row. Every branch except an unregistered market watch
        /// opens a query window, and the snapshot pushed into it depends on the source window's
        /// type.
        /// </summary>
        public void mnuActivityLog_Click(System.Object sender, System.EventArgs e)
        {
            Form objForm = null;
            FormCollection forms = Application.OpenForms;
            // The loop stops at the first match because its condition also tests objForm. The main
            // window is skipped because ContainsFocus is also true for a parent whose MDI child
            // holds focus, so without that test the main window could be chosen in place of the
            // child that really has focus.
            for (int i = 0; i < forms.Count && objForm == null; i++)
            {
                Form frm = forms[i];
                if ((frm.ContainsFocus) && frm != clsMain.gobjFrmMdi)
                {
                    objForm = frm;
                }
            }

            // If no other window holds focus, the active MDI child is used. With no MDI child open,
            // the main window is used, which falls to the empty regular query below.
            if (objForm == null)
            {
                objForm = clsMain.gobjFrmMdi.ActiveMdiChild ?? clsMain.gobjFrmMdi;
            }
            // The shared remote flag is cleared before any query window is opened, on every path
            // through this handler.
            clsVariables.gbRemoteFlag = false;
            // Types are compared exactly, so a class derived from any of these forms does not
            // match here and falls through to the final else branch.
            if (objForm.GetType() == typeof(frmMarketWatch))
            {
                // A market watch window that is not registered in gobjMarketWatchCollection ends
                // the handler with nothing opened.
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objForm))
                {
                    MarketWatchSnapShot objMarketWatchSnapShot = ((frmMarketWatch)objForm).mwControl1.GetDetailsOfCurrentRow();

                    // Market type "SS" selects the spread query window; any other value, including
                    // null, selects the regular one.
                    if (objMarketWatchSnapShot.MktType == "SS")
                    {
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "Spread Activity Log Details");
                        // The query window is always opened, but the row snapshot is pushed into
                        // it only when the selected row has a security id; with no id the query
                        // opens blank.
                        if (objMarketWatchSnapShot.SecurityID != string.Empty && objMarketWatchSnapShot.SecurityID != null)
                        {
                            
                            _objfrmSpreadClientQuery.GetQuerySnapShot(objMarketWatchSnapShot);
                        }
                    }
                    else
                    {
                        OpenClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details");
                        if (objMarketWatchSnapShot.SecurityID != string.Empty && objMarketWatchSnapShot.SecurityID != null)
                        {
                            _objfrmClientQuery.GetQuerySnapShot(objMarketWatchSnapShot);
                        }

                        // _isMBO is a one-shot request: it is cleared before the market-by-order
                        // snapshot is read, so that snapshot fills only this one query and a later
                        // click will not apply it again.
                        if (_isMBO)
                        {
                            _isMBO = false;
                            MBPSnapshot objMBPSnapshot = gobjfrmMktByOrder.GetMBPSnapshot();
                            _objfrmClientQuery.PopulateOrderData(objMBPSnapshot);
                        }
                    }
                }
            }
            else if (objForm.GetType() == typeof(frmBlotter))
            {
                // The snapshot comes from the focused blotter instance itself, which matters when
                // the focused window is not the active MDI child.
                OrderSnapshot objOrderSnapShot = ((frmBlotter)objForm).GetOrderSnapShot();
                if (objOrderSnapShot.mktType == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "Spread Activity Log Details");
                    if (objOrderSnapShot.securityId != string.Empty && objOrderSnapShot.securityId != null)
                    {
                        _objfrmSpreadClientQuery.GetBlotterDetails(objOrderSnapShot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details");
                    if (objOrderSnapShot.securityId != string.Empty && objOrderSnapShot.securityId != null)
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(objOrderSnapShot);
                    }
                }

            }
            else if (objForm.GetType() == typeof(frmSnapQuote))
            {
                bool isMBO = false;
                // The quote window's snapshot is split by market type in the same way as the
                // blotter case, feeding the same GetBlotterDetails or GetQueryOrderSnapshot calls.
                OrderSnapshot objOrderSnapShot =  ((frmSnapQuote)objForm).GetSnapQuoteSnapshot(out isMBO);
                if (objOrderSnapShot.mktType == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "Spread Activity Log Details");
                    if (objOrderSnapShot.securityId != string.Empty && objOrderSnapShot.securityId != null)
                    {
                        _objfrmSpreadClientQuery.GetBlotterDetails(objOrderSnapShot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details");
                    if (objOrderSnapShot.securityId != null)
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(objOrderSnapShot);
                    }
                }

            }
            else if (objForm.GetType() == typeof(frmMBP))
            {
                // The snapshot is read from the stored gobjfrmMBP window rather than from objForm,
                // so the match on type only chooses the branch.
                MBPSnapshot objMBPSnapshot = gobjfrmMBP.GetMBPSnapshot();
                // Equity rows always go to the regular query whatever their market type; for
                // example, instrument "EQUITY" with mktTyp "SS" still opens "ActivityLog Details".
                // Other instruments split on "SS".
                if (objMBPSnapshot.instrument != "EQUITY")
                {
                    if (objMBPSnapshot.mktTyp == "SS")
                    {
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "Spread Activity Log Details");
                        // Depth data is pushed without a security id check, unlike the market
                        // watch and blotter branches.
                        _objfrmSpreadClientQuery.PopulateOrderData(objMBPSnapshot);
                    }
                    else
                    {
                        OpenClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details");
                        _objfrmClientQuery.PopulateOrderData(objMBPSnapshot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details");
                    _objfrmClientQuery.PopulateOrderData(objMBPSnapshot);
                }
            }
            else if (objForm.GetType() == typeof(frmMktByPrice))
            {
                // Same routing as the frmMBP branch, with the snapshot taken from the stored
                // gobjfrmMktByPrice window.
                MBPSnapshot objMBPSnapshot = gobjfrmMktByPrice.GetMBPSnapshot();
                if (objMBPSnapshot.instrument != "EQUITY")
                {
                    if (objMBPSnapshot.mktTyp == "SS")
                    {
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "Spread Activity Log Details");
                        _objfrmSpreadClientQuery.PopulateOrderData(objMBPSnapshot);
                    }
                    else
                    {
                        OpenClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details");
                        _objfrmClientQuery.PopulateOrderData(objMBPSnapshot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details");
                    _objfrmClientQuery.PopulateOrderData(objMBPSnapshot);
                }
            }
            else
            {
                // Any other window, including the main window when no child is open, gets an empty
                // regular query, filled from the market-by-order window only if _isMBO is pending.
                OpenClientQuery(clsConstantsEnums.EnumQueries.RequestActivityLog, "ActivityLog Details");
                if (_isMBO)
                {
                    _isMBO = false;
                    MBPSnapshot objMBPSnapshot = gobjfrmMktByOrder.GetMBPSnapshot();
                    _objfrmClientQuery.PopulateOrderData(objMBPSnapshot);
                }
            }
        }

        /// <summary>
        /// Keeps a single portfolio order entry window in gobjfrmPortfolioOrderEntry, built on
        /// first use with the shared socket layer and shown again on later clicks.
        /// </summary>
        private void mnuPortfolioOrderEntry_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmPortfolioOrderEntry == null)
            {
                gobjfrmPortfolioOrderEntry = new frmPortfolioOrderEntry(mobjSocketLayer);
                // Making the main window the owner keeps this window above it and ties its
                // minimize and close to the main window.
                gobjfrmPortfolioOrderEntry.Owner = this;
                gobjfrmPortfolioOrderEntry.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmPortfolioOrderEntry.Show();
                gobjfrmPortfolioOrderEntry.Focus();
            }
            else
            {
                    // On reuse the window is moved back to its default position before it is shown
                    // and focused again.
                    SettingsManager.SetFormPosition(gobjfrmPortfolioOrderEntry, clsConstantsEnums.EnumFormPosition.Default);
                    gobjfrmPortfolioOrderEntry.Show();
                    gobjfrmPortfolioOrderEntry.Focus();
            }
        }
        /// <summary>
        /// Keeps a single basket order entry window: built once with the socket layer, then
        /// repositioned, shown, activated and focused on later clicks.
        /// </summary>
        private void mnuBasketOrderEntry_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmBasketOrdEntry == null)
            {
                gobjfrmBasketOrdEntry = new frmBasketOrdEntry(mobjSocketLayer);
                gobjfrmBasketOrdEntry.Owner = this;
                gobjfrmBasketOrdEntry.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmBasketOrdEntry.Show();
                gobjfrmBasketOrdEntry.Focus();

            }
            else
            {
                SettingsManager.SetFormPosition(gobjfrmBasketOrdEntry, clsConstantsEnums.EnumFormPosition.Default);
                gobjfrmBasketOrdEntry.Owner = this;
                gobjfrmBasketOrdEntry.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmBasketOrdEntry.Show();
                // Activate brings the existing window to the front before focus is set, so a
                // window hidden behind others becomes visible to the user.
                gobjfrmBasketOrdEntry.Activate();
                gobjfrmBasketOrdEntry.Focus();
            }
        }
        /// <summary>
        /// Asks for confirmation before reconnecting to the order routing server; only an OK answer
        /// opens the reconnect window.
        /// </summary>
        private void mnuReconnect_Click(object sender, EventArgs e)
        {
            // The helper returns an int, so it is compared against DialogResult.OK cast to int.
            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Reconnecting to ORS may take some time." + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Asterisk) == (int)DialogResult.OK)
            {
                if (gobjfrmReconnect == null)
                {
                    // The reconnect window receives both the order socket layer and the selective
                    // broadcast object.
                    gobjfrmReconnect = new frmReconnect(mobjSocketLayer, mobjSelectiveBcast);
                    gobjfrmReconnect.Owner = this;
                    gobjfrmReconnect.ShowInTaskbar = false;
                    gobjfrmReconnect.StartPosition = FormStartPosition.CenterScreen;
                    // ShowDialog blocks this handler until the reconnect window closes. Closing a
                    // form shown modally hides it rather than disposing it, which is why the same
                    // instance can be shown again later.
                    gobjfrmReconnect.ShowDialog();
                }
                else
                {
                    gobjfrmReconnect.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Shows the basket back-out window, building a new one when none exists or the previous
        /// one was disposed by closing.
        /// </summary>
        private void mnuBasketBackOut_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmBasketBackOut == null || gobjfrmBasketBackOut.IsDisposed)
            {
                gobjfrmBasketBackOut = new frmBasketBackOut(mobjSocketLayer);
                gobjfrmBasketBackOut.Owner = this;
                gobjfrmBasketBackOut.ShowInTaskbar = false;
                gobjfrmBasketBackOut.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmBasketBackOut.Show();
                // InitializeTree is called after the window is visible, on both paths, so the tree
                // is rebuilt each time the menu item is used.
                gobjfrmBasketBackOut.InitializeTree();
            }
            else
            {
                SettingsManager.SetFormPosition(gobjfrmBasketBackOut, clsConstantsEnums.EnumFormPosition.Default);
                gobjfrmBasketBackOut.Owner = this;
                gobjfrmBasketBackOut.ShowInTaskbar = false;
                gobjfrmBasketBackOut.StartPosition = FormStartPosition.CenterScreen;
                // Setting Visible to true shows a hidden window; Activate and Focus then bring it
                // forward.
                gobjfrmBasketBackOut.Visible = true;
                gobjfrmBasketBackOut.Activate();
                gobjfrmBasketBackOut.Focus();
                gobjfrmBasketBackOut.InitializeTree();
            }
        }
        /// <summary>
        /// Opens trade allocation seeded from the active MDI child. Only a blotter or a registered
        /// market watch supplies data; any other active child leaves the handler without opening
        /// anything. Both paths gather the same ten values and pass them, with the sender and event
        /// args, to LoadData.
        /// </summary>
        private void mnuTradeAllocation_Click(System.Object sender, System.EventArgs e)
        {
            Form objForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            BlotterSnapShot oOrderSnapShot = new BlotterSnapShot();
            string exchange = string.Empty;
            string side = string.Empty;
            string securityName = string.Empty;
            // toQuery is 0 on both paths.
            int toQuery = 0;
            string oi_client_id = string.Empty;
            string oi_number = string.Empty;
            string instrument = string.Empty;
            string strike_price = string.Empty;
            string expiry = string.Empty;
            string optionType = string.Empty;
            try
            {
                if (objForm.GetType() == typeof(frmBlotter))
                {
                    // Blotter data is read from the blotter stored on the main window, not from
                    // objForm.
                    oOrderSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot();

                    exchange = oOrderSnapShot.Exchange;
                    side = oOrderSnapShot.Side;
                    securityName = oOrderSnapShot.SecurityName;
                    toQuery = 0;
                    oi_client_id = oOrderSnapShot.OIB_CLIENT_ID;
                    // The OIB id is passed as text, so an id of 0 arrives as "0".
                    oi_number = oOrderSnapShot.OIB_ID.ToString();
                    instrument = oOrderSnapShot.InstrumentType;
                    strike_price = oOrderSnapShot.StrikePrice.ToString();
                    // Spread rows keep an empty expiry. For other rows a non-empty expiry is
                    // parsed and reformatted as two-digit day, two-digit month and four-digit year
                    // separated by spaces. A text that cannot be parsed throws, and the catch
                    // below logs it with no window opened or updated.
                    if (oOrderSnapShot.MktType != "SS")
                    {
                        if (oOrderSnapShot.ExpiryDate != string.Empty)
                            expiry = Convert.ToDateTime(oOrderSnapShot.ExpiryDate).ToString("dd MM yyyy");
                    }
                    optionType = oOrderSnapShot.OptionType;
                    
                    if (gobjfrmTradeAllocation == null)
                    {
                        gobjfrmTradeAllocation = new frmTradeAllocation(mobjSocketLayer);
                        gobjfrmTradeAllocation.Owner = this;
                        gobjfrmTradeAllocation.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmTradeAllocation.ShowInTaskbar = false;
                        gobjfrmTradeAllocation.Show();
                        // The window is shown before LoadData runs, so the data loads into a
                        // visible window; the same order is used when the window is reused.
                        gobjfrmTradeAllocation.LoadData(exchange, side, securityName, toQuery, oi_client_id, oi_number, instrument, strike_price, expiry, optionType, sender, e);
                        gobjfrmTradeAllocation.Focus();
                    }
                    else
                    {
                        SettingsManager.SetFormPosition(gobjfrmTradeAllocation, clsConstantsEnums.EnumFormPosition.Default);
                        gobjfrmTradeAllocation.Show();
                        gobjfrmTradeAllocation.LoadData(exchange, side, securityName, toQuery, oi_client_id, oi_number, instrument, strike_price, expiry, optionType, sender, e);
                        gobjfrmTradeAllocation.Focus();
                    }
                }
                else if (objForm.GetType() == typeof(frmMarketWatch) && clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objForm))
                {
                    // Market watch rows carry no order, so side is fixed to "B" and the client id
                    // and OIB number stay empty.
                    MarketWatchSnapShot objMarketWatchSnapShot = ((frmMarketWatch)objForm).mwControl1.GetDetailsOfCurrentRow();
                    exchange = objMarketWatchSnapShot.ExchID;
                    side = "B";
                    securityName = objMarketWatchSnapShot.SecurityName;
                    toQuery = 0;
                    oi_client_id = string.Empty;
                    oi_number = string.Empty;
                    instrument = objMarketWatchSnapShot.InstrumentType;
                    strike_price = objMarketWatchSnapShot.StrikePrice;
                    if (objMarketWatchSnapShot.MktType != "SS")
                    {
                        // Unlike the blotter path, the market watch expiry is passed through as it
                        // is, without reformatting.
                        expiry = objMarketWatchSnapShot.ExpiryDate;
                    }
                    optionType = objMarketWatchSnapShot.OptionType;
                    
                    if (gobjfrmTradeAllocation == null)
                    {
                        gobjfrmTradeAllocation = new frmTradeAllocation(mobjSocketLayer);
                        gobjfrmTradeAllocation.Owner = this;
                        gobjfrmTradeAllocation.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmTradeAllocation.ShowInTaskbar = false;
                        gobjfrmTradeAllocation.Show();
                        gobjfrmTradeAllocation.LoadData(exchange, side, securityName, toQuery, oi_client_id, oi_number, instrument, strike_price, expiry, optionType, sender, e);
                        gobjfrmTradeAllocation.Focus();
                    }
                    else
                    {
                        SettingsManager.SetFormPosition(gobjfrmTradeAllocation, clsConstantsEnums.EnumFormPosition.Default);
                        gobjfrmTradeAllocation.Show();
                        gobjfrmTradeAllocation.LoadData(exchange, side, securityName, toQuery, oi_client_id, oi_number, instrument, strike_price, expiry, optionType, sender, e);
                        gobjfrmTradeAllocation.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in gathering or loading is logged as non-critical under "MDI-TRD
                // ALLOC" and is not shown to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UiLogger, "MDI-TRD ALLOC", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Default, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }
        /// <summary>
        /// Opens the bulk modification and cancellation query, choosing the spread or regular
        /// version from the active MDI child's selected row. Unlike the activity log handler it
        /// does not search for a focused floating window.
        /// </summary>
        private void mnuBulkOrderMoidificationCancellation_Click(object sender, EventArgs e)
        {
            // With no MDI child open, the main window itself is used, which reaches the final else
            // branch.
            Form objForm = clsMain.gobjFrmMdi.ActiveMdiChild ?? clsMain.gobjFrmMdi;
            if (objForm.GetType() == typeof(frmMarketWatch))
            {
                if(clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objForm))
                {
                    MarketWatchSnapShot objMarketWatchSnapShot = ((frmMarketWatch)objForm).mwControl1.GetDetailsOfCurrentRow();
                    if (objMarketWatchSnapShot.MktType == "SS")
                    {
                        // The matching bulk-modify flag is set to 1 before the query is opened, so
                        // it is already in place when OpenSpreadClientQuery or OpenClientQuery
                        // runs.
                        clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 1;
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.OrderBookBulkMod, "Spread Bulk Modification/Cancellation");
                        if (objMarketWatchSnapShot.SecurityID != string.Empty && objMarketWatchSnapShot.SecurityID != null)
                        {
                            _objfrmSpreadClientQuery.GetQuerySnapShot(objMarketWatchSnapShot);
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
                        OpenClientQuery(clsConstantsEnums.EnumQueries.OrderBookBulkMod, "Bulk Modification and Cancellation");
                        if (objMarketWatchSnapShot.SecurityID != string.Empty && objMarketWatchSnapShot.SecurityID != null)
                        {
                            _objfrmClientQuery.GetQuerySnapShot(objMarketWatchSnapShot);
                        }
                    }
                }
            }
            else if (objForm.GetType() == typeof(frmBlotter))
            {
                // Blotter data comes from the main window's stored blotter rather than from
                // objForm.
                OrderSnapshot objOrderSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetOrderSnapShot();
                if (objOrderSnapShot.mktType == "SS")
                {
                    clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 1;
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.OrderBookBulkMod, "Spread Bulk Modification/Cancellation");
                    if (objOrderSnapShot.securityId != string.Empty && objOrderSnapShot.securityId != null)
                    {
                        _objfrmSpreadClientQuery.GetBlotterDetails(objOrderSnapShot);
                    }
                }
                else
                {
                    clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
                    OpenClientQuery(clsConstantsEnums.EnumQueries.OrderBookBulkMod, "Bulk Modification and Cancellation");
                    if (objOrderSnapShot.securityId != string.Empty && objOrderSnapShot.securityId != null)
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(objOrderSnapShot);
                    }
                }
            }
            else
            {
                // Any other active window gets an empty regular bulk query, with the regular flag
                // set.
                clsBALCommon.gobjclsVariable.IsBulkModifyClick = 1;
                OpenClientQuery(clsConstantsEnums.EnumQueries.OrderBookBulkMod, "Bulk Modification and Cancellation");
            }
        }
        /// <summary>
        /// Opens the net position query using the same focus search and fallback as the activity
        /// log handler. Spread rows from a market watch or blotter open nothing, while spread rows
        /// from the depth and quote windows still open the spread query.
        /// </summary>
        public void mnuNetPosition_Click(System.Object sender, System.EventArgs e)
        {
            Form objForm = null;
            FormCollection forms = Application.OpenForms;
            for (int i = 0; i < forms.Count && objForm == null; i++)
            {
                Form frm = forms[i];
                if ((frm.ContainsFocus) && frm != clsMain.gobjFrmMdi)
                {
                    objForm = frm;
                }
            }
            if (objForm == null)
            {
                objForm = clsMain.gobjFrmMdi.ActiveMdiChild ?? clsMain.gobjFrmMdi;
            }
            // Cleared here for every path, including the early returns for spread rows.
            clsVariables.gbRemoteFlag = false;
            if (objForm.GetType() == typeof(frmMarketWatch))
            {
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objForm))
                {
                    MarketWatchSnapShot objMarketWatchSnapShot = ((frmMarketWatch)objForm).mwControl1.GetDetailsOfCurrentRow();
                    // A spread row from the market watch ends the handler with nothing opened.
                    if (objMarketWatchSnapShot.MktType == "SS")
                    {
                        return;
                    }
                    else
                    {
                        OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                        if (objMarketWatchSnapShot.SecurityID != string.Empty && objMarketWatchSnapShot.SecurityID != null)
                        {
                            _objfrmClientQuery.GetQuerySnapShot(objMarketWatchSnapShot);
                        }
                    }
                }
            }
            else if (objForm.GetType() == typeof(frmBlotter))
            {
                OrderSnapshot objOrderSnapShot = ((frmBlotter)objForm).GetOrderSnapShot();
                if (objOrderSnapShot.mktType == "SS")
                {
                    return;
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                    if (objOrderSnapShot.securityId != string.Empty && objOrderSnapShot.securityId != null)
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(objOrderSnapShot);
                    }
                }
            }
            else if (objForm.GetType() == typeof(frmMBP))
            {
                // Reads from the stored gobjfrmMBP window. There is no equity test here, unlike
                // the activity log handler, so only the market type decides the query window.
                MBPSnapshot objMBPSnapshot = gobjfrmMBP.GetMBPSnapshot();
                if (objMBPSnapshot.mktTyp == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                    // The depth snapshot is pushed only when it names a security; otherwise the
                    // query opens blank.
                    if (objMBPSnapshot.security != string.Empty && objMBPSnapshot.security != null)
                    {
                        _objfrmSpreadClientQuery.PopulateOrderData(objMBPSnapshot);
                    }

                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                    if (objMBPSnapshot.security != string.Empty && objMBPSnapshot.security != null)
                    {
                        _objfrmClientQuery.PopulateOrderData(objMBPSnapshot);
                    }
                }
            }
            else if (objForm.GetType() == typeof(frmMktByPrice))
            {
                // Same routing as the frmMBP branch, reading from the stored gobjfrmMktByPrice
                // window.
                MBPSnapshot objMBPSnapshot = gobjfrmMktByPrice.GetMBPSnapshot();
                if (objMBPSnapshot.mktTyp == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                    if (objMBPSnapshot.security != string.Empty && objMBPSnapshot.security != null)
                    {
                        _objfrmSpreadClientQuery.PopulateOrderData(objMBPSnapshot);
                    }

                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                    if (objMBPSnapshot.security != string.Empty && objMBPSnapshot.security != null)
                    {
                        _objfrmClientQuery.PopulateOrderData(objMBPSnapshot);
                    }
                }
            }
            else if (objForm.GetType() == typeof(frmSnapQuote))
            {
                bool isMBO = false;
                OrderSnapshot objOrderSnapShot = ((frmSnapQuote)objForm).GetSnapQuoteSnapshot(out isMBO);
                if (objOrderSnapShot.mktType == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                    if (objOrderSnapShot.securityId != string.Empty && objOrderSnapShot.securityId != null)
                    {
                        _objfrmSpreadClientQuery.GetBlotterDetails(objOrderSnapShot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                    if (objOrderSnapShot.securityId != null)
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(objOrderSnapShot);
                    }
                }

            }
            else
            {
                // Any other window, including the main window with no child open, gets an empty
                // regular query, filled from the market-by-order window if _isMBO is pending,
                // which also clears it.
                OpenClientQuery(clsConstantsEnums.EnumQueries.NetPosition, "Net Position Query");
                if (_isMBO)
                {
                    _isMBO = false;
                    MBPSnapshot objMBPSnapshot = gobjfrmMktByOrder.GetMBPSnapshot();
                    _objfrmClientQuery.PopulateOrderData(objMBPSnapshot);
                }
            }
        }

        /// <summary>
        /// Shows the expedited order entry window, building a new one when none exists or the
        /// previous one was disposed. Both paths end with Focus followed by the window's own
        /// SetFocus.
        /// </summary>
        private void mnuExpiditedOrderEntry_Click(System.Object sender, System.EventArgs e)
        {
            if (gobjfrmDirectSend == null || gobjfrmDirectSend.IsDisposed)
            {
                gobjfrmDirectSend = new frmDirectSend(mobjSocketLayer);
                gobjfrmDirectSend.Owner = this;
                gobjfrmDirectSend.ShowInTaskbar = false;
                gobjfrmDirectSend.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmDirectSend.Show();
                gobjfrmDirectSend.Focus();
                gobjfrmDirectSend.SetFocus();
            }
            else
            {
                gobjfrmDirectSend.Owner = this;
                gobjfrmDirectSend.ShowInTaskbar = false;
                gobjfrmDirectSend.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmDirectSend.Show();
                gobjfrmDirectSend.Focus();
                gobjfrmDirectSend.SetFocus();
            }
        }
        /// <summary>
        /// Opens the preferences window only when the active MDI child is a registered market
        /// watch; otherwise the click does nothing.
        /// </summary>
        public void mnuCustomizeMarketWatch_Click(System.Object sender, System.EventArgs e)
        {
            Form objForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objForm))
            {
                if (gobjfrmPreferences == null)
                {
                    gobjfrmPreferences = new frmPreferences();
                    gobjfrmPreferences.Owner = this;
                    gobjfrmPreferences.ShowInTaskbar = false;
                    gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmPreferences.Show();
                }
                else
                {
                    // A closed preferences window is disposed, so it is replaced by a new instance
                    // rather than shown again.
                    if (gobjfrmPreferences.IsDisposed)
                    {
                        gobjfrmPreferences = new frmPreferences();
                        gobjfrmPreferences.Owner = this;
                        gobjfrmPreferences.ShowInTaskbar = false;
                        gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmPreferences.Show();
                    }
                    else
                    {
                        gobjfrmPreferences.Show();
                    }
                }

            }
        }

        /// <summary>
        /// Opens the caption window for a registered market watch that is the active MDI child.
        /// </summary>
        public void mnuRenameScreen_Click(System.Object sender, System.EventArgs e)
        {
            Form objForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objForm))
            {
                // A live caption window that already exists is neither shown nor activated again;
                // only a missing or disposed one leads to a new window.
                if (gobjfrmCaption == null || gobjfrmCaption.IsDisposed)
                {
                    gobjfrmCaption = new frmCaption();
                    gobjfrmCaption.Owner = this;
                    gobjfrmCaption.ShowInTaskbar = false;
                    gobjfrmCaption.Show();
                }

            }
        }
        /// <summary>
        /// Recomputes the connection menu items each time the menu drops down, so they match the
        /// socket states at that moment.
        /// </summary>
        private void mnuAccess_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // Reconnect is offered only while the order socket is in any state other than
                // Connected.
                if (mobjSocketLayer.mobjMartixSock.State != BNCSOrsSocket.WinsockStates.Connected)
                {
                    mnuReconnect.Enabled = true;
                }
                else
                {
                    mnuReconnect.Enabled = false;
                }
                // The streamer item is changed only in the SendTCP and HttpMartixNChennai
                // broadcast modes; in other modes it keeps whatever state it had.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.SendTCP || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.HttpMartixNChennai)
                {
                    // A missing broadcast object, a missing socket or a socket not yet Connected
                    // all count as disconnected and give the "Reconnect Streamer" text.
                    if (mobjSelectiveBcast == null || mobjSelectiveBcast.mobjSelectiveSock == null || mobjSelectiveBcast.mobjSelectiveSock.State != BNCSOrsSocket.WinsockStates.Connected)
                    {
                        // This reads mnuReconnect after it was set above, so the streamer item is
                        // enabled only while the order socket is connected. For example, order
                        // socket connected and streamer down gives an enabled "Reconnect
                        // Streamer"; both down gives it disabled.
                        if (clsMain.gobjFrmMdi.mnuReconnect.Enabled)
                        {
                            clsMain.gobjFrmMdi.mnuDisconnectReconnectStreamer.Enabled = false;
                            clsMain.gobjFrmMdi.mnuDisconnectReconnectStreamer.Text = "Reconnect Streamer";
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.mnuDisconnectReconnectStreamer.Enabled = true;
                            clsMain.gobjFrmMdi.mnuDisconnectReconnectStreamer.Text = "Reconnect Streamer";
                        }
                    }
                    else
                    {
                        if (clsMain.gobjFrmMdi.mnuReconnect.Enabled)
                        {
                            clsMain.gobjFrmMdi.mnuDisconnectReconnectStreamer.Enabled = false;
                            clsMain.gobjFrmMdi.mnuDisconnectReconnectStreamer.Text = "Disconnect Streamer";
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.mnuDisconnectReconnectStreamer.Enabled = true;
                            clsMain.gobjFrmMdi.mnuDisconnectReconnectStreamer.Text = "Disconnect Streamer";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the menu still opens, with whatever item states were
                // set before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UiLogger, "frmMDI", "mnuAccess_DropDownOpening", ex, string.Empty, clsConstantsEnums.EnumCriticality.Default, clsConstantsEnums.EnumRespOutputColor.Default, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }
        /// <summary>
        /// Opens the OMS trade allocation window. When the active MDI child is a blotter it is
        /// seeded with that blotter's selected row; otherwise it is seeded with a newly constructed
        /// BlotterSnapShot.
        /// </summary>
        private void mnuOMSTradeAllocation_Click(System.Object sender, System.EventArgs e)
        {
            Form objForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            BlotterSnapShot oOrderSnapShot = new BlotterSnapShot();
            // The null check on the active child lets this handler run with no MDI child open.
            if (objForm != null && objForm.GetType() == typeof(frmBlotter))
            {
                oOrderSnapShot = gobjfrmBlotter.GetBlotterSnapShot();
            }
            if (gobjfrmOITradeAllocation == null)
            {
                gobjfrmOITradeAllocation = new frmOITradeAllocation(mobjSocketLayer);
                gobjfrmOITradeAllocation.Owner = this;
                gobjfrmOITradeAllocation.StartPosition = FormStartPosition.CenterScreen;
                // The OIB id is compared as text, so only a non-zero id replaces Oinumber; for
                // example, an id of 125 sets it to "125". On a reused window, an id of 0 leaves
                // the earlier Oinumber in place.
                if (oOrderSnapShot.OIB_ID.ToString() != "0")
                {
                    gobjfrmOITradeAllocation.Oinumber = oOrderSnapShot.OIB_ID.ToString();
                }
                gobjfrmOITradeAllocation.ShowInTaskbar = false;
                gobjfrmOITradeAllocation.Show();
                // SetData runs after Show on both paths, so the snapshot is applied to a window
                // that is already visible.
                gobjfrmOITradeAllocation.SetData(oOrderSnapShot);
            }
            else
            {
                if (oOrderSnapShot.OIB_ID.ToString() != "0")
                {
                    gobjfrmOITradeAllocation.Oinumber = oOrderSnapShot.OIB_ID.ToString();
                }
                SettingsManager.SetFormPosition(gobjfrmOITradeAllocation, clsConstantsEnums.EnumFormPosition.Default);
                gobjfrmOITradeAllocation.Show();
                gobjfrmOITradeAllocation.Focus();
                gobjfrmOITradeAllocation.SetData(oOrderSnapShot);
            }
        }

    }
}
