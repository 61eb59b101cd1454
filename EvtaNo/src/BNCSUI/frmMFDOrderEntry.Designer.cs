using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFDOrderEntry : System.Windows.Forms.Form
    {
        #region Designer Methods And Controls

        private void txtSchID_TextChanged(object sender, EventArgs e)
        {
        }

        private void cboSettType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSettType.Text == "NRO NON-PIS")
            {
                NRISettID = 2.ToString();
            }
            else if (cboSettType.Text == "NRE NON-PIS")
            {
                NRISettID = 4.ToString();
            }
        }

        public void SetNomineeDetails()
        {
            try
            {
                string q;
                q = "SELECT DISTINCT HOLDERS_NAME,HOLDER_NOMINEE_TYPE,NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE = 'NOMINEE'";
                DataTable tblNominee;
                tblNominee = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(q);

                if ((tblNominee != null) && (tblNominee.Rows.Count > 0))
                {
                    foreach (DataRow drNominee in tblNominee.Rows)
                    {
                        cboFirstNomineeName.Items.Add(drNominee["HOLDERS_NAME"].ToString());
                        cboSecondNomineeNme.Items.Add(drNominee["HOLDERS_NAME"].ToString());
                        cboThirdNomineeName.Items.Add(drNominee["HOLDERS_NAME"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmSIPSWPOrderEntry", "SetRegisteredHolders", ex);
            }
        }

        public void SetRegisteredHolders()
        {
            string query;
            query = "SELECT DISTINCT HOLDERS_NAME,HOLDER_NOMINEE_TYPE,NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE = 'HOLDER'";
            DataTable tblHolders;
            tblHolders = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(query);
            if ((tblHolders != null) && (tblHolders.Rows.Count > 0))
            {
                foreach (DataRow drHolders in tblHolders.Rows)
                {
                    cboHolder2.Items.Add(drHolders["HOLDERS_NAME"].ToString());
                    cboHolder3.Items.Add(drHolders["HOLDERS_NAME"].ToString());
                }
            }
        }

        private void tmrOrderUnload_Tick(object sender, EventArgs e)
        {
            string lsBankOrDPName;
            lsBankOrDPName = string.Empty;
            if (mbHoldClicked == true)
            {
                if (cboPurcRdm.Text == "PURCHASE")
                {
                    lsBankOrDPName = cboBankName.Text;
                }
                else if (cboPurcRdm.Text == ("REDEEM"))
                {
                    lsBankOrDPName = cboDPName.Text;
                }
                tmrOrderUnload.Enabled = false;
                if (MessageBox.Show("There is no response from " + lsBankOrDPName + ".Do you still want to send the order", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    btnPurcRdm.Enabled = true;
                }
                else
                {
                    btnCancel.Enabled = true;
                    Enable_Disable(true);
                }

                tmrOrderUnload.Interval = 75000;
                tmrOrderUnload.Enabled = true;
                mbHoldClicked = false;
            }
            else if (btnCancel.Enabled == false)
            {
                if (MessageBox.Show("Do you want to Unload Order Entry Screen?", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Enabled = true;
                    btnCancel.Enabled = true;
                    tmrOrderUnload.Enabled = false;
                    if (clsVariables.gnOrderType == 2)
                    {
                        cboBankDetails.Enabled = true;
                        cboBankName.Enabled = true;
                        cboDPDetails.Enabled = true;
                        cboDPName.Enabled = true;
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Enabled = true;
                tmrOrderUnload.Enabled = false;
                this.Cursor = Cursors.Default;
            }
        }

        private void PopulateAdditionalPurchaseFields(string lsSchemeId)
        {
            try
            {
                string str;
                str = "SELECT  MSM_MIN_PUR_AMT,MSM_PURC_AMT_MULTIPLIER, MSM_ADDTNL_PUR_AMT ,MSM_ADD_PUR_AMT_MUL FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID = '" + (lsSchemeId ?? string.Empty).Replace("'", "''") + "'";
                DataTable dt = new DataTable();
                dt = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(str);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (clsVariables.gnPurchaseType == 2)
                        {
                            txtMinPurAmt.Text = Convert.ToDouble(dr["MSM_ADDTNL_PUR_AMT"].ToString()).ToString("0.00");
                            txtPurchaseMultiple.Text = Convert.ToDouble(dr["MSM_ADD_PUR_AMT_MUL"].ToString()).ToString("0.00");
                            if (txtAmount.Text == "")
                            {
                                txtAmount.Text = Convert.ToDouble(dr["MSM_ADDTNL_PUR_AMT"].ToString()).ToString("0.00");
                            }
                        }
                        else
                        {
                            txtMinPurAmt.Text = Convert.ToDouble(dr["MSM_MIN_PUR_AMT"].ToString()).ToString("0.00");
                            txtPurchaseMultiple.Text = Convert.ToDouble(dr["MSM_PURC_AMT_MULTIPLIER"].ToString()).ToString("0.00");
                            if (txtAmount.Text == "")
                            {
                                txtAmount.Text = Convert.ToDouble(dr["MSM_MIN_PUR_AMT"].ToString()).ToString("0.00");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmMFDOrderEntry", "PopulateAdditionalPurchaseFields", ex);
            }
        }

        private void txtAMCName_Enter(object sender, EventArgs e)
        {
            txtAMCName.SelectAll();
            txtAMCName.SelectionStart = 0;
        }

        private void txtSchemeName_Enter(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            txtSchemeName.SelectAll();
            txtSchemeName.SelectionStart = 0;
        }

        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSelectList = new frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelectList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelectList.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSelectList.itmClear();
                if (e.KeyCode == Keys.Down)
                {
                    txtClientId_DoubleClick(sender, e);
                }
                else if (e.Shift && e.KeyCode == Keys.F7)
                {
                    txtClientId_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmMFDOrderEntry", "txtClientId_KeyDown", ex);
            }
        }

        public void ITS_Token_Received(byte[] data)
        {
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP RandomTokenResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
            string lsClientCode = string.Empty;
            string lsTokenClientId = string.Empty;
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new frmMFDOrderEntryResponse(ITS_Token_Received), new object[] { data });
                }
                else
                {
                    RandomTokenResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, RandomTokenResp.GetType());
                    RandomTokenResp.Twiddle();
                    if (RandomTokenResp.RespHeader.SeqNo == OrderSequenceNo)
                    {
                        if (RandomTokenResp.RespHeader.ErrorId == 0)
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                lsClientCode = clsVariables.gstrClientId;
                            }
                            else
                            {
                                lsClientCode = txtClientId.Text.Trim();
                            }
                            lsTokenClientId = new string(RandomTokenResp.ClientId).Trim();
                            if (lsTokenClientId == lsClientCode)
                            {
                                lblErrMsg.Text = "";
                                tokenRecieved = true;
                                RandomTokenGen = RandomTokenResp.Token;
                            }
                            else
                            {
                                lblErrMsg.Text = "Problem in token generation.Contact system admin.";
                                lblErrMsg.Visible = true;
                                tokenRecieved = true;
                            }
                        }
                        else
                        {
                            lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            lblErrMsg.Visible = true;
                            tokenRecieved = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmMFDOrderEntry", "ITS_Token_Received", ex);
            }
        }

        private void chkRetain_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRetain.Checked == true)
            {
                clsVariables.gsMFDRetainedClient = txtClientId.Text.Trim();
            }
            else
            {
                clsVariables.gsMFDRetainedClient = string.Empty;
            }
        }

        private void SubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmMFDOrderEntry", "SubscribeEvents", ex);
            }
        }

        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmMFDOrderEntry", "UnSubscribeEvents", ex);
            }
        }

        private void cboBankDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GetSettleMentType();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmMFDOrderEntry", "cboBankDetails_SelectedIndexChanged", ex);
            }
        }

        public void GetSettleMentType()
        {
            if (cboFolio.Text == ("New"))
            {
                string query1 = "SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = 'C' ) " + "and EBD_ACC_NUMBER = '" + cboBankDetails.SelectedValue.ToString().Trim().Replace("'", "''") + "' and EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'AND EBD_STATUS = 'E' and EBD_RES_STATUS in('2','4') ";

                DataTable dt1 = clsBALCommon.gobjclsFunction.ExecuteReader(query1);
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    cboSettType.Items.Clear();
                    for (int p = 0; p < dt1.Rows.Count; p++)
                    {
                        if ((dt1.Rows[p]["EBD_RES_STATUS"].ToString() != string.Empty) && (!cboSettType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt1.Rows[p]["EBD_RES_STATUS"].ToString())))))
                        {
                            cboSettType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt1.Rows[p]["EBD_RES_STATUS"].ToString())));
                        }
                    }
                    if (cboSettType.Items.Count > 0)
                    {
                        cboSettType.SelectedIndex = 0;
                    }
                }
            }
        }

        private void rdbNomineeYes_CheckedChanged(object sender, EventArgs e)
        {
            if (cboFolio.Text == ("--") || cboFolio.Text == ("New"))
            {
                txtFirstNomineeRel.Text = "";
                txtSecondNomineeRel.Text = "";
                txtThirdNomineeRel.Text = "";
            }
            lblErrMsg.Text = "";
            EnabledisableNomineefields();
        }

        private void rdbNomineeNo_CheckedChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
        }

        private void cboFirstNomineeName_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow[] fistnomineeDetailsrowsfolio;
            string lsfirstNomineeInfo = string.Empty;
            bool blnnewfolio = true;
            lblErrMsg.Text = "";
            txtFirstNomineeRel.Text = "";
            TxtN1Per.Text = "";
            try
            {
                if ((cboSecondNomineeNme.Text == cboFirstNomineeName.Text) || (cboFirstNomineeName.Text == cboThirdNomineeName.Text))
                {
                    if ((cboFirstNomineeName.Text != "") && (rdbNomineeYes.Checked == true))
                    {
                        lblErrMsg.Text = "Please select a valid Nominee Name.";
                        cboFirstNomineeName.Text = "";
                        txtFirstNomineeRel.Text = "";
                        TxtN1Per.Text = "";
                        cboFirstNomineeName.Focus();
                        return;
                    }
                }
                lblErrMsg.Text = "";
                if (!"New".Equals(cboFolio.Text))
                {
                    blnnewfolio = false;
                }
                if (blnnewfolio)
                {
                    lsfirstNomineeInfo = "SELECT NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE = 'NOMINEE' and HOLDERS_NAME='" + cboFirstNomineeName.Text.ToString().Trim().Replace("'", "''") + "'";

                    fistnomineeDetailsrowsfolio = clsBALCommon.gobjclsFunction.ExecuteReader(lsfirstNomineeInfo).Select();
                    if (fistnomineeDetailsrowsfolio.Length != 0)
                    {
                        txtFirstNomineeRel.Visible = true;
                        txtFirstNomineeRel.Text = fistnomineeDetailsrowsfolio[0].ItemArray[0].ToString();
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "cboFirstNomineeName_SelectedIndexChanged", "invalid first nominee name");
                    }
                }
                else
                {
                    fistnomineeDetailsrowsfolio = clsVariables.tblFolioDetails.Select("NomineeName1='" + cboFirstNomineeName.Text.ToString().Trim().Replace("'", "''") + "'");
                    if (fistnomineeDetailsrowsfolio.Length != 0)
                    {
                        txtFirstNomineeRel.Visible = true;
                        txtFirstNomineeRel.Text = fistnomineeDetailsrowsfolio[0]["NomineeRelation1"].ToString();
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "cboFirstNomineeName_SelectedIndexChanged", "invalid first nominee name");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmMFDOrderEntry", "cboFirstNomineeName_SelectedIndexChanged", ex);
            }
        }

        private void cboSecondNomineeNme_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow[] secondnomineeDetailsrowsfolio;
            string lssecondNomineeInfo = string.Empty;
            bool blnnewfolio = true;
            lblErrMsg.Text = "";
            txtSecondNomineeRel.Text = "";
            TxtN2Per.Text = "";
            try
            {
                if ((cboFirstNomineeName.Text == "--") && (rdbNomineeYes.Checked == true) && (cboSecondNomineeNme.Text != "--"))
                {
                    lblErrMsg.Text = "Please select valid First Nominee.";
                    cboSecondNomineeNme.Text = "--";
                    cboFirstNomineeName.Focus();
                    TxtN1Per.Text = "";
                    txtFirstNomineeRel.Text = "";
                    TxtN2Per.Text = "";
                    return;
                }
                if ((cboSecondNomineeNme.Text == cboFirstNomineeName.Text) || (cboSecondNomineeNme.Text == cboThirdNomineeName.Text))
                {
                    if ((cboSecondNomineeNme.Text != "") && (rdbNomineeYes.Checked == true))
                    {
                        lblErrMsg.Text = "Please select a valid Nominee Name.";
                        cboSecondNomineeNme.Text = "";
                        cboSecondNomineeNme.Focus();
                        txtSecondNomineeRel.Text = "";
                        TxtN2Per.Text = "";
                        return;
                    }
                }
                lblErrMsg.Text = "";
                if (!"New".Equals(cboFolio.Text))
                {
                    blnnewfolio = false;
                }
                if (blnnewfolio)
                {
                    lssecondNomineeInfo = "SELECT NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE = 'NOMINEE' and HOLDERS_NAME='" + cboSecondNomineeNme.Text.ToString().Trim().Replace("'", "''") + "'";

                    secondnomineeDetailsrowsfolio = clsBALCommon.gobjclsFunction.ExecuteReader(lssecondNomineeInfo).Select();
                    if (secondnomineeDetailsrowsfolio.Length != 0)
                    {
                        txtSecondNomineeRel.Visible = true;
                        txtSecondNomineeRel.Text = secondnomineeDetailsrowsfolio[0].ItemArray[0].ToString();
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "cboSecondNomineeNme_SelectedIndexChanged", "invalid second nominee name");
                    }
                }
                else
                {
                    secondnomineeDetailsrowsfolio = clsVariables.tblFolioDetails.Select("NomineeName2='" + cboSecondNomineeNme.Text.ToString().Trim().Replace("'", "''") + "'");
                    if (secondnomineeDetailsrowsfolio.Length != 0)
                    {
                        txtSecondNomineeRel.Visible = true;
                        txtSecondNomineeRel.Text = secondnomineeDetailsrowsfolio[0]["NomineeRelation2"].ToString();
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "cboSecondNomineeNme_SelectedIndexChanged", "invalid second nominee name");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmMFDOrderEntry", "cboSecondNomineeNme_SelectedIndexChanged", ex);
            }
        }

        private void cboThirdNomineeName_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow[] thirdnomineeDetailsrowsfolio;
            string lsthirdNomineeInfo = string.Empty;
            bool blnnewfolio = true;
            lblErrMsg.Text = "";
            txtThirdNomineeRel.Text = "";
            TxtN3Per.Text = "";
            try
            {
                if (cboFirstNomineeName.Text == "--" || cboSecondNomineeNme.Text == "--")
                {
                    if (rdbNomineeYes.Checked == true && cboThirdNomineeName.Text != "--")
                    {
                        lblErrMsg.Text = "Please select valid First and Second Nominees.";
                        cboSecondNomineeNme.Text = "--";
                        cboThirdNomineeName.Text = "--";
                        TxtN2Per.Text = "";
                        TxtN3Per.Text = "";
                        if (cboFirstNomineeName.Text == "--")
                        {
                            cboFirstNomineeName.Focus();
                        }
                        else
                        {
                            cboSecondNomineeNme.Focus();
                        }
                        return;
                    }
                }
                if (cboSecondNomineeNme.Text == cboThirdNomineeName.Text || cboFirstNomineeName.Text == cboThirdNomineeName.Text)
                {
                    if ((cboThirdNomineeName.Text != "") && (rdbNomineeYes.Checked == true))
                    {
                        lblErrMsg.Text = "Please select a valid Nominee Name.";
                        cboThirdNomineeName.Text = "";
                        cboThirdNomineeName.Focus();
                        txtThirdNomineeRel.Text = "";
                        TxtN3Per.Text = "";
                        return;
                    }
                }
                lblErrMsg.Text = "";
                if (!"New".Equals(cboFolio.Text))
                {
                    blnnewfolio = false;
                }
                if (blnnewfolio)
                {
                    lsthirdNomineeInfo = "SELECT NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE = 'NOMINEE' and HOLDERS_NAME='" + cboThirdNomineeName.Text.ToString().Trim().Replace("'", "''") + "'";

                    thirdnomineeDetailsrowsfolio = clsBALCommon.gobjclsFunction.ExecuteReader(lsthirdNomineeInfo).Select();
                    if (thirdnomineeDetailsrowsfolio.Length != 0)
                    {
                        txtThirdNomineeRel.Visible = true;
                        txtThirdNomineeRel.Text = thirdnomineeDetailsrowsfolio[0].ItemArray[0].ToString();
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "cboThirdNomineeName_SelectedIndexChanged", "invalid third nominee name");
                    }
                }
                else
                {
                    thirdnomineeDetailsrowsfolio = clsVariables.tblFolioDetails.Select("NomineeName3='" + cboThirdNomineeName.Text.ToString().Trim().Replace("'", "''") + "'");
                    if (thirdnomineeDetailsrowsfolio.Length != 0)
                    {
                        txtThirdNomineeRel.Visible = true;
                        txtThirdNomineeRel.Text = thirdnomineeDetailsrowsfolio[0]["NomineeRelation3"].ToString();
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "cboThirdNomineeName_SelectedIndexChanged", "invalid third nominee name");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmMFDOrderEntry", "cboThirdNomineeName_SelectedIndexChanged", ex);
            }
        }

        private void cboHolder2_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (cboHolderType.Text == "--" && cboHolder2.Text != "--")
            {
                lblErrMsg.Text = "Please select valid Holder Type.";
                cboHolderType.Focus();
                cboHolder2.Text = "--";
                return;
            }
            if (cboHolder2.Text == cboHolder3.Text && cboHolder3.Text != "--")
            {
                lblErrMsg.Text = "Please select valid Holder Name";
                cboHolder2.Focus();
                return;
            }
        }

        private void cboHolder3_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";
            if (cboHolderType.Text == "--" && cboHolder3.Text != "--")
            {
                lblErrMsg.Text = "Please select valid Holder Type.";
                cboHolderType.Focus();
                cboHolder3.Text = "--";
                return;
            }
            if (cboHolder2.Text == cboHolder3.Text && cboHolder3.Text != "--")
            {
                lblErrMsg.Text = "Please select valid Holder Name";
                cboHolder3.Focus();
                return;
            }
            if (cboHolder2.Text == "--" && cboHolder3.Text != "--")
            {
                lblErrMsg.Text = "Please select valid First Holder.";
                cboHolder3.Text = "--";
                cboHolder2.Focus();
                return;
            }
        }
        #endregion
    }
}
