/*
 * Places a UPI fund hold for the client on the spread order entry form. UpiHold checks the user's
 * hold privilege, the UPI id, the amount in the form field fundsorQuantity against the UPI master
 * range and the bank selection, then reads the bank code and agency id. If gbUpiPaymentMethod2 is
 * set, it requests a token over the order socket and waits for ITS_Token_Received to set
 * tokenRecieved and RandomTokenGen. It then posts a Base64-wrapped request and acts on the parsed
 * status. Otherwise, if gbUpiPaymentMethod1 is set, it opens a hold URL in the browser once the
 * client accepts a disclaimer.
 */
#region "Namespaces"
using System;
using System.Data;
using System.Diagnostics;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;
using FarPoint.Win.Spread.CellType;
using System.Data.OleDb;
using RaldeVia.MiraVex;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using RaldeVia.DrataVex.BcastLib;
using System.Net.Mail;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
#endregion

namespace EvtaNo.BNCSUI
{
#region "clsSpreadOrderEntry"

	/// <summary>
	/// frmSpreadOrderEntry: This form used to show the dialog for Spread Order Entry
	/// </summary>
	public partial class frmSpreadOrderEntry : System.Windows.Forms.Form
	{
        #region "Form Controls Handling"

        /// <summary>
        /// UpiHold : This method is used to Hold Fund through UPI
        /// </summary>
        private void UpiHold()
        {
            // Each validation failure below sets lblErrMsg or shows a message box and returns
            // early. Any exception not caught locally goes to the outer catch.
            try
            {
                // Only traces the current value of isHoldAlreadyPlaced; this method does not
                // branch on it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER_ENTRY, "frmOrderEntryDrv-btnHoldUPI_Click", "isHoldAlreadyPlaced" + isHoldAlreadyPlaced);

                // Operator users are blocked when gstrHoldRel is "N". Other user types skip this
                // check.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // A failed UPI id check returns, so validUpi is true whenever execution gets past
                // this block.
                bool validUpi = false;
                if(!clsBALCommon.gobjclsFunction.ValidateUpiId(this.txtUpiId.Text))
                {
                    this.lblErrMsg.Text = "Please enter a valid UPI id";
                    this.txtUpiId.Focus();
                    return;
                }
                validUpi = true;

                //querying values from UPI master table
                double minAmount, maxAmount;
                bool amountCheck = false;
                // Only the first row of UPI_INTERFACE_MASTER is read; any further rows are
                // ignored.
                string qur = "SELECT UIM_MIN_TRANSFER, UIM_MAX_TRANSFER FROM UPI_INTERFACE_MASTER";
                DataTable dt = new DataTable();
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(qur);
                if (dt != null && dt.Rows.Count > 0)
                {
                    try
                    {
                        // A DBNull value becomes an empty string, which double.Parse rejects, so a
                        // missing limit ends in the catch below rather than in a zero limit.
                        minAmount = double.Parse(dt.Rows[0]["UIM_MIN_TRANSFER"].ToString());
                        maxAmount = double.Parse(dt.Rows[0]["UIM_MAX_TRANSFER"].ToString());
                    }catch(Exception ex)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER_ENTRY, "frmSpreadOrderEntry", "UpiHold Failed to parse UPI master values", ex,
                            string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty);
                        this.lblErrMsg.Text = "There is some problem with the UPI master";
                        amountCheck = false;
                        return;
                    }

                    // The range is inclusive. With a minimum of 1 and a maximum of 100000, an
                    // amount of 100000 passes, while 100000.5 or 0.5 shows the range message and
                    // returns. Reaching past this block therefore means amountCheck is true.
                    if (fundsorQuantity <= maxAmount && fundsorQuantity >= minAmount)
                    {
                        amountCheck = true;
                    }
                    else
                    {
                        this.lblErrMsg.Text = "UPI amount outside the allowed range " + minAmount.ToString() + " - " + maxAmount.ToString();
                        return;
                    }
                }
                else
                {
                    this.lblErrMsg.Text = "There is some problem with the UPI master";
                    amountCheck = false;
                    return;
                }

                // Empty bank name or account text means no bank accounts were loaded for the
                // client, so no request is built.
                if(string.IsNullOrEmpty(this.cboBankName.Text) || string.IsNullOrEmpty(this.cboBankDetails.Text))
                {
                    this.lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                     return;
                }

                // Single quotes are doubled so the client id can sit inside the DataTable filter
                // literal; for example, O'B becomes O''B.
                DataRow[] clientData = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID='" + this.txtClientId.Text.Replace("'", "''") + "'");

                string ClientName = string.Empty;
                if (clientData.Length > 0)
                {
                    ClientName = clientData[0]["CM_NAME"].ToString();
                }


                DataTable dtung = null;
                string strQuery = string.Empty;
                string bankcode = string.Empty;
                string agencyid = string.Empty;
                string strPost;
                int accounttype;


                // The bank name is escaped the same way, and only rows for segment type 'C' are
                // matched.
                strQuery = "select BM_BANK_CODE , BM_AGENCY_ID from BANK_MASTER where BM_BANK_NAME='" + this.cboBankName.Text.Trim().Replace("'", "''") +
                           "' and BM_SEGMENT_TYPE='C'";
                dtung = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                if (dtung != null && dtung.Rows.Count > 0)
                {
                    // If several rows share the bank name, the loop keeps the code and agency id
                    // of the last one.
                    foreach (DataRow drrow in dtung.Rows)
                    {
                        bankcode = drrow["BM_BANK_CODE"].ToString();
                        agencyid = drrow["BM_AGENCY_ID"].ToString();
                    }
                    // Here strPost holds the selected account number. Method 1 reads it as
                    // AccountNo before overwriting it, while method 2 overwrites it straight away.
                    // accounttype is always 0 and is sent as TransactionType in method 1.
                    strPost = this.cboBankDetails.SelectedValue.ToString();
                    accounttype = 0;
                }
                else
                {
                    // No matching bank row stops the hold here, before any token or URL is
                    // produced.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                dtung = null;

                string strResult = string.Empty;
                string terminalString = string.Empty;
                // The operator user type maps to the operator terminal constant and "T" maps to
                // "TWS". Any other type leaves terminalString empty, which then goes into both the
                // query and the checksum.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    terminalString = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                }
                else if (clsVariables.gstrUserType == "T")
                {
                    terminalString = "TWS";
                }

                // Method 2 is tested first, so it wins when both flags are set. If neither flag is
                // set, nothing is sent and no message is shown.
                if (clsVariables.gbUpiPaymentMethod2)
                {
                    if (validUpi && amountCheck)
                    {
                        // The query string is appended directly to the hold URL base. accType is
                        // the settlement type text converted to an int, and Amount uses the
                        // default ToString of fundsorQuantity.
                        strPost = string.Format("{0}UserId={1}&ClientType={2}&accType={3}&ClientId={4}&BankId={5}&AccountNo={6}&ProductId=M&AgencyId={7}&Exch=ALL&Amount={8}&Pmethod=upi&upiId={9}&Flag=AT&reqFrom=Request&Channel={10}&terminal={11}",
                                            clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL,
                                                                        clsBALCommon.gobjclsLogin.UserId,
                                                                        clsBALCommon.gobjclsLogin.ClientType,
                                                                        clsBALCommon.gobjclsFunction.ConvertToInt(this.cboSettType.Text.Trim()),
                                                                        this.txtClientId.Text.Trim(),
                                                                        bankcode,
                                                                        this.cboBankDetails.SelectedValue,
                                                                        agencyid,
                                                                        this.fundsorQuantity,
                                                                        this.txtUpiId.Text?.ToString()??this.txtUpiId.Text,
                                                                        clsVariables.gstrUserType,
                                                                        terminalString);
                        //Generate Token here
                        mobjMatrixSock.RaiseMFDTokenGenResp -= ITS_Token_Received;
                        // Detaching first and then attaching keeps exactly one subscription, even
                        // if a previous call left the handler attached.
                        mobjMatrixSock.RaiseMFDTokenGenResp += ITS_Token_Received;
                        // Both values are reset before sending so that a token left over from an
                        // earlier call cannot end the wait at once or be appended to this request.
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        // Disabled while DoEvents pumps messages, so the Hold button cannot be
                        // clicked again during the wait.
                        btnHold.Enabled = false;
                        // A fresh sequence number is taken for each token request and goes into
                        // the request buffer with the client id.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        var wbuffer = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                        //send here
                        clsMain.gobjFrmMdi.SendDataToOrs(wbuffer);

                        // This busy-waits on the UI thread until ITS_Token_Received sets
                        // tokenRecieved. DoEvents keeps the message pump running so the response
                        // can be handled. The wait also ends after 20 s or when the form
                        // closes.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            // The 1 ms sleep stops the loop from spinning the CPU flat out between
                            // message pumps.
                            System.Threading.Thread.Sleep(1);
                        }
                        // The button is re-enabled and the handler detached on every way out of
                        // the wait, before the result is checked. A token response that arrives
                        // after the timeout is therefore not handled here.
                        btnHold.Enabled = true;
                        mobjMatrixSock.RaiseMFDTokenGenResp -= ITS_Token_Received;
                        if (!tokenRecieved)
                        {
                            // The IsDisposed guard is needed because the form may have been closed
                            // while DoEvents was running.
                            if (!this.IsDisposed) this.lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }
                        // The token is added to the plain query first. The whole query is then
                        // UTF-8 encoded, Base64 encoded and sent as the single PublicNetReq
                        // parameter after the URL base.
                        strPost = strPost + "&RT_TOKEN=" + RandomTokenGen.ToString();
                        strPost = clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL + "reqFrom=payment&publicnet=true&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strPost));
                        // The UPI controls stay disabled from here. This method re-enables them
                        // only on a FAILED status or an exception, so a PENDING or any other
                        // status leaves them disabled.
                        EnableDisableforUPI(false);

                        // The checksum input is the current date in dd-MM-yyyy format, followed by
                        // the user id, the trimmed client id and the terminal string, joined with
                        // no separators.
                        string checksum = DateTime.Now.ToString("dd-MM-yyyy") +
                                                clsBALCommon.gobjclsLogin.UserId
                                                + txtClientId.Text.Trim()
                                                + terminalString;
                        string webResp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strPost, checksum);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER_ENTRY, "frmAdhocHoldRelease",
                            "ITS Resp for upi Transaction Req: " + webResp,
                             null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.ITS_API);
                        // The tuple's Item2 picks the branch and Item1 is passed on to the
                        // background check. A status other than PENDING or FAILED changes neither
                        // the label nor the controls.
                        var apiResultUpi = clsFunctions.ProcessUPIResponse(webResp, false, txtClientId.Text.Trim());
                        if (apiResultUpi.Item2 == enumUpiStatus.PENDING)
                        {
                            //do the backround task
                            clsFunctions.UpiApiCheckAction(apiResultUpi.Item1, this.txtUpiId.Text?.ToString() ?? this.txtUpiId.Text, this.cboBankName.Text, this.txtClientId.Text, this.cboBankDetails.SelectedValue.ToString(), apiRespProgress);
                            // The background check is handed the UPI id, bank name, client id,
                            // selected account and apiRespProgress; this method only updates the
                            // label and returns.
                            this.lblErrMsg.Text = "Transaction in progress...";
                        }
                        else if (apiResultUpi.Item2 == enumUpiStatus.FAILED)
                        {
                            EnableDisableforUPI(true);
                            this.lblErrMsg.Text = "Transaction has failed";
                            if (!string.IsNullOrEmpty(webResp) )
                            {
                                // The raw service response is shown to the user when it is not
                                // empty.
                                clsBALCommon.gobjclsFunction.MessageBoxShow(webResp, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }

                    }
                }
                else if (clsVariables.gbUpiPaymentMethod1)
                {
                    // Both operands are plain bools, so the non-short-circuit & gives the same
                    // result as &&.
                    if (amountCheck & validUpi)
                    {
                        string prompt = "Please note that providing sufficient details of the bank account being used for UPI funds transfer to NORBENO Capital is entirely the clients responsibility. UPI payments from bank accounts for which the client has not provided sufficient documentation (to NORBENO Capital) to indicate that the bank account belongs to the client, will be treated as a third party account transfers at the verification stage and such funds transfers will be rejected without any liability on NORBENO Capital.\n\nDo you want to proceed?";
                        // Only an OK answer builds the URL; any other answer is logged and ends
                        // the method.
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(prompt, MessageBoxIcon.Warning) == (int)DialogResult.OK)
                        {
                            // Unlike method 2, this URL always uses the operator terminal constant
                            // whatever the user type. It takes EntityID from gstrClientId rather
                            // than from the client id text box, and it passes the amount and UPI
                            // id in plain text.
                            strPost = clsBALCommon.gobjclsLogin.ITS_UPI_Hold_URL
                                                    + "UserId="
                                                    + clsBALCommon.gobjclsLogin.UserId
                                                    + "&BankId="
                                                    + bankcode
                                                    + "&AccountNo="
                                                    + strPost
                                                    + "&ProductId=C"
                                                    + "&Amount="
                                                    + this.fundsorQuantity.ToString()
                                                    + "&Flag=OU"
                                                    + "&TransactionType="
                                                    + accounttype.ToString()
                                                    + "&Channel="
                                                    + clsVariables.gstrUserType
                                                    + "&terminal="
                                                    + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL
                                                    + "&theForm=fundholdreleaseform"
                                                    + "&bankCode="
                                                    + bankcode
                                                    + "&requestFrom=OnlineHold"
                                                    + "&upiID="
                                                    + this.txtUpiId.Text
                                                    + "&EntityID="
                                                    + clsVariables.gstrClientId;
                            // Hold stays disabled after the browser is launched; this path does
                            // not re-enable it.
                            btnHold.Enabled = false;
                            lblErrMsg.Text = "Please complete the transaction in the browser windows";
                            // Passing a URL to Process.Start opens it through the shell in the
                            // default browser. The outcome of the transaction is not tracked by
                            // this method.
                            System.Diagnostics.Process.Start(strPost);

                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FUNDS_TRANSFER, "frmSpreadOrderEntry", " UPI url launched:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff") + "\n" + strPost, null, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.ITS_API);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FUNDS_TRANSFER, "frmSpreadOrderEntry", "UPI url launch: User responed with NO",
                                               null, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.ITS_API);
                            return;
                        }
                    }

                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER_ENTRY, "frmSpreadOrderEntry", "UPI id or amount validation error",
                                       null, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Green, "", clsConstantsEnums.EnumRequestType.ITS_API);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any unexpected exception is logged and the UPI controls are enabled again, as
                // on a failed transaction.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER_ENTRY, "frmOrderEntryDrv", "btnHoldUPI_Click", ex);
                EnableDisableforUPI(true);
            }
        }
        #endregion "Form Controls Handling"
    }

    #endregion "clsSpreadOrderEntry"
}
