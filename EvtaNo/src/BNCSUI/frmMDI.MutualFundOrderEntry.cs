/*
 * Opens, closes and replaces the mutual-fund child windows of the main MDI form: query windows for
 * SIP/SWP, switch and STP orders, order entry windows filled from a place-request screen or from
 * demat or physical holdings, and the activity book built from the query window. Most paths follow
 * one pattern: close the instance recorded in a clsVariables flag or a form field on
 * clsMain.gobjFrmMdi, build a new form over the shared mobjSocketLayer, make the MDI form its
 * Owner, hide it from the taskbar, fill it, show it, and in several paths set the loaded flag.
 * Those static flags and form fields are the shared state other windows read to learn what is
 * open, so the order of Close, null assignment and flag update matters. Each method does its work
 * inside a try block whose catch logs the exception through LogInformation as a UI error of the MF
 * request type, so no exception leaves these methods.
 */
using System;
using System.Windows.Forms;
using RaldeVia.DrataVex.MarketWatch;
using System.Timers;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
                
  
        #region Variables
        #endregion Variables

        #region FormEvents
        /// <summary>
        /// Menu handler for the SIP/SWP query: the SIP/SWP book window and any earlier query window
        /// are closed first, then a fresh query window is built over the shared socket layer and
        /// shown.
        /// </summary>
        private void sIPSWPQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.isSIPSWPbookLoaded == true)
                {
                    gobjfrmSIPSWPbookMF.Close();
                }
                if (clsVariables.isSIPSWPQueryLoaded == true)
                {
                    gobjfrmSIPSWPQueryMF.Close();
                }
                // The loaded flag is read again after the Close calls above, so a new query window
                // is built only when the flag reads false at this point.
                if (clsVariables.isSIPSWPQueryLoaded == false)
                {
                    gobjfrmSIPSWPQueryMF = new frmSIPSWPQuery(mobjSocketLayer);
                    gobjfrmSIPSWPQueryMF.Owner = clsMain.gobjFrmMdi;
                    gobjfrmSIPSWPQueryMF.ShowInTaskbar = false;
                    gobjfrmSIPSWPQueryMF.Show();
                    // When the market watch is open, its active row is passed to the new query
                    // window; a blank active row is not passed, so nothing is taken from the watch
                    // in that case.
                    if (clsVariables.isMKTWatchloaded == true)
                    {
                        if (clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmMKTWatch.fpsMktWatch,
                                                                  gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex) == false)
                        {
                            gobjfrmSIPSWPQueryMF.PopulateFromMKTWatch(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with this form and method name and not rethrown, so a
                // failure in any step above ends the click quietly.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI",
                                                                                  "sIPSWPQueryToolStripMenuItem_Click",
                                                                                  ex, "", clsConstantsEnums.EnumCriticality.Error,
                                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                                                  clsConstantsEnums.EnumRequestType.MF);
            }
        }
        /// <summary>
        /// Menu handler for the switch order query, using the same close-then-open steps: the
        /// switch order book and any earlier query window are closed before a new query window is
        /// built.
        /// </summary>
        private void SwitchOrderBookQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.isSwitchOrderBookLoaded == true)
                {
                    gobjfrmSwitchOrderBookMF.Close();
                }
                if (clsVariables.isSwitchQueryLoaded == true)
                {
                    gobjfrmSwitchOrderQueryMF.Close();
                }
                if (clsVariables.isSwitchQueryLoaded == false)
                {
                    gobjfrmSwitchOrderQueryMF = new frmSwitchOrderQuery(mobjSocketLayer);
                    gobjfrmSwitchOrderQueryMF.Owner = clsMain.gobjFrmMdi;
                    gobjfrmSwitchOrderQueryMF.ShowInTaskbar = false;
                    // The flag is set before Show, so code that checks isSwitchQueryLoaded while
                    // the window is appearing already sees it as open.
                    clsVariables.isSwitchQueryLoaded = true;
                    gobjfrmSwitchOrderQueryMF.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI",
                                                                                  "SwitchOrderBookQueryToolStripMenuItem_Click",
                                                                                  ex, "", clsConstantsEnums.EnumCriticality.Error,
                                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                                                  clsConstantsEnums.EnumRequestType.MF);
            }
        }
        /// <summary>
        /// Menu handler for the STP order query; the STP order book window is closed when
        /// isSTPOrderEntryLoaded is set, and any earlier query window when isSTPOrderQueryLoaded is
        /// set.
        /// </summary>
        private void STPOrderBookQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.isSTPOrderEntryLoaded == true)
                {
                    gobjfrmSTPOrderBookMF.Close();
                }
                if (clsVariables.isSTPOrderQueryLoaded == true)
                {
                    gobjfrmSTPOrderQueryMF.Close();
                }
                // As in the other handlers, the flag is read after the Close calls, so a new
                // window is built only if it reads false here.
                if (clsVariables.isSTPOrderQueryLoaded == false)
                {
                    gobjfrmSTPOrderQueryMF = new frmSTPOrderQuery(mobjSocketLayer);
                    gobjfrmSTPOrderQueryMF.Owner = clsMain.gobjFrmMdi;
                    gobjfrmSTPOrderQueryMF.ShowInTaskbar = false;
                    gobjfrmSTPOrderQueryMF.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI",
                                                                                  "STPOrderBookQueryToolStripMenuItem_Click",
                                                                                  ex, "", clsConstantsEnums.EnumCriticality.Error,
                                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                                                  clsConstantsEnums.EnumRequestType.MF);
            }
        }
        #endregion FormEvents

        #region UserDefinedFunctions
        /// <summary>
        /// Opens the MFD order entry window for a scheme chosen on the place-request screen, but
        /// only when no instance is held in the field; if one exists the call does nothing. The
        /// AMC, scheme and purchase/redeem indicator are handed to the new form before it is shown,
        /// then the place-request window is closed and focus moves to the AMC name box.
        /// </summary>
        public void OpenMFDOrderEntryMF(string lsAMCId, string lsSchemeId, string lsSchemeName, char chPurRdmIndicator)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = new frmMFDOrderEntry(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.ShowInTaskbar = false;
                    // Filling runs before Show so the window appears with the chosen scheme
                    // already in place.
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PopulateFromPlaceRequest(lsAMCId, lsSchemeId, lsSchemeName, chPurRdmIndicator);
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Show();
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Activate();
                    clsVariables.isMFDOrderEntryLoaded = true;
                    // The place-request window is closed without a null check, so a null field
                    // raises an exception that the catch below logs after the order entry window
                    // is already shown.
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                    // Focus is set after the place-request window closes so the AMC name box keeps
                    // input focus.
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtAMCName.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI",
                                                                                  "OpenMFDOrderEntryMF",
                                                                                  ex, "", clsConstantsEnums.EnumCriticality.Error,
                                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                                                  clsConstantsEnums.EnumRequestType.MF);
            }
        }
        /// <summary>
        /// Replaces the query window with the activity book: a new pending-orders form is built,
        /// takes state from the query form, the query form is closed, and the new form is shown and
        /// bound to the shared purchase and redeem tables before columns, focus and widths are set.
        /// </summary>
        public void OpenMFActivityBook()
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF = new frmPendingOrdersMF(mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.ShowInTaskbar = false;
                // saveState reads from the query form, so it has to run before the Close on the
                // next line.
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.saveState(clsMain.gobjFrmMdi.gobjfrmQueryMF);
                clsMain.gobjFrmMdi.gobjfrmQueryMF.Close();
                // The query flag is cleared here by hand, right after the Close, so other code
                // treats the query window as gone.
                clsVariables.isQueryLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.Show();
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.setTitle();
                clsVariables.isPendingOrdersLoaded = true;

                //Populating content opened second time onwards
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.DataSource = null;
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.DataSource = null;
                // Both grids bind to clsVariables.tablePurchase and tableRedeem, so the book shows
                // whatever rows other code has put in those shared tables.
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.DataSource = clsVariables.tablePurchase;
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.DataSource = clsVariables.tableRedeem;

                // Either outcome of this test hides the same nine columns, 34 through 42, in both
                // grids; the bound tables therefore need at least 43 columns, or indexing throws
                // and the catch logs it with the rest of this setup skipped.
                if (clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[1].ToString() == "DISTRIBUTION")
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[34].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[37].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[40].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[36].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[35].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[39].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[38].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[42].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[41].Visible = false;

                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[34].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[37].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[40].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[36].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[35].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[39].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[38].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[42].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[41].Visible = false;

                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[34].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[37].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[40].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[36].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[35].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[39].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[38].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[42].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Columns[41].Visible = false;

                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[34].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[37].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[40].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[36].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[35].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[39].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[38].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[42].Visible = false;
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Columns[41].Visible = false;
                }
                // Text boxes are refreshed only after the data is bound and the columns hidden, so
                // they read the final grid state.
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.updateTextBoxes();
                //if purchase table is empty, redeem table will be selected by default
                if (clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingPur != null &&
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.ActiveRow != null)
                {
                    // Focus goes to the purchase grid only when it exists and has an active row;
                    // otherwise, for example with an empty purchase table, the redeem grid gets
                    // focus.
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingPur.Focus();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingRedeem.Focus();
                }

                // Column widths are set last, after binding and column hiding have changed the
                // grids.
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.InitializeSpreadColumnWidth();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI",
                                                                                  "OpenMFActivityBook",
                                                                                  ex, "", clsConstantsEnums.EnumCriticality.Error,
                                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                                                  clsConstantsEnums.EnumRequestType.MF);
            }
        }
        /// <summary>
        /// Builds a new order entry window on every call, centred on screen and filled from the
        /// place request with AMC, scheme, exchange and purchase/redeem indicator, then closes the
        /// place-request window if one is held. Unlike the demat and physical paths, no earlier
        /// instance is closed and isOrderEntryLoaded is not set.
        /// </summary>
        public void OpenfrmOrderEntryMF(string lsAMCId, string lsSchemeId, string lsSchemeName, string lsExch, char chPurRdmIndicator)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = new frmOrderEntryMF(mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.StartPosition = FormStartPosition.CenterScreen;
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.PopulateFromPlaceRequest(lsAMCId, lsSchemeId, lsSchemeName, lsExch, chPurRdmIndicator);
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Show();
                // The null check lets this run when no place-request window is held in the field.
                if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                }

                // Focus is set after the place-request window closes so the new order entry window
                // stays in front.
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI",
                                                                                  "OpenfrmOrderEntryMF",
                                                                                  ex, "", clsConstantsEnums.EnumCriticality.Error,
                                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                                                  clsConstantsEnums.EnumRequestType.MF);
            }
        }
        /// <summary>
        /// Opens order entry filled from a demat holding named by ISIN, with quantity, client,
        /// purchase/redeem indicator and optional settlement type. The global order type is set to
        /// market and, for a purchase, the purchase type to 2, before the try block, so these
        /// globals change even if the window is never shown.
        /// </summary>
        public void OpenOrderEntryFromDemat(string ISIN, double Quantity, string PurcRedeemInd, string clientId, string lsSett)
        {
            string lsExch = String.Empty;
            clsVariables.gnOrderType = (int)clsConstantsEnums.EnumOrderType.Market;
            // The indicator is trimmed here but compared untrimmed below: " P" sets the purchase
            // type here yet matches neither branch at the combo box, which then keeps its default
            // text.
            if (PurcRedeemInd.Trim() == "P")
            {
                clsVariables.gnPurchaseType = 2;
            }
            try
            {
                // Any order entry window marked as loaded is closed, its field cleared and both
                // loaded flags reset, so the demat window starts from a clean state.
                if (clsVariables.isOrderEntryLoaded == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null; // it is closed here when sent to order entry from demat 
                    clsVariables.isOrderEntryLoaded = false;
                    clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                }

                // A window can be held in the field while the flag is false; this second check
                // closes and clears it too, so the field is always null by the next test.
                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF != null)
                {
                    //set object to null 
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                }
                // Always true after the two steps above, so a new form is built on every call.
                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = new frmOrderEntryMF(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                    if (PurcRedeemInd == "P")
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Text = "PURCHASE";
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.btnPurcRdm.Text = "Purchase";
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Enabled = false;
                    }
                    else if (PurcRedeemInd == "R")
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Text = "REDEEM";
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.btnPurcRdm.Text = "Redeem";
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Enabled = false;
                    }
                    // GetExchangeId maps the ISIN to an exchange; an empty result means the scheme
                    // is not active anywhere, so the user is warned and the method returns,
                    // leaving the new form in the field without showing it.
                    lsExch = clsBALCommon.gobjclsFunction.GetExchangeId(ISIN);
                    if (lsExch == string.Empty)
                    {
                        MessageBox.Show("Scheme is not active on any exchange", "Order entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text = clientId;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboExch.Text = lsExch;
                    // The demat mark, client id and exchange are set on the form before the
                    // populate call, so that call runs with them already in place.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.PropIsLoadedFromDemat = true;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.PopulateMFEOrderEntryFromDemat(ISIN.Trim(), Quantity, PurcRedeemInd);
                    // The scheme id box is read after the populate call; an empty box is treated
                    // as the scheme missing from the database and the window is not shown.
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Text != string.Empty)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Show();
                        // With exchange "ALL" the exchange combo is enabled so the user can pick
                        // one; for a single exchange it keeps its state from the form.
                        if (lsExch == "ALL")
                        {
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboExch.Enabled = true;
                        }
                        // The client id is written again after Show and the box locked, so the
                        // order stays tied to the holding's client.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text = clientId;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Enabled = false;
                        // The settlement type is set only when the caller passes a non-empty
                        // value; otherwise the form keeps its own choice.
                        if (!string.IsNullOrEmpty(lsSett))
                        {
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboSettType.Text = lsSett;
                        }
                        // The loaded flag is set only on the path where the window is actually
                        // shown.
                        clsVariables.isOrderEntryLoaded = true;
                    }
                    else
                    {
                        MessageBox.Show("Scheme Details are not available in Database", "Order entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI",
                                                                                  "OpenOrderEntryFromDemat",
                                                                                  ex, "", clsConstantsEnums.EnumCriticality.Error,
                                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                                                  clsConstantsEnums.EnumRequestType.MF);
            }
        }
        /// <summary>
        /// Called when the demat flow is cancelled: the order entry window is closed only if the
        /// flag marks it loaded, and the flag and field are then cleared so the next open starts
        /// fresh.
        /// </summary>
        public void CloseOrderEntryOnDematCancel()
        {
            try
            {
                if (clsVariables.isOrderEntryLoaded == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsVariables.isOrderEntryLoaded = false;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI",
                                                                                  "CloseOrderEntryOnDematCancel",
                                                                                  ex, "", clsConstantsEnums.EnumCriticality.Error,
                                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                                                  clsConstantsEnums.EnumRequestType.MF);
            }
        }
        /// <summary>
        /// Opens order entry filled from a physical holding named by AMC id, scheme id and folio,
        /// following the same close, rebuild and lock steps as the demat path. The exchange comes
        /// from the caller rather than a lookup, and lsSchemeName is overwritten by the out
        /// argument of PopulateOrderEntry, so the value passed in is not used.
        /// </summary>
        public void OpenOrderEntryFromPhysical(string lsAMCId, string lsSchemeId, string lsFolio, char chPurRdmIndicator, string lsSchemeName, string ClientId, string Exchange)
        {
            try
            {
                // Closes any window marked as loaded and resets both loaded flags, then the next
                // check closes a window still held in the field while its flag is false.
                if (clsVariables.isOrderEntryLoaded == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                    clsVariables.isOrderEntryLoaded = false;
                    clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                }
                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF != null)
                {
                    //set object to null 
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                }
                if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = new frmOrderEntryMF(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Owner = clsMain.gobjFrmMdi;
                    if (chPurRdmIndicator == 'P')
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Text = "PURCHASE";
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.btnPurcRdm.Text = "Purchase";
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Enabled = false;
                    }
                    else if (chPurRdmIndicator == 'R')
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Text = "REDEEM";
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.btnPurcRdm.Text = "Redeem";
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Enabled = false;
                    }
                    // An empty exchange from the caller gets the same warning and early return as
                    // a failed demat lookup, with the new form left unshown.
                    if (Exchange == string.Empty)
                    {
                        MessageBox.Show("Scheme is not active on any exchange", "Order entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text = ClientId;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboExch.Text = Exchange;
                    // AMC and scheme ids are trimmed before filling, so padded ids from a holding
                    // row still match.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.PopulateOrderEntry(lsAMCId.Trim(), lsSchemeId.Trim(), chPurRdmIndicator, out lsSchemeName);
                    // An empty scheme id box after filling means the scheme was not found, and the
                    // window is not shown.
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Text != string.Empty)
                    {
                        // The folio is added to the list and index 0 selected, so the order uses
                        // the first entry in the folio list.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboFolio.Items.Add(lsFolio);
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboFolio.SelectedIndex = 0;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Show();

                        // As in the demat path, "ALL" enables the exchange combo so the user
                        // chooses the exchange.
                        if (Exchange == "ALL")
                        {
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboExch.Enabled = true;
                        }
                        // The client id is written again after Show and locked, and the loaded
                        // flag is set only here, where the window is shown.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text = ClientId;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Enabled = false;
                        clsVariables.isOrderEntryLoaded = true;
                    }
                    else
                    {
                        MessageBox.Show("Scheme Details are not available in Database", "Order entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMDI",
                                                                                  "OpenOrderEntryFromPhysical",
                                                                                  ex, "", clsConstantsEnums.EnumCriticality.Error,
                                                                                  clsConstantsEnums.EnumRespOutputColor.Red, "",
                                                                                  clsConstantsEnums.EnumRequestType.MF);
            }
        }
        #endregion UserDefinedFunctions
    }
}
