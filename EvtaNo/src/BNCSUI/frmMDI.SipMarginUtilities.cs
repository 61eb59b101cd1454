/*
 * Part of the main MDI window: it opens and reuses the tool windows behind the SIP, margin,
 * projection, cover order, open position, snap quote and open interest menus, and it shows margin
 * replies that arrive from the socket layer. Each tool window is held in a field of this form. A
 * handler checks that field for null, disposed or hidden state, then either closes and rebuilds
 * the window or brings the existing one forward. New windows receive the shared socket layer
 * objects, are owned by the MDI form so they stay above it, and are then shown and focused. The
 * market watch menus first read the current row of the active market watch child and pass that
 * snapshot on. All methods here except EnableDisableSipMenus catch exceptions and log them instead
 * of letting them reach the message loop.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	///<summary> 
	///Class To Show Main MDI Window
	///</summary>
	public partial class frmMDI : Form
    {
        #region Menu Events

        private void mnuStockDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // A stock details window that is still alive is asked to close itself before a new
                // one is considered.
                if (gobjfrmStockDetails != null && !gobjfrmStockDetails.IsDisposed)
                {
                    gobjfrmStockDetails.CloseForm();
                }

                // A new window is built only if the reference is null at this point. An instance
                // that is still referenced after CloseForm is not replaced, and then the click
                // shows nothing new.
                if (gobjfrmStockDetails == null)
                {
                    // The shared socket layer is handed to the window so it can send and receive
                    // its own requests.
                    gobjfrmStockDetails = new frmStockDetails(mobjSocketLayer);
                    gobjfrmStockDetails.Owner = this;
                    gobjfrmStockDetails.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmStockDetails.Show();
                    gobjfrmStockDetails.Focus();
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "mnuStockDetails_Click", Ex, string.Empty);
            }
        }

        private void mnuCreateSIP_Click(object sender, EventArgs e)
        {
            try
            {
                // The whole SIP entry path does nothing unless DIY SIP is allowed for this
                // session.
                if (clsVariables.gblnDIYSIPAllow)
                {
                    // An existing live request form is reused instead of being rebuilt, so any
                    // input already in it is kept.
                    if (gobjfrmSipRequest != null && !gobjfrmSipRequest.IsDisposed)
                    {
                        // While the SIP screen is not marked hidden, the existing form is taken to
                        // be on screen already, and the click is ignored.
                        if (!clsBALCommon.gobjclsSipOrders.gbSIPScreenHidden)
                        {
                            return;
                        }
                        else
                        {
                            // A hidden form already in stock or quick SIP mode is left as it is.
                            // For example, a hidden QuickSIP form stays hidden and stays QuickSIP,
                            // while a hidden form in any other mode is switched to StockSIP and
                            // shown.
                            if (gobjfrmSipRequest.SIPType == clsConstantsEnums.EnumSIPRequestType.StockSIP || gobjfrmSipRequest.SIPType == clsConstantsEnums.EnumSIPRequestType.QuickSIP)
                            {
                                return;
                            }
                            gobjfrmSipRequest.SIPType = clsConstantsEnums.EnumSIPRequestType.StockSIP;
                            gobjfrmSipRequest.Show();
                            // Focus is set through SetFocus with the mode, not plain Focus, so the
                            // form can pick the control that fits that SIP type.
                            gobjfrmSipRequest.SetFocus(clsConstantsEnums.EnumSIPRequestType.StockSIP);
                        }
                    }
                    else
                    {
                        // With no live form, a fresh one is created in StockSIP mode and centred
                        // on its parent, which is the MDI form.
                        gobjfrmSipRequest = new frmSIPRequest(mobjSocketLayer);
                        gobjfrmSipRequest.Owner = clsMain.gobjFrmMdi;
                        gobjfrmSipRequest.StartPosition = FormStartPosition.CenterParent;
                        gobjfrmSipRequest.SIPType = clsConstantsEnums.EnumSIPRequestType.StockSIP;
                        gobjfrmSipRequest.Show();
                        gobjfrmSipRequest.SetFocus(clsConstantsEnums.EnumSIPRequestType.StockSIP);
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "mnuCreateSIP_Click", Ex, string.Empty);
            }
        }

        private void mnuSIPReqBook_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.gblnDIYSIPAllow)
                {
                    if (gobjfrmSipRequestBook != null && !gobjfrmSipRequestBook.IsDisposed)
                    {
                        // A live request book is closed and its reference dropped, so every click
                        // builds a new book form.
                        gobjfrmSipRequestBook.Close();
                        gobjfrmSipRequestBook = null;
                    }
                    if (gobjfrmSipRequestBook == null)
                    {
                        gobjfrmSipRequestBook = new frmSIPRequestBook(mobjSocketLayer);
                        gobjfrmSipRequestBook.Owner = clsMain.gobjFrmMdi;
                        // The book form reuses the SIP type property with the SIPRequestBook value
                        // so it knows it is acting as a request book.
                        gobjfrmSipRequestBook.SIPType = clsConstantsEnums.EnumSIPRequestType.SIPRequestBook;
                        gobjfrmSipRequestBook.Show();
                        gobjfrmSipRequestBook.Focus();
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "mnuSIPReqBook_Click", Ex, string.Empty);
            }
        }

        /// <summary>
        /// Opens the request details window for the given parameters and type. SipParameters goes
        /// by reference into the window's constructor, so that window works on the caller's
        /// variable.
        /// </summary>
        public void LoadSIPRequestDetails(ref SIPParameters SipParameters, clsConstantsEnums.EnumSIPRequestType SIPType)
        {
            try
            {
                // An alive details window is unloaded first. A window that is still referenced but
                // not visible is unloaded as well, so a hidden leftover is not reused.
                if (gobjfrmSipRequestDetails != null && !gobjfrmSipRequestDetails.IsDisposed)
                {
                    gobjfrmSipRequestDetails.UnloadForm();
                }
                if (gobjfrmSipRequestDetails != null && !gobjfrmSipRequestDetails.Visible)
                {
                    gobjfrmSipRequestDetails.UnloadForm();
                }
                // A new details window is built only when the reference is null after those unload
                // calls.
                if (gobjfrmSipRequestDetails == null)
                {
                    gobjfrmSipRequestDetails = new frmSIPRequestDetails(mobjSocketLayer, ref SipParameters);
                    gobjfrmSipRequestDetails.Owner = clsMain.gobjFrmMdi;
                    // if type of order is order history, trail id is passed as reference to this form
                    if (SIPType == clsConstantsEnums.EnumSIPRequestType.OrderHistory)
                    {
                        // Trail data is copied only when the request orders window exists.
                        // Otherwise the details window opens in order history mode without a trail
                        // ID or date.
                        if (gobjfrmSipRequestOrders != null)
                        { 
                            gobjfrmSipRequestDetails.TrailID = gobjfrmSipRequestOrders.TrailID;
                            gobjfrmSipRequestDetails.TrailDate = gobjfrmSipRequestOrders.TrailDate;
                        }
                        
                    }
                    // The type is set before Show so the window already has it when it first
                    // appears.
                    gobjfrmSipRequestDetails.SIPType = SIPType;
                    gobjfrmSipRequestDetails.Show();
                    gobjfrmSipRequestDetails.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "LoadSipRequestDetails", ex, string.Empty);
            }
        }

        /// <summary>
        /// Opens the SIP request window prefilled from sipParam, which goes by reference into the
        /// constructor, in the mode chosen by the caller.
        /// </summary>
        public void LoadSIPRequest(ref SIPParameters sipParam, clsConstantsEnums.EnumSIPRequestType SIPType)
        {
            try
            {
                // Any live request window is unloaded first, so a call from another screen starts
                // a fresh request form.
                if (gobjfrmSipRequest != null && !gobjfrmSipRequest.IsDisposed)
                {
                    gobjfrmSipRequest.UnloadForm();
                }

                // Creation runs only if the field is null after UnloadForm. Otherwise the existing
                // form keeps its own parameters.
                if (gobjfrmSipRequest == null)
                {
                    gobjfrmSipRequest = new frmSIPRequest(ref sipParam, mobjSocketLayer);
                    gobjfrmSipRequest.Owner = clsMain.gobjFrmMdi;
                    gobjfrmSipRequest.SIPType = SIPType;
                    gobjfrmSipRequest.Show();
                    gobjfrmSipRequest.SetFocus(SIPType);
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "LoadSIPRequest", Ex, string.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Shows or hides the three SIP menu entries together, so they can't get out of step.
        /// </summary>
        public void EnableDisableSipMenus(bool value)
        {
            mnuEquitySIP.Visible = value;
            mnuSIPStockList.Visible = value;
            mnuQuickSIP.Visible = value;
        }
        #region Socket Events

        /// <summary>
        /// Handles a margin reply from the socket layer. The raw bytes are mapped onto the
        /// interactive margin response structure and shown in the margin window.
        /// </summary>
        void mobjSocketLayer_AT_MARGINPLUS_KYM_RESP_Received(byte[] data)
        {
            try
            {
                // Socket data can arrive on a thread other than the UI thread. The call is
                // marshalled onto the UI thread with the same data, and the return keeps the body
                // from running twice.
                if (InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_AT_MARGINPLUS_KYM_RESP_Received), new object[] { data });
                    return;
                }
                var objMarginResp = new InteractiveStructure.INT_ORDER_MARGIN_RESP();
                // The byte array is converted to the response structure type taken from the
                // instance made just above.
                objMarginResp = (InteractiveStructure.INT_ORDER_MARGIN_RESP)clsBALCommon.ConvertByteTOStructure(data, objMarginResp.GetType());
                // Twiddle is called before any field is read, so the values below come from the
                // structure as Twiddle leaves it.
                objMarginResp.Twiddle();
                // Replies are only shown when the session flag for TCP margin requests is set.
                // Otherwise the reply is parsed and then dropped.
                if (clsVariables.CovTcpMarginRequest)
                {
                    double loRequiredRequestMargin = objMarginResp.Requiredmargin;
                    double loOldMargin = objMarginResp.OldMargin;
                    double loNewMargin = objMarginResp.NewMargin;
                    double loTotalRequiredRequestM2M = objMarginResp.RequiredM2M;
                    double loTotalRequiredHold = objMarginResp.RequiredTotalHold;

                    // An ErrorId of zero means success, and the five values go to the margin
                    // window. Any other ID shows the server's error message text in an error box.
                    if (objMarginResp.IntRespHeader.ErrorId == 0)
                    {
                        // ShowFormMargin must run before DispalyData because it sets gobjfrmMargin
                        // to a freshly created window.
                        ShowFormMargin();
                        gobjfrmMargin.DispalyData(loRequiredRequestMargin, loOldMargin, loNewMargin, loTotalRequiredRequestM2M, loTotalRequiredHold);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.getString(objMarginResp.ErrorMessage), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "mobjSocketLayer_AT_MARGINPLUS_KYM_RESP_Received", Ex, string.Empty);
            }
        }
        #endregion


        /// <summary>
        /// Shows the margin window. It is used by the margin reply handler right before that
        /// handler fills in the figures.
        /// </summary>
        public void ShowFormMargin()
        {
            try
            {
                // Any existing margin window is closed and dropped, so each call builds a new
                // window and no figures from an earlier reply are left on screen.
                if (gobjfrmMargin != null)
                {
                    gobjfrmMargin.Close();
                    gobjfrmMargin = null;
                }
                if (gobjfrmMargin == null)
                {
                    // The new window is owned by the MDI form and kept out of the taskbar, so it
                    // acts as a child dialog of the main window.
                    gobjfrmMargin = new frmMargin();
                    gobjfrmMargin.Owner = this; 
                    gobjfrmMargin.ShowInTaskbar = false;
                    gobjfrmMargin.Show();
                    gobjfrmMargin.Focus();
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmMargin, clsConstantsEnums.EnumFormPosition.Centre);
                    gobjfrmMargin.Activate();
                    gobjfrmMargin.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "ShowFormMargin", ex, string.Empty);
            }
        }

        private void mnuCashProjection_Click(object sender, EventArgs e)
        {
            try
            {
                // The cash projection window is built once. Later clicks re-centre and activate
                // the same instance instead of creating another one.
                if (gobjfrmCashProjection == null)
                {
                    gobjfrmCashProjection = new frmCashProjection(mobjSocketLayer);
                    gobjfrmCashProjection.Owner = this;
                    gobjfrmCashProjection.ShowInTaskbar = false;
                    // The caption carries the current client ID, read when the window is created.
                    gobjfrmCashProjection.Text = "Cash Projection for Client : " + clsVariables.gstrClientId;
                    gobjfrmCashProjection.StartPosition = FormStartPosition.CenterParent;
                    gobjfrmCashProjection.Show();
                    gobjfrmCashProjection.Focus();
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmCashProjection, clsConstantsEnums.EnumFormPosition.Centre);
                    gobjfrmCashProjection.Activate();
                    gobjfrmCashProjection.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "mnuCashProjection_Click", ex, string.Empty);
            }
        }

        private void mnuShareProjection_Click(object sender, EventArgs e)
        {
            try
            {
                // A share projection window that is no longer visible is forgotten, so the next
                // step builds a new one.
                if (gobjfrmShareProjection != null && !gobjfrmShareProjection.Visible)
                {
                    gobjfrmShareProjection = null;
                }
                if (gobjfrmShareProjection == null)
                {
                    gobjfrmShareProjection = new frmShareProjection(mobjSocketLayer);
                    gobjfrmShareProjection.Owner = this;
                    gobjfrmShareProjection.ShowInTaskbar = false;
                    gobjfrmShareProjection.Text = "Share Projection for Client : " + clsVariables.gstrClientId;
                    gobjfrmShareProjection.StartPosition = FormStartPosition.CenterParent;
                    gobjfrmShareProjection.Show();
                    gobjfrmShareProjection.Focus();
                }
                else
                {
                    // A visible window is moved back to the centre and activated instead of being
                    // rebuilt.
                    SettingsManager.SetFormPosition(gobjfrmShareProjection, clsConstantsEnums.EnumFormPosition.Centre);
                    gobjfrmShareProjection.Activate();
                    gobjfrmShareProjection.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "mnuShareProjection_Click", ex, string.Empty);
            }
        }

        private void mnuCoverOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // The active MDI child decides whether the cover order window opens prefilled from
                // a market watch row.
                var objFrm = clsMain.gobjFrmMdi.ActiveMdiChild;
                MarketWatchSnapShot strSnapQuote = default(MarketWatchSnapShot);
                bool lblnMarektWatchFocused = false;

                if (objFrm != null && objFrm.GetType() == typeof(frmMarketWatch))
                {
                    objFrm.Focus();
                    // Only market watch windows that are registered in the shared collection are
                    // read. Any other market watch child is treated as if no market watch had
                    // focus.
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objFrm))
                    {
                        strSnapQuote = ((frmMarketWatch)objFrm).mwControl1.GetDetailsOfCurrentRow();
                        lblnMarektWatchFocused = true;
                        // A row with market type SS is a spread contract. Cover orders are refused
                        // for it before any window is opened or changed.
                        if ("SS".Equals(strSnapQuote.MktType))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Cover Product not allowed for Spread Contracts.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }
                // A disposed cover order window is dropped so that a new one is built.
                if (gobjfrmCoverOrders != null && gobjfrmCoverOrders.IsDisposed)
                {
                    gobjfrmCoverOrders = null;
                }
                if (gobjfrmCoverOrders == null)
                {
                    // The exchange of the selected row is stored in the shared variable before the
                    // form is constructed, and it is cleared when there is no market watch row, so
                    // no exchange from an earlier click is left behind.
                    if (lblnMarektWatchFocused)
                    {
                        clsVariables.exchFrmMktWatch = strSnapQuote.ExchID;
                    }
                    else
                        clsVariables.exchFrmMktWatch = string.Empty;
                    gobjfrmCoverOrders = new frmCoverOrders(mobjSocketLayer);
                    gobjfrmCoverOrders.Owner = clsMain.gobjFrmMdi;
                    gobjfrmCoverOrders.ShowInTaskbar = false;
                    gobjfrmCoverOrders.Show();
                    // After Show the exchange is set again, and the row snapshot is passed in so
                    // the form opens with that contract filled in.
                    if (lblnMarektWatchFocused)
                    {
                        clsVariables.exchFrmMktWatch = strSnapQuote.ExchID;                        
                        gobjfrmCoverOrders.GetQuerySnapShot(strSnapQuote);
                    }
                    else
                        clsVariables.exchFrmMktWatch = string.Empty;
                    gobjfrmCoverOrders.Focus();
                }
                else
                {
                    // An existing cover order window gets the new row's exchange and snapshot
                    // before it is brought forward. If no market watch row is selected, only the
                    // exchange variable is cleared.
                    if (lblnMarektWatchFocused)
                    {
                        clsVariables.exchFrmMktWatch = strSnapQuote.ExchID;
                        gobjfrmCoverOrders.GetQuerySnapShot(strSnapQuote);
                    }
                    else
                        clsVariables.exchFrmMktWatch = string.Empty;
                    
                    gobjfrmCoverOrders.Activate();
                    gobjfrmCoverOrders.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "mnuCoverOrder_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical);
            }
        }

        private void mnuOpenPositions_Click(object sender, EventArgs e)
        {
            try
            {
                // Open positions are only offered when the AFI flag is false. Otherwise the click
                // does nothing.
                if (!clsVariables.gstrAFI)
                {
                    // A missing or disposed window is rebuilt with the order socket, broadcast
                    // socket and streamer broadcast objects. A live one is shown and focused
                    // again, even if it was hidden.
                    if (gobjfrmOpenPositions == null || gobjfrmOpenPositions.IsDisposed)
                    {
                        gobjfrmOpenPositions = new frmOpenPositions(mobjSocketLayer, mobjBcastSocketLayer, mobjStreamerBCast);
                        gobjfrmOpenPositions.Owner = clsMain.gobjFrmMdi;
                        gobjfrmOpenPositions.ShowInTaskbar = false;
                        gobjfrmOpenPositions.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmOpenPositions.Show();
                        gobjfrmOpenPositions.Focus();
                    }
                    else
                    {
                        gobjfrmOpenPositions.Show();
                        gobjfrmOpenPositions.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "mnuOpenPositions_Click", ex, string.Empty);
            }
        }

        private void mnuSnapQuote_Click(object sender, EventArgs e)
        {
            try
            {
                var objFrm = clsMain.gobjFrmMdi.ActiveMdiChild;
                // Snap quote is blocked entirely when the AFI flag is set.
                if (!clsVariables.gstrAFI)
                {                    

                    if (objFrm != null && objFrm.GetType() == typeof(frmMarketWatch) && clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objFrm))
                    {
                        ((frmMarketWatch)objFrm).mwControl1.GetDetailsOfCurrentRow();
                    }
                    // When the active child is the market by price window, the check below uses
                    // the gobjfrmMktByPrice field, not the active child object.
                    if (objFrm != null && objFrm.GetType() == typeof(frmMktByPrice))
                    {
                        // A snap quote may not open while market by price is visible. The user is
                        // told, and nothing else changes.
                        if (gobjfrmMktByPrice.Visible)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Snap quote cannot be loaded when market by price is loaded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // An alive snap quote window is asked to close itself, and one that is
                        // still referenced but hidden is closed outright, before a new one is
                        // considered.
                        if (gobjfrmSnapQuote != null && !gobjfrmSnapQuote.IsDisposed)
                        {
                            gobjfrmSnapQuote.CloseForm();
                        }

                        if (gobjfrmSnapQuote != null && !gobjfrmSnapQuote.Visible)
                        {
                            gobjfrmSnapQuote.Close();
                        }
                        // A new snap quote window is created only if the field is null after those
                        // calls.
                        if (gobjfrmSnapQuote == null)
                        {
                            gobjfrmSnapQuote = new frmSnapQuote(mobjSocketLayer, mobjBcastSocketLayer);
                            gobjfrmSnapQuote.Owner = this;
                            gobjfrmSnapQuote.ShowInTaskbar = false;
                            gobjfrmSnapQuote.StartPosition = FormStartPosition.CenterScreen;
                            gobjfrmSnapQuote.Show();
                            gobjfrmSnapQuote.Focus();
                        }
                    }
                    else
                    {
                        // For every other active child, or none, the same close and rebuild
                        // sequence runs without the market by price check.
                        if (gobjfrmSnapQuote != null && !gobjfrmSnapQuote.IsDisposed)
                        {
                            gobjfrmSnapQuote.CloseForm();
                        }

                        if (gobjfrmSnapQuote != null && !gobjfrmSnapQuote.Visible)
                        {
                            gobjfrmSnapQuote.Close();
                        }
                        if (gobjfrmSnapQuote == null)
                        {
                            gobjfrmSnapQuote = new frmSnapQuote(mobjSocketLayer, mobjBcastSocketLayer);
                            gobjfrmSnapQuote.Owner = this;
                            gobjfrmSnapQuote.ShowInTaskbar = false;
                            gobjfrmSnapQuote.StartPosition = FormStartPosition.CenterScreen;
                            gobjfrmSnapQuote.Show();
                            gobjfrmSnapQuote.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "mnuSnapQuote_Click", ex, string.Empty);
            }
        }

        private void mnuOpenInterestQuery_Click(object sender, EventArgs e)
        {
            try
            {
                var objFrm = clsMain.gobjFrmMdi.ActiveMdiChild;
                // With no active MDI child, the open interest window opens with no snapshot. See
                // the last branch.
                if (clsMain.gobjFrmMdi.ActiveMdiChild != null)
                {

                    if (objFrm.GetType() == typeof(frmMarketWatch))
                    {
                        // An unregistered market watch child falls through, and nothing is opened.
                        if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objFrm))
                        {
                            MarketWatchSnapShot strSnapQuote = ((frmMarketWatch)objFrm).mwControl1.GetDetailsOfCurrentRow();
                            // Equity rows are replaced with an empty snapshot, so for example an
                            // EQUITY row opens the query window without any contract filled in.
                            if (strSnapQuote.InstrumentType == "EQUITY")
                            {
                                strSnapQuote = new MarketWatchSnapShot();
                            }
                            // Any existing window is unloaded first. A new one is created only if
                            // the field is null after that.
                            if (gobjfrmCurrencyConvert != null)
                            {
                                gobjfrmCurrencyConvert.UnloadForm();
                            }
                            if (gobjfrmCurrencyConvert == null)
                            {
                                // The conversion window is reused for open interest queries. The
                                // flag is set before construction, and the caption is loaded from
                                // the open interest resource string.
                                clsVariables.giCurrConvertFlag = 3;
                                gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                                gobjfrmCurrencyConvert.Owner = this;
                                gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                                gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_OpenInterestQuery");
                                gobjfrmCurrencyConvert.Show();
                            }

                            // The snapshot is passed only when it names a security. This excludes
                            // the empty snapshot made for equity rows and rows with no security
                            // ID.
                            if (strSnapQuote.SecurityID != string.Empty && strSnapQuote.SecurityID != null)
                            {
                                gobjfrmCurrencyConvert.GetQuerySnapShot(strSnapQuote);
                            }
                        }
                    }
                    else
                    {
                        // For any active child that is not a market watch, the window opens with
                        // no snapshot passed in.
                        if (gobjfrmCurrencyConvert != null)
                        {
                            gobjfrmCurrencyConvert.UnloadForm();
                        }
                        if (gobjfrmCurrencyConvert == null)
                        {
                            clsVariables.giCurrConvertFlag = 3;
                            gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                            gobjfrmCurrencyConvert.Owner = this;
                            gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                            gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_OpenInterestQuery");
                            gobjfrmCurrencyConvert.Show();
                        }
                    }
                    
                }
                else
                {
                    // Same steps as above for the case where no MDI child is active.
                    if (gobjfrmCurrencyConvert != null)
                    {
                        gobjfrmCurrencyConvert.UnloadForm();
                    }
                    if (gobjfrmCurrencyConvert == null)
                    {
                        clsVariables.giCurrConvertFlag = 3;
                        gobjfrmCurrencyConvert = new frmCurrencyConvert(mobjSocketLayer);
                        gobjfrmCurrencyConvert.Owner = this;
                        gobjfrmCurrencyConvert.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmCurrencyConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_OpenInterestQuery");
                        gobjfrmCurrencyConvert.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMDI", "mnuOpenInterestQuery_Click", ex, string.Empty);
            }
        }

    }
}
