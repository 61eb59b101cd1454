/*
 * Fills and adjusts the cover-order form's master-data controls: the exchange, book type,
 * instrument, side, product and order-type lists, the client-dependent fields, and defaults taken
 * from global user settings. Editing the security ID resets shared cover flags, repopulates the
 * minimum lot and, for non-cover normal-mode orders, requests a fresh last traded price. Arrow
 * keys step the trigger price by the tick size of the instrument's segment. The exchange lists
 * depend on returnPrivelege results and flags in clsVariables. The selected exchange comes from
 * the market-watch exchange first, then the order-book exchange, then the previous choice or the
 * first item. Most methods log exceptions through LogInformation instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : Form
    {
        #region Events

        /// <summary>
        /// Double-clicking the security ID box opens the security list. Any exception is logged at
        /// HIGH criticality and not passed on to the caller.
        /// </summary>
        private void txtSecurityId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ShowSecurityList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "txtSecurityId_MouseDoubleClick", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.eEvent);
            }
        }

        /// <summary>
        /// Runs on every change to the security ID, including programmatic ones. It resets
        /// per-security state before it asks for a new price.
        /// </summary>
        private void txtSecurityId_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Both shared flags are set here, before any other step, so later code handling
                // this security sees the series-add flag cleared and the count-one flag set.
                clsVariables.gbSeriesCoverAdd = false;
                clsVariables.gbIsSecCountOneCover = true;
                lblErrMsg.Text = "";
                // The minimum market lot is refreshed on each keystroke so that it follows the
                // security now typed.
                MinMktLotPopulation();
                // Once the security changes, Hold is turned off and OK becomes the form's accept
                // button, so pressing Enter submits through OK.
                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    this.AcceptButton = btnOK;
                }
               // A price is requested only when the order type is not Cover, the order is in
               // normal rather than trailing mode, and the ID is not blank. The box is cleared
               // first so the previous security's price is not shown while the reply is pending.
               if (cboOrdType.Text != "Cover" && mobjOrder.TrailingOrderMode == RaldeVia.MiraVex.clsOrderEntry.EnumOrderMode.NormalMode 
                    && txtSecurityId.Text.Trim() != string.Empty)
                {
                    txtLtp.Text = string.Empty;
                    SendLtpReq(cboExchId.Text, "NL", txtSecurityId.Text);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "txtSecurityId_TextChanged", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.eEvent);
            }
        }
        /// <summary>
        /// Selecting all text on entry lets the user type a new trigger price over the old one.
        /// </summary>
        private void txtTriggerPrice_Enter(object sender, EventArgs e)
        {
            try
            {
                this.txtTriggerPrice.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "txtTriggerPrice_Enter", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.eEvent);
            }
        }
        /// <summary>
        /// Up and Down step the trigger price by the tick size of the segment that GetSegment
        /// returns for the instrument text. Other keys only clear the error message.
        /// </summary>
        private void txtTriggerPrice_KeyDown(object sender, KeyEventArgs e)
        {
            double Value;
            try
            {
                // Any key clears the error label, even when the key is not an arrow or the box is
                // disabled.
                this.lblErrMsg.Text = "";
                if (!this.txtTriggerPrice.Enabled)
                    return;
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
                    return;
                // Down never takes the price below zero. With a tick of 0.05, 1.00 becomes 0.95,
                // but 0.03 stays as it is because 0.03 - 0.05 is less than 0.
                if (e.KeyCode == Keys.Down)
                {
                    // An empty box or a literal "0" ignores Down. Other text that fails to parse
                    // leaves Value at 0, so the zero-floor check also blocks it.
                    if(this.txtTriggerPrice.Text != "" && this.txtTriggerPrice.Text != "0")
                    {
                        // The result of TryParse is not checked. If parsing fails, Value is 0.
                        double.TryParse(this.txtTriggerPrice.Text, out Value);
                        // Segment "E" uses the equity tick and segment "D" uses the derivative
                        // tick, and both format to two decimals. For any other segment value, Down
                        // changes nothing.
                        if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text] == "E")
                        {
                            if (Value - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0.0)
                            {
                                Value -= clsBALCommon.gobjclsVariable.TickSizeEquity;
                                this.txtTriggerPrice.Text = Value.ToString("f2");
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text] == "D")
                        {
                            if (Value - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0.0)
                            {
                                Value -= clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                this.txtTriggerPrice.Text = Value.ToString("f2");
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text] == "F" && Value - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0.0)
                        {
                            Value -= clsBALCommon.gobjclsVariable.TickSizeCDX;
                            this.txtTriggerPrice.Text = Value.ToString("f4");
                        }
                    }
                    
                }
                else
                {
                    if (e.KeyCode != Keys.Up)
                        return;

                        // Up has no upper bound. Empty or unparsable text becomes 0, so the first
                        // press shows exactly one tick, for example 0.05 with a tick of 0.05.
                        double.TryParse(this.txtTriggerPrice.Text, out Value);
                        // Only segment "F" uses the CDX tick and four decimals here. "E" steps up
                        // by the equity tick and every other segment by the derivative tick, with
                        // two decimals.
                        if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text] == "F")
                        {
                            Value += clsBALCommon.gobjclsVariable.TickSizeCDX;
                            this.txtTriggerPrice.Text = Value.ToString("f4");
                        }
                        else
                        {
                            Value += (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text] == "E" ? clsBALCommon.gobjclsVariable.TickSizeEquity : clsBALCommon.gobjclsVariable.TickSizeDerivative);
                            this.txtTriggerPrice.Text = Value.ToString("f2");
                        }

                       
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "txtTriggerPrice_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.eEvent);
            }
        }
        

        #endregion

        #region Functions

        /// <summary>
        /// Presets the quantity from the row currently selected in the active market-watch window,
        /// taking the quantity from the opposite side of the book. It does this only when the user
        /// has no default order quantity set.
        /// </summary>
        private void GetSetMasterData(clsConstantsEnums.EnumOrderSide enumOrderSide)
        {
            // The active MDI child is read before the try block. The type check below then decides
            // whether anything is taken from it.
            Form ActiveChild = clsMain.gobjFrmMdi.ActiveMdiChild;
            MarketWatchSnapShot SnapShot = new MarketWatchSnapShot();
            try
            {
                // The code acts only when the active child is a market-watch window that is also
                // registered in gobjMarketWatchCollection. Any other window leaves the quantity
                // untouched.
                if (ActiveChild.GetType() == typeof(frmMarketWatch))
                {
                    ActiveChild.Focus();
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(ActiveChild))
                    {
                        SnapShot = ((
                        frmMarketWatch)ActiveChild).mwControl1.GetDetailsOfCurrentRow();
                        // The row is matched to this form by comparing its SecurityName with the
                        // text in the security ID box. When they differ, the else branch clears
                        // the quantity.
                        if (SnapShot.SecurityName == txtSecurityId.Text)
                        {
                            if (SnapShot.SecurityID != "" && SnapShot.SecurityID != null)
                            {
                                // Futures and options rows are skipped. Both lookups use the
                                // trimmed instrument type as the key.
                                if (!clsBALCommon.gobjclsVariable.coll_FUTURES[SnapShot.InstrumentType.Trim()] && !clsBALCommon.gobjclsVariable.coll_OPTIONS[SnapShot.InstrumentType.Trim()])
                                {
                                    // For market type "SS" no quantity is set. A speedex operator
                                    // leaves the method early, and other users fall through with
                                    // nothing changed.
                                    if (SnapShot.MktType == "SS")
                                    {
                                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) return;
                                    }
                                    else if (enumOrderSide == clsConstantsEnums.EnumOrderSide.BUY)
                                    {
                                        // A BUY takes the best sell quantity from the row, because
                                        // that is what can be matched. For example, a SellQuantity
                                        // of 250 fills 250, and a SellQuantity of 0 falls back to
                                        // 1.
                                        if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                                        {
                                            if (SnapShot.SellQuantity != 0)
                                            {
                                                this.txtQty.Text = SnapShot.SellQuantity.ToString();
                                            }
                                            else
                                            {
                                                this.txtQty.Text = "1";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A SELL mirrors the buy case: it uses the row's
                                        // BuyQuantity, or 1 when that is zero. Any other side
                                        // value sets nothing.
                                        if (enumOrderSide == clsConstantsEnums.EnumOrderSide.SELL)
                                        {
                                            if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                                            {
                                                if (SnapShot.BuyQuantity != 0)
                                                {
                                                    this.txtQty.Text = SnapShot.BuyQuantity.ToString();
                                                }
                                                else
                                                {
                                                    this.txtQty.Text = "1";
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // A row for a different security clears the quantity, unless the form
                            // is in square-off mode, where the existing quantity is kept.
                            if (isSqureOff != true) this.txtQty.Text = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "GetSetMasterData", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.eEvent);
            }
        }
        /// <summary>
        /// Validates the client and, on success, fills the exchange client ID, rebinds the
        /// order-type list for the client type and exchange, fills the custodian and then the
        /// disclosed quantity. On failure it may clear the client-dependent fields.
        /// </summary>
        private void PopulateClientDetails()
        {
            try
            {
                string strErrMsg = string.Empty;
                string tempValue = "";
                // Client_Validation fills tempValue by reference. Its emptiness decides whether a
                // failed validation clears the fields below.
                bool result = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.ToString(), cboProClient.Text.ToString(), ref tempValue);
                if (result)
                {

                    string exhCltID = clsBALCommon.gobjclsFunction.GetExhClientId(txtClientId.Text);
                    // An empty exchange client ID leaves the previous text in place instead of
                    // blanking it.
                    if (exhCltID != string.Empty)
                    {
                        txtexchclientid.Text = exhCltID;
                    }

                    // strErrMsg holds the client type here. Speedex operators take it from the
                    // shared OWS client type, and other users get it from a lookup on the trimmed
                    // client ID.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        strErrMsg = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        strErrMsg = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    }
                    // The data source is cleared before DisplayMember and ValueMember change, and
                    // then rebound. Each dictionary is wrapped in a BindingSource, so items show
                    // the dictionary key and carry the dictionary value.
                    cboOrdType.DataSource = null;
                    cboOrdType.DisplayMember = "Key";
                    cboOrdType.ValueMember = "Value";
                    // Code Added to open Squreoff order for NRI clientType starts
                    if (strErrMsg == "NR" || clsVariables.gstrOWSClientType == "NR")
                    {
                        if (cboInstrument.Text.Trim() == "EQUITY")
                        {
                            cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictATSqaureOffOrderTypeNRI, null);
                        }
                        else
                        {
                            if (cboExchId.Text == "BSE")
                            {
                                cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictATSqaureOffOrderType, null);
                            }
                            else
                            {
                                cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictOrderType, null);
                            }
                        }
                    }
                    // Code Added to open Squreoff order for NRI clientType ends
                    else
                    {
                        // BSE uses the AT square-off order types, and every other exchange uses
                        // the general order-type dictionary.
                        if (cboExchId.Text == "BSE")
                        {
                            cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictATSqaureOffOrderType, null);
                        }
                        else
                        {
                            cboOrdType.DataSource = new BindingSource(clsConstantsEnums.dictOrderType, null);
                        }
                    }
                    // The first order type is always selected, which assumes the bound dictionary
                    // is not empty. The disclosed quantity below depends on this selection.
                    cboOrdType.SelectedIndex = 0;
                    // The custodian box is updated only when the lookup returns non-null, so a
                    // null result keeps the earlier value.
                    string strCustId = clsBALCommon.gobjclsFunction.GetCustodianId(cboExchId.Text, cboInstrument.Text, txtClientId.Text.Trim());
                    if (strCustId != null)
                    {
                        txtCustId.Text = strCustId;
                    }
                    PopulateDQqty();
                }
                else if (!result)
                {
                    // A failed validation clears the product list, custodian and exchange client
                    // ID only when the validator reported something in tempValue. Otherwise all
                    // three are left as they were.
                    if (tempValue != string.Empty)
                    {
                        cboProductID.Items.Clear();
                        txtCustId.Text = "";
                        txtexchclientid.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "PopulateClientDetails", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.eEvent);
            }
        }
        /// <summary>
        /// Rebuilds the product list from the privilege flags. EQUITY adds MARGIN, CASH, ML and PMS
        /// in that order, each when its flag is set, with both ML and PMS keyed to
        /// MarginLendingPriv. Any other instrument gets MARGIN only.
        /// </summary>
        public void PopulateProduct(ref ComboBoxEx pcboProductID, InteractiveStructure.ProductPrivilage pstuctProductPriv, string pstrInstrument)
        {
            try
            {
                pcboProductID.Items.Clear();
                if (pstrInstrument == "EQUITY")
                {
                    if (pstuctProductPriv.marginPriv)
                    {
                        pcboProductID.Items.Add("MARGIN");
                    }
                    if (pstuctProductPriv.ccPriv)
                    { pcboProductID.Items.Add("CASH"); }

                    if (pstuctProductPriv.MarginLendingPriv)
                    { pcboProductID.Items.Add("ML"); }
                    if (pstuctProductPriv.MarginLendingPriv)
                    { pcboProductID.Items.Add("PMS"); }

                }
                else
                    pcboProductID.Items.Add("MARGIN");
                // The first product is selected when any exist. An equity user with no product
                // privileges gets an empty list with no selection.
                if (pcboProductID.Items.Count > 0)
                {
                    pcboProductID.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "PopulateProduct", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.eEvent);
            }
        }

        /// <summary>
        /// Fills the exchange combo according to privileges, chooses the starting exchange, sets
        /// popExch, and then repopulates the book type for the resulting exchange and instrument.
        /// </summary>
        private void PopulateExchange()
        {
            try
            {
                // With an equity privilege on BSE or NSE, the shared helper binds a DataTable. A
                // copy of it is then filtered and rebound.
                if (returnPrivelege("BSE", "E") || returnPrivelege("NSE", "E"))
                {
                    object pobjCombobox = this.cboExchId;
                    clsBALCommon.gobjclsFunction.PopulateExchange(ref pobjCombobox, false);
                    // The work is done on a copy, so removing rows does not change the table the
                    // helper bound.
                    DataTable dtCopy = ((DataTable)cboExchId.DataSource).Copy();
                    // Without BSE rights the BSE row is removed, and NSE is removed only when
                    // neither the buy nor the sell flag is set. Both removals take the first match
                    // from Select.
                    if (!clsVariables.gblnBSE)
                    {
                        DataRow[] drExch = dtCopy.Select("SEM_EXCH_SYMBL = 'BSE'");
                        dtCopy.Rows.Remove(drExch[0]);
                    }
                    if (!clsVariables.gblnNseBuy && !clsVariables.gblnNseSell)
                    {
                        DataRow[] drExch = dtCopy.Select("SEM_EXCH_SYMBL = 'NSE'");
                        dtCopy.Rows.Remove(drExch[0]);
                    }
                    // The "--" row is removed only if it exists, so a list without it is not
                    // affected.
                    DataRow[] dr = dtCopy.Select("SEM_EXCH_SYMBL = '--'");
                    if (dr.Length != 0)
                    {
                        dtCopy.Rows.Remove(dr[0]);
                    }

                    // The data source is cleared before the member names change, and then the
                    // filtered copy is bound.
                    this.cboExchId.DataSource = null;
                    this.cboExchId.DisplayMember = "SEM_EXCH_SYMBL";
                    this.cboExchId.ValueMember = "SEM_EXCH_ID";
                    this.cboExchId.DataSource = dtCopy;
                    // The market-watch exchange has priority over the order-book exchange. If the
                    // chosen name is not in the filtered list, the first exchange is selected
                    // instead.
                    if (clsVariables.exchFrmMktWatch != string.Empty)
                    {
                        if (cboExchId.FindStringExact(clsVariables.exchFrmMktWatch) >= 0)
                        {
                            cboExchId.Text = clsVariables.exchFrmMktWatch;
                        }
                        else
                        {
                            cboExchId.SelectedIndex = 0;
                        }
                    }
                    else if (exchFromOrderBook != string.Empty)
                    {
                        if (cboExchId.FindStringExact(exchFromOrderBook) >= 0)
                        {
                            cboExchId.Text = exchFromOrderBook;
                        }
                        else
                        {
                            cboExchId.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cboExchId.SelectedIndex = 0;
                    }
                    popExch = true;
                }
                else if (returnPrivelege("NSE", "D"))
                {
                    cboExchId.Items.Add("NSE");

                    if (clsVariables.exchFrmMktWatch != string.Empty)
                    {
                        cboExchId.Text = clsVariables.exchFrmMktWatch;
                    }
                    else if (exchFromOrderBook != string.Empty)
                    {
                        cboExchId.Text = exchFromOrderBook;
                    }
                    else
                    {
                        cboExchId.SelectedIndex = 0;
                    }
                    popExch = true;
                }
                // The book type is repopulated on every call for whatever exchange and instrument
                // are now shown, even when neither privilege branch ran.
                object pobjCombobox1 = this.cboBookType;
                clsBALCommon.gobjclsFunction.PopulateBook(ref pobjCombobox1, false, cboExchId.Text, cboInstrument.Text);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "PopulateExchange", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.eEvent);
            }
        }
        /// <summary>
        /// Rebuilds the exchange combo as plain items according to the selected order type. It then
        /// restores a suitable exchange and sets popExch.
        /// </summary>
        private void PopulateExchangeThroughOrderType()
        {
            // The current exchange is saved before the list is emptied, so it can be reselected if
            // it is still offered.
            String tempExch = cboExchId.Text.Trim();
            try
            {
                // The data source is detached before Items.Clear, because WinForms does not allow
                // the Items collection to change while a DataSource is bound.
                cboExchId.DataSource = null;
                cboExchId.Items.Clear();
                if (returnPrivelege("BSE", "E") || returnPrivelege("NSE", "E"))
                {
                    // Trailing stop-loss types add BSE when the BSE flag is set. Bracket and Cover
                    // never offer BSE, because the list was just cleared and the Remove has
                    // nothing to remove. Other types add BSE when allowed.
                    if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                    {
                        if (clsVariables.gblnBSE && !cboExchId.Items.Contains("BSE"))
                        {
                            cboExchId.Items.Add("BSE");
                        }
                    }
                    else if (cboOrdType.Text == "Bracket" || cboOrdType.Text == "Cover")
                    {
                        if (cboExchId.Items.Contains("BSE"))
                        {
                            cboExchId.Items.Remove("BSE");
                        }
                    }
                    else
                    {
                        if (clsVariables.gblnBSE && !cboExchId.Items.Contains("BSE"))
                        {
                            cboExchId.Items.Add("BSE");
                        }
                    }
                    // NSE is added when either the NSE buy or the NSE sell flag is set.
                    if (clsVariables.gblnNseBuy || clsVariables.gblnNseSell)
                    {
                        cboExchId.Items.Add("NSE");
                    }

                    // For trailing types with a market-watch exchange, ExchOld wins when it is
                    // listed and is then cleared, so it applies once. After that come market
                    // watch, the order book, the saved exchange, and finally the first item.
                    if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                    {
                        if (clsVariables.exchFrmMktWatch != string.Empty)
                        {
                            if (cboExchId.Items.Contains(ExchOld))
                            {
                                cboExchId.Text = ExchOld;
                                ExchOld = string.Empty;
                            }
                            else if (cboExchId.Items.Contains(clsVariables.exchFrmMktWatch))
                            {
                                cboExchId.Text = clsVariables.exchFrmMktWatch;
                            }
                            else
                            {
                                cboExchId.SelectedIndex = 0;
                            }
                        }
                        else if (exchFromOrderBook != string.Empty)
                        {
                            if (cboExchId.Items.Contains(exchFromOrderBook))
                            {
                                cboExchId.Text = exchFromOrderBook;
                            }
                            else
                            {
                                cboExchId.SelectedIndex = 0;
                            }
                        }
                        else if (cboExchId.Items.Contains(tempExch))
                        {
                            cboExchId.Text = tempExch;
                        }
                        else
                        {
                            cboExchId.SelectedIndex = 0;
                        }
                    }
                    else if (cboOrdType.Text == "Bracket" || cboOrdType.Text == "Cover")
                    {
                        if (cboExchId.Items.Contains(tempExch))
                        {
                            cboExchId.Text = tempExch;
                        }
                        else
                        {
                            cboExchId.SelectedIndex = 0;
                        }
                    }

                    popExch = true;
                }
                else if (returnPrivelege("NSE", "D"))
                {


                    // With only the NSE derivative privilege, Bracket and Cover always add NSE.
                    // Trailing types add it only when at least one NSE futures or options cover
                    // flag is set, and other order types leave the list empty.
                    if (cboOrdType.Text == "Bracket" || cboOrdType.Text == "Cover")
                    {
                        cboExchId.Items.Add("NSE");
                    }
                    else if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                    {
                        if (clsVariables.gblnNseFutstkCover || clsVariables.gblnNseFutidxCover || clsVariables.gblnNseOptIdxCover || clsVariables.gblnNseOptStkCover)
                        {
                            cboExchId.Items.Add("NSE");
                        }
                    }
                    // Here the market-watch and order-book exchanges are set as text without
                    // checking that they are in the list.
                    if (cboOrdType.Text == "Trail SL Lmt" || cboOrdType.Text == "Trail SL Mkt" || cboOrdType.Text == "TSL Lmt with Book Profit" || cboOrdType.Text == "TSL Mkt with Book Profit")
                    {
                        if (clsVariables.exchFrmMktWatch != string.Empty)
                        {
                            cboExchId.Text = clsVariables.exchFrmMktWatch;
                        }
                        else if (exchFromOrderBook != string.Empty)
                        {
                            cboExchId.Text = exchFromOrderBook;
                        }
                        else if (cboExchId.Items.Contains(tempExch))
                        {
                            cboExchId.Text = tempExch;
                        }
                        else
                        {
                            cboExchId.SelectedIndex = 0;
                        }
                    }
                    else if (cboOrdType.Text == "Bracket" || cboOrdType.Text == "Cover")
                    {
                        if (cboExchId.Items.Contains(tempExch))
                        {
                            cboExchId.Text = tempExch;
                        }
                        else
                        {
                            cboExchId.SelectedIndex = 0;
                        }
                    }
                    popExch = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "PopulateExchangeThroughOrderType", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.eEvent);
            }
        }
        /// <summary>
        /// Side choices come from the shared PopulateSide helper. The combo is passed as an object
        /// because the helper takes a ref object parameter.
        /// </summary>
        private void PopulateBuySell()
        {
            try
            {
                object pobjCombobox = this.cboBuySell;
                clsBALCommon.gobjclsFunction.PopulateSide(ref pobjCombobox, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "PopulateBuySell", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.eEvent);
            }
        }

        /// <summary>
        /// There is no try block, so any exception from the helper or the DataTable cast reaches
        /// the caller. The instrument list is rebound from a copy, showing the instrument ID and
        /// carrying the instrument key.
        /// </summary>
        private void PopulateInstrumentType()
        {
            object pobjCombobox = this.cboInstrument;
            clsBALCommon.gobjclsFunction.PopulateInstrument(ref pobjCombobox, this.cboExchId.Text, true);
            DataTable dsCopy = ((DataTable)cboInstrument.DataSource).Copy();
            this.cboInstrument.DataSource = null;
            this.cboInstrument.DisplayMember = "INS_INSTRUMENT_ID";
            this.cboInstrument.ValueMember = "INS_INSTRUMENT_KEY";
            this.cboInstrument.DataSource = dsCopy;
        }

        /// <summary>
        /// Applies the user's saved instrument, pro/client choice and client ID. Pro/client and
        /// client ID are applied only when no retained cover client or FI client is stored.
        /// </summary>
        public void SetDefaultValues()
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.UserInstrument != string.Empty)
                {
                    cboInstrument.Text = clsBALCommon.gobjclsVariable.UserInstrument;
                }
                if (clsBALCommon.gobjclsVariable.gsCovRetainCLient == "" && clsBALCommon.gobjclsVariable.gsCovRetainFICLient == "")
                {
                    if (clsBALCommon.gobjclsVariable.UserProCli != string.Empty)
                    {
                        // The saved pro/client value is applied only when the combo offers it.
                        if (cboProClient.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli))
                        {
                            cboProClient.Text = clsBALCommon.gobjclsVariable.UserProCli;
                        }
                    }
                    if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty)
                    {
                        // The saved client ID is applied only when the combo now shows the saved
                        // pro/client value, so a default that was not applied does not bring in
                        // its client.
                        if (cboProClient.Text == clsBALCommon.gobjclsVariable.UserProCli)
                            txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders", "frmCoverOrders_SetDefaultValues", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.eEvent);
            }
        }
        /// <summary>
        /// Selects the given exchange and instrument by their display text and sets the side from
        /// the enum name. isValid becomes true if either name matched, so true does not mean both
        /// were found.
        /// </summary>
        public void SetExchInstrument(string exch, string inst, clsConstantsEnums.EnumOrderSide orderSide, out bool isValid)
        {
            isValid = false;
            try
            {
                // The loop runs to the end without stopping, so if two items show the same text,
                // the last one is selected.
                for (int i = 0; i <= cboExchId.Items.Count - 1; i++)
                {
                    if (cboExchId.GetItemText(cboExchId.Items[i]) == exch)
                    {
                        cboExchId.SelectedIndex = i;
                        isValid = true;
                    }
                }
                // The side is set by the enum name, for example BUY or SELL, so this relies on the
                // combo holding those exact texts.
                cboBuySell.Text = orderSide.ToString();
                int j = 0;
                for (j = 0; j <= cboInstrument.Items.Count - 1; j++)
                {
                    if (cboInstrument.GetItemText(cboInstrument.Items[j]) == inst)
                    {
                        cboInstrument.SelectedIndex = j;
                        // After the index, the text is set too, so that Text equals the requested
                        // instrument name.
                        cboInstrument.Text = inst;
                        isValid = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFile_Current, "frmCoverOrders-SetExchInstrument", "", Ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.eEvent);
            }
        }

        #endregion
    }
}
