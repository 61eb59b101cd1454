/*
 * Opens and prefills the mutual fund order entry and query windows from the MDI parent form, and
 * sets up shared state when the form loads. PurchaseClick and RedeemClick drop any existing order
 * entry form and build a new one. They prefill it from the source window whose static clsVariables
 * flag is set (market watch, then pending orders, then query), then set its purchase or redeem
 * mode. PendingOrdersClick rebuilds the query window and carries over the pending orders state or
 * the exchange of the market watch row. OnMDIFormLoad clears those flags and builds the shared
 * tables. The menu and F3/F4 key handlers route into these methods.
 */
using System;






using System.Windows.Forms;


using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

using RaldeVia.MiraVex;




namespace EvtaNo.BNCSUI

{
    public partial class frmMDI : System.Windows.Forms.Form

    {



        /// <summary>
        /// Builds a fresh order entry form in purchase mode. The source window is chosen by the
        /// first set flag in this order: market watch, pending orders, query. If no flag is set, or
        /// no MDI child is active, the form opens empty.
        /// </summary>
        public void PurchaseClick()

        {

            try

            {



                // Only runs when a client is selected and that client's type is not "NR".
                // Otherwise the method does nothing at all.
                if (clsVariables.gstrClientId != string.Empty && clsBALCommon.gobjclsFunction.GetClientType(clsVariables.gstrClientId) != "NR")

                {

                    // The shared order type is set to 1 before the form is built, so the new form
                    // sees that value while it is created and filled.
                    clsVariables.gnOrderType = 1;



                    // Any order entry form still open is closed and the reference cleared, so each
                    // purchase starts from a newly constructed form rather than carrying over
                    // earlier field values.
                    if (gobjfrmOrderEntryMF != null)

                    {

                        gobjfrmOrderEntryMF.Close();

                        gobjfrmOrderEntryMF = null;

                    }



                    if (gobjfrmOrderEntryMF == null)

                    {

                        // The form shares this window's socket layer. Its owner is the MDI parent,
                        // so it stays in front of and closes with the main window.
                        gobjfrmOrderEntryMF = new frmOrderEntryMF(mobjSocketLayer);

                        gobjfrmOrderEntryMF.Owner = clsMain.gobjFrmMdi;



                        // With no active MDI child there is no window to copy a row from, so the
                        // form is shown empty.
                        if (this.ActiveMdiChild != null)

                        {

                            ///If in MKT Watch, pass data to Order Entry

                            if (clsVariables.isMKTWatchloaded)

                            {

                                // The active market watch row is copied only when it has data. A
                                // blank row still opens the form, just unfilled.
                                if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex))

                                {



                                    // The form is filled before Show so the copied scheme details
                                    // are already in place when it first appears.
                                    gobjfrmOrderEntryMF.PopulateFromMKTWatch(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);

                                    gobjfrmOrderEntryMF.Show();



                                    // Recording the open order entry form lets mnuRedeem_Click and
                                    // other windows find and activate it later.
                                    clsVariables.isOrderEntryLoaded = true;

                                }

                                else

                                {

                                    gobjfrmOrderEntryMF.Show();



                                    clsVariables.isOrderEntryLoaded = true;

                                }

                            }

                            else if (clsVariables.isPendingOrdersLoaded)

                            {

                                // Pending orders are used only when the market watch flag is not
                                // set. The same blank-row check decides whether its active row is
                                // copied.
                                if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRowIndex))

                                {

                                    gobjfrmOrderEntryMF.PopulateFromPendingOrders(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRowIndex);

                                    gobjfrmOrderEntryMF.Show();



                                    clsVariables.isOrderEntryLoaded = true;

                                }

                                else

                                {

                                    gobjfrmOrderEntryMF.Show();



                                    clsVariables.isOrderEntryLoaded = true;

                                }

                            }

                            else if (clsVariables.isQueryLoaded)

                            {

                                // When the query window is the source, the form fills itself from
                                // it through PopulateFromQuery, with no row index passed.
                                gobjfrmOrderEntryMF.PopulateFromQuery();

                                gobjfrmOrderEntryMF.Show();

                            }

                            else

                            {

                                // No source window is flagged, so the form opens unfilled.
                                gobjfrmOrderEntryMF.Show();



                                clsVariables.isOrderEntryLoaded = true;

                            }





                        }

                        else

                        {

                            gobjfrmOrderEntryMF.Show();



                            clsVariables.isOrderEntryLoaded = true;

                        }





                        // The purchase mode is written after Show, once the combo exists on a
                        // visible form. RedeemClick writes "REDEEM" into the same combo.
                        gobjfrmOrderEntryMF.cboPurcRdm.Text = "PURCHASE";

                    }

                    else

                    {

                        if (clsVariables.isMKTWatchloaded)

                        {

                            if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex))

                            {

                                gobjfrmOrderEntryMF.PopulateFromMKTWatch(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);

                                gobjfrmOrderEntryMF.Show();

                                clsVariables.isOrderEntryLoaded = true;

                                gobjfrmOrderEntryMF.cboPurcRdm.Focus();

                            }

                            else

                            {

                                gobjfrmOrderEntryMF.txtSchID.Text = "";

                            }

                        }

                        else if (clsVariables.isPendingOrdersLoaded)

                        {

                            if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRowIndex))

                            {

                                gobjfrmOrderEntryMF.PopulateFromPendingOrders(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRowIndex);

                                gobjfrmOrderEntryMF.Show();

                                clsVariables.isOrderEntryLoaded = true;

                                gobjfrmOrderEntryMF.cboPurcRdm.Focus();

                            }

                            else

                            {

                                gobjfrmOrderEntryMF.txtSchID.Text = "";

                            }

                        }

                        else if (clsVariables.isQueryLoaded)

                        {

                            gobjfrmOrderEntryMF.PopulateFromQuery();

                            gobjfrmOrderEntryMF.Show();

                            clsVariables.isOrderEntryLoaded = true;

                            gobjfrmOrderEntryMF.cboPurcRdm.Focus();

                        }

                        else if (clsVariables.isMKTWatchloaded)

                        {

                            if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex))

                            {

                                gobjfrmOrderEntryMF.PopulateFromMKTWatch(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);

                                gobjfrmOrderEntryMF.Show();

                            }



                            clsVariables.isOrderEntryLoaded = true;

                        }

                        else

                        {

                            gobjfrmOrderEntryMF.txtSchID.Text = "";

                        }

                        gobjfrmOrderEntryMF.cboPurcRdm.Text = "PURCHASE";

                    }





                }

            }

            catch (Exception ex)

            {

                // Any exception is logged under this method name and not rethrown. A form created
                // before the failure stays assigned to gobjfrmOrderEntryMF.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmMDI", "PurchaseClick", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Green, String.Empty, clsConstantsEnums.EnumRequestType.Function);

            }

        }







        public void MFD_FolioDetailsResponse(ref byte[] data)

        {

        }

        /// <summary>
        /// Runs the start-up steps in a fixed order. First it clears every window-loaded flag, then
        /// it sets up and fills the shared tables, and finally it sets menus and bank details.
        /// </summary>
        private void OnMDIFormLoad()

        {

            // Every window-open flag starts false, so the source checks in PurchaseClick,
            // RedeemClick and PendingOrdersClick see no window open until one sets its own flag.
            clsVariables.isOrderEntryLoaded = false;

            clsVariables.isOrderEntryLoadedFromPendingOrders = false;

            clsVariables.isMKTWatchloaded = false;

            clsVariables.isQueryLoaded = false;

            clsVariables.isPendingOrdersLoaded = false;

            clsVariables.isActivityBookLoaded = false;

            clsVariables.isSchemeDistLoaded = false;

            clsVariables.isSchemeListLoaded = false;

            clsVariables.isMFDOrderEntryLoaded = false;

            clsVariables.isQueryUnitHoldingLoaded = false;

            clsVariables.isUnitHoldingLoaded = false;

            clsVariables.isPlacePurchaseReqLoaded = false;

            clsVariables.isCalledFromSip = false;

            clsVariables.isSearchResultLoaded = false;

            clsVariables.isSIPSWPOrderEntryLoaded = false;

            clsVariables.isSwitchOrderLoaded = false;

            clsVariables.isSIPSWPQueryLoaded = false;

            clsVariables.isSIPSWPbookLoaded = false;

            clsVariables.isSIPSWPViewDetailsLoaded = false;

            clsVariables.isClientListLoaded = false;

            clsVariables.isAddMultipleSchemesLoaded = false;

            clsVariables.isETFLoaded = false;



            try

            {

                // These set calls are made on the shared function object before any of the
                // Populate calls below.
                clsBALCommon.gobjclsFunction.settablePurchase();

                clsBALCommon.gobjclsFunction.settableRedeem();

                clsBALCommon.gobjclsFunction.settableActivityBook();

                clsBALCommon.gobjclsFunction.settableExchangeSwitch();

                clsBALCommon.gobjclsFunction.settableSwitchActivityBook();

                clsBALCommon.gobjclsFunction.setTableSearchBSE();

                clsBALCommon.gobjclsFunction.setTableSearchNSE();

                clsBALCommon.gobjclsFunction.setTableSearchDTBN();

                clsBALCommon.gobjclsFunction.setTableFolioDetails();

                clsBALCommon.gobjclsFunction.setTableFolioForRedeemSWP();

                clsBALCommon.gobjclsFunction.setTableSIPSWPbook();

                clsBALCommon.gobjclsFunction.setTableSIPSWPViewDetails();



                clsBALCommon.gobjclsFunction.setTableMFSIPSWPViewDetails();

                clsBALCommon.gobjclsFunction.setTableMFSTPOrderBook();

                clsBALCommon.gobjclsFunction.setTableMFSTPViewDetails();



                // The Populate results are stored in shared clsVariables tables that other code
                // reads directly, one table for each exchange and one AMC variant each.
                clsVariables.tblSearchBSE = clsBALCommon.gobjclsFunction.PopulatetblSearchBSE();

                clsVariables.tblSearchNSE = clsBALCommon.gobjclsFunction.PopulatetblSearchNSE();

                clsVariables.tblSearchDTBN = clsBALCommon.gobjclsFunction.PopulatetblSearchDTBN();

                clsVariables.tblSearchDTBNAmc = clsBALCommon.gobjclsFunction.PopulatetblSearchDTBNAmc();

                clsVariables.tblSearchNSEAmc = clsBALCommon.gobjclsFunction.PopulatetblSearchNSEAmc();

                clsVariables.tblSearchBSEAmc = clsBALCommon.gobjclsFunction.PopulatetblSearchBSEAmc();

                clsVariables.tblOnlyAMCName = clsBALCommon.gobjclsFunction.PopulatetblAmcName();



                // Operating time tables are loaded separately for NSE and BSE.
                clsVariables.tblNseExchSeriesOpTime = clsBALCommon.gobjclsFunction.PopulatetblNseExchSeriesOpTime(); ;

                clsVariables.tblBseExchSeriesOpTime = clsBALCommon.gobjclsFunction.PopulatetblBseExchSeriesOpTime()

                    ;



                // The security master table is loaded before the offer book tables are set up.
                clsVariables.tblofbSecurityMaster = clsBALCommon.gobjclsFunction.PopulatetblOfbSecurityMaster();



                clsBALCommon.gobjclsFunction.setTableOfferViewDetails();

                clsBALCommon.gobjclsFunction.setTableOfferbook();



                ///Enable/Disable Menus

                OWSMFEnableDisableMenus();

                // Menu enabling and bank details run last, and only if every table step succeeded.
                // An exception anywhere in the try skips straight to the log call below.
                PopulateBankDetailsOnClientLogin();

            }

            catch (Exception e)

            {

                // A failed start-up step is logged and swallowed, so the MDI form still loads with
                // whatever tables were built before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmMDI", "OnMDIFormLoad", e, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Green, String.Empty, clsConstantsEnums.EnumRequestType.Function);

            }

        }









        /// <summary>
        /// If an order entry form is already open, it is brought forward before RedeemClick runs.
        /// </summary>
        public void mnuRedeem_Click(object sender, EventArgs e)

        {

            if (clsVariables.isOrderEntryLoaded)

            {

                gobjfrmOrderEntryMF.Activate();

            }



            RedeemClick();

        }



        /// <summary>
        /// Builds a fresh order entry form in redeem mode, following the same source order as
        /// PurchaseClick. There is no try/catch here, so exceptions reach the caller.
        /// </summary>
        public void RedeemClick()

        {

            // The same client guard as purchase applies: an empty client id or a client of type
            // "NR" leaves everything untouched.
            if (clsVariables.gstrClientId != string.Empty && clsBALCommon.gobjclsFunction.GetClientType(clsVariables.gstrClientId) != "NR")

            {

                clsVariables.gnOrderType = 1;



                if (gobjfrmOrderEntryMF != null)

                {

                    // The old form is closed and released so the redeem form is always built anew.
                    gobjfrmOrderEntryMF.Close();

                    gobjfrmOrderEntryMF = null;

                }



                if (gobjfrmOrderEntryMF == null)

                {

                    gobjfrmOrderEntryMF = new frmOrderEntryMF(mobjSocketLayer);

                    gobjfrmOrderEntryMF.Owner = clsMain.gobjFrmMdi;

                    // Unlike the purchase path, the redeem form is kept off the taskbar.
                    gobjfrmOrderEntryMF.ShowInTaskbar = false;



                    // With an active MDI child, the flags decide which window supplies the prefill
                    // data. Market watch is checked first.
                    if (this.ActiveMdiChild != null)

                    {

                        ///If in MKT Watch, pass data to Order Entry

                        if (clsVariables.isMKTWatchloaded)

                        {

                            // The active market watch row is copied only if IsRowBlank reports it
                            // has data.
                            if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex))

                            {

                                gobjfrmOrderEntryMF.PopulateFromMKTWatch(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);

                                gobjfrmOrderEntryMF.Show();

                                clsVariables.isOrderEntryLoaded = true;

                            }

                            else

                            {

                                gobjfrmOrderEntryMF.Show();

                                clsVariables.isOrderEntryLoaded = true;

                            }

                        }

                        else if (clsVariables.isPendingOrdersLoaded)

                        {

                            if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRowIndex))

                            {

                                gobjfrmOrderEntryMF.PopulateFromPendingOrders(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRowIndex);

                                gobjfrmOrderEntryMF.Show();

                                clsVariables.isOrderEntryLoaded = true;

                            }

                            else

                            {

                                gobjfrmOrderEntryMF.Show();

                                clsVariables.isOrderEntryLoaded = true;

                            }

                        }

                        else if (clsVariables.isQueryLoaded)

                        {

                            // When the query window is the source, it supplies the data. The
                            // loaded flag for order entry is not set in this branch.
                            gobjfrmOrderEntryMF.PopulateFromQuery();

                            gobjfrmOrderEntryMF.Show();

                        }

                        else

                        {

                            // With no flagged source, focus goes to the purchase/redeem combo
                            // right after Show so the user can start there.
                            gobjfrmOrderEntryMF.Show();

                            gobjfrmOrderEntryMF.cboPurcRdm.Focus();

                            clsVariables.isOrderEntryLoaded = true;

                        }



                    }

                    else

                    {

                        gobjfrmOrderEntryMF.Show();

                        gobjfrmOrderEntryMF.cboPurcRdm.Focus();

                        clsVariables.isOrderEntryLoaded = true;

                    }



                    // Redeem mode is selected last, after the form is visible.
                    gobjfrmOrderEntryMF.cboPurcRdm.Text = "REDEEM";

                }

                else

                {

                    if (clsVariables.isMKTWatchloaded)

                    {

                        if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex))

                        {

                            gobjfrmOrderEntryMF.PopulateFromMKTWatch(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);

                            gobjfrmOrderEntryMF.Show();

                            clsVariables.isOrderEntryLoaded = true;

                            gobjfrmOrderEntryMF.cboPurcRdm.Focus();

                        }

                        else

                        {

                            gobjfrmOrderEntryMF.txtSchID.Text = "";

                        }

                    }

                    else if (clsVariables.isPendingOrdersLoaded)

                    {

                        if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRowIndex))

                        {

                            gobjfrmOrderEntryMF.PopulateFromPendingOrders(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRowIndex);

                            gobjfrmOrderEntryMF.Show();

                            clsVariables.isOrderEntryLoaded = true;

                            gobjfrmOrderEntryMF.cboPurcRdm.Focus();

                        }

                        else

                        {

                            gobjfrmOrderEntryMF.Show();

                            clsVariables.isOrderEntryLoaded = true;

                            gobjfrmOrderEntryMF.cboPurcRdm.Focus();

                        }

                    }

                    else if (clsVariables.isQueryLoaded)

                    {

                        gobjfrmOrderEntryMF.PopulateFromQuery();

                        gobjfrmOrderEntryMF.Show();

                        gobjfrmOrderEntryMF.cboPurcRdm.Focus();

                    }

                    else if (clsVariables.isMKTWatchloaded)

                    {

                        if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex))

                        {

                            gobjfrmOrderEntryMF.PopulateFromMKTWatch(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);

                            gobjfrmOrderEntryMF.Show();

                        }

                        clsVariables.isOrderEntryLoaded = true;

                    }

                    else

                    {

                        gobjfrmOrderEntryMF.txtSchID.Text = "";

                    }

                    gobjfrmOrderEntryMF.cboPurcRdm.Text = "REDEEM";

                }



            }

        }







        //To Hold/Release





        public void mnuHoldRel_Click1()

        {

            // Lets callers with no event to forward trigger mnuHoldRel_Click by supplying new
            // sender and EventArgs objects.
            mnuHoldRel_Click(new object(), new EventArgs());

        }



        private void orderQueryToolStripMenuItem_Click(object sender, EventArgs e)

        {

            // Marks the call as coming from the menu so PendingOrdersClick skips its early return
            // and rebuilds the query window even when one is open.
            fromMenuClick = true;

            PendingOrdersClick();

        }



        /// <summary>
        /// Either confirms an open query window or builds a new one. The new window takes over from
        /// pending orders when those are open, or takes the exchange from the active market watch
        /// row.
        /// </summary>
        public void PendingOrdersClick()

        {

            string Exchange = String.Empty;

            // When a query window is open and this was not a menu click, as with the F3 key, the
            // open query is confirmed instead of reopened.
            if (clsVariables.isQueryLoaded && !fromMenuClick)

            {

                // The OK action is skipped when the query window was itself opened from F3.
                if (!gobjfrmQueryMF.isLoadedFromF3)

                {

                    gobjfrmQueryMF.btnOkClick();

                }

                return;

            }

            // The menu marker is used for only one call, so the next F3 press takes the
            // early-return path again.
            fromMenuClick = false;

            // && binds tighter than ||. A user of type 'T' passes even with no client selected,
            // while the operator user type passes only when a client id is set.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrClientId != string.Empty || clsBALCommon.gobjclsLogin.UserType == 'T')

            {

                try

                {

                    if (clsVariables.isQueryLoaded)

                    {

                        // An open query window is closed before a new one is built, so only one
                        // instance is referenced.
                        gobjfrmQueryMF.Close();

                    }



                    gobjfrmQueryMF = new frmQuery(mobjSocketLayer);

                    gobjfrmQueryMF.Owner = clsMain.gobjFrmMdi;

                    gobjfrmQueryMF.ShowInTaskbar = false;

                    SettingsManager.SetFormPosition(gobjfrmQueryMF, clsConstantsEnums.EnumFormPosition.RIGHT_TOP);



                    // If pending orders are open, their state is handed to the new query form
                    // first, and then the pending orders window is closed and its flag cleared.
                    if (clsVariables.isPendingOrdersLoaded)

                    {

                        gobjfrmPendingOrdersMF.generateQueryForm(gobjfrmQueryMF);



                        gobjfrmPendingOrdersMF.Close();

                        clsVariables.isPendingOrdersLoaded = false;

                    }



                    if (clsVariables.isMKTWatchloaded)

                    {

                        if (!clsBALCommon.gobjclsFunction.IsRowBlank(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex))

                        {

                            // The exchange is read from column 1 of the active market watch row
                            // and trimmed, so " NSE " compares equal to "NSE".
                            Exchange = clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch.ActiveSheet.Cells[clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex, 1].Text.Trim();



                            // If NSE mutual funds are disabled (gblnNSEMF false) and the row's
                            // exchange is "NSE", the method returns without showing the new query
                            // form. BSE is handled the same way with gblnBSEMF.
                            if (Exchange == "NSE" && !clsVariables.gblnNSEMF)

                            {

                                return;

                            }

                            else if (Exchange == "BSE" && !clsVariables.gblnBSEMF)

                            {

                                return;

                            }



                            // The form is shown before PopulateFromMKTWatch fills it, and then
                            // focus moves to the exchange combo.
                            gobjfrmQueryMF.Show();

                            gobjfrmQueryMF.PopulateFromMKTWatch(gobjfrmMKTWatch.fpsMktWatch, gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);

                            clsVariables.isQueryLoaded = true;

                            gobjfrmQueryMF.cmbExcgId.Focus();

                        }

                        else

                        {

                            gobjfrmQueryMF.Show();

                            clsVariables.isQueryLoaded = true;

                        }

                    }

                    else

                    {

                        // With no market watch open, the query form opens unfilled.
                        gobjfrmQueryMF.cmbExcgId.Focus();

                        gobjfrmQueryMF.Show();

                        clsVariables.isQueryLoaded = true;

                    }



                    // Ownership, taskbar visibility and the right-top position are applied again
                    // after whichever branch ran, and the form is marked loaded and shown.
                    gobjfrmQueryMF.Owner = clsMain.gobjFrmMdi;

                    gobjfrmQueryMF.ShowInTaskbar = false;

                    SettingsManager.SetFormPosition(gobjfrmQueryMF, clsConstantsEnums.EnumFormPosition.RIGHT_TOP);



                    clsVariables.isQueryLoaded = true;

                    gobjfrmQueryMF.Show();



                    // The exchange combo takes the exchange value held by the query form, trimmed.
                    // This is the value generateQueryForm can set when pending orders were open.
                    gobjfrmQueryMF.cmbExcgId.Text = gobjfrmQueryMF.ExchfrmPendingOrders.Trim();

                }



                catch (Exception ex)

                {

                    // Failures are logged and swallowed, so a half-built query form may remain
                    // referenced.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmMDI", "PendingOrdersClick", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Green, String.Empty, clsConstantsEnums.EnumRequestType.Function);

                }

            }







        }



        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)

        {

            // Arranges the open MDI child windows with the standard WinForms layout modes.
            LayoutMdi(MdiLayout.Cascade);

        }



        private void tileVerticalToolStripMenuItem_Click(object sender, EventArgs e)

        {

            LayoutMdi(MdiLayout.TileVertical);

        }



        private void tileHorizontalToolStripMenuItem_Click_1(object sender, EventArgs e)

        {

            LayoutMdi(MdiLayout.TileHorizontal);

        }



        private void menuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)

        {



        }



        private void MDIParent1_KeyDown(object sender, KeyEventArgs e)

        {

            // F4 opens a new watch and F3 runs PendingOrdersClick. Each key is tested separately,
            // and fromMenuClick is not set on this path.
            if (e.KeyCode == Keys.F4)

                NewWatchClick();



            if (e.KeyCode == Keys.F3)

                PendingOrdersClick();

        }



        private void MDIParent1_Activated(object sender, EventArgs e)

        {



        }



        private void windowsMenu_Click(object sender, EventArgs e)

        {



        }



        public void CallEventSendDataArgs()

        {

        }



        /// <summary>

        /// Sets the demat balance loaded flag.

        /// </summary>

        /// <param name="flag"></param>

        public void SetDematFlag(bool flag)

        {

            clsVariables.isVBDematBalanceLoaded = flag;

        }



    }

}
