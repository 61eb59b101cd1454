/*
 * Handles the depository and bank part of the SIP/SWP order form, and the hold request that the
 * hold button sends. Selecting demat fills a DP-account combo from local account data. If the
 * client has no bank rows or no DP rows, it instead sends bank and depository account requests to
 * the order server. The hold button looks up the product type, bank code, account and customer id,
 * checks hold eligibility and, on some routes, first waits for a random token that arrives through
 * a socket event. It then calls the online hold service synchronously. The token handshake depends
 * on OrderSequenceNo, tokenRecieved and RandomTokenGen, which cmdHold_Click and ITS_Token_Received
 * share.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

#endregion Using Directives

namespace EvtaNo.BNCSUI
{
    
    /// <summary>
    /// frmMFSIPSWPOrderEntry
    /// </summary>
    public partial class frmMFSIPSWPOrderEntry : System.Windows.Forms.Form
    {

        /// <summary>
        /// Runs on every check change of the demat radio. Turning it on hides the folio and UCC
        /// controls, shows the DP combo read-only and chooses where its data comes from. Turning it
        /// off only hides the DP combo.
        /// </summary>
        private void rdoDemat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoDemat.Checked)
                {
                    // Unchecks the physical option so that the two options are never shown
                    // selected together.
                    rdoPhysical.Checked = false;

                    cboFolio.Enabled = false;
                    lblFolio.Visible = false;
                    lblUCC.Visible = false;
                    lblUCC.Enabled = false;
                    cboUCC.Visible = false;
                    cboUCC.Enabled = false;

                    // The DP combo is visible but disabled, so the user sees the chosen account
                    // but cannot change it here.
                    cboDpPhysical.Enabled = false;
                    cboDpPhysical.Visible = true;
                    lblDpPhysical.Visible = true;

                    // Bug ID 162415 - Avoid binding data source again and again to combo-box
                    cboDpPhysical.DataSource = null;

                    DataTable dtDBBank = new DataTable();
                    DataTable dtDBDp = new DataTable();

                    // Both lookups embed the client id with single quotes doubled, so O'Neil
                    // becomes O''Neil inside the literal; only the row counts of these results are
                    // used below.
                    dtDBBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'");
                    dtDBDp = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'");

                    // Bug ID 163983 
                    if ((dtDBBank != null && dtDBBank.Rows.Count == 0) || (dtDBDp != null && dtDBDp.Rows.Count == 0))
                    {
                        // If either table is empty, a fresh request goes to the order server. A
                        // null result does not count as empty, so with one null table and the
                        // other holding rows the database path below is taken.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSIPSWPOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + this.txtClientId.Text.Trim());
                        Populate_BankDp_Details_tcp();
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSIPSWPOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + this.txtClientId.Text.Trim());
                        // Both tables have rows, so the DP list is built from stored account data
                        // without a network round trip.
                        PopulatePhysicalDPDetails();
                    }
                }
                else
                {
                    // Leaving demat hides and disables the DP combo and its label; the folio and
                    // UCC controls are not shown again here.
                    cboDpPhysical.Enabled = false;
                    cboDpPhysical.Visible = false;
                    lblDpPhysical.Visible = false;
                }
            }
            catch (Exception ex)
            {

            }
        }

        public void Populate_BankDp_Details_tcp()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateBankDpDetails(this.PopulatePhysicalDPDetails));
                return;
            }

            System.String lstrClientId = txtClientId.Text.Trim();

            try
            {
                // A blank client id stops before any flag is reset or any request is sent; it
                // shows the error and puts the cursor back in the client box.
                if (lstrClientId.Length == 0)
                {
                    lblErrMsg.Text = " Client can not be blank";
                    txtClientId.Focus();
                    return;

                }

                System.String lstrExchCode = System.String.Empty;
                System.String lstrSegment = System.String.Empty;

                INT_OWS_CLIENT_BANK_DP_REQ objBankDPReq = new INT_OWS_CLIENT_BANK_DP_REQ();
                DataTable dtMaster = new DataTable();

                // Both completion flags are set to false before the requests go out, so this round
                // starts from a known state.
                clsVariables.gblnOWSCliBankDone = false;
                clsVariables.gblnOWSCliDPDone = false;

                // Message length is the marshalled byte size of the whole request struct, cast to
                // short; the depository request uses the same struct and therefore the same size.
                objBankDPReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(INT_OWS_CLIENT_BANK_DP_REQ));
                objBankDPReq.IntReqHeader.InternalTransCode = (short)(InteractiveReqCodes.INT_OWS_CLIENT_BANK_ACCOUNTS_REQ);
                objBankDPReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objBankDPReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The segment is always M, and the exchange comes from the exchange combo's text.
                lstrSegment = Convert.ToString('M');
                lstrExchCode = cboExch.Text.Trim();
                objBankDPReq.IntReqHeader.SeqNo = 50065;
                // These are fixed-width char fields: exchange padded to 6, segment to 1, client id
                // to 12. For example, client id AB12 becomes AB12 followed by eight spaces.
                // PadRight only pads, so a longer value is not cut here.
                objBankDPReq.IntReqHeader.ExcgId = lstrExchCode.PadRight(6).ToCharArray();
                objBankDPReq.IntReqHeader.Segment = lstrSegment.PadRight(1).ToCharArray();
                objBankDPReq.ClientId = lstrClientId.Trim().PadRight(12).ToCharArray();
                objBankDPReq.Twiddle();

                // The struct is turned into raw bytes and handed to the MDI form's order-server
                // sender, so the bank request is sent before the struct is reused.
                byte[] lstrLogindata = clsBALCommon.RawSerialize(objBankDPReq);
                clsMain.gobjFrmMdi.SendDataToOrs(lstrLogindata);

                lstrExchCode = System.String.Empty;
                lstrSegment = System.String.Empty;
                // The same struct instance is rewritten field by field for the depository request,
                // and each header field is set again; only the transaction code and sequence
                // number differ from the bank request.
                objBankDPReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(INT_OWS_CLIENT_BANK_DP_REQ));
                objBankDPReq.IntReqHeader.InternalTransCode = (short)(InteractiveReqCodes.INT_OWS_CLIENT_DEPOSITARY_ACCOUNTS_REQ);
                objBankDPReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objBankDPReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                lstrSegment = Convert.ToString('M');
                lstrExchCode = cboExch.Text.Trim();
                objBankDPReq.IntReqHeader.SeqNo = 50066;
                objBankDPReq.IntReqHeader.ExcgId = lstrExchCode.PadRight(6).ToCharArray();
                objBankDPReq.IntReqHeader.Segment = lstrSegment.PadRight(1).ToCharArray();
                objBankDPReq.ClientId = lstrClientId.Trim().PadRight(12).ToCharArray();
                objBankDPReq.Twiddle();

                lstrLogindata = clsBALCommon.RawSerialize(objBankDPReq);
                clsMain.gobjFrmMdi.SendDataToOrs(lstrLogindata);

                // The UPI flag is reset on every call, but the UPI request goes out only when
                // gbUpiPaymentMethod2 is set. It uses the client id, segment M and the exchange
                // text left from the block above.
                clsVariables.gblnOWSCliUPIDone = false;
                if(clsVariables.gbUpiPaymentMethod2)
                {
                    clsMain.gobjFrmMdi.SendDataToOrs(clsFunctions.GetRequestForUPI(lstrClientId, lstrSegment, lstrExchCode));
                }
                

            }
            catch (Exception ex)
            {
                // A failure while building or sending is logged under this method's name; any
                // request already sent before the failure stays sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMFSIPSWPOrderEntry",
                                                            "Populate_BankDp_Details_tcp", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.YELLOW,
                                                            String.Empty, clsConstantsEnums.EnumRequestType.USER_REQUEST);
            }

        }

        /// <summary>
        /// Parameterless delegate used to pass a form method to Invoke so that it runs on the UI
        /// thread.
        /// </summary>
        internal delegate void PopulateBankDpDetails();

        /// <summary>
        /// Builds the DP combo entries as DP name, a hyphen and account number; for example, DP
        /// name ABC with account 1201 gives ABC-1201. For client type NR, only enabled accounts
        /// whose EDD_RES_STATUS equals the decoded settlement type are taken, and no default is
        /// tracked. Otherwise all enabled accounts are taken and the one flagged as default is
        /// preselected.
        /// </summary>
        public void PopulatePhysicalDPDetails()
        {
            // Bug ID 159873 and 162415
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has finished the rebuild.
                this.Invoke(new PopulateBankDpDetails(this.PopulatePhysicalDPDetails));
                return;
            }

            // These combos are never shown. They only collect the helper's bank and DP names, and
            // only the DP list is read below.
            ComboBox cboDBBank = new ComboBox();
            ComboBox cboDBDp = new ComboBox();

            clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboDBBank, ref cboDBDp, txtClientId.Text);

            string strQryString;
            // index counts every account row added across all DP names, so defaultAc is a position
            // in the final list. For example, if the first DP gives 2 rows and the second gives 1
            // row flagged Y, defaultAc is 2. If several rows are flagged, the last one wins.
            int defaultAc = 0, index = 0;
            bool checkdefault = false;

            List<string> _dp = new List<string>();

            // With no DP names the combo is left as it is; the demat handler clears its data
            // source first, so in that case it stays empty.
            if (cboDBDp.Items.Count > 0)
            {
                foreach (var item in cboDBDp.Items)
                {
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        // The settlement type is decoded from the settlement combo once for each
                        // DP name.
                        short iSettlementType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                        // The DP name is placed in the literal with single quotes doubled, while
                        // the client id goes in through the @ClientId parameter.
                        strQryString = "SELECT EDD_AC_NO FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + Convert.ToString(item).Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' and  EDD_RES_STATUS = '" + iSettlementType + "' AND EDD_EM_ENTITY_ID = @ClientId";
                        object[] clientParam = { txtClientId.Text.Trim() };
                        DataTable dtMaster = new DataTable();
                        dtMaster = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmMFSIPSWPOrderEntry_DPAccountsNR", strQryString, ref clientParam);

                        if (dtMaster is object && dtMaster.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtMaster.Rows)
                                _dp.Add($"{ item }-{ dr["EDD_AC_NO"]?.ToString() }");
                        }

                        dtMaster = null;
                    }
                    else
                    {
                        strQryString = "SELECT EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + Convert.ToString(item).Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = @ClientId";
                        object[] clientParam = { txtClientId.Text.Trim() };
                        DataTable dtMaster = new System.Data.DataTable();
                        dtMaster = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmMFSIPSWPOrderEntry_DPAccounts", strQryString, ref clientParam);

                        if (dtMaster is object && dtMaster.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtMaster.Rows)
                            {
                                _dp.Add($"{item}-{ dr["EDD_AC_NO"]?.ToString() }");

                                // The comparison is exact, so only an uppercase Y marks the
                                // default account.
                                if (dr["EDD_DEFAULT_AC"].ToString() == "Y")
                                {
                                    checkdefault = true;
                                    defaultAc = index;
                                }

                                index += 1;
                            }
                        }

                        dtMaster = null;
                    }
                }

                // Binding a BindingSource over the new list replaces the whole item set in one
                // assignment.
                BindingSource bdsource = new BindingSource
                {
                    DataSource = _dp
                };
                cboDpPhysical.DataSource = bdsource;

                // Without a flagged default the first entry is shown; otherwise the entry at
                // defaultAc is shown.
                if (!checkdefault)
                    cboDpPhysical.Text = cboDpPhysical.Items[0].ToString();
                else
                    cboDpPhysical.Text = cboDpPhysical.Items[defaultAc].ToString();
            }
        }

        public void PopulateClientBankDPDetails()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateBankDpDetails(this.PopulateClientBankDPDetails));
                return;
            }

            // This fills the visible bank and depository combos directly (and a demat entry's DP list
            // from the accounts the reply brought), then moves focus to the hold button.
            clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDPName, txtClientId.Text);
            // The DP list is rebuilt only in demat mode, where its combo is visible.
            if (rdoDemat.Checked)
                PopulatePhysicalDPDetails();
            cmdHold.Focus();

        }

        private void lblErrMsg_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Moving the mouse over the error label clears its text, so a message stays only until the
        /// user points at it.
        /// </summary>
        private void lblErrMsg_MouseMove(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        private void cboDpPhysical_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lblSession_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends a hold request for the SIP amount after a chain of lookups, and each lookup that
        /// finds no rows ends the click with a message. Only a SIP selection reaches the hold
        /// itself; any other selection ends after the product-type lookup and terminal setup.
        /// </summary>
        private void cmdHold_Click(object sender, EventArgs e)
        {
            string strProductType = string.Empty;
            string bufferQry = string.Empty;
            double iQty;
            string strbankname = string.Empty;
            string strAANNnumber = string.Empty;
            string strCustId = string.Empty;
            string strholdCommQry = string.Empty;
            string clientType = string.Empty;

            // Operator users are stopped here, before any database work, when the hold/release
            // setting is N.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
            {
                System.Windows.Forms.MessageBox.Show("Client does not have privilege to perform Hold", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }

            try
            {
                bufferQry = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'";
                short checkFunds;
                DataTable dtCheckAMC = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(bufferQry);

                if (dtCheckAMC != null && dtCheckAMC.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtCheckAMC.Rows)
                    {

                        // The limit strategy sets the segment sent later: CMB_AEAS gives C and
                        // anything else gives M. With several rows, the last row decides.
                        if (dr["RP_LMT_STRATERGY"].ToString().Trim() == "CMB_AEAS")
                            strProductType = "C";
                        else
                            strProductType = "M";
                    }
                }
                else
                {
                    // A client missing from the local master is looked up in the remote master
                    // through the other reader. If neither has a row, the click ends with a
                    // message.
                    bufferQry = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + this.txtClientId.Text.Trim().Replace("'", "''") + "'";

                    dtCheckAMC = clsBALCommon.gobjclsFunction.ExecuteReader(bufferQry);
                    if (dtCheckAMC != null && dtCheckAMC.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtCheckAMC.Rows)
                        {
                            if (dr["RP_LMT_STRATERGY"].ToString().Trim() == "CMB_AEAS")
                                strProductType = "C";
                            else
                                strProductType = "M";
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK);
                        return;
                    }
                }

                dtCheckAMC = null;

                string terminal = string.Empty;

                // Terminal and client type depend on the logged-in user type. For any other user
                // type both stay empty and are sent empty.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    terminal = "TWS";
                    clientType = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                }
                else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    terminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    clientType = clsVariables.gstrOWSClientType;
                }

                if (cboSIPSWP.Text == "SIP")
                {
                    // The amount sent is the shared funds quantity, not a value read from this
                    // form.
                    iQty = clsVariables.gdFundsQty;

                    // Both the bank name and the account combo must have text; otherwise the user
                    // sees the error and nothing is sent.
                    if (string.IsNullOrEmpty(cboBankName.Text.Trim()) || string.IsNullOrEmpty(cboBankDetails.Text.Trim()))
                    {
                        lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }

                    // The bank name is mapped to a bank code within segment type C. The account
                    // number is the selected value of the account combo, not its display text.
                    bufferQry = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = " + "'" + "C" + "'";
                    dtCheckAMC = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(bufferQry);
                    if (dtCheckAMC != null)
                    {
                        if (dtCheckAMC.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtCheckAMC.Rows)
                            {
                                strbankname = dr["BM_BANK_CODE"].ToString();
                                strAANNnumber = cboBankDetails.SelectedValue.ToString();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK);
                            return;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK);
                        return;
                    }

                    dtCheckAMC = null;

                    // The customer id is found by account number and bank code together; if
                    // several rows match, the last one is used.
                    bufferQry = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = " + "'" + strAANNnumber.Trim().Replace("'", "''") + "'" + " " + "AND EBD_BM_BANK_CODE =" + "'" + strbankname.Trim().Replace("'", "''") + "'";
                    dtCheckAMC = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(bufferQry);

                    if (dtCheckAMC != null)
                    {
                        if (dtCheckAMC.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dtCheckAMC.Rows)
                            {
                                strCustId = dr["EBD_ACC_CUSTOMER_ID"].ToString();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK);
                            return;
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK);
                        return;
                    }

                    dtCheckAMC = null;

                    // Zero is sent as the transactionType of this hold request.
                    checkFunds = 0;
                    string strPOAAccount = string.Empty;
                    string strPOAError = string.Empty;
                    int iGetBankHoldEligibility = 0;
                    // The eligibility call returns a code, and the branches below combine it with
                    // whether strPOAAccount is empty. Empty with code 0 sends the hold. Empty with
                    // code 1 shows the POA message. Code 2 shows strPOAAccount as the error.
                    // Anything else shows strPOAAccount or a fallback text, so a non-empty
                    // strPOAAccount with code 0 lands in that last case.
                    iGetBankHoldEligibility = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(this.txtClientId.Text.Trim(), this.cboSettType.Text.Trim(), this.cboBankName.Text.Trim(), this.cboBankDetails.SelectedValue.ToString().Trim(), out strPOAAccount, out strPOAError);

                    if (string.IsNullOrEmpty(strPOAAccount) && iGetBankHoldEligibility == 0)
                    {
                        // A random token is fetched first only on the public route for three
                        // organisation values, or on the internal route for one of them. All other
                        // setups send the hold without a token.
                        if ((clsVariables.gbPublicChk == true && (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "LANNELIA")) || (clsVariables.gbInternalChk == true && clsVariables.gstrOrganisation == "NORBENO"))
                        {
                            //Subscribe Token events.
                            SubscribeEventsforToken();
                            // The flags are reset after subscribing and before sending, so an
                            // earlier token cannot end this wait. The button is disabled so a
                            // second click cannot start while waiting.
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            cmdHold.Enabled = false;
                            // The sequence number sent with the token request is the value
                            // ITS_Token_Received matches replies against.
                            OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                            //Get Token.
                            byte[] lobjRandomTokenReq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                            clsMain.gobjFrmMdi.SendDataToOrs(lobjRandomTokenReq);
                            // Waits up to 20000 ms on the UI thread. Each pass pumps messages with
                            // DoEvents, so the marshalled token handler can run, and then sleeps 1
                            // ms. The loop also stops if the form is disposed.
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {

                                System.Windows.Forms.Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                            // The button is enabled again and the handler removed whatever the
                            // outcome, so later token replies no longer reach this form.
                            cmdHold.Enabled = true;
                            UnSubscribeEventsforToken();
                            // Only a timeout or a disposed form lands here. An error reply also
                            // sets tokenRecieved, which ends the wait with RandomTokenGen still 0.
                            if (!tokenRecieved)
                            {
                                if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }

                            // Query string of the hold call: flag OH, product C, channel O,
                            // exchange ALL, the segment from the limit strategy, and RT_TOKEN
                            // carrying the received token.
                            strholdCommQry = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + this.txtClientId.Text.Trim() + "&bankId=" + strbankname + "&accountNo=" + strAANNnumber + "&productId=C" + "&amount=" + iQty.ToString() + "&flag=OH" + "&clientType=" + clientType + "&transactionType=" + checkFunds.ToString() + "&channel=O" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustId.Trim() + "&terminal=" + terminal + "&exchange=" + "ALL" + "&segment=" + strProductType + "&RT_TOKEN=" + RandomTokenGen.ToString();

                            if (clsVariables.gstrOrganisation == "NORBENO")
                            {
                                // On these routes the whole URL above, including its base prefix,
                                // is encoded as UTF-8 bytes in Base64 and sent as PublicNetReq on
                                // the same base. Two of the three values also add FwdTo=BankDp.
                                strholdCommQry = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strholdCommQry));
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                strholdCommQry = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strholdCommQry));
                            }
                            else if (clsVariables.gstrOrganisation == "LANNELIA")
                            {
                                strholdCommQry = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strholdCommQry));
                            }
                        }
                        else
                        {
                            // Same query as the token route but without RT_TOKEN, and sent without
                            // Base64 wrapping.
                            strholdCommQry = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + this.txtClientId.Text.Trim() + "&bankId=" + strbankname + "&accountNo=" + strAANNnumber + "&productId=C" + "&amount=" + iQty.ToString() + "&flag=OH" + "&clientType=" + clientType + "&transactionType=" + checkFunds.ToString() + "&channel=O" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + strCustId.Trim() + "&terminal=" + terminal + "&exchange=" + "ALL" + "&segment=" + strProductType;
                        }

                        // The form is locked and a 30000 ms timer started before the synchronous
                        // call, and mbHoldClicked marks a hold in progress.
                        Enable_Disable(false);
                        cmdHold.Enabled = false;
                        tmrOrderUnload.Interval = 30000;
                        tmrOrderUnload.Enabled = true;
                        mbHoldClicked = true;
                        lblErrMsg.Text = " Request under process, please wait...";

                        // OnlineHoldReqResp blocks until the service answers, and its result goes
                        // straight to ProcessHoldResp. Afterwards the message, timer and flag are
                        // reset, but this method does not re-enable the controls it disabled
                        // above.
                        ProcessHoldResp(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strholdCommQry, String.Empty));
                        lblErrMsg.Text = string.Empty;
                        tmrOrderUnload.Enabled = false;
                        tmrOrderUnload.Interval = 30000;
                        mbHoldClicked = false;
                    }
                    else if ((string.IsNullOrEmpty(strPOAAccount) && 1 == iGetBankHoldEligibility))
                    {
                        // POA linkage is not available, so the form is unlocked and the message is
                        // shown and logged.
                        tmrOrderUnload.Enabled = false;
                        cmdHold.Enabled = true;
                        btnCancel.Enabled = true;
                        mbHoldClicked = false;
                        if (cboSIPSWP.Text.ToUpper() == "SIP".ToUpper())
                        {
                            lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.USERERROR, "frmOrderEntryMF:cmdHold_Click", lblErrMsg.Text.ToString());
                    }
                    else if (2 == iGetBankHoldEligibility)
                    {
                        // Code 2 carries its error text in strPOAAccount, which is shown as is.
                        lblErrMsg.Text = strPOAAccount;
                        tmrOrderUnload.Enabled = false;
                        cmdHold.Enabled = true;
                        btnCancel.Enabled = true;
                        mbHoldClicked = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF:cmdHold_Click", "Inside the poa error case. POA Eligibility is: " + iGetBankHoldEligibility.ToString() + " Error: " + strPOAAccount);
                    }
                    else
                    {
                        // A fallback text is used when no text came back, so the label is not left
                        // blank in this case.
                        if (string.IsNullOrEmpty(strPOAAccount))
                        {
                            strPOAAccount = "There is some issue in getting data.";
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF:cmdHold_Click", "Error String is empty.");
                        }
                        lblErrMsg.Text = strPOAAccount;
                        tmrOrderUnload.Enabled = false;
                        cmdHold.Enabled = true;
                        btnCancel.Enabled = true;
                        mbHoldClicked = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF:cmdHold_Click", "Inside the default error case. POA Eligibility is: " + iGetBankHoldEligibility.ToString() + " Error: " + strPOAAccount);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF",
                                                       "cmdHold_Click", ex, string.Empty,
                                                       clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.YELLOW,
                                                       String.Empty, clsConstantsEnums.EnumRequestType.USER_REQUEST);
            }
        }

        /// <summary>
        /// Attaches ITS_Token_Received to the socket's token event. With no socket nothing is
        /// attached, and the hold wait then runs until its 20000 ms timeout.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(this.ITS_Token_Received);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF",
                                                       "SubscribeEvents", ex, string.Empty,
                                                       clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.YELLOW,
                                                       String.Empty, clsConstantsEnums.EnumRequestType.USER_REQUEST);

            }
        }
       
        /// <summary>
        /// Receives token replies from the socket, possibly on another thread. BeginInvoke reposts
        /// the call to the UI thread without blocking the sender, and the DoEvents loop in
        /// cmdHold_Click lets it run there.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            
            string strCheckClientId = string.Empty;
            string strClientId = string.Empty;

            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new SIPSWPOrderEntryResponse1(ITS_Token_Received), new object[] { data });

                    return;
                }
                RANDOM_TOKEN_GEN_RESP objRandomToken = new RANDOM_TOKEN_GEN_RESP();
                // The bytes are mapped onto the response struct and twiddled before any field is
                // read.
                objRandomToken = (RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, objRandomToken.GetType());
                objRandomToken.Twiddle();

                // Replies with a different sequence number are ignored and leave tokenRecieved
                // unchanged, so the wait goes on.
                if (objRandomToken.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (objRandomToken.RespHeader.ErrorId == 0)
                    {
                        // Operators are compared against the global client id, other users against
                        // the client text box.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            strClientId = clsVariables.gstrClientId;
                        }
                        else
                        {
                            strClientId = this.txtClientId.Text.Trim();
                        }
                        strCheckClientId = (new string(objRandomToken.ClientId)).Trim();
                        // A matching client id stores the token and ends the wait. A mismatch, or
                        // a non-zero error id, also ends the wait but stores no token.
                        if (strCheckClientId == strClientId)                         
                        {
                            lblErrMsg.Text = "";
                            tokenRecieved = true;
                            RandomTokenGen = objRandomToken.Token;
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
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF",
                                                        "ITS_Token_Received", ex, string.Empty,
                                                        clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.YELLOW,
                                                        String.Empty, clsConstantsEnums.EnumRequestType.USER_REQUEST);
            }
        }

        private void UnSubscribeEventsforToken()
        {

            try
            {
                if (mobjMatrixSock != null)
                {
                    // Removing with a new delegate instance works because delegates for the same
                    // method and target compare equal.
                    mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntryMF",
                                                       "UnSubscribeEvents", ex, string.Empty,
                                                       clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.YELLOW,
                                                       String.Empty, clsConstantsEnums.EnumRequestType.USER_REQUEST);
            }

        }
    }
}
