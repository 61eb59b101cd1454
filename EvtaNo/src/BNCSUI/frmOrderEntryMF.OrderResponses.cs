/*
 * Handles the replies that come back from the order socket for this mutual-fund order entry form,
 * and a few input events on the client id box. Each socket handler takes raw bytes, moves itself
 * onto the UI thread, turns the bytes into a response structure, calls Twiddle on it, and acts
 * only when the header sequence number equals OrderSequenceNo, so replies to other requests are
 * ignored. A successful confirmation, plain or offline, closes the order entry form held by the
 * MDI parent, clears the loaded flags in clsVariables and may refresh the pending orders form. An
 * error reply keeps the form open, shows the reason, may offer a hold with bank or DP choices, and
 * re-enables the order buttons. The token reply only stores the token and sets tokenRecieved, and
 * that handler is attached and detached by the two token subscription methods.
 */
using System;
using System.Windows.Forms;
using System.Data;
using RaldeVia.MiraVex;
using System.Diagnostics;


using System.Security.Cryptography;



using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Text.RegularExpressions;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : Form
    {

        #region "Events"
        /// <summary>
        /// Opens the client selection list from the keyboard by reusing the double-click handler,
        /// so keyboard and mouse behave the same.
        /// </summary>
        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrMsg.Text = string.Empty;

            try
            {
                // A new frmSelectList replaces the one held by the MDI parent on every key press,
                // even for keys that open nothing, and its items are cleared. Setting the owner
                // keeps it above the parent window.
                clsMain.gobjFrmMdi.gobjfrmSelectList = new frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelectList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelectList.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSelectList.itmClear();

                // Shift+F7 and the Down arrow both lead to the same double-click handler. The
                // KeyEventArgs is passed on as its EventArgs.
                if (e.Shift && e.KeyCode == Keys.F7)
                {
                    this.txtClientId_DoubleClick(sender, e);
                }
                if (e.KeyCode == Keys.Down)
                {
                    this.txtClientId_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failing key press never escapes the
                // form.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF", "txtClientId_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Only the typed character is tested. The class admits letters, digits, backspace and also
        /// the literal '&amp;' character. Anything else, such as a space or other punctuation, is
        /// swallowed by setting Handled to true.
        /// </summary>
        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;

            //Only Digits 0-9 & Alphabetes 'a-z'/'A-Z' & BackSpace allow.
            if (Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]"))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Handles the reply to a random-token request. It sets tokenRecieved on every reply that
        /// matches the sequence, but it stores RandomTokenGen only when the reply's client id
        /// matches the expected one.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strMessageBody = string.Empty, strClientId = string.Empty;
            
            try
            {
                // BeginInvoke queues the call on the UI thread and returns at once, unlike the
                // other handlers here, which block with Invoke.
                if(this.InvokeRequired){
                    this.BeginInvoke(new DelegateCrosThreading(ITS_Token_Received),new object[] {data});
                    return;
                }
                
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP objOrderResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                    // The structure is read starting at offset 0 of the received bytes.
                    objOrderResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, objOrderResp.GetType());

                    objOrderResp.Twiddle();

                    // A reply whose sequence number differs from OrderSequenceNo is dropped
                    // entirely, so tokenRecieved keeps its previous value.
                    if (objOrderResp.RespHeader.SeqNo == OrderSequenceNo)
                    {
                        if (objOrderResp.RespHeader.ErrorId == 0)
                        {
                            // The client id to check against depends on the user type: the global
                            // client id for that operator type, otherwise the text box contents.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                strClientId = clsVariables.gstrClientId;
                            }
                            else
                            {
                                strClientId = txtClientId.Text.Trim();
                            }
                            // ClientId is a char array; turning it into a string and trimming
                            // drops the padding before the comparison.
                            if (new string(objOrderResp.ClientId).Trim() == strClientId)
                            {
                                lblErrMsg.Text = "";
                                // tokenRecieved is set on this path and on both failure paths, so
                                // it only says a reply came. Success is shown by RandomTokenGen
                                // having been set and lblErrMsg being empty.
                                tokenRecieved = true;
                                RandomTokenGen = objOrderResp.Token;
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }

        }

        /// <summary>
        /// Stores the client id as it is when the box is checked. Later edits to txtClientId are
        /// not copied until the box is checked again.
        /// </summary>
        private void chkRetain_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRetain.Checked == true)
            {
                clsVariables.gsRetainedClient = txtClientId.Text.Trim();
            }
            else
            {
                clsVariables.gsRetainedClient = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Handles the confirmation for an order sent through the internal socket. On a matching
        /// sequence with ErrorId 0 it closes and releases the global order entry form.
        /// </summary>
        public void mobjMatrixSock_OnInternalOrderConfReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the socket thread until the UI-thread call finishes.
                    this.Invoke(new DelegateCrosThreading(mobjMatrixSock_OnInternalOrderConfReceived), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY objOrderResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY();
                objOrderResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, objOrderResp.GetType());
                objOrderResp.Twiddle();

                // A reply for another sequence number leaves the form disabled and the unload
                // timer running.
                if (objOrderResp.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    // Stopping tmrOrderUnload and re-enabling the form happen for any matching
                    // reply, including a non-zero ErrorId. In that case nothing else changes, and
                    // the purchase and cancel buttons keep their state.
                    tmrOrderUnload.Enabled = false;
                    // The global instance in the MDI parent is used here rather than this, so that
                    // reference must be set while an order is pending.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Enabled = true;

                    if (objOrderResp.IntRespHeader.ErrorId == 0)
                    {
                        btnPurcRdm.Enabled = true;
                        btnCancel.Enabled = true;

                        this.Cursor = Cursors.Default;
                        lblErrMsg.Text = string.Empty;
                        // Closing the form and then setting the MDI reference to null, together
                        // with clearing both loaded flags, marks that no order entry form is open.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                        clsVariables.isOrderEntryLoaded = false;
                        clsVariables.isOrderEntryLoadedFromPendingOrders = false;

                        // The pending orders list is refreshed only when gnOrderType is not 2 and
                        // that form is open.
                        if (clsVariables.gnOrderType != 2 && clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.RefreshButton();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF", "OnInternalOrderConfReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Handles an error reply for the pending order. A message starting with "P|" or "R|"
        /// carries a shortfall amount and may offer a hold. Any other message is shown as it is. In
        /// every matching case the failure is broadcast and the form is made usable again.
        /// </summary>
        public void mobjMatrixSock_OnInternalErrorReceived(byte[] data)
        {
            string strErrMsg = string.Empty;
            // active records whether the hold button was offered, and this decides where focus
            // goes at the end.
            bool active = false;

            try
            {
                if (this.InvokeRequired)
                {
                    // This uses the ORSResp delegate type for the re-invoke, unlike the
                    // DelegateCrosThreading used by the other handlers.
                    this.Invoke(new ORSResp(mobjMatrixSock_OnInternalErrorReceived), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND objOrderResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                objOrderResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, objOrderResp.GetType());
                objOrderResp.Twiddle();

                if (objOrderResp.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    tmrOrderUnload.Enabled = false;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Enabled = true;

                    // The message is trimmed and upper-cased before the prefix test, so " p|2500"
                    // also matches. A message shorter than two characters makes Substring throw;
                    // the catch below logs it and the rest of the handler is skipped.
                    if (objOrderResp.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "P|")
                    {
                        // Everything after the prefix is parsed as a double, for example
                        // "P|2500.50" gives gdFundsQty 2500.5 and the label "Funds Insufficient By
                        // Rs. 2500.5". Text that does not parse throws, and the exception is
                        // logged.
                        clsVariables.gdFundsQty = Convert.ToDouble(objOrderResp.ErrorMessage.Trim().ToUpper().Substring(2));
                        lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty.ToString();
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            // For this operator type the hold is offered only when gbBankHold is
                            // set. No bank selection controls are shown.
                            if (clsVariables.gbBankHold == true)
                            {
                                cmdHold.Visible = true;
                                cmdHold.Enabled = true;
                                cmdHold.Focus();
                                active = true;

                                // For two specific organisation values the password label and box
                                // are also enabled, so the hold can be confirmed with a password.
                                if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "FENSANOR"))
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                }
                            }
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            // For user type 'T' the hold also shows the bank name and details
                            // combos, and then fills them for the client.
                            if (clsVariables.gbBankHold == true)
                            {
                                cmdHold.Visible = true;
                                cmdHold.Enabled = true;
                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                cboBankName.Enabled = true;
                                lblBankDetails.Visible = true;
                                cboBankDetails.Visible = true;
                                cboBankDetails.Enabled = true;
                                cmdHold.Focus();
                                active = true;

                                DataTable dtClientBank = new DataTable();
                                DataTable dtClientDp = new DataTable();
                                // The client id is put straight into the SQL text, with single
                                // quotes doubled so a quote in the id stays inside the string
                                // literal.
                                dtClientBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS " +
                                                                                     "WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                dtClientDp = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS " +
                                                                                    "WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                // && binds tighter than ||, so an empty bank table or an empty DP
                                // table is enough. For example, three bank rows and zero DP rows
                                // still send the socket request. A null table counts as not empty.
                                if (dtClientBank != null && dtClientBank.Rows.Count == 0 || dtClientDp != null && dtClientDp.Rows.Count == 0)
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                    // Missing local rows are requested over the socket; otherwise
                                    // the combos are filled from the rows already in the database.
                                    Populate_BankDp_Details_tcp();
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                    PopulateClientBankDPDetails();
                                }
                                // The shortage text is written again after the populate call, so
                                // it is what remains on the label.
                                lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty.ToString();
                            }
                        }
                    }
                    else if (objOrderResp.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "R|")
                    {
                        // Same parsing as the "P|" branch, but the number is a unit shortfall, for
                        // example "R|12" gives "Units Insufficient By 12".
                        clsVariables.gdFundsQty = Convert.ToDouble(objOrderResp.ErrorMessage.Trim().ToUpper().Substring(2));
                        lblErrMsg.Text = "Units Insufficient By " + clsVariables.gdFundsQty.ToString();
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            // For units the hold depends on gbDpHold instead of gbBankHold.
                            if (clsVariables.gbDpHold == true)
                            {
                                cmdHold.Visible = true;
                                cmdHold.Enabled = true;
                                cmdHold.Focus();
                                active = true;
                                if ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "FENSANOR"))
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                }
                            }
                            // Physical mode hides and disables the hold button even if it was just
                            // offered, but active stays true, so focus still goes to the hold path
                            // below.
                            if (rdoPhysical.Checked == true)
                            {
                                cmdHold.Visible = false;
                                cmdHold.Enabled = false;
                            }
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            // User type 'T' with a DP hold shows the DP name and details combos
                            // and fills bank and DP data, using the same empty-table rule as the
                            // funds branch.
                            if (clsVariables.gbDpHold == true)
                            {
                                cmdHold.Visible = true;
                                cmdHold.Enabled = true;
                                lblDPName.Visible = true;
                                cboDPName.Visible = true;
                                cboDPName.Enabled = true;
                                lblDPDetails.Visible = true;
                                cboDPDetails.Visible = true;
                                cboDPDetails.Enabled = true;
                                cmdHold.Focus();
                                active = true;

                                DataTable dtClientBank = new DataTable();
                                DataTable dtClientdp = new DataTable();
                                dtClientBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS " +
                                                                                     "WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                dtClientdp = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS " +
                                                                                    "WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                if (dtClientBank != null && dtClientBank.Rows.Count == 0 || dtClientdp != null && dtClientdp.Rows.Count == 0)
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                    Populate_BankDp_Details_tcp();
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                    PopulateClientBankDPDetails();
                                }
                                // The label is written again after the populate call, so this text
                                // is what remains shown.
                                lblErrMsg.Text = "Units Insufficient By Rs. " + clsVariables.gdFundsQty.ToString();
                            }
                            // For this user type, physical mode hides the DP name and details
                            // controls; otherwise they stay shown while a DP hold is offered. The
                            // hold button is shown unless physical mode is checked.
                            if (rdoPhysical.Checked == true)
                            {
                                cmdHold.Visible = false;
                                cmdHold.Enabled = false;

                                lblDPName.Visible = false;
                                lblDPName.Enabled = false;
                                cboDPName.Visible = false;
                                cboDPName.Enabled = false;
                                lblDPDetails.Visible = false;
                                lblDPDetails.Enabled = false;
                                cboDPDetails.Visible = false;
                                cboDPDetails.Enabled = false;
                            }
                            else
                            {
                                cmdHold.Visible = true;
                                cmdHold.Enabled = true;

                                lblDPName.Visible = clsVariables.gbDpHold;
                                lblDPName.Enabled = clsVariables.gbDpHold;
                                cboDPName.Visible = clsVariables.gbDpHold;
                                cboDPName.Enabled = clsVariables.gbDpHold;
                                lblDPDetails.Visible = clsVariables.gbDpHold;
                                lblDPDetails.Enabled = clsVariables.gbDpHold;
                                cboDPDetails.Visible = clsVariables.gbDpHold;
                                cboDPDetails.Enabled = clsVariables.gbDpHold;
                            }

                        }
                    }
                    else
                    {
                        // Any message without a known prefix is shown unchanged, and no hold is
                        // offered.
                        lblErrMsg.Text = objOrderResp.ErrorMessage.ToString().Trim();
                    }
                    string strMsgCode, strExchCode, strClientId, strSchId, PurRdm;

                    // The exchange code taken from the header is replaced a few lines down by the
                    // exchange combo's text, so the broadcast shows the combo value.
                    strMsgCode = objOrderResp.IntRespHeader.MsgCode.ToString();
                    strExchCode = objOrderResp.IntRespHeader.Segment.ToString();

                    // Client, exchange, scheme and purchase/redeem text are read from the global
                    // form instance, not from this.
                    strClientId = clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text.Trim();
                    strExchCode = clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboExch.Text.Trim();
                    strSchId = clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Text.Trim();
                    PurRdm = " for " + clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Text.Trim();

                    // For example: " ORDER NOT SENT : Exchange : X SchemeID : 101 for P for
                    // Client: C1 Reason : Funds Insufficient By Rs. 2500.5". The reason is
                    // whatever the label holds after the branches above.
                    strErrMsg = " ORDER NOT SENT : Exchange : " + strExchCode + " SchemeID : " + strSchId + PurRdm + " for Client: " + strClientId + " Reason : " + lblErrMsg.Text.Trim().ToString();

                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strErrMsg);

                    // The order buttons are re-enabled for every matching error reply, so the user
                    // can correct the order and send it again.
                    btnPurcRdm.Enabled = true;
                    btnCancel.Enabled = true;
                    // When gnOrderType is 2 the bank and DP combos, amount and remarks are also
                    // re-enabled.
                    if (clsVariables.gnOrderType == 2)
                    {
                        cboBankDetails.Enabled = true;
                        cboBankName.Enabled = true;
                        cboDPDetails.Enabled = true;
                        cboDPName.Enabled = true;

                        txtAmt.Enabled = true;
                        txtRemarks.Enabled = true;
                    }
                    // With no hold offered, focus is set twice; the last call wins, so txtQty ends
                    // up focused.
                    if (active == false)
                    {
                        txtAmt.Focus();
                        txtQty.Focus();
                    }
                    else
                    {
                        // With a hold offered, focus goes to the hold button. When gbPublicChk is
                        // set for either of the two organisation values, it moves on to the
                        // password box.
                        cmdHold.Focus();
                        if (clsVariables.gbPublicChk == true)
                        {
                            if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                txtPassword.Focus();
                            }
                        }

                    }

                    // The cursor is reset only for matching replies. Replies for other sequences
                    // leave it as it was.
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF", "OnInternalErrorReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Subscribe token generation response event
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    // Each call adds another subscription, so calling this twice without
                    // unsubscribing runs ITS_Token_Received twice per reply.
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF", "SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Unsubscribe token generation response event
        /// </summary>
        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    // A new delegate instance still removes the earlier one, because delegates
                    // compare equal by target and method.
                    mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF", "UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        private void lblMinUnits_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the reply to an off-market order entry. On success it broadcasts the internal
        /// order number, closes the global order entry form and refreshes pending orders.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_RSP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the socket thread until the UI-thread call finishes.
                    this.Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_RSP_Received), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY objOrderResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY();
                objOrderResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, objOrderResp.GetType());
                objOrderResp.Twiddle();
                // Replies whose segment is not 'M' are ignored before the sequence check, so the
                // timer and form state stay as they are.
                if (objOrderResp.IntRespHeader.Segment != 'M') return;

                if (objOrderResp.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    tmrOrderUnload.Enabled = false;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Enabled = true;

                    // A non-zero ErrorId only stops the timer and re-enables the form; the error
                    // itself is left to the error handler.
                    if (objOrderResp.IntRespHeader.ErrorId == 0)
                    {
                        this.Cursor = Cursors.Default;
                        lblErrMsg.Text = string.Empty;
                        // ExcgId and ClientId go through getString before they are joined into the
                        // broadcast text, together with OrderNum.
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET MF ORDER ENTRY ON  " + clsBALCommon.gobjclsFunction.getString(objOrderResp.IntRespHeader.ExcgId) + ". Internal Order No : " + objOrderResp.OrderNum.ToString() + " for Client: " + clsBALCommon.gobjclsFunction.getString(objOrderResp.ClientId));

                        // Close is called only if the form is still referenced, but the reference
                        // and both flags are cleared either way.
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                        clsVariables.isOrderEntryLoaded = false;
                        clsVariables.isOrderEntryLoadedFromPendingOrders = false;

                        // Unlike the internal confirmation, the pending orders refresh here does
                        // not depend on gnOrderType.
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.RefreshButton();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF", "mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Handles the reply to an off-market order modification. It follows the same flow as the
        /// entry handler above, and only the broadcast text differs.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MF_OFFLINE_MODIFY_ORDER_RSP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_MF_OFFLINE_MODIFY_ORDER_RSP_Received), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY objOrderResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY();
                objOrderResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, objOrderResp.GetType());
                objOrderResp.Twiddle();
                // Only segment 'M' replies are handled. Others return before any state changes.
                if (objOrderResp.IntRespHeader.Segment != 'M') return;

                if (objOrderResp.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    tmrOrderUnload.Enabled = false;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Enabled = true;

                    if (objOrderResp.IntRespHeader.ErrorId == 0)
                    {
                        this.Cursor = Cursors.Default;
                        lblErrMsg.Text = string.Empty;
                        // The broadcast names the modification with the internal order number and
                        // client from the reply.
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET MF ORDER MODIFICATION ON  " + clsBALCommon.gobjclsFunction.getString(objOrderResp.IntRespHeader.ExcgId) + ". Internal Order No : " + objOrderResp.OrderNum.ToString() + " for Client: " + clsBALCommon.gobjclsFunction.getString(objOrderResp.ClientId));

                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                        }
                        // Nulling the reference and clearing the flags happens even when the form
                        // was already gone, so the global state always ends up showing no open
                        // order entry form.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                        clsVariables.isOrderEntryLoaded = false;
                        clsVariables.isOrderEntryLoadedFromPendingOrders = false;

                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.RefreshButton();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmOrderEntryMF", "mobjSocketLayer_TC_INT_MF_OFFLINE_MODIFY_ORDER_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

    }
}
