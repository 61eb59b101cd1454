/*
 * Opens the right order ticket when Buy or Sell is pressed in whichever trading window has focus.
 * LoadOrderEntry finds the focused form and asks that window for a snapshot of its selected order,
 * row or price level. From the snapshot it sets one segment flag (equity, spread, commodity or
 * currency) and one flag naming the source window. The segment flag picks one of three ticket
 * forms, which are created on first use and kept in fields: frmOrderEntry, frmOrderEntryDrv or
 * frmSpreadOrderEntry. The source flag picks which snapshot is handed to the ticket. Most source
 * flags are instance fields shared across calls, so each ticket branch clears the ones it applies,
 * and several checks return early without opening anything.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Drawing.Printing;
using RaldeVia.DrataVex;
using System.Diagnostics;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Order Entry
        /// <summary>
        /// side is Buy or Sell, and further down it is compared by its first letter against
        /// snapshot sides. The method returns early, with no ticket opened, in these cases: a
        /// segment mapped to "C"; a side that disagrees with a linked order; a Speedex operator on
        /// a spread snap quote; and frmMKTWatch, which is handed to a menu command instead. Any
        /// exception is logged and swallowed, so a ticket can be left shown but only partly filled.
        /// </summary>
        public void LoadOrderEntry(clsConstantsEnums.EnumOrderSide side)
        {
            // Cleared on every call, before any check that could return, so the flag reads false
            // from this point on even when no ticket opens.
            clsVariables.gstrCalledFromDemat = false;

            Form objActiveForm = null;
            FormCollection forms = Application.OpenForms;

            // Takes the first open form, in OpenForms order, that holds focus and is not the MDI
            // main window, and the loop stops at the first match. For example, with a blotter
            // focused inside the main window both can report ContainsFocus, and the blotter is
            // picked because the main window is skipped.
            for (int i = 0; i < forms.Count && objActiveForm == null; i++)
            {
                Form frm = forms[i];
                if (frm.ContainsFocus && frm != clsMain.gobjFrmMdi) objActiveForm = frm;
            }

            // With no child form either, the main window itself stands in, so the plain ticket opens.
            if (objActiveForm == null) objActiveForm = clsMain.gobjFrmMdi.ActiveMdiChild ?? clsMain.gobjFrmMdi;

            // Source flags for the blotter and the market watch are locals; every other source
            // uses an _is... instance field.
            bool isblotter = false;
            bool ismktwatch = false;
            // Usually only one of these snapshots is replaced, by the window whose type matches
            // objActiveForm. The rest stay as new, unfilled instances.
            OrderSnapshot objOrdSnapShot = new OrderSnapshot();
            MBPSnapshot objMBPSnapShot = new MBPSnapshot();
            MarketWatchSnapShot objMKTSnapShot = new MarketWatchSnapShot();
            BlotterQuantity objblotterQty = new BlotterQuantity();
            GraphSnapShot objGrpSnapShot = new GraphSnapShot();

            // These are the segment flags. At the dispatch below isEQ wins over isCOM and isCURR,
            // and those win over isFO. When none is set, the equity ticket opens with default
            // values.
            bool isEQ = false;
            bool isFO = false;
            bool isCOM = false;
            bool isCURR = false;

            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease != null)
                {
                    bool blnAdhocVisible = clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.Visible;
                }

                // Each type test is an exact GetType comparison, so a form derived from frmBlotter
                // would not match. Because every block below tests a different type, at most one
                // of them runs per call.
                if (objActiveForm.GetType() == typeof(frmBlotter))
                {
                    ((frmBlotter)objActiveForm).Focus();
                    // Reads the order selected in the blotter.
                    objOrdSnapShot = ((frmBlotter)objActiveForm).GetOrderSnapShot();

                    #region Check Sides
                    // && binds tighter than ||, so this reads (Buy and not "B") or (Sell and not
                    // "S"). A side mismatch stops the ticket only when OINo is not "0". Pressing
                    // Buy on a sell order with OINo "12" returns here, while OINo "0" lets the
                    // call go on.
                    if (side == clsConstantsEnums.EnumOrderSide.Buy && objOrdSnapShot.buySell != "B" ||
                            side == clsConstantsEnums.EnumOrderSide.Sell && objOrdSnapShot.buySell != "S")
                        if (objOrdSnapShot.OINo != "0") return;
                    #endregion
                    // Marked before the blotter's own check below, but a refusal there returns, so
                    // the flag is only used when a ticket actually opens.
                    isblotter = true;

                    string strErr;
                    // The blotter decides whether a ticket may open. If it refuses with an empty
                    // message, the call ends silently. If the message is non-empty, the user sees
                    // it before the return.
                    if (!((frmBlotter)objActiveForm).IsOrderEntryPossible(out strErr))
                    {
                        if (strErr != string.Empty)
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strErr, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (objOrdSnapShot.OINo != string.Empty || objOrdSnapShot.OINo != "0" || objOrdSnapShot.OINo != null)
                    {
                        // double.TryParse leaves doubleOINO at 0 when OINo is null, empty or not
                        // numeric, so GetBlotterQuantity is then asked about order 0. A value of
                        // "12" parses to 12.
                        double doubleOINO;
                        double.TryParse(objOrdSnapShot.OINo, out doubleOINO);
                        objblotterQty = ((frmBlotter)objActiveForm).GetBlotterQuantity(doubleOINO);
                    }

                    // With no security id no segment flag is set. The call then falls through to
                    // the equity ticket with default values, and that branch does not apply the
                    // blotter data.
                    if (objOrdSnapShot.securityId != string.Empty && objOrdSnapShot.securityId != null)
                    {
                        // The instrument name is trimmed before it indexes the futures and options
                        // collections. A derivative with market type "SS" goes to the spread
                        // ticket (isFO), any other derivative goes to the derivatives ticket
                        // (isCOM), and everything else counts as equity.
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[objOrdSnapShot.instrument.Trim()] ||
                            clsBALCommon.gobjclsVariable.coll_OPTIONS[objOrdSnapShot.instrument.Trim()])
                        {
                            if (objOrdSnapShot.mktType == "SS") isFO = true;
                            else isCOM = true;
                        }
                        else isEQ = true;
                    }
                }

                if (objActiveForm.GetType() == typeof(frmMarketWatch))
                {
                    ((frmMarketWatch)objActiveForm).Focus();
                    // A market watch form that is not among the values of
                    // gobjMarketWatchCollection yields no snapshot and no flags. The equity ticket
                    // then opens with default values.
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveForm))
                    {
                        // Takes the details of the row currently selected in the market watch grid
                        // control.
                        objMKTSnapShot = ((frmMarketWatch)objActiveForm).mwControl1.GetDetailsOfCurrentRow();

                        #region Commodity = "C" Segment disabled Process
                        // ContainsKey is checked first, so an instrument type missing from
                        // GetSegment skips this rule instead of reaching the indexer with a
                        // missing key. A segment of "C" ends the call with no ticket. The same
                        // guard repeats for the MBP, snap quote, simulated depth, VWAP,
                        // consolidated, cumulative and graph sources.
                        if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(objMKTSnapShot.InstrumentType) &&
                            clsBALCommon.gobjclsVariable.GetSegment[objMKTSnapShot.InstrumentType] == "C")
                        {
                            return;
                        }
                        #endregion

                        // Set only after the segment guard, so a "C" row returns before the market
                        // watch snapshot is marked for use.
                        ismktwatch = true;

                        if (objMKTSnapShot.SecurityID != string.Empty && objMKTSnapShot.SecurityID != null)
                        {
                            // This follows the blotter rule, except that a non-"SS" derivative
                            // whose GetSegment entry is "G" is marked as currency. isCURR and
                            // isCOM both lead to the same derivatives ticket.
                            if (clsBALCommon.gobjclsVariable.coll_FUTURES[objMKTSnapShot.InstrumentType.Trim()] ||
                                clsBALCommon.gobjclsVariable.coll_OPTIONS[objMKTSnapShot.InstrumentType.Trim()])
                            {
                                if (objMKTSnapShot.MktType == "SS") isFO = true;
                                else if (clsBALCommon.gobjclsVariable.GetSegment[objMKTSnapShot.InstrumentType] == "G") isCURR = true;
                                else isCOM = true;
                            }
                            else isEQ = true;
                        }
                        else
                        {
                            // This branch handles an empty security id, such as a blank row. With
                            // none of the four exchange flags on, isCOM is set; with the MCX or
                            // NCDEX flag on, isCURR is set. With only NSE or BSE on, no flag is
                            // set and the equity ticket opens with default values.
                            if (!clsVariables.gblnNSE && !clsVariables.gblnBSE && !clsVariables.gblnMCXCmd && !clsVariables.gblnNCDEXCmd)
                            {
                                isCOM = true;
                                isEQ = false;
                            }
                            if ((clsVariables.gblnMCXCmd) || (clsVariables.gblnNCDEXCmd))
                                isCURR = true;
                        }
                    }
                }

                #region MBP
                // Reads the cached gobjfrmMBP window rather than objActiveForm, and passes the
                // requested side through.
                if (objActiveForm.GetType() == typeof(frmMBP))
                {
                    objMBPSnapShot = gobjfrmMBP.GetMBPSnapshot(side);

                    #region Commodity = "C" Segment disabled Process
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(objMBPSnapShot.instrument) &&
                       clsBALCommon.gobjclsVariable.GetSegment[objMBPSnapShot.instrument] == "C")
                    {
                        return;
                    }
                    #endregion
                    // An internalRefId other than "0" or empty marks a level tied to an existing
                    // order, and then the snapshot side must match the requested one. Sides are
                    // compared by first letter after upper-casing: Buy gives "B", so "buy" or "B"
                    // match. "Sell" does not match, which clears _isMBP and returns. With no
                    // linked order the side is not checked.
                    if (objMBPSnapShot.internalRefId != "0" && objMBPSnapShot.internalRefId != string.Empty)
                    {
                        // An empty snapshot side makes Substring throw. The catch at the end logs
                        // it, and no ticket opens.
                        if (objMBPSnapShot.side.ToUpper().Substring(0, 1) == side.ToString().ToUpper().Substring(0, 1))
                        {
                            // Any instrument other than "EQUITY" counts as a derivative here.
                            // Market type "SS" means spread; anything else means commodity.
                            if (objMBPSnapShot.instrument != "EQUITY")
                            {
                                if (objMBPSnapShot.mktTyp == "SS") isFO = true;
                                else isCOM = true;
                            }
                            else isEQ = true;

                            // _isMBP is an instance field. It stays set until a ticket branch that
                            // tests it clears it after populating.
                            _isMBP = true;
                        }
                        else
                        {
                            _isMBP = false;
                            return;
                        }
                    }
                    else
                    {
                        // With no linked order, the classification is the same and no side check
                        // applies.
                        if (objMBPSnapShot.instrument != "EQUITY")
                        {
                            if (objMBPSnapShot.mktTyp == "SS") isFO = true;
                            else isCOM = true;
                        }
                        else isEQ = true;

                        _isMBP = true;
                    }
                }
                #endregion

                #region Snapquote
                if (objActiveForm.GetType() == typeof(frmSnapQuote))
                {
                    bool blnIsSimulated;
                    // Snap quote returns an OrderSnapshot, so it shares objOrdSnapShot with the
                    // blotter path.
                    objOrdSnapShot = gobjfrmSnapQuote.GetSnapQuoteSnapshot(side, out blnIsSimulated);
                    #region Commodity = "C" Segment disabled Process
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(objOrdSnapShot.instrument) &&
                       clsBALCommon.gobjclsVariable.GetSegment[objOrdSnapShot.instrument] == "C")
                    {
                        return;
                    }
                    #endregion 
                    if (objOrdSnapShot.securityId != null)
                    {
                        // Derivatives are found by "FUT" or "OPT" appearing in the instrument
                        // name, not by the futures and options collections used for the blotter
                        // and market watch.
                        if (objOrdSnapShot.instrument.Contains("FUT") || objOrdSnapShot.instrument.Contains("OPT"))
                        {
                            if (objOrdSnapShot.mktType == "SS")
                            {
                                isFO = true;
                                _isSnapQuote = true;
                                // On a spread snapshot, a user whose UserType equals
                                // OPERATOR_SPEEDEX_USER gets no ticket. The flag is cleared and
                                // the call ends, so the isFO just set goes unused.
                                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    _isSnapQuote = false;
                                    return;
                                }
                            }
                            else
                            {
                                isCOM = true;
                                _isSnapQuote = true;
                            }
                        }
                        else
                        {
                            isEQ = true;
                        }
                        // Set for every non-null security id, equity included, so the snap quote
                        // reaches whichever ticket the segment flag picks.
                        _isSnapQuote = true;
                    }
                }
                #endregion

                #region Market Depth Simulated
                if (objActiveForm.GetType() == typeof(frmMktByPrice))
                {
                    // Applies the same rules as the MBP block, with _isSimMBP as the source flag
                    // and the cached gobjfrmMktByPrice window as the source.
                    objMBPSnapShot = gobjfrmMktByPrice.GetMBPSnapshot(side);
                    #region Commodity = "C" Segment disabled Process
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(objMBPSnapShot.instrument) &&
                       clsBALCommon.gobjclsVariable.GetSegment[objMBPSnapShot.instrument] == "C")
                    {
                        return;
                    }
                    #endregion 
                    if (objMBPSnapShot.internalRefId != "0" && objMBPSnapShot.internalRefId != string.Empty)
                    {
                        if (objMBPSnapShot.side.ToUpper().Substring(0, 1) == side.ToString().ToUpper().Substring(0, 1))
                        {
                            if (objMBPSnapShot.instrument != "EQUITY")
                            {
                                if (objMBPSnapShot.mktTyp == "SS") isFO = true;
                                else isCOM = true;
                            }
                            else isEQ = true;

                            _isSimMBP = true;
                        }
                        else
                        {
                            _isSimMBP = false;
                            return;
                        }
                    }
                    else
                    {
                        if (objMBPSnapShot.instrument != "EQUITY")
                        {
                            if (objMBPSnapShot.mktTyp == "SS") isFO = true;
                            else isCOM = true;
                        }
                        else isEQ = true;

                        _isSimMBP = true;
                    }
                }
                #endregion
                #region VWAP Calc
                if (objActiveForm.GetType() == typeof(frmVWAPCalculator))
                {
                    objMBPSnapShot = gobjfrmVWAPCalculator.GetVWAPSnapshot(side);
                    #region Commodity = "C" Segment disabled Process
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(objMBPSnapShot.instrument) &&
                       clsBALCommon.gobjclsVariable.GetSegment[objMBPSnapShot.instrument] == "C")
                    {
                        return;
                    }
                    #endregion

                    // An empty exchID clears _isVWAPCalc but does not return. With no segment flag
                    // set, the equity ticket then opens with default values.
                    if (objMBPSnapShot.exchID == string.Empty)
                    {
                        _isVWAPCalc = false;
                    }
                    else if (objMBPSnapShot.internalRefId != "0" && objMBPSnapShot.internalRefId != string.Empty)
                    {
                        if (objMBPSnapShot.side.ToUpper().Substring(0, 1) == side.ToString().ToUpper().Substring(0, 1))
                        {
                            // VWAP never sets isFO: every non-equity instrument, even one with
                            // market type "SS", goes to the derivatives ticket.
                            if (objMBPSnapShot.instrument != "EQUITY")
                                isCOM = true;
                            else isEQ = true;

                            _isVWAPCalc = true;
                        }
                        else
                        {
                            _isVWAPCalc = false;
                            return;
                        }
                    }
                    else
                    {
                        if (objMBPSnapShot.instrument != "EQUITY")
                            isCOM = true;
                        else isEQ = true;

                        _isVWAPCalc = true;
                    }
                }
                #endregion
                #region ConsolMBP
                if (objActiveForm.GetType() == typeof(frmConsolMBP))
                {
                    objMBPSnapShot = gobjfrmConsolMBP.GetConsolidatedMBPSnapshot(side);
                    // The equity flags are set before the segment guard and the side check. isCOM
                    // is forced false so that equity is chosen.
                    if (objMBPSnapShot.instrument == "EQUITY")
                    {
                        isEQ = true;
                        isCOM = false;
                        _isConsolMBP = true;
                    }
                    else
                    {
                        _isConsolMBP = false;
                    }
                    #region Commodity = "C" Segment disabled Process
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(objMBPSnapShot.instrument) &&
                       clsBALCommon.gobjclsVariable.GetSegment[objMBPSnapShot.instrument] == "C")
                    {
                        return;
                    }
                    #endregion

                    // Only equity gets past this block. A non-equity instrument returns whether or
                    // not an order is linked, and so does a side mismatch.
                    if (objMBPSnapShot.internalRefId != "0" && objMBPSnapShot.internalRefId != string.Empty)
                    {
                        if (objMBPSnapShot.side.ToUpper().Substring(0, 1) == side.ToString().ToUpper().Substring(0, 1))
                        {
                            if (objMBPSnapShot.instrument == "EQUITY")
                            {
                                isEQ = true;
                                isCOM = false;
                                _isConsolMBP = true;
                            }
                            else
                            {
                                _isConsolMBP = false;
                                return;
                            }
                        }
                        else
                        {
                            _isConsolMBP = false;
                            return;
                        }
                    }
                    else
                    {
                        if (objMBPSnapShot.instrument == "EQUITY")
                        {
                            isEQ = true;
                            isCOM = false;
                            _isConsolMBP = true;
                        }
                        else
                        {
                            _isConsolMBP = false;
                            return;
                        }
                    }
                }
                #endregion
                if (objActiveForm.GetType() == typeof(frmAlgoOrderBlotter))
                {
                    // Looks the order up in the main blotter by the algo blotter's oiRefID, so the
                    // snapshot is an ordinary blotter order.
                    objOrdSnapShot = gobjfrmBlotter.GetOrderSnapShot(gobjfrmAlgoOrderBlotter.oiRefID);
                    // An empty exch clears the flag without returning, which leads to the equity
                    // ticket with default values. Otherwise buySell must start with the same
                    // letter as side; a mismatch returns with nothing opened.
                    if (objOrdSnapShot.exch == string.Empty)
                    {
                        _isAlgoOrderBlotter = false;
                    }
                    else if (objOrdSnapShot.buySell.ToUpper().Substring(0, 1) == side.ToString().ToUpper().Substring(0, 1))
                    {

                        // A non-equity algo order goes to the derivatives ticket. There is no
                        // spread case here.
                        if (objOrdSnapShot.instrument != "EQUITY") isCOM = true;
                        else isEQ = true;
                        _isAlgoOrderBlotter = true;
                    }
                    else
                    {
                        _isAlgoOrderBlotter = false;
                        return;
                    }
                }
                #region CumMBP
                if (objActiveForm.GetType() == typeof(frmCumMBP))
                {

                    objMBPSnapShot = gobjfrmCumMBP.GetCumMBPSnapshot(side);
                    #region Commodity = "C" Segment disabled Process
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(objMBPSnapShot.instrument) &&
                       clsBALCommon.gobjclsVariable.GetSegment[objMBPSnapShot.instrument] == "C")
                    {
                        return;
                    }
                    #endregion

                    // Cumulative MBP combines the exchID check used for VWAP with the MBP
                    // classification, spread included.
                    if (objMBPSnapShot.exchID == string.Empty)
                    {
                        _isCumMBP = false;
                    }
                    else if (objMBPSnapShot.internalRefId != "0" && objMBPSnapShot.internalRefId != string.Empty)
                    {
                        if (objMBPSnapShot.side.ToUpper().Substring(0, 1) == side.ToString().ToUpper().Substring(0, 1))
                        {
                            if (objMBPSnapShot.instrument != "EQUITY")
                            {
                                if (objMBPSnapShot.mktTyp == "SS") isFO = true;
                                else isCOM = true;
                            }
                            else isEQ = true;

                            _isCumMBP = true;
                        }
                        else
                        {
                            _isCumMBP = false;
                            return;
                        }
                    }
                    else
                    {
                        if (objMBPSnapShot.instrument != "EQUITY")
                        {
                            if (objMBPSnapShot.mktTyp == "SS") isFO = true;
                            else isCOM = true;
                        }
                        else isEQ = true;

                        _isCumMBP = true;
                    }
                }
                #endregion
                #region Graphs
                if (objActiveForm.GetType() == typeof(frmGraph))
                {
                    objGrpSnapShot = gobjfrmGraph.GetSnapShot();
                    // The requested side is written into the graph snapshot before any check, so
                    // the ticket receives it through PopulateOrderData.
                    objGrpSnapShot.Side = side.ToString();
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(objGrpSnapShot.InstrumentType) &&
                       clsBALCommon.gobjclsVariable.GetSegment[objGrpSnapShot.InstrumentType] == "C")
                    {
                        return;
                    }

                    // IsNullOrEmpty also covers a null ExchID. The flag is cleared and the equity
                    // ticket opens with default values.
                    if (string.IsNullOrEmpty(objGrpSnapShot.ExchID))
                    {
                        _isGraph = false;
                    }
                    else
                    {
                        // Calling Equals on the literal means a null InstrumentType returns false
                        // instead of throwing, so null counts as non-equity.
                        if (!("EQUITY".Equals(objGrpSnapShot.InstrumentType)))
                        {
                            isCOM = true;
                        }
                        else isEQ = true;
                        _isGraph = true;
                    }
                }
                #endregion
                // frmMKTWatch is not handled by this method. The form is focused,
                // mnuPlaceRequest's click handler runs, and the call ends before any ticket logic.
                if (objActiveForm.GetType() == typeof(frmMKTWatch))
                {
                    objActiveForm.Focus();
                    this.mnuPlaceRequest.PerformClick();
                    return;
                }
                // These three flags are not derived from objActiveForm here. When one is already
                // set on entry, the matching window's snapshot replaces objMBPSnapShot, and if
                // several are set the last one read wins. They set no segment flag, so unless a
                // type block above did, the equity ticket opens with default values and receives
                // this snapshot.
                if (_isDepthChain)
                {
                    objMBPSnapShot = clsMain.gobjFrmMdi.gobjfrmDepthChain.GetDepthChainSnapshot(side);
                    _isDepthChain = true;
                }
                if (_isDepthBar)
                {
                    objMBPSnapShot = clsMain.gobjFrmMdi.gobjfrmDepthBar.GetDepthBarSnapshot(side);
                    _isDepthBar = true;
                }
                if (_isMBO)
                {
                    objMBPSnapShot = gobjfrmMktByOrder.GetMBPSnapshot(side);
                    _isMBO = true;
                }

                // On the system messages window, with neither the NSE nor the BSE flag on, the
                // derivatives ticket opens. No snapshot from this window is passed to it.
                if (objActiveForm.GetType() == typeof(frmSystemMessages) && !clsVariables.gblnNSE && !clsVariables.gblnBSE)
                {
                    isCOM = true;
                    isEQ = false;
                }

                // Dispatch. The tests run in priority order, so a snapshot marked as both equity
                // and something else still opens the equity ticket.
                if (isEQ)
                {
                    // Each ticket is created once and kept in a field. Later calls reuse the same
                    // window, re-centre it and reload it.
                    if (gobjfrmOrderEntry == null)
                    {
                        // A new ticket is owned by the main window and kept off the taskbar. It is
                        // shown before ShowForm sets it up for side, the reverse of the order used
                        // on reuse.
                        gobjfrmOrderEntry = new frmOrderEntry(mobjSocketLayer);
                        gobjfrmOrderEntry.Owner = this;
                        gobjfrmOrderEntry.ShowInTaskbar = false;
                        gobjfrmOrderEntry.OrderSide = side;
                        gobjfrmOrderEntry.Show();
                        gobjfrmOrderEntry.ShowForm(side);
                        // LoadEvents runs every time the ticket opens, new or reused, before any
                        // snapshot data is applied.
                        gobjfrmOrderEntry.LoadEvents();
                        // Each source flag that is set adds one GetQuerySnapShot or
                        // PopulateOrderData call, in the order written here.
                        if (ismktwatch)
                        {
                            gobjfrmOrderEntry.GetQuerySnapShot(objMKTSnapShot);
                        }
                        if (isblotter)
                        {
                            // BlotterQty is assigned before PopulateOrderData, so the quantity is
                            // in place when the order data arrives.
                            gobjfrmOrderEntry.BlotterQty = objblotterQty;
                            gobjfrmOrderEntry.PopulateOrderData(objOrdSnapShot);
                        }
                        if (_isAlgoOrderBlotter)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objOrdSnapShot);
                            _isAlgoOrderBlotter = false;
                        }
                        // Every depth-style flag is cleared after use. Because they are instance
                        // fields, a flag left set would push a stale snapshot into the next call.
                        if (_isCumMBP || _isDepthBar || _isDepthChain || _isMBP || _isSimMBP || _isMBO || _isVWAPCalc || _isConsolMBP)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objMBPSnapShot);
                            _isCumMBP = false;
                            _isDepthBar = false;
                            _isDepthChain = false;
                            _isMBP = false;
                            _isSimMBP = false;
                            _isMBO = false;
                            _isVWAPCalc = false;
                            _isConsolMBP = false;
                        }
                        if (_isSnapQuote)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objOrdSnapShot);
                            _isSnapQuote = false;
                        }
                        if (_isGraph)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objGrpSnapShot);
                            _isGraph = false;
                        }
                    }
                    else
                    {
                        // Reuse path: side is set and the window re-centred before ShowForm, then
                        // it is shown and focused.
                        gobjfrmOrderEntry.OrderSide = side;
                        SettingsManager.SetFormPosition(gobjfrmOrderEntry, clsConstantsEnums.EnumFormPosition.Center);
                        gobjfrmOrderEntry.ShowForm(side);
                        gobjfrmOrderEntry.Show();
                        gobjfrmOrderEntry.Focus();
                        gobjfrmOrderEntry.LoadEvents();
                        if (ismktwatch)
                        {
                            gobjfrmOrderEntry.GetQuerySnapShot(objMKTSnapShot);
                        }
                        if (isblotter)
                        {
                            gobjfrmOrderEntry.BlotterQty = objblotterQty;
                            gobjfrmOrderEntry.PopulateOrderData(objOrdSnapShot);
                        }
                        if (_isAlgoOrderBlotter)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objOrdSnapShot);
                            _isAlgoOrderBlotter = false;
                        }
                        if (_isCumMBP || _isDepthBar || _isDepthChain || _isMBP || _isSimMBP || _isMBO || _isVWAPCalc || _isConsolMBP)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objMBPSnapShot);
                            _isCumMBP = false;
                            _isDepthBar = false;
                            _isDepthChain = false;
                            _isMBP = false;
                            _isSimMBP = false;
                            _isMBO = false;
                            _isVWAPCalc = false;
                            _isConsolMBP = false;
                        }
                        if (_isSnapQuote)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objOrdSnapShot);
                            _isSnapQuote = false;
                        }
                        if (_isGraph)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objGrpSnapShot);
                            _isGraph = false;
                        }
                    }
                    // Brings the equity ticket to the front on both the new and the reused path.
                    gobjfrmOrderEntry.Activate();
                }
                else if (isCOM | isCURR)
                {
                    if (gobjfrmOrderEntryDrv == null)
                    {
                        gobjfrmOrderEntryDrv = new frmOrderEntryDrv(mobjSocketLayer);
                        gobjfrmOrderEntryDrv.Owner = this;
                        gobjfrmOrderEntryDrv.ShowInTaskbar = false;
                        gobjfrmOrderEntryDrv.OrderSide = side;
                        gobjfrmOrderEntryDrv.Show();
                        gobjfrmOrderEntryDrv.ShowForm(side);
                        gobjfrmOrderEntryDrv.LoadEvents();
                        // Unlike the equity ticket, the blotter data here is applied before the
                        // market watch snapshot.
                        if (isblotter)
                        {
                            gobjfrmOrderEntryDrv.BlotterQty = objblotterQty;
                            gobjfrmOrderEntryDrv.PopulateOrderData(objOrdSnapShot);
                        }
                        if (ismktwatch)
                        {
                            gobjfrmOrderEntryDrv.GetQuerySnapShot(objMKTSnapShot);
                        }
                        if (_isAlgoOrderBlotter)
                        {
                            gobjfrmOrderEntryDrv.PopulateOrderData(objOrdSnapShot);
                            _isAlgoOrderBlotter = false;
                        }
                        // _isConsolMBP is not tested because the consolidated block only proceeds
                        // for equity, and equity is taken by the branch above.
                        if (_isCumMBP || _isDepthBar || _isDepthChain || _isSimMBP || _isMBP || _isMBO || _isVWAPCalc)
                        {
                            gobjfrmOrderEntryDrv.PopulateOrderData(objMBPSnapShot);
                            _isCumMBP = false;
                            _isDepthBar = false;
                            _isDepthChain = false;
                            _isMBP = false;
                            _isSimMBP = false;
                            _isMBO = false;
                            _isVWAPCalc = false;
                        }
                        if (_isSnapQuote)
                        {
                            gobjfrmOrderEntryDrv.PopulateOrderData(objOrdSnapShot);
                            _isSnapQuote = false;
                        }
                        if (_isGraph)
                        {
                            gobjfrmOrderEntryDrv.PopulateOrderData(objGrpSnapShot);
                            _isGraph = false;
                        }
                    }
                    else
                    {
                        // On reuse, Activate comes before Show here, unlike the equity ticket.
                        SettingsManager.SetFormPosition(gobjfrmOrderEntryDrv, clsConstantsEnums.EnumFormPosition.Center);
                        gobjfrmOrderEntryDrv.OrderSide = side;
                        gobjfrmOrderEntryDrv.ShowForm(side);
                        gobjfrmOrderEntryDrv.Activate();
                        gobjfrmOrderEntryDrv.Show();
                        gobjfrmOrderEntryDrv.LoadEvents();
                        if (isblotter)
                        {
                            gobjfrmOrderEntryDrv.BlotterQty = objblotterQty;
                            gobjfrmOrderEntryDrv.PopulateOrderData(objOrdSnapShot);
                        }
                        if (ismktwatch)
                        {
                            gobjfrmOrderEntryDrv.GetQuerySnapShot(objMKTSnapShot);
                        }
                        if (_isAlgoOrderBlotter)
                        {
                            gobjfrmOrderEntryDrv.PopulateOrderData(objOrdSnapShot);
                            _isAlgoOrderBlotter = false;
                        }
                        if (_isCumMBP || _isDepthBar || _isDepthChain || _isSimMBP || _isMBP || _isMBO || _isVWAPCalc)
                        {
                            gobjfrmOrderEntryDrv.PopulateOrderData(objMBPSnapShot);
                            _isCumMBP = false;
                            _isDepthBar = false;
                            _isDepthChain = false;
                            _isMBP = false;
                            _isSimMBP = false;
                            _isMBO = false;
                            _isVWAPCalc = false;
                        }
                        if (_isSnapQuote)
                        {
                            gobjfrmOrderEntryDrv.PopulateOrderData(objOrdSnapShot);
                            _isSnapQuote = false;
                        }
                        if (_isGraph)
                        {
                            gobjfrmOrderEntryDrv.PopulateOrderData(objGrpSnapShot);
                            _isGraph = false;
                        }
                    }
                }
                else if (isFO)
                {
                    // Spread ticket. Algo blotter, VWAP, graph and consolidated sources are not
                    // handled here, because none of them sets isFO.
                    if (gobjfrmSpreadOrderEntry == null)
                    {
                        gobjfrmSpreadOrderEntry = new frmSpreadOrderEntry(mobjSocketLayer);
                        gobjfrmSpreadOrderEntry.Owner = this;
                        gobjfrmSpreadOrderEntry.ShowInTaskbar = false;
                        // The plain side is mapped to SpreadBuy or SpreadSell; the spread ticket
                        // is never given Buy or Sell directly.
                        if (side == clsConstantsEnums.EnumOrderSide.Buy)
                            gobjfrmSpreadOrderEntry.OrderSide = clsConstantsEnums.EnumOrderSide.SpreadBuy;
                        else gobjfrmSpreadOrderEntry.OrderSide = clsConstantsEnums.EnumOrderSide.SpreadSell;
                        gobjfrmSpreadOrderEntry.Show();
                        gobjfrmSpreadOrderEntry.LoadEvents();
                        if (ismktwatch)
                        {
                            gobjfrmSpreadOrderEntry.GetQuerySnapShot(objMKTSnapShot);
                        }
                        if (isblotter)
                        {
                            gobjfrmSpreadOrderEntry.BlotterQty = objblotterQty;
                            gobjfrmSpreadOrderEntry.PopulateOrderData(objOrdSnapShot);
                        }
                        if (_isCumMBP || _isDepthBar || _isDepthChain || _isMBP || _isSimMBP || _isMBO)
                        {
                            gobjfrmSpreadOrderEntry.PopulateOrderData(objMBPSnapShot);
                            _isCumMBP = false;
                            _isDepthBar = false;
                            _isDepthChain = false;
                            _isMBP = false;
                            _isSimMBP = false;
                            _isMBO = false;
                        }
                        if (_isSnapQuote)
                        {
                            gobjfrmSpreadOrderEntry.PopulateOrderData(objOrdSnapShot);
                            _isSnapQuote = false;
                        }
                        // Called last on both the new and the reused path, after all snapshot data
                        // has been applied.
                        gobjfrmSpreadOrderEntry.setClientForOWSClient();
                    }
                    else
                    {
                        SettingsManager.SetFormPosition(gobjfrmSpreadOrderEntry, clsConstantsEnums.EnumFormPosition.Center);
                        if (side == clsConstantsEnums.EnumOrderSide.Buy)
                            gobjfrmSpreadOrderEntry.OrderSide = clsConstantsEnums.EnumOrderSide.SpreadBuy;
                        else gobjfrmSpreadOrderEntry.OrderSide = clsConstantsEnums.EnumOrderSide.SpreadSell;
                        // ShowForm receives the mapped spread side. The new-window path above does
                        // not call ShowForm at all.
                        gobjfrmSpreadOrderEntry.ShowForm(gobjfrmSpreadOrderEntry.OrderSide);
                        gobjfrmSpreadOrderEntry.Activate();
                        gobjfrmSpreadOrderEntry.Show();
                        gobjfrmSpreadOrderEntry.LoadEvents();
                        // PopulateData runs only on reuse, before any snapshot data is applied.
                        gobjfrmSpreadOrderEntry.PopulateData();
                        if (ismktwatch)
                        {
                            gobjfrmSpreadOrderEntry.GetQuerySnapShot(objMKTSnapShot);
                        }
                        if (isblotter)
                        {
                            gobjfrmSpreadOrderEntry.BlotterQty = objblotterQty;
                            gobjfrmSpreadOrderEntry.PopulateOrderData(objOrdSnapShot);
                        }
                        if (_isCumMBP || _isDepthBar || _isDepthChain || _isMBP || _isSimMBP || _isMBO)
                        {
                            gobjfrmSpreadOrderEntry.PopulateOrderData(objMBPSnapShot);
                            _isCumMBP = false;
                            _isDepthBar = false;
                            _isDepthChain = false;
                            _isMBP = false;
                            _isSimMBP = false;
                            _isMBO = false;
                        }
                        if (_isSnapQuote)
                        {
                            gobjfrmSpreadOrderEntry.PopulateOrderData(objOrdSnapShot);
                            _isSnapQuote = false;
                        }
                        gobjfrmSpreadOrderEntry.setClientForOWSClient();
                    }
                }
                else
                {
                    // Fallback used when no segment flag is set. The equity ticket opens,
                    // SetDefaultValues runs, and only depth-style and snap quote snapshots are
                    // applied after it. Blotter, market watch, algo, VWAP and graph data are not
                    // passed here.
                    if (gobjfrmOrderEntry == null)
                    {
                        gobjfrmOrderEntry = new frmOrderEntry(mobjSocketLayer);
                        gobjfrmOrderEntry.Owner = this;
                        gobjfrmOrderEntry.ShowInTaskbar = false;
                        gobjfrmOrderEntry.OrderSide = side;
                        gobjfrmOrderEntry.Show();
                        gobjfrmOrderEntry.ShowForm(side);
                        gobjfrmOrderEntry.LoadEvents();
                        gobjfrmOrderEntry.SetDefaultValues();
                        if (_isCumMBP || _isDepthBar || _isDepthChain || _isMBP || _isSimMBP || _isMBO)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objMBPSnapShot);
                            _isCumMBP = false;
                            _isDepthBar = false;
                            _isDepthChain = false;
                            _isMBP = false;
                            _isSimMBP = false;
                            _isMBO = false;
                        }
                        if (_isSnapQuote)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objOrdSnapShot);
                            _isSnapQuote = false;
                        }
                    }
                    else
                    {
                        gobjfrmOrderEntry.OrderSide = side;
                        SettingsManager.SetFormPosition(gobjfrmOrderEntry, clsConstantsEnums.EnumFormPosition.Center);
                        gobjfrmOrderEntry.ShowForm(side);
                        gobjfrmOrderEntry.Activate();
                        gobjfrmOrderEntry.Show();
                        gobjfrmOrderEntry.LoadEvents();
                        // On reuse, PopulateData and then SetDefaultValues run before the
                        // snapshots.
                        gobjfrmOrderEntry.PopulateData();
                        gobjfrmOrderEntry.SetDefaultValues();
                        if (_isCumMBP || _isDepthBar || _isDepthChain || _isMBP || _isSimMBP || _isMBO)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objMBPSnapShot);
                            _isCumMBP = false;
                            _isDepthBar = false;
                            _isDepthChain = false;
                            _isMBP = false;
                            _isSimMBP = false;
                            _isMBO = false;
                        }
                        if (_isSnapQuote)
                        {
                            gobjfrmOrderEntry.PopulateOrderData(objOrdSnapShot);
                            _isSnapQuote = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from any snapshot call or ticket setup end up here, and the method then
                // returns normally. Source fields set before the failure stay set for the next
                // call.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ERROR, ex);
            }
        }
        #endregion
    }
}
