/*
 * Handles the query-selection window: it reacts to order-status changes by retitling the window
 * and storing the chosen query kind in shared global state. On OK, or on several shortcut keys, it
 * routes the request either through SendD2C1Request or through local client validation,
 * InitializeQry and the MDI result window. The same part holds the sort-order list reordering, the
 * client and security pickers, close and activation handlers, and the routines that fill the
 * exchange, segment, order-status, OMS and client-type combos with defaults. State is shared
 * through clsBALCommon.gobjclsVariable (Queries, QueriesForPendingOrder, isRemote, autoRef,
 * gbOnlineOrders) and clsVariables. isFormLoaded gates the status handler, so status changes
 * raised before the form is marked loaded do nothing.
 */
#region NameSpaces
using System;
using System.Timers;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using RaldeVia.MiraVex;
#endregion

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This class is use to show client query window
    /// </summary>
    public partial class frmClientQuery : System.Windows.Forms.Form
    {
        #region Methods

        #region "Control Events Methods"

        /// <summary>
        /// To handle the FrmClientQuery_cboOrderStatus_SelectedIndexChanged
        /// </summary>
        private void cboOrderStatus_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Filling the combo during load sets its selection and raises this event, so
                // nothing runs until isFormLoaded is true.
                if (isFormLoaded == false)
                {
                    return;
                }
                // Activity log, unconfirmed/FTE and traded queries keep their query kind whatever
                // order status is picked; only net position and the order queries in the else
                // branch react.
                if ((clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ActivityLog))
                {
                    return;
                }
                if ((clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.UnconfirmedAndFTE))
                {
                    return;
                }
                if ((clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.Traded))
                {
                    return;
                }
                // For net position the combo holds "Day" and "Cumm" (see
                // PopulateOrderStatusForNetPosition), and the choice changes which filters are
                // usable rather than the query kind.
                if ((clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.NetPosition))
                {
                    if (cboOrderStatus.Text == "Cumm")
                    {
                        // Every "Cumm" selection forces Non-OMS, not only the local-client case
                        // below.
                        cboOms.Text = "Non-OMS";
                        //for a local client of this organisation, disable instrument, Symbol, Oms, IntRefId and proCli selection
                        if (clsVariables.gstrOrganisation == "NORBENO" && cboClientType.Text == "Local")
                        {
                            // For that organisation and a Local client, the symbol, OMS, reference
                            // id, pro/cli, date/time and instrument filters are locked.
                            txtSymbol.Enabled = false;
                            lblSymbol.Enabled = false;
                            cboOms.Enabled = false;
                            lblOMS.Enabled = false;
                            txtIntRefId.Enabled = false;
                            lblIntRefId.Enabled = false;
                            // ProCli is set to CLI before it is disabled, so the locked control
                            // still carries a value.
                            cboProCli.Text = "CLI";
                            cboProCli.Enabled = false;
                            lblProCli.Enabled = false;
                            lblFrom.Enabled = false;
                            this.dtpFrom.Enabled = false;
                            this.dtpToTime.Enabled = false;
                            lblToTime.Enabled = false;
                            cboInstrument.Enabled = false;
                        }
                    }
                    else if (clsVariables.gstrOrganisation == "NORBENO" && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && cboOrderStatus.Text == "Day" && cboClientType.Text == "Local")
                    {
                        // The re-enable only happens when the organisation, a non-operator user
                        // type, "Day" and a Local client all hold; in any other case the controls
                        // keep whatever state they had.
                        txtSymbol.Enabled = true;
                        lblSymbol.Enabled = true;
                        cboOms.Enabled = true;
                        lblOMS.Enabled = true;
                        txtIntRefId.Enabled = true;
                        lblIntRefId.Enabled = true;
                        cboProCli.Enabled = true;
                        lblProCli.Enabled = true;
                        lblFrom.Enabled = true;
                        this.dtpFrom.Enabled = true;
                        this.dtpToTime.Enabled = true;
                        lblToTime.Enabled = true;
                        // The remote flag is cleared because this branch only serves Local
                        // clients.
                        clsVariables.gbRemoteFlag = false;
                        cboInstrument.Enabled = true;
                    }
                }
                else
                {
                    // Each status text maps to a window title and a query kind. The text does not
                    // always match the kind: "Pending" gives Queued, "Queued" gives
                    // OperatorPending, "Expired" gives Rejected, "ALL" gives Outstanding and
                    // "Traded" gives TradedOrders. Text that matches no case leaves both the title
                    // and Queries unchanged.
                    switch (cboOrderStatus.Text)
                    {
                        case "Pending":
                            this.Text = "Pending Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.Queued;
                            break;
                        case "Transit":
                            this.Text = "Transit Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.Transit;
                            break;
                        case "Modified":
                            this.Text = "Modified Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.Modified;
                            break;
                        case "Cancelled":
                            this.Text = "Cancelled Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.Cancelled;
                            break;
                        case "Frozen":
                            this.Text = "Frozen Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.Frozen;
                            break;
                        case "Expired":
                            this.Text = "Expired Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.Rejected;
                            break;
                        case "Returned":
                            this.Text = "Returned Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.Returned;
                            break;
                        case "Traded":
                            this.Text = "Trade selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.TradedOrders;
                            break;
                        case "ALL":
                            this.Text = "ALL Outstanding Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.Outstanding;
                            break;
                        case "Queued":
                            this.Text = "Queued Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.OperatorPending;
                            break;
                        case "GTDt Blocked":
                            this.Text = "GTDt Blocked Order Selection";
                            clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.QueuedForGTD;
                            break;
                    }

                    // This runs after the switch, so QueriesForPendingOrder mirrors Queries even
                    // when no case matched.
                    clsBALCommon.gobjclsVariable.QueriesForPendingOrder = clsBALCommon.gobjclsVariable.Queries;

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged at HIGH criticality and swallowed, so the form stays open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_cboOrderStatus_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }

        }


        /// <summary>
        /// To handle the FrmClientQuery_btnOk_Click
        /// </summary>
        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            // This is compared as a string with clsVariables.gstrUserType; together with an
            // Off-Market status it sends the user down the same path as the operator user type.
            char mstrStatus = 'T';
            try
            {
                // Any message left from a previous attempt is cleared before the new checks.
                this.lblError.Text = "";

                //if old ors then segment field will not exist so don't allow to use this function
                if (clsVariables.oldORS == 1 && cboOrderType.Text != "Normal Orders")
                {
                    // This return happens before the OK button is disabled, so the button stays
                    // usable.
                    lblError.Text = "This functionality is not available. Please contact System Administrator.";
                    return;
                }

                // The button stays disabled while the request is handled; the local-client path
                // re-enables it only when client validation or InitializeQry fails.
                btnOk.Enabled = false;

                // Operator path, taken for the operator user type or for the 'T' user type with an
                // Off-Market status.
                if ((clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                    || ((clsVariables.gstrUserType == mstrStatus.ToString()) && (cboStatus.Text == "Off-Market")))
                {
                    // isRemote is set before SendD2C1Request; if that call returns false the
                    // handler exits without storing auto-refresh parameters or sort settings.
                    clsBALCommon.gobjclsVariable.isRemote = true;
                    if (!SendD2C1Request())
                        return;
                    //Since operator should not have cancel/modify for Client ID
                    //AutoRefreshHandler mainly take care of sending auto query for 
                    clsConstantsEnums.AutoRefreshParameters objAutoRefresh;
                    // The current filter values (client, exchange, product, symbol, segment) are
                    // captured for the auto-refresh handler, with isTradesOrConfimation set to
                    // false.
                    objAutoRefresh.Client = txtClientId.Text;
                    objAutoRefresh.Exch = cboExch.Text;
                    objAutoRefresh.isTradesOrConfimation = false;
                    objAutoRefresh.ProductType = cboProductId.Text;
                    objAutoRefresh.SecurityId = txtSymbol.Text;
                    objAutoRefresh.Segment = cboSegment.Text;

                    // AutoRefreshParameters is used without new and filled field by field, so it
                    // is a struct and this assignment stores a copy of the values.
                    clsBALCommon.gobjclsVariable.autoRef = objAutoRefresh;
                    var _with1 = clsBALCommon.gobjclsVariable;
                    // Query kinds map to a sort-setting key, and all pending-type kinds share
                    // "PENDING". Kinds such as Transit, TradedOrders and QueuedForGTD match no
                    // case and save no setting.
                    switch (_with1.Queries)
                    {
                        case clsConstantsEnums.EnumQueries.Queued:
                        case clsConstantsEnums.EnumQueries.Modified:
                        case clsConstantsEnums.EnumQueries.Cancelled:
                        case clsConstantsEnums.EnumQueries.Returned:
                        case clsConstantsEnums.EnumQueries.Frozen:
                        case clsConstantsEnums.EnumQueries.Outstanding:
                        case clsConstantsEnums.EnumQueries.UnconfirmedAndFTE:
                        case clsConstantsEnums.EnumQueries.Rejected:
                        case clsConstantsEnums.EnumQueries.OperatorPending:
                        case clsConstantsEnums.EnumQueries.BSE_Queued:
                            SaveSortSetting("PENDING");
                            break;
                        case clsConstantsEnums.EnumQueries.Traded:
                            SaveSortSetting("TRADE");
                            break;

                        case clsConstantsEnums.EnumQueries.NetPosition:
                            SaveSortSetting("NET_POSITION");
                            break;
                        case clsConstantsEnums.EnumQueries.ActivityLog:
                            // Client Activity Log
                            SaveSortSetting("ACTIVITY_LOG");
                            break;
                    }

                    //For Off-market status being operator, it should refreh entire list even
                    //if the new order has come routed from backoffice system and client is local
                    //don't take care for instrument name or symbol
                    if (cboStatus.Text == "Off-Market")
                    {
                        // Off-Market clears gbOnlineOrders and any other status sets it, so the
                        // flag always reflects the status chosen on this submit.
                        clsBALCommon.gobjclsVariable.gbOnlineOrders = false;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.gbOnlineOrders = true;
                    }
                }
                else
                {
                    //User is not operator, so can operate exception flow in existing mechanism
                    if ((cboClientType.Text == "Remote"))
                    {
                        // Non-operator users querying a Remote client take the same request path
                        // as operators, but none of the auto-refresh or sort settings are stored.
                        clsBALCommon.gobjclsVariable.isRemote = true;
                        if (!SendD2C1Request())
                            return;

                    }
                    else
                    {
                        // Local path: the query is built and shown in-process rather than sent as
                        // a request.
                        clsBALCommon.gobjclsVariable.isRemote = false;
                        //No need to validate client every time for blank client series
                        if (!string.IsNullOrEmpty(txtClientId.Text))
                        {
                            // A blank client id skips validation; any other text must pass
                            // ValidateClient, or the error is shown and OK is enabled again.
                            if (!clsBALCommon.gobjclsFunction.ValidateClient(txtClientId.Text))
                            {
                                lblError.Text = txtClientId.Text + " is not a valid Local Client. Please enter valid Local ClientId.";
                                btnOk.Enabled = true;
                                return;
                            }
                        }
                        // The result window opens only when the query object builds. On failure
                        // this returns with the OK button enabled again.
                        if (InitializeQry() == false)
                        {
                            btnOk.Enabled = true;
                            return;
                        }
                        // mobjQry, which InitializeQry has just built, is passed by reference to
                        // the MDI form, and the result window is opened from there.
                        clsMain.gobjFrmMdi.ShowQryResult(ref mobjQry);
                        // This path saves sort settings for fewer kinds than the operator path;
                        // for example Modified or Outstanding save nothing here.
                        switch (clsBALCommon.gobjclsVariable.Queries)
                        {
                            case clsConstantsEnums.EnumQueries.Traded:
                                SaveSortSetting("TRADE");
                                break;
                            case clsConstantsEnums.EnumQueries.NetPosition:
                                SaveSortSetting("NET_POSITION");
                                break;
                            case clsConstantsEnums.EnumQueries.ActivityLog:
                                // Client Activity Log
                                SaveSortSetting("ACTIVITY_LOG");
                                break;
                            case clsConstantsEnums.EnumQueries.BSE_Queued:
                            case clsConstantsEnums.EnumQueries.Queued:
                                SaveSortSetting("PENDING");
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at MEDIUM criticality, unlike the HIGH level used by the other handlers.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_btnOk_Click", ex, "", clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }



        /// <summary>
        /// To handle the FrmClientQuery_btnClose_Click
        /// </summary>
        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // A pending bulk-modify flag is reset before closing so it does not carry over to
                // the next use.
                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    clsBALCommon.gobjclsVariable.IsBulkModifyClick = 0;
                }

                // The same closing routine runs from FormClosing, so cleanup is shared by both
                // ways of closing.
                frmClientQueryClosing();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        #endregion

        #region "Common or Other Event Methods"

        /// <summary>
        /// This is used FrmClientQuery_txtSymbol_MouseDoubleClick
        /// </summary>
        private void txtSymbol_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
           // Double-clicking the symbol box opens the security list, as Shift+F7 does in
           // txtSymbol_KeyDown.
           ShowSecurityList();
        }


        /// <summary>
        /// This is used FrmClientQuery_frmClientQuery_KeyDown
        /// </summary>
        private void frmClientQuery_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Without Shift, Return, F3, F8 and F7 all submit exactly like the OK button;
                // Shift+F7 is left to the client id and symbol handlers.
                if (!e.Shift)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        btnOk_Click(this, new System.EventArgs());
                    }
                    else if (e.KeyCode == Keys.F3)
                    {
                        btnOk_Click(this, new System.EventArgs());
                    }
                    else if (e.KeyCode == Keys.F8)
                    {
                        btnOk_Click(this, new System.EventArgs());
                    }
                    else if (e.KeyCode == Keys.F7)
                    {
                        btnOk_Click(this, new System.EventArgs());
                    }
                }
                // Alt+F6 is checked separately from the Shift test. It submits, suppresses the key
                // so it goes no further, and takes focus back when the form can accept it.
                if (e.Alt && e.KeyCode == Keys.F6)
                {
                    btnOk_Click(this, new System.EventArgs());
                    e.SuppressKeyPress = true;
                    if (this.CanFocus)
                    {
                        this.Focus();
                        this.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors raised by a shortcut-triggered submit are mostly caught inside
                // btnOk_Click; this catch covers the key handling itself.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }

        }


        /// <summary>
        /// This is used FrmClientQuery_btnUp_Click
        /// </summary>
        private void btnUp_Click(System.Object sender, System.EventArgs e)
        {
            string mstrKey = null;
            string mstrValue = null;
            int iIndex;
            int iTempIndex;
            try
            {

                //Exit without any changes
                if (lstbxSort.SelectedIndex == 0)
                    return;
                // -1 means nothing is selected; index 0 is already at the top.
                if (lstbxSort.SelectedIndex == -1)
                    return;
                // Worked example: with items [A,B,C] and C selected, mstrKey is "C" and iIndex is
                // 2; the selection moves to 1, so mstrValue reads "B". Then Items[1]="C" and
                // Items[2]="B", giving [A,C,B] with C still selected.
                mstrKey = lstbxSort.Text;
                iIndex = lstbxSort.SelectedIndex;
                // The selection is moved first so that lstbxSort.Text returns the neighbour's text
                // for the swap.
                lstbxSort.SelectedIndex = lstbxSort.SelectedIndex - 1;

                iTempIndex = lstbxSort.SelectedIndex;
                mstrValue = lstbxSort.Text;
                lstbxSort.Items[iTempIndex] = mstrKey;
                lstbxSort.Items[iIndex] = mstrValue;
                // The selection is set again after the swap so that the moved entry stays
                // highlighted and repeated clicks keep moving it.
                lstbxSort.SelectedIndex = iTempIndex;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_btnUp_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }

        }

        /// <summary>
        /// This is used FrmClientQuery_btnDown_Click
        /// </summary>
        private void btnDown_Click(System.Object sender, System.EventArgs e)
        {
            string mstrKey;
            string mstrValue;
            int iIndex;
            int iTempIndex;
            try
            {

                //Exit without any changes
                if (lstbxSort.SelectedIndex == lstbxSort.Items.Count - 1)
                    return;
                // With an empty list, SelectedIndex -1 equals Count-1, so the first check already
                // returns. Worked example: [A,B,C] with A selected becomes [B,A,C], with A
                // selected at index 1.
                if (lstbxSort.SelectedIndex == -1)
                    return;

                //Get the value of current index
                mstrKey = lstbxSort.Text;
                // The original index is kept because the selection is moved before the two writes.
                iIndex = lstbxSort.SelectedIndex;

                //Increment the selected index to point to next index
                lstbxSort.SelectedIndex = lstbxSort.SelectedIndex + 1;
                iTempIndex = lstbxSort.SelectedIndex;

                //Get the value of newly selected index
                mstrValue = lstbxSort.Text;

                //Set the value of next index with current value and set old index
                //with new value
                lstbxSort.Items[iTempIndex] = mstrKey;
                // Both slots are written with the saved strings, so the pair is exchanged without
                // needing a temporary list.
                lstbxSort.Items[iIndex] = mstrValue;

                //Keep the newly selected index to be in selected state
                lstbxSort.SelectedIndex = iTempIndex;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_btnDown_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }

        }
        /// <summary>
        /// This is user for frmClientQuery_txtClientId_MouseDoubleClick
        /// </summary>
        private void txtClientId_MouseDoubleClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Double-clicking the client id box opens the client list, as Shift+F7 or Down does.
            ShowClientList();          
        }

        /// <summary>
        /// This is use for frmClientQuery_txtClientid_Keydown
        /// </summary>
        private void txtClientid_Keydown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The Down arrow opens the list whatever modifiers are held; F7 needs Shift.
            if ((e.Shift && e.KeyCode == Keys.F7) ||( e.KeyCode==Keys.Down))
            {
                ShowClientList();               
            }
        }

        /// <summary>
        /// This is use for frmClientQuery_txtSymbol_KeyDown
        /// </summary>
        private void txtSymbol_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Shift+F7 opens the security list here; Down has no effect on the symbol box.
            if (e.Shift && e.KeyCode == Keys.F7)
            {
                ShowSecurityList();
            }
        }

        /// <summary>
        /// This is use for frmClientQuery_cboOmsNonOms_SelectedIndexChanged
        /// </summary>
        private void cboOmsNonOms_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Choosing ALL clears and disables the internal reference id. Other choices do not
                // re-enable it in this handler.
                if (cboOms.Text == "ALL")
                {
                    txtIntRefId.Text = string.Empty;
                    txtIntRefId.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_cboOmsNonOms_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }

        }
        /// <summary>
        /// Closing by any means goes through the same routine as the close button.
        /// </summary>
        private void frmClientQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            frmClientQueryClosing();
        }

        /// <summary>
        /// To handle the frmClientQuery_Activated
        /// </summary>
        private void frmClientQuery_Activated(object sender, EventArgs e)
        {
            // Appearance is applied again on every activation, and the form registers itself as
            // the shared ActiveForm.
            SetfrmClientQueryColor();
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        #endregion
        #endregion


        #region "Setting Methods"

        /// <summary>
        /// This is use to SetPositionClientQuery.if Visible Policy  key = "Position" is y, then it sets the users last position.
        /// </summary>
        private void SetPositionClientQuery()
        {
            // The window is always placed with CENTER_PARENT here; no other placement is chosen in
            // this method.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER_PARENT);
        }

        /// <summary>
        /// This is used use to SetfrmClientQueryColor.if Visible Policy  key = "BackColor" is y, then it sets the users last Appearence for BackColor
        /// </summary>
        private void SetfrmClientQueryColor()
        {
            // W.r.t ORS2.5 Appearance for SetFormSettings of PopUp
            System.Windows.Forms.Form Frm = this;
            // A local of type Form is needed because `this` cannot be passed by ref; the ref call
            // works on this variable, which refers to the same form.
            clsUICommon.GetFormSettings(ref Frm, clsConstantsEnums.EnumFormWindowType.CHILD_WITHOUTTOOL);

        }

        /// <summary>
        /// This is use SetControlsPosition
        /// </summary>
        private void SetControlsPosition()
        {
            //To reduce size of the window after closing Sort by box 
            Width = Width - gbSortBy.Width - 4;
        }


        /// <summary>
        /// This is use PopulateSortList
        /// </summary>
        private void PopulateSortList()
        {
            // The list is cleared first so that repeated calls do not duplicate entries; a null or
            // empty sortList leaves it empty.
            try
            {
                //Remove all the items previously added
                lstbxSort.Items.Clear();
                //Check whether list has some valid items or not 
                if ((sortList != null))
                {
                    if (sortList.Count > 0)
                    {
                        foreach (string mstrKey in sortList.Keys)
                        {
                            // Only the keys of sortList are listed, in the collection's
                            // enumeration order; the values are not shown.
                            lstbxSort.Items.Add(mstrKey.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_PopulateSortList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }

        }

        /// <summary>
        /// This is use SetTradePosition
        /// </summary>
        private void SetTradePosition()
        {
            try
            {
                // The trade layout disables order status and book id and shows the from/to
                // date-time range.
                lblOrderStatus.Enabled = false;
                cboOrderStatus.Enabled = false;
                txtBookId.Enabled = false;
                lblFrom.Visible = true;
                this.dtpFrom.Visible = true;
                lblToTime.Visible = true;
                this.dtpToTime.Visible = true;
                //'W.r.t. CDSL the labels are swapped and IntRefID has been put to portfolio
                lblIntRefId.Location = lblAlgo.Location;
                // This chain moves each control into the slot of the one after it: IntRefId into
                // Algo's, Algo into OMS's, and OMS into OrderStatus's. The order matters, since
                // each line reads a location before that control is itself moved; moving Algo
                // first would put IntRefId at OMS's place.
                txtIntRefId.Location = cboAlgo.Location;
                lblAlgo.Location = lblOMS.Location;
                cboAlgo.Location = cboOms.Location;
                lblOMS.Location = lblOrderStatus.Location;
                cboOms.Location = cboOrderStatus.Location;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_SetTradePosition", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }

        }

        /// <summary>
        /// Net-position variant of PopulateData. Exchange, segment and instrument are filled before
        /// PopulateProductId because that call reads cboInstrument and cboExch text.
        /// </summary>
        private void PopulateDataForNetPosition()
        {
            try
            {
                this.PopulateExchange();
                this.PopulateSegment();
                this.PopulateInstrument();
                this.PopulateBook();
                this.PopulateProCli();
                this.PopulateAlgoNonAlgo();
                this.PopulateOptionType();
                // Order status is replaced with the Day/Cumm pair used by
                // cboOrderStatus_SelectedIndexChanged for net position.
                this.PopulateOrderStatusForNetPosition(ref cboOrderStatus);
                clsBALCommon.gobjclsFunction.PopulateProductId(ref cboProductId, ref cboSegment, cboInstrument.Text.Trim(), cboExch.Text.Trim());

                // The on/off-market status list is filled through a different helper than the
                // PopulateStatus call used in PopulateData.
                clsBALCommon.gobjclsFunction.PopulateOffOnStatus(ref cboStatus, false);
                clsBALCommon.gobjclsFunction.PopulateOms(ref cboOms);

                // An empty OMS list skips index selection entirely.
                if (cboOms.Items.Count > 0)
                {
                    // The default OMS index depends on which MDI child was active when the window
                    // opened. It assumes the OMS list has at least 3 entries. With no active MDI
                    // child, index 2 is used.
                    Form FrmActive = clsMain.gobjFrmMdi.ActiveMdiChild;
                    if (FrmActive != null && FrmActive.GetType() == typeof(frmMarketWatch))
                    {
                        cboOms.SelectedIndex = 2; //Select OMS for MW Blotter
                    }
                    else if (FrmActive != null && FrmActive.GetType() == typeof(frmBlotter))
                    {
                        cboOms.SelectedIndex = 0;
                    }
                    else
                    {
                        cboOms.SelectedIndex = 2; //Avoid duplicate of Algo-today's order
                    }
                }
                // The client type is filled after the OMS default is set, so the Local/Remote
                // choice starts from the list's own default.
                clsBALCommon.gobjclsFunction.PopulateClientType(ref cboClientType);
                //To handle empty instrument and productid list box
                cboProductId.Text = "ALL";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_PopulateDataForNetPosition", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }

        }
        /// <summary>
        /// DataSource is cleared before Items.Clear, because WinForms does not allow the Items
        /// collection to be changed while a DataSource is bound. Selecting index 0 picks "Day" and
        /// raises SelectedIndexChanged, which does nothing until the form is loaded.
        /// </summary>
        private void PopulateOrderStatusForNetPosition(ref System.Windows.Forms.ComboBox pcboOrderStatus)
        {
            try
            {
                pcboOrderStatus.DataSource = null;
                pcboOrderStatus.Items.Clear();
                pcboOrderStatus.Items.Add("Day");
                pcboOrderStatus.Items.Add("Cumm");

                pcboOrderStatus.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_PopulateOrderStatusForNetPosition", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }


        /// <summary>
        /// General population routine. It calls the same helpers as the net-position variant, but
        /// fills order status with PopulateOrderStatus and does not set the OMS index from the
        /// active MDI child.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                this.PopulateExchange();
                this.PopulateSegment();
                this.PopulateInstrument();
                this.PopulateBook();
                this.PopulateProCli();
                this.PopulateOptionType();
                this.PopulateAlgoNonAlgo();
                clsBALCommon.gobjclsFunction.PopulateProductId(ref cboProductId, ref cboSegment, cboInstrument.Text.Trim(), cboExch.Text.Trim());

                clsBALCommon.gobjclsFunction.PopulateOrderStatus(ref cboOrderStatus);
                // The status combo and its label are hidden for user type 'T' when gstrAFI is set,
                // though PopulateStatus still fills the combo below.
                if ((clsBALCommon.gobjclsLogin.UserType == 'T' && clsVariables.gstrAFI))
                {
                    cboStatus.Visible = false;
                    lblStatus.Visible = false;
                }
                //cboProductId Will Be Selected later through reiseof Selected index Event whenever exchange is selected

                clsBALCommon.gobjclsFunction.PopulateStatus(ref cboStatus, ref cboOrderStatus, ref cboSegment, false);

                // After Shift+F12, and only when the status list has exactly 9 entries, the last
                // one (index 8) is selected; any other count keeps the default.
                if ((clsVariables.ShiftF12Press == true) && (cboOrderStatus.Items.Count == 9))
                {
                    cboOrderStatus.SelectedIndex = 8;
                }
                clsBALCommon.gobjclsFunction.PopulateOms(ref cboOms);
                if ((clsVariables.ShiftF12Press == true))
                {
                    cboOms.SelectedIndex = 1; //Selecting Non-OMS from Shift-F12 option
                }
                else
                {
                    cboOms.SelectedIndex = 2; //This is put to avoid duplicates in result window
                }                
                // Client type is filled last among the combos; product id is then set to ALL so
                // that an empty product list still has a value.
                clsBALCommon.gobjclsFunction.PopulateClientType(ref cboClientType);
                //To handle empty instrument and productid list box
                cboProductId.Text = "ALL";
            }

            catch (Exception ex)
            {
                // Logged at MEDIUM criticality and swallowed, so a failed fill leaves the combos
                // partly populated.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLevel, "frmClientQuery", "frmClientQuery_PopulateData", ex, "", clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// To handle the frmClientQuery_PopulateExchange
        /// </summary>
        private void PopulateExchange()
        {
            // The combo is held in an object variable because PopulateExchange takes it by ref as
            // object, and a ref argument must be a variable of exactly that type.
            object pCboBox = this.cboExch;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref pCboBox, true);
            // With the net-position flag and at least 3 entries, index 2 is selected; the Text
            // assignment below still runs afterwards whenever the list is non-empty.
            if (this.SetFlagValueForNetPosition && (this.cboExch.Items.Count >= 3))
            {
                //make BSE Online Active for any kind trasaction
                this.cboExch.SelectedIndex = 2;
            }
            // With one or more entries the text is set to "ALL".
            if (this.cboExch.Items.Count >= 1)
            {
                //If there is any exchange, select all
                this.cboExch.Text = "ALL";
            }
            else
            {
                //If there is no exchange found then select first index 
                this.cboExch.SelectedIndex = 0;
            }
        }

        #endregion
    }
}
