/*
 * Handles the hold button on the bulk order form by building a hold request and passing it to the
 * hold service. The client's limit strategy sets the segment code. The order side and product
 * choose a bank account (funds) or a depository account (securities). The organisation code and
 * the public or internal flags decide whether the user must re-enter a password, wait for a
 * one-time token and send a Base64-wrapped URL. The request goes through OnlineHoldReqResp, and a
 * non-empty reply goes to ProcessHoldRelResponse. isHoldAlreadyPlaced, isResFromITS,
 * tokenRecieved, RandomTokenGen and tmrResp are form state shared with other handlers, and
 * MaskUrlForLog hides passwords and encoded payloads in every log line.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        /// <summary>
        /// This function is an event handler of btnHold control Click. 
        /// Places a hold on the client's funds or securities for the selected bank or depository account.
        /// </summary>
        /// <param name="sender">The control raising the event. In this case btnHold Button.</param>
        /// <param name="e">The event parameter.</param>
        private void btnHold_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                // A click raised off the UI thread is re-run through Invoke on the UI thread, and
                // this call returns, so every control access below happens on the thread that owns
                // the form.
                Invoke(new button(btnHold_Click), new object[] { sender, e });
                return;
            }
            // liBookType becomes the transactionType sent in the URL: 0 for the bank (funds) path
            // and 1 for the depository (securities) path.
            int liBookType=0;
            string lsQry = string.Empty,lsBankCode =string.Empty,lsAccountNumber=string.Empty,lsCustomerID=string.Empty,
                lsURL=string.Empty,lsDPCode=string.Empty,lsDPId=string.Empty,lsSymbol = string.Empty;
            DataTable lobjDTExchangeDetails = new DataTable();/*NNF-BOND Added DTDataTable*/
            StringBuilder lsbHoldSQL = new StringBuilder();
            string lssettlementtype = string.Empty;
            string lsProduct = string.Empty;
            try
            {
                // Each step appends a line to lsbHoldSQL, which is logged once at the end or
                // passed to the exception log, so a failed hold shows how far it got. The
                // timestamp has seven fractional-second digits.
                lsbHoldSQL.AppendLine("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmBulkOrderEntry-btnHold_Click", "isHoldAlreadyPlaced" + isHoldAlreadyPlaced.ToString());
                // An operator user whose hold/release setting is "N" is refused before any
                // database work.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Single quotes in the client id are doubled so an apostrophe stays inside the SQL
                // string literal. The same escaping is used for every query below.
                lsQry = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID ='" + msclient.Trim().Replace("'", "''") + "'";
                lobjDTExchangeDetails = clsBALCommon.gobjclsFunction.ExecuteReader(lsQry);
                if (lobjDTExchangeDetails.Rows.Count > 0 && lobjDTExchangeDetails != null)
                {
                    // When several rows come back, the last row decides. The strategy code
                    // compared below gives segment "C", and any other value gives "E".
                    foreach (DataRow lobjDRow in lobjDTExchangeDetails.Rows)
                    {
                        if (lobjDRow["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                        {
                            lssettlementtype = "C";
                        }
                        else
                        {
                            lssettlementtype = "E";
                        }
                    }
                }
                else
                {
                    string lsResult = string.Empty;
                    // A validation message is shown if one is produced, but the lookup goes on to
                    // the remote client table whatever the result.
                    if (clsBALCommon.gobjclsValidation.Client_Validation(msclient.Trim(), msprocli, ref lsResult))/*NNF-BOND Added condition*/
                    {
                        if (lsResult != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(lsResult, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // A client missing from both the local and the remote client tables ends the
                    // hold with a database error message.
                    lsQry = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + msclient.Trim().Replace("'", "''") + "'";
                    lobjDTExchangeDetails = clsBALCommon.gobjclsFunction.ExecuteReader(lsQry);
                    if (lobjDTExchangeDetails.Rows.Count > 0 && lobjDTExchangeDetails != null)
                    {
                        foreach (DataRow lobjDRow in lobjDTExchangeDetails.Rows)
                        {
                            if (lobjDRow["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                            {
                                lssettlementtype = "C";
                            }
                            else
                            {
                                lssettlementtype = "E";
                            }
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                string UserType = string.Empty;
                string OWSClientType = string.Empty;
                // A user type of "T" gives terminal "TWS" and a client type looked up for the
                // client. "O" uses the operator terminal constant and the stored OWS client type.
                // Any other value leaves both empty, so the URL carries empty terminal and
                // clientType values.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    UserType = "TWS";
                    OWSClientType = clsBALCommon.gobjclsValidation.GetClientType(msclient);
                }
                else if (clsVariables.gstrUserType == 'O'.ToString())
                {
                    UserType = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    OWSClientType = clsVariables.gstrOWSClientType;
                }
                lsProduct = msproduct.ToUpper();
                // The bank path is taken for a BUY whose product is neither COLLATERAL nor ENCASH,
                // or for a SELL whose product is not CASH. For example, BUY/COLLATERAL and
                // SELL/CASH go to the depository path. Only the product is upper-cased, so a side
                // other than exactly "BUY" or "SELL" also falls to the depository path.
                if ((("BUY".Equals(msbuysell) && !(("COLLATERAL".Equals(lsProduct)) || ("ENCASH".Equals(lsProduct))))) ||
                    ("SELL".Equals(msbuysell) && !(("CASH".Equals(lsProduct)))))
                {
                    lsbHoldSQL.AppendLine("Buy side order: " + msbuysell);
                    // Both the bank name and the account combo must hold text. Otherwise the
                    // message goes to lblMsg and no request is built.
                    if (cboBankName.Text == string.Empty || cboBankDetails.Text == string.Empty)
                    {
                        lblMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }
                    lobjDTExchangeDetails = null;
                    // The bank code is found by the displayed bank name within segment type 'C'.
                    // If several rows match, the last one is used.
                    lsQry = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE='C'";
                    lobjDTExchangeDetails = clsBALCommon.gobjclsFunction.ExecuteReader(lsQry);
                    if (lobjDTExchangeDetails.Rows.Count > 0 && lobjDTExchangeDetails != null)
                    {
                        foreach (DataRow lobjDRow in lobjDTExchangeDetails.Rows)
                        {
                            lsBankCode = lobjDRow["BM_BANK_CODE"].ToString();
                        }
                        // The account number is taken from the combo's SelectedValue, not from its
                        // display text.
                        lsAccountNumber = cboBankDetails.SelectedValue.ToString();
                        liBookType = 0;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    lobjDTExchangeDetails = null;
                    // The customer id stored against this account and bank code becomes the custId
                    // parameter. A missing row stops the hold.
                    lsQry = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + lsAccountNumber.Replace("'", "''") + "' AND EBD_BM_BANK_CODE ='" + lsBankCode.Replace("'", "''") + "'";
                    lobjDTExchangeDetails = clsBALCommon.gobjclsFunction.ExecuteReader(lsQry);
                    if (lobjDTExchangeDetails.Rows.Count > 0 && lobjDTExchangeDetails != null)
                    {
                        foreach (DataRow lobjDRow in lobjDTExchangeDetails.Rows)
                        {
                            lsCustomerID = lobjDRow["EBD_ACC_CUSTOMER_ID"].ToString().Trim();
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The public route applies when the public flag is set and the organisation is
                    // any of the four listed codes, or when the internal flag is set and the
                    // organisation is the first listed code. Every other combination builds the
                    // internal URL in the else branch.
                    if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) ||
                                                      "AXIS".Equals(clsVariables.gstrOrganisation) ||
                                                      "LANNELIA".Equals(clsVariables.gstrOrganisation)||
                                                      "FENSANOR".Equals(clsVariables.gstrOrganisation))) ||
                                                      (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                    {
                        lsbHoldSQL.AppendLine("Public selected");
                        // On this route the user must re-enter a password. A failed check puts
                        // focus back on the password box and sends nothing.
                        if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                        {
                            txtPassword.Focus();
                            return;
                        }
                        // "OnlineHold" is only a placeholder here. It becomes the requestFrom
                        // value in the authorised-bank URL, or is overwritten by the other
                        // branches.
                        lsURL = "OnlineHold";
                        // Clearing tokenRecieved and RandomTokenGen before the request means a
                        // token from an earlier hold is never read as this one's reply.
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        btnHold.Enabled = false;
                        // Each token request gets a new order sequence number. It is sent with the
                        // client id through the main window's SendDataToOrs.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        byte[] result = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(msclient.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(result);
                        // Pumps the message loop until the token reply sets tokenRecieved, so
                        // RandomTokenGen holds the fresh token only after this loop; the button
                        // is disabled meanwhile, so a second click cannot start another request.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed) { Application.DoEvents(); System.Threading.Thread.Sleep(1); }
                        btnHold.Enabled = true;
                        // Without a token reply within the 20000 ms (20 s) window, the hold stops
                        // with a message. The button has already been re-enabled, so the user can
                        // try again.
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) lblMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }
                        // Any text placed in lblMsg while waiting for the token stops the hold
                        // here.
                        if(!string.IsNullOrEmpty(lblMsg.Text.Trim()))
                        {
                            return;
                        }
                        if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                        {
                            btnHold.Enabled = false;
                            // The per-bank setting is looked up by bank code. "Y" means the
                            // request is opened with Process.Start and the method returns at once,
                            // without starting tmrResp or calling the hold service, leaving the
                            // button disabled.
                            if (clsVariables.Bank_Hold_Release_Auth_Req[lsBankCode.ToString()] == "Y")
                            {
                                // The date is built without zero padding. For example, day 5 of
                                // month 3 gives "5/3/" followed by the year. The amount is
                                // FundsOrQuantity and the fresh token is sent as RT_TOKEN.
                                lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + msclient.Trim() + "&requestFrom=" + lsURL + "&bankCode=" + lsBankCode + "&bankAccNo=" + lsAccountNumber + "&EntityID=" + clsVariables.gstrClientId/*NNF-BOND Added Entity*/ + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&dtTime=" + DateTime.Today.Day.ToString() + "/" + DateTime.Today.Month.ToString() + "/" + DateTime.Today.Year.ToString() + "&transactionType=" + liBookType + "&messageType=17&RequestType=P&channelId=" + clsVariables.gstrUserType + "&custId=" + lsCustomerID + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&exch=ALL&segmentId=" + lssettlementtype + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                if (clsVariables.gstrUserType == 'O'.ToString())
                                {
                                    // User type "O" forwards to OWS and "W" to STW, each with the
                                    // whole query Base64-encoded as PublicNetReq. Any other user
                                    // type opens the plain query.
                                    lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=OWS&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsURL));
                                }
                                else if (clsVariables.gstrUserType == 'W'.ToString())
                                {
                                    lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=STW&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsURL));
                                }
                                System.Diagnostics.Process.Start(lsURL);
                                return;
                            }
                            else
                            {
                                lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + msclient.Trim() + "&bankId=" + lsBankCode + "&accountNo=" + lsAccountNumber + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + clsVariables.gstrOWSClientType + "&transactionType=" + liBookType + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + lsCustomerID + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&exchange=ALL&segment=" + lssettlementtype + "&RT_TOKEN=" + RandomTokenGen.ToString();
                                // The plain query, which contains the servlet password, is
                                // Base64-encoded into PublicNetReq and forwarded with
                                // FwdTo=BankDp.
                                lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsURL));
                            }
                        }
                        else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                        {
                            btnHold.Enabled = false;
                            lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + msclient.Trim() + "&bankId=" + lsBankCode + "&accountNo=" + lsAccountNumber + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + OWSClientType + "&transactionType=" + liBookType + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + lsCustomerID + "&terminal=" + UserType + "&exchange=ALL&segment=" + lssettlementtype + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            // This organisation's request is wrapped in PublicNetReq with no FwdTo
                            // parameter.
                            lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsURL));
                        }
                        else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                        {
                            lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + msclient + "&bankId=" + lsBankCode + "&accountNo=" + lsAccountNumber + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + OWSClientType + "&transactionType=" + liBookType + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + lsCustomerID + "&terminal=" + UserType + "&exchange=ALL&segment=" + lssettlementtype + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsURL));
                        }
                    }
                    else
                    {
                        // The internal route skips the password check and the token wait. Its URL
                        // is sent unwrapped and carries no RT_TOKEN.
                        lsbHoldSQL.AppendLine("For LANNELIA");
                        btnHold.Enabled = false;
                        lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + msclient + "&bankId=" + lsBankCode + "&accountNo=" + lsAccountNumber + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + OWSClientType + "&transactionType=" + liBookType + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + lsCustomerID + "&terminal=" + UserType + "&exchange=ALL&segment=" + lssettlementtype;
                    }
                    // Only the masked form of the URL is written to the trace, because it may hold
                    // the servlet password.
                    lsbHoldSQL.AppendLine("SQLBlock: " + MaskUrlForLog(lsURL));
                }
                else
                {
                    lsbHoldSQL.AppendLine("Sell side order: " + msbuysell);
                    // The depository path needs both the depository name and the depository
                    // account combos filled.
                    if (cboDpName.Text == string.Empty || cboDpDetails.Text == string.Empty)
                    {
                        lblMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }
                    lobjDTExchangeDetails = null;
                    // The depository code is looked up by displayed name within segment type 'E',
                    // and the last matching row wins.
                    lsQry = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME='" + cboDpName.Text.Trim().Replace("'", "''") + "' AND DM_SEGMENT_TYPE='E'";
                    lobjDTExchangeDetails = clsBALCommon.gobjclsFunction.ExecuteReader(lsQry);
                    if (lobjDTExchangeDetails.Rows.Count > 0 && lobjDTExchangeDetails != null)
                    {
                        foreach (DataRow lobjDRow in lobjDTExchangeDetails.Rows)
                        {
                            lsDPCode = lobjDRow["DM_DP_CODE"].ToString();
                        }
                        // Unlike the bank path, the account id here comes from the combo's display
                        // text.
                        lsDPId = cboDpDetails.Text.Trim();
                        liBookType = 1;
                        // An ampersand in the security id is escaped as %26 so it is not read as a
                        // parameter separator. For example, "A&B" becomes "A%26B".
                        lsSymbol = mssecid.Replace("&", "%26");
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The numeric settlement type from the combo is only added to the internal
                    // sell URL below.
                    int _settlementtype = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                    if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) ||
                                                      "AXIS".Equals(clsVariables.gstrOrganisation) ||
                                                      "LANNELIA".Equals(clsVariables.gstrOrganisation) ||
                                                      "FENSANOR".Equals(clsVariables.gstrOrganisation))) ||
                                                      (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                    {
                        // The public depository route uses the same password check and token
                        // handshake as the bank path, with the same 20 s limit.
                        if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                        {
                            txtPassword.Focus();
                            return;
                        }
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        btnHold.Enabled = false;
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        byte[] result = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(msclient.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(result);
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed) { Application.DoEvents(); System.Threading.Thread.Sleep(1); }
                        btnHold.Enabled = true;
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) lblMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }
                        if(!string.IsNullOrEmpty(lblMsg.Text.Trim()))
                        {
                            return;
                        }
                        btnHold.Enabled = false;
                        // The depository request sends ISIN as 0 and the quantity as securityQty,
                        // and carries the token as RT_TOKEN.
                        lsURL = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + "transactionType=" + liBookType + "&clientId=" + msclient.Trim() + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + lsSymbol + "&productId=" + 'C' + "&DPId=" + lsDPCode + "&DPAccNo=" + lsDPId + "&securityQty=" + FundsOrQuantity.ToString() + "&flag=OH&channel=" + clsVariables.gstrUserType + "&ISIN="+0+"&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + UserType + "&clientType=" + OWSClientType + "&exchange=ALL&ProductID=C&segment=" + lssettlementtype + "&RT_TOKEN=" + RandomTokenGen.ToString();
                        // The first and fourth organisation codes forward the encoded query with
                        // FwdTo=BankDp, and the second wraps it without FwdTo. Any other
                        // organisation sends the plain query.
                        if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            lsURL = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsURL));
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS")
                        {
                            lsURL = clsBALCommon.gobjclsLogin.ITS_DP_URL + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lsURL));
                        }
                        lsbHoldSQL.AppendLine("SQLBlock public: " + MaskUrlForLog(lsURL));
                    }
                    else
                    {
                        btnHold.Enabled = false;
                        // "Buy".ToUpper() is "BUY". A BUY reaches here only with a COLLATERAL or
                        // ENCASH product. It sends the depository code and account as bankId and
                        // accountNo, and custId stays empty because this path never sets it.
                        if (msbuysell == "Buy".ToUpper())
                        {
                            lsURL = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + msclient.Trim() + "&bankId=" + lsDPCode + "&accountNo=" + lsDPId + "&productId=" + 'C' + "&amount=" + FundsOrQuantity.ToString() + "&flag=OH&clientType=" + OWSClientType + "&transactionType=" + liBookType + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + lsCustomerID + "&terminal=" + UserType + "&exchange=ALL&segment=" + lssettlementtype;
                        }
                        else if (msbuysell == "Sell".ToUpper())
                        {
                            // This organisation check only adds a trace line. The URL built next
                            // is the same for every organisation.
                            if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "CALTENEX")
                            {
                                lsbHoldSQL.AppendLine("For " + clsVariables.gstrOrganisation);
                            }
                            // A side that is neither BUY nor SELL matches neither branch and
                            // leaves lsURL empty.
                            lsURL = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim() + "transactionType=" + liBookType + "&clientId=" + msclient.Trim() + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + lsSymbol + "&productId=" + 'C' + "&DPId=" + lsDPCode + "&DPAccNo=" + lsDPId + "&securityQty=" + FundsOrQuantity.ToString() + "&flag=OH&channel=" + clsVariables.gstrUserType + "&ISIN=" + 0 + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + UserType + "&clientType=" + OWSClientType + "&exchange=ALL&ProductID=C&segment=" + lssettlementtype + "&settlementType=" + _settlementtype.ToString();
                        }
                        lsbHoldSQL.AppendLine("SQLBlock internal: " + MaskUrlForLog(lsURL));
                    }
                }
                // tmrResp is started and isResFromITS is set before the request goes out. The
                // status message tells the user a reply is pending, and the button stays disabled.
                tmrResp.Enabled = true;
                tmrResp.Start();
                isResFromITS = true;
                lblMsg.Text = "Request under process, please wait...";
                btnHold.Enabled = false;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmBulkOrderEntry", "URL " + MaskUrlForLog(lsURL));
                // When a hold has already been placed, no new request is sent, but the timer and
                // status message set above still apply.
                if (!isHoldAlreadyPlaced)
                {
                    mssettlementtypeafterhold = cboSettType.Text.Trim();/*NFO-Added Variable and assigned value*/
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmBulkOrderEntry:btnHold_Click", "Settlement type selected for hold: " + mssettlementtypeafterhold);
                    // The mask setting is recorded in mssettlementtypeafterhold at the moment of
                    // the hold. The request is sent with an empty second argument, and the reply
                    // text is read back directly.
                    string lsResponse = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(lsURL, "");
                    // The flag is set before the reply is checked, so a repeated click does not
                    // resend. Only an empty reply clears it again.
                    isHoldAlreadyPlaced = true;
                    if (!string.IsNullOrEmpty(lsResponse))
                    {
                        ProcessHoldRelResponse(lsResponse);
                    }
                    else
                    {
                        // An empty reply undoes the pending state. The timer stops, its interval
                        // is set to 30000 ms (30 s), the hold flag is cleared, the button is
                        // re-enabled and the shared send/receive flag is set, so the user can try
                        // again.
                        isResFromITS = false;
                        tmrResp.Enabled = false;
                        tmrResp.Interval = 30000;
                        isHoldAlreadyPlaced = false;
                        btnHold.Enabled = true;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmBulkOrderEntry:btnHold_Click", "Did not receive response from ITS.");
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                    }
                }
                // isResFromITS is cleared once the request call is over, whichever branch ran. The
                // gathered trace lines are then logged in one entry.
                isResFromITS = false;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmBulkOrderEntry:btnHold_Click", lsbHoldSQL.ToString());

            }
            catch (Exception excp)
            {
                // Any exception is logged with the trace lines gathered so far, including the
                // masked URL if it was reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmBulkOrderEntry", "btnHold_Click", excp, lsbHoldSQL.ToString(),
                    clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Error);
            }
        }

        /// <summary>
        /// Returns the request text with passwords and encoded payloads hidden, for logging.
        /// </summary>
        private string MaskUrlForLog(string asUrl)
        {
            // A null or empty URL is returned unchanged.
            if (string.IsNullOrEmpty(asUrl))
            {
                return asUrl;
            }
            // Everything after "PublicNetReq=" is cut off, because that Base64 payload encodes the
            // full query, password included. For example, "...&PublicNetReq=QUJD" becomes
            // "...&PublicNetReq=****".
            int liPos = asUrl.IndexOf("PublicNetReq=");
            if (liPos >= 0)
            {
                asUrl = asUrl.Substring(0, liPos + "PublicNetReq=".Length) + "****";
            }
            // Each configured password is replaced wherever it appears in plain text. Empty values
            // are skipped, since String.Replace throws on an empty search string.
            foreach (string lsSecret in new string[] { clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows, clsBALCommon.gobjclsLogin.ITS_DP_PASS })
            {
                if (!string.IsNullOrEmpty(lsSecret))
                {
                    asUrl = asUrl.Replace(lsSecret, "****");
                }
            }
            return asUrl;
        }
    }
}
