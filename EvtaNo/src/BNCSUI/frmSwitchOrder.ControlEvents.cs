/*
 * Event handlers for the switch-order form. Picking a settlement type or DP name fills the DP
 * combos from database queries, and the demat and physical radio buttons swap which holding fields
 * are shown. The nominee buttons and SetHeight re-stack the groups, the terms link swaps the order
 * groups for a panel showing an HTML page, and a timer asks whether to unload the screen. Both
 * combo handlers look up the client type first in CLIENT_MASTER and then in REMOTE_CLIENT_MASTER.
 * An NRI result changes which DPs are offered and filters accounts by residency status. Setting
 * cboDPName.SelectedIndex in the settlement handler is what drives the account refresh in
 * cboDPName_SelectedIndexChanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrder : Form
	{
        #region User Defined Function


        /// <summary>
        /// Rebuilds cboDPDetails with this client's enabled account numbers at the DP named in
        /// cboDPName. An NRI-style client gets accounts filtered by settlement type; anyone else
        /// gets all accounts, with the one flagged as default preselected. Errors are logged rather
        /// than rethrown, so the combo may be left partly filled.
        /// </summary>
        private void cboDPName_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Object Declaration

            System.Data.DataTable objdatatableBanDet;

            short ShortSetType;

            int intSelectedIndex, intCount;
            bool blnOWSDet;

            string strEntityDP;
            #endregion :Object Declaration

            try
            {
                // Cleared first so accounts from the previously chosen DP never remain. If no rows
                // come back the list stays empty and cboDPDetails.Text is not touched.
                cboDPDetails.Items.Clear();
                // The global gstrOWSClientType is shared with other code; setting "NR" here is
                // what lets the operator half of the condition below pick the NRI branch.
                if (cboSettType.Visible == true)
                {
                    clsVariables.gstrOWSClientType = "NR";
                }
                string strClientType =string.Empty;

                #region Check From Client_Master
                // Single quotes are doubled so an id such as O'Neil becomes O''Neil and stays
                // inside the SQL string literal.
                strClientType = "SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'";

                objdatatableBanDet = clsBALCommon.gobjclsFunction.ExecuteReader(strClientType);
                // A null result or zero rows falls back to REMOTE_CLIENT_MASTER; if that also
                // finds nothing, the NRI test below fails for non-operator users.
                if (objdatatableBanDet == null || objdatatableBanDet.Rows.Count == 0)
                { 
                strClientType = "SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'";
                objdatatableBanDet = clsBALCommon.gobjclsFunction.ExecuteReader(strClientType);
                }

                
                #endregion Check From Client_Master

                // Takes the NRI branch when the stored type is NRI (compared upper-cased, so "nri"
                // matches) and the user is not OPERATOR_SPEEDEX_USER. For that operator type the
                // stored type is ignored and only gstrOWSClientType == "NR" counts.
                if ((objdatatableBanDet != null && objdatatableBanDet.Rows.Count > 0 && "NRI".Equals(objdatatableBanDet.Rows[0][0].ToString().ToUpper()) && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) || (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {
                    // The decoded settlement type is written into the EDD_RES_STATUS filter, so
                    // only accounts whose residency status matches the chosen settlement type are
                    // listed.
                    ShortSetType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    {
                        // The subquery turns the displayed DP name into its DP code; EDD_AC_STATUS
                        // 'E' limits the list to enabled accounts of the client in txtClientId.
                        strEntityDP = "SELECT EDD_AC_NO FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = " + "(SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDPName.Text.ToString().Replace("'", "''") +
                                        "') AND EDD_AC_STATUS = 'E' and  EDD_RES_STATUS = '"+ShortSetType.ToString()+"' AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                        System.Data.DataTable dtblDPDet = new System.Data.DataTable();
                        // The empty table created on the line above is replaced by the query
                        // result, which may be null.
                        dtblDPDet = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strEntityDP);

                        if (dtblDPDet != null && dtblDPDet.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow datrow in dtblDPDet.Rows)
                            {
                                cboDPDetails.Items.Add(datrow["EDD_AC_NO"].ToString());
                            }
                        }
                        dtblDPDet = null;
                        if (cboDPDetails.Items.Count > 0)
                        {
                            // This branch does not fetch EDD_DEFAULT_AC, so the first returned
                            // account is always the one shown.
                            cboDPDetails.Text = cboDPDetails.Items[0].ToString();
                        }
                    }
                }
                else
                {
                    // Unlike the NRI query, this one has no residency filter and also reads
                    // EDD_DEFAULT_AC so the default account can be preselected.
                    strEntityDP = "SELECT EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = " + "(SELECT DM_DP_CODE FROM DP_MASTER " +
                                  "WHERE DM_DP_NAME = '" + cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' " +
                                  "AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";

                    System.Data.DataTable dtblDPDet = new System.Data.DataTable();
                    dtblDPDet = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strEntityDP);

                    if (dtblDPDet != null && dtblDPDet.Rows.Count > 0)
                    {
                        // intCount tracks each row's position in cboDPDetails, which matches row
                        // order because every row adds exactly one item.
                        intSelectedIndex = 0;
                        intCount = 0;
                        blnOWSDet = false;
                        foreach (System.Data.DataRow datrow in dtblDPDet.Rows)
                        {
                            cboDPDetails.Items.Add(datrow["EDD_AC_NO"].ToString());

                            // When several rows are flagged "Y" the last one wins, e.g. rows A(N),
                            // B(Y), C(Y) give intSelectedIndex 2 and C is shown.
                            if (datrow["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                blnOWSDet = true;
                                intSelectedIndex = intCount;
                            }
                            intCount++;
                        }
                        // Items[0] always exists here because Rows.Count > 0 and each row added
                        // one item.
                        if (blnOWSDet == false)
                        {
                            cboDPDetails.Text = cboDPDetails.Items[0].ToString();
                        }
                        else
                        {
                            cboDPDetails.Text = cboDPDetails.Items[intSelectedIndex].ToString();
                        }
                    }
                    dtblDPDet = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENTSIDE_LOG, "frmSwitchOrder", "cboDPName_SelectedValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.FETCHING);
            }
        }


        
		/// <summary>
		/// Shows the terms panel in place of the order groups. The groups, agreement checkbox and
		/// link are both hidden and disabled so no order input can be reached while the terms are
		/// open.
		/// </summary>
		private void lnkLblTnC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            pnlTnC.Visible = true;
            pnlTnC.Enabled = true;
            grpSwitchFrom.Visible = false;
            grpSwitchIn.Visible = false;
            chkAgree.Visible = false;
            lnkLblTnC.Visible = false;
            grpControls.Visible = false;
            grpSwitchFrom.Enabled = false;
            grpSwitchIn.Enabled = false;
            chkAgree.Enabled = false;
            lnkLblTnC.Enabled = false;
            grpControls.Enabled = false;
            // The page loaded is SwitchTerms.html, found by appending "/Common\\SwitchTerms.html"
            // to DefaultDirectory.
            wbSwitchTerms.Navigate(Convert.ToString(clsBALCommon.gobjclsVariable.DefaultDirectory + "/Common\\SwitchTerms.html"));
        }

        /// <summary>
        /// Restores and re-enables the three order groups, but leaves chkAgree and lnkLblTnC hidden
        /// and disabled, so the terms link cannot be used again after closing.
        /// </summary>
        private void btnCloseTnC_Click(object sender, EventArgs e)
        {
            pnlTnC.Visible = false;
            pnlTnC.Enabled = false;
            grpSwitchFrom.Visible = true;
            chkAgree.Visible = false;
            lnkLblTnC.Visible = false;
            grpSwitchIn.Visible = true;

            grpControls.Visible = true;
            grpSwitchFrom.Enabled = true;
            grpSwitchIn.Enabled = true;
            chkAgree.Enabled = false;
            lnkLblTnC.Enabled = false;
            grpControls.Enabled = true;
        }
        #endregion :User Defined Procedures

        /// <summary>
        /// For an NRI client with the settlement combo enabled, refills cboDPName with the names of
        /// DPs that have entity_dp_details rows for the chosen settlement type. Any other client
        /// type leaves cboDPName untouched.
        /// </summary>
        private void cboSettType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            string strdpcode = string.Empty;
            string strClientType = string.Empty;

            System.Data.DataTable objdatatableBanDet = new System.Data.DataTable();

            try
            {
                // Same two-table client type lookup as in cboDPName_SelectedIndexChanged, with
                // quotes doubled the same way.
                strClientType = "SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'";

                objdatatableBanDet = clsBALCommon.gobjclsFunction.ExecuteReader(strClientType);
                if (objdatatableBanDet == null || objdatatableBanDet.Rows.Count == 0)
                {
                    strClientType = "SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'";
                    objdatatableBanDet = clsBALCommon.gobjclsFunction.ExecuteReader(strClientType);
                }
                if (objdatatableBanDet != null)
                {
                    if (objdatatableBanDet.Rows.Count > 0)
                    {
                        if ("NRI".Equals(objdatatableBanDet.Rows[0][0].ToString().ToUpper()) && cboSettType.Enabled)
                        {
                            cboDPName.Items.Clear();
                            // The query filters only on EDD_RES_STATUS, with DISTINCT collapsing
                            // repeated codes; GetSettlementType supplies the value compared.
                            strdpcode = "select distinct EDD_DP_CODE from entity_dp_details where EDD_RES_STATUS = '" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()).ToString() + "'";

                            objdatatableBanDet = clsBALCommon.gobjclsFunction.ExecuteReader(strdpcode);
                            
                            
                            if (objdatatableBanDet != null)
                            {
                                if (objdatatableBanDet.Rows.Count > 0)
                                {
                                    foreach (System.Data.DataRow strsc in objdatatableBanDet.Rows)
                                    {
                                        // DP codes are trimmed and turned into names through
                                        // DP_Name_Colcn; a code with no entry there is skipped,
                                        // not shown as a raw code.
                                        if (clsVariables.DP_Name_Colcn.ContainsKey(strsc["EDD_DP_CODE"].ToString().Trim()))
                                        {
                                            cboDPName.Items.Add(clsVariables.DP_Name_Colcn[strsc["EDD_DP_CODE"].ToString().Trim()].Trim());
                                        }
                                    }
                                }
                            }

                            // The DP combo is enabled only when there is a real choice: one DP is
                            // shown but locked, and zero leaves it empty and disabled.
                            if (cboDPName.Items.Count > 1)
                            {
                                cboDPName.Enabled = true;
                            }
                            else
                            {
                                cboDPName.Enabled = false;
                            }
                            if (cboDPName.Items.Count > 0)
                            {
                                // After Items.Clear the index is -1, so choosing 0 changes it and
                                // raises cboDPName_SelectedIndexChanged, which loads the accounts
                                // for the first DP.
                                cboDPName.SelectedIndex = 0;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENTSIDE_LOG, "frmSwitchOrder", "cboSettType_SelectedValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.FETCHING);
            }
        }

        /// <summary>
        /// Any mouse movement over the error label clears it, so a message disappears once the user
        /// points at it.
        /// </summary>
        private void lblError_MouseMove(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
        }

        private void lblError2_MouseMove(object sender, EventArgs e)
        {
            lblError2.Text = string.Empty;

        }

        /// <summary>
        /// Nominee fields are enabled or disabled first, then the form is re-laid out using the
        /// nominee layout value.
        /// </summary>
        private void rdbNomineeYes_CheckedChanged(object sender, EventArgs e)
        {
            lblError.Text = "";
            lblError2.Text = "";
            EnabledisableNomineefields();
            SetHeight(distinctHeight.SwitchDistributionWNominee);
        }
        /// <summary>
        /// Only clears the errors and re-lays out the form; EnabledisableNomineefields is not
        /// called on this path.
        /// </summary>
        private void rdbNomineeNo_CheckedChanged(object sender, EventArgs e)
        {
            lblError2.Text = "";
            lblError.Text = "";
            SetHeight(distinctHeight.SwitchDistributionWONominee);
        }
        /// <summary>
        /// Stacks grpSwitchIn under grpSwitchFrom, puts chkAgree, lnkLblTnC and grpControls at the
        /// same top below both, and sizes the form, browser and terms panel to match.
        /// SwitchExchange acts only when cboExchange is not "DISTRIBUTION"; the two nominee values
        /// act only when it is. All three do the same arithmetic on the groups' current heights.
        /// E.g. heights 200, 150, 20, 60 give grpSwitchIn.Top 200, the lower controls' Top 350,
        /// form Height 470, browser 370, panel 430.
        /// </summary>
        private void SetHeight(distinctHeight height)
        {
            try
            {
                switch (height)
                {
                    case (distinctHeight.SwitchExchange):
                        if (!"DISTRIBUTION".Equals(cboExchange.Text))
                        {
                            grpSwitchIn.Top = grpSwitchFrom.Height;
                            chkAgree.Top = grpSwitchFrom.Height + grpSwitchIn.Height;
                            lnkLblTnC.Top = grpSwitchFrom.Height + grpSwitchIn.Height;
                            grpControls.Top = grpSwitchFrom.Height + grpSwitchIn.Height;

                            this.Height = grpSwitchFrom.Height + grpSwitchIn.Height + chkAgree.Height + grpControls.Height + 40;
                            wbSwitchTerms.Height = grpSwitchFrom.Height + grpSwitchIn.Height + chkAgree.Height;
                            pnlTnC.Height = wbSwitchTerms.Height + grpControls.Height;
                            // The close button takes grpControls.Top plus btnCancel's offset
                            // inside grpControls, so it lines up vertically with Cancel in form
                            // coordinates.
                            btnCloseTnC.Top = grpControls.Top + btnCancel.Top;
                        }
                        break;
                    case (distinctHeight.SwitchDistributionWONominee):
                        if ("DISTRIBUTION".Equals(cboExchange.Text))
                        {
                            grpSwitchIn.Top = grpSwitchFrom.Height;
                            chkAgree.Top = grpSwitchFrom.Height + grpSwitchIn.Height;
                            lnkLblTnC.Top = grpSwitchFrom.Height + grpSwitchIn.Height;
                            grpControls.Top = grpSwitchFrom.Height + grpSwitchIn.Height;

                            this.Height = grpSwitchFrom.Height + grpSwitchIn.Height + chkAgree.Height + grpControls.Height + 40;
                            wbSwitchTerms.Height = grpSwitchFrom.Height + grpSwitchIn.Height + chkAgree.Height;
                            pnlTnC.Height = wbSwitchTerms.Height + grpControls.Height;
                            btnCloseTnC.Top = grpControls.Top + btnCancel.Top;
                        }
                        break;
                    case (distinctHeight.SwitchDistributionWNominee):
                        if ("DISTRIBUTION".Equals(cboExchange.Text))
                        {
                            grpSwitchIn.Top = grpSwitchFrom.Height;
                            chkAgree.Top = grpSwitchFrom.Height + grpSwitchIn.Height;
                            lnkLblTnC.Top = grpSwitchFrom.Height + grpSwitchIn.Height;
                            grpControls.Top = grpSwitchFrom.Height + grpSwitchIn.Height;

                            this.Height = grpSwitchFrom.Height + grpSwitchIn.Height + chkAgree.Height + grpControls.Height + 40;
                            wbSwitchTerms.Height = grpSwitchFrom.Height + grpSwitchIn.Height + chkAgree.Height;
                            pnlTnC.Height = wbSwitchTerms.Height + grpControls.Height;
                            btnCloseTnC.Top = grpControls.Top + btnCancel.Top;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENTSIDE_LOG, "frmSwitchOrder", "SetHeight", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.FETCHING);
            }
        } 
        private void txtRemarks_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void lblDP_Details_Click(object sender, EventArgs e)
        {

        }

        private void cboDPDetails_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cboDP_Details_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Demat holding shows the DP details combo read-only and hides the folio and UCC fields.
        /// Unchecking rdoPhysical raises its CheckedChanged, but that handler's Checked test makes
        /// it do nothing.
        /// </summary>
        private void rdoDemat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoDemat.Checked == true)
                {
                    lblDP_Details.Visible = true;
                    cboDP_Details.Visible = true;
                    cboDP_Details.Enabled = false;
                    rdoPhysical.Checked = false;
                    lblFolioFrom.Visible = false;
                    cboFolioFrom.Visible = false;
                    lblUCC.Visible = false;
                    cboUCC.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENTSIDE_LOG, "frmOrderEntryMF", "rdoDemat_CheckedChanged", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FETCHING);
            }
        }

        /// <summary>
        /// Mirror of rdoDemat_CheckedChanged: folio and UCC combos are shown and enabled, DP
        /// details hidden, and the Checked guard keeps the two handlers from undoing each other.
        /// </summary>
        private void rdoPhysical_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoPhysical.Checked == true)
                {
                    lblFolioFrom.Visible = true;
                    cboFolioFrom.Visible = true;
                    cboFolioFrom.Enabled = true;
                    lblUCC.Visible = true;
                    cboUCC.Visible = true;
                    cboUCC.Enabled = true;
                    rdoDemat.Checked = false;
                    lblDP_Details.Visible = false;
                    cboDP_Details.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENTSIDE_LOG, "frmOrderEntryMF", "rdoPhysical_CheckedChanged", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FETCHING);
            }
        }

        private void lbl_Folio_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// While Cancel is disabled, each tick asks whether to unload. Only a return of 1 from
        /// MessageBoxShowReturn re-enables Cancel, stops the timer and re-enables the MDI's
        /// gobjfrmSwitchOrderMF form; any other answer leaves the timer running, so the question
        /// repeats on the next tick.
        /// </summary>
        private void tmrOrderUnload_Tick(object sender, EventArgs e)
        {
            try
            {
                if (btnCancel.Enabled == false)
                {
                    lblError.Text = "";
                    string strDisplayText = "Do you want to Unload Order Entry Screen? ";
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(strDisplayText, MessageBoxIcon.Asterisk) == 1)
                    {
                        btnCancel.Enabled = true;
                        tmrOrderUnload.Enabled = false;
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Enabled = true;
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // With Cancel already enabled there is nothing to ask: the MDI form is
                    // re-enabled when it exists and the timer stops.
                    if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Enabled = true;
                    }

                    tmrOrderUnload.Enabled = false;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENTSIDE_LOG, "frmSwitchOrderMF", "tmrOrderUnload_Tick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.FETCHING);
            }
        }
        /// <summary>
        /// The components container is disposed only when disposing is true, i.e. from an explicit
        /// Dispose call and not from finalization, before the base Form cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
