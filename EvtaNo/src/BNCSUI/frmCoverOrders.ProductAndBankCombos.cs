/*
 * Sets up the cover-order form's product, settlement, bank, DP and transfer-mode controls so they
 * show only the choices that fit the current order. Changing the product sets the e-margin date,
 * the margin button and which hold controls (bank or DP) appear, by user type, client type and buy
 * or sell. Changing the settlement type reloads the bank or DP names for an NRI client. Picking a
 * bank name fills the account list with masked numbers and, when the UPI privilege is on, reloads
 * the transfer modes for that account. All of these read and write the same shared global flags
 * and form controls, so the order in which the combos are changed matters.
 */
#region Using Directives

using System.Windows.Forms;
using System;
using System.Data;
using System.Resources;
using System.Reflection;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using System.Linq;

#endregion 'Using Directives

namespace EvtaNo.BNCSUI
{
    #region "Class - frmCoverOrders"

    /// <summary>
    /// Class Summary:
    /// This class should be used when placing Ultra cover orders
    /// </summary>
    public partial class frmCoverOrders : Form
    {
        #region "Class - Events"

        /// <summary>
        /// Recomputes control visibility from scratch on each product change, based on product,
        /// buy/sell, square-off state, user type and client type; nothing runs unless gstrAFI is
        /// false.
        /// </summary>
        private void cboProductID_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                // A product change cancels any hold that was ready to send, so Enter falls back to
                // OK until the hold controls are set up again.
                if (btnHold.Enabled)
                {
                    btnHold.Enabled = false;
                    AcceptButton = btnOK;
                }
                if (!clsVariables.gstrAFI)
                {
                    // The e-margin date is shown only for E-MARGIN and only when neither
                    // gbModCanBuy nor gbModCanSELL is set; every other product hides and disables
                    // it.
                    if (cboProductID.Text == "E-MARGIN")
                    {
                        if(clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                        {
                            lblEmarginDate.Visible = false;
                            dtEmargineDate.Visible = false;
                        }
                        else
                        {
                            lblEmarginDate.Visible = true;
                            dtEmargineDate.Visible = true;
                            // Both sides are upper-cased, so the combo text matches "Sell"
                            // whatever its case. Only a fresh sell lets the user edit the date,
                            // which starts at now. A square-off, on either side, locks the date to
                            // the open position's date.
                            if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                            {
                                if (!isSqureOff)
                                {
                                    dtEmargineDate.Enabled = true;
                                    dtEmargineDate.Text = DateTime.Now.ToString();
                                }
                                else
                                {
                                    dtEmargineDate.Enabled = false;
                                    dtEmargineDate.Text = eMarginDateFromOpenPosition;
                                }

                            }
                            else
                            {
                                // A fresh buy always uses the current time and locks it.
                                if (!isSqureOff)
                                {
                                    dtEmargineDate.Text = DateTime.Now.ToString();
                                    dtEmargineDate.Enabled = false;
                                }
                                else
                                {
                                    dtEmargineDate.Enabled = false;
                                    dtEmargineDate.Text = eMarginDateFromOpenPosition;
                                }
                            }
                        }
                    }
                    else
                    {
                        lblEmarginDate.Visible = false;
                        dtEmargineDate.Visible = false;
                        dtEmargineDate.Enabled = false;
                    }
                    // The margin button is hidden for CASH and in final trail mode, and shown for
                    // every other product and mode.
                    if (cboProductID.Text == "CASH")
                    {
                        btnKnowYourMargin.Visible = false;
                    }
                    else
                    {
                        if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.FinalTrailMode)
                        {
                            btnKnowYourMargin.Visible = false;
                        }
                        else
                        {
                            btnKnowYourMargin.Visible = true;
                        }
                    }
                    // For these three products the hold controls appear only for the operator user
                    // type with one of the five listed client types. Buy shows the bank choice and
                    // sell shows the DP choice, each only if its global hold flag is set. With the
                    // flag off, the controls keep their earlier state.
                    if (cboProductID.Text == "CASH" ||
                        cboProductID.Text == "ENCASH" ||
                        cboProductID.Text == "PLEDGE-SELL")
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER &&
                            (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC"
                            || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
                        {
                            // Any side text other than Buy, not only Sell, takes the DP branch.
                            if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                            {
                                if (clsVariables.gbBankHold)
                                {
                                    btnHold.Visible = true;
                                    // The hold button is shown but kept disabled here;
                                    // EnableDisableHold is what turns it on.
                                    btnHold.Enabled = false;
                                    lblBankName.Enabled = true;
                                    cboBankName.Enabled = true;
                                    lblBankDetails.Enabled = true;
                                    cbobankDetails.Enabled = true;
                                    lblBankName.Visible = true;
                                    cboBankName.Visible = true;
                                    lblBankDetails.Visible = true;
                                    cbobankDetails.Visible = true;
                                    cboDpDetails.Visible = false;
                                    cboDpName.Visible = false;
                                    lblDpDetails.Visible = false;
                                    lblDpName.Visible = false;
                                }
                            }
                            else
                            {
                                if (clsVariables.gbDpHold)
                                {
                                    btnHold.Visible = true;
                                    btnHold.Enabled = false;
                                    lblBankDetails.Visible = false;
                                    cbobankDetails.Visible = false;
                                    lblBankName.Visible = false;
                                    cboBankName.Visible = false;
                                    cboDpDetails.Visible = true;
                                    cboDpName.Visible = true;
                                    lblDpDetails.Visible = true;
                                    lblDpName.Visible = true;
                                    cboDpDetails.Enabled = true;
                                    cboDpName.Enabled = true;
                                    lblDpDetails.Enabled = true;
                                    lblDpName.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            // Other users or client types get no hold controls at all, including
                            // transfer mode and UPI.
                            btnHold.Visible = false;
                            lblBankDetails.Visible = false;
                            cbobankDetails.Visible = false;
                            lblBankName.Visible = false;
                            cboBankName.Visible = false;
                            lblBankDetails.Visible = false;
                            cboDpDetails.Visible = false;
                            cboDpName.Visible = false;
                            lblDpDetails.Visible = false;
                            lblDpName.Visible = false;
                            lblTransferMode.Visible = false;
                            lblTransferMode.Enabled = false;
                            cboTransferMode.Visible = false;
                            cboTransferMode.Enabled = false;
                            lblUpiId.Visible = false;
                            txtUpiId.Enabled = false;
                            txtUpiId.Visible = false;
                        }
                    }
                    else
                        {
                            // For all other products the operator user type always gets the bank
                            // hold controls and never the DP ones, whatever the side and client
                            // type.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                btnHold.Visible = true;
                                lblBankDetails.Visible = true;
                                lblBankDetails.Enabled = true;
                                cbobankDetails.Visible = true;
                                cbobankDetails.Enabled = true;
                                lblBankName.Visible = true;
                                lblBankName.Enabled = true;
                                cboBankName.Visible = true;
                                cboBankName.Enabled = true;
                                // Transfer mode and UPI controls are added only with the UPI
                                // privilege; without it they keep whatever state they had.
                                if(clsVariables.gbUpiPriv)
                                {
                                    lblTransferMode.Visible = true;
                                    lblTransferMode.Enabled = true;
                                    cboTransferMode.Visible = true;
                                    cboTransferMode.Enabled = true;
                                    lblUpiId.Visible = true;
                                    lblUpiId.Enabled = true;
                                    txtUpiId.Enabled = true;
                                    txtUpiId.Visible = true;
                                }
                                cboDpDetails.Visible = false;
                                cboDpName.Visible = false;
                                lblDpDetails.Visible = false;
                                lblDpName.Visible = false;
                            }
                            else
                            {
                                // Non-operator users lose every hold, bank, DP, transfer-mode and
                                // UPI control.
                                btnHold.Visible = false;
                                lblBankDetails.Enabled = false;
                                lblBankDetails.Visible = false;
                                cbobankDetails.Enabled = false;
                                cbobankDetails.Visible = false;
                                lblBankName.Enabled = false;
                                lblBankName.Visible = false;
                                cboBankName.Enabled = false;
                                cboBankName.Visible = false;
                                lblTransferMode.Enabled = false;
                                lblTransferMode.Visible = false;
                                cboTransferMode.Enabled = false;
                                cboTransferMode.Visible = false;
                                lblUpiId.Enabled = false;
                                lblUpiId.Visible = false;
                                txtUpiId.Enabled = false;
                                txtUpiId.Visible = false;
                                cboDpDetails.Visible = false;
                                cboDpName.Visible = false;
                                lblDpDetails.Visible = false;
                                lblDpName.Visible = false;
                            }
                        }

                }

            }
            catch (System.Exception objException)
            {
                // Errors are logged and not rethrown, so a bad product change leaves the controls
                // partly updated but the form still open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, objException);
            }
        }



        /// <summary>
        /// Shows or hides the hold button together with its transfer controls. False hides the bank
        /// name, account, UPI and transfer-mode controls but leaves the DP controls alone. True
        /// shows transfer mode and UPI only with the UPI privilege and does not re-show the bank
        /// controls.
        /// </summary>
        private void EnableDisableHold(bool value)
          {
            btnHold.Visible = value;
            btnHold.Enabled = value;

            if (value == false)
                {
                    lblBankName.Visible = false;
                    cboBankName.Visible = false;
                    lblBankDetails.Visible = false;
                    cbobankDetails.Visible = false;
                    lblUpiId.Visible = false;
                    txtUpiId.Enabled = false;
                    txtUpiId.Visible = false;
                    lblTransferMode.Enabled = false;
                    lblTransferMode.Visible = false;
                    cboTransferMode.Enabled = false;
                    cboTransferMode.Visible = false;
                }
                else
                {
                    if(clsVariables.gbUpiPriv)
                    {
                        lblTransferMode.Enabled = value;
                        lblTransferMode.Visible = value;
                        cboTransferMode.Enabled = value;
                        cboTransferMode.Visible = value;
                        lblUpiId.Visible = value;
                        txtUpiId.Enabled = value;
                        txtUpiId.Visible = value;
                    }
                }

                // Focus goes to the hold button in both cases, even when it was just hidden.
                btnHold.Focus();

          
        }

        /// <summary>
        /// True when the client has at least one account with this bank for the chosen settlement
        /// type. A null result or an empty table counts as no account, so a bank with no accounts
        /// is never offered.
        /// </summary>
        private bool ClientHasBank(string strBankName)
        {
            DataTable dtAcc = clsBALCommon.gobjclsCoverOrders.GetAccNumber(strBankName, "C", clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim()), txtClientId.Text.Trim());
            return dtAcc != null && dtAcc.Rows.Count > 0;
        }

        /// <summary>
        /// Rebuilds the bank or DP name list for the new settlement type, but only for an NRI
        /// client and only while the settlement combo is enabled. In every other case the lists are
        /// still emptied, so no stale bank or DP from the old settlement stays selectable.
        /// </summary>
        private void cboSettlementType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";

            try
            {

                string strSql = string.Empty;
                string strBank = string.Empty;
                DataTable dt = new DataTable();



                // These are emptied before the lookups, so an early exit or an exception leaves
                // empty lists rather than old ones.
                cboBankName.Items.Clear();
                cboDpName.Items.Clear();
                cbobankDetails.DataSource = null;

                // Single quotes are doubled because the id is pasted into the SQL text; for
                // example O'NEIL becomes O''NEIL inside the quotes.
                string strClientId = txtClientId.Text.Replace("'", "''");

                strSql = "SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + strClientId + "'";
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                // The client type is read from the local client master first; the remote master is
                // tried only when that gives no row.
                if (dt == null || dt.Rows.Count == 0)
                {
                    strSql = "SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + strClientId + "'";
                    dt = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                }

                // The client-type check ignores case, so "nri" passes too. The first row's first
                // column is the only value read.
                if ((dt != null) && (dt.Rows.Count > 0) && ("NRI".Equals(dt.Rows[0][0].ToString().ToUpper())) && cboSettlementType.Enabled == true)
                {
                    //Load the dropdowns to hold the Bank and Dp details
                    if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                    {
                        // Every bank code registered for this settlement type is read, then
                        // filtered down to banks this client holds an account with.
                        strSql = "select distinct EBD_BM_BANK_CODE from entity_bank_details where EBD_RES_STATUS = '" +
                                clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim()).ToString() + "'";

                        dt = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                        if ((dt != null) && (dt.Rows.Count > 0))
                        {
                            foreach (DataRow dRow in dt.Rows)
                            {
                                strBank = string.Empty;
                                strBank = dRow["EBD_BM_BANK_CODE"].ToString().Trim();
                                // For this organisation a bank is offered only when its
                                // hold-release authorisation flag is "N" and the client has an
                                // account there. Any other organisation checks the account alone.
                                if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    if(clsVariables.Bank_Hold_Release_Auth_Req[strBank] == "N" && ClientHasBank(clsVariables.Bank_Name_Colcn[strBank].Trim()))
                                    {
                                        cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[dRow["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                    }
                                }
                                else if (ClientHasBank(clsVariables.Bank_Name_Colcn[strBank].Trim()))
                                {
                                    cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[dRow["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                }
                            }
                        }
                        // The list is editable only when there is a real choice. For example, two
                        // banks give an enabled list with the first selected, one bank gives a
                        // disabled list with it selected, and none gives an empty disabled list.
                        if (cboBankName.Items.Count > 1)
                        {
                            cboBankName.Enabled = true;
                        }
                        else
                        {
                            cboBankName.Enabled = false;
                        }
                        // Selecting the first entry raises the bank combo's SelectedIndexChanged
                        // event, which loads that bank's accounts.
                        if (cboBankName.Items.Count > 0)
                        {
                            cboBankName.SelectedIndex = 0;
                        }
                    }
                    else if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                    {

                        // DP codes for the settlement type are read the same way, but only the
                        // codes found in DP_Name_Colcn are listed.
                        strSql = "select distinct EDD_DP_CODE from entity_dp_details where EDD_RES_STATUS = '" +

                                clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim()).ToString() + "'";

                        dt = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                        if ((dt != null) && (dt.Rows.Count > 0))
                        {
                            foreach (DataRow dRow in dt.Rows)
                            {
                                if (clsVariables.DP_Name_Colcn.ContainsKey(dRow["EDD_DP_CODE"].ToString().Trim()))
                                {
                                    cboDpName.Items.Add(clsVariables.DP_Name_Colcn[dRow["EDD_DP_CODE"].ToString().Trim()].Trim());
                                }
                            }
                        }
                        // The same rule as the bank list applies: enabled only with more than one
                        // DP, and the first selected when there is any.
                        if (cboDpName.Items.Count > 1)
                        {
                            cboDpName.Enabled = true;
                        }
                        else
                        {
                            cboDpName.Enabled = false;
                        }
                        if (cboDpName.Items.Count > 0)
                        {
                            cboDpName.SelectedIndex = 0;
                        }
                    }
                }

            }
            catch (System.Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, objException);
            }
        }

        /// <summary>
        /// Loads the accounts for the chosen bank, shown masked but valued by the full number, then
        /// refreshes the transfer modes if the UPI privilege is on.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                lblErrMsg.Text = "";

                string strBankName, strAccParaType, strBankCode;
                DataTable dt = new DataTable();
                DataTable dtBankDetail = new DataTable();

                // dtBankDetail is prepared here, with its columns coming from InitializeBankDT,
                // before rows are added to it.
                clsBALCommon.gobjclsFunction.InitializeBankDT(ref dtBankDetail);

                strAccParaType = "C";
                strBankName = cboBankName.Text.Trim();
                // The bank code is looked up only to show as a tooltip. A new ToolTip object is
                // made on each change.
                strBankCode = clsBALCommon.gobjclsCoverOrders.GetBankCode(strBankName, strAccParaType, txtClientId.Text.Trim());
                ToolTip t = new ToolTip();
                t.SetToolTip(this.cboBankName, strBankCode);
                // The old account binding is dropped first, so a bank with no accounts shows an
                // empty list.
                cbobankDetails.DataSource = null;
                // NR clients get accounts filtered by settlement type; all other client types get
                // every account for the bank, with the default one preselected.
                if (clsVariables.gstrOWSClientType == "NR")
                {

                    int settlementType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim());
                    dt = clsBALCommon.gobjclsCoverOrders.GetAccNumber(strBankName, strAccParaType, settlementType, txtClientId.Text.Trim());
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var Drow = dtBankDetail.NewRow();

                        Drow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dt.Rows[i]["EBD_ACC_NUMBER"].ToString());
                        Drow["EBD_ACC_NUM_ACTUAL"] = dt.Rows[i]["EBD_ACC_NUMBER"].ToString();
                        dtBankDetail.Rows.Add(Drow);

                        // The combo is rebound after each row, so only the binding after the last
                        // row counts; it then holds all rows.
                        cbobankDetails.DataSource = dtBankDetail;
                        cbobankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                        cbobankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                    }
                    // As with the bank list, the account list is enabled only when there are two
                    // or more accounts.
                    if (cbobankDetails.Items.Count > 1)
                    {
                        cbobankDetails.Enabled = true;
                    }
                    else
                    {
                        cbobankDetails.Enabled = false;
                    }
                    if (cbobankDetails.Items.Count > 0)
                    {
                        cbobankDetails.SelectedIndex = 0;
                    }
                }
                else
                {
                    int i = 0;
                    // This branch never changes the account combo's enabled state; it keeps
                    // whatever state it had before.
                    dt = clsBALCommon.gobjclsCoverOrders.GetBankDetails(strBankName, strAccParaType, txtClientId.Text.Trim());

                    // With no accounts the method returns before the transfer-mode refresh, so the
                    // old transfer modes stay.
                    if (dt.Rows.Count == 0)
                    {
                        return;
                    }

                    i = 0;
                    bool bIsDefaultSelected = false;

                    // i always equals j here. If several rows are flagged default the last one
                    // wins; for rows N, Y, Y index 2 ends up selected.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        var Drow = dtBankDetail.NewRow();

                        Drow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dt.Rows[j]["EBD_ACC_NUMBER"].ToString());
                        Drow["EBD_ACC_NUM_ACTUAL"] = dt.Rows[j]["EBD_ACC_NUMBER"].ToString();
                        dtBankDetail.Rows.Add(Drow);

                        cbobankDetails.DataSource = dtBankDetail;
                        cbobankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                        cbobankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";

                        //set default account
                        if (dt.Rows[j]["EBD_DEFAULT_AC"].ToString() == "Y")
                        {
                            cbobankDetails.SelectedIndex = i;
                            bIsDefaultSelected = true;
                        }
                        i += 1;
                    }

                    // When no row is flagged default, the first account is selected.
                    if (!bIsDefaultSelected)
                    {
                        cbobankDetails.SelectedIndex = 0;
                    }
                }
                // Transfer modes depend on the selected account, so they are reloaded only after
                // an account is chosen.
                if (clsVariables.gbUpiPriv)
                {
                    UpdateTransferMode();
                }
                else
                {
                    return;
                }
            }
            catch (System.Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, MethodInfo.GetCurrentMethod().DeclaringType.Name, MethodInfo.GetCurrentMethod().Name, objException);
            }
        }

        /// <summary>
        /// Reloads the allowed transfer modes for the current client, settlement, bank and account
        /// text, for buy orders only; a sell leaves the list as it is.
        /// </summary>
        private void UpdateTransferMode()
        {
            try
            {
                if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                {
                    // The current choice is saved before the rebind, because setting DataSource
                    // replaces the selection.
                    var transferMode = cboTransferMode.Text;
                    cboTransferMode.DataSource = clsFunctions.GetBankTransactionPriv(txtClientId.Text.Trim(), cboSettlementType.Text.Trim(), cboBankName.Text.Trim(), cbobankDetails.Text.Trim());
                    // With more than one mode, the earlier choice is restored by its text. With
                    // exactly one mode, that mode is selected. With an empty list, index 0 does
                    // not exist, so the assignment throws and the error is logged below.
                    if(cboTransferMode.Items.Count > 1)
                    {
                        cboTransferMode.Text = transferMode;
                    }
                    else
                    {
                        cboTransferMode.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
              {
                // The log call takes fixed class and method names here, unlike the
                // reflection-based names used by the handlers above.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmcoverOrders", "UpdateTransferMode", ex);
            }
        }

        #endregion 'Class - Events

    }
    #endregion 'Class - frmCoverOrders
}
