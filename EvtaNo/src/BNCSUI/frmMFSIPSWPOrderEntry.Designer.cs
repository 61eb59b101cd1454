using System;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFSIPSWPOrderEntry : System.Windows.Forms.Form
    {
        private void cboBankName_Click(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = String.Empty;
            char lcChar;

            if ((Convert.ToString("Y")).Equals("Y"))
            {
                lcChar = 'C';
            }
            else
            {
                lcChar = 'M';
            }

            try
            {
                cboBankDetails.Items.Clear();
                if (RaldeVia.MiraVex.clsVariables.gstrOWSClientType == "NR")
                {
                    short snres = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    string lsSQL;
                    lsSQL = "SELECT EBD_ACC_NUMBER FROM ENTITY_BANK_DETAILS " +
                                 "WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER " +
                                 "WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + lcChar.ToString() + "') " +
                                 "AND EBD_STATUS = 'E' and  EBD_RES_STATUS = '" + snres.ToString() + "'  ";

                    System.Data.DataTable lODT = new System.Data.DataTable();
                    lODT = (System.Data.DataTable)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);

                    if (lODT != null && lODT.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow lODR in lODT.Rows)
                        {
                            cboBankDetails.Items.Add(lODR["EBD_ACC_NUMBER"].ToString());
                        }
                    }
                    lODT = null;

                    if (cboBankDetails.Items.Count > 0)
                    {
                        cboBankDetails.Text = cboBankDetails.Items[0].ToString();
                    }

                }
                else
                {
                    string lsSQL = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS " +
                            "WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER " +
                            "WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + lcChar.ToString() + "') " +
                            "AND EBD_STATUS = 'E' ";

                    System.Data.DataTable lODT = new System.Data.DataTable();
                    lODT = (System.Data.DataTable)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);

                    if (lODT != null && lODT.Rows.Count > 0)
                    {
                        int lnc = 0;
                        int n = 0;
                        bool lbcheck = false;
                        foreach (System.Data.DataRow lODR in lODT.Rows)
                        {
                            cboBankDetails.Items.Add(lODR["EBD_ACC_NUMBER"].ToString());
                            if (lODR["EBD_DEFAULT_AC"].ToString() == "Y")
                            {
                                lbcheck = true;
                                lnc = n;
                            }
                            n++;
                        }
                        if (lbcheck == false)
                        {
                            cboBankDetails.Text = cboBankDetails.Items[0].ToString();
                        }
                        else
                        {
                            cboBankDetails.Text = cboBankDetails.Items[lnc].ToString();
                        }
                    }
                    lODT = null;
                }
            }
            catch (Exception lobjError)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ERRINFOR, "frmOrderEntryMF", "cboBankName_Click", lobjError, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        private void cboBankName_SelectedValueChanged(object sender, System.EventArgs e)
        {
            char lcChar;

            if ((Convert.ToString("Y")).Equals("Y"))
            {
                lcChar = 'C';
            }
            else
            {
                lcChar = 'M';
            }
            try
            {
                cboBankDetails.Items.Clear();
                if (cboSettType.Visible)
                {
                    RaldeVia.MiraVex.clsVariables.gstrOWSClientType = "NR";
                }
                System.Data.DataTable lODT = new System.Data.DataTable();
                lODT = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER " +
                           "WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");

                if (lODT == null || (lODT.Rows.Count == 0))
                {
                    lODT = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER " +
                                "WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                }
                if (lODT != null && lODT.Rows.Count > 0 && (((Convert.ToString(lODT.Rows[0][0].ToString().ToUpper())).Equals("NRI") && RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    || (((RaldeVia.MiraVex.clsVariables.gstrOWSClientType == "NR") && RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))))
                {
                    lODT = null;
                    short snres = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    string lsSQL;
                    lsSQL = "SELECT EBD_ACC_NUMBER FROM ENTITY_BANK_DETAILS " +
                           "WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER " +
                           "WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + lcChar.ToString() + "') " +
                           "AND EBD_STATUS = 'E' and  EBD_RES_STATUS = '" + snres.ToString() + "' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";

                    lODT = (System.Data.DataTable)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);

                    if (lODT != null && lODT.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow lODR in lODT.Rows)
                        {
                            cboBankDetails.Items.Add(lODR["EBD_ACC_NUMBER"].ToString());
                        }
                    }
                    lODT = null;
                    if (cboBankDetails.Items.Count > 0)
                    {
                        cboBankDetails.Text = cboBankDetails.Items[0].ToString();
                    }
                }
                else
                {
                    string lsSQL = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS " +
                                "WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER " +
                                "WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + lcChar.ToString() + "') " +
                                "AND EBD_STATUS = 'E' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";

                    System.Data.DataTable lODT1 = new System.Data.DataTable();
                    lODT1 = (System.Data.DataTable)RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);

                    if (lODT1 != null && lODT1.Rows.Count > 0)
                    {
                        int lnc = 0;
                        int n = 0;
                        bool lbcheck = false;
                        foreach (System.Data.DataRow lODR in lODT1.Rows)
                        {
                            cboBankDetails.Items.Add(lODR["EBD_ACC_NUMBER"].ToString());
                            if (lODR["EBD_DEFAULT_AC"].ToString() == "Y")
                            {
                                lbcheck = true;
                                lnc = n;
                            }
                            n++;
                        }
                        if (lbcheck == false)
                        {
                            cboBankDetails.Text = cboBankDetails.Items[0].ToString();
                        }
                        else
                        {
                            cboBankDetails.Text = cboBankDetails.Items[lnc].ToString();
                        }
                    }
                    lODT1 = null;
                }
            }
            catch (Exception lobjError)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ERRINFOR, "frmOrderEntryMF", "InitializePurcRdmCombo", lobjError, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        private void ProcessHoldResp(string lsResponseFromITSServer)
        {
            string lsInfMsg = null;

            char[] separator = new char[] { '|' };

            try
            {
                lblErrMsg.Text = string.Empty;

                String[] lStrResponse;
                lStrResponse = lsResponseFromITSServer.Split(separator, 3);

                int lsUBound;
                lsUBound = lStrResponse.GetUpperBound(0);

                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ERRINFOR, "ProcessHoldResp: ", "Response from ITS: " + lsResponseFromITSServer, null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.DETAILED, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.SECURETRANSACTION);

                if (lsUBound != 2)
                {
                    tmrOrderUnload.Enabled = false;
                    tmrOrderUnload.Interval = 30000;
                    mbHoldClicked = false;
                    System.Windows.Forms.MessageBox.Show("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                    return;
                }
                if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "LANNELIA")
                {
                    if (lStrResponse[0].Length >= 6)
                    {
                        if (lStrResponse[0].Trim().ToLower().StartsWith("<html>", StringComparison.Ordinal))
                        {
                            tmrOrderUnload.Enabled = false;
                            tmrOrderUnload.Interval = 30000;
                            mbHoldClicked = false;
                            System.Windows.Forms.MessageBox.Show("Proxy has denied connection to the ITS web server.", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK);
                            btnCancel.Enabled = true;
                            return;
                        }
                    }
                }
                lStrResponse[0].ToString();
                lStrResponse[1].ToString();
                lsInfMsg = lStrResponse[2].ToString();

                tmrOrderUnload.Enabled = false;
                if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "LANNELIA")
                {
                    tmrOrderUnload.Interval = 30000;
                }
                else if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS")
                {
                    tmrOrderUnload.Interval = 75000;
                }

                mbHoldClicked = false;
                if (lStrResponse[1].Trim().ToUpper() == "S")
                {
                    MessageBox.Show("The Online Hold has been successful.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                    btnSIPSWP.Enabled = true;
                    cmdHold.Enabled = false;
                    btnSIPSWP.PerformClick();
                    lblErrMsg.Text = "WAITING FOR RESPONSE";
                    btnSIPSWP.Enabled = false;
                    btnCancel.Enabled = false;
                    if (RaldeVia.MiraVex.clsVariables.gnOrderType == 2)
                    {
                        cboBankDetails.Enabled = false; cboBankName.Enabled = false; cboDPDetails.Enabled = false; cboDPName.Enabled = false; txtAmount.Enabled = false; txtRemarks.Enabled = false;
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Enabled = false;
                    }

                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Cursor = Cursors.WaitCursor;
                    this.Cursor = Cursors.WaitCursor;
                    tmrOrderUnload.Enabled = true;

                }
                else
                {
                    MessageBox.Show(lsInfMsg + ".", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception lobjEx)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ERRINFOR, "frmOrderEntryMF", "ProcessHoldResp", lobjEx, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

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
