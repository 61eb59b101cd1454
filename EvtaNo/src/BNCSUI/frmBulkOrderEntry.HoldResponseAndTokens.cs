/*
 * Handles a bulk order entry form's replies to a hold request and a token request, and fills the
 * settlement, bank and depository choices for the current client. ProcessHoldRelResponse parses a
 * pipe-separated hold reply, sets the form's hold flags, stops the response timer and raises the
 * shared send/receive flag; tmrResp_Tick also stops that timer once a reply has been flagged.
 * Token replies arrive as raw bytes through a socket event that SubscribeEventsforToken and
 * UnSubscribeEventsforToken attach and detach, and ITS_Token_Received checks and stores them on
 * the UI thread. ShowSettlementType shows the settlement list for one client type, and changing
 * that list reloads the bank or depository names.
 */
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        /// <summary>
        /// Turns the servlet's hold reply into form state. Four outcomes are handled: empty reply,
        /// malformed reply, proxy HTML page, and a parsed success or failure flag. Each one raises
        /// gbBulkOrderSendRecv before returning, and all but success disable tmrResp and reset its
        /// interval to 30000. The log built in sbLog is written only if an exception reaches the
        /// catch block.
        /// </summary>
        public void ProcessHoldRelResponse(string lresponse)
        {
            lblMsg.Text = string.Empty;
            string strresponse = string.Empty;
            string est_LastError = string.Empty;
            StringBuilder sbLog = new StringBuilder();
            // The timestamp has seven fractional-second digits so that log entries for closely
            // spaced replies can still be ordered.
            sbLog.AppendLine("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
            sbLog.AppendLine("Response from ITS: " + lresponse);
            try
            {
                if (lresponse != string.Empty)
                {
                    string[] strHoldResponse;
                    char[] spliter = { '|' };
                    string[] strspliterr = null;
                    // A limit of 3 keeps any further pipes inside the last element. For example,
                    // "X|F|E01|Bad qty" splits into "X", "F" and "E01|Bad qty", which the failure
                    // branch below splits again.
                    strHoldResponse = lresponse.Split(spliter, 3);
                    // With fewer than three parts, indexes 1 and 2 do not exist. Returning here
                    // keeps the reads of strHoldResponse[1] and [2] from going out of range.
                    if (strHoldResponse.Length <= 2)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Response is not Proper from ITS Servlet.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        sbLog.AppendLine("1. Hold failed...Response not proper from ITS.");
                        isResFromITS = false;
                        tmrResp.Enabled = false;
                        tmrResp.Interval = 30000;
                        isHoldAlreadyPlaced = false;
                        updateDBifError("Response is not Proper from ITS Servlet.", mssegment);
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        return;
                    }
                    // When the first field is at least six characters long, its first six
                    // characters are compared case-insensitively with an HTML opening tag. A proxy
                    // that blocks the request returns a page rather than the pipe-separated reply.
                    if (strHoldResponse[0].Length > 5)
                    {
                        if (strHoldResponse[0].ToString().Trim().Substring(0, 6).ToLower() == "<html>")
                        {/*if proxy denies connectuin*/
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server," + "Please contact your network (LAN) administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            sbLog.AppendLine("1. Hold failed...Proxy denied connection.");
                            isResFromITS = false;
                            tmrResp.Enabled = false;
                            tmrResp.Interval = 30000;
                            isHoldAlreadyPlaced = false;
                            updateDBifError("Proxy has denied connection to the ITS web server", mssegment);
                            clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                            return;
                        }
                    }
                    string rMsgSuccessOrFail = strHoldResponse[1].ToString().Trim();
                    est_LastError = strHoldResponse[2].ToString().Trim();
                    // Only an exact "S" in the second field counts as success, after upper-casing
                    // but without trimming, so "s" matches and " S" does not. Success leaves
                    // tmrResp running and does not call updateDBifError.
                    if (strHoldResponse[1].ToString().ToUpper() == "S")
                    {
                        isHoldAlreadyPlaced = true;
                        isHoldSuccess = true;
                        sbLog.AppendLine("Hold is successful.");
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        return;
                    }
                    else
                    {
                        // An error text that still holds a pipe has two parts. They are shown
                        // first as "first - second", and the unsplit text is then shown again by
                        // the next message box.
                        if (est_LastError.Contains("|"))
                        {
                            strspliterr = est_LastError.Split(spliter, 2);
                            isHoldAlreadyPlaced = false;
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strspliterr[0] + " - " + strspliterr[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // The failure path resets the flags and stops the timer the same way as
                        // the malformed cases. Unlike them, it does not record the error through
                        // updateDBifError.
                        isHoldAlreadyPlaced = false;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(est_LastError, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        isResFromITS = false;
                        tmrResp.Enabled = false;
                        tmrResp.Interval = 30000;
                        isHoldSuccess = false;
                        sbLog.AppendLine("Hold is already placed.");
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        return;
                    }

                }
                else
                {
                    // Reached only when the reply is exactly empty. This is the only outcome that
                    // also re-enables btnHold, so the user can send the hold again.
                    isHoldAlreadyPlaced = false;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    sbLog.AppendLine("1. Hold failed");
                    isResFromITS = false;
                    tmrResp.Enabled = false;
                    tmrResp.Interval = 30000;
                    btnHold.Enabled = true;
                    updateDBifError("There is some problem in interfacing with the ITS Servlet.", mssegment);
                    isHoldSuccess = false;
                    clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATABASE, "frmBulkOrderEntry", "ProcessHoldRelResponse", ex, sbLog.ToString(), clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.OPERATIONAL);
            }
        }
        /// <summary>
        /// Does its work only when isResFromITS is set. It then disables the timer and clears the
        /// flag, so later ticks do nothing until another part of the form sets the flag again. The
        /// side check picks the bank name for "Buy" and the depository name for "Sell".
        /// </summary>
        private void tmrResp_Tick(object sender, EventArgs e)
        {
            try
            {
                string lMessage = string.Empty;
                if (isResFromITS == true)
                {
                    if (msbuysell == "Buy")
                        lMessage = cboBankName.Text;
                    else if (msbuysell == "Sell")
                        lMessage = cboDpName.Text;
                    tmrResp.Enabled = false;
                    isResFromITS = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmBulkOrderEntry", "tmrResp_Tick", ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.OPERATIONAL);
            }
        }
        /// <summary>
        /// Detaches ITS_Token_Received from the socket's token-response event. Calls should be
        /// paired with SubscribeEventsforToken, because each extra subscription adds another
        /// invocation of the handler per reply.
        /// </summary>
        private void UnSubscribeEventsforToken()
        {

            try
            {
                if (mobjSocket != null)
                {
                    mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmBulkOrderEntry", "UnSubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.OPERATIONAL);
            }
        }
        /// <summary>
        /// Attaches ITS_Token_Received to the socket's token-response event, only when mobjSocket
        /// exists. Subscribing twice without unsubscribing makes every token reply run the handler
        /// twice.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (mobjSocket != null)
                {
                    mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmBulkOrderEntry", "SubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.OPERATIONAL);
            }
        }
        /// <summary>
        /// Handles a raw token reply from the socket layer. Replies whose header sequence number
        /// differs from OrderSequenceNo are ignored without any message. In all three handled
        /// branches tokenRecieved is set, so it only means a matching reply came back.
        /// RandomTokenGen is updated only when the error id is zero and the client ids match.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string lMessage = string.Empty;

            string sClientId = string.Empty;
            try
            {
                // Socket callbacks can arrive on a worker thread, while lblMsg and other controls
                // belong to the UI thread. BeginInvoke queues this same method on the UI thread
                // with the same bytes and returns without waiting.
                if (this.InvokeRequired == true)
                {
                    this.BeginInvoke(new ORSResp(ITS_Token_Received), new object[] { data });
                    return;
                }

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP lRandomTokenResponse = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                // The bytes are mapped onto the reply structure starting at offset 0, and Twiddle
                // is called before any field is read.
                lRandomTokenResponse = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, lRandomTokenResponse.GetType());
                lRandomTokenResponse.Twiddle();
                if (lRandomTokenResponse.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (lRandomTokenResponse.RespHeader.ErrorId == 0)
                    {
                        // Operator users of the type checked here are matched against the global
                        // client id, and all other users against the form's msclient.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            sClientId = clsVariables.gstrClientId;
                        }
                        else
                        {
                            sClientId = msclient;
                        }
                        // ClientId is a char array, so it is turned into a string and trimmed
                        // before the comparison. A mismatch still ends the wait but keeps the
                        // previous token.
                        if (new string(lRandomTokenResponse.ClientId).Trim() == sClientId)
                        {
                            lblMsg.Text = "";
                            tokenRecieved = true;
                            RandomTokenGen = lRandomTokenResponse.Token;
                        }
                        else
                        {
                            lblMsg.Text = "Problem in token generation.Contact system admin.";
                            lblMsg.Visible = true;
                            tokenRecieved = true;
                        }
                    }
                    else
                    {
                        lblMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        lblMsg.Visible = true;
                        tokenRecieved = true;
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmBulkOrderEntry", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.OPERATIONAL);
            }
        }
        /// <summary>
        /// Decides whether the settlement type controls appear for msclient. Nothing happens for an
        /// empty client id, and an empty client type is only logged. Client type "NR" fills
        /// cboSettType through ShowClientSettlementType. Any other type is only logged and leaves
        /// the controls as they are.
        /// </summary>
        private void ShowSettlementType()
        {
            string error = string.Empty;
            string cltype = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(msclient))
                {
                    cltype = clsBALCommon.gobjclsFunction.GetClientType(msclient.Trim());
                    if (string.IsNullOrEmpty(cltype))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATABASE, "frmBulkOrderEntry:ShowSettlementType", "There is some problem with client settlement type for client id: " + msclient.Trim());
                        return;
                    }
                    else if ("NR".Equals(cltype))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATABASE, "frmBulkOrderEntry:ShowSettlementType", "Client is NRI for client id: " + msclient.Trim());
                        // cboSettType is passed by ref so the shared function can fill its items.
                        // It returns an empty string on success, "NONNRI" to hide the controls, or
                        // other text that is shown to the user.
                        error = clsBALCommon.gobjclsFunction.ShowClientSettlementType(ref cboSettType, msclient.Trim(), msbuysell.Trim(), msproduct.Trim(), msinstrument.Trim(), msexchang.Trim());
                        if (error == string.Empty && cboSettType.Items.Count > 0)
                        {
                            cboSettType.Visible = true;
                            lblSettType.Visible = true;
                            cboSettType.Enabled = true;
                            // Bank and depository choices are disabled while a settlement type is
                            // offered. cboSettType_SelectedIndexChanged refills them and enables
                            // them when more than one entry exists.
                            cboBankName.Enabled = false;
                            cboDpName.Enabled = false;
                            // The saved settlement type is preselected only if it is already one
                            // of the loaded items, so an unknown value leaves the default
                            // selection.
                            if (cboSettType.Items.Contains(mssettlementtype))
                            {
                                cboSettType.SelectedValue = mssettlementtype;
                            }
                        }
                        else if (error == "NONNRI")
                        {
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                            cboSettType.Enabled = false;
                        }
                        else
                        {
                            lblMsg.Text = string.Empty;
                            lblMsg.Text = error;
                            lblMsg.Visible = true;
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATABASE, "frmBulkOrderEntry:ShowSettlementType", "Client is NON NRI for client id: " + msclient.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATABASE, "frmBulkOrderEntry", "ShowSettlementType", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.OPERATIONAL);
            }
        }
        /// <summary>
        /// Rebuilds the bank list for buys or the depository list for sells, based on the selected
        /// settlement type. Both lists and the bank details binding are cleared first, even when
        /// the client check below fails, so stale entries never remain.
        /// </summary>
        private void cboSettType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblMsg.Text = string.Empty;
            try
            {
                string strsql;
                string strBankCode = string.Empty;
                DataTable dt = new DataTable();
                cboBankName.Items.Clear();
                cboDpName.Items.Clear();
                cboBankDetails.DataSource = null;

                if (cboSettType.Items.Count > 0)
                {
                    cboSettType.Enabled = true;
                }
                // Single quotes are doubled because the id is placed inside a quoted SQL literal.
                // A null msclient becomes an empty id, which matches no rows.
                string strClientId = (msclient ?? string.Empty).Replace("'", "''");
                // UNION searches both client master tables and drops duplicate types, so a client
                // found in either table yields a row.
                dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + strClientId + "' UNION SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + strClientId + "'");
                // The lists are filled only when the first returned type is "NRI", in any case,
                // and cboSettType is enabled.
                if (dt != null && dt.Rows.Count > 0 && "NRI".Equals(dt.Rows[0][0].ToString().ToUpper()) && cboSettType.Enabled)
                {
                    if (msbuysell.ToUpper() == "Buy".ToUpper())
                    {
                        // GetSettlementType maps the displayed settlement text to the residential
                        // status value stored for each bank.
                        strsql = "select distinct EBD_BM_BANK_CODE from entity_bank_details where EBD_RES_STATUS = '" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()) + "'";
                        dt = clsBALCommon.gobjclsFunction.ExecuteReader(strsql);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                strBankCode = string.Empty;
                                strBankCode = row["EBD_BM_BANK_CODE"].ToString().Trim();
                                // For the organisation setting compared here, a bank is listed
                                // only when its hold-release authorisation entry is "N". For any
                                // other organisation, every bank code returned is listed by name.
                                if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    if (clsVariables.Bank_Hold_Release_Auth_Req[strBankCode] == "N")
                                    {
                                        cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[row["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                    }
                                }
                                else
                                {
                                    cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[row["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                }
                            }
                        }

                        // The list is enabled only when there is a real choice. For example, 0
                        // names means disabled with no selection, 1 name means selected but
                        // disabled, and 3 names means enabled with the first one selected.
                        if (cboBankName.Items.Count > 1)
                        { cboBankName.Enabled = true; }
                        else
                        { cboBankName.Enabled = false; }
                        if (cboBankName.Items.Count > 0)
                        { cboBankName.SelectedIndex = 0; }
                    }
                    else if (msbuysell.ToUpper() == "Sell".ToUpper())
                    {
                        strsql = "select distinct EDD_DP_CODE from entity_dp_details where EDD_RES_STATUS = '" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()) + "'";
                        dt = clsBALCommon.gobjclsFunction.ExecuteReader(strsql);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                // Depository codes missing from DP_Name_Colcn are skipped rather
                                // than looked up.
                                if (clsVariables.DP_Name_Colcn.ContainsKey(row["EDD_DP_CODE"].ToString().Trim()))
                                {
                                    cboDpName.Items.Add(clsVariables.DP_Name_Colcn[row["EDD_DP_CODE"].ToString().Trim()].Trim());
                                }
                            }
                        }
                        // Same rule as the bank list: the list is enabled only with two or more
                        // names, and the first name is selected whenever at least one exists.
                        if (cboDpName.Items.Count > 1)
                        { cboDpName.Enabled = true; }
                        else
                        { cboDpName.Enabled = false; }
                        if (cboDpName.Items.Count > 0)
                        { cboDpName.SelectedIndex = 0; }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DATABASE, "frmBulkOrderEntry", "cboSettType_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.OPERATIONAL);
            }
        }
    }
}
