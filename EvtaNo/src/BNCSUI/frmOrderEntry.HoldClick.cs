/*
 * Handles the order-entry Hold button by blocking a client's funds in a bank account, or
 * securities in a DP account, through an external hold/release service. The client's segment is
 * read from the client master tables first, and then the side and product choose the bank path or
 * the DP path, each with its own code lookups and eligibility call. When eligible, the method may
 * fetch a one-time token from ORS by waiting on the tokenRecieved flag, then builds a query-string
 * URL, sometimes Base64-wrapped into PublicNetReq. It sends that URL once, guarded by
 * isHoldAlreadyPlaced, and passes the reply to ProcessHoldRelResponse, sharing tmrResp,
 * isResFromITS, RandomTokenGen, OrderSequenceNo and FundsOrQuantity with the rest of the form.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Convert = System.Convert;
using Console = System.Console;


namespace EvtaNo.BNCSUI
{
  public partial class frmOrderEntry : Form
  {
        #region HoldRelease

        /// <summary>
        /// Runs entirely on the UI thread; every early return leaves the form in whatever enabled
        /// or disabled state it had reached, so the order of the btnHold.Enabled changes below
        /// matters.
        /// </summary>
        private void btnHold_Click(object sender, EventArgs e)
        {
            // Sent as transactionType in every URL: set to 0 once a bank code is found on the bank
            // path and to 1 once a DP code is found on the DP path.
            int DPpoaOrSingleAccountFlag = 0;
            string Query = string.Empty;
            string AccountNo = string.Empty;
            string clientSegment = string.Empty;
            string BankDPCode = string.Empty;
            string BankCustId = string.Empty;
            string SecId = string.Empty;
            // Out value of the eligibility calls; on the bank path only an empty string together
            // with eligibility code 0 lets the hold go ahead.
            string PoaOrErroEncodedString = string.Empty;
            string HoldUrl = string.Empty;
            string bankOpenUrl = string.Empty;
            // Receives the second out value of GetBankHoldEligibility; nothing below reads it.
            string strPasswordOuput = string.Empty;
            // Stays 0 unless the DP path finds client type "NR"; it is appended only to the
            // sell-side DP URLs.
            int settlementType = 0;
            string sErrOut = String.Empty;


            // The UPI choice is only offered when the UPI privilege is on and the transfer-mode
            // box is enabled; any other selected mode falls through to the bank/DP flow below.
            if (clsVariables.gbUpiPriv == true && cboTransferMode.Enabled == true)
            {
                // An empty mode is treated as not chosen: the message is shown, focus moves to the
                // box and nothing is sent.
                if (cboTransferMode.Text == string.Empty)
                {
                    lblErrMsg.Text = "Please select transfer mode";
                    cboTransferMode.Focus();
                    return;
                }
                else if (cboTransferMode.Text == "UPI Transfer")
                {
                    // UpiHold takes over the whole request, so none of the lookups or URL building
                    // below run for UPI.
                    UpiHold();
                    return;
                }
            }

      try
      {
        // Records the guard flag before anything else, because it decides further down whether a
        // request is actually sent.
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry-btnHold_Click", "isHoldAlreadyPlaced" + isHoldAlreadyPlaced.ToString());

        // An operator-type login is refused outright when the global hold/release privilege is
        // "N"; no lookups are made.
        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
        {
          //if institutional user is trying to hold/release from order entry screen. show message  and exit. 08/Jan/16
          clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold.", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }

                // A validation message is shown when Client_Validation returns true and fills
                // sErrOut, but the hold still continues afterwards.
                if (clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref sErrOut) == true && sErrOut != string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(sErrOut, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Single quotes in the client id are doubled so the value stays inside the SQL
                // string literal, for example O'Neil becomes O''Neil.
                Query = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";

                // The same DataTable variable is reused for every later lookup, so each block
                // reads only the result of its own query.
                DataTable dtEntityDetailsDT = clsBALCommon.gobjclsFunction.ExecuteReader(Query);
                // Rows.Count is read before the null test, so the query helper must return a table
                // object for this line to work.
                if (dtEntityDetailsDT.Rows.Count > 0 && dtEntityDetailsDT != null)
                {

                    // Each row overwrites clientSegment, so the last row decides: rows with
                    // "CMB_AEAS" then "X" give "E", while a single "CMB_AEAS" row gives "C".
                    foreach (var dr in dtEntityDetailsDT.Rows)
                    {
                        if (((DataRow)dr)["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                        {
                            clientSegment = "C";
                        }
                        else
                        {
                            clientSegment = "E";
                        }
                    }
                }
                else
                {
                    // The remote client master is consulted only when the local table had no row
                    // for the client.
                    Query = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";

                    dtEntityDetailsDT = clsBALCommon.gobjclsFunction.ExecuteReader(Query);
                    if (dtEntityDetailsDT.Rows.Count > 0 && dtEntityDetailsDT != null)
                    {
                        foreach (var dr in dtEntityDetailsDT.Rows)
                        {
                            if (((DataRow)dr)["RP_LMT_STRATERGY"].ToString() == "CMB_AEAS")
                            {
                                clientSegment = "C";
                            }
                            else
                            {
                                clientSegment = "E";
                            }
                        }
                    }
                    else
                    {
                        // Neither table knows the client, so the hold stops before any bank or DP
                        // lookup and btnHold is left as it was.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                //Defect_OM_0014-Start
                string terminal1 = string.Empty;
                // Both values stay empty for any user type other than 'T' or the operator type,
                // and would then go into the URLs as empty parameters.
                string clientType1 = string.Empty;
                //Defect_OM_0014-End
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    //Defect_OM_0014-Start
                    terminal1 = "TWS";
                    // Terminal users get the fixed terminal name "TWS" and a client type looked up
                    // per client id.
                    clientType1 = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                    //Defect_OM_0014-End
                }
                else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    // Operator users take the operator terminal constant and the global OWS client
                    // type instead of a per-client lookup.
                    terminal1 = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    clientType1 = clsVariables.gstrOWSClientType;
                }

                // The bank path is taken for every Buy, and for a Sell unless the product is CASH,
                // COLLATERAL or ENCASH; for example Sell with CASH goes to the DP branch, and so
                // does any side text that is neither Buy nor Sell.
                if (cboBuySell.Text.ToUpper() == "Buy".ToUpper() || (cboBuySell.Text.ToUpper() == "Sell".ToUpper() && cboProduct.Text != "CASH" && cboProduct.Text != "COLLATERAL" && cboProduct.Text != "ENCASH"))
                { //Sell added
                    // Both the bank name and the account combo must show text, otherwise the
                    // message is shown and nothing is looked up.
                    if (cboBankName.Text == string.Empty || cboBankDetails.Text == string.Empty)
                    {
                        lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }
                    else
                    {
                        dtEntityDetailsDT = null;
                        // Only banks of segment type 'C' are matched; if several rows share the
                        // name, the last one's code is used.
                        Query = "select BM_BANK_CODE from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='C'"; // Added segmenttype

                        dtEntityDetailsDT = clsBALCommon.gobjclsFunction.ExecuteReader(Query);

                        if (dtEntityDetailsDT.Rows.Count > 0 && dtEntityDetailsDT != null)
                        {
                            foreach (var dr in dtEntityDetailsDT.Rows)
                            {
                                BankDPCode = ((DataRow)dr)["BM_BANK_CODE"].ToString();
                            }
                            // The account number comes from the combo's SelectedValue, not its
                            // display text, and the flag is set to 0 for a bank hold.
                            AccountNo = cboBankDetails.SelectedValue.ToString().Trim();
                            DPpoaOrSingleAccountFlag = 0;
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        dtEntityDetailsDT = null;

                        // The bank customer id is keyed by both account number and bank code; with
                        // no matching row the hold stops with the database message.
                        Query = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + AccountNo.Replace("'", "''") + "' AND EBD_BM_BANK_CODE ='" + BankDPCode.Replace("'", "''") + "'";

                        dtEntityDetailsDT = clsBALCommon.gobjclsFunction.ExecuteReader(Query);
                        if (dtEntityDetailsDT.Rows.Count > 0 && dtEntityDetailsDT != null)
                        {
                            foreach (var dr in dtEntityDetailsDT.Rows)
                            {
                                BankCustId = ((DataRow)dr)["EBD_ACC_CUSTOMER_ID"].ToString().Trim();
                            }
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        // From here on the error branches below enable Cancel but not Hold; only a
                        // failed password check turns Hold back on.
                        btnHold.Enabled = false;

                        // The returned code picks the branch: 0 with an empty string proceeds, 1
                        // with an empty string gives the POA linkage message, 2 shows the returned
                        // string, and anything else goes to the default error case.
                        int IsHoldEligible = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(
                                                          txtClientId.Text.Trim(), cboSettType.Text.Trim(), cboBankName.Text.Trim(),
                                                          cboBankDetails.SelectedValue.ToString().Trim(), out PoaOrErroEncodedString, out strPasswordOuput);

                        //Checking for public unebld + internal eligible || POA OR ELGBLITY || ENCODED
                        if (string.IsNullOrEmpty(PoaOrErroEncodedString) && 0 == IsHoldEligible)
                        {
                            // Token-based sending is used when the public check is on for any of
                            // the four organisation values listed, or the internal check is on for
                            // the first; every other case builds the plain URL in the else branch.
                            if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || ("AXIS").Equals(clsVariables.gstrOrganisation)
                                                              || ("LANNELIA").Equals(clsVariables.gstrOrganisation) || ("FENSANOR").Equals(clsVariables.gstrOrganisation))) || (clsVariables.gbInternalChk &&
                                                              "NORBENO".Equals(clsVariables.gstrOrganisation)))

                            {
                                // Hold is re-enabled only here, so the user can correct the
                                // password and click again.
                                if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                                {
                                    txtPassword.Focus();
                                    btnHold.Enabled = true;
                                    return;
                                }

                                // This value is sent as requestFrom, but only in the auth-required
                                // URL below.
                                bankOpenUrl = "OnlineHold";
                                // Unsubscribing first keeps the token events from being attached
                                // twice on repeated clicks; the flag and token are reset so a
                                // token from an earlier request cannot be reused.
                                UnSubscribeEventsforToken();

                                SubscribeEventsforToken();
                                tokenRecieved = false;
                                RandomTokenGen = 0;

                                // Each token request gets a new order sequence number; the bytes
                                // built from it and the client id go to ORS through the MDI form.
                                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                                byte[] buffer = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                                clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                                // This method never sets tokenRecieved to true; the wait relies on
                                // it being set elsewhere while DoEvents pumps messages, and it
                                // ends after 20000 ms or when the form is disposed.
                                DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                                while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(1);
                                }

                                // The events are removed whether or not the token arrived, so a
                                // late reply is not picked up by this click.
                                UnSubscribeEventsforToken();
                                if (!tokenRecieved)
                                {
                                    // When the form was closed during the wait, the label is not
                                    // touched and the method just returns.
                                    if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                    return;
                                }

                                // lblErrMsg is not cleared in this method, so any text in it at
                                // this point, including text already there before the click, ends
                                // the request before a URL is built.
                                if (lblErrMsg.Text != "")
                                {
                                    return;
                                }

                                if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                                {
                                    // Inside this block the organisation always matches one of the
                                    // three branches, because of the entry condition checked
                                    // above.
                                    btnHold.Enabled = false;

                                    // The per-bank setting is looked up by bank code; "Y" selects
                                    // the auth-required format with messageType 17 and RequestType
                                    // P, which is opened in the browser instead of being sent
                                    // directly.
                                    if (clsVariables.Bank_Hold_Release_Auth_Req[BankDPCode.ToString()]== "Y")
                                    {
                                        // dtTime is built without zero padding, so day 5 of month
                                        // 3 is sent as "5/3/" followed by the year.
                                        HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId="
                                            + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&requestFrom=" + bankOpenUrl +
                                            "&bankCode=" + BankDPCode + "&bankAccNo=" + AccountNo + "&EntityID=" + clsVariables.gstrClientId +
                                             "&productId=C&amount=" + FundsOrQuantity + "&dtTime=" + DateTime.Today.Day + "/" + DateTime.Today.Month + "/" + DateTime.Today.Year +
                                            "&transactionType=" + DPpoaOrSingleAccountFlag + "&messageType=17" + "&RequestType=P"
                                            + "&channelId=" + clsVariables.gstrUserType + "&custId=" + BankCustId + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&exch=ALL&segmentId="
                                            + clientSegment + "&RT_TOKEN=" + RandomTokenGen;

                                        // For user types 'O' and 'W', the whole URL is UTF-8
                                        // encoded, Base64 encoded and wrapped with FwdTo=OWS or
                                        // FwdTo=STW; for any other user type the raw URL is
                                        // opened.
                                        if (clsVariables.gstrUserType == 'O'.ToString())
                                        {
                                            HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=OWS&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldUrl));
                                        }
                                        else if (clsVariables.gstrUserType == 'W'.ToString())
                                        {
                                            HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=STW&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldUrl));
                                        }

                                        // Process.Start hands the URL to the shell and returns at
                                        // once; no timer is started, no reply is processed and
                                        // Hold stays disabled.
                                        Process.Start(HoldUrl);
                                        return;
                                    }

                                    // In this format the client type is always the global OWS
                                    // value and the terminal is always the operator constant,
                                    // whatever terminal1 and clientType1 hold.
                                    HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId="
                                              + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" +
                                             BankDPCode + "&accountNo=" + AccountNo +
                                             "&productId=C&amount=" + FundsOrQuantity + "&flag=OH&clientType=" + clsVariables.gstrOWSClientType +
                                             "&transactionType=" + DPpoaOrSingleAccountFlag + "&channel=" + clsVariables.gstrUserType +
                                            "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + BankCustId + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&exchange=ALL&segment="
                                            + clientSegment + "&RT_TOKEN=" + RandomTokenGen;

                                    // The plain query string becomes a Base64 PublicNetReq
                                    // parameter forwarded to BankDp, so the servlet base URL
                                    // appears in clear and the rest is encoded.
                                    HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldUrl));
                                }
                                else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                                {
                                    btnHold.Enabled = false;
                                    // This branch sends clientType1 and terminal1, which differ by
                                    // user type as set above.
                                    HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId="
                                              + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" +
                                             BankDPCode + "&accountNo=" + AccountNo +
                                             "&productId=C&amount=" + FundsOrQuantity + "&flag=OH&clientType=" + clientType1 +
                                             "&transactionType=" + DPpoaOrSingleAccountFlag + "&channel=" + clsVariables.gstrUserType +
                                            "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + BankCustId + "&terminal=" + terminal1 + "&exchange=ALL&segment="
                                            + clientSegment + "&RT_TOKEN=" + RandomTokenGen;

                                    // Unlike the other branches, this wrapper adds no FwdTo
                                    // parameter and starts the Base64 part with "&PublicNetReq=".
                                    HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                                        + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldUrl));
                                }
                                else if (("LANNELIA".Equals(clsVariables.gstrOrganisation)) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                                {
                                    btnHold.Enabled = false;
                                    // The same fields as the branch before, but forwarded to
                                    // BankDp like the first organisation.
                                    HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId="
                                              + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" +
                                             BankDPCode + "&accountNo=" + AccountNo +
                                             "&productId=C&amount=" + FundsOrQuantity + "&flag=OH&clientType=" + clientType1 +
                                             "&transactionType=" + DPpoaOrSingleAccountFlag + "&channel=" + clsVariables.gstrUserType +
                                            "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + BankCustId + "&terminal=" + terminal1 + "&exchange=ALL&segment="
                                            + clientSegment + "&RT_TOKEN=" + RandomTokenGen;

                                    HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldUrl));
                                }
                            }
                            else
                            {
                                // Without the token checks the URL carries no RT_TOKEN and is not
                                // Base64-wrapped.
                                btnHold.Enabled = false;
                                HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId="
                                          + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" +
                                         BankDPCode + "&accountNo=" + AccountNo +
                                         "&productId=C&amount=" + FundsOrQuantity + "&flag=OH&clientType=" + clientType1 +
                                         "&transactionType=" + DPpoaOrSingleAccountFlag + "&channel=" + clsVariables.gstrUserType +
                                        "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + BankCustId + "&terminal=" + terminal1 + "&exchange=ALL&segment="
                                        + clientSegment;
                            }

                            // The timer, the isResFromITS flag and the disabled controls are set
                            // before the blocking send, so the form shows the pending state while
                            // OnlineHoldReqResp runs.
                            tmrResp.Enabled = true;
                            tmrResp.Start();
                            isResFromITS = true;
                            lblErrMsg.Text = "Request under process, please wait...";
                            btnHold.Enabled = false;
                            EnableDisable(false);

                            // Only the text before the first '?' is logged; a URL with no '?' is
                            // logged whole.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry", "URL " + HoldUrl.Split('?')[0]);

                            // Once a request has been sent, later clicks skip the send until one
                            // of the error branches resets the flag, though they still show the
                            // pending message and disable the form.
                            if (!isHoldAlreadyPlaced)
                            {
                                // The service reply string is handed to ProcessHoldRelResponse,
                                // which decides what the user sees next.
                                string holdResp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(HoldUrl, "");
                                isHoldAlreadyPlaced = true;

                                ProcessHoldRelResponse(holdResp);
                            }

                            // On this path the timer is left running after the reply; only the
                            // flag is cleared.
                            isResFromITS = false;
                        }
                        else
                        {
                            // Code 1 with no message means POA linkage is missing; the text
                            // depends on the side, and for any other side text the label keeps its
                            // earlier text.
                            if (string.IsNullOrEmpty(PoaOrErroEncodedString) && 1 == IsHoldEligible)
                            {
                                if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                                {
                                    lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                                }
                                else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                                {
                                    lblErrMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                                }

                                btnCancel.Enabled = true;
                                isResFromITS = false;
                                // The timer is disabled and its interval reset to 30000 ms, and
                                // the guard flag is cleared so a later click can send again.
                                tmrResp.Enabled = false;
                                tmrResp.Interval = 30000;
                                isHoldAlreadyPlaced = false;
                                isResFromITS = false;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry:btnHold_Click", lblErrMsg.Text.ToString());
                            }
                            else if (2 == IsHoldEligible)
                            {
                                // For code 2 the text from the eligibility call is shown as is.
                                lblErrMsg.Text = PoaOrErroEncodedString;
                                btnCancel.Enabled = true;
                                isResFromITS = false;
                                tmrResp.Enabled = false;
                                tmrResp.Interval = 30000;
                                isHoldAlreadyPlaced = false;
                                isResFromITS = false;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + IsHoldEligible.ToString());
                            }
                            else
                            {
                                // Every other combination ends here, for example code 0 with a
                                // non-empty string, or code 1 with a message; an empty string is
                                // replaced so the label is never blank.
                                if (string.IsNullOrEmpty(PoaOrErroEncodedString))
                                {
                                    PoaOrErroEncodedString = "There is some issue in getting data.";
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry:btnHold_Click", "Error String is empty.");
                                }
                                lblErrMsg.Text = PoaOrErroEncodedString;
                                btnCancel.Enabled = true;
                                isResFromITS = false;
                                tmrResp.Enabled = false;
                                tmrResp.Interval = 30000;
                                isHoldAlreadyPlaced = false;
                                isResFromITS = false;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry:btnHold_Click", "Inside the default error case. POA Eligibility is: " + IsHoldEligible.ToString() + " Error: " + PoaOrErroEncodedString);
                            }
                        }


                    }
                }//Hold Request Sell or Buy
                else
                {
                    // The DP path needs both the DP name and the DP account combos filled.
                    if (cboDpName.Text == string.Empty || cboDpDetails.Text == string.Empty)
                    {
                        lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }
                    else
                    {
                        dtEntityDetailsDT = null;
                        // Only DP entries of segment type 'E' are matched; with several rows the
                        // last row's code wins.
                        Query = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME='" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE='E'"; ////Added segmenttype
                        dtEntityDetailsDT = clsBALCommon.gobjclsFunction.ExecuteReader(Query);
                        if (dtEntityDetailsDT.Rows.Count > 0 && dtEntityDetailsDT != null)
                        {
                            foreach (var dr in dtEntityDetailsDT.Rows)
                            {
                                BankDPCode = ((DataRow)dr)["DM_DP_CODE"].ToString();
                            }

                            // Unlike the bank path, the DP account is taken from the combo's
                            // display text, and the flag is set to 1 for a DP hold.
                            AccountNo = cboDpDetails.Text.Trim();
                            DPpoaOrSingleAccountFlag = 1;

                            // Ampersands are escaped so the symbol cannot split the query string,
                            // for example "M&M" becomes "M%26M".
                            SecId = txtSecId.Text.Trim().Replace("&", "%26");
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        btnHold.Enabled = false;
                        // clientType1 is "NR" only when set from the user-type lookups above;
                        // every other value sends settlementType 0.
                        if (clientType1 == "NR")
                        {
                            settlementType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text);
                        }
                        else
                        {
                            settlementType = 0;
                        }

                        string PoaOrErroEncodedString1 = string.Empty;
                        int IsHoldEligible1 = 0;

                        // The DP eligibility call runs for every product, but the next block
                        // discards its result unless the product is PLEDGE-SELL.
                        IsHoldEligible1 = clsBALCommon.gobjclsFunction.GetDPHoldEligibility(txtClientId.Text.Trim(), cboSettType.Text.Trim(), cboDpName.Text.Trim(), cboDpDetails.Text.Trim(), out PoaOrErroEncodedString1);

                        if (cboProduct.Text != "PLEDGE-SELL")
                        {
                            // For any product other than PLEDGE-SELL the hold is treated as
                            // eligible with no message, so only PLEDGE-SELL can be refused here.
                            IsHoldEligible1 = 0;
                            PoaOrErroEncodedString1 = string.Empty;
                        }

                        //Checking for public unebld + internal eligible || POA OR ELGBLITY || ENCODED
                        if (string.IsNullOrEmpty(PoaOrErroEncodedString1) && 0 == IsHoldEligible1)
                        {
                            // The same organisation and public/internal check as the bank path
                            // decides whether a token is fetched.
                            if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || ("AXIS").Equals(clsVariables.gstrOrganisation)
                                                              || ("LANNELIA").Equals(clsVariables.gstrOrganisation) || ("FENSANOR").Equals(clsVariables.gstrOrganisation))) || (clsVariables.gbInternalChk &&
                                                              "NORBENO".Equals(clsVariables.gstrOrganisation)))

                            {
                                // As on the bank path, only a failed password check turns Hold
                                // back on.
                                if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                                {
                                    txtPassword.Focus();
                                    btnHold.Enabled = true;
                                    return;
                                }

                                // Same token handshake as the bank path: attach the events once,
                                // reset the token state, send the request and wait up to 20000 ms.
                                UnSubscribeEventsforToken();

                                SubscribeEventsforToken();
                                tokenRecieved = false;
                                RandomTokenGen = 0;

                                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                                byte[] buffer = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                                clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                                DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                                while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                                {
                                    Application.DoEvents();
                                    System.Threading.Thread.Sleep(1);
                                }

                                UnSubscribeEventsforToken();
                                if (!tokenRecieved)
                                {
                                    if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                    return;
                                }

                                // Any text in the label after the token wait, whether set during
                                // the wait or left from earlier, stops the hold here.
                                if (lblErrMsg.Text != "")
                                {
                                    return;
                                }

                                btnHold.Enabled = false;

                                // This DP URL is used as built for the first two organisation
                                // values and replaced by a side-specific URL for the other two.
                                HoldUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim()
                                          + "transactionType=" + DPpoaOrSingleAccountFlag + "&clientId=" + txtClientId.Text.Trim() + "&userId=" +
                                          clsBALCommon.gobjclsLogin.UserId + "&symbol=" + SecId + "&productId=C&DPId=" + BankDPCode
                                          + "&DPAccNo=" + AccountNo + "&securityQty=" + FundsOrQuantity + "&flag=OH"
                                          + "&channel=" + clsVariables.gstrUserType
                                          + "&ISIN=0" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + terminal1 + "&clientType=" + clientType1 + "&exchange=ALL&ProductID=C&segment="
                                          + clientSegment + "&RT_TOKEN=" + RandomTokenGen;

                                if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                                {
                                    // For the first organisation value the DP query is
                                    // Base64-wrapped and forwarded to BankDp.
                                    HoldUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldUrl));
                                }
                                else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                                {
                                    // For the second organisation value the wrapper has no FwdTo
                                    // and begins with "&PublicNetReq=".
                                    HoldUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + "&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldUrl));
                                }
                                
                                else if (("LANNELIA".Equals(clsVariables.gstrOrganisation)) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                                {
                                    // The side is compared in upper case, so "Buy" and "BUY" both
                                    // match.
                                    if ("BUY".Equals(cboBuySell.Text.ToUpper()))
                                    {
                                        HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId="
                                            + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" +
                                            BankDPCode + "&accountNo=" + AccountNo +
                                            "&productId=C&amount=" + FundsOrQuantity + "&flag=OH&clientType=" + clientType1 +
                                            "&transactionType=" + DPpoaOrSingleAccountFlag + "&channel=" + clsVariables.gstrUserType +
                                            "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + BankCustId + "&terminal=" + terminal1 + "&exchange=ALL&segment="
                                            + clientSegment + "&RT_TOKEN=" + RandomTokenGen;


                                        HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldUrl));
                                        

                                    }
                                    else if ("SELL".Equals(cboBuySell.Text.ToUpper()))
                                    {
                                        // The sell URL for these organisations adds settlementType
                                        // before RT_TOKEN and is then forwarded to BankDp.
                                        HoldUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim()+ "transactionType=" + DPpoaOrSingleAccountFlag + "&clientId="
                                            + txtClientId.Text.Trim() + "&userId=" +
                                                  clsBALCommon.gobjclsLogin.UserId + "&symbol=" + SecId + "&productId=C"
                                                  + "&DPId=" + BankDPCode
                                                  + "&DPAccNo=" + AccountNo + "&securityQty=" + FundsOrQuantity + "&flag=OH"
                                                  + "&channel=" + clsVariables.gstrUserType
                                                  + "&ISIN=0" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS +
                                                  "&terminal=" + terminal1 + "&clientType=" + clientType1 + "&exchange=ALL&ProductID=C"
                                                  + "&segment=" + clientSegment +
                                                  "&settlementType=" + settlementType + "&RT_TOKEN=" + RandomTokenGen;

                                        HoldUrl = clsBALCommon.gobjclsLogin.ITS_DP_URL + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(HoldUrl));

                                    }
                                }
                            }
                            else
                            {
                                // Without the token checks, a URL is built only for Buy or Sell,
                                // with no RT_TOKEN and no Base64 wrapping; other side text leaves
                                // HoldUrl empty.
                                btnHold.Enabled = false;
                                if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                                {
                                    HoldUrl = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId="
                                              + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" +
                                              BankDPCode + "&accountNo=" + AccountNo +
                                              "&productId=C&amount=" + FundsOrQuantity + "&flag=OH&clientType=" + clientType1 +
                                              "&transactionType=" + DPpoaOrSingleAccountFlag + "&channel=" + clsVariables.gstrUserType +
                                              "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + BankCustId + "&terminal=" + terminal1 + "&exchange=ALL&segment="
                                              + clientSegment;


                                }
                                else if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                                {
                                    // The plain DP sell URL also carries settlementType, which is
                                    // 0 unless the client type is "NR".
                                    HoldUrl = 
                                        clsBALCommon.gobjclsLogin.ITS_DP_URL.Trim()                                                
                                        + "transactionType=" + DPpoaOrSingleAccountFlag + "&clientId=" + txtClientId.Text.Trim() + "&userId=" +
                                        clsBALCommon.gobjclsLogin.UserId + "&symbol=" + SecId + "&productId=C&DPId=" + BankDPCode
                                        + "&DPAccNo=" + AccountNo + "&securityQty=" + FundsOrQuantity + "&flag=OH"
                                        + "&channel=" + clsVariables.gstrUserType
                                        + "&ISIN=0" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + terminal1 + "&clientType=" + clientType1 + "&exchange=ALL&ProductID=C&segment="
                                        + clientSegment + "&settlementType=" + settlementType;
                                }
                            }

                            // The response timeout depends on the organisation: 30000 ms for two
                            // of them and 75000 ms for another; any other organisation keeps the
                            // current interval.
                            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                tmrResp.Interval = 30000;
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                tmrResp.Interval = 75000;
                            }

                            tmrResp.Enabled = true;
                            tmrResp.Start();
                            isResFromITS = true;
                            lblErrMsg.Text = "Request under process, please wait...";
                            btnHold.Enabled = false;
                            EnableDisable(false);

                            // Whether the URL is logged depends on 'W'.Equals applied to the login
                            // user type.
                            if (!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry", "URL " + HoldUrl.Split('?')[0]);
                            }

                            // The same send guard as the bank path, so a repeated click after a
                            // successful send does not resend.
                            if (!isHoldAlreadyPlaced)
                            {
                                string holdResp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(HoldUrl, "");
                                isHoldAlreadyPlaced = true;

                                ProcessHoldRelResponse(holdResp);
                            }

                            // Unlike the bank path, the DP path stops the timer after the reply
                            // and restores the organisation's interval for the next request.
                            tmrResp.Stop();
                            tmrResp.Enabled = false;
                            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                tmrResp.Interval = 30000;
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                tmrResp.Interval = 75000;
                            }
                            isResFromITS = false;
                        }
                        else
                        {
                            // Code 1 with no message gives the side-specific POA text; the timer
                            // is not touched because it was never started on this path.
                            if (string.IsNullOrEmpty(PoaOrErroEncodedString1) && 1 == IsHoldEligible1)
                            {
                                if (cboBuySell.Text.ToUpper() == "BUY".ToUpper())
                                {
                                    lblErrMsg.Text = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
                                }
                                else if (cboBuySell.Text.ToUpper() == "SELL".ToUpper())
                                {
                                    lblErrMsg.Text = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";
                                }

                                btnCancel.Enabled = true;
                                isResFromITS = false;
                                isHoldAlreadyPlaced = false;
                                isResFromITS = false;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry:btnHold_Click", lblErrMsg.Text.ToString());
                            }
                            else if (2 == IsHoldEligible1)
                            {
                                // Code 2 shows the returned text and clears the guard flag so
                                // another attempt can be sent.
                                lblErrMsg.Text = PoaOrErroEncodedString1;
                                btnCancel.Enabled = true;
                                isResFromITS = false;
                                isHoldAlreadyPlaced = false;
                                isResFromITS = false;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + IsHoldEligible1.ToString() + " Error: " + PoaOrErroEncodedString1);
                            }
                            else
                            {
                                // Any other combination falls here; an empty message is replaced
                                // so the label is never blank.
                                if (string.IsNullOrEmpty(PoaOrErroEncodedString1))
                                {
                                    PoaOrErroEncodedString1 = "There is some issue in getting data.";
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry:btnHold_Click", "Error String is empty.");
                                }
                                lblErrMsg.Text = PoaOrErroEncodedString1;
                                // Only this DP error case turns Hold back on; the guard flag is
                                // left as it was.
                                btnHold.Enabled = true;
                                btnCancel.Enabled = true;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry:btnHold_Click", "Inside the default error case. POA Eligibility is: " + IsHoldEligible1.ToString() + " Error: " + PoaOrErroEncodedString1);
                            }
                        }


                    }
                }//Hold Request
            }


            catch (Exception ex)
            {
                // Any exception is only logged, with no message to the user, so controls disabled
                // earlier stay disabled and a started timer keeps running.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLS_SOCKET, "frmOrderEntry", "btnHold_Click", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.DefColor, "", clsConstantsEnums.EnumRequestType.ALL);
            }
        }

        #endregion

    }
}
