/*
 * Handles a selective-broadcast error response and opens child windows from the main MDI form's
 * menus: the security detail window, three market websites, portfolio summary, and the
 * offer-to-buy windows (offer list, demat balance, order book query and order entry). Most open
 * handlers follow one pattern. They close any instance held in a form field, drop the reference
 * once it is no longer visible, then build a new form with the shared socket layer, set its owner
 * and taskbar flag, and show it. The offer handlers check which form has focus; when it is the
 * offer list, its snapshot's company and offer type prefill the next window. Global flags in
 * clsVariables are set before a form is constructed or shown and reset afterwards, so the order of
 * those statements matters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.BcastLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {


        #region Selective Error Response

        /// <summary>
        /// Receives a raw error-response packet, which can arrive on a thread other than the UI
        /// thread.
        /// </summary>
        private void mobjSelectiveBcast_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                // Re-enters this handler on the UI thread with the same bytes, then returns so the
                // body runs only once, on the UI thread.
                this.Invoke(new DelegateForCrossThrading(mobjSelectiveBcast_TC_INT_ERROR_RSP_Received), new object[] { data });
                return;
            }
            try
            {
                InteractiveStructure.INT_ERRORRESPONCESEND lobjErrorResonse = new InteractiveStructure.INT_ERRORRESPONCESEND();
                lobjErrorResonse = StructureFactory<InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                // Twiddle runs on the structure returned by GetStructure before any of its fields
                // are read.
                lobjErrorResonse.Twiddle();
                // A message box is shown only when the system messages window field is null;
                // otherwise the error is only logged below.
                if (clsMain.gobjFrmMdi.gobjfrmSystemMessages == null)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(lobjErrorResonse.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Logged on every response, whether or not a message box was shown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, this.ToString(), "Selective Error response:" + lobjErrorResonse.ErrorMessage);

                // For ErrorId 98, ForcefulExit is set before the selective connection is closed,
                // so the flag is already true while CloseConnection runs.
                if (lobjErrorResonse.IntRespHeader.ErrorId == 98)
                {
                    clsBALCommon.gobjclsVariable.ForcefulExit = true;
                    mobjSelectiveBcast.CloseConnection(true);
                }

            }
            catch (Exception ex)
            {
                // Parse or display failures are logged and swallowed; because the body runs
                // through Invoke, the broadcast thread sees no exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "mobjSelectiveBcast_TC_INT_ERROR_RSP_Received", ex);
            }
        }

        #endregion

        #region frmSecurityDetail

        /// <summary>
        /// Keeps one security detail window in a field on clsMain.gobjFrmMdi. A new form is built
        /// only when that field is null or disposed. Otherwise the existing window is just re-owned
        /// and activated, and the passed instrument values are not applied to it.
        /// </summary>
        public void ShowSecDtlForm(string symbol, string expDate, string strikePrice, string optType, string instrumentType)
        {
            if (clsMain.gobjFrmMdi.gobjfrmSecDtl == null || clsMain.gobjFrmMdi.gobjfrmSecDtl.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmSecDtl = new frmSecDet(mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmSecDtl.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecDtl.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSecDtl._Inst = instrumentType;

                // For "EQUITY" only the instrument type is set; strike price, expiry and option
                // type are left at the form's defaults.
                if (instrumentType != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecDtl._StrikePrice = strikePrice;
                    clsMain.gobjFrmMdi.gobjfrmSecDtl._ExpiryDate = expDate;
                    clsMain.gobjFrmMdi.gobjfrmSecDtl._OptType = optType;
                }

                clsMain.gobjFrmMdi.gobjfrmSecDtl.Show();
                // Once the detail window is shown, an open alerts window (non-null field) is
                // closed.
                if (clsMain.gobjFrmMdi.gobjfrmAlerts != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmAlerts.Close();
                }
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmSecDtl.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecDtl.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSecDtl.Activate();
            }
        }
        #endregion

        #region Menu Events

        /// <summary>
        /// Opens the site with the shell's default handler; a failure to start it, such as no
        /// registered browser, is logged rather than shown.
        /// </summary>
        private void mnuNSEIndia_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.nseindia.com/");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "mnuNSEIndia_Click", ex);
            }
        }

        /// <summary>
        /// Any live portfolio window is unloaded and its reference cleared, so each click opens a
        /// fresh, centred instance. If the field holds a disposed form, it is neither unloaded nor
        /// replaced, and no window opens.
        /// </summary>
        private void mnuPortfolioSummary_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmPortfolioInterface != null && gobjfrmPortfolioInterface.IsDisposed != true)
                {
                    gobjfrmPortfolioInterface.UnloadForm();
                    gobjfrmPortfolioInterface = null;
                }
                if (gobjfrmPortfolioInterface == null)
                {
                    gobjfrmPortfolioInterface = new frmPortfolioInterface(mobjSocketLayer);
                    gobjfrmPortfolioInterface.Owner = (clsMain.gobjFrmMdi);
                    gobjfrmPortfolioInterface.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmPortfolioInterface.Show();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "mnuPortfolioSummary_Click", ex);
            }

        }

        /// <summary>
        /// Same shell launch and logging as the other website items.
        /// </summary>
        private void mnuBSEIndia_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.bseindia.com/");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "mnuBSEIndia_Click", ex);
            }
        }

        /// <summary>
        /// Same shell launch and logging as the other website items.
        /// </summary>
        private void mnuSEBIIndia_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.sebi.gov.in/sebiweb/");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "mnuSEBIIndia_Click", ex);
            }
        }

        #endregion

        #region OFFER 10-10-2018
        private void mnuOfferList_Click(object sender, EventArgs e)
        {
            try
            {
                // && binds tighter than ||, so access is granted when the user type equals the
                // operator constant and a client id is set, or when the user type is 'T'
                // regardless of client id. For example, an operator with an empty client id gets
                // nothing, while a 'T' user with no client id passes.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                    && clsVariables.gstrClientId != string.Empty && clsVariables.gstrClientId != null
                    || clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // When isOTBLoaded is set, the form is closed without a null check and the
                    // field is not cleared in this branch. A new list is therefore created below
                    // only if the field is already null by then.
                    if (clsVariables.isOTBLoaded)
                    {
                        gobjfrmOfferToBuy.Close();
                    }
                    else
                    {
                        // Closing a shown modeless form disposes and hides it, so the next check
                        // sees Visible false and clears the reference.
                        if (gobjfrmOfferToBuy != null && gobjfrmOfferToBuy.IsDisposed != true)
                        {
                            gobjfrmOfferToBuy.Close();
                        }
                        if (gobjfrmOfferToBuy != null && !gobjfrmOfferToBuy.Visible)
                        {
                            gobjfrmOfferToBuy = null;
                        }
                    }

                    if (gobjfrmOfferToBuy == null)
                    {
                        gobjfrmOfferToBuy = new frmOfferToBuy(mobjSocketLayer);
                        gobjfrmOfferToBuy.Owner = this;
                        gobjfrmOfferToBuy.ShowInTaskbar = false;
                        gobjfrmOfferToBuy.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmOfferToBuy.Show();
                        // The loaded flag is set only after Show succeeds, so a failed
                        // construction leaves it false.
                        clsVariables.isOTBLoaded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "mnuOfferList_Click", ex);
            }
        }

        /// <summary>
        /// Same close, clear and recreate pattern as the other windows, using the form's own
        /// CloseForm.
        /// </summary>
        private void mnuOtbDemat_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmDematBalance != null && !gobjfrmDematBalance.IsDisposed)
                {
                    gobjfrmDematBalance.CloseForm();
                }
                if (gobjfrmDematBalance != null && !gobjfrmDematBalance.Visible)
                {
                    gobjfrmDematBalance = null;
                }
                if (gobjfrmDematBalance == null)
                {
                    gobjfrmDematBalance = new frmDematBalance(mobjSocketLayer);
                    gobjfrmDematBalance.Owner = clsMain.gobjFrmMdi;
                    gobjfrmDematBalance.StartPosition = FormStartPosition.CenterScreen;
                    // Set before Show and not reset in this handler, so it stays true after the
                    // demat window opens.
                    clsVariables.gblnDematFromBuyBack = true;
                    gobjfrmDematBalance.Show();
                    gobjfrmDematBalance.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "mnuOtbDemat_Click", ex);
            }
        }

        /// <summary>
        ///     If OrderBook is open then close
        ///         If QueryForm is open then close the QueryForm
        ///         If the offer list is active with a selected offer
        ///             Loads frmOfferQuery passing the OfferType and Company
        ///         else
        ///             Loads frmOfferQuery
        /// </summary>
        private void mnuOtbOrderBook_Click(object sender, EventArgs e)
        {
            try
            {
                // Each previous window is closed only when both its loaded flag is set and its
                // field is non-null. A stale field with a false flag is left open.
                if (clsVariables.isOTBBookLoaded && gobjfrmOfferToBuyOrderBook != null)
                {
                    gobjfrmOfferToBuyOrderBook.Close();
                }
                if (clsVariables.isOTBQueryLoaded && gobjfrmOfferToBuyQuery != null)
                {
                    gobjfrmOfferToBuyQuery.Close();
                }

                Form frmActiveChild = null;
                FormCollection allForms = Application.OpenForms;
                // Stops at the first open form that contains focus. The MDI form is excluded so
                // that an owned child window such as the offer list can match.
                for (int i = 0; i < allForms.Count && (frmActiveChild == null); i++)
                {
                    Form frmAct = allForms[i];
                    if (frmAct.ContainsFocus && frmAct != clsMain.gobjFrmMdi)
                    {
                        frmActiveChild = frmAct;
                    }
                }

                if (frmActiveChild == null)
                {
                    // If no form holds focus, for example when focus is on the MDI menu itself,
                    // the active MDI child is used instead.
                    frmActiveChild = clsMain.gobjFrmMdi.ActiveMdiChild;
                }

                // Exact type comparison, so only an frmOfferToBuy instance, not a subclass,
                // selects the prefilled path.
                if (frmActiveChild != null && frmActiveChild.GetType() == typeof(frmOfferToBuy))
                {
                    // The snapshot is read from the gobjfrmOfferToBuy field, not from
                    // frmActiveChild.
                    var lobjOfferOrder = gobjfrmOfferToBuy.GetSnapShot();

                    // With no company selected on the list, this branch opens nothing. Place
                    // order, by contrast, opens a blank entry form in the same case.
                    if (lobjOfferOrder.CompanyName != string.Empty && lobjOfferOrder.CompanyName != null)
                    {
                        // Brackets the open call. A modeless Show returns immediately, so the flag
                        // is true only while the query form is constructed and shown.
                        clsVariables.isQueryLoadedFromList = true;
                        OpenOfferQueryFromList(lobjOfferOrder.CompanyName,
                            lobjOfferOrder.OfferType);
                        clsVariables.isQueryLoadedFromList = false;
                    }
                }
                else
                {
                    // Opened without a company or offer type when the offer list is not the active
                    // form.
                    gobjfrmOfferToBuyQuery = new frmOfferToBuyQuery(mobjSocketLayer);
                    gobjfrmOfferToBuyQuery.Owner = clsMain.gobjFrmMdi;
                    gobjfrmOfferToBuyQuery.ShowInTaskbar = false;
                    gobjfrmOfferToBuyQuery.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "mnuOtbOrderBook_Click", ex);
            }
        }

        /// <summary>
        /// Public entry so other forms can trigger the order book menu action. Since the menu
        /// handler catches its own exceptions, this catch only sees failures outside it.
        /// </summary>
        public void CallOfferQuery(Object sender, EventArgs e)
        {
            try
            {
                mnuOtbOrderBook_Click(sender, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "CallOfferQuery", ex);
            }
        }

        /// <summary>
        /// Public entry that runs the place-order menu action, including its user-type check.
        /// </summary>
        public void CallOfferOrderEntry(Object sender, EventArgs e)
        {
            try
            {
                mnuOtbPlaceOrder_Click(sender, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "CallOfferOrderEntry", ex);
            }
        }


        /// <summary>
        /// Opens order entry prefilled from a demat holding. Any existing entry form is closed
        /// before the Offer Master update check. So when gbIsFtpFile is set, the old form is
        /// already gone and no new one opens.
        /// </summary>
        public void CallOfferOrderEntryFromDemat(string lsCompanyName, string lsOfferType, string lsAvlQty, string lsLTP, string lsClientId, string lsDpName,string lsSett)
        {            
            try
            {
                if (gobjfrmOfferToBuyOrderEntry != null && !gobjfrmOfferToBuyOrderEntry.IsDisposed)
                {
                    gobjfrmOfferToBuyOrderEntry.Close();
                }
                if (gobjfrmOfferToBuyOrderEntry != null && !gobjfrmOfferToBuyOrderEntry.Visible)
                {
                    gobjfrmOfferToBuyOrderEntry = null;
                }

                // Reset on every call, before the early return for an Offer Master update.
                clsVariables.isPayDone = false;
                if (clsVariables.gbIsFtpFile)
                {
                    MessageBox.Show("Offer Master is being updated. Kindly try again later.", "Offer Master Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (gobjfrmOfferToBuyOrderEntry == null)
                {
                    gobjfrmOfferToBuyOrderEntry = new frmOfferToBuyOrderEntry(mobjSocketLayer);
                    // The order type is switched only for the span of construction and Show, and
                    // is set back to 3 after Show below.
                    clsVariables.gnOfferOrderType = 4;//SellFromDemat
                    // Not reset in this method, unlike gnOfferOrderType and
                    // isPlaceOrderLoadedFromList.
                    clsVariables.gblnOfferSellFromDemat = true;
                    clsVariables.isPlaceOrderLoadedFromList = true;
                    gobjfrmOfferToBuyOrderEntry.PropCompanyNameTypeFromList = lsCompanyName;
                    gobjfrmOfferToBuyOrderEntry.PropOfferTypeFromList = lsOfferType;

                    gobjfrmOfferToBuyOrderEntry.PropClientId = lsClientId;
                    gobjfrmOfferToBuyOrderEntry.PropDpDetails = lsDpName;
                    gobjfrmOfferToBuyOrderEntry.PropSett = lsSett;

                    gobjfrmOfferToBuyOrderEntry.PropQty = lsAvlQty;
                    gobjfrmOfferToBuyOrderEntry.PropPrice = lsLTP;
                    // Offer amount is quantity times LTP after trimming both. For example, " 100"
                    // and "25.5" give 2550, stored as the string "2550" in the current culture's
                    // format.
                    gobjfrmOfferToBuyOrderEntry.PropOfferAmt = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(lsAvlQty.Trim()) * clsBALCommon.gobjclsFunction.ConvertToDouble(lsLTP.Trim()));

                    gobjfrmOfferToBuyOrderEntry.Owner = this;
                    gobjfrmOfferToBuyOrderEntry.ShowInTaskbar = false;
                    gobjfrmOfferToBuyOrderEntry.Show();
                    // Restored only on the success path; an exception before this line leaves type
                    // 4 and the list flag set.
                    clsVariables.gnOfferOrderType = 3;//Reset the value to normal order
                    clsVariables.isPlaceOrderLoadedFromList = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "CallOfferOrderEntryFromDemat", ex);
            }
        }

        private void mnuOtbPlaceOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Same access rule as the offer list: operator type with a client id, or user type
                // 'T'.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                   && clsVariables.gstrClientId != string.Empty && clsVariables.gstrClientId != null
                   || clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (gobjfrmOfferToBuyOrderEntry != null && !gobjfrmOfferToBuyOrderEntry.IsDisposed)
                    {
                        gobjfrmOfferToBuyOrderEntry.Close();
                    }
                    if (gobjfrmOfferToBuyOrderEntry != null && !gobjfrmOfferToBuyOrderEntry.Visible)
                    {
                        gobjfrmOfferToBuyOrderEntry = null;
                    }

                    // Same focus search as the order book handler, to decide whether the offer
                    // list is driving this order.
                    Form frmActiveChild = null;
                    FormCollection allForms = Application.OpenForms;
                    for (int i = 0; i < allForms.Count && (frmActiveChild == null); i++)
                    {
                        Form frmAct = allForms[i];
                        if (frmAct.ContainsFocus && frmAct != clsMain.gobjFrmMdi)
                        {
                            frmActiveChild = frmAct;
                        }
                    }

                    if (frmActiveChild == null)
                    {
                        frmActiveChild = clsMain.gobjFrmMdi.ActiveMdiChild;
                    }

                    if (frmActiveChild != null && frmActiveChild.GetType() == typeof(frmOfferToBuy))
                    {
                        // Payment state is cleared before any status or Offer Master check, so it
                        // is reset even when no form opens.
                        clsVariables.isPayDone = false;
                        var lobjOfferOrder = gobjfrmOfferToBuy.GetSnapShot();

                        if (lobjOfferOrder.CompanyName != string.Empty && lobjOfferOrder.CompanyName != null)
                        {
                            // Exact, case-sensitive match on "Enabled"; any other status shows a
                            // warning and opens nothing.
                            if (lobjOfferOrder.OfferStatus == "Enabled")
                            {
                                if (clsVariables.gbIsFtpFile)
                                {
                                    MessageBox.Show("Offer Master is being updated. Kindly try again later.", "Offer Master Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                // Flag is true only while the prefilled entry form is built and
                                // shown, then cleared.
                                clsVariables.isPlaceOrderLoadedFromList = true;
                                OpenOfferOrderEntryFromOfferList(lobjOfferOrder.CompanyName, lobjOfferOrder.OfferType);
                                clsVariables.isPlaceOrderLoadedFromList = false;
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Orders can be placed only on 'Enabled' offer.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (clsVariables.gbIsFtpFile)
                            {
                                MessageBox.Show("Offer Master is being updated. Kindly try again later.", "Offer Master Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            // After the close-and-clear steps above, the field is null unless the
                            // earlier close left the form visible.
                            if (gobjfrmOfferToBuyOrderEntry == null)
                            {
                                clsVariables.gnOfferOrderType = 3;//New order
                                gobjfrmOfferToBuyOrderEntry = new frmOfferToBuyOrderEntry(mobjSocketLayer);
                                gobjfrmOfferToBuyOrderEntry.Owner = this;
                                gobjfrmOfferToBuyOrderEntry.ShowInTaskbar = false;
                                gobjfrmOfferToBuyOrderEntry.Show();
                            }
                        }
                    }
                    else
                    {
                        clsVariables.isPayDone = false;
                        if (clsVariables.gbIsFtpFile)
                        {
                            MessageBox.Show("Offer Master is being updated. Kindly try again later.", "Offer Master Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // Cleared explicitly on the non-list path so the form does not see a value
                        // left over from an earlier prefilled open.
                        clsVariables.isPlaceOrderLoadedFromList = false;
                        if (gobjfrmOfferToBuyOrderEntry == null)
                        {
                            clsVariables.gnOfferOrderType = 3;//New order
                            gobjfrmOfferToBuyOrderEntry = new frmOfferToBuyOrderEntry(mobjSocketLayer);
                            gobjfrmOfferToBuyOrderEntry.Owner = this;
                            gobjfrmOfferToBuyOrderEntry.ShowInTaskbar = false;
                            gobjfrmOfferToBuyOrderEntry.Show();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "mnuOtbPlaceOrder_Click", ex);
            }
        }

        /// <summary>
        /// Always builds a new entry form and overwrites the field without closing the previous
        /// one. Callers here close any existing instance first, and any other caller must do the
        /// same.
        /// </summary>
        public void OpenOfferOrderEntryFromOfferList(String lsCompName, String lsOfferType)
        {
            try
            {
                gobjfrmOfferToBuyOrderEntry = new frmOfferToBuyOrderEntry(mobjSocketLayer);
                clsVariables.gnOfferOrderType = 3;//New order
                gobjfrmOfferToBuyOrderEntry.PropCompanyNameTypeFromList = lsCompName;
                gobjfrmOfferToBuyOrderEntry.PropOfferTypeFromList = lsOfferType;
                gobjfrmOfferToBuyOrderEntry.Owner = this;
                gobjfrmOfferToBuyOrderEntry.ShowInTaskbar = false;
                gobjfrmOfferToBuyOrderEntry.Show();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "OpenOfferOrderEntryFromOfferList", ex);
            }
        }
        /// <summary>
        /// Always builds a new query form and overwrites the field. mnuOtbOrderBook closes the old
        /// one only when isOTBQueryLoaded is set.
        /// </summary>
        public void OpenOfferQueryFromList(String lsCompName, String lsOfferType)
        {
            try
            {
                gobjfrmOfferToBuyQuery = new frmOfferToBuyQuery(mobjSocketLayer);
                gobjfrmOfferToBuyQuery.PropOfferType = lsOfferType;
                gobjfrmOfferToBuyQuery.PropCompanyName = lsCompName;
                gobjfrmOfferToBuyQuery.Owner = clsMain.gobjFrmMdi;
                gobjfrmOfferToBuyQuery.ShowInTaskbar = false;
                gobjfrmOfferToBuyQuery.Show();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Order, "frmMDI", "OpenOfferQueryFromList", ex);
            }
        }

        #endregion
    }
}
