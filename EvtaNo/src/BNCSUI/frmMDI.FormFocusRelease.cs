/*
 * Sends the market-by-price command to a depth screen for the instrument selected in the focused
 * window, moves focus to the next open dialog when a form gives it up, and builds a new bulk
 * assign form. All methods work on shared form fields of the main window, such as gobjfrmMBP,
 * gobjfrmMktByPrice and gobjfrmBulkAssign. The depth paths rely on OpenMBPScreen or
 * OpenSimultaneousMBPScreen filling one of those fields before its properties are set.
 * ReleaseMyForm walks a fixed priority list of those fields and stops at the first visible one,
 * falling back to the caller's owner. Both bulk methods close any earlier bulk form before
 * building a new one over mobjSocketLayer.
 */
#region Server Namespaces
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Principal;

using Microsoft.Win32;
using RKLib.ExportData;
using System.Timers;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public entry point that runs the same path as the menu item; exceptions are logged, not
        /// rethrown.
        /// </summary>
        public void openMBP()
        {
            // The handler has its own try block, so this catch only sees failures raised before
            // that block, such as in the form scan or in reading
            // clsMain.gobjFrmMdi.ActiveMdiChild.
            try
            {
                // The main window is passed as sender with a new EventArgs; the handler later
                // passes both on to RefreshClick on the simultaneous screen.
                this.mnuMktByPrice_Click(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // Logged under the same tree view category the handler uses, so failures from the
                // menu and from this entry point are recorded together.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ERR_TREEVIEW, ex);
            }
        }

        /// <summary>
        /// Picks the depth screen for the instrument selected in the focused window. The
        /// simultaneous screen is used only when the user setting equals 1 and the instrument is
        /// "EQUITY"; the blotter, quote and graph sources also need the exchange to be "ALL". Any
        /// other window type opens the query dialog instead.
        /// </summary>
        private void mnuMktByPrice_Click(object sender, System.EventArgs e)
        {
            // Finding the FocusedMdiChild
            Form objCurForm = null;
            // The collection is read once into fco and indexed by position; the loop condition
            // also checks objCurForm so it can stop early.
            FormCollection fco = Application.OpenForms;
            // Scans every open form, not only MDI children, so a focused owned dialog wins over
            // the active child; the loop stops at the first focused form other than the main
            // window.
            for (int i = 0; i < fco.Count && objCurForm == null; i++)
            {
                // Each form is taken by index from the live collection of open forms.
                Form frm = fco[i];
                // ContainsFocus is true when the form or any control inside it has focus. An MDI
                // parent also reports it while one of its children is focused, so the main window
                // is excluded here.
                if (frm.ContainsFocus && frm != clsMain.gobjFrmMdi)
                {
                    // Setting objCurForm ends the loop through its condition, so no later form in
                    // the collection replaces the first match.
                    objCurForm = frm;
                }
            }
            // With no focused form besides the main window, the active MDI child is used. If that
            // is also null, GetType below throws and the catch logs it, so no screen opens.
            if (objCurForm == null)
            {
                objCurForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            }
            // Each branch compares the exact runtime type with ==, so a form derived from one of
            // these types does not match and falls through to the query dialog.
            try
            {
                if (objCurForm.GetType() == typeof(frmMarketWatch))
                {
                    // The grid control inside the market watch form supplies the snapshot of its
                    // current row; a null snapshot would throw on the next test and be logged by
                    // the catch.
                    MarketWatchSnapShot objMktWatch = ((frmMarketWatch)objCurForm).mwControl1.GetDetailsOfCurrentRow();

                    // An empty or null security id means no usable row is selected, so the query
                    // dialog opens in place of a depth screen.
                    if (objMktWatch.SecurityID == string.Empty || objMktWatch.SecurityID == null)
                    {
                        //IF THE SELECTET ROW IS NULL OR UNSELECTED THEN
                        OpenMBPQuery();
                        return;
                    }
                    // Unlike the other three sources, market watch checks only the setting and the
                    // instrument type, not the exchange. Example: setting 1 with instrument
                    // "EQUITY" opens the simultaneous screen; setting 0, or a type such as
                    // "equity" in lower case, fails the ordinal string test and opens the single
                    // screen.
                    if (clsBALCommon.gobjclsVariable.UserSimultaneousMBP == 1 && objMktWatch.InstrumentType == "EQUITY")
                    {
                        // OpenSimultaneousMBPScreen must leave gobjfrmMktByPrice assigned, because
                        // every line below dereferences it.
                        OpenSimultaneousMBPScreen();
                        // The snapshot and the security text are set before the form is shown, and
                        // PopulateDataFrmMktWtch and RefreshClick run after it is on screen.
                        gobjfrmMktByPrice.MktSnapShot = objMktWatch;

                        // The security name, not the id, is written into the security text box,
                        // and the instrument type into the combo, before the form is shown.
                        gobjfrmMktByPrice.txtSecurityId.Text = objMktWatch.SecurityName;
                        gobjfrmMktByPrice.cboInstrument.Text = objMktWatch.InstrumentType;
                        // ShowInTaskbar is cleared before Show, so the depth screen never appears
                        // as a separate taskbar button.
                        gobjfrmMktByPrice.ShowInTaskbar = false;
                        gobjfrmMktByPrice.Show();
                        gobjfrmMktByPrice.BringToFront();
                        // Both branches write the same SecurityName, so the instrument type does
                        // not change what the text box shows.
                        if (objMktWatch.InstrumentType == "EQUITY")
                        {
                            gobjfrmMktByPrice.txtSecurityId.Text = objMktWatch.SecurityName;
                        }
                        else
                        {
                            gobjfrmMktByPrice.txtSecurityId.Text = objMktWatch.SecurityName;
                        }
                        // The combo is written a second time after Show and BringToFront, right
                        // before the form is filled from the snapshot.
                        gobjfrmMktByPrice.cboInstrument.Text = objMktWatch.InstrumentType;
                        // The form is filled from the snapshot first, then RefreshClick runs with
                        // the sender and e of the original menu call.
                        gobjfrmMktByPrice.PopulateDataFrmMktWtch();
                        gobjfrmMktByPrice.RefreshClick(sender, e);
                    }
                    else
                    {
                        // OpenMBPScreen must leave gobjfrmMBP assigned; the single screen's
                        // RefreshClick takes no arguments, unlike the simultaneous one.
                        OpenMBPScreen();
                        // Only the snapshot is handed over here; the single screen gets no text
                        // box or combo values from this method.
                        gobjfrmMBP.MktSnapShot = objMktWatch;
                        gobjfrmMBP.ShowInTaskbar = false;
                        // Only the market watch path sets the main window as owner of the
                        // single-exchange screen.
                        gobjfrmMBP.Owner = this;
                        gobjfrmMBP.Show();
                        gobjfrmMBP.BringToFront();
                        // The form is filled only after it is shown and brought to the front, the
                        // same order every source uses for this screen.
                        gobjfrmMBP.PopulateDataFrmMktWtch();
                        gobjfrmMBP.RefreshClick();
                    }

                }
                else if (objCurForm.GetType() == typeof(frmBlotter))
                {
                    // The blotter form supplies the snapshot of its current row; its OIB_ID is the
                    // key for the quantity lookup below.
                    BlotterSnapShot objBlotterSnapshot = ((frmBlotter)objCurForm).GetBlotterSnapShot();
                    // The quantity is looked up by the snapshot's OIB_ID before the security is
                    // checked, so it is read even when the query dialog opens instead.
                    BlotterQuantity objBlotterQuantity = ((frmBlotter)objCurForm).GetBlotterQuantity(objBlotterSnapshot.OIB_ID);

                    // Either an empty or a null security id counts as no row selected, and the
                    // query dialog opens.
                    if (objBlotterSnapshot.SecurityId == string.Empty || objBlotterSnapshot.SecurityId == null)
                    {
                        //IF THE SELECTET ROW IS NULL OR UNSELECTED THEN
                        OpenMBPQuery();
                        return;
                    }
                    // All three must hold here: setting 1, instrument "EQUITY" and exchange "ALL".
                    // Example: an "EQUITY" row on one named exchange opens the single-exchange
                    // screen even with the setting on.
                    if (clsBALCommon.gobjclsVariable.UserSimultaneousMBP == 1 && objBlotterSnapshot.InstrumentType == "EQUITY" && objBlotterSnapshot.Exchange == "ALL")
                    {
                        OpenSimultaneousMBPScreen();
                        // Both the snapshot and the looked-up quantity are handed over before
                        // Show, and PopulateDataFrmBotter runs after the form is on screen.
                        gobjfrmMktByPrice.BlotterSnapShot = objBlotterSnapshot;
                        gobjfrmMktByPrice.BlotterQty = objBlotterQuantity;
                        gobjfrmMktByPrice.ShowInTaskbar = false;
                        gobjfrmMktByPrice.Show();
                        gobjfrmMktByPrice.BringToFront();
                        gobjfrmMktByPrice.PopulateDataFrmBotter();
                        gobjfrmMktByPrice.RefreshClick(sender, e);
                    }
                    else
                    {
                        // Same hand-over on the single screen, again with the quantity, followed
                        // by the argument-free RefreshClick.
                        OpenMBPScreen();
                        gobjfrmMBP.BlotterSnapShot = objBlotterSnapshot;
                        gobjfrmMBP.BlotterQty = objBlotterQuantity;
                        gobjfrmMBP.ShowInTaskbar = false;
                        gobjfrmMBP.Show();
                        gobjfrmMBP.BringToFront();
                        gobjfrmMBP.PopulateDataFrmBotter();
                        gobjfrmMBP.RefreshClick();
                    }

                }
                else if (objCurForm.GetType() == typeof(frmSnapQuote))
                {
                    // Declared without a value; GetSnapQuoteSnapshot assigns it through its out
                    // parameter.
                    bool blnIsRateRowSelected;
                    // The out flag reports whether a rate row is selected; a depth screen opens
                    // only when it is true.
                    OrderSnapshot objOrdSnap = ((frmSnapQuote)objCurForm).GetSnapQuoteSnapshot(out blnIsRateRowSelected);

                    // This test holds for any non-null id, an empty one included, so for such an
                    // id the query dialog opens only when no rate row is selected.
                    if (objOrdSnap.securityId == string.Empty || objOrdSnap.securityId != null)
                    {
                        if (!blnIsRateRowSelected)
                        {
                            //IF THE SELECTET ROW IS NULL OR UNSELECTED THEN
                            OpenMBPQuery();
                            return;
                        }
                    }
                    // With a null id and no rate row selected, neither the query branch above nor
                    // this one runs, so nothing opens and no error is logged.
                    if (blnIsRateRowSelected)
                    {
                        // Same three-part test as the blotter, read from the lower-case instrument
                        // and exch fields of the order snapshot.
                        if (clsBALCommon.gobjclsVariable.UserSimultaneousMBP == 1 && objOrdSnap.instrument == "EQUITY" && objOrdSnap.exch == "ALL")
                        {
                            OpenSimultaneousMBPScreen();
                            // The whole order snapshot is handed over; PopulateDataFrmSnapQuote
                            // reads it once the form is shown.
                            gobjfrmMktByPrice.OrderSnapshot = objOrdSnap;
                            gobjfrmMktByPrice.ShowInTaskbar = false;
                            gobjfrmMktByPrice.Show();
                            gobjfrmMktByPrice.BringToFront();
                            gobjfrmMktByPrice.PopulateDataFrmSnapQuote();
                            gobjfrmMktByPrice.RefreshClick(sender, e);
                        }
                        else
                        {
                            OpenMBPScreen();
                            // The single screen takes the same snapshot and is filled with the
                            // same snap quote method.
                            gobjfrmMBP.OrderSnapshot = objOrdSnap;
                            gobjfrmMBP.ShowInTaskbar = false;
                            gobjfrmMBP.Show();
                            gobjfrmMBP.BringToFront();
                            gobjfrmMBP.PopulateDataFrmSnapQuote();
                            gobjfrmMBP.RefreshClick();
                        }
                    }
                }
                else if (objCurForm.GetType() == typeof(frmGraph))
                {
                    bool blnIsGraphBuySell = true;
                    // Unlike the other sources, the snapshot is read from the shared gobjfrmGraph
                    // field, not from a cast of objCurForm.
                    GraphSnapShot objGraphSnapshot = gobjfrmGraph.GetSnapShot();

                    // Null is tested before empty here, the reverse order of the other sources;
                    // either opens the query dialog.
                    if (objGraphSnapshot.SecurityID == null || objGraphSnapshot.SecurityID == string.Empty || blnIsGraphBuySell == false)
                    {
                        //IF THE SELECTET ROW IS NULL OR UNSELECTED THEN
                        OpenMBPQuery();
                        return;
                    }
                    if (blnIsGraphBuySell)
                    {
                        // Graph snapshots keep the exchange in ExchID; the rest of the test
                        // matches the blotter and snap quote paths.
                        if (clsBALCommon.gobjclsVariable.UserSimultaneousMBP == 1 && objGraphSnapshot.InstrumentType == "EQUITY" && objGraphSnapshot.ExchID == "ALL")
                            {
                                OpenSimultaneousMBPScreen();
                                // The graph snapshot goes to the simultaneous screen before Show,
                                // and PopulateDataFrmGraph fills it afterwards.
                                gobjfrmMktByPrice.GraphSnapshot = objGraphSnapshot;
                                gobjfrmMktByPrice.ShowInTaskbar = false;
                                gobjfrmMktByPrice.Show();
                                gobjfrmMktByPrice.BringToFront();
                                gobjfrmMktByPrice.PopulateDataFrmGraph();
                                gobjfrmMktByPrice.RefreshClick(sender, e);
                            }
                            else
                            {
                                OpenMBPScreen();
                                // The single screen gets the graph snapshot and is filled and
                                // refreshed the same way.
                                gobjfrmMBP.GraphSnapshot = objGraphSnapshot;
                                gobjfrmMBP.ShowInTaskbar = false;
                                gobjfrmMBP.Show();
                                gobjfrmMBP.BringToFront();
                                gobjfrmMBP.PopulateDataFrmGraph();
                                gobjfrmMBP.RefreshClick();
                            }
                    }
                }
                else
                {
                    // Windows with no instrument source, such as the main window itself, fall back
                    // to the query dialog.
                    OpenMBPQuery();
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the branches is logged under the tree view category and the
                // method returns without opening a further screen.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ERR_TREEVIEW, ex);
            }
        }

        /// <summary>
        /// Returns focus to the first still-open dialog, in the order listed below, when frmAnyForm
        /// lets go of it. The order is a priority: a form is skipped only if it is null, disposed,
        /// hidden, or has the same Name as frmAnyForm. The first match is focused and the method
        /// returns, so later forms are never checked.
        /// </summary>
        public void ReleaseMyForm(Form frmAnyForm)
        {
            // frmAnyForm.Name is read in every check; a null frmAnyForm throws on the first one
            // and goes straight to the catch.
            try
            {
                // Trade allocation ranks first: if it is visible it gets focus whatever else is
                // open. The skip compares Name strings with ordinal, case-sensitive !=, not
                // references.
                if (frmAnyForm.Name != "frmTradeAllocation" && gobjfrmTradeAllocation != null)
                {
                    // A form left in its field after being closed is passed over by IsDisposed
                    // before Visible is read.
                    if (!gobjfrmTradeAllocation.IsDisposed)
                    {
                        // A live form that is hidden is passed over, so focus only moves to
                        // something the user can see.
                        if (gobjfrmTradeAllocation.Visible == true)
                        {
                            // The return follows whatever Focus reports, so a form that cannot
                            // take focus still ends the search.
                            gobjfrmTradeAllocation.Focus();
                            return;
                        }
                    }
                }
                // Example: when trade allocation is released while frmMBP and frmMktByPrice are
                // both visible, gobjfrmMBP gets focus because its check comes first.
                if (frmAnyForm.Name != "frmMBP" && gobjfrmMBP != null)
                {
                    if (!gobjfrmMBP.IsDisposed)
                    {
                        if (gobjfrmMBP.Visible == true)
                        {
                            gobjfrmMBP.Focus();
                            return;
                        }
                    }
                }
                // The simultaneous depth form is checked under the Name frmMktByPrice, right after
                // the single-exchange one.
                if (frmAnyForm.Name != "frmMktByPrice" && gobjfrmMktByPrice != null)
                {
                    if (!gobjfrmMktByPrice.IsDisposed)
                    {
                        if (gobjfrmMktByPrice.Visible == true)
                        {
                            gobjfrmMktByPrice.Focus();
                            return;
                        }
                    }
                }
                // Order entry ranks fourth, after trade allocation and the two depth screens.
                if (frmAnyForm.Name != "frmOrderEntry" && gobjfrmOrderEntry != null)
                {
                    if (!gobjfrmOrderEntry.IsDisposed)
                    {
                        // When the caller is the multi-order send form and a price warning dialog
                        // exists, the warning is activated instead of order entry. This branch
                        // does not return, so the checks below still run and may move focus again.
                        if (frmAnyForm.Name == "frmMultiOrdSend" && gobjfrmPriceWarning != null && !gobjfrmPriceWarning.IsDisposed)
                        {
                            // Activate is called before Focus, so the warning becomes the active
                            // window and then receives input focus.
                            gobjfrmPriceWarning.Activate();
                            gobjfrmPriceWarning.Focus();
                        }
                        else if (gobjfrmOrderEntry.Visible == true) // checking order entry
                        {
                            gobjfrmOrderEntry.Focus();
                            return;
                        }
                    }
                }
                // frmOrderEntryDrv is checked right after frmOrderEntry, so with both visible the
                // frmOrderEntry form wins.
                if (frmAnyForm.Name != "frmOrderEntryDrv" && gobjfrmOrderEntryDrv != null)
                {
                    if (!gobjfrmOrderEntryDrv.IsDisposed)
                    {
                        if (gobjfrmOrderEntryDrv.Visible == true) // checking order entry
                        {
                            gobjfrmOrderEntryDrv.Focus();
                            return;
                        }
                    }
                }
                // The spread order entry form follows the two order entry forms in priority.
                if (frmAnyForm.Name != "frmSpreadOrderEntry" && gobjfrmSpreadOrderEntry != null)
                {
                    if (!gobjfrmSpreadOrderEntry.IsDisposed)
                    {
                        if (gobjfrmSpreadOrderEntry.Visible == true)
                        {
                            gobjfrmSpreadOrderEntry.Focus();
                            return;
                        }
                    }
                }
                // The two cover forms come next, frmCoverOrders before frmCoverOpenPositions.
                if (frmAnyForm.Name != "frmCoverOrders" && gobjfrmCoverOrders != null)
                {
                    if (!gobjfrmCoverOrders.IsDisposed)
                    {
                        if (gobjfrmCoverOrders.Visible == true)
                        {
                            gobjfrmCoverOrders.Focus();
                            return;
                        }
                    }
                }
                // Reached only when every form above is missing, disposed, hidden or is the caller
                // itself.
                if (frmAnyForm.Name != "frmCoverOpenPositions" && gobjfrmCoverOpenPositions != null)
                {
                    if (!gobjfrmCoverOpenPositions.IsDisposed)
                    {
                        if (gobjfrmCoverOpenPositions.Visible == true)
                        {
                            gobjfrmCoverOpenPositions.Focus();
                            return;
                        }
                    }
                }
                // The two query fields use the _obj prefix rather than gobj, but are tested the
                // same way as the shared gobj fields.
                if (frmAnyForm.Name != "frmClientQuery" && _objfrmClientQuery != null)
                {
                    if (!_objfrmClientQuery.IsDisposed)
                    {
                        if (_objfrmClientQuery.Visible == true) // checking order query
                        {
                            _objfrmClientQuery.Focus();
                            return;
                        }
                    }
                }
                // The spread query form follows the plain query form, mirroring the order entry
                // pair above.
                if (frmAnyForm.Name != "frmSpreadClientQuery" && _objfrmSpreadClientQuery != null)
                {
                    if (!_objfrmSpreadClientQuery.IsDisposed)
                    {
                        if (_objfrmSpreadClientQuery.Visible == true) // checking order query
                        {
                            _objfrmSpreadClientQuery.Focus();
                            return;
                        }
                    }
                }

                // Net position, activity log and the pending order book follow, each ending the
                // search when visible.
                if (frmAnyForm.Name != "frmNetPosition" && gobjfrmNetPosition != null)
                {
                    if (!gobjfrmNetPosition.IsDisposed)
                    {
                        if (gobjfrmNetPosition.Visible == true) // checking net position
                        {
                            gobjfrmNetPosition.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmActivityLog" && gobjfrmActivityLog != null)
                {
                    if (!gobjfrmActivityLog.IsDisposed)
                    {
                        if (gobjfrmActivityLog.Visible == true) // checking activity log
                        {
                            gobjfrmActivityLog.Focus();
                            return;
                        }
                    }
                }
                // The field is gobjfrmPendingOrder while the Name compared is frmPendingOrders;
                // the skip depends only on the Name string.
                if (frmAnyForm.Name != "frmPendingOrders" && gobjfrmPendingOrder != null)
                {
                    if (!gobjfrmPendingOrder.IsDisposed)
                    {
                        if (gobjfrmPendingOrder.Visible == true) // checking pending order
                        {
                            gobjfrmPendingOrder.Focus();
                            return;
                        }
                    }
                }
                // The trade modify form is tried before the previous and pending trade lists.
                if (frmAnyForm.Name != "frmTrdModify" && gobjfrmTrdModify != null)
                {
                    if (!gobjfrmTrdModify.IsDisposed)
                    {
                        if (gobjfrmTrdModify.Visible == true) // checking modify
                        {
                            gobjfrmTrdModify.Focus();
                            return;
                        }
                    }
                }
                // Previous trades outrank pending trades, so with both visible the previous trades
                // form gets focus.
                if (frmAnyForm.Name != "frmPreviousTrades" && gobjfrmPreviousTrades != null)
                {
                    if (!gobjfrmPreviousTrades.IsDisposed)
                    {
                        if (gobjfrmPreviousTrades.Visible == true) // checking preveious trades
                        {
                            gobjfrmPreviousTrades.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmPendingTrades" && gobjfrmPendingTrades != null)
                {
                    if (!gobjfrmPendingTrades.IsDisposed)
                    {
                        if (gobjfrmPendingTrades.Visible == true) // checking pending trades
                        {
                            gobjfrmPendingTrades.Focus();
                            return;
                        }
                    }
                }
                // Five basket forms are tried in a row, from basket order entry down to basket
                // details.
                if (frmAnyForm.Name != "frmBasketOrdEntry" && gobjfrmBasketOrdEntry != null)
                {
                    if (!gobjfrmBasketOrdEntry.IsDisposed)
                    {
                        if (gobjfrmBasketOrdEntry.Visible == true)
                        {
                            gobjfrmBasketOrdEntry.Focus();
                            return;
                        }
                    }
                }
                // Basket back out follows basket order entry in this run of five.
                if (frmAnyForm.Name != "frmBasketBackOut" && gobjfrmBasketBackOut != null)
                {
                    if (!gobjfrmBasketBackOut.IsDisposed)
                    {
                        if (gobjfrmBasketBackOut.Visible == true)
                        {
                            gobjfrmBasketBackOut.Focus();
                            return;
                        }
                    }
                }
                // Plain and retail basket creation are checked one after the other, plain first.
                if (frmAnyForm.Name != "frmCreateBasket" && gobjfrmCreateBasket != null)
                {
                    if (!gobjfrmCreateBasket.IsDisposed)
                    {
                        if (gobjfrmCreateBasket.Visible == true) // checking create basket
                        {
                            gobjfrmCreateBasket.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmCreateRetailBasket" && gobjfrmCreateRetailBasket != null)
                {
                    if (!gobjfrmCreateRetailBasket.IsDisposed)
                    {
                        if (gobjfrmCreateRetailBasket.Visible == true) // checking Retail Basket
                        {
                            gobjfrmCreateRetailBasket.Focus();
                            return;
                        }
                    }
                }
                // Basket details closes the basket run; the order instruction form follows.
                if (frmAnyForm.Name != "frmBasketDetails" && gobjfrmBasketDetails != null)
                {
                    if (!gobjfrmBasketDetails.IsDisposed)
                    {
                        if (gobjfrmBasketDetails.Visible == true) // checking basket details
                        {
                            gobjfrmBasketDetails.Focus();
                            return;
                        }
                    }
                }
                // The new order instruction form ranks above bulk and portfolio order entry.
                if (frmAnyForm.Name != "frmNewOrderInstruction" && gobjfrmNewOrderInstruction != null)
                {
                    if (!gobjfrmNewOrderInstruction.IsDisposed)
                    {
                        if (gobjfrmNewOrderInstruction.Visible == true) // checking order instruction
                        {
                            gobjfrmNewOrderInstruction.Focus();
                            return;
                        }
                    }
                }
                // Bulk order entry comes before portfolio order entry.
                if (frmAnyForm.Name != "frmBulkOrderEntry" && gobjfrmBulkOrderEntry != null)
                {
                    if (!gobjfrmBulkOrderEntry.IsDisposed)
                    {
                        if (gobjfrmBulkOrderEntry.Visible == true) // checking bulk order entry
                        {
                            gobjfrmBulkOrderEntry.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmPortfolioOrderEntry" && gobjfrmPortfolioOrderEntry != null)
                {
                    if (!gobjfrmPortfolioOrderEntry.IsDisposed)
                    {
                        if (gobjfrmPortfolioOrderEntry.Visible == true) // checking portfolio order entry
                        {
                            gobjfrmPortfolioOrderEntry.Focus();
                            return;
                        }
                    }
                }
                // The index calculator ranks above both preference forms.
                if (frmAnyForm.Name != "frmIndexCalculator" && gobjfrmIndexCalculator != null)
                {
                    if (!gobjfrmIndexCalculator.IsDisposed)
                    {
                        if (gobjfrmIndexCalculator.Visible == true)
                        {
                            gobjfrmIndexCalculator.Focus();
                            return;
                        }
                    }
                }
                // frmPreferences is tried before frmAlgoPreferences, so with both visible the
                // first one wins.
                if (frmAnyForm.Name != "frmPreferences" && gobjfrmPreferences != null)
                {
                    if (!gobjfrmPreferences.IsDisposed)
                    {
                        if (gobjfrmPreferences.Visible == true)
                        {
                            gobjfrmPreferences.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmAlgoPreferences" && gobjfrmAlgoPreferences != null)
                {
                    if (!gobjfrmAlgoPreferences.IsDisposed)
                    {
                        if (gobjfrmAlgoPreferences.Visible == true)
                        {
                            gobjfrmAlgoPreferences.Focus();
                            return;
                        }
                    }
                }
                // The simultaneous order entry form sits after the preference forms, well below
                // the other order entry forms.
                if (frmAnyForm.Name != "frmSimultaneousOrderEntry" && gobjfrmSimultaneousOrderEntry != null)
                {
                    if (!gobjfrmSimultaneousOrderEntry.IsDisposed)
                    {
                        if (gobjfrmSimultaneousOrderEntry.Visible == true)
                        {
                            gobjfrmSimultaneousOrderEntry.Focus();
                            return;
                        }
                    }
                }
                // Three list forms follow in order: securities, clients, then custodians.
                if (frmAnyForm.Name != "frmSecurityList" && gobjfrmSecurityList != null)
                {
                    if (!gobjfrmSecurityList.IsDisposed)
                    {
                        if (gobjfrmSecurityList.Visible == true)
                        {
                            gobjfrmSecurityList.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmClientList" && gobjfrmClientList != null)
                {
                    if (!gobjfrmClientList.IsDisposed)
                    {
                        if (gobjfrmClientList.Visible == true)
                        {
                            gobjfrmClientList.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmCustodianList" && gobjfrmCustodianList != null)
                {
                    if (!gobjfrmCustodianList.IsDisposed)
                    {
                        if (gobjfrmCustodianList.Visible == true)
                        {
                            gobjfrmCustodianList.Focus();
                            return;
                        }
                    }
                }
                // The currency convert form ranks after the three lists.
                if (frmAnyForm.Name != "frmCurrencyConvert" && gobjfrmCurrencyConvert != null)
                {
                    if (!gobjfrmCurrencyConvert.IsDisposed)
                    {
                        if (gobjfrmCurrencyConvert.Visible == true)
                        {
                            gobjfrmCurrencyConvert.Focus();
                            return;
                        }
                    }
                }
                // frmDirectSend is tried next, then the portfolio add form.
                if (frmAnyForm.Name != "frmDirectSend" && gobjfrmDirectSend != null)
                {
                    if (!gobjfrmDirectSend.IsDisposed)
                    {
                        if (gobjfrmDirectSend.Visible == true)
                        {
                            gobjfrmDirectSend.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmAddPortfolio" && gobjfrmAddPortfolio != null)
                {
                    if (!gobjfrmAddPortfolio.IsDisposed)
                    {
                        if (gobjfrmAddPortfolio.Visible == true)
                        {
                            gobjfrmAddPortfolio.Focus();
                            return;
                        }
                    }
                }
                // Client-wise allocation ranks far below trade allocation, which is checked first
                // of all.
                if (frmAnyForm.Name != "frmClientWiseAllocation" && gobjfrmClientWiseAllocation != null)
                {
                    if (!gobjfrmClientWiseAllocation.IsDisposed)
                    {
                        if (gobjfrmClientWiseAllocation.Visible == true)
                        {
                            gobjfrmClientWiseAllocation.Focus();
                            return;
                        }
                    }
                }

                // frmDepthBar and frmDepthChain are tried one after the other, bar first.
                if (frmAnyForm.Name != "frmDepthBar" && gobjfrmDepthBar != null)
                {
                    if (!gobjfrmDepthBar.IsDisposed)
                    {
                        if (gobjfrmDepthBar.Visible == true)
                        {
                            gobjfrmDepthBar.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmDepthChain" && gobjfrmDepthChain != null)
                {
                    if (!gobjfrmDepthChain.IsDisposed)
                    {
                        if (gobjfrmDepthChain.Visible == true)
                        {
                            gobjfrmDepthChain.Focus();
                            return;
                        }
                    }
                }
                // The market-by-order form ranks well below the two market-by-price screens at the
                // top.
                if (frmAnyForm.Name != "frmMktByOrder" && gobjfrmMktByOrder != null)
                {
                    if (!gobjfrmMktByOrder.IsDisposed)
                    {
                        if (gobjfrmMktByOrder.Visible == true)
                        {
                            gobjfrmMktByOrder.Focus();
                            return;
                        }
                    }
                }
                // The sliced order modify and cancel form is tried before the multi-order create
                // form.
                if (frmAnyForm.Name != "frmModCanSlicedOrder" && gobjfrmModCanSlicedOrder != null)
                {
                    if (!gobjfrmModCanSlicedOrder.IsDisposed)
                    {
                        if (gobjfrmModCanSlicedOrder.Visible == true)
                        {
                            gobjfrmModCanSlicedOrder.Focus();
                            return;
                        }
                    }
                }
                // The field gobjfmMultiOrdCreate is paired with the Name frmMultiOrdCreate; only
                // the Name decides whether it is the caller.
                if (frmAnyForm.Name != "frmMultiOrdCreate" && gobjfmMultiOrdCreate != null)
                {
                    if (!gobjfmMultiOrdCreate.IsDisposed)
                    {
                        if (gobjfmMultiOrdCreate.Visible == true)
                        {
                            gobjfmMultiOrdCreate.Focus();
                            return;
                        }
                    }
                }
                // The Name frmBulkOrderCreate pairs with the field gobjfrmBulkAlgoOrderCreater, so
                // a caller named frmBulkOrderCreate skips this field.
                if (frmAnyForm.Name != "frmBulkOrderCreate" && gobjfrmBulkAlgoOrderCreater != null)
                {
                    if (!gobjfrmBulkAlgoOrderCreater.IsDisposed)
                    {
                        if (gobjfrmBulkAlgoOrderCreater.Visible == true)
                        {
                            gobjfrmBulkAlgoOrderCreater.Focus();
                            return;
                        }
                    }
                }
                // The Name frmSecDet pairs with the field gobjfrmSecDtl, a separate entry from
                // frmSecurityDetails further down.
                if (frmAnyForm.Name != "frmSecDet" && gobjfrmSecDtl != null)
                {
                    if (!gobjfrmSecDtl.IsDisposed)
                    {
                        if (gobjfrmSecDtl.Visible == true)
                        {
                            gobjfrmSecDtl.Focus();
                            return;
                        }
                    }
                }
                // The alerts form is tried before the demat balance form.
                if (frmAnyForm.Name != "frmAlerts" && gobjfrmAlerts != null)
                {
                    if (!gobjfrmAlerts.IsDisposed)
                    {
                        if (gobjfrmAlerts.Visible == true)
                        {
                            gobjfrmAlerts.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmDematBalance" && gobjfrmDematBalance != null)
                {
                    if (!gobjfrmDematBalance.IsDisposed)
                    {
                        if (gobjfrmDematBalance.Visible == true) // checking demat alance
                        {
                            gobjfrmDematBalance.Focus();
                            return;
                        }
                    }
                }
                // The segment selection form is tried before the offline log viewer.
                if (frmAnyForm.Name != "frmSegmentSelection" && gobjfrmSegmentSelection != null)
                {
                    if (!gobjfrmSegmentSelection.IsDisposed)
                    {
                        if (gobjfrmSegmentSelection.Visible == true)
                        {
                            gobjfrmSegmentSelection.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmViewOffLog" && gobjfrmViewOffLog != null)
                {
                    if (!gobjfrmViewOffLog.IsDisposed)
                    {
                        if (gobjfrmViewOffLog.Visible == true)
                        {
                            gobjfrmViewOffLog.Focus();
                            return;
                        }
                    }
                }
                // Collaterals, cost of carry and overdraft follow in that order.
                if (frmAnyForm.Name != "frmCollaterals" && gobjfrmCollaterals != null)
                {
                    if (!gobjfrmCollaterals.IsDisposed)
                    {
                        if (gobjfrmCollaterals.Visible == true)
                        {
                            gobjfrmCollaterals.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmCostOfCarry" && gobjfrmCostOfCarry != null)
                {
                    if (!gobjfrmCostOfCarry.IsDisposed)
                    {
                        if (gobjfrmCostOfCarry.Visible == true)
                        {
                            gobjfrmCostOfCarry.Focus();
                            return;
                        }
                    }
                }
                // The overdraft form is the last before the SIP forms.
                if (frmAnyForm.Name != "frmOverdraft" && gobjfrmOverdraft != null)
                {
                    if (!gobjfrmOverdraft.IsDisposed)
                    {
                        if (gobjfrmOverdraft.Visible == true)
                        {
                            gobjfrmOverdraft.Focus();
                            return;
                        }
                    }
                }
                // Five SIP forms follow. Their Names use SIP in capitals while the fields use Sip;
                // since != is case-sensitive, each string must match the form's Name exactly.
                if (frmAnyForm.Name != "frmSIPRequest" && gobjfrmSipRequest != null)
                {
                    if (!gobjfrmSipRequest.IsDisposed)
                    {
                        if (gobjfrmSipRequest.Visible == true)
                        {
                            gobjfrmSipRequest.Focus();
                            return;
                        }
                    }
                }
                // frmSIPList is checked between the SIP request form and the SIP request book.
                if (frmAnyForm.Name != "frmSIPList" && gobjfrmSiplist != null)
                {
                    if (!gobjfrmSiplist.IsDisposed)
                    {
                        if (gobjfrmSiplist.Visible == true)
                        {
                            gobjfrmSiplist.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmSIPRequestBook" && gobjfrmSipRequestBook != null)
                {
                    if (!gobjfrmSipRequestBook.IsDisposed)
                    {
                        if (gobjfrmSipRequestBook.Visible == true)
                        {
                            gobjfrmSipRequestBook.Focus();
                            return;
                        }
                    }
                }
                // SIP request details precede SIP request orders, the last of the five.
                if (frmAnyForm.Name != "frmSIPRequestDetails" && gobjfrmSipRequestDetails != null)
                {
                    if (!gobjfrmSipRequestDetails.IsDisposed)
                    {
                        if (gobjfrmSipRequestDetails.Visible == true)
                        {
                            gobjfrmSipRequestDetails.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmSIPRequestOrders" && gobjfrmSipRequestOrders != null)
                {
                    if (!gobjfrmSipRequestOrders.IsDisposed)
                    {
                        if (gobjfrmSipRequestOrders.Visible == true)
                        {
                            gobjfrmSipRequestOrders.Focus();
                            return;
                        }
                    }
                }
                // The snap quote form ranks below all the SIP forms, though it is one of the depth
                // screen's sources.
                if (frmAnyForm.Name != "frmSnapQuote" && gobjfrmSnapQuote != null)
                {
                    if (!gobjfrmSnapQuote.IsDisposed)
                    {
                        if (gobjfrmSnapQuote.Visible == true)
                        {
                            gobjfrmSnapQuote.Focus();
                            return;
                        }
                    }
                }
                // The open positions form is tried before frmMask and the security details form.
                if (frmAnyForm.Name != "frmOpenPositions" && gobjfrmOpenPositions != null)
                {
                    if (!gobjfrmOpenPositions.IsDisposed)
                    {
                        if (gobjfrmOpenPositions.Visible == true)
                        {
                            gobjfrmOpenPositions.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmMask" && gobjfrmMask != null)
                {
                    if (!gobjfrmMask.IsDisposed)
                    {
                        if (gobjfrmMask.Visible == true)
                        {
                            gobjfrmMask.Focus();
                            return;
                        }
                    }
                }
                // frmSecurityDetails is a separate entry from frmSecDet above and is checked much
                // later.
                if (frmAnyForm.Name != "frmSecurityDetails" && gobjfrmSecurityDetails != null)
                {
                    if (!gobjfrmSecurityDetails.IsDisposed)
                    {
                        if (gobjfrmSecurityDetails.Visible == true)
                        {
                            gobjfrmSecurityDetails.Focus();
                            return;
                        }
                    }
                }

                // The holding limit form is tried before the view limits form.
                if (frmAnyForm.Name != "frmNriMaxHldLimit" && gobjfrmNriMaxHldLimit != null)
                {
                    if (!gobjfrmNriMaxHldLimit.IsDisposed)
                    {
                        if (gobjfrmNriMaxHldLimit.Visible == true)
                        {
                            gobjfrmNriMaxHldLimit.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmViewLimits" && gobjfrmViewLimits != null)
                {
                    if (!gobjfrmViewLimits.IsDisposed)
                    {
                        if (gobjfrmViewLimits.Visible == true)
                        {
                            gobjfrmViewLimits.Focus();
                            return;
                        }
                    }
                }
                // frmSORExchPref is tried before the GTD order book.
                if (frmAnyForm.Name != "frmSORExchPref" && gobjfrmSORExchPref != null)
                {
                    if (!gobjfrmSORExchPref.IsDisposed)
                    {
                        if (gobjfrmSORExchPref.Visible == true)
                        {
                            gobjfrmSORExchPref.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmGTDOrderBook" && gobjfrmGTDOrderBook != null)
                {
                    if (!gobjfrmGTDOrderBook.IsDisposed)
                    {
                        if (gobjfrmGTDOrderBook.Visible == true)
                        {
                            gobjfrmGTDOrderBook.Focus();
                            return;
                        }
                    }
                }
                // The put-call parity form ranks just above the offer forms.
                if (frmAnyForm.Name != "frmPutCallParity" && gobjfrmPutCallParity != null)
                {
                    if (!gobjfrmPutCallParity.IsDisposed)
                    {
                        if (gobjfrmPutCallParity.Visible == true)
                        {
                            gobjfrmPutCallParity.Focus();
                            return;
                        }
                    }
                }
                // Six offer forms follow in a row, from frmOfferToBuyQuery down to frmOfferToBuy.
                if (frmAnyForm.Name != "frmOfferToBuyQuery" && gobjfrmOfferToBuyQuery != null)
                {
                    if (!gobjfrmOfferToBuyQuery.IsDisposed)
                    {
                        if (gobjfrmOfferToBuyQuery.Visible == true)
                        {
                            gobjfrmOfferToBuyQuery.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmOfferToBuyOrderEntry" && gobjfrmOfferToBuyOrderEntry != null)
                {
                    if (!gobjfrmOfferToBuyOrderEntry.IsDisposed)
                    {
                        if (gobjfrmOfferToBuyOrderEntry.Visible == true)
                        {
                            gobjfrmOfferToBuyOrderEntry.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmOfferToBuyOrderBook" && gobjfrmOfferToBuyOrderBook != null)
                {
                    if (!gobjfrmOfferToBuyOrderBook.IsDisposed)
                    {
                        if (gobjfrmOfferToBuyOrderBook.Visible == true)
                        {
                            gobjfrmOfferToBuyOrderBook.Focus();
                            return;
                        }
                    }
                }
                // frmOfferActivityBook is the fourth offer form, ahead of the view limits form.
                if (frmAnyForm.Name != "frmOfferActivityBook" && gobjfrmOfferActivityBook != null)
                {
                    if (!gobjfrmOfferActivityBook.IsDisposed)
                    {
                        if (gobjfrmOfferActivityBook.Visible == true)
                        {
                            gobjfrmOfferActivityBook.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmOfferToBuyViewLimits" && gobjfrmOfferToBuyViewLimits != null)
                {
                    if (!gobjfrmOfferToBuyViewLimits.IsDisposed)
                    {
                        if (gobjfrmOfferToBuyViewLimits.Visible == true)
                        {
                            gobjfrmOfferToBuyViewLimits.Focus();
                            return;
                        }
                    }
                }
                // frmOfferToBuy is the last of the six offer forms, so with any other offer form
                // visible it never gets focus here.
                if (frmAnyForm.Name != "frmOfferToBuy" && gobjfrmOfferToBuy != null)
                {
                    if (!gobjfrmOfferToBuy.IsDisposed)
                    {
                        if (gobjfrmOfferToBuy.Visible == true)
                        {
                            gobjfrmOfferToBuy.Focus();
                            return;
                        }
                    }
                }
                // The graph form ranks near the end, below every order and book form above.
                if (frmAnyForm.Name != "frmGraph" && gobjfrmGraph != null)
                {
                    if (!gobjfrmGraph.IsDisposed)
                    {
                        if (gobjfrmGraph.Visible == true)
                        {
                            gobjfrmGraph.Focus();
                            return;
                        }
                    }
                }
                // The Name frmSwitchOrderQuery pairs with the field gobjfrmSwitchOrderQueryMF, and
                // frmSwitchOrderBook with gobjfrmSwitchOrderBookMF.
                if (frmAnyForm.Name != "frmSwitchOrderQuery" && gobjfrmSwitchOrderQueryMF != null)
                {
                    if (!gobjfrmSwitchOrderQueryMF.IsDisposed)
                    {
                        if (gobjfrmSwitchOrderQueryMF.Visible == true)
                        {
                            gobjfrmSwitchOrderQueryMF.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmSwitchOrderBook" && gobjfrmSwitchOrderBookMF != null)
                {
                    if (!gobjfrmSwitchOrderBookMF.IsDisposed)
                    {
                        if (gobjfrmSwitchOrderBookMF.Visible == true)
                        {
                            gobjfrmSwitchOrderBookMF.Focus();
                            return;
                        }
                    }
                }
                // The last four entries are the quick SIP forms, the request book first.
                if (frmAnyForm.Name != "frmQuickSipRequestBook" && gobjfrmQuickSipRequestBook != null)
                {
                    if (!gobjfrmQuickSipRequestBook.IsDisposed)
                    {
                        if (gobjfrmQuickSipRequestBook.Visible == true)
                        {
                            gobjfrmQuickSipRequestBook.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmQuickSIPOrderEntry" && gobjfrmQuickSIPOrderEntry != null)
                {
                    if (!gobjfrmQuickSIPOrderEntry.IsDisposed)
                    {
                        if (gobjfrmQuickSIPOrderEntry.Visible == true)
                        {
                            gobjfrmQuickSIPOrderEntry.Focus();
                            return;
                        }
                    }
                }
                if (frmAnyForm.Name != "frmQuickSIPTemplate" && gobjfrmQuickSIPTemplate != null)
                {
                    if (!gobjfrmQuickSIPTemplate.IsDisposed)
                    {
                        if (gobjfrmQuickSIPTemplate.Visible == true)
                        {
                            gobjfrmQuickSIPTemplate.Focus();
                            return;
                        }
                    }
                }
                // Last entry in the list; if it is passed over too, control falls through to the
                // owner fallback.
                if (frmAnyForm.Name != "frmQuickSipRequestOrders" && gobjfrmQuickSipRequestOrders != null)
                {
                    if (!gobjfrmQuickSipRequestOrders.IsDisposed)
                    {
                        if (gobjfrmQuickSipRequestOrders.Visible == true)
                        {
                            gobjfrmQuickSipRequestOrders.Focus();
                            return;
                        }
                    }
                }
                // Reached only when no listed dialog is visible. The caller's owner is activated;
                // a null Owner throws here and is logged, not rethrown.
                frmAnyForm.Owner.Activate();
            }
            catch (Exception ex)
            {
                // Failures are logged at debugging level and swallowed, so a caller never sees an
                // exception from focus handling.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERR_GENERAL, "MDI-ReleaseMyForm", "MDI-ReleaseMyForm", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.DEBUGGING, clsConstantsEnums.EnumRespOutputColor.WHITE, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }

        /// <summary>
        /// Any existing bulk form is closed and replaced, so each call starts a new one built on
        /// the current socket layer.
        /// </summary>
        public void BulkAssignLoad()
        {

            // The old form is closed before the new one takes the field, so at most one bulk form
            // is kept in it.
            if (gobjfrmBulkAssign != null)
            {
                // The form is closed and the field set to null, so the check below always builds a
                // new form.
                gobjfrmBulkAssign.Close();
                gobjfrmBulkAssign = null;
            }
            if (gobjfrmBulkAssign == null)
            {
                // The new form gets mobjSocketLayer as it is at this call.
                gobjfrmBulkAssign = new frmBulkAssign(mobjSocketLayer);
                // As an owned form it stays in front of the main window and is minimized and
                // closed along with it.
                gobjfrmBulkAssign.Owner = this;
                gobjfrmBulkAssign.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmBulkAssign.Show();
                // ShowInTaskbar is changed only after Show, so the form already has a window when
                // the flag is set.
                gobjfrmBulkAssign.ShowInTaskbar = false;
            }
        }

        /// <summary>
        /// Builds a fresh bulk form, runs the cancel without showing it, and keeps it open only
        /// when the cancel reports an error.
        /// </summary>
        public void BulkAssignForCancel()
        {
            // Same replace step as BulkAssignLoad: close any earlier form and clear the field.
            if (gobjfrmBulkAssign != null)
            {
                gobjfrmBulkAssign.Close();
                gobjfrmBulkAssign = null;
            }
            // The field is null after the step above, so a new form is always built here.
            if (gobjfrmBulkAssign == null || gobjfrmBulkAssign.IsDisposed)
            {
                gobjfrmBulkAssign = new frmBulkAssign(mobjSocketLayer);
                gobjfrmBulkAssign.Owner = this;
                gobjfrmBulkAssign.StartPosition = FormStartPosition.CenterScreen;
                // The form is shown and then hidden at once, so CancelOI runs on a form that has
                // been shown but stays out of sight.
                gobjfrmBulkAssign.Show();
                gobjfrmBulkAssign.Visible = false;
                // mbHasSomeError is read right after CancelOI returns and decides whether the
                // hidden form is kept.
                gobjfrmBulkAssign.CancelOI();
                gobjfrmBulkAssign.ShowInTaskbar = false;
                // On error, the cancel controls are reset and the form is made visible so the user
                // can act on it. Otherwise it is closed and the field cleared, leaving no bulk
                // form open.
                if (gobjfrmBulkAssign.mbHasSomeError)
                {
                    // The cancel controls are reset before the form is shown again, so the user
                    // sees them in their default state.
                    gobjfrmBulkAssign.SetDefaultCancelControl();
                    gobjfrmBulkAssign.Show();
                    gobjfrmBulkAssign.Visible = true;
                }
                else
                {
                    gobjfrmBulkAssign.ShowInTaskbar = false;
                    // With no error the hidden form is closed and the field cleared, so the next
                    // call finds no form to replace.
                    gobjfrmBulkAssign.Close();
                    gobjfrmBulkAssign = null;
                }
            }
        }
    }
}
