/*
 * Handles the order-entry form's order responses and its reset, fill and show logic. Each of the
 * three response handlers runs on the UI thread, decodes the bytes into the older or newer
 * response layout according to clsVariables.oldORS, and calls Twiddle on it. It then compares the
 * header's SeqNo with clsVariables.SeqNoForEq, and on a match stops tmrResp, clears lblErrMsg and
 * calls unloadForm. unloadForm keeps or clears the retained client values, resets flags shared
 * with other windows, passes this form's Enabled state to the open order windows, and hands the
 * form back to the MDI parent. The remaining helpers fill the exchange combo, apply saved
 * defaults, clear inputs, and show or hide checkboxes from the current exchange, side, book and
 * user type.
 */
using System;
using System.Windows.Forms;
using System.Data;
//Interactive Libraries
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : System.Windows.Forms.Form
    {
        #region Event Handlers
        /// <summary>
        /// On TC_INT_EQU_ORDER_MODIFY_RSP, unload the form when the response belongs to the request sent from it
        /// </summary>
        /// <param name="data">Response bytes</param>
        private void mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved(byte[] data)
        {
            try
            {
                // Socket events can arrive off the UI thread. The handler calls itself again
                // through Invoke with the same bytes, so the label, timer and unload work below
                // always run on the form's thread. The return stops the socket thread from
                // decoding the response a second time.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved), new object[] { data });
                    return;
                }
                else
                {
                    // Only an oldORS value of exactly 1 selects OE_RESPONSE_OLD. Any other value,
                    // including 0, decodes with OE_RESPONSE. Both branches then do the same match
                    // and unload.
                    if (clsVariables.oldORS == 1)
                    {
                        InteractiveStructure.OE_RESPONSE_OLD objtc_int_order_modify_rsp_old = default(InteractiveStructure.OE_RESPONSE_OLD);
                        // GetStructure lays the raw bytes onto the structure. The header is read
                        // only after Twiddle has run on the decoded value.
                        objtc_int_order_modify_rsp_old = StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                        objtc_int_order_modify_rsp_old.Twiddle();
                        // A response whose SeqNo differs from clsVariables.SeqNoForEq is dropped
                        // without any action, so tmrResp keeps running and the form stays open.
                        // For example, with SeqNoForEq 41, a reply carrying 40 changes nothing
                        // here.
                        if (clsVariables.SeqNoForEq == objtc_int_order_modify_rsp_old.IntRespHeader.SeqNo)
                        {
                            // The timer is stopped and the error label is emptied before
                            // unloadForm runs, so neither stays active or shows stale text after a
                            // matching reply.
                            tmrResp.Stop();
                            lblErrMsg.Text = "";
                            unloadForm();
                        }
                    }
                    else
                    {
                        InteractiveStructure.OE_RESPONSE objtc_int_order_modify_rsp = default(InteractiveStructure.OE_RESPONSE);
                        objtc_int_order_modify_rsp = StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                        objtc_int_order_modify_rsp.Twiddle();
                        if (clsVariables.SeqNoForEq == objtc_int_order_modify_rsp.IntRespHeader.SeqNo)
                        {
                            tmrResp.Stop();
                            lblErrMsg.Text = "";
                            unloadForm();
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any exception from decoding, Twiddle or unloading is logged with high
                // criticality and swallowed. A malformed response therefore leaves the form open
                // and the timer in whatever state it reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, GetType().Name, "frmOrderEntry_mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.DarkSeaGreen);
            }
        }

        /// <summary>
        /// On TC_INT_EQU_ORDER_ENTRY_RSP, unload the form when the response belongs to the request sent from it
        /// </summary>
        /// <param name="data">Response bytes</param>
        
        private void mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            try
            {
                // This uses the same thread hand-off as the modify handler. Invoke is synchronous,
                // so the socket thread waits until the UI thread has finished the work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved), new object[] { data });
                    return;

                }
                else
                {
                    // The layout choice and sequence check match the modify handler. Only the
                    // event that triggers it differs.
                    if (clsVariables.oldORS == 1)
                    {
                        InteractiveStructure.OE_RESPONSE_OLD objtc_int_equ_order_entry_rsp_old = default(InteractiveStructure.OE_RESPONSE_OLD);
                        objtc_int_equ_order_entry_rsp_old = StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                        objtc_int_equ_order_entry_rsp_old.Twiddle();
                        // A non-matching SeqNo is ignored, so an entry reply meant for another
                        // request cannot close this form.
                        if (clsVariables.SeqNoForEq == objtc_int_equ_order_entry_rsp_old.IntRespHeader.SeqNo)
                        {
                            tmrResp.Stop();
                            lblErrMsg.Text = "";
                            unloadForm();
                        }
                    }
                    else
                    {
                        InteractiveStructure.OE_RESPONSE objtc_int_equ_order_entry_rsp = default(InteractiveStructure.OE_RESPONSE);
                        objtc_int_equ_order_entry_rsp = StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                        objtc_int_equ_order_entry_rsp.Twiddle();
                        if (clsVariables.SeqNoForEq == objtc_int_equ_order_entry_rsp.IntRespHeader.SeqNo)
                        {
                            tmrResp.Stop();
                            lblErrMsg.Text = "";
                            unloadForm();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under this handler's own name and swallowed, and the form
                // stays open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, GetType().Name, "frmOrderEntry_mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.DarkSeaGreen);
            }
        }

        /// <summary>
        /// On TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP, unload the form when the response belongs to the request sent from it
        /// </summary>
        /// <param name="data">Response bytes</param>
        
        private void mobjMatrixSock_TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP_Recieved(byte[] data)
        {
            try
            {
                // This handler takes the same UI-thread route for GTD block-order replies.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP_Recieved), new object[] { data });
                    return;

                }
                else
                {
                    if (clsVariables.oldORS == 1)
                    {
                        InteractiveStructure.OE_RESPONSE_OLD objtc_int_gtd_order_entry_rsp_old = default(InteractiveStructure.OE_RESPONSE_OLD);
                        objtc_int_gtd_order_entry_rsp_old = StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                        objtc_int_gtd_order_entry_rsp_old.Twiddle();
                        // Old and new layouts are matched on the same SeqNoForEq value as the
                        // other two handlers, so whichever reply arrives first with that number
                        // unloads the form.
                        if (clsVariables.SeqNoForEq == objtc_int_gtd_order_entry_rsp_old.IntRespHeader.SeqNo)
                        {
                            tmrResp.Stop();
                            lblErrMsg.Text = "";
                            unloadForm();
                        }
                    }
                    else
                    {
                        InteractiveStructure.OE_RESPONSE objtc_int_gtd_order_entry_rsp = default(InteractiveStructure.OE_RESPONSE);
                        objtc_int_gtd_order_entry_rsp = StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                        objtc_int_gtd_order_entry_rsp.Twiddle();
                        if (clsVariables.SeqNoForEq == objtc_int_gtd_order_entry_rsp.IntRespHeader.SeqNo)
                        {
                            tmrResp.Stop();
                            lblErrMsg.Text = "";
                            unloadForm();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed decode leaves the GTD form open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, GetType().Name, "frmOrderEntry_ mobjMatrixSock_TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.DarkSeaGreen);
            }
        }
        #endregion

        #region Private function
        /// <summary>
        /// Populate Exchange Id, Exchange Name combo box.
        /// </summary>
        private void PopulateExchange()
        {
            try
            {
                // DataSource is cleared before Items.Clear because a WinForms ComboBox throws when
                // its Items collection is changed while it is data-bound.
                cboExchange.DataSource = null;
                cboExchange.Items.Clear();
                // The combo is boxed into an object so it can be passed by ref to the shared
                // helper. The next step casts its DataSource to DataTable, so the helper must
                // leave a DataTable bound there. Otherwise the cast fails and the catch below
                // runs.
                object objExchange = cboExchange;
                clsBALCommon.gobjclsFunction.PopulateExchange(ref objExchange, false);//BRAVEREL-1952 Added second argument in NSEIX implementation
                // Copy gives a separate table, so rows can be removed or added without changing
                // the table the helper bound.
                DataTable dtbl = ((DataTable)(cboExchange.DataSource)).Copy();
                DataRow[] dr;
                // When BSE is disabled its row is removed. dr[0] expects Select to find a BSE row.
                // If none exists, the IndexOutOfRangeException goes to the catch and the combo
                // stays on the helper's unedited table. For example, with gblnBSE false and
                // gblnNSE true, a BSE+NSE table ends with just the NSE row.
                if (!clsVariables.gblnBSE)
                {
                    dr = dtbl.Select("SEM_EXCH_SYMBL = 'BSE'");
                    dtbl.Rows.Remove(dr[0]);
                }

                // NSE is removed the same way when disabled. With both flags false, both rows go,
                // and an empty table is bound below.
                if (!clsVariables.gblnNSE)
                {
                    dr = dtbl.Select("SEM_EXCH_SYMBL = 'NSE'");
                    dtbl.Rows.Remove(dr[0]);
                }
                // For these organisations the combo is filled again and then rebound to the edited
                // copy; every other organisation is rebound to the edited copy directly.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO")
                {
                    // PopulateExchangeForSOR refills the combo through the same reference. Its
                    // binding is then replaced by dtbl a few steps later, so only its effect on
                    // Items.Count matters for the selection below.
                    clsBALCommon.gobjclsFunction.PopulateExchangeForSOR(ref objExchange, true);
                    // The SOR row with SEM_EXCH_ID 3 is added only when SOR is enabled and both
                    // BSE and NSE stayed in the table. Turning off either exchange therefore also
                    // hides SOR.
                    if (clsVariables.gbSOR && clsVariables.gblnBSE && clsVariables.gblnNSE)
                    {
                        DataRow dr_SOR;
                        dr_SOR = dtbl.NewRow();
                        dr_SOR["SEM_EXCH_SYMBL"] = "SOR";
                        dr_SOR["SEM_EXCH_ID"] = 3;
                        dtbl.Rows.Add(dr_SOR);
                    }
                    // SelectedIndex is set only when the combo has entries, because setting index
                    // 0 on an empty ComboBox throws.
                    if (cboExchange.Items.Count > 0)
                    {
                        cboExchange.SelectedIndex = 0;
                    }

                    // DataSource is nulled and both members are set before rebinding. As a result
                    // dtbl shows SEM_EXCH_SYMBL and returns SEM_EXCH_ID as SelectedValue, for
                    // example 3 when SOR is picked.
                    cboExchange.DataSource = null;
                    cboExchange.DisplayMember = "SEM_EXCH_SYMBL";
                    cboExchange.ValueMember = "SEM_EXCH_ID";
                    cboExchange.DataSource = dtbl;
                }
                else
                {
                    // No DisplayMember or ValueMember is set on this path, so the combo keeps the
                    // ones already on it when it binds to the edited copy.
                    cboExchange.DataSource = dtbl;
                }
            }
            catch (Exception ex)
            {
                // A failure at any step leaves the combo with whatever binding it had at that
                // moment.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, GetType().Name, "frmOrderEntry_SetDefaultValues", ex, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.DarkSeaGreen);
            }

        }
        /// <summary>
        /// This uses the same by-ref boxing as PopulateExchange, and the shared helper fills the
        /// side combo.
        /// </summary>
        private void PopulateBuySell()
        {
            object objBuySell = cboBuySell;
            clsBALCommon.gobjclsFunction.PopulateSide(ref objBuySell, false);
        }

        /// <summary>
        /// The instrument list is built from cboExchange.Text, so call this after the exchange has
        /// been chosen. A later change of exchange needs another call.
        /// </summary>
        private void PopulateInstrumentType()
        {
            object objInstrument = cboInstrument;
            clsBALCommon.gobjclsFunction.PopulateInstrument(ref objInstrument, cboExchange.Text, true);
        }

        /// <summary>
        /// This function is generically used to set Default Order Entry option
        /// </summary>
        public void SetDefaultValues()
        {
            try
            {
                // Each saved user default is applied only when it is non-empty. An empty
                // preference leaves the control's current text.
                if (clsBALCommon.gobjclsVariable.UserExchange != string.Empty)
                {
                    cboExchange.Text = clsBALCommon.gobjclsVariable.UserExchange;
                }
                if (clsBALCommon.gobjclsVariable.UserInstrument != string.Empty)
                {
                    cboInstrument.Text = clsBALCommon.gobjclsVariable.UserInstrument;
                }
                // While unloadForm has kept a retained CLI or FI client, the saved pro/client and
                // client id defaults are skipped so they cannot replace the retained values.
                if (gsRetainCLient == "" && gsRetainFICLient == "")
                {
                    // The saved type is applied only if it is one of the combo's items, so an
                    // unknown value cannot be typed into cboProCli.
                    if (clsBALCommon.gobjclsVariable.UserProCli != string.Empty && (cboProCli.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli)))
                    {
                        cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
                    }
                    // The client id is filled only when the combo shows the saved type. For
                    // example, a saved CLI with id C1 fills txtClientId only if cboProCli.Text
                    // actually became CLI above.
                    if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty && cboProCli.Text == clsBALCommon.gobjclsVariable.UserProCli)
                    {
                        txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, GetType().Name, "frmOrderEntry_SetDefaultValues", ex, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.DarkSeaGreen);
            }
        }

        /// <summary>
        ///  call to show Order Entry Form
        /// </summary>
        /// <param name="buysell">Buy or Sell</param>
        public void ShowForm(clsConstantsEnums.EnumOrderSide buysell)
        {
            // Any other side value leaves cboBuySell as it was.
            if (buysell == clsConstantsEnums.EnumOrderSide.Buy) cboBuySell.Text = "BUY";
            else if (buysell == clsConstantsEnums.EnumOrderSide.SELL) cboBuySell.Text = "SELL";

            this.BringToFront();
            // Clearing runs after the side is set. ClearControls enables cboBuySell but does not
            // reset its text, so the chosen side survives.
            GetEmptyForm();
        }

        /// <summary>
        /// Used to clear Order Entry form
        /// </summary>
        private void GetEmptyForm()
        {
            ClearControls();
        }

        /// <summary>
        /// Clears all Order Entry form controls
        /// </summary>
        private void ClearControls()
        {
            //Enable controls
            cboBuySell.Enabled = true;
            // Enabling comes first, so a form reused after EnableHNWClient or
            // PopulateClientDetails changed these inputs becomes fully editable again.
            cboBook.Enabled = true;
            cboExchange.Enabled = true;
            cboInstrument.Enabled = true;
            txtSecId.Enabled = true;
            chkMProt.Enabled = true;
            txtMProt.Enabled = true;
            cboProCli.Enabled = true;
            txtClientId.Enabled = true;
            cboProduct.Enabled = true;
            txtOINo.Enabled = true;

            //Clear all controls
            txtSecId.Text = "";
            // Only text boxes are emptied. Combo selections and checkboxes such as chkRetain and
            // chkMProt keep their values. txtOINo ends up empty rather than the "0" that
            // FISettings writes, and unloadForm treats both the same.
            txtQty.Text = "";
            txtPrice.Text = "";
            txtDQQty.Text = "";
            txtOINo.Text = "";
            txtRemark.Text = "";
            txtClientId.Text = "";
            txtCustID.Text = "";
            txtExchCliId.Text = "";
        }
               
        /// <summary>
        /// This method unload form
        /// </summary>
        public void unloadForm()
        {
            try
            {
                //BRAVEREL-1707-sub issue=BRAVEREL-2746
                if (txtOINo.Text == "" || txtOINo.Text == "0")
                {
                    // Retained-client handling runs only when txtOINo is empty or "0". With the
                    // pending-order window open, it is skipped while gbModCanBuy or gbModCanSELL
                    // is set. Without that window, a btnBuy caption of "Modify" skips it instead.
                    if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                    {
                        if (!(clsVariables.gbModCanBuy || clsVariables.gbModCanSELL))
                        {
                            // With chkRetain checked, the id and type are saved for CLI or FI.
                            // Unchecked, only that type's client and Cust values are cleared. For
                            // a PRO order neither branch changes anything.
                            if (chkRetain.Checked)
                            {
                                if (cboProCli.Text == "CLI")
                                {
                                    gsRetainCLient = txtClientId.Text;
                                    gsRetainCliType = cboProCli.Text;
                                }
                                else if (cboProCli.Text == "FI")
                                {
                                    gsRetainFICLient = txtClientId.Text;
                                    gsRetainCliType = cboProCli.Text;
                                }
                            }
                            else
                            {
                                switch (cboProCli.Text)
                                {
                                    case "CLI":
                                        gsRetainCLient = "";
                                        gsRetainCust = "";
                                        break;
                                    case "FI":
                                        gsRetainFICLient = "";
                                        gsRetainFICust = "";
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (btnBuy.Text != "Modify")
                        {
                            if (chkRetain.Checked)
                            {
                                //BRAVEREL-3480 FOR FIX BINDING WITH RETAIN PACK
                                if (!clsVariables.gstrCalledFromDemat)
                                {
                                    // When gstrCalledFromDemat is set, a checked Retain saves
                                    // nothing, but it does not clear values kept earlier either.
                                    if (cboProCli.Text == "CLI")
                                    {
                                        gsRetainCLient = txtClientId.Text;
                                        gsRetainCliType = cboProCli.Text;
                                    }
                                    else if (cboProCli.Text == "FI")
                                    {
                                        gsRetainFICLient = txtClientId.Text;
                                        gsRetainCliType = cboProCli.Text;
                                    }
                                }
                            }
                            else
                            {
                                // This clearing matches the pending-order branch: only the fields
                                // for the current type are emptied, and the other type's retained
                                // values stay.
                                switch (cboProCli.Text)
                                {
                                    case "CLI":
                                        gsRetainCLient = "";
                                        gsRetainCust = "";
                                        break;
                                    case "FI":
                                        gsRetainFICLient = "";
                                        gsRetainFICust = "";
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
                //BRAVEREL-1707-sub issue=BRAVEREL-2746
                try
                {
                    // Unloading is wrapped in its own try, so a failure here is logged under a
                    // separate entry. The retained-client values set above are kept even if a
                    // later step throws.
                    UnSubscribeEvents();
                    // Each related order window is updated only when it exists and is visible. Its
                    // buttons receive this form's Enabled value, so hidden windows are left
                    // unchanged.
                    if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrder.Visible == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(this.Enabled);
                        }
                    }  
                    if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmNetPosition.Visible == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(this.Enabled);
                        }
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmGTDOrderBook != null)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.Visible == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.DisableEnableButtons(this.Enabled);
                        }
                    }
                    // These shared flags are reset so the next order-entry session does not start
                    // with the previous online or GTD-book modify state.
                    clsVariables.IsOnline = string.Empty;
                    clsVariables.IsGtDtOrdBookModify = false;
                    if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmPendingTrades.Visible == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableOrdCanBtn = this.Enabled;
                            clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableOrdModBtn = this.Enabled;
                        }
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions != null)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Visible == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.EnableOrdModBtn = this.Enabled;
                            clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.EnableOrdViewBtn = this.Enabled;
                            clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.EnableCloseBtn = this.Enabled;
                        }
                    }
                    // Square-off and bulk-entry flags, including the bulk window's add and modify
                    // flags, are cleared whether or not they were set.
                    isSqureOff = false;
                    IsBulkOrderEntry = false;
                    if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder = false;
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder = false;
                    }
                    // The MDI unload request comes before ReleaseMyForm and CloseInvokedForms, and
                    // the resets after it still run on this form instance.
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", "", "", frmMDI.EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.Buy);
                    // The GTD date, market-protection checkbox and margin-request flag are reset
                    // after the form is released, so whatever reuses this instance sees them
                    // cleared.
                    dateTimePickerGTD.Text = "";
                    clsMain.gobjFrmMdi.ReleaseMyForm(this);
                    clsMain.gobjFrmMdi.CloseInvokedForms(this.Name);
                    chkMProt.Checked = false;
                    clsVariables.EqOrdEntryMarginRequest = false;
                    //Interoperability Change Begin

                    if (clsBALCommon.gobjclsVariable.Interoperability && clsBALCommon.gobjclsVariable.isSquareOff)
                    {
                        // isSquareOff is cleared only when interoperability is on, while
                        // isPendingModify is cleared regardless of that setting. Each reset is
                        // logged with its new value.
                        clsBALCommon.gobjclsVariable.isSquareOff = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, "frmOrderEntry - unloadfrom()", "isSquareOff : " + clsBALCommon.gobjclsVariable.isSquareOff);
                    }
                    if (clsBALCommon.gobjclsVariable.isPendingModify)
                    {
                        clsBALCommon.gobjclsVariable.isPendingModify = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, "frmOrderEntry - unloadfrom()", "isPendingModify : " + clsBALCommon.gobjclsVariable.isPendingModify);
                    }
                    //Interoperability Change End  

                }
                catch (Exception ex)
                {
                    // An exception here stops the remaining resets in this block. The outer catch
                    // is reached only by failures in the retained-client step.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, "frmOrderEntry-btnCancelClick", "Exception", ex, "", clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.DarkSeaGreen);

                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, GetType().Name, "frmOrderEntry_unloadForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.DarkSeaGreen);
            }
        }

        /// <summary>
        /// Check Block deals
        /// </summary>
        private void CheckBlockDeal()
        {
            // For BSE with user type T or H, the block-deal box is shown and unchecked. In every
            // other case its visibility and check state are left unchanged, not hidden.
            if (cboExchange.Text == "BSE")
            {
                if (clsBALCommon.gobjclsLogin.UserType == 'T' || clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    chkBSEBlDealOrd.Visible = true;
                    chkBSEBlDealOrd.Checked = false;
                }
            }
        }
        /// <summary>
        ///on change of exchange checking whether buyback applicable or not for NSE only
        /// </summary>
        private void CheckBuyBack()
        {
            try
            {
                // Buy-back is offered only for a CLI NSE buy in book RL, with NSE or BSE enabled,
                // outside modification mode, and for user type T or H. Every other path both
                // unchecks and hides it, so a hidden box is never left checked.
                if (cboProCli.Text == "CLI")
                {
                    if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                    {
                        // The order mode is read through clsMain.gobjFrmMdi.gobjfrmOrderEntry
                        // rather than from this instance, and the side comparison is
                        // case-insensitive through ToUpper.
                        if (cboExchange.Text == "NSE" && cboBuySell.Text.ToUpper() == "BUY" && cboBook.Text == "RL" && clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.Modification)
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == 'T' || clsBALCommon.gobjclsLogin.UserType == 'H')
                            {
                                chkBuyBack.Visible = true;
                                chkBuyBack.Checked = false;
                            }
                            else
                            {
                                chkBuyBack.Checked = false;
                                chkBuyBack.Visible = false;
                            }
                        }
                        else
                        {
                            chkBuyBack.Checked = false;
                            chkBuyBack.Visible = false;
                        }
                    }
                    else
                    {
                        chkBuyBack.Checked = false; 
                        chkBuyBack.Visible = false;
                    }
                }
                else
                {
                    chkBuyBack.Checked = false;
                    chkBuyBack.Visible = false;
                }

                // This applies the same BSE block-deal rule as CheckBlockDeal on every call, after
                // the buy-back decision.
                if (cboExchange.Text == "BSE")
                {
                    if (clsBALCommon.gobjclsLogin.UserType == 'T' || clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        chkBSEBlDealOrd.Visible = true;
                        chkBSEBlDealOrd.Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, GetType().Name, "frmOrderEntry_CheckBuyBack", ex, string.Empty, clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.DarkSeaGreen);
            }
        }

        /// <summary>
        /// on Select Of cblProducts
        /// to populate Custodian Id and Exh ClientId
        /// </summary>
        private void PopulateClientDetails()
        {
            try
            {
                bool isValid = true;
                bool isExists = false;
                string validationMsg = string.Empty;
                string sCustodianID = string.Empty;
                string clientType = string.Empty;

                // An empty client id skips validation and counts as valid, so the lookups below
                // still run with an empty id.
                if (txtClientId.Text != string.Empty)
                {
                    isExists = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), cboProCli.Text.Trim(), ref validationMsg);
                    // When validation fails, the returned message is shown, or a generic one when
                    // none is given. The field is also left editable so the user can correct it.
                    if (!isExists && validationMsg != string.Empty)
                    {
                        txtClientId.Enabled = true;
                        lblErrMsg.Text = validationMsg;
                        isValid = false;
                    }
                    else if (!isExists && validationMsg == string.Empty)
                    {
                        txtClientId.Enabled = true;
                        lblErrMsg.Text = "Please enter a valid client id";
                        isValid = false;
                    }
                }
                if (isValid)
                {
                    // The exchange client id is written only when the lookup returns text. An
                    // empty result keeps whatever txtExchCliId already showed.
                    string sExchCliId = clsBALCommon.gobjclsFunction.GetExhClientId(txtClientId.Text);
                    if (sExchCliId != string.Empty)
                    {
                        txtExchCliId.Text = sExchCliId;
                    }
                    clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim()); //BRAVEREL-1494/BRAVEREL-1083
                    // For client type NR, the product combo is rebuilt from NRI privileges for the
                    // current exchange and side. Other types keep the current product list.
                    if (clientType == "NR")//To populate product for NRI clients
                    {
                        InteractiveStructure.ProductPrivilage product = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("E", cboExchange.Text.Trim(), cboBuySell.Text.Trim()); //BRAVEREL-1494/BRAVEREL-1083
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, product, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), clientType);//BRAVEREL-1494/BRAVEREL-1083
                    }
                    // BRAVEREL-1252 -START
                    sCustodianID = clsBALCommon.gobjclsFunction.GetCustodianId(cboExchange.Text, cboInstrument.Text, txtClientId.Text.Trim());
                    // A null custodian leaves txtCustID untouched, while an empty string clears
                    // it. PopulateDQqty runs afterwards in either case.
                    if (sCustodianID != null)
                    {
                        txtCustID.Text = sCustodianID.Trim();
                    }
                    // BRAVEREL-1252 -END
                    PopulateDQqty();
                }
                else
                {
                    // An invalid client clears both derived fields so ids from a previous client
                    // are not left on screen.
                    txtCustID.Text = "";
                    txtExchCliId.Text = ""; 
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Both, "frmOrderEntry-PopulateClientDetails", "Exception", ex, "", clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.DarkSeaGreen);
            }
        }
        //BRAVEREL-2933-To save window size,resize,maximized
        /// <summary>
        /// This method used to initialize resources
        /// </summary>
        private void InitializeResources()
        {
            // GetFormSettings takes its form by ref, and `this` cannot be passed by ref inside a
            // class, so it is copied into a local first.
            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.SizableWithControlBox); //BRAVEREL-2933-To save window size,resize,maximized
        }


        /// <summary>
        /// Show FI fields
        /// </summary>
        /// <param name="lblFIflg">Show Flag</param>
        private void FISettings(bool lblFIflg)
        {
            // txtOINo is set to "0" even when the field is hidden, and unloadForm treats "0" the
            // same as an empty order number.
            lblOINo.Visible = lblFIflg;
            txtOINo.Visible = lblFIflg;
            txtOINo.Text = "0";
        }

        //BRAVEREL-1707-Sub issue=BRAVEREL-2744
        private void EnableHNWClient()
        {
            // When gstrHNWClientflg is "Y", the type is forced to CLI and locked, and the client
            // id is set to the login's EntityId. ClearControls later enables cboProCli again.
            if (clsVariables.gstrHNWClientflg == "Y")
            {
                cboProCli.Enabled = false;
                cboProCli.Text = "CLI";
                txtClientId.Text = clsBALCommon.gobjclsLogin.EntityId;
            }
        }
        #endregion
    }
}
