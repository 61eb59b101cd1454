/*
 * Two selection handlers refill the account combo boxes after a bank or DP is picked for the
 * client in txtClientId. Each one reads the client type from CLIENT_MASTER, falls back to
 * REMOTE_CLIENT_MASTER, and then runs one of two account queries. NRI clients with non-operator
 * users, and operator users whose session type is "NR", only see accounts whose restriction status
 * matches the chosen settlement type. Other users see every enabled account. Both handlers may set
 * clsVariables.gstrOWSClientType to "NR", which cmdHold_Click later sends as the client type for
 * operator users.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System;
using System.Data;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : System.Windows.Forms.Form
    {
        private void cboBankName_SelectedValueChanged(object sender, EventArgs e)
        {
            char charSegment;
            // Only banks registered for segment 'C' are matched, the same segment cmdHold_Click
            // uses to find the bank code.
            charSegment = 'C';

            try
            {
                // The old binding is dropped first, so a failed query or a bank with no accounts
                // leaves the combo empty rather than showing the previous bank's accounts.
                cboBankDetails.DataSource = null;

                string strQry;
                DataTable popuBankAcTab = new DataTable();

                // The table filled below must carry the EBD_ACC_NUM_MASKED and EBD_ACC_NUM_ACTUAL
                // columns, because each new row writes to both.
                clsBALCommon.gobjclsFunction.InitializeBankDT(ref popuBankAcTab);

                // When the settlement type combo is visible, the session client type becomes "NR".
                // Nothing in this handler sets it back, so the value stays for later clicks.
                if (cboSettType.Visible)
                {
                    clsVariables.gstrOWSClientType = "NR";
                }

                DataTable gobjBNCSRef = new DataTable();

                // Quotes in the client id are doubled so that the id stays inside the SQL string
                // literal.
                gobjBNCSRef = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                if (gobjBNCSRef == null || gobjBNCSRef.Rows.Count == 0)
                {
                    gobjBNCSRef = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                }

                // Either case selects the restricted query. For example, an operator user with
                // cboSettType visible gets "NR" from the line above and takes this branch whatever
                // CLIENT_MASTER says. A trading user whose client type reads "nri" also takes it,
                // because the comparison upper-cases the value first.
                if ((gobjBNCSRef != null && gobjBNCSRef.Rows.Count > 0 && "NRI".Equals(gobjBNCSRef.Rows[0][0].ToString().ToUpper()) && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) || (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {
                    // The decoded settlement type is embedded as text and matched against
                    // EBD_RES_STATUS.
                    short shrtSettType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    strQry = "SELECT EBD_ACC_NUMBER FROM ENTITY_BANK_DETAILS " +
                        " WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + charSegment + "') " +
                        " AND EBD_STATUS = 'E' and  EBD_RES_STATUS = '" + shrtSettType + "' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    DataTable BankAcTab = new DataTable();
                    BankAcTab = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry);
                    if (BankAcTab != null && BankAcTab.Rows.Count > 0)
                    {
                        int inCnt = 0;

                        for (inCnt = 0; inCnt < BankAcTab.Rows.Count; inCnt++)
                        {
                            DataRow BankAcRow;
                            BankAcRow = popuBankAcTab.NewRow();
                            // The masked number is only for display. The real number is kept as
                            // the combo value, and cmdHold_Click reads it through SelectedValue,
                            // so the unmasked account is what gets sent.
                            BankAcRow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(BankAcTab.Rows[inCnt]["EBD_ACC_NUMBER"].ToString());
                            BankAcRow["EBD_ACC_NUM_ACTUAL"] = BankAcTab.Rows[inCnt]["EBD_ACC_NUMBER"].ToString();

                            popuBankAcTab.Rows.Add(BankAcRow);
                            // The binding is reassigned on every row, but it ends up on the full
                            // table. If no rows come back, the combo stays unbound.
                            cboBankDetails.DataSource = popuBankAcTab;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                        }
                    }
                    BankAcTab = null;
                }
                else
                {
                    // This query has no restriction status filter, so all enabled accounts of the
                    // chosen bank for this client are listed.
                    strQry = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC " +
                                                    " FROM ENTITY_BANK_DETAILS " +
                                                    " WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + charSegment + "') " +
                                                    " AND EBD_STATUS = 'E' " +
                                                    " AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    DataTable BankAcTab = new DataTable();
                    BankAcTab = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry);
                    if (BankAcTab != null && BankAcTab.Rows.Count > 0)
                    {
                        int inCnt = 0;

                        for (inCnt = 0; inCnt < BankAcTab.Rows.Count; inCnt++)
                        {
                            DataRow BankAcRow;
                            BankAcRow = popuBankAcTab.NewRow();
                            BankAcRow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(BankAcTab.Rows[inCnt]["EBD_ACC_NUMBER"].ToString());
                            BankAcRow["EBD_ACC_NUM_ACTUAL"] = BankAcTab.Rows[inCnt]["EBD_ACC_NUMBER"].ToString();

                            popuBankAcTab.Rows.Add(BankAcRow);
                            cboBankDetails.DataSource = popuBankAcTab;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                        }
                    }
                    BankAcTab = null;
                }
            }
            catch (Exception exp)
            {
                // Any failure, including a database error, is only logged. The combo keeps
                // whatever state it reached before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.eLogForModule, "frmOrderEntryMF", "InitializePurcRdmCombo", exp, string.Empty, EnumCriticality.eError, EnumRespOutputColor.eRED, string.Empty, EnumRequestType.eGet);
            }
        }

        private void cboDPName_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {

                // This combo is filled through Items rather than a DataSource, so the displayed
                // text is the account number itself with no masking.
                cboDPDetails.Items.Clear();
                if (cboSettType.Visible)
                {
                    // The rule is the same as in the bank handler: a visible settlement type combo
                    // puts the session client type to "NR".
                    clsVariables.gstrOWSClientType = "NR";
                }

                DataTable gobjBNCSRef = new DataTable();

                gobjBNCSRef = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                if (gobjBNCSRef == null || gobjBNCSRef.Rows.Count == 0)
                {
                    gobjBNCSRef = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                }

                // The branch choice uses the same client type and user type test as the bank
                // handler.
                if ((gobjBNCSRef != null && gobjBNCSRef.Rows.Count > 0 && "NRI".Equals(gobjBNCSRef.Rows[0][0].ToString().ToUpper()) && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) || (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {
                    short shrtSettType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    string strQry;
                    strQry = "SELECT EDD_AC_NO FROM ENTITY_DP_DETAILS " +
                        "WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' and  EDD_RES_STATUS = '" + shrtSettType + "' AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    DataTable DPTAB = new DataTable();
                    DPTAB = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry);
                    if (DPTAB != null && DPTAB.Rows.Count > 0)
                    {
                        foreach (DataRow dr in DPTAB.Rows)
                        {
                            cboDPDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                        }
                    }
                    DPTAB = null;
                    // In the restricted branch the first account is selected, because default
                    // flags are not queried here.
                    if (cboDPDetails.Items.Count > 0)
                    {
                        cboDPDetails.Text = cboDPDetails.Items[0].ToString();
                    }
                }
                else
                {
                    string strQry;

                    strQry = "SELECT EDD_AC_NO, EDD_DEFAULT_AC " +
                        "FROM ENTITY_DP_DETAILS " +
                        "WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    DataTable DPTAB = new DataTable();
                    DPTAB = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry);
                    if (DPTAB != null && DPTAB.Rows.Count > 0)
                    {
                        // inCOunt tracks the item index, since each row adds exactly one item in
                        // row order.
                        int inDefaultDPIndex = 0, inCOunt = 0;
                        bool blnDefaultFound = false;
                        foreach (DataRow dr in DPTAB.Rows)
                        {
                            cboDPDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                            // If several rows are flagged "Y", the last one wins. For example,
                            // rows A(N), B(Y) and C(Y) give index 2, so C is selected.
                            if (dr["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                blnDefaultFound = true;
                                inDefaultDPIndex = inCOunt;
                            }
                            inCOunt += 1;
                        }
                        // With no default flag, the first account is shown. This is reached only
                        // when at least one row was added, so index 0 exists.
                        if (blnDefaultFound == false)
                        {
                            cboDPDetails.Text = cboDPDetails.Items[0].ToString();
                        }
                        else
                        {
                            cboDPDetails.Text = cboDPDetails.Items[inDefaultDPIndex].ToString();

                        }
                    }
                    DPTAB = null;
                }

            }
            catch (Exception exp)
            {
                // Failures are logged under this handler's name, and the DP combo is left partly
                // filled or empty.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.eLogForModule, "frmOrderEntryMF", "cboDPName_SelectedValueChanged", exp, string.Empty, EnumCriticality.eError, EnumRespOutputColor.eRED, string.Empty, EnumRequestType.eGet);
            }
        }

    }
}
