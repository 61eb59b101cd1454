/*
 * Places a UPI funds hold for the client on the order entry form. It checks the operator's hold
 * privilege, the UPI id, the amount against the range in UPI_INTERFACE_MASTER and the bank
 * selection, then reads the bank code and agency id from BANK_MASTER. One of two flows follows,
 * chosen by configuration flags: the first opens a hold URL in the browser after a warning prompt.
 * The second requests a token from ORS and waits up to 20 seconds for the token handler to set
 * tokenRecieved and RandomTokenGen. It then sends a Base64-wrapped request through
 * OnlineHoldReqResp and acts on the parsed status. fundsorQuantity and the token fields are form
 * state shared with other members of the class.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using RKLib.ExportData;

using RaldeVia.MiraVex;
using RaldeVia.FenreNor;

using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name


namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : Form
    {
        private void UpiHold()
        {
            try
            {
                // Logs isHoldAlreadyPlaced on entry, but the method does not branch on it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmOrderEntryDrv-btnHoldUPI_Click", "isHoldAlreadyPlaced" + isHoldAlreadyPlaced.ToString());

                // The privilege check applies only to the operator user type; a gstrHoldRel of "N"
                // stops those users before any validation runs.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrHoldRel == "N")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                bool isValidForUpiHoldPayment = false;

                // The UPI id check runs before anything else is read, so an invalid id leaves the
                // form untouched apart from the message and focus.
                if (!clsBALCommon.gobjclsFunction.ValidateUpiId(txtUpiId.Text))
                {
                    lblErrMsg.Text = "Please enter a valid UPI id";
                    txtUpiId.Focus();
                    return;
                }

                // isValidForUpiHoldPayment is only reached after the UPI id passes, so by here it
                // is always true.
                isValidForUpiHoldPayment = true;

                double upiMin;
                double upiMax;

                bool isValidUpiAmount = false;
                // Only the first row of the master table is used for the minimum and maximum.
                string getUpiMasterDetails = "SELECT UIM_MIN_TRANSFER, UIM_MAX_TRANSFER FROM UPI_INTERFACE_MASTER";
                DataTable dtGetMasterDetails = clsBALCommon.gobjclsFunction.ExecuteReader(getUpiMasterDetails);

                // If the master query returns null or no rows, the range check is skipped and
                // isValidUpiAmount stays false.
                if (dtGetMasterDetails != null && dtGetMasterDetails.Rows.Count > 0)
                {
                    try
                    {
                        // double.Parse of the column text throws on DBNull or non-numeric values,
                        // and the catch turns that into a logged error and an early return.
                        upiMin = double.Parse(dtGetMasterDetails.Rows[0]["UIM_MIN_TRANSFER"].ToString());
                        upiMax = double.Parse(dtGetMasterDetails.Rows[0]["UIM_MAX_TRANSFER"].ToString());
                    }
                    catch (Exception ex)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.APPLICATION, "frmOrderEntryDrv", "UpiHold Failed to parse UPI master values", ex);
                        lblErrMsg.Text = "There is some problem with the UPI master";
                        isValidUpiAmount = false;
                        return;
                    }
                    // The bounds are inclusive. With a minimum of 100 and a maximum of 200000, an
                    // amount of 100 passes and an amount of 50 shows "UPI amount outside the
                    // allowed range 100 - 200000".
                    if (fundsorQuantity <= upiMax && fundsorQuantity >= upiMin)
                    {
                        isValidUpiAmount = true;
                    }
                    else
                    {
                        lblErrMsg.Text = "UPI amount outside the allowed range " + upiMin.ToString() + " - " + upiMax.ToString();
                        return;
                    }
                }

                // An empty bank name or empty account text is taken to mean that no account is
                // enabled for the client.
                if (cboBankName.Text == string.Empty || cboBankDetails.Text == string.Empty)
                {
                    lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                    return;
                }
                // "ALL" is rejected as an account choice, so a single account must be picked.
                if (cboBankDetails.Text == "ALL")
                {
                    lblErrMsg.Text = "Select Proper Bank Details";
                    cboBankDetails.Focus();
                    return;
                }

                DataRow[] drClient;
                // Single quotes are doubled so the client id cannot break the DataTable.Select
                // filter; O'Neil becomes O''Neil inside the quoted value.
                drClient = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                if (drClient.Length > 0)
                {
                    string strClientName = drClient[0]["CM_NAME"].ToString();
                }
                DataTable dtBankDetails = null;
                string strSQL123;
                string bankCode = string.Empty;
                string agencyId = string.Empty;
                // The bank name is escaped the same way, and only rows with segment type 'C' are
                // read.
                strSQL123 = "select BM_BANK_CODE, BM_AGENCY_ID from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='C'";
                dtBankDetails = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL123);
                if (dtBankDetails != null && dtBankDetails.Rows.Count > 0)
                {
                    // When several rows match, each pass overwrites both values, so the last row's
                    // code and agency id are used.
                    foreach (DataRow dr in dtBankDetails.Rows)
                    {
                        bankCode = dr["BM_BANK_CODE"].ToString();
                        agencyId = dr["BM_AGENCY_ID"].ToString();
                    }
                    // strSQL123 is reused to hold the selected account value, which later goes
                    // into the first flow's AccountNo parameter.
                    strSQL123 = cboBankDetails.SelectedValue.ToString();

                }
                else
                {
                    // A missing bank row is reported as a database problem and stops the hold.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                dtBankDetails = null;

                string strUrl;
                // settType is only used by the second flow, where it is converted to an int for
                // the accType parameter.
                var settType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text);

                string strTerminal = string.Empty;
                // 'T'.ToString() is "T", so trading users get terminal "TWS", Speedex operators
                // get the operator terminal, and any other user type gets an empty terminal.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    strTerminal = "TWS";
                }
                else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    strTerminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                }

                // The first flow is checked first, so if both flags are set only it runs; if
                // neither is set, the method ends without sending anything.
                if (clsVariables.gbUpiPaymentMethod1)
                {
                    if (isValidUpiAmount && isValidForUpiHoldPayment && cboBuySell.Text.ToUpper() == "Buy".ToUpper() || cboBuySell.Text.ToUpper() == "Sell".ToUpper() && cboProduct.Text != "CASH" && cboProduct.Text != "COLLATERAL" && cboProduct.Text != "ENCASH")
                    {
                        string checkAccountLinkageMsg = "Please note that providing sufficient details of the bank account being used for UPI funds transfer to Northwind Brokerage is entirely the client\u2019s responsibility. UPI payments from bank accounts for which the client has not provided sufficient documentation (to Northwind Brokerage) to indicate that the bank account belongs to the client, will be treated as a third party account transfers at the verification stage and such funds transfers will be rejected without any liability on Northwind Brokerage.\n\nDo you want to proceed?";

                        // A return of 1 from the prompt is treated as consent, and any other
                        // answer leaves the method with no URL launched.
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(checkAccountLinkageMsg, MessageBoxIcon.Warning) == 1)
                        {
                            // The URL carries fixed values ProductId C, Flag OU and
                            // TransactionType 0, and always uses the operator terminal rather than
                            // strTerminal.
                            strUrl = (clsBALCommon.gobjclsLogin.ITS_UPI_Hold_URL) + "UserId=" + clsBALCommon.gobjclsLogin.UserId +
                                    "&BankId=" + bankCode + "&AccountNo=" + strSQL123 + "&ProductId=" + "C" +
                                    "&Amount=" + fundsorQuantity + "&Flag=OU" + "&TransactionType=" + 0 + "&Channel=" + clsVariables.gstrUserType +
                                    "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&theForm=fundholdreleaseform" + "&bankCode=" + bankCode + "&requestFrom=OnlineHold" +
                                    "&upiID=" + txtUpiId.Text + "&EntityID=" + clsVariables.gstrClientId + "";
                            // The hold button is disabled before the browser opens, and this
                            // branch does not enable it again.
                            btnHold.Enabled = false;

                            lblErrMsg.Text = "Please complete the transaction in the browser windows";

                            // The hold is completed outside the application, so this flow does not
                            // wait for or read any response.
                            Process.Start(strUrl);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UPI_TRANSFER, "frmOrderEntryDrv", " UPI url launched:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff") + "\n" + strUrl, null,
                                                                      string.Empty, clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty,
                                                                      clsConstantsEnums.EnumRequestType.UPI_TRANSFER);
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else if (clsVariables.gbUpiPaymentMethod2)
                {
                    if (isValidUpiAmount && isValidForUpiHoldPayment && cboBuySell.Text.ToUpper() == "Buy".ToUpper() || cboBuySell.Text.ToUpper() == "Sell".ToUpper() && cboProduct.Text != "CASH" && cboProduct.Text != "COLLATERAL" && cboProduct.Text != "ENCASH")
                    {
                        // Placeholders 1 to 11 map, in order, to the arguments below. ProductId M,
                        // Exch ALL, Pmethod upi, Flag AT and reqFrom Request are fixed text.
                        strUrl = string.Format("{0}" +
                                "UserId={1}" +
                                "&ClientType={2}" +
                                "&accType={3}" +
                                "&ClientId={4}" +
                                "&BankId={5}" +
                                "&AccountNo={6}" +
                                "&ProductId=M" +
                                "&AgencyId={7}" +
                                "&Exch=ALL" +
                                "&Amount={8}" +
                                "&Pmethod=upi" +
                                "&upiId={9}" +
                                "&Flag=AT" +
                                "&reqFrom=Request" +
                                "&Channel={10}" +
                                "&terminal={11}",
                                clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL,
                                clsBALCommon.gobjclsLogin.UserId,
                                clsBALCommon.gobjclsLogin.ClientType,
                                clsBALCommon.gobjclsFunction.ConvertToInt(settType.ToString()),
                                txtClientId.Text.Trim(),
                                bankCode,
                                cboBankDetails.SelectedValue,
                                agencyId,
                                fundsorQuantity,
                                txtUpiId.Text ?? txtUpiId.Text,
                                clsVariables.gstrUserType,
                                strTerminal
                                );

                        // Unsubscribing and then subscribing resets the token event wiring before
                        // a new token request goes out.
                        UnSubscribeEventsforToken();
                        SubscribeEventsforToken();

                        // Clearing the flag and token first means the wait below can only end
                        // successfully on a token that arrives for this request.
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        btnHold.Enabled = false;
                        // A new order sequence number goes with the token request to ORS.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                        var tokenRequest = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(tokenRequest);
                        // Keeps pumping UI messages until the subscribed token handler sets
                        // tokenRecieved. The wait also ends after 20 s or when the form closes.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            // DoEvents keeps the UI thread processing messages during the wait,
                            // and Sleep(1) keeps the loop from spinning at full CPU.
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        // The button is enabled again and the handler detached whether the token
                        // arrived, timed out or the form closed.
                        btnHold.Enabled = true;
                        UnSubscribeEventsforToken();
                        if (!tokenRecieved)
                        {
                            // The label is only written if the form still exists, because the wait
                            // also ends when the form is disposed.
                            if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }

                        // Any error text present at this point stops the request, even though a
                        // token was received.
                        if (!string.IsNullOrEmpty(lblErrMsg.Text))
                            return;

                        // The token is added to the plain request before encoding, so it travels
                        // inside the encoded payload.
                        strUrl = strUrl + "&RT_TOKEN=" + RandomTokenGen.ToString();

                        // The whole first URL, including its base address and token, is UTF-8
                        // encoded and then Base64 encoded into PublicNetReq; for example, the text
                        // "abc" would become "YWJj".
                        strUrl = clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL + "reqFrom=payment&publicnet=true&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));

                        // The UPI controls stay disabled while the request is out, and they are
                        // enabled again only on a failed status or an exception.
                        EnableDisableforUPI(false);

                        // The key joins the day-month-year date, user id, client id and terminal
                        // without separators. Holds by the same user, client and terminal on one
                        // day therefore share the same key.
                        string uniqueNumber = DateTime.Now.ToString("dd-MM-yyyy") + clsBALCommon.gobjclsLogin.UserId + txtClientId.Text.Trim() + strTerminal;
                        // The full request is sent here, but the log written after it replaces the
                        // payload with [hidden].
                        string strApiResp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strUrl, uniqueNumber);

                        //--Write Req Resp Log------------------------------------------------------
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UPI_TRANSFER, " frmOrderEntryDrv", " UPI url lauched:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff") + "\n" + clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL + "reqFrom=payment&publicnet=true&PublicNetReq=[hidden]", null,
                                                                  string.Empty, clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty,
                                                                  clsConstantsEnums.EnumRequestType.UPI_TRANSFER);
                        // The raw response is logged in full, unlike the request.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, " frmOrderEntryDrv", "ITS Resp for upi Transaction Req: " + strApiResp, null,
                                                                  string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.TEXT, string.Empty,
                                                                  clsConstantsEnums.EnumRequestType.UPI_TRANSFER);
                        //--Write Req Resp Log------------------------------------------------------

                        (string url, clsConstantsEnums.enumUpiStatus upiStatus) = clsFunctions.ProcessUPIResponse(strApiResp, false, txtClientId.Text.Trim());

                        // A pending status hands the returned url and form details to
                        // UpiApiCheckAction with the apiRespProgress callback. Any status other
                        // than pending or fail leaves the form unchanged.
                        if (upiStatus == clsConstantsEnums.enumUpiStatus.PENDING)
                        {
                            clsFunctions.UpiApiCheckAction(url, txtUpiId.Text ?? txtUpiId.Text, cboBankName.Text, txtClientId.Text, cboBankDetails.Text, apiRespProgress);
                            lblErrMsg.Text = "Transaction in progress...";
                        }
                        else if (upiStatus == clsConstantsEnums.enumUpiStatus.FAIL)
                        {
                            // On failure the controls are enabled again, and the raw response, if
                            // present, is shown to the user as the reason.
                            EnableDisableforUPI(true);
                            lblErrMsg.Text = "Transaction has failed";
                            if (!string.IsNullOrEmpty(strApiResp))
                                clsBALCommon.gobjclsFunction.MessageBoxShow(strApiResp, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and the controls are enabled again, as on a failed
                // transaction.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmOrderEntryDrv", "btnHoldUPI_Click", ex,
                                                          "", clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.TEXT);
                EnableDisableforUPI(true);
            }
        }
    }
}
