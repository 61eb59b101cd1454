/*
 * Drives the hold/release and settlement part of spread order entry. It reads the pipe-delimited
 * hold reply; on success, and if the user agrees, it sends a two-leg futures or options add or
 * modify order, while each failure or decline path stops the response timer and re-enables cancel.
 * Choosing a settlement type fills the bank list for NRI clients buying, choosing a bank fills the
 * masked account list, and that reloads the transfer modes, so the three combos cascade in that
 * order. The brokerage link opens a details window priced from the market watch, or from an LTP
 * request sent to the order server with a bounded wait.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using RKLib.ExportData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadOrderEntry : Form
    {
        /// <summary>
        /// Reads the hold reply split into at most three pipe fields: the second is the status and
        /// the third the message. For "a|S|ok" the status is S and the user is asked whether to
        /// send; for "a|F|E01|No funds" the third field "E01|No funds" is shown as "E01 - No
        /// funds". isHoldAlreadyPlaced ends true only on status S.
        /// </summary>
        public void ProcessHoldRelResponse(string lresponse)
        {
            lblErrMsg.Text = "";
            string lstr_Error = string.Empty;
            string[] arrMsg = null;
            char[] charSeparators = new char[] { '|' };

            // Logged before any parsing, so replies that later fail to parse still appear in the
            // log.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "ProcessHoldRelResponse: ", "Response from ITS: " + lresponse, null, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            try
            {
                if (lresponse != string.Empty)
                {
                    // The limit of 3 keeps any further pipes inside the message field, which the
                    // failure branch splits again.
                    string[] arrResponse = lresponse.Split(charSeparators, 3);
                    // Fewer than three fields means there is no status and message pair; the hold
                    // state is cleared and only cancel is re-enabled.
                    if (arrResponse.Length <= 2)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Response is not Proper from ITS Servlet.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        btnCancel.Enabled = true;
                        isResFromITS = false;
                        tmrResp.Enabled = false;

                        // The timer interval is reset to 30 s for two organisation values and to
                        // 75 s for a third; any other organisation keeps its current interval. The
                        // same reset follows each failure or decline exit below.
                        if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
                        {
                            tmrResp.Interval = 30000;
                        } else if (clsVariables.gstrOrganisation == "AXIS"){
                            tmrResp.Interval = 75000;
                        }
                        
                        isHoldAlreadyPlaced = false;
                        return;
                    }
                    else
                    {
                        // An HTML page in the first field means a proxy answered in place of the
                        // servlet, so the reply is rejected without reading a status.
                        if ((arrResponse[0].Length > 5) && arrResponse[0].ToString().Trim().Substring(0, 6).ToLower() == "<html>")
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server,Please contact your network (LAN) administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            btnCancel.Enabled = true;
                            isResFromITS = false;
                            tmrResp.Enabled = false;

                            if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
                            {
                                tmrResp.Interval = 30000;
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                tmrResp.Interval = 75000;
                            }

                            isHoldAlreadyPlaced = false;
                            return;
                        }

                        // The third field holds the message, which may itself contain a pipe.
                        lstr_Error = arrResponse[2].ToString().Trim();

                        // The status is upper-cased before comparing, so "s" also counts as
                        // success.
                        if (arrResponse[1].ToString().ToUpper() == "S")
                        {
                            // Set before the prompt, so it stays true even if the user declines to
                            // send.
                            isHoldAlreadyPlaced = true;
                            // A return value of 1 is taken as consent to send the order.
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Online Hold has been successful.Continue sending order?", MessageBoxIcon.Information) == 1)
                            {
                                // Segment code "F" selects the futures transcodes and any other
                                // code the options ones; order mode NEW picks the add transcode
                                // and any other mode the modify one.
                                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                                {
                                    if (mobjSpreadOrder.orderMode == clsOrderEntry.EnumOrderMode.NEW)
                                    {
                                        SendOrder(clsConstantsEnums.EnumInternalTranscode.ENT_BULKORD_TWOL_FUT_ADD);
                                    }
                                    else
                                    {
                                        SendOrder(clsConstantsEnums.EnumInternalTranscode.ENT_BULKORD_TWOL_FUT_MDY);
                                    }
                                }
                                else
                                {
                                    if (mobjSpreadOrder.orderMode == clsOrderEntry.EnumOrderMode.NEW)
                                    {
                                        SendOrder(clsConstantsEnums.EnumInternalTranscode.ENT_BULKORD_TWOL_OPT_ADD);
                                    }
                                    else
                                    {
                                        SendOrder(clsConstantsEnums.EnumInternalTranscode.ENT_BULKORD_TWOL_OPT_MDY);
                                    }
                                }
                            }
                            else
                            {
                                // Declined: the hold stays recorded, but buy, cancel and KYM come
                                // back and the response timer stops.
                                btnBuy.Enabled = true;
                                btnCancel.Enabled = true;
                                btnKYM.Enabled = true;
                                isResFromITS = false;
                                tmrResp.Enabled = false;

                                if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
                                {
                                    tmrResp.Interval = 30000;
                                }
                                else if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    tmrResp.Interval = 75000;
                                }
                            }
                        }
                        else
                        {
                            // Any status other than S is treated as a failure.
                            isHoldAlreadyPlaced = false;
                            if (lstr_Error.Contains("|") == true)
                            {
                                // Splitting in two separates code from text at the first pipe
                                // only, e.g. "E01|Bad|x" is shown as "E01 - Bad|x".
                                arrMsg = lstr_Error.Split(charSeparators, 2);
                                clsBALCommon.gobjclsFunction.MessageBoxShow(arrMsg[0] + " - " + arrMsg[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(lstr_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            isHoldAlreadyPlaced = false;
                            btnBuy.Enabled = true;
                            btnCancel.Enabled = true;
                            btnKYM.Enabled = true;
                            isResFromITS = false;
                            tmrResp.Enabled = false;

                            if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
                            {
                                tmrResp.Interval = 30000;
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                tmrResp.Interval = 75000;
                            }
                            return;
                        }
                    }
                }
                else
                {
                    // An empty reply is treated as an interfacing failure and gets the same button
                    // and timer reset as the other failures.
                    isHoldAlreadyPlaced = false;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnBuy.Enabled = true;
                    btnCancel.Enabled = true;
                    btnKYM.Enabled = true;
                    isResFromITS = false;
                    tmrResp.Enabled = false;

                    if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
                    {
                        tmrResp.Interval = 30000;
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        tmrResp.Interval = 75000;
                    }
                }
            }
            catch (Exception ProcessHoldRelResponse_Exception)
            {
                // Exceptions are only logged; buttons, timer and hold state are left as they were
                // at the point of failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "frmOrderEntry", "ProcessHoldRelResponse", ProcessHoldRelResponse_Exception, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }

        /// <summary>
        /// Fills the account combo for the chosen bank and client, then refreshes the transfer
        /// modes. Accounts are shown masked, but the combo's value is the full number, which
        /// UpdateTransferMode passes on.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string lstrsql = string.Empty;
            string lstrbankcd = string.Empty;
            string lstrSegType = string.Empty;
            DataTable ldtbl = null;
            ToolTip myToolTip = new ToolTip();
            try
            {
                short lintrestype;

                DataTable ldtbltemp = new DataTable();
                // Prepares the table that receives the masked and actual account number of each
                // row.
                clsBALCommon.gobjclsFunction.InitializeBankDT(ref ldtbltemp);
              
                // Bank codes are looked up with segment type "C" only, both here and in the
                // account queries below.
                lstrSegType = "C";

                // Single quotes in the bank name are doubled so the name stays one SQL string
                // literal.
                lstrsql = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE = '" + lstrSegType + "'";

                ldtbl = clsBALCommon.gobjclsFunction.ExecuteReader(lstrsql);
                if (ldtbl.Rows.Count > 0 && ldtbl != null)
                {
                    foreach (DataRow dr in ldtbl.Rows)
                    {
                        // The tooltip ends up showing the bank code of the last row; more than one
                        // row is turned away just below.
                        myToolTip.SetToolTip(cboBankName, (dr["BM_BANK_CODE"].ToString()));
                    }
                }


                // A bank name mapped to several codes is not resolved: the user is told and the
                // account list is left unchanged.
                if(ldtbl.Rows.Count > 1 )
                {

                    clsBALCommon.gobjclsFunction.MessageBoxShow("Same bank has more than one records with different bank codes.Please contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }



                lstrbankcd = ldtbl.Rows[0]["BM_BANK_CODE"].ToString();

                // Cleared before reloading so a previous bank's accounts do not remain when no
                // account is found.
                cboBankDetails.DataSource = null;
                // For client type NR only accounts whose residency status matches the settlement
                // type are listed; other clients get every enabled account the bank holds for
                // them.
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    // The settlement type number becomes the EBD_RES_STATUS value compared in the
                    // query.
                    lintrestype = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                    lstrsql = "SELECT EBD_ACC_NUMBER from entity_bank_details where EBD_BM_BANK_CODE = (select BM_BANK_CODE from bank_master where BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE = '" + lstrSegType + "') AND  EBD_STATUS = 'E' and EBD_RES_STATUS = '" + lintrestype + "' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    DataTable ldtBankList = clsBALCommon.gobjclsFunction.ExecuteReader(lstrsql);

                    if (ldtBankList.Rows.Count > 0 && ldtBankList != null)
                    {
                        for (int llRow = 0; llRow < ldtBankList.Rows.Count; llRow++)
                        {
                            DataRow ldrTempRow = ldtbltemp.NewRow();

                            // The masked text is what the user sees; the unmasked number is kept
                            // as the item value.
                            ldrTempRow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(ldtBankList.Rows[llRow]["EBD_ACC_NUMBER"].ToString());
                            ldrTempRow["EBD_ACC_NUM_ACTUAL"] = ldtBankList.Rows[llRow]["EBD_ACC_NUMBER"].ToString();

                            ldtbltemp.Rows.Add(ldrTempRow);


                            cboBankDetails.DataSource = ldtbltemp;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";

                        }


                        // With a single account the combo is disabled, since there is nothing to
                        // choose.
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
                    // When set, lblnDefaultFlag stops the first account from being selected
                    // automatically.
                    bool lblnDefaultFlag = false;
                    lstrsql = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS" + " WHERE EBD_BM_BANK_CODE = " + "(SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + lstrSegType + "') AND EBD_STATUS = 'E'" + " AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";

                    DataTable ldtAcc = clsBALCommon.gobjclsFunction.ExecuteReader(lstrsql);

                    if (ldtAcc.Rows.Count > 0 && ldtAcc != null)
                    {
                        for (int llRow = 0; llRow < ldtAcc.Rows.Count; llRow++)
                        {
                            DataRow ldrTempRow = ldtbltemp.NewRow();

                            ldrTempRow["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(ldtAcc.Rows[llRow]["EBD_ACC_NUMBER"].ToString());
                            ldrTempRow["EBD_ACC_NUM_ACTUAL"] = ldtAcc.Rows[llRow]["EBD_ACC_NUMBER"].ToString();

                            if (ldtAcc.Rows[llRow]["EBD_ACC_NUMBER"].ToString() == "Y")
                            {
                                lblnDefaultFlag = true;
                            }

                            ldtbltemp.Rows.Add(ldrTempRow);


                            cboBankDetails.DataSource = ldtbltemp;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";


                        }
                        // Without the flag the first account is selected, which also sets the
                        // SelectedValue that UpdateTransferMode reads.
                        if (!lblnDefaultFlag)
                        {
                            cboBankDetails.SelectedIndex = 0;
                        }
                    }
                }

                // Runs for both client types and also when no account rows came back.
                UpdateTransferMode();

            }
            catch (Exception cboBankName_SelectedIndexChanged_Exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "frmSpreadOrderEntry", "cboBankName_SelectedIndexChanged", cboBankName_SelectedIndexChanged_Exception, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.RESPONSE);
            }

        }

        /// <summary>
        /// Rebuilds the bank list whenever the settlement type changes. Bank names and accounts are
        /// cleared first, so a stale account cannot stay selected. Banks are listed only for an NRI
        /// client with an enabled settlement combo; for anyone else both lists stay empty.
        /// </summary>
        private void cboSettType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = "";

            try
            {
                string lstrsql = string.Empty;
                string lstrBankCd = string.Empty;
                DataTable ldtbl = new DataTable();

                cboBankName.Items.Clear();
                cboBankDetails.DataSource = null;

                // The client type comes from CLIENT_MASTER, falling back to REMOTE_CLIENT_MASTER
                // when no row is found there.
                ldtbl = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");


                if (ldtbl == null || ldtbl.Rows.Count == 0)
                {
                    ldtbl = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                }

                // The client type is upper-cased, so "nri" matches as well.
                if (ldtbl != null && ldtbl.Rows.Count > 0 && "NRI".Equals(ldtbl.Rows[0][0].ToString().ToUpper()) && cboSettType.Enabled)
                {
                    int lintsettleType;

                    if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                    {
                        lstrsql = "select distinct EBD_BM_BANK_CODE from entity_bank_details where EBD_RES_STATUS = '";

                        lintsettleType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                        // The client id goes in as the @ClientId parameter, while the settlement
                        // type number is joined into the SQL text.
                        lstrsql = lstrsql + lintsettleType.ToString() + "' AND EBD_EM_ENTITY_ID = @ClientId";

                        object[] clientParam = { txtClientId.Text.Trim() };
                        // Runs through gobjSqlLiteDB under the query key
                        // "frmSpreadOrderEntry_NRIBanks", not through the ExecuteReader used for
                        // the client type.
                        ldtbl = clsBALCommon.gobjSqlLiteDB.ExecuteReader("frmSpreadOrderEntry_NRIBanks", lstrsql, ref clientParam);

                        if (ldtbl != null && ldtbl.Rows.Count > 0)
                        {
                            foreach (DataRow dr in ldtbl.Rows)
                            {
                                lstrsql = string.Empty;
                                lstrBankCd = dr["EBD_BM_BANK_CODE"].ToString().Trim();

                                // For two organisation values only banks whose
                                // Bank_Hold_Release_Auth_Req entry is "N" are listed; for others
                                // every returned bank code is listed by its name in
                                // Bank_Name_Colcn.
                                if (((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "FENSANOR")))
                                {
                                    if (clsVariables.Bank_Hold_Release_Auth_Req[lstrBankCd] == "N")
                                    {
                                        cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[dr["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                    }
                                }
                                else
                                {
                                    cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[dr["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                }
                            }
                        }

                        // Like the account combo, the bank combo can be changed only when it holds
                        // two or more entries.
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
                            // Selecting the first bank raises the bank combo's
                            // SelectedIndexChanged, which starts the account lookup when
                            // cboBankName_SelectedIndexChanged is attached.
                            cboBankName.SelectedIndex = 0;
                        }

                    }
                    else if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                    {
                        lstrsql = "select distinct EDD_DP_CODE from entity_dp_details where EDD_RES_STATUS = '";

                        lintsettleType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                        lstrsql = lstrsql + lintsettleType.ToString() + "'";

                        ldtbl = clsBALCommon.gobjclsFunction.ExecuteReader(lstrsql);

                        if (ldtbl != null && ldtbl.Rows.Count > 0)
                        {
                            foreach (DataRow dr in ldtbl.Rows)
                            {
                                if (clsVariables.DP_Name_Colcn.ContainsKey(dr["EDD_DP_CODE"].ToString().Trim()))
                                {
                                }
                            }
                        }


                    }
                }

            }
            catch (Exception cboSettType_SelectedIndexChanged_Exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "frmOrderEntry", "cboSettType_SelectedIndexChanged", cboSettType_SelectedIndexChanged_Exception, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.RESPONSE);
            }

        }

        /// <summary>
        /// Reloads the transfer modes for buy orders from client, settlement type, bank and
        /// selected account. When several modes are offered the previous text is put back; with
        /// one, that mode is selected. Sell leaves the combo untouched.
        /// </summary>
        private void UpdateTransferMode()
        {
            try
            {
                if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                {
                    string lstrTransferMode = cboTransferMode.Text;
                    // SelectedValue is the unmasked account number bound in
                    // cboBankName_SelectedIndexChanged.
                    cboTransferMode.DataSource = clsFunctions.GetBankTransactionPriv(txtClientId.Text.Trim(), cboSettType.Text.Trim(), cboBankName.Text.Trim(), cboBankDetails.SelectedValue.ToString().Trim());
                    if (cboTransferMode.Items.Count > 1)
                    {
                        cboTransferMode.Text = lstrTransferMode;
                    }
                    else
                    {
                        cboTransferMode.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception UpdateTransferMode_Exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "frmSpreadOrderEntry", "UpdateTransferMode", UpdateTransferMode_Exception, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }

        /// <summary>
        /// Switches the six hold-related inputs on or off together.
        /// </summary>
        private void EnableDisableforUPI(bool value)
        {
            btnHold.Enabled = value;
            txtUpiId.Enabled = value;
            cboTransferMode.Enabled = value;
            cboBankDetails.Enabled = value;
            cboBankName.Enabled = value;
            txtClientId.Enabled = value;
        }

        /// <summary>
        /// Copies each progress message into the error label and re-enables the inputs once the
        /// request awaits a response or its payload is saved; other statuses leave the controls as
        /// they are.
        /// </summary>
        private void ApiRespProgress_ProgressChanged(object sender, clsConstantsEnums.ApiProgressModel e)
        {
            try
            {
                lblErrMsg.Text = e.Message;

                if ((e.Status == clsConstantsEnums.enumUpiStatus.RESPONSE_PENDING) || (e.Status == clsConstantsEnums.enumUpiStatus.PAYLOAD_SAVED))
                {
                    EnableDisableforUPI(true);
                }
            }
            catch (Exception ApiRespProgress_ProgressChanged_Exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "frmAdhocHoldRelease", "ApiRespProgress_ProgressChanged", ApiRespProgress_ProgressChanged_Exception, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }

        /// <summary>
        /// Opens at most one brokerage window, kept on the MDI form; clicks while it is open do
        /// nothing. The price comes from the market watch or, when that gives 0, from an LTP
        /// request.
        /// </summary>
        private void lnklblBrokDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if ((clsMain.gobjFrmMdi.gobjfrmBrokerageDetails == null) || (clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.IsDisposed == true))
                {
                    if ((string.IsNullOrEmpty(txtStkPrc.Text) || string.IsNullOrEmpty(txtQty1.Text) || string.IsNullOrEmpty(txtSecId.Text)))
                    {
                        lblErrMsg.Text = "Enter Symbol along with Price and Quantity.";
                        return;
                    }

                    // Convert.ToInt32 throws on a non-numeric quantity; the catch logs it and no
                    // window opens.
                    int lQty = Convert.ToInt32(txtQty1.Text);
                    string lProduct = cboProduct.Text;
                    string lExchange = cboExchange.Text;
                    string lBuySell = cboBuySell.Text;
                    string lSegment = cboInstrument.Text;
                    string lSecurity = txtSecId.Text;
                    string lExpiryDate = txtExpDt.Text;
                    string lOptType = cboOptType.Text;
                    string lStrikePrice = txtStkPrc.Text;

                    string strOrdType = "NL";
                    double lOrdPrice = 0;
                    double lltLTP = 0;
                    // Zero means no open market watch window gave a usable price for this
                    // security.
                    lltLTP = GetLptFromMktwatch();
                    if (lltLTP == 0)
                    {
                        // The reply's handler sets LTP and ltpRecieved; the wait keeps the message
                        // pump running and also ends after 20 s or when the form closes.
                        ltpRecieved = false;
                        GetLTP(lExchange, lSecurity, strOrdType);
                        DateTime ltpWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!ltpRecieved && DateTime.Now < ltpWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        if (!ltpRecieved)
                        {
                            if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in fetching LTP. Contact System Admin.";
                            return;
                        }
                        lOrdPrice = lsLTP;
                    }
                    else
                    {
                        lOrdPrice = lltLTP;
                    }
                    // Created only once a price is known, so a failed LTP wait leaves the slot as
                    // it was and a later click tries again.
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails = new TraderWorkstation.Forms.frmBrokerageDetails();

                    // Owned by this form and kept out of the taskbar.
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ShowInTaskbar = false;

                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.OrderPrice = lOrdPrice;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Product = lProduct;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Quantity = lQty;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.BuySell = lBuySell;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Segment = lSegment;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Security = lSecurity;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ExpiryDate = lExpiryDate;
                    // Option type and strike are passed only for OPTCUR and OPTIDX.
                    if ((lSegment == "OPTCUR") || (lSegment == "OPTIDX"))
                    {
                        clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.OptType = lOptType;
                        clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.StrikePrice = lStrikePrice;
                    }

                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Show();
                }
            }
            catch (Exception lnklblBrokDetail_LinkClicked_Exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmSpreadOrderEntry", "lnklblBrokDetail_LinkClicked", lnklblBrokDetail_LinkClicked_Exception, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }

        /// <summary>
        /// Reads the price from the open market watch windows. The key is exchange, segment code
        /// and security joined, e.g. "X", "D" and "ABC" give "XDABC"; dictM2MValuesMktWatch maps it
        /// to the row read from each window. The first window whose row matches security,
        /// instrument and exchange supplies the price, and 0 is returned if none does.
        /// </summary>
        private double GetLptFromMktwatch()
        {
            double lsLTP_local = 0;
            try
            {
                string lExchange = cboExchange.Text + clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] + txtSecId.Text;
                if (clsVariables.dictM2MValuesMktWatch.ContainsKey(lExchange) == true)
                {
                    foreach (KeyValuePair<string, Form> itr in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                    {
                        RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot lMWTemp = (((frmMarketWatch)(itr.Value)).mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[lExchange]));
                        if ((lMWTemp.SecurityName == txtSecId.Text) && (lMWTemp.InstrumentType == cboInstrument.Text) && (cboExchange.Text == lMWTemp.ExchID))
                        {
                            // While the session label reads Close the previous close is used;
                            // otherwise LTP is used, with previous close as the fallback when LTP
                            // is 0.
                            if (lblSession.Text == "Close")
                            {
                                lsLTP_local = lMWTemp.PreviousClose;
                            }
                            else
                            {
                                lsLTP_local = lMWTemp.LTP;
                            }
                            // Either way the first matching window ends the search.
                            if (lsLTP_local != 0)
                            {
                                break;
                            }
                            else
                            {
                                lsLTP_local = lMWTemp.PreviousClose;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception GetLptFromMktwatch_Exception)
            {
                // Errors are logged at LOW criticality and the price found so far, 0 unless set,
                // is returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "frmOrderEntry", "GetLptFromMktwatch", GetLptFromMktwatch_Exception, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);
            }
            return lsLTP_local;
        }
        /// <summary>
        /// Builds a one-security LTP request and sends it to the order server without waiting for
        /// the reply.
        /// </summary>
        private void GetLTP(string exchange, string securityID, string bookType)
        {
            try
            {
                byte[] bytes;
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ lReqLtp;
                lReqLtp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();


                // The structure is rebuilt from a zeroed buffer of its marshalled size, so any
                // field not set below is sent as zeros.
                lReqLtp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(lReqLtp)]);


                lReqLtp.IntReqHeader.SeqNo = 1000;
                // The message length is the structure's own marshalled size.
                lReqLtp.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(lReqLtp);
                lReqLtp.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                lReqLtp.IntReqHeader.UserTypeOrLogInfoType = System.Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Character fields are fixed width: exchange padded to 24, segment 1, security 12
                // and market type 5 characters; PadRight does not shorten longer values.
                lReqLtp.IntReqHeader.ExcgId = exchange.PadRight(24).ToCharArray();
                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(cboInstrument.Text))
                {
                    // Instruments without a segment entry fall back to segment "D".
                    lReqLtp.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text].PadRight(1).ToCharArray();
                }
                else
                {
                    lReqLtp.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                lReqLtp.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.ML_GET_LTP_SPREADINPUT;
                // One record, matching the single SecRequestInfo entry filled below.
                lReqLtp.NoOfRecords = 1;
                lReqLtp.SecRequestInfo[0].SecurityId = (securityID.PadRight(12).ToCharArray());
                lReqLtp.SecRequestInfo[0].MktType = "NL".PadRight(5).ToCharArray();
                // Twiddle is applied after every field is set and before serialization.
                lReqLtp.Twiddle();

                // The raw bytes of the structure are sent to the order server through the MDI
                // form.
                bytes = clsBALCommon.RawSerialize(lReqLtp);
                clsMain.gobjFrmMdi.SendDataToOrs(bytes);
            }
            catch (Exception exGetLTP)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "frmSpreadOrderEntry-GetLTP", "Exception", exGetLTP, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }


    }
}
