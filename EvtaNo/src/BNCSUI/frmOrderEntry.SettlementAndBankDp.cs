/*
 * Fills the settlement bank and depository (DP) choices on the order entry form, and sets which
 * controls a user may see or edit. A change of settlement type reads the client's type, first from
 * CLIENT_MASTER and then from REMOTE_CLIENT_MASTER. For an NRI client it loads bank names for a
 * buy or DP names for a sell. Setting index 0 in those lists raises their own SelectedIndexChanged
 * handlers. Those handlers resolve the chosen name to a code in segment C and load the client's
 * enabled accounts into cboBankDetails or cboDpDetails. Each method wraps its main work in a try
 * block that logs any exception under the method's name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.DrataVex.MarketWatch;
using RKLib.ExportData;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.MiraVex;
using System.Data.SqlClient;
using FarPoint.Win.Spread;
using FarPoint.Win;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using TormeDex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        /// <summary>
        /// Rebuilds the bank name and DP name lists whenever the settlement type changes. They stay
        /// empty unless the client is NRI and the settlement combo is enabled.
        /// </summary>
        private void cboSettType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strSql = string.Empty;
            lblErrMsg.Text = "";
            try
            {

                string bankCode = string.Empty;

                System.Data.DataTable dtRemoteClient = new System.Data.DataTable();
                // Unbinding the account list and clearing both name lists first means nothing from
                // the previous settlement type is left. That holds for a non-NRI client and for a
                // buy/sell value other than the two handled.
                cboBankDetails.DataSource = null;

                cboBankName.Items.Clear();
                cboDpName.Items.Clear();

                // CLIENT_MASTER is read first, and REMOTE_CLIENT_MASTER only when that gives no
                // rows, so a client found in both uses the first table's value. Quotes in the id
                // are doubled so the text stays inside the literal.
                dtRemoteClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");

                if (dtRemoteClient == null || dtRemoteClient.Rows.Count == 0)
                {
                    dtRemoteClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");

                }

                // Only the first column of the first row is checked, after ToUpper, so a stored
                // value of nri matches as well.
                if (dtRemoteClient != null && dtRemoteClient.Rows.Count > 0 && "NRI".Equals(dtRemoteClient.Rows[0][0].ToString().ToUpper()) && cboSettType.Enabled)
                {
                    // Buy and sell are matched by upper-casing both sides. The buy path offers
                    // banks and the sell path offers depository participants.
                    if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                    {
                        // GetSettlementType turns the selected settlement text into the value
                        // compared with EBD_RES_STATUS. The query is not limited to this client,
                        // so it returns every bank code stored with that status.
                        strSql = "select distinct EBD_BM_BANK_CODE from entity_bank_details where EBD_RES_STATUS = '" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()) + "'";
                        dtRemoteClient = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                        if (dtRemoteClient != null && dtRemoteClient.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow dr in dtRemoteClient.Rows)
                            {
                                bankCode = string.Empty;
                                bankCode = dr["EBD_BM_BANK_CODE"].ToString().Trim();
                                // For this organisation value, a bank is listed only if its
                                // hold-release authorisation flag is N. The continue skips the add
                                // below, so a code is never added twice.
                                if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    if (clsVariables.Bank_Hold_Release_Auth_Req[bankCode] == "N")
                                    {
                                        cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[dr["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                    }
                                    continue;
                                }
                                cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[dr["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                            }
                        }
                        // With one bank or none the combo is disabled, so a choice the code
                        // already made cannot be changed. Two or more banks enable it.
                        if (cboBankName.Items.Count > 1)
                        {
                            cboBankName.Enabled = true;
                        }
                        else
                        {
                            cboBankName.Enabled = false;
                        }
                       
                        if (cboBankName.Items.Count > 0)
                        {
                            // Moving from -1 to 0 raises cboBankName_SelectedIndexChanged, which
                            // loads that bank's accounts. With an empty list no bank is selected
                            // and the account list stays unbound.
                            cboBankName.SelectedIndex = 0;
                        }
                       
                    }
                    else if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                    {
                        // Same pattern for a sell: distinct DP codes are read for the residence
                        // status of the selected settlement type.
                        strSql = "select distinct EDD_DP_CODE from entity_dp_details where EDD_RES_STATUS = '" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()) + "'";
                        dtRemoteClient = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                       
                        if (dtRemoteClient != null && dtRemoteClient.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow dr in dtRemoteClient.Rows)
                            {
                                // Codes missing from DP_Name_Colcn are skipped, so the DP list can
                                // be shorter than the query result.
                                if (clsVariables.DP_Name_Colcn.ContainsKey(dr["EDD_DP_CODE"].ToString().Trim()))
                                {
                                    cboDpName.Items.Add(clsVariables.DP_Name_Colcn[dr["EDD_DP_CODE"].ToString().Trim()].Trim());
                                }
                              
                            }
                        }
                        if (cboDpName.Items.Count > 1)
                        {
                            cboDpName.Enabled = true;
                        }
                        else
                        {
                            cboDpName.Enabled = false;
                        }
                       
                        // Selecting the first DP name raises cboDpName_SelectedIndexChanged, which
                        // fills the DP account list.
                        if (cboDpName.Items.Count > 0)
                        {
                            cboDpName.SelectedIndex = 0;
                        }
                       
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is only logged. The lists keep whatever entries were added before
                // it was thrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.REQUEST, "frmOrderEntry", "cboSettType_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.UI_REQUEST);
            }

        }
       
        /// <summary>
        /// Sets up the form for two kinds of session. OPERATOR_SPEEDEX_USER users, or sessions
        /// whose OWS client type is IC, get a fixed client and the settlement controls. Everyone
        /// else has the bank, DP, hold and customer id controls hidden.
        /// </summary>
        public void EnableDisableControlsForRetail()
        {
            try
            {
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gstrOWSClientType == "IC")
                {
                    // The client id comes from the session and is locked, so the settlement
                    // handlers in this class query only this client.
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                    chkRetain.Visible = false;
                    btnHold.Enabled = false;
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref this.txtPassword, false, true);
                    }
                    // The customer id label and box are moved to the OI number field's horizontal
                    // position.
                    lblCustId.Left = txtOINo.Left;
                    txtCustID.Left = txtOINo.Left;

                    // UserType is compared with the character W. Only for that type does the
                    // customer id box stay editable; its label is disabled in every case.
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Enabled = false;
                    }
                    lblCustId.Enabled = false;
                    // The pro/client choice is forced to CLI and locked only when CLI is one of
                    // its items. Otherwise it is left as it was.
                    if (cboProCli.Items.Contains("CLI"))
                    {
                        cboProCli.Text = "CLI";
                        cboProCli.Enabled = false;
                    }
                }
                else
                {
                    lblBankName.Visible = false;
                    cboBankName.Visible = false;
                    lblBankxDetals.Visible = false;
                    cboBankDetails.Visible = false;
                    cboDpDetails.Visible = false;
                    cboDpName.Visible = false;
                    lblDpName.Visible = false;
                    lblDpDetails.Visible = false;
                    btnHold.Visible = false;
                    txtCustID.Visible = false;
                    lblCustId.Visible = false;
                    // Transfer mode and UPI id controls are hidden only when the UPI privilege
                    // flag is set; otherwise they are not touched here.
                    if (clsVariables.gbUpiPriv)
                    {
                        lblTransferMode.Visible = false;
                        cboTransferMode.Visible = false;
                        lblUpiId.Visible = false;
                        txtUpiId.Visible = false;
                    }
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        // Same password call as in the first branch for the same two organisation
                        // values, but with the last argument false.
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref this.txtPassword, false, false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.REQUEST, "frmOrderEntry", "EnableDisableControlsForRetail", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.UI_REQUEST);
            }
        }

        /// <summary>
        /// Resolves the chosen bank name to its code and fills cboBankDetails with the client's
        /// enabled accounts at that bank. Each account shows a masked number, while the actual
        /// number is the bound value.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strSql = string.Empty;
            string segmentType = string.Empty;
            ToolTip tooltip = new ToolTip();
            short settlementType;
            System.Data.DataTable dtBankDet = new System.Data.DataTable();
            // dtBankDet must hold the EBD_ACC_NUM_MASKED and EBD_ACC_NUM_ACTUAL columns that the
            // loops write. This call runs outside the try, so a failure here is not logged by this
            // handler.
            clsBALCommon.gobjclsFunction.InitializeBankDT(ref dtBankDet);
            int count = 0;
            try
            {

                // Bank names are matched in segment C only, both here and in the account queries
                // below.
                segmentType = "C";

                strSql = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE = '" + segmentType + "'";

                System.Data.DataTable dtBankCode0 = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                if (dtBankCode0.Rows.Count > 0 && dtBankCode0 != null)
                {
                    foreach (System.Data.DataRow dr in dtBankCode0.Rows)
                    {
                        // The tooltip shows the bank code. With several matching rows the last one
                        // wins, but the check below then stops the handler.
                        tooltip.SetToolTip(cboBankName, dr["BM_BANK_CODE"].ToString());
                    }
                }

                // A name that maps to more than one code in the segment is treated as ambiguous.
                // The user is told and the account list keeps its old binding, because the
                // unbinding below has not run yet.
                if (dtBankCode0.Rows.Count > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Same bank has more than one records with different bank codes.Please contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The account list is cleared first, so with zero rows the indexer below throws
                // into the catch and an unknown bank name leaves no account selected.
                cboBankDetails.DataSource = null;
                String strBankCode = dtBankCode0.Rows[0]["BM_BANK_CODE"].ToString();


                count = 0;
                System.Data.DataTable dtRemoteClient = new System.Data.DataTable();
                // Same two-table client type lookup as the settlement handler.
                dtRemoteClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                if (dtRemoteClient == null || dtRemoteClient.Rows.Count == 0)
                {
                    dtRemoteClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");

                }


                // && binds tighter than ||, so this branch runs for an NRI client of a user who is
                // not OPERATOR_SPEEDEX_USER. It also runs for an OPERATOR_SPEEDEX_USER whose OWS
                // type is NR, whatever the table says. For example, an OPERATOR_SPEEDEX_USER with
                // an NRI client but OWS type IC takes the else branch.
                if (dtRemoteClient != null && dtRemoteClient.Rows.Count > 0 && "NRI".Equals(dtRemoteClient.Rows[0][0].ToString().ToUpper()) && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {

                    // The settlement type is narrowed to short and concatenated into the query as
                    // its numeric text.
                    settlementType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());

                    // Only this client's accounts with EBD_STATUS E and this residence status are
                    // read. The bank code comes from the same name-and-segment subquery used
                    // above.
                    strSql = "SELECT EBD_ACC_NUMBER from entity_bank_details where EBD_BM_BANK_CODE = " + "(select BM_BANK_CODE from bank_master where BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE = '" + segmentType + "'" + ")" + " AND " +
                        " EBD_STATUS = 'E' and EBD_RES_STATUS = '" + settlementType + "' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";


                    System.Data.DataTable dtBankAccounts = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                    if (dtBankAccounts.Rows.Count > 0 && dtBankAccounts != null)
                    {
                        count = 0;
                        for (; count < dtBankAccounts.Rows.Count; count++)
                        {
                            DataRow dr = dtBankDet.NewRow();
                            dr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dtBankAccounts.Rows[count]["EBD_ACC_NUMBER"].ToString());
                            dr["EBD_ACC_NUM_ACTUAL"] = dtBankAccounts.Rows[count]["EBD_ACC_NUMBER"].ToString();
                            dtBankDet.Rows.Add(dr);
                            // Binding is repeated on every pass over the same table. After the
                            // loop the combo has one masked entry per row, and duplicates are
                            // kept.
                            cboBankDetails.DataSource = dtBankDet;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                        }
                        // As with the name lists, one account disables the combo and two or more
                        // enable it.
                        if (cboBankDetails.Items.Count > 1)
                        {
                            cboBankDetails.Enabled = true;
                        }
                        else
                        {
                            cboBankDetails.Enabled = false;
                        }
                        if (cboBankDetails.Items.Count > 0)
                        {
                            cboBankDetails.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    bool defaultSelected = false;
                    // Outside the NRI case no residence filter is applied, so all of the client's
                    // enabled accounts at this bank are listed.
                    strSql = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS " +
                        "WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' " +
                        "AND BM_SEGMENT_TYPE = '" + segmentType + "'" + ") AND EBD_STATUS = 'E' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";


                    System.Data.DataTable dtBankAccounts = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                    if (dtBankAccounts.Rows.Count > 0 && dtBankAccounts != null)
                    {
                        count = 0;
                        for (; count < dtBankAccounts.Rows.Count; count++)
                        {
                            DataRow dr = dtBankDet.NewRow();
                            dr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dtBankAccounts.Rows[count]["EBD_ACC_NUMBER"].ToString());
                            dr["EBD_ACC_NUM_ACTUAL"] = dtBankAccounts.Rows[count]["EBD_ACC_NUMBER"].ToString();
                            dtBankDet.Rows.Add(dr);
                            cboBankDetails.DataSource = dtBankDet;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                        }
                        // The first account row becomes the selection. This branch leaves
                        // cboBankDetails.Enabled as an earlier selection set it.
                        if (!defaultSelected)
                        {
                            cboBankDetails.SelectedIndex = 0;
                        }
                    }

                }
                // UpdateTransferMode runs after either branch has filled the accounts. It is
                // skipped when the handler returned early or threw.
                if (clsVariables.gbUpiPriv)
                {
                    UpdateTransferMode();
                }

            }
            catch (System.Exception eObj)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.REQUEST, "frmOrderEntry", "cboBankName_SelectedIndexChanged", eObj, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.UI_REQUEST);
            }
        }
        /// <summary>
        /// Resolves the chosen DP name to its code and fills cboDpDetails with the client's enabled
        /// DP account numbers, each number once.
        /// </summary>
        private void cboDpName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string strSql = string.Empty;
            ToolTip tooltip = new ToolTip();

            try
            {

                // strSql first holds the segment value C, which is spliced into the DP code query
                // that then replaces it.
                strSql = "C";

                strSql = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE = '" + strSql + "'";

                System.Data.DataTable dtDpCode0 = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);



                if (dtDpCode0.Rows.Count > 0 && dtDpCode0 != null)
                {
                    foreach (System.Data.DataRow dr in dtDpCode0.Rows)
                    {
                        // The tooltip shows the code after the prefix DP Id:.
                        tooltip.SetToolTip(cboDpName, "DP Id:" + dr["DM_DP_CODE"].ToString());
                    }
                }

                // More than one code for the name stops the handler before cboDpDetails is
                // cleared, so its previous entries stay.
                if (dtDpCode0.Rows.Count > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Same bank has more than one records with different bank codes.Please contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The list is cleared here, so a name with no accounts for this client leaves it
                // empty.
                cboDpDetails.Items.Clear();
                System.Data.DataTable dtRemoteClient = new System.Data.DataTable();


                dtRemoteClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                if (dtRemoteClient == null || dtRemoteClient.Rows.Count == 0)
                {
                    dtRemoteClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");

                }

                // Same branch rule as the bank handler, except that the NRI half also needs
                // cboSettType.Enabled. An OPERATOR_SPEEDEX_USER whose OWS type is NR still takes
                // this branch.
                if (dtRemoteClient != null && dtRemoteClient.Rows.Count > 0 && "NRI".Equals(dtRemoteClient.Rows[0][0].ToString().ToUpper()) && cboSettType.Enabled
                    && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {

                    short settlementType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                    // As in the DP name lookup above, this subquery filters DM_SEGMENT_TYPE, so a
                    // DP name shared across segments resolves to one code.
                    strSql = "SELECT EDD_AC_NO from entity_DP_details where EDD_DP_CODE = " + "(select DM_DP_CODE from dp_master where DM_DP_NAME = '" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE = 'C')" + " AND " +
                        " EDD_AC_STATUS = 'E' and EDD_RES_STATUS = '" + settlementType + "' AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";


                    System.Data.DataTable dtDpAccounts = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                    if (dtDpAccounts.Rows.Count > 0 && dtDpAccounts != null)
                    {
                        foreach (System.Data.DataRow dr in dtDpAccounts.Rows)
                        {
                            // Each account number is added once, so repeated rows for the same
                            // number give a single entry.
                            if (!cboDpDetails.Items.Contains(dr["EDD_AC_NO"].ToString()))
                            {
                                cboDpDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                            }

                        }
                        // One account disables the combo and two or more enable it.
                        if (cboDpDetails.Items.Count > 1)
                        {
                            cboDpDetails.Enabled = true;
                        }
                        else
                        {
                            cboDpDetails.Enabled = false;
                        }
                        if (cboDpDetails.Items.Count > 0)
                        {
                            cboDpDetails.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    bool defaultSelected = false;
                    // Without the residence filter, EDD_DEFAULT_AC decides which account is
                    // selected.
                    strSql = "SELECT EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS " +
                        "WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDpName.Text.Trim().Replace("'", "''") + "' AND DM_SEGMENT_TYPE = 'C') " +
                        "AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";

                    System.Data.DataTable dtDpAccounts = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                    if (dtDpAccounts.Rows.Count > 0 && dtDpAccounts != null)
                    {
                        foreach (System.Data.DataRow dr in dtDpAccounts.Rows)
                        {
                            if (!cboDpDetails.Items.Contains(dr["EDD_AC_NO"].ToString()))
                            {
                                cboDpDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                            }
                            // Each row flagged Y sets the text, so the last flagged row wins. For
                            // rows A (N), B (Y), A (Y) the list is A, B, and the selection ends on
                            // A.
                            if (dr["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                cboDpDetails.Text = dr["EDD_AC_NO"].ToString();
                                defaultSelected = true;
                            }

                        }
                        // With no flagged row the first account is selected.
                        if (!defaultSelected)
                        {
                            cboDpDetails.SelectedIndex = 0;
                        }
                    }
                }

            }
            catch (System.Exception eObj)
            {
                // Logged under this handler's name. The account list keeps whatever was added
                // before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.REQUEST, "frmOrderEntry", "cboDpName_SelectedIndexChanged", eObj, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.UI_REQUEST);
            }
        }
    }
}
