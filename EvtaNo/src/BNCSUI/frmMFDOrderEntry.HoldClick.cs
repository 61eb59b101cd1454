/*
 * Handles the Hold button on the MFD order entry form. It checks the user's privilege, works out a
 * segment code from the client master tables, then looks up bank details for a purchase or
 * depository details for a redemption and builds a query-string URL for the hold servlet. Some
 * organisation and check-flag combinations first wait for a token from the order routing server,
 * then wrap the inner URL as Base64 in a PublicNetReq parameter. The URL is logged with its
 * secrets masked and the form is locked while a timer runs. OnlineHoldReqResp sends the request,
 * and any non-empty reply goes to ProcessHoldResp. OnlineHoldReqREsp is a separate POST path that
 * passes the response body straight to ProcessHoldResp.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread.CellType;
using System.IO;
using System.Net;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Text;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFDOrderEntry : Form
    {
        /// <summary>
        /// Runs every step synchronously on the UI thread. Any exception from the lookups, URL
        /// building or request is caught at the end, logged and not rethrown. The catch block does
        /// not change the enabled state of buttons or the timer.
        /// </summary>
        private void btnHold_Click(object sender, EventArgs e)
        {
            // Stays 0 unless the order is a redemption for a client whose type is "NR".
            Int32 iSettype = 0;
         
            string lImsTerminalType = string.Empty;
            string lStrSegment = string.Empty;
            string lStrQuery = string.Empty;
            // Both the purchase and redeem branches assign this from clsVariables.gdFundsQty. It
            // is written into the URL through double.ToString, so the current culture decides the
            // decimal separator.
            double lQuantity;
            string lStrBankcode = string.Empty;
            string lstrAccountNo = string.Empty;
            string lstrCustid = string.Empty;
            string lStrUrl = string.Empty;
            // Set to 0 for a purchase and 1 for a redemption, and sent as the transactionType
            // parameter in most URLs.
            Int16 lTransactionType; 
            string lStrSchemeId = string.Empty; 

            // An operator-type user whose hold/release flag is "N" is stopped here, before any
            // database work.
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrHoldRel == "N")
            {
                MessageBox.Show("Client does not have privilege to perform Hold", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                return;
            }
            try
            {
                // Doubling single quotes keeps a quote in the client id from ending the SQL string
                // literal. The local client master is tried first, and the remote client master
                // only when this query returns null or no rows.
                lStrQuery = "SELECT RP_LMT_STRATERGY FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                DataTable ldtbClientMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrQuery);
                if (ldtbClientMaster != null && ldtbClientMaster.Rows.Count > 0)
                {
                    // Each row overwrites lStrSegment, so with several rows the last one decides.
                    // "CMB_AEAS" maps to "C" and any other value maps to "M".
                    foreach (DataRow drDR in ldtbClientMaster.Rows)
                    {
                        if (drDR["RP_LMT_STRATERGY"].ToString().Trim() == "CMB_AEAS")
                        {
                            lStrSegment = "C";
                        }
                        else
                        {
                            lStrSegment = "M";
                        }
                    }
                }
                else
                {
                    // The fallback uses ExecuteReader rather than CommonDatabaseQueryMasters. When
                    // neither table has the client, the user gets a database message and the hold
                    // stops.
                    lStrQuery = "SELECT RP_LMT_STRATERGY FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    ldtbClientMaster = clsBALCommon.gobjclsFunction.ExecuteReader(lStrQuery);
                    if (ldtbClientMaster.Rows.Count > 0 && ldtbClientMaster != null)
                    {
                        foreach (DataRow drDR in ldtbClientMaster.Rows)
                        {
                            if (drDR["RP_LMT_STRATERGY"].ToString().Trim() == "CMB_AEAS")
                            {
                                lStrSegment = "C";
                            }
                            else
                            {
                                lStrSegment = "M";
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        return;
                    }
                }
                // Cleared so the same variable can hold the result of the next lookup.
                ldtbClientMaster = null;
                string lStrClientType = string.Empty;

                // User type "T" gives terminal "TWS" and a client type from GetClientType. An
                // operator user gets the operator terminal constant and gstrOWSClientType. Any
                // other user type leaves both strings empty, and they are sent as empty
                // parameters.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    lImsTerminalType = "TWS";
                    lStrClientType = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                }
                else if(clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    lImsTerminalType = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                    lStrClientType = clsVariables.gstrOWSClientType;
                }
              
                // Only the exact texts "PURCHASE" and "REDEEM" build a URL. With any other text
                // lStrUrl stays empty and the code after both branches still runs.
                if (cboPurcRdm.Text == "PURCHASE")
                {
                    lQuantity = clsVariables.gdFundsQty;
                    // A purchase needs both a bank name and a selected account. If either is
                    // blank, the reason is shown in lblErrMsg and nothing is sent.
                    if (cboBankName.Text.Trim() == string.Empty || cboBankDetails.SelectedValue.ToString().Trim() == string.Empty)
                    {
                        lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }
                    // Bank codes are read only from rows with segment type 'C'. The account number
                    // comes from the selected value of the bank details combo, not from the
                    // database.
                    lStrQuery = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = 'C'";
                    ldtbClientMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrQuery);
                    if (ldtbClientMaster != null && ldtbClientMaster.Rows.Count > 0)
                    {
                        foreach (DataRow drDR in ldtbClientMaster.Rows)
                        {
                            lStrBankcode = drDR["BM_BANK_CODE"].ToString();
                            lstrAccountNo = cboBankDetails.SelectedValue.ToString().Trim();
                        }
                    }
                    else
                    {
                        MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        return;
                    }
                    ldtbClientMaster = null;
                    // The customer id is found by account number together with bank code. If
                    // several rows match, the last one wins, and no match ends the hold with a
                    // database message.
                    lStrQuery = "SELECT EBD_ACC_CUSTOMER_ID FROM ENTITY_BANK_DETAILS WHERE EBD_ACC_NUMBER = '" + (lstrAccountNo.Trim().Replace("'", "''")) + "' AND EBD_BM_BANK_CODE ='" + lStrBankcode.Trim().Replace("'", "''") + "'";
                    ldtbClientMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrQuery);
                    if (ldtbClientMaster != null && ldtbClientMaster.Rows.Count > 0)
                    {
                        foreach (DataRow drDR in ldtbClientMaster.Rows)
                        {
                            lstrCustid = drDR["EBD_ACC_CUSTOMER_ID"].ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        return;
                    }
                    ldtbClientMaster = null;
                    lTransactionType = 0;

                    Int32 lnPOA_Elgibility = 0;
                    //IPOA for online hold
                    lnPOA_Elgibility = clsBALCommon.gobjclsFunction.GetBankHoldEligibility(txtClientId.Text.Trim(), cboSettType.Text.Trim(), cboBankName.Text.Trim(), cboBankDetails.SelectedValue.ToString().Trim(), out string lstrError, out string lstrEisHoldPegEligbile);
                    if (string.IsNullOrEmpty(lstrError) && lnPOA_Elgibility == 0)
                    {
                        //IPOA Validations
                        if (((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || "AXIS".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))) ||
                            (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation))))
                        {
                            // The password must pass validation before a token is requested. On
                            // failure, focus returns to the password box.
                            if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                            {
                                txtPassword.Focus();
                                return;
                            }
                            //initializing the token details
                            UnSubscribeEventsforToken();
                            SubscribeEventsforToken();
                            // Clearing tokenRecieved and RandomTokenGen before the request means a
                            // value left over from an earlier click cannot end the wait below.
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            btnHold.Enabled = false;
                            OrderSequenceNo =clsVariables.GetOrderSequenceNo();
                            // A new order sequence number goes with the token request, which is
                            // sent through the MDI form's SendDataToOrs.
                            byte[] ltokenData = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo); clsMain.gobjFrmMdi.SendDataToOrs(ltokenData);
                            // The wait lasts at most 20000 ms, which is 20 seconds. Only code
                            // outside this method can set tokenRecieved, so Application.DoEvents
                            // keeps the message loop running while the method waits. The loop ends
                            // when the token arrives, the time runs out, or the form is disposed.
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                            // The button is re-enabled and the token events unsubscribed whichever
                            // way the wait ended, before any of the exit checks below.
                            btnHold.Enabled = true;
                            UnSubscribeEventsforToken();
                            if (!tokenRecieved)
                            {
                                // The form may have been closed during the wait, so the label is
                                // written only if the form still exists.
                                if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }
                            // Any text in lblErrMsg at this point stops the hold, whether it was
                            // set during the wait or left from before the click.
                            if (lblErrMsg.Text != "")
                            {
                                return;
                            }
                            btnHold.Enabled = false;
                            if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                            {
                                //checking whether the bank is authorised to request for hold or not 
                                if (clsVariables.Bank_Hold_Release_Auth_Req[lStrBankcode] == "Y")
                                {
                                    // The inner URL carries the client id from
                                    // clsVariables.gstrClientId, the OWS client type and the
                                    // channel from the user type, plus the token in RT_TOKEN.
                                    lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                            + "userId=" + clsBALCommon.gobjclsLogin.UserId
                                            + "&clientId=" + clsVariables.gstrClientId
                                            + "&bankId=" + lStrBankcode
                                            + "&accountNo=" + lstrAccountNo
                                            + "&productId=C"
                                            + "&amount=" + lQuantity
                                            + "&flag=OH" + "&clientType=" + clsVariables.gstrOWSClientType + "&transactionType=0"
                                            + "&channel=" + clsVariables.gstrUserType
                                            + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows
                                            + "&custId=" + lstrCustid.Trim()
                                            + "&terminal=" + lImsTerminalType
                                            + "&exchange=ALL&segment=" + lStrSegment
                                            + "&RT_TOKEN=" + RandomTokenGen;
                                    // The whole inner URL is encoded as UTF-8 bytes, converted to
                                    // Base64 and appended as PublicNetReq after the FwdTo marker,
                                    // so the final URL holds only the servlet base, FwdTo and that
                                    // one parameter.
                                    lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                        + "FwdTo=STW"
                                    + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lStrUrl));
                                    //Exchange URL for auto authentication
                                    System.Diagnostics.Process.Start(lStrUrl);
                                    return;
                                }
                                else
                                {
                                    // Same parameters as the authorised case, but forwarded with
                                    // FwdTo=BankDp. The URL is not opened here and goes on to the
                                    // shared request code after the branches.
                                    lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                            + "userId=" + clsBALCommon.gobjclsLogin.UserId
                                            + "&clientId=" + clsVariables.gstrClientId
                                            + "&bankId=" + lStrBankcode
                                            + "&accountNo=" + lstrAccountNo
                                            + "&productId=C"
                                            + "&amount=" + lQuantity
                                            + "&flag=OH" + "&clientType=" + clsVariables.gstrOWSClientType + "&transactionType=0"
                                            + "&channel=" + clsVariables.gstrUserType
                                            + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows
                                            + "&custId=" + lstrCustid.Trim()
                                            + "&terminal=" + lImsTerminalType
                                            + "&exchange=ALL&segment=" + lStrSegment
                                            + "&RT_TOKEN=" + RandomTokenGen;
                                    lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                    + "FwdTo=BankDp"
                                    + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lStrUrl));
                                }
                            }
                            else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                            {
                                // This organisation sends the client type worked out above and the
                                // fixed channel "O". Its outer URL has no FwdTo, and PublicNetReq
                                // is joined to the base with a leading "&".
                                lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + lStrBankcode + "&accountNo=" + lstrAccountNo + "&productId=C&amount=" + lQuantity + "&flag=OH" + "&clientType=" + lStrClientType + "&transactionType=" + lTransactionType + "&channel=O" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + lstrCustid.Trim() + "&terminal=" + lImsTerminalType + "&exchange=ALL&segment=" + lStrSegment + "&RT_TOKEN=" + RandomTokenGen;
                                lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                        + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lStrUrl));
                            }
                            else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                            {
                                // These two organisations use gstrOWSClientType and channel "O",
                                // and forward the wrapped URL with FwdTo=BankDp.
                                lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + lStrBankcode + "&accountNo=" + lstrAccountNo + "&productId=C&amount=" + lQuantity + "&flag=OH" + "&clientType=" + clsVariables.gstrOWSClientType + "&transactionType=" + lTransactionType + "&channel=O" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + lstrCustid.Trim() + "&terminal=" + lImsTerminalType + "&exchange=ALL&segment=" + lStrSegment + "&RT_TOKEN=" + RandomTokenGen;
                                lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                        + "FwdTo=BankDp"
                                        + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lStrUrl));
                            }

                        }
                        else
                        {
                            // Without the token flow, the parameters go in plain text with no
                            // RT_TOKEN, and the channel comes from the user type.
                            btnHold.Enabled = false;
                            lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "userId=" + clsBALCommon.gobjclsLogin.UserId + "&clientId=" + txtClientId.Text.Trim() + "&bankId=" + lStrBankcode + "&accountNo=" + lstrAccountNo + "&productId=C&amount=" + lQuantity + "&flag=OH" + "&clientType=" + lStrClientType + "&transactionType=" + lTransactionType + "&channel=" + clsVariables.gstrUserType + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&custId=" + lstrCustid.Trim() + "&terminal=" + lImsTerminalType + "&exchange=ALL&segment=" + lStrSegment;
                        }
                    }
                    else if(2 == lnPOA_Elgibility)
                    {
                        // For code 2, the form shows the error text and resets the timer, buttons
                        // and mbHoldClicked so the user can try again.
                        lblErrMsg.Text = lstrError;
                        tmrOrderUnload.Enabled = false;
                        btnHold.Enabled = true;
                        btnCancel.Enabled = true;
                        mbHoldClicked = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UAT, "frmMFDOrderEntry:btnHold_Click", "Inside the poa error case. POA Eligibility is: " + lnPOA_Elgibility + " Error: " + lstrError);
                        return;
                    }
                    else
                    {
                        // Replaces a missing error text with a generic message so the label never
                        // clears silently on this path.
                        if (string.IsNullOrEmpty(lstrError))
                        {
                            lstrError = "There is some issue in getting data.";
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UAT, "frmMFDOrderEntry:btnHold_Click", "Error String is empty.");
                        }
                        lblErrMsg.Text = lstrError;
                        tmrOrderUnload.Enabled = false;
                        btnHold.Enabled = true;
                        btnCancel.Enabled = true;
                        mbHoldClicked = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UAT, "frmMFDOrderEntry:btnHold_Click", "Inside the default error case. POA Eligibility is: " + lnPOA_Elgibility + " Error: " + lstrError);
                        return;
                    }
                }
                else if (cboPurcRdm.Text == "REDEEM")
                {
                    // A redemption needs both a depository name and account details to be filled
                    // in.
                    lQuantity = clsVariables.gdFundsQty;
                    if (cboDPName.Text.Trim() == string.Empty || cboDPDetails.Text.Trim() == string.Empty)
                    {
                        lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                        return;
                    }
                    // Depository codes are read only from rows with segment type 'E'. The code is
                    // stored in lStrBankcode and sent as DPId.
                    lStrQuery = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDPName.Text.Trim().Replace("'", "''") + "' AND DM_SEGMENT_TYPE = 'E'";
                    ldtbClientMaster = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lStrQuery);
                    if (ldtbClientMaster != null && ldtbClientMaster.Rows.Count > 0)
                    {
                        foreach (DataRow drDR in ldtbClientMaster.Rows)
                        {
                            lStrBankcode = drDR["DM_DP_CODE"].ToString();
                            lstrAccountNo = cboDPDetails.Text.Trim();
                        }
                        //Scheme code with "&" symbol is not passed correctly in the URL
                        lStrSchemeId = txtSchID.Text.Replace("&", "%26");
                        // A redemption always uses transaction type 1 and segment "M", which
                        // replaces the segment found in the client master lookup.
                        lTransactionType = 1;
                        lStrSegment = "M";
                        // The settlement type is only looked up for "NR" clients. Only the
                        // non-token URL below sends it, as settlementType.
                        if (lStrClientType == "NR")
                        {
                            iSettype = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text);
                        }
                        else
                        {
                            iSettype = 0;
                        }
                        //######################IPOA FOR DP REQ##################

                        if ((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO") ||
                        (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO"))
                        {
                            if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                            {
                                txtPassword.Focus();
                                return;
                            }
                            //initializing the token details
                            UnSubscribeEventsforToken();
                            SubscribeEventsforToken();
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            btnHold.Enabled = false;
                            OrderSequenceNo =clsVariables.GetOrderSequenceNo();
                            byte[] ltokenData = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo); clsMain.gobjFrmMdi.SendDataToOrs(ltokenData);
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                            btnHold.Enabled = true;
                            UnSubscribeEventsforToken();
                            if (!tokenRecieved)
                            {
                                if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }
                            if (lblErrMsg.Text != "")
                            {
                                return;
                            }
                            //Exchange URL for auto authentication
                            lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "transactionType=" + lTransactionType + "&clientId=" + txtClientId.Text.Trim() + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + lStrSchemeId.Trim() + "&productId=C&DPId=" + lStrBankcode + "&DPAccNo=" + lstrAccountNo + "&securityQty=" + lQuantity + "&flag=OH" + "&channel=O&ISIN=0" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ItS_Hold_Rel_Servlet_Pass_Ows + "&terminal=" + lImsTerminalType + "&clientType=" + clsVariables.gstrOWSClientType + "&exchange=ALL&ProductID=C&segment=" + lStrSegment + "&RT_TOKEN=" + RandomTokenGen;
                            lStrUrl = "" + clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows
                                      + "PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(lStrUrl));
                        }
                        else
                        {
                            // The non-token redemption goes to ITS_DP_URL with ITS_DP_PASS instead
                            // of the hold servlet base and password.
                            lStrUrl = "" + clsBALCommon.gobjclsLogin.ITS_DP_URL + "transactionType=" + lTransactionType + "&clientId=" + txtClientId.Text.Trim() + "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&symbol=" + lStrSchemeId.Trim() + "&productId=C&DPId=" + lStrBankcode + "&DPAccNo=" + lstrAccountNo + "&securityQty=" + lQuantity + "&flag=OH" + "&channel=O&ISIN=0" + "&OWSPassword=" + clsBALCommon.gobjclsLogin.ITS_DP_PASS + "&terminal=" + lImsTerminalType + "&clientType=" + clsVariables.gstrOWSClientType + "&exchange=ALL&ProductID=C" + "&segment=" + lStrSegment + "&settlementType=" + iSettype;

                        }
                    }
                    else
                    {
                        MessageBox.Show("There is some problem with the database", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        return;
                    }
                    ldtbClientMaster = null;

                }
                // The URL is logged for every user type other than 'W', with the password, wrapped
                // request and token values masked.
                if (!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OnlineHoldReleaseADDDebug, "frmMFDOrderEntry", "URL : " + MaskUrlSecrets(lStrUrl));
                // The form stays locked while the request runs. The unload timer gets 30000 ms for
                // one pair of organisations and 75000 ms for another. Any other organisation keeps
                // the interval already set.
                Enable_Disable(false);
                btnHold.Enabled = false;
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") { tmrOrderUnload.Interval = 30000; }
                else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR") { tmrOrderUnload.Interval = 75000; }
                tmrOrderUnload.Enabled = true;
                // mbHoldClicked is true only while the request is in flight. It is cleared again
                // after the response or on the eligibility error paths.
                mbHoldClicked = true;
                lblErrMsg.Text = " Request under process, please wait...";
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    // For these two organisations, the password controls are disabled while the
                    // request is pending.
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                }
                // The call blocks until the servlet answers. A non-empty reply is handed to
                // ProcessHoldResp, and an empty one only re-enables Cancel.
                String resultUrl = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(lStrUrl, "");
                if (!string.IsNullOrEmpty(resultUrl))
                {
                    ProcessHoldResp(resultUrl);
                }
                else
                {
                    btnCancel.Enabled = true;
                }
                // After the request, the status text is cleared, the timer stopped and its
                // interval set again by organisation, as it was before the request.
                lblErrMsg.Text = string.Empty;
                tmrOrderUnload.Enabled = false;
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") { tmrOrderUnload.Interval = 30000; }
                else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR") { tmrOrderUnload.Interval = 75000; }
                mbHoldClicked = false;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OnlineHoldReleaseADDDebug, "frmMFDOrderEntry", "btnHold_Click", ex);
            }

        }

        /// <summary>
        /// Replaces everything after OWSPassword=, PublicNetReq= or RT_TOKEN= up to the next
        /// "&amp;" with four asterisks. For example, "x?OWSPassword=abc&amp;RT_TOKEN=42&amp;a=1"
        /// becomes "x?OWSPassword=****&amp;RT_TOKEN=****&amp;a=1". Null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string MaskUrlSecrets(string pStrUrl)
        {
            if (string.IsNullOrEmpty(pStrUrl))
            {
                return pStrUrl;
            }
            return Regex.Replace(pStrUrl, "(OWSPassword=|PublicNetReq=|RT_TOKEN=)[^&]*", "$1****");
        }

        /// <summary>
        /// Sends a POST with no body to the given URL and passes the trimmed response text to
        /// ProcessHoldResp. The timeout is 20000 ms or 75000 ms depending on the organisation, and
        /// WebRequest's default applies otherwise. Failures, including a non-HTTP response that
        /// fails the HttpWebResponse cast, are logged and swallowed.
        /// </summary>
        private void OnlineHoldReqREsp(string strURL)
        {
            try
            {
                WebRequest lReqResult;
                lReqResult = WebRequest.Create(strURL);
                lReqResult.Method = "POST";
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR") { lReqResult.Timeout = 20000; }
                else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR") { lReqResult.Timeout = 75000; }
                // The nested using blocks dispose the reader, the stream and the response in
                // reverse order, even when ProcessHoldResp throws.
                using (System.Net.WebResponse responses = (HttpWebResponse)lReqResult.GetResponse())
                using (Stream streams = responses.GetResponseStream())
                using (StreamReader readers = new StreamReader(streams))
                {
                    string SchemeResponse;
                    SchemeResponse = readers.ReadToEnd();
                    //Process the onlineHold release response
                    ProcessHoldResp(SchemeResponse.Trim());
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OnlineHoldReleaseADDDebug, "frmMFDOrderEntry", "OnlineHoldReqREsp", ex);

            }
        }

    }
}
