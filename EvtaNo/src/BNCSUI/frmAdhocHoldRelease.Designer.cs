using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Data;
using System.Windows.Forms;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease
    {
        private void btnBankHold_Click(System.Object sender, System.EventArgs e)
        {
            if (MiraVex.clsVariables.gbUpiPriv)
            {
                if (string.Equals(cboTransferMode.Text, string.Empty))
                {
                    lblErrorMessage.Text = "Please select the transfer type";
                    return;
                }
                else if (string.Equals(cboTransferMode.Text, "UPI Transfer"))
                {
                    try
                    {
                        lblErrorMessage.Text = string.Empty;
                        bankHold = true;
                        bankRelease = false;
                        bool TestValidation = false; string displayString = string.Empty; string strPwd = string.Empty;
                        //Validate for Dealer/Admin
                        if (string.Equals(MiraVex.clsVariables.gstrUserType, 'T'.ToString()))
                        {
                            if (!string.Equals(txtClientIDBank.Text, string.Empty))
                            {
                                TestValidation = MiraVex.clsBALCommon.gobjclsValidation.Client_Validation(txtClientIDBank.Text.Trim(), "CLI", ref displayString);
                                if (TestValidation == true && !string.Equals(displayString, string.Empty))
                                {
                                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow(displayString, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (TestValidation == false && !string.Equals(displayString, string.Empty))
                                {
                                    txtClientIDBank.Enabled = true;
                                    lblErrorMessage.Text = "Please enter a valid client id";
                                    txtClientIDBank.Focus();
                                    return;
                                }
                                else if (TestValidation == false && string.Equals(displayString, string.Empty))
                                {
                                    txtClientIDBank.Enabled = true;
                                    lblErrorMessage.Text = "Please enter a valid client id";
                                    txtClientIDBank.Focus();
                                    return;
                                }
                                MiraVex.clsVariables.gstrClientId = txtClientIDBank.Text;
                            }
                            else
                            {
                                lblErrorMessage.Text = "Please enter Client ID";
                                txtClientIDBank.Focus();
                                return;
                            }
                        }
                        else
                        {
                            TestValidation = true;
                        }
                            if (string.Equals(MiraVex.clsVariables.gstrUserType, MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString()) &&
                                string.Equals(MiraVex.clsVariables.gstrHoldRel, "N"))
                            {
                                MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold/Release", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            //check whether client active
                            string strTempEntityId;
                            if (string.Equals(MiraVex.clsVariables.gstrUserType, MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString()))
                            {
                                strTempEntityId = MiraVex.clsVariables.gstrClientId;
                            }
                            else if (string.Equals(MiraVex.clsVariables.gstrUserType, 'T'.ToString()))
                            {
                                strTempEntityId = txtClientIDBank.Text;
                            }
                            else
                            {
                                MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("There is some error in the usertype", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            if (string.Equals(cboBankDetails.Text, "ALL"))
                            {
                                lblErrorMessage.Text = "Select Proper Bank Details";
                                cboBankDetails.Focus();
                                return;
                            }
                            DataRow[] drow = MiraVex.clsVariables.gdtClientMaster.Select("CM_ENTITY_ID='" + strTempEntityId.Replace("'", "''") + "'");
                            string strLegalName = string.Empty;
                            if (drow.Length != 0)
                                strLegalName = drow[0]["CM_NAME"].ToString();


                            if (string.IsNullOrEmpty(cboBankName.Text) || string.IsNullOrEmpty(cboBankDetails.Text))
                            {
                                lblErrorMessage.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                                txtClientIDBank.Focus();
                                return;
                            }
                            System.Data.DataTable tmpBankMasterDataTable = null;
                            string hdnBankCode = string.Empty; string hdnAccountNo = string.Empty; string hdnAgencyId =string.Empty;


                            if (MiraVex.clsVariables.gbUpiPaymentMethod1)
                            {
                                string strQuery = "select BM_BANK_CODE from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='C'";
                                tmpBankMasterDataTable = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                if (tmpBankMasterDataTable.Rows.Count > 0 && tmpBankMasterDataTable != null)
                                {
                                    foreach (DataRow iDataRow in tmpBankMasterDataTable.Rows)
                                        hdnBankCode = iDataRow["BM_BANK_CODE"].ToString();

                                    hdnAccountNo = cboBankDetails.SelectedValue.ToString();
                                }
                            }
                            else if (MiraVex.clsVariables.gbUpiPaymentMethod2)
                            {
                                string strQuery = "select BM_BANK_CODE , BM_AGENCY_ID from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='C'";
                                tmpBankMasterDataTable = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                if (tmpBankMasterDataTable.Rows.Count > 0 && tmpBankMasterDataTable != null)
                                {
                                    foreach (DataRow iDataRow in tmpBankMasterDataTable.Rows)
                                    {
                                        hdnBankCode = iDataRow["BM_BANK_CODE"].ToString();
                                        /*UPI2 code starts */
                                        hdnAgencyId = iDataRow["BM_AGENCY_ID"].ToString();
                                        /*UPI2 code ends*/
                                    }
                                    hdnAccountNo = cboBankDetails.SelectedValue.ToString();
                                }
                                else
                                {
                                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }

                                tmpBankMasterDataTable = null;
                            }

                            string setYypeCode = MiraVex.clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text).ToString();

                            //calling validation for Payment data
                            bool bClientIdValid = false;
                            bool bRemarksValid = false;
                            bool bUPIAmountValid = false;
                            bClientIdValid = true;
                            if (!MiraVex.clsBALCommon.gobjclsFunction.ValidateUpiId(txtUpiId.Text))
                            {
                                lblErrorMessage.Text = "Please enter a valid UPI id";
                                txtUpiId.Focus();
                                return;
                            }
                            else
                                bRemarksValid = true;
                            bUPIAmountValid = false;
                            string vQuery = "SELECT UIM_MIN_TRANSFER, UIM_MAX_TRANSFER FROM UPI_INTERFACE_MASTER";
                            System.Data.DataTable vdtResult = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(vQuery);
                            if (vdtResult != null && vdtResult.Rows.Count > 0)
                            {
                                double dCmpVal1 = 0;
                                double dCmpVal2 = 0;
                                double dCmpVal3 = 0;
                                try
                                {
                                    dCmpVal1 = double.Parse(vdtResult.Rows[0]["UIM_MIN_TRANSFER"].ToString());
                                    dCmpVal2 = double.Parse(vdtResult.Rows[0]["UIM_MAX_TRANSFER"].ToString());
                                    dCmpVal3 = double.Parse(txtUpiAmount.Text);
                                }
                                catch (Exception exp)
                                {
                                    MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmAdhocHoldRelease", "btnBankHold_Click" + " Failed to parse UPI master values", exp);
                                    lblErrorMessage.Text = "There is some problem with the UPI master";
                                    bUPIAmountValid = false;
                                    return;
                                }

                                if (dCmpVal3 <= dCmpVal2 && dCmpVal3 >= dCmpVal1)
                                    bUPIAmountValid = true;
                                else
                                {
                                    lblErrorMessage.Text = "UPI amount outside the allowed range " + dCmpVal1.ToString() + " - " + dCmpVal2.ToString();
                                    txtUpiAmount.Focus();
                                    return;
                                }
                            }

                            #region "For Channel & Terminal"
                            if (string.Equals(MiraVex.clsVariables.gstrUserType, MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString()))
                            {//channel public_net for operator speedex
                                strPwd = MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                            }
                            else if (string.Equals(MiraVex.clsVariables.gstrUserType, 'T'.ToString()))
                            {
                                //channel Terminal for dealer
                                strPwd = "TWS";
                            }
                            #endregion
                            if (MiraVex.clsVariables.gbUpiPaymentMethod1)
                            {
                                if (TestValidation && bClientIdValid && bUPIAmountValid)
                                {

                                    //prompt the user that UPI fund transfers are accepted only from bank accounts documented as the client's own

                                    //If they click on Yes Button, the call should proceed, if they click on No, the flow should stop
                                    string confMessage = "Please note that providing sufficient details of the bank account being used for UPI funds transfer to NORBENO Capital is entirely the clients responsibility. UPI payments from bank accounts for which the client has not provided sufficient documentation (to NORBENO Capital) to indicate that the bank account belongs to the client, will be treated as a third party account transfers at the verification stage and such funds transfers will be rejected without any liability on NORBENO Capital.\n\nDo you want to proceed?";
                                    if (MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShowReturn(confMessage, MessageBoxIcon.Warning) == 1)
                                    {
                                        string sUrl = MiraVex.clsBALCommon.gobjclsLogin.ITS_UPI_Hold_URL + "UserId=" + MiraVex.clsBALCommon.gobjclsLogin.UserId +
                                            "&BankId=" + hdnBankCode + "&AccountNo=" + hdnAccountNo + "&ProductId=" + "C" + "&Amount=" + MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtUpiAmount.Text) +
                                            "&Flag=" + "AU" + "&TransactionType=0&Channel=" + MiraVex.clsVariables.gstrUserType + "&terminal=" + strPwd + "&theForm=fundholdreleaseform" + "&bankCode=" + hdnBankCode + "&requestFrom=AdhocHold";
                                        sUrl = sUrl + "&upiID=" + txtUpiId.Text + "&EntityID=" + strTempEntityId + "";

                                        btnBankHold.Enabled = false;
                                        lblErrorMessage.Text = "Please complete the transaction in the browser windows";

                                        System.Diagnostics.Process.Start(sUrl);
                                        MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.URLLog, "frmAdhocHoldRelease", " UPI url lauched:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff") + "\n" + sUrl, reqType: MiraVex.clsConstantsEnums.EnumRequestType.WebRequest);
                                    }
                                    else
                                        return;
                                }
                            }
                            else if (MiraVex.clsVariables.gbUpiPaymentMethod2)
                            {
                                if (TestValidation && bClientIdValid && bUPIAmountValid)
                                {
                                    string sUrl = $"{MiraVex.clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL}UserId={MiraVex.clsBALCommon.gobjclsLogin.UserId}&ClientType={MiraVex.clsBALCommon.gobjclsLogin.ClientType}" +
                                        $"&accType={MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(setYypeCode)}&ClientId={strTempEntityId}&BankId={hdnBankCode}&AccountNo={cboBankDetails.SelectedValue}&ProductId=M" +
                                        $"&AgencyId={hdnAgencyId}&Exch=ALL" +
                                        "&Amount=" + MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtUpiAmount.Text) + "&Pmethod=upi&upiId=" + txtUpiId.Text?.ToString() + "&Flag=" + "AT" +
                                        $"&reqFrom=Request&Channel={MiraVex.clsVariables.gstrUserType}&terminal={strPwd}";

                                    socketLayer.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                                    tokenRecieved = false;
                                    RandomTokenGen = 0;
                                    btnBankHold.Enabled = false;

                                    OrderSequenceNo = MiraVex.clsVariables.GetOrderSequenceNo();

                                    byte[] byRawData = MiraVex.clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientIDBank.Text.Trim(), OrderSequenceNo);
                                    clsMain.gobjFrmMdi.SendDataToOrs(byRawData);

                                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(tmrAdhocHold.Interval);
                                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                                    {
                                        Application.DoEvents();
                                        System.Threading.Thread.Sleep(1);
                                    }
                                    btnBankHold.Enabled = true;

                                    socketLayer.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                                    if (!tokenRecieved)
                                    {
                                        if (!this.IsDisposed)
                                        {
                                            lblErrorMessage.Text = "There is some problem in token generation. Contact System Admin.";
                                        }
                                        return;
                                    }
                                    sUrl = sUrl + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                    sUrl = $"{MiraVex.clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL}reqFrom=payment&publicnet=true&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(sUrl));
                                    EnableDisableforUPI(false);

                                    MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmAdhocHoldRelease", "ITS URL for upi Transaction Req: " + MiraVex.clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL + "reqFrom=payment&publicnet=true", null, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Low, MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.WebRequest);

                                    string SessionId = DateTime.Now.ToString("dd-MM-yyyy") + MiraVex.clsBALCommon.gobjclsLogin.UserId + strTempEntityId + strPwd;
                                    string strResp = MiraVex.clsBALCommon.gobjclsFunction.OnlineHoldReqResp(sUrl, SessionId);

                                    MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmAdhocHoldRelease", "ITS Resp for upi Transaction Req: " + strResp, null, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.Low, MiraVex.clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.WebRequest);

                                    var retVal = MiraVex.clsFunctions.ProcessUPIResponse(strResp, false, strTempEntityId);

                                    if (retVal.Item2 == MiraVex.clsConstantsEnums.enumUpiStatus.UPI_API_CHECK)
                                    {
                                        MiraVex.clsFunctions.UpiApiCheckAction(retVal.Item1, txtUpiId.Text?.ToString(), cboBankName.Text, txtClientIDBank.Text, cboBankDetails.SelectedValue.ToString(), apiRespProgress);
                                        lblErrorMessage.Text = "Transaction in progress...";
                                    }
                                    else if (retVal.Item2 == MiraVex.clsConstantsEnums.enumUpiStatus.UPI_FAILED)
                                    {
                                        EnableDisableforUPI(true);
                                        lblErrorMessage.Text = "Transaction has failed";
                                        if (!string.IsNullOrEmpty(strResp))
                                        {
                                            MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow(strResp, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                            }
                    }
                    catch (System.Exception ex)
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmAdhocHoldRelease", "btnBankHold_Click " + cboTransferMode.SelectedItem?.ToString(), ex);
                    }
                }
                else if(string.Equals(cboTransferMode.Text, "Bank Transfer"))
                {
                    try
                    {
                        lblErrorMessage.Text = string.Empty;
                        string strDataQuery = string.Empty;
                        DataTable dtResult = null; string strAccountNo = string.Empty; string strSettlType = string.Empty; string strBankSegment = string.Empty; string strRemarks = string.Empty;
                        bool TestValidation = false;
                        //fpsBankRelease
                        fpsBankRelease.SelectionPolicy = SelectionPolicy.Single;
                        fpsBankRelease.SelectionUnit = SelectionUnit.Row;
                        fpsBankRelease.OperationMode = OperationMode.RowMode;

                        bankHold = true;
                        bankRelease = false;

                        if (string.Equals(MiraVex.clsVariables.gstrUserType, 'T'.ToString()))
                        {
                            if (!string.Equals(txtClientIDBank.Text, string.Empty))
                            {
                                TestValidation = MiraVex.clsBALCommon.gobjclsValidation.Client_Validation(txtClientIDBank.Text.Trim(), "CLI", ref strRemarks);
                                if (TestValidation == true && !string.Equals(strRemarks, string.Empty))
                                {
                                    MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow(strRemarks, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (TestValidation == false && !string.Equals(strRemarks, string.Empty))
                                {
                                    txtClientIDBank.Enabled = true;
                                    lblErrorMessage.Text = "Please enter a valid client id";
                                    txtClientIDBank.Focus();
                                    return;
                                }
                                else if (TestValidation == false && string.Equals(strRemarks, string.Empty))
                                {
                                    txtClientIDBank.Enabled = true;
                                    lblErrorMessage.Text = "Please enter a valid client id";
                                    txtClientIDBank.Focus();
                                    return;
                                }
                                MiraVex.clsVariables.gstrClientId = txtClientIDBank.Text;
                            }
                            else
                            {
                                lblErrorMessage.Text = "Please enter Client ID";
                                txtClientIDBank.Focus();
                                return;
                            }
                            if (MiraVex.clsBALCommon.gobjclsVariable.LocalClientStatus)
                            {
                                strDataQuery = "select cm_client_type,MARGIN_CC_PRIV_FLAG,RP_LMT_STRATERGY from client_master where cm_entity_id='" + txtClientIDBank.Text.Trim().Replace("'", "''") + "'";

                                dtResult = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strDataQuery);
                                if ((dtResult != null) && (dtResult.Rows.Count > 0))
                                {
                                    MiraVex.clsVariables.gstrOWSClientType = dtResult.Rows[0]["cm_client_type"].ToString();
                                    if (string.Equals(dtResult.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString(), string.Empty))
                                    {
                                        lblErrorMessage.Text = "This client does not have any product privilege";
                                        return;
                                    }
                                    else
                                    {
                                        prodPrivs = InitProdPrivs(MiraVex.clsVariables.gstrClientId);
                                    }
                                    strategy = dtResult.Rows[0]["RP_LMT_STRATERGY"].ToString();
                                }
                                else
                                {
                                    lblErrorMessage.Text = "There is some problem with the Client Master";
                                    btnClose.Enabled = true;
                                    tbHRT.Enabled = true;
                                    tbDP.Enabled = true;
                                    tbBank.Enabled = true;
                                    txtClientIDBank.Enabled = true;
                                    return;
                                }
                                dtResult = null;
                            }
                            else
                            {
                                MiraVex.clsVariables.gstrOWSClientType = MiraVex.clsVariables.gsD2C1ClientType;
                                prodPrivs.ccPriv = true;
                                prodPrivs.mlbPriv = false;
                                prodPrivs.marginPriv = true;
                                prodPrivs.pmsPriv = true;
                                strDataQuery = "select RP_LMT_STRATERGY from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + txtClientIDBank.Text.Replace("'", "''") + "'";
                                dtResult = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strDataQuery);
                                if ((dtResult != null) && (dtResult.Rows.Count > 0))
                                {
                                    strategy = dtResult.Rows[0]["RP_LMT_STRATERGY"].ToString();
                                }
                            }

                            Initialize_Segment(strategy);
                            PopulateHoldType(ref fpsBankRelease, strategy, prodPrivs, true);
                            for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                            {
                                fpsBankRelease.Cells[i, 5].CellType = cboHoldType;
                                fpsBankRelease.Cells[i, 5].Text = cboHoldType.Items[0].ToString();
                            }
                        }

                        if (string.IsNullOrEmpty(cboBankName.Text) || string.IsNullOrEmpty(cboBankDetails.Text))
                        {
                            lblErrorMessage.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                            txtClientIDBank.Focus();
                            return;
                        }

                        fpsBankRelease.Rows.Clear();
                        fpsHRTBank.Enabled = true;

                        if(chkBank.Checked)
                        {
                            strAccountNo = "%";
                        }
                        else
                        {
                            strAccountNo = cboBankDetails.SelectedValue.ToString();
                        }
                        strSettlType = MiraVex.clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text).ToString();
                        if (MiraVex.clsBALCommon.gobjclsVariable.gblnFromMF)
                            strBankSegment = "C";
                        else
                            strBankSegment = "C";

                        MiraVex.clsBALCommon.gobjclsFunction.CommitRestartTranscation();
                        strDataQuery = "SELECT EBD_ACC_NUMBER, EBD_BM_BANK_CODE FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE IN (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '"
                                    + cboBankName.Text.ToString().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + strBankSegment + "') AND EBD_ACC_NUMBER LIKE '" + strAccountNo.Replace("'", "''") + "' and EBD_EM_ENTITY_ID = '"
                                    + MiraVex.clsVariables.gstrClientId.Replace("'", "''") + "' and EBD_RES_STATUS = " + MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(strSettlType);

                        dtResult = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strDataQuery);
                        if ((dtResult != null) && (dtResult.Rows.Count > 0))
                        {
                            fpsBankRelease.Rows.Count = dtResult.Rows.Count;
                            for (int i = 0; i < dtResult.Rows.Count; i++)
                            {
                                fpsBankRelease.Cells[i, 1].Text = MiraVex.clsVariables.Bank_Name_Colcn[dtResult.Rows[0]["EBD_BM_BANK_CODE"].ToString()];
                                fpsBankRelease.Cells[i, 2].Text = string.Empty;
                                fpsBankRelease.Cells[i, 2].Text = dtResult.Rows[i]["EBD_ACC_NUMBER"].ToString();
                                fpsBankRelease.Cells[i, 3].Text = strategySeg;
                                fpsBankRelease.Cells[i, 5].CellType = cboHoldType;
                                fpsBankRelease.Cells[i, 5].Text = cboHoldType.Items[0].ToString();
                                fpsBankRelease.Cells[i, 5].Locked = false;
                                fpsBankRelease.Cells[i, 4].Text = string.Empty;
                            }
                        }
                        if (fpsBankRelease.NonEmptyRowCount >= 1)
                        {
                            Increase_Decrease_Height("INC");
                            tbDP.Enabled = false;
                            txtClientIDBank.Enabled = false;
                            btnBankCancel.Visible = true;
                            btnBankHold.Visible = false;
                            btnBankRelease.Visible = false;
                            cboBankDetails.Enabled = false;
                            cboBankName.Enabled = false;
                            cboTransferMode.Enabled = false;
                            cboSetType.Enabled = false;
                            chkBank.Enabled = false;
                            cboTransferMode.Enabled = false;
                            fpsBankRelease.Columns[0].Locked = false;
                            fpsBankRelease.Columns[1].Locked = true;
                            fpsBankRelease.Columns[2].Locked = true;
                            fpsBankRelease.Columns[3].Locked = true;
                            for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                            {
                                fpsBankRelease.Cells[i, 4].Locked = false;
                            }
                            fpsBankRelease.Columns[4].Locked = true;
                            fpsBankRelease.Columns[5].Locked = true;

                            fpsBankRelease.Columns[8].Visible = false;
                            fpsBankRelease.Columns[7].Visible = false;
                            fpsBankRelease.Columns[6].Visible = false;

                        }
                        if (fpsBankRelease.NonEmptyRowCount == 1)
                        {
                            fpsBankRelease.Cells[0, 0].Value = true;
                        }

                        fpsBankRelease.SetActiveCell(0, 4);
                        btnClose.Enabled = false;
                    }
                    catch (System.Exception ex)
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmAdhocHoldRelease", "btnBankHold_Click " + "Transfer :"+ cboTransferMode.SelectedItem?.ToString(), ex);
                    }
                }
            }
            else
            {

                try
                {
                    lblErrorMessage.Text = string.Empty;
                    string strDataQuery = string.Empty;
                    DataTable dtResult = null; string strAccountNo = string.Empty; string strSettlType = string.Empty; string strBankSegment = string.Empty; string strRemarks = string.Empty;
                    bool TestValidation = false;
                    //fpsBankRelease
                    fpsBankRelease.SelectionPolicy = SelectionPolicy.Single;
                    fpsBankRelease.SelectionUnit = SelectionUnit.Row;
                    fpsBankRelease.OperationMode = OperationMode.RowMode;

                    bankHold = true;
                    bankRelease = false;

                    if (string.Equals(MiraVex.clsVariables.gstrUserType, 'T'.ToString()))
                    {
                        if (!string.Equals(txtClientIDBank.Text, string.Empty))
                        {
                            TestValidation = MiraVex.clsBALCommon.gobjclsValidation.Client_Validation(txtClientIDBank.Text.Trim(), "CLI", ref strRemarks);
                            if (TestValidation == true && !string.Equals(strRemarks, string.Empty))
                            {
                                MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow(strRemarks, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (TestValidation == false && !string.Equals(strRemarks, string.Empty))
                            {
                                txtClientIDBank.Enabled = true;
                                lblErrorMessage.Text = "Please enter a valid client id";
                                txtClientIDBank.Focus();
                                return;
                            }
                            else if (TestValidation == false && string.Equals(strRemarks, string.Empty))
                            {
                                txtClientIDBank.Enabled = true;
                                lblErrorMessage.Text = "Please enter a valid client id";
                                txtClientIDBank.Focus();
                                return;
                            }
                            MiraVex.clsVariables.gstrClientId = txtClientIDBank.Text;
                        }
                        else
                        {
                            lblErrorMessage.Text = "Please enter Client ID";
                            txtClientIDBank.Focus();
                            return;
                        }
                        if (MiraVex.clsBALCommon.gobjclsVariable.LocalClientStatus)
                        {
                            strDataQuery = "select cm_client_type,MARGIN_CC_PRIV_FLAG,RP_LMT_STRATERGY from client_master where cm_entity_id='" + txtClientIDBank.Text.Trim().Replace("'", "''") + "'";

                            dtResult = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strDataQuery);
                            if ((dtResult != null) && (dtResult.Rows.Count > 0))
                            {
                                MiraVex.clsVariables.gstrOWSClientType = dtResult.Rows[0]["cm_client_type"].ToString();
                                if (string.Equals(dtResult.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString(), string.Empty))
                                {
                                    lblErrorMessage.Text = "This client does not have any product privilege";
                                    return;
                                }
                                else
                                {
                                    prodPrivs = InitProdPrivs(MiraVex.clsVariables.gstrClientId);
                                }
                                strategy = dtResult.Rows[0]["RP_LMT_STRATERGY"].ToString();
                            }
                            else
                            {
                                lblErrorMessage.Text = "There is some problem with the Client Master";
                                btnClose.Enabled = true;
                                tbHRT.Enabled = true;
                                tbDP.Enabled = true;
                                tbBank.Enabled = true;
                                txtClientIDBank.Enabled = true;
                                return;
                            }
                            dtResult = null;
                        }
                        else
                        {
                            MiraVex.clsVariables.gstrOWSClientType = MiraVex.clsVariables.gsD2C1ClientType;
                            prodPrivs.ccPriv = true;
                            prodPrivs.mlbPriv = false;
                            prodPrivs.marginPriv = true;
                            prodPrivs.pmsPriv = true;
                            strDataQuery = "select RP_LMT_STRATERGY from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + txtClientIDBank.Text.Replace("'", "''") + "'";
                            dtResult = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strDataQuery);
                            if ((dtResult != null) && (dtResult.Rows.Count > 0))
                            {
                                strategy = dtResult.Rows[0]["RP_LMT_STRATERGY"].ToString();
                            }
                        }

                        Initialize_Segment(strategy);
                        PopulateHoldType(ref fpsBankRelease, strategy, prodPrivs, true);
                        for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                        {
                            fpsBankRelease.Cells[i, 5].CellType = cboHoldType;
                            fpsBankRelease.Cells[i, 5].Text = cboHoldType.Items[0].ToString();
                        }
                    }

                    if (string.IsNullOrEmpty(cboBankName.Text) || string.IsNullOrEmpty(cboBankDetails.Text))
                    {
                        lblErrorMessage.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        txtClientIDBank.Focus();
                        return;
                    }

                    fpsBankRelease.Rows.Clear();
                    fpsHRTBank.Enabled = true;

                    if (chkBank.Checked)
                    {
                        strAccountNo = "%";
                    }
                    else
                    {
                        strAccountNo = cboBankDetails.SelectedValue.ToString();
                    }
                    strSettlType = MiraVex.clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text).ToString();
                    if (MiraVex.clsBALCommon.gobjclsVariable.gblnFromMF)
                        strBankSegment = "C";
                    else
                        strBankSegment = "C";

                    MiraVex.clsBALCommon.gobjclsFunction.CommitRestartTranscation();
                    strDataQuery = "SELECT EBD_ACC_NUMBER, EBD_BM_BANK_CODE FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE IN (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '"
                                    + cboBankName.Text.ToString().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + strBankSegment + "') AND EBD_ACC_NUMBER LIKE '" + strAccountNo.Replace("'", "''") + "' and EBD_EM_ENTITY_ID = '"
                                    + MiraVex.clsVariables.gstrClientId.Replace("'", "''") + "' and EBD_RES_STATUS = " + MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(strSettlType);

                    dtResult = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader(strDataQuery);
                    if ((dtResult != null) && (dtResult.Rows.Count > 0))
                    {
                        fpsBankRelease.Rows.Count = dtResult.Rows.Count;
                        for (int i = 0; i < dtResult.Rows.Count; i++)
                        {
                            fpsBankRelease.Cells[i, 1].Text = MiraVex.clsVariables.Bank_Name_Colcn[dtResult.Rows[0]["EBD_BM_BANK_CODE"].ToString()];
                            fpsBankRelease.Cells[i, 2].Text = string.Empty;
                            fpsBankRelease.Cells[i, 2].Text = MiraVex.clsBALCommon.gobjclsFunction.MaskString(dtResult.Rows[i]["EBD_ACC_NUMBER"].ToString());
                            fpsBankRelease.Cells[i, 3].Text = strategySeg;
                            fpsBankRelease.Cells[i, 5].CellType = cboHoldType;
                            fpsBankRelease.Cells[i, 5].Text = cboHoldType.Items[0].ToString();
                            fpsBankRelease.Cells[i, 5].Locked = false;
                            fpsBankRelease.Cells[i, 4].Text = string.Empty;
                        }
                    }
                    if (fpsBankRelease.NonEmptyRowCount >= 1)
                    {
                        Increase_Decrease_Height("INC");
                        tbDP.Enabled = false;
                        txtClientIDBank.Enabled = false;
                        btnBankCancel.Visible = true;
                        btnBankHold.Visible = false;
                        btnBankRelease.Visible = false;
                        cboBankDetails.Enabled = false;
                        cboBankName.Enabled = false;
                        cboSetType.Enabled = false;
                        chkBank.Enabled = false;
                        fpsBankRelease.Columns[0].Locked = false;
                        fpsBankRelease.Columns[1].Locked = true;
                        fpsBankRelease.Columns[2].Locked = true;
                        fpsBankRelease.Columns[3].Locked = true;
                        for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                        {
                            fpsBankRelease.Cells[i, 4].Locked = false;
                        }
                        fpsBankRelease.Columns[4].Locked = true;
                        fpsBankRelease.Columns[5].Locked = true;

                        fpsBankRelease.Columns[8].Visible = false;
                        fpsBankRelease.Columns[7].Visible = false;
                        fpsBankRelease.Columns[6].Visible = false;

                        if ((MiraVex.clsVariables.gstrOrganisation == "AXIS") || (MiraVex.clsVariables.gstrOrganisation == "FENSANOR"))
                        {
                            MiraVex.clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, false, false);
                        }

                    }
                    if (fpsBankRelease.NonEmptyRowCount == 1)
                    {
                        fpsBankRelease.Cells[0, 0].Value = true;
                    }

                    fpsBankRelease.SetActiveCell(0, 4);
                    btnClose.Enabled = false;
                    if ((MiraVex.clsVariables.gstrOrganisation == "AXIS") || (MiraVex.clsVariables.gstrOrganisation == "FENSANOR"))
                    {
                        MiraVex.clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                    }
                }
                catch (System.Exception ex)
                {
                    MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmAdhocHoldRelease", "btnBankHold_Click", ex);
                }
            }
        }
    }
}
