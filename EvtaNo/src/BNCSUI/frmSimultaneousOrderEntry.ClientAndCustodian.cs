/*
 * Handles the client, custodian and submit logic for a form that enters two orders side by side,
 * where the first leg uses the plain controls and the second leg the same controls suffixed with
 * 1. Typing a client id fills that leg's exchange account, custodian and, for equity, a disclosed
 * quantity taken from the client master. The custodian picker is one shared form on the MDI
 * parent, and its callback writes back into whichever leg last opened it. OK runs security,
 * OI-number, outstanding-quantity and illiquid checks in order, then starts either dual validation
 * or one price warning request. Retained client ids live in static variables so they outlive the
 * form.
 */
using System;
using System.Data;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using System.Windows.Forms;


using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	public partial class frmSimultaneousOrderEntry : System.Windows.Forms.Form
    {
        #region Event Handling
        /// <summary>
        /// Runs on every edit of the first leg's client id: refreshes account and custodian, then
        /// recomputes the disclosed quantity.
        /// </summary>
        private void txtClientId_TextChanged(object sender, System.EventArgs e)
        {
            // Called before the IOC check so account and custodian are filled even when the IOC
            // flag makes the method return early.
            PopulateClientDetails();
            string l_sIfSameExchange;
            string l_instr = cboInstrument.Text;

            DataTable l_dtTemp;
            string l_sql;
            double l_value = 0;

            // An IOC order carries no disclosed quantity, so the box is blanked and the
            // client-master lookup is skipped.
            if (chkBoxIOCFlag.Checked)
            {
                txtDQQty.Text = "";
                return;
            }
            if (l_instr == "EQUITY")
            {
                // The client's default disclosed percentage is used only when UserDiscQty is zero;
                // any other value blanks the box.
                if (clsBALCommon.gobjclsVariable.UserDiscQty == 0)
                {
                    if (cboInstrument.Text == "EQUITY")
                    {
                        // Single quotes in the client id are doubled before being placed in the
                        // SQL literal.
                        l_sql = "select iDiscQty,em_exch_client_id from CLIENT_MASTER where CM_ENTITY_ID='" + txtClientId.Text.Replace("'", "''") + "'";
                        l_dtTemp = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(l_sql);
                        // The box is updated only when a row exists, iDiscQty is neither "0" nor
                        // empty, and a quantity has been typed; otherwise txtDQQty keeps its
                        // previous text.
                        if (l_dtTemp != null && l_dtTemp.Rows.Count > 0 && l_dtTemp.Rows[0]["iDiscQty"].ToString() != "0" && l_dtTemp.Rows[0]["iDiscQty"].ToString() != string.Empty && txtQty.Text != string.Empty)
                        {
                            // The percentage is applied to the order quantity: iDiscQty 10 and
                            // quantity 55 give 5.5, kept as "5.5"; quantity 5 gives 0.5, below 1,
                            // so the result is empty.
                            l_sIfSameExchange = ((clsBALCommon.gobjclsFunction.ConvertToDouble(l_dtTemp.Rows[0]["iDiscQty"].ToString())) / 100 * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text)) < 1) ? "" : Convert.ToString((clsBALCommon.gobjclsFunction.ConvertToDouble(l_dtTemp.Rows[0]["iDiscQty"].ToString())) / 100 * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text)));
                            if (l_sIfSameExchange != string.Empty)
                            {
                                // Rounds up to a whole share, so "5.5" becomes 6.
                                l_value = 1 * Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(l_sIfSameExchange));
                                txtDQQty.Text = l_value.ToString();
                            }
                            else
                                txtDQQty.Text = "";
                        }
                    }
                }
                else
                {
                    txtDQQty.Text = "";
                }
            }
        }

        /// <summary>
        /// Fills the first leg's account and custodian boxes from the client id; exceptions are
        /// only logged, leaving the boxes as they were.
        /// </summary>
        private void PopulateClientDetails()
        {
            try
            {
                {
                    // An id that fails validation clears both the custodian and the account box.
                    if (clsBALCommon.gobjclsValidation.ValidateClient(txtClientId.Text.ToString()))
                    {
                        string sAccId = clsBALCommon.gobjclsFunction.GetExhClientId(this.txtClientId.Text);
                        // An empty exchange client id leaves txtAcc holding its previous value.
                        if (sAccId != string.Empty)
                        {
                            this.txtAcc.Text = sAccId;
                        }

                        string l_sClientType = clsBALCommon.gobjclsFunction.GetClientType(this.txtClientId.Text.Trim());
                        // For client type "NR" the product list is rebuilt from an NRI privilege
                        // set built from "D", the exchange and the buy/sell side.
                        if (l_sClientType == "NR")
                        {
                            InteractiveStructure.ProductPrivilage l_NRIProdPriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D",cboExchange.Text.Trim(),cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, l_NRIProdPriv, cboInstrument.Text.ToString(), cboBuySell.Text.Trim() ,cboExchange.Text.Trim(), l_sClientType);
                        }
                        string l_sCustType = string.Empty;
                        // GetCustodianId also reports the custodian type through l_sCustType,
                        // which drives the fallback below.
                        string sCustID = clsBALCommon.gobjclsFunction.GetCustodianId(cboExchange.Text, cboInstrument.Text, this.txtClientId.Text.Trim(),ref l_sCustType);
                        if (sCustID != string.Empty)
                        {
                            this.txtCustID.Text = sCustID;
                        }
                        else if (cboExchange.Text == "NSE" && l_sCustType == "FI")
                        {
                            this.txtCustID.Text = "INST";
                        }
                        else
                        {
                            this.txtCustID.Text = "";
                        }
                    }
                    else
                    {
                        this.txtCustID.Text = "";
                        this.txtAcc.Text = "";
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmOrderEntry-PopulateClientDetails", "Exception", ex);
            }
        }
        /// <summary>
        /// Second-leg copy of PopulateClientDetails, reading and writing only the controls suffixed
        /// with 1.
        /// </summary>
        private void PopulateClient1Details()
        {
            try
            {
                {
                    if (clsBALCommon.gobjclsValidation.ValidateClient(txtClientId1.Text.ToString()))
                    {
                        string sAccId = clsBALCommon.gobjclsFunction.GetExhClientId(this.txtClientId1.Text);
                        if (sAccId != string.Empty)
                        {
                            this.txtAcc1.Text = sAccId;
                        }

                        string l_sClientType = clsBALCommon.gobjclsFunction.GetClientType(this.txtClientId1.Text.Trim());
                        if (l_sClientType == "NR")
                        {
                            InteractiveStructure.ProductPrivilage l_NRIProdPriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", cboExchange1.Text.Trim(), cboBuySell1.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct1, l_NRIProdPriv, cboInstrument1.Text.ToString(), cboBuySell1.Text.Trim() ,cboExchange1.Text.Trim(), l_sClientType);
                        }
                        string l_sCustType = string.Empty;
                        string sCustID = clsBALCommon.gobjclsFunction.GetCustodianId(cboExchange1.Text, cboInstrument1.Text, this.txtClientId1.Text.Trim(), ref l_sCustType);
                        if (sCustID != string.Empty)
                        {
                            this.txtCustID1.Text = sCustID;
                        }
                        else if (cboExchange1.Text == "NSE" && l_sCustType == "FI")
                        {
                            this.txtCustID1.Text = "INST";
                        }
                        else
                        {
                            this.txtCustID1.Text = "";
                        }
                    }
                    else
                    {
                        this.txtCustID1.Text = "";
                        this.txtAcc1.Text = "";
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmOrderEntry-PopulateClientDetails", "Exception", ex);
            }
        }
        /// <summary>
        /// Second-leg counterpart of txtClientId_TextChanged: same IOC rule and disclosed-quantity
        /// formula, using txtQty1 and txtDQQty1.
        /// </summary>
        private void txtClientId1_TextChanged(object sender, System.EventArgs e)
        {
            PopulateClient1Details();

            DataTable dtClientInfo;
            string sql, l_sIfSameExchange;
            double l_value = 0;

            // The IOC check box is shared by both legs, so checking it blanks this leg's disclosed
            // quantity too.
            if (chkBoxIOCFlag.Checked)
            {
                txtDQQty1.Text = "";
                return;
            }

            // Both conditions are tested together here, so when either fails the method falls
            // through without touching txtDQQty1.
            if (cboInstrument1.Text == "EQUITY" && clsBALCommon.gobjclsVariable.UserDiscQty == 0)
            {
                sql = "select iDiscQty,em_exch_client_id from CLIENT_MASTER where CM_ENTITY_ID='" + txtClientId1.Text.Replace("'", "''") + "'";

                dtClientInfo = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sql);
                if (dtClientInfo != null && dtClientInfo.Rows.Count > 0 && dtClientInfo.Rows[0]["iDiscQty"].ToString() != "0" && dtClientInfo.Rows[0]["iDiscQty"].ToString() != string.Empty && txtQty1.Text != string.Empty)
                {
                    // Same rule as the first leg: percentage of quantity, blank below 1. iDiscQty
                    // 25 and quantity 10 give 2.5, later rounded up to 3.
                    l_sIfSameExchange = ((clsBALCommon.gobjclsFunction.ConvertToDouble(dtClientInfo.Rows[0]["iDiscQty"].ToString())) / 100 * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty1.Text)) < 1) ? "" : Convert.ToString((clsBALCommon.gobjclsFunction.ConvertToDouble(dtClientInfo.Rows[0]["iDiscQty"].ToString())) / 100 * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty1.Text)));
                    if (l_sIfSameExchange != string.Empty)
                    {
                        l_value = 1 * Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(l_sIfSameExchange));
                        txtDQQty1.Text = l_value.ToString();
                    }
                    else
                        txtDQQty1.Text = "";
                }
            }
        }

        /// <summary>
        /// The Up arrow in the custodian box opens the first leg's custodian picker.
        /// </summary>
        private void txtCustID_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up )
            {
                ShowCustodianList();
            }  
        }
        /// <summary>
        /// The picker is a single instance held on the MDI parent and shared by both legs. On
        /// reuse, both legs' handlers are removed and only this leg's SetCustodianData is attached.
        /// </summary>
        private void ShowCustodianList()
        {
            // A null reference on the MDI parent means no picker is open, so a new one is built
            // and shown owned by this form.
            if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = this.cboInstrument.Text;
                // SetCustId and SetCustId1 act only on this enum value, so it must be set before
                // the handler can fire.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.frmOrderEntry;
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(this.SetCustId);
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = this.cboInstrument.Text;
                // Removing a handler that is not attached does nothing, so both removals are
                // harmless and leave just the one added below.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(this.SetCustId);
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(this.SetCustId1);
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(this.SetCustId);
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();              
            }     
        }
        /// <summary>
        /// The Up arrow in the second leg's custodian box opens the picker for the second leg.
        /// </summary>
        private void txtCustID1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                ShowCustodianList1();
            }

        }
        /// <summary>
        /// Second-leg copy of ShowCustodianList: seeds the picker from cboExchange1 and
        /// cboInstrument1 and leaves SetCustId1 as the only handler.
        /// </summary>
        private void ShowCustodianList1()
        {
            if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange1.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = this.cboInstrument1.Text;
                clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.frmOrderEntry;
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(this.SetCustId1);
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange1.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = this.cboInstrument1.Text;
                // Delegate removal matches on target and method, so a fresh delegate instance
                // unhooks the one attached earlier.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(this.SetCustId);
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(this.SetCustId1);
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(this.SetCustId1);
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
            }     
        }
        /// <summary>
        /// Picker callback for the first leg: copies the chosen custodian, closes the picker and
        /// clears the shared reference so the next Up key builds a new one.
        /// </summary>
        void SetCustId(RaldeVia.MiraVex.clsConstantsEnums.EnumForms penumForm)
        {
            // Ignores calls for other form types or after the picker was already cleared.
            if (penumForm == clsConstantsEnums.EnumForms.frmOrderEntry && clsMain.gobjFrmMdi.gobjfrmCustodianList!=null)
            {
                txtCustID.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian;
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
            }
        }

        /// <summary>
        /// Picker callback for the second leg, with the same close-and-clear steps as SetCustId.
        /// </summary>
        void SetCustId1(RaldeVia.MiraVex.clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.frmOrderEntry && clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
            {
                txtCustID1.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian;
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
            }
        }
        /// <summary>
        /// Checking Retain copies both client ids into static variables; unchecking empties both.
        /// </summary>
        private void chkRetain_CheckedChanged(object sender, System.EventArgs e)
        {
            // The snapshot is taken only when the box is ticked, so ids typed afterwards are not
            // retained until it is toggled again.
            if (chkRetain.Checked)
            {
                if (this.txtClientId.Text != string.Empty)
                {
                    clsVariables.gsRetCliLeg1 = this.txtClientId.Text;
                }
                else
                {
                    clsVariables.gsRetCliLeg1 = string.Empty ;
                }
                if (this.txtClientId1.Text != string.Empty)
                {
                    clsVariables.gsRetCliLeg2 = this.txtClientId1.Text;
                }
                else
                {
                    clsVariables.gsRetCliLeg2 = string.Empty;
                }
            }
            else
            {
                clsVariables.gsRetCliLeg1 = string.Empty;
                clsVariables.gsRetCliLeg2 = string.Empty;
            }
        }
        /// <summary>
        /// Restores retained client ids into the two leg boxes; setting Text raises TextChanged, so
        /// custodian, account and disclosed quantity are refilled as if typed.
        /// </summary>
        private void checkForRetainClient()
        {
            // Null and empty both mean nothing to restore, leaving the current text untouched.
            if (clsVariables.gsRetCliLeg1 != string.Empty && clsVariables.gsRetCliLeg1 != null)
            {
                txtClientId.Text = clsVariables.gsRetCliLeg1;
            }
            if(clsVariables.gsRetCliLeg2 != string.Empty && clsVariables.gsRetCliLeg2 != null)
            {
                txtClientId1.Text = clsVariables.gsRetCliLeg2;
            }
        }
        /// <summary>
        /// Each tick while Cancel is disabled asks whether to unload the screen; a result of 1
        /// enables Cancel, and any other answer restarts the timer so the question comes back on a
        /// later tick.
        /// </summary>
        private void tmrSimultaneous_Tick(object sender, System.EventArgs e)
		{
            if (btnCancel.Enabled == false)
            {
                // The timer is stopped before the message box, since a modal box still pumps
                // messages and a running timer could raise another tick and a second prompt.
                tmrSimultaneous.Enabled = false;
                int res = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Simultaneous Order Entry Screen? ", MessageBoxIcon.Asterisk);
                tmrSimultaneous.Enabled = false;
                if (res == 1)
                {
                    btnCancel.Enabled = true;
                }
                else
                {
                    tmrSimultaneous.Enabled = true;
                }
            }
            else
            {
                // Once Cancel is enabled the timer stops for good.
                tmrSimultaneous.Enabled = false;
            }
            // Clears the error label on every tick, whatever the branch.
            lblErrMsg.Text = "";
        }
        #endregion Event Handling

        #region Methods
        /// <summary>
        /// Checks both legs in a fixed order and returns at the first failure, putting a message in
        /// lblErrMsg. Only when every check passes does it send either a dual validation or one
        /// price warning request.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            string l_sExpDateError = string.Empty;
            string l_sExpDateError1 = string.Empty;
            bool l_bliquidSecurity = false,l_bliquidSecurity1=false;
            try
            {
                // Resets per-submit state so a rejected earlier attempt leaves no handling
                // instruction or request count behind.
                _HandInst[0] = "0";
                _HandInst[1] = "0";
                _NoofOrdsSameExchSent = 0;
                _NoofPriceWarningRequestSent = 0;

                // Both securities are checked before anything else. Each check leaves its leg's
                // exchange security id in the ref argument, for the lot checks.
                if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text ,cboInstrument.Text,mtxtExpDate.Text , cboOptType.Text , txtStkPrc.Text , cboExchange.Text , ref l_sExpDateError))
                {
                    lblErrMsg.Text = "Invalid Security";
                    return;
                }
                if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId1.Text, cboInstrument1.Text, mtxtExpDate1.Text, cboOptType1.Text, txtStkPrc1.Text, cboExchange1.Text, ref l_sExpDateError1))
                {
                    lblErrMsg.Text = "Invalid Security";
                    return;
                }  
                // Receives the strings each ValidateSecurity call left in its ref argument.
                if (!ValidateSimultaneousOrder(l_sExpDateError, l_sExpDateError1))
                {     
                    return;
                }
                // An OI number is required: empty is an error, "0" means no OI link, and any other
                // value must pass ValidateSimultaneousOINumber for that leg (1 or 2).
                if (txtOINo.Text != "")
                {
                    if (txtOINo.Text != "0")
                    {
                        if (!ValidateSimultaneousOINumber(txtOINo.Text, 1))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    lblErrMsg.Text = "Enter valid OI number or zero";
                    txtOINo.Focus();
                    return;
                }
                if (txtOINo1.Text != "")
                {
                    if (txtOINo1.Text != "0")
                    {
                        if (!ValidateSimultaneousOINumber(txtOINo1.Text, 2))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    lblErrMsg.Text = "Enter valid OI number or zero";
                    txtOINo1.Focus();
                    return;
                }

                double l_dAvailableQuantity = 0, l_OIQty;
                // With different OI numbers, each nonzero one is checked on its own against the
                // quantity still outstanding on that order.
                if (txtOINo.Text != txtOINo1.Text)
                {
                    if (txtOINo.Text != "0")
                    {
                        l_OIQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text);
                        double l_dOrderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text);
                        l_dAvailableQuantity = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text));
                        if (l_dOrderQty > l_dAvailableQuantity)
                        {
                            lblErrMsg.Text = "Order quantity exceeds outstanding quantity";
                            txtQty.Focus();
                            return;
                        }
                    }
                    if (txtOINo1.Text != "0")
                    {
                        l_OIQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo1.Text);
                        double l_dOrderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty1.Text);
                        l_dAvailableQuantity = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo1.Text));
                        if (l_dOrderQty > l_dAvailableQuantity)
                        {
                            lblErrMsg.Text = "Order quantity exceeds outstanding quantity";
                            txtQty1.Focus();
                            return;
                        }
                    }
                }
                else if (txtOINo1.Text != "0" && (txtOINo.Text == txtOINo1.Text))
                {
                    l_OIQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo1.Text);
                    double l_dOrderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty1.Text) + clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text);
                    l_dAvailableQuantity = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text));
                    if (l_dOrderQty > l_dAvailableQuantity)
                    {
                        lblErrMsg.Text = "Order quantity exceeds outstanding quantity";
                        txtQty1.Focus();
                        return;
                    }
                }
                // Set only after all quantity checks pass.
                _CheckOrder = true;
                _DualResponceCalled = false;
                string l_sIliquidOIValidity = string.Empty;
                if (clsBALCommon.gobjclsVariable.UserIlliquidSecurity)
                {
                    // The illiquid warning runs only when the user has it turned on and at least
                    // one leg has no OI link.
                    if (txtOINo.Text == "" || txtOINo.Text == "0" || txtOINo1.Text == "" || txtOINo1.Text == "0")
                    {
                        if (cboExchange.Text == cboExchange1.Text)
                        {
                            // Same exchange and same security means one check and a
                            // single-security message.
                            if (txtSecId.Text == txtSecId1.Text)
                            {
                                // IliquidOIValidity returning false marks the security as
                                // illiquid.
                                if (!clsBALCommon.gobjclsFunction.IliquidOIValidity(txtSecId1.Text, cboExchange1.Text, cboInstrument1.Text, clsConstantsEnums.MesssageWarningType.Illiquid))
                                {
                                    l_sIliquidOIValidity = CreateMessageForilliquid(txtSecId.Text, cboExchange.Text, "", "");
                                    OpenPriceWarningForOI(clsConstantsEnums.EnumForms.frmOrderEntry, true, l_sIliquidOIValidity);
                                    // gbOrderDontSend is read after the warning form returns; when
                                    // set, nothing is submitted.
                                    if (clsVariables.gbOrderDontSend)
                                    {
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // The ternaries invert the result, so true here means illiquid.
                                l_bliquidSecurity = clsBALCommon.gobjclsFunction.IliquidOIValidity(txtSecId.Text, cboExchange.Text, cboInstrument.Text, clsConstantsEnums.MesssageWarningType.Illiquid) ? false : true;
                                l_bliquidSecurity1 = clsBALCommon.gobjclsFunction.IliquidOIValidity(txtSecId1.Text, cboExchange1.Text, cboInstrument1.Text, clsConstantsEnums.MesssageWarningType.Illiquid) ? false : true;
                                if (l_bliquidSecurity && l_bliquidSecurity1)
                                {
                                    // Both illiquid gives one combined message instead of two
                                    // prompts.
                                    l_sIliquidOIValidity = CreateMessageForilliquid(txtSecId.Text, cboExchange.Text, txtSecId1.Text, cboExchange1.Text);
                                    OpenPriceWarningForOI(clsConstantsEnums.EnumForms.frmOrderEntry, true, l_sIliquidOIValidity);
                                    if (clsVariables.gbOrderDontSend)
                                    {
                                        return;
                                    }
                                }
                                else if (l_bliquidSecurity || l_bliquidSecurity1)
                                {
                                    // When only one leg is illiquid, only that leg's message is
                                    // shown.
                                    if (l_bliquidSecurity)
                                    {
                                        l_sIliquidOIValidity = CreateMessageForilliquid(txtSecId.Text, cboExchange.Text, "", "");
                                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.frmOrderEntry, true, l_sIliquidOIValidity);
                                    }
                                    if (l_bliquidSecurity1)
                                    {
                                        l_sIliquidOIValidity = CreateMessageForilliquid(txtSecId1.Text, cboExchange1.Text, "", "");
                                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.frmOrderEntry, true, l_sIliquidOIValidity);
                                    }
                                    if (clsVariables.gbOrderDontSend)
                                    {
                                        return;
                                    }
                                }
                                
                            }
                        }
                        else
                        {
                            // Legs on different exchanges are checked separately. If both are
                            // illiquid with the same security id, CreateMessageForilliquid picks
                            // its "both the exchanges" wording.
                            l_bliquidSecurity = clsBALCommon.gobjclsFunction.IliquidOIValidity(txtSecId.Text, cboExchange.Text, cboInstrument.Text, clsConstantsEnums.MesssageWarningType.Illiquid) ? false : true;
                            l_bliquidSecurity1 = clsBALCommon.gobjclsFunction.IliquidOIValidity(txtSecId1.Text, cboExchange1.Text, cboInstrument1.Text, clsConstantsEnums.MesssageWarningType.Illiquid) ? false : true;
                            if (l_bliquidSecurity && l_bliquidSecurity1)
                            {
                                l_sIliquidOIValidity = CreateMessageForilliquid(txtSecId.Text, cboExchange.Text, txtSecId1.Text, cboExchange1.Text);
                                OpenPriceWarningForOI(clsConstantsEnums.EnumForms.frmOrderEntry, true, l_sIliquidOIValidity);
                                if (clsVariables.gbOrderDontSend)
                                {
                                    return;
                                }
                            }
                            else if (l_bliquidSecurity || l_bliquidSecurity1)
                            {
       
                                if (l_bliquidSecurity)
                                {
                                    l_sIliquidOIValidity = CreateMessageForilliquid(txtSecId.Text, cboExchange.Text, "", "");
                                    OpenPriceWarningForOI(clsConstantsEnums.EnumForms.frmOrderEntry, true, l_sIliquidOIValidity);
                                }
                                if (l_bliquidSecurity1)
                                {
                                    l_sIliquidOIValidity = CreateMessageForilliquid(txtSecId1.Text, cboExchange1.Text, "", "");
                                    OpenPriceWarningForOI(clsConstantsEnums.EnumForms.frmOrderEntry, true, l_sIliquidOIValidity);
                                }
                                if (clsVariables.gbOrderDontSend)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }

                // When both legs show _no, dual validation takes over and this method returns
                // without sending the price warning request below.
                if (lblYesNo.Text == _no && lblYesNo1.Text == _no)
                {
                    _DualResponceCalled = true;
                    _DualOEValidationSuccess = false;
                    _TcpSimOrderDualValidation = false;
                    DualOEValidation();
                    // Spins, pumping window messages with DoEvents, until
                    // _TcpSimOrderDualValidation becomes true. Nothing in this method sets it, so
                    // the UI thread stays here until that happens.
                    do
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    while (!_TcpSimOrderDualValidation);
                    return;
                }

                // With UserPrcWarn equal to 1, only the first leg showing _no gets a price warning
                // request; the second leg is used only when the first does not show _no.
                if (clsBALCommon.gobjclsVariable.UserPrcWarn == 1)
                {
                    if (lblYesNo.Text == _no)
                    {
                        _NoofPriceWarningRequestSent = 1;
                        _TcpLTPReqSimOrderSameExch = false;
                        ShowSimOrderPriceWarning(cboExchange.Text, txtSecId.Text, "RL", cboInstrument.Text);
                    }
                    else if (lblYesNo1.Text == _no)
                    {
                        _NoofPriceWarningRequestSent = 1;
                        _TcpLTPReqSimOrderSameExch = false;
                        ShowSimOrderPriceWarning(cboExchange1.Text, txtSecId1.Text, "RL", cboInstrument1.Text);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception in the submit path is logged as critical instead of reaching the
                // user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "btnOk_Click", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.DARKRED, string.Empty, clsConstantsEnums.EnumRequestType.WINUSER);
            }
        }
        /// <summary>
        /// Builds the prompt text from three cases: an empty second pair gives one security, equal
        /// ids give the "both exchanges" wording, and anything else lists each security with its
        /// exchange.
        /// </summary>
        private string CreateMessageForilliquid(string secID, string exchange, string secID1, string exchange1)
        {
            string msg = string.Empty;
            // Both second arguments must be empty for the single-security text; an empty exchange
            // with a nonempty id falls to the later branches.
            if (exchange1 == string.Empty && secID1 == string.Empty)
            {
                msg = Environment.NewLine + "The Security " + secID + " is an Illiquid Security on " + exchange + " exchange. "
                                + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
            }
            else if (secID == secID1)
            {
                msg = Environment.NewLine + "This Security " + secID + " is an Illiquid Security on Both the exchanges."
                                + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
            }
            else
            {
                msg = Environment.NewLine + "The Security " + secID + " is an Illiquid Security on " + exchange + " exchange. "
                                + Environment.NewLine + Environment.NewLine + "The Security " + secID1 + " is an Illiquid Security on " + exchange1 + " exchange. "
                                + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
            }
            return msg;
        }

        #region Exchange Stuff
        /// <summary>
        /// Rebuilds the first leg's instrument list and market-protection controls for the chosen
        /// exchange, then refreshes the custodian, since it depends on exchange and instrument.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // "ALL" fills the list from NSE with the extra flag set and selects index 5, so that
            // list needs at least six items or the setter throws.
            if (cboExchange.Text == "ALL")
            {
                object penumform = cboInstrument;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref penumform, "NSE", "", true);
                cboInstrument.Text = "ALL";
                cboInstrument.SelectedIndex = 5;
            }
            else if (cboExchange.Text == "NSE")
            {
                object penumform = cboInstrument;
                // On NSE the protection box stays disabled; the check box is usable only for a
                // market price (_MKT), and when ticked the box shows UserNSEProt.
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref penumform, cboExchange.Text, false);
                this.cboInstrument.SelectedIndex = 0;
                txtMProt.Enabled = false;
                if (txtPrice.Text == _MKT)
                {
                    chkMProt.Enabled = true;
                }
                else
                {
                    chkMProt.Enabled = false;
                }

                if (!chkMProt.Checked)
                {
                    txtMProt.Text = string.Empty;
                }
                else
                {
                    txtMProt.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserNSEProt);

                }
            }
            else
            {
                object penumform = cboInstrument;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref penumform, cboExchange.Text, false);
                // Any other exchange forces EQUITY and turns off the protection check box. For a
                // market price the protection box is enabled and prefilled with UserBSEProt,
                // otherwise it is disabled and blanked.
                cboInstrument.Text = "EQUITY";
                chkMProt.Checked = false;
                chkMProt.Enabled = false;
                if (txtPrice.Text == _MKT)
                {
                    txtMProt.Enabled = true;
                    txtMProt.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserBSEProt);
                }
                else
                {
                    txtMProt.Enabled = false;
                    txtMProt.Text = string.Empty;
                }
            }
            // An empty client id skips the custodian refresh and leaves txtCustID as it was.
            if (txtClientId.Text != string.Empty)
            {
                string l_sCustType = string.Empty;
                //to attach Custodian Id in Order Entry Screen
                string sCustID = clsBALCommon.gobjclsFunction.GetCustodianId(this.cboExchange.Text, this.cboInstrument.Text, txtClientId.Text.Trim(),ref l_sCustType);
                if (sCustID != string.Empty)
                {
                    txtCustID.Text = sCustID;
                }
                else if (this.cboExchange.Text == "NSE" && l_sCustType == "FI")
                {
                    txtCustID.Text = "INST";
                }
                else
                {
                    txtCustID.Text = "";
                }
            }

        }
        /// <summary>
        /// Second-leg copy of cboExchange_SelectedIndexChanged, driving cboInstrument1, the
        /// protection controls ending in 1 and txtCustID1.
        /// </summary>
        private void cboExchange1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboExchange1.Text == "ALL")
            {
                object penumform = cboInstrument1;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref penumform, "NSE", "", true);
                cboInstrument1.Text = "ALL";
                // Same requirement as the first leg: the list must hold at least six items for
                // index 5.
                cboInstrument1.SelectedIndex = 5;
            }
            else if (cboExchange1.Text == "NSE")
            {
                object penumform = cboInstrument1;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref penumform, cboExchange1.Text, false);
                this.cboInstrument1.SelectedIndex = 0;
                txtMProt1.Enabled = false;
                if (txtPrice1.Text == _MKT)
                {
                    chkMProt1.Enabled = true;
                }
                else
                {
                    chkMProt1.Enabled = false;
                }

                if (!chkMProt1.Checked)
                {
                    txtMProt1.Text = string.Empty;
                }
                else
                {
                    txtMProt1.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserNSEProt);

                }
            }
            else
            {
                object penumform = cboInstrument1;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref penumform, cboExchange1.Text, false);
                // Non-NSE exchanges force EQUITY for this leg; protection follows txtPrice1 being
                // _MKT and uses UserBSEProt.
                cboInstrument1.Text = "EQUITY";
                chkMProt1.Checked = false;
                chkMProt1.Enabled = false;
                if (txtPrice1.Text == _MKT)
                {
                    txtMProt1.Enabled = true;
                    txtMProt1.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserBSEProt);
                }
                else
                {
                    txtMProt1.Enabled = false;
                    txtMProt1.Text = string.Empty;
                }
            }
            // The custodian is refreshed with the same fallback as PopulateClient1Details: a
            // stored id, else "INST" for an NSE "FI" client, else blank.
            if (txtClientId1.Text != string.Empty)
            {
                string l_sCustType = string.Empty;
                //to attach Custodian Id in Order Entry Screen
                string sCustID = clsBALCommon.gobjclsFunction.GetCustodianId(this.cboExchange1.Text, this.cboInstrument1.Text, txtClientId1.Text.Trim(), ref l_sCustType);
                if (sCustID != string.Empty)
                {
                    txtCustID1.Text = sCustID;
                }
                else if (this.cboExchange1.Text == "NSE" && l_sCustType == "FI")
                {
                    txtCustID1.Text = "INST";
                }
                else
                {
                    txtCustID1.Text = "";
                }
            }
        }
        #endregion Exchange Stuff
        #endregion Methods
    }
}
