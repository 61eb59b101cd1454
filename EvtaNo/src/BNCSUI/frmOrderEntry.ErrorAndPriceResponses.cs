/*
 * Handles byte-array responses from the socket object for the order entry form: a price response
 * that may open a price warning, an error response that explains why an order was not sent and
 * offers a funds or securities hold, and a post-close price response that fills the price box.
 * Each handler first moves itself onto the UI thread with Invoke, parses the bytes into a
 * structure through StructureFactory and calls Twiddle before reading any field. The error handler
 * lays out the Hold, bank, DP, UPI and transfer-mode controls, partly through enableDisableHold,
 * and picks which control gets focus next. Results reach the rest of the form through shared state
 * such as FundsOrQuantity, isHoldAlreadyPlaced, TcpPOSTCLOSEPRICEFOUND and flags in clsVariables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsVariables;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        /// <summary>
        /// Acts only when GetPriceWarnDetails reports an alert for the instrument and exchange
        /// shown in the combo boxes. Otherwise the bytes are dropped without being parsed.
        /// </summary>
        private void mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP(byte[] data)
        {
            try
            {
                // Socket callbacks can arrive off the UI thread. Invoke re-runs this same method
                // on the form's thread with the same bytes and waits for it to finish. The return
                // stops the off-thread call from touching controls.
                if (this.InvokeRequired)
                {
                    var d = new ORSResp(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);
                    this.Invoke(d, new object[] { data });
                    return;
                }

                (bool hasAlert, double alertLevel) = clsFunctions.GetPriceWarnDetails(cboInstrument.Text, cboExchange.Text);
                if (hasAlert == true)
                {
                    // The flag is set before the bytes are parsed. It therefore stays true even
                    // when a parse failure or the sequence check below keeps the warning from
                    // opening.
                    clsVariables.PriceWarningResp = true;
                    var structMultiSecLTPResp = StructureFactory<InteractiveStructure.MULTI_SEC_LTP_RESP>.GetStructure(data);
                    // Twiddle is applied once, after parsing and before any field is read. Every
                    // handler here follows this parse-then-Twiddle order.
                    structMultiSecLTPResp.Twiddle();

                    // Only a response whose header sequence number equals 1000 opens the warning.
                    // Any other number leaves the warning closed, although PriceWarningResp is
                    // already true.
                    if (structMultiSecLTPResp.IntRespHeader.SeqNo == 1000)
                    {
                        // The warning gets the raw price and security id text, the exchange, the
                        // alert level returned by GetPriceWarnDetails and the parsed response.
                        OpenPriceWarning(EnumForms.frmOrderEntry, txtPrice.Text, txtSecId.Text, cboExchange.Text, alertLevel, structMultiSecLTPResp, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in parsing or in opening the warning is logged as non-critical here
                // rather than rethrown to the socket's caller.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "frmOrderEntry", "frmOrderEntry_mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP", ex, "", EnumCriticality.NONCRITICAL, EnumRespOutputColor.BLUE, "", EnumRequestType.MarketWatch);
            }
        }


        /// <summary>
        /// Shows why an order was rejected. For funds or securities shortfalls it also sets up the
        /// Hold controls so the user can hold money or shares and resend. The message text is split
        /// on '|': a first field of B means a cash shortfall and S a security quantity shortfall.
        /// Any other two-field message with a longer first field is a margin shortfall, and
        /// anything else is shown as it stands.
        /// </summary>
        private void mobjMatrixSock_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_ERROR_RSP_Received), new object[] { data });
                    return;
                }
                // These reset steps run for every error response, even one whose sequence number
                // does not match below: the amount is zeroed, the response timer is stopped,
                // Cancel and KYM are re-enabled and the message label is cleared.
                FundsOrQuantity = 0;
                string cmpLimit = String.Empty;
                // Parsing happens before the sequence check. A malformed packet therefore lands in
                // the catch even when it is not this form's response.
                var structIntErrorRespo = StructureFactory<InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                structIntErrorRespo.Twiddle();
                tmrResp.Stop();

                btnCancel.Enabled = true;
                btnKYM.Enabled = true;
                lblErrMsg.Text = "";
                // Only the response to this form's own request, matched on SeqNoForEq, is
                // interpreted. Any other response stops after the resets above.
                if (clsVariables.SeqNoForEq == structIntErrorRespo.IntRespHeader.SeqNo)
                {
                    // For example, 'B|2500.50' splits into ['B','2500.50'], so FundsOrQuantity
                    // becomes 2500.5. A B or S message without a '|' has no second field, and
                    // indexing it throws. The catch at the end logs that, and the rest of the
                    // handling is skipped.
                    var buySelloveloadfund = structIntErrorRespo.ErrorMessage.Split('|');
                    // Mid takes the first three characters of the upper-cased, trimmed message;
                    // 'DQT limit' gives 'DQT', and a shorter message gives whatever is there. The
                    // value only chooses the focus target at the end.
                    cmpLimit = Microsoft.VisualBasic.Strings.Mid(structIntErrorRespo.ErrorMessage.ToUpper().Trim(), 1, 3);
                    if (buySelloveloadfund[0].ToString() == "B")
                    {
                        FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(buySelloveloadfund[1].ToString().Trim());
                        // The operator user type gets the extra instruction to click Hold; other
                        // users only see the amount.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            lblErrMsg.Text = "There is a cash funds shortfall of Rs. " + FundsOrQuantity.ToString() + " for this order.Please click Hold to hold funds and place order.";
                        }
                        else
                        {
                            lblErrMsg.Text = "There is a cash funds shortfall of Rs. " +FundsOrQuantity.ToString() + " for this order.";
                        }
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblErrMsg.Text);
                        // The operator path applies only to client types NR, CC, FC, IC and NC.
                        // Every other mix of user and client type takes the else branch, which
                        // lays out the bank controls and loads bank and DP data itself.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER &&
                            ((gstrOWSClientType == "NR") || (gstrOWSClientType == "CC") || (gstrOWSClientType == "FC") ||
                                (gstrOWSClientType == "IC") || (gstrOWSClientType == "NC")))
                        {
                            // With gbBankHold off, the operator path leaves the Hold controls
                            // untouched and only the message is shown.
                            if (gbBankHold == true)
                            {
                                // isHoldAlreadyPlaced is reset each time Hold is offered for a new
                                // shortfall.
                                isHoldAlreadyPlaced = false;
                                // With the UPI privilege, enableDisableHold shows Hold together
                                // with the transfer-mode and UPI id controls. Without it, only the
                                // button is enabled and made the AcceptButton, so pressing Enter
                                // triggers Hold.
                                if (gbUpiPriv)
                                {
                                    enableDisableHold(true);
                                }
                                else
                                {
                                    btnHold.Enabled = true;
                                    btnHold.Focus();
                                    this.AcceptButton = btnHold;
                                }
                                // For the two listed organisation values, the password label and
                                // box are also turned on. The S and margin operator branches
                                // repeat this.
                                if (gstrOrganisation== "AXIS" || gstrOrganisation == "SBI")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                }
                                // Focus goes to the transfer-mode combo. If that combo is
                                // disabled, as it is without the UPI privilege, the call does not
                                // move focus, and the focus step at the end of the method decides
                                // instead.
                                cboTransferMode.Focus();
                            }
                        }
                        else
                        {
                            if (gbBankHold == true)
                            {
                                // Non-operator path: Hold is shown, the DP controls are hidden and
                                // the bank controls are shown. enableDisableHold(true) then
                                // refills the bank combo before the bank and DP data are loaded.
                                isHoldAlreadyPlaced = false;
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                this.AcceptButton = btnHold;

                                lblDpName.Enabled = false;
                                lblDpName.Visible = false;
                                cboDpName.Enabled = false;
                                cboDpName.Visible = false;
                                lblDpDetails.Enabled = false;
                                lblDpDetails.Visible = false;
                                cboDpDetails.Enabled = false;
                                cboDpDetails.Visible = false;

                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                lblBankxDetals.Visible = true;
                                cboBankDetails.Visible = true;

                                lblBankName.Enabled = true;
                                cboBankName.Enabled = true;
                                lblBankxDetals.Enabled = true;
                                cboBankDetails.Enabled = true;
                                enableDisableHold(true);
                                DataTable dtblBankData = new DataTable();
                                DataTable dtblDpData = new DataTable();
                                dtblBankData = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                dtblDpData = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                // If either query returns an empty table, the bank and DP details
                                // are requested over the socket through
                                // Populate_BankDp_Details_tcp. They are loaded from the database
                                // by PopulateClientBankDPDetails only when both tables have rows
                                // or a query returned null. For example, 2 bank rows and 0 DP rows
                                // take the socket request.
                                if ((dtblBankData != null && dtblBankData.Rows.Count == 0) || (dtblDpData != null && dtblDpData.Rows.Count == 0))
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                    Populate_BankDp_Details_tcp();
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                    PopulateClientBankDPDetails();
                                }
                            }
                        }
                    }
                    else if (buySelloveloadfund[0].ToString() == "S")
                    {
                        // S uses the same layout as B, but the second field is a share quantity
                        // rather than a rupee amount.
                        FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(buySelloveloadfund[1].ToString().Trim());
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            lblErrMsg.Text = "There is a security limit shortfall of quantity " + FundsOrQuantity.ToString() + " for this order.Please select a Depository Participant (DP) ID and account number and mark Online Security Hold and place order.";
                        }
                        else
                        {
                            lblErrMsg.Text = "There is a security limit shortfall of quantity " + FundsOrQuantity.ToString() + " for this order.";
                        }
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblErrMsg.Text);
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER &&
                            ((gstrOWSClientType == "NR") || (gstrOWSClientType == "CC") || (gstrOWSClientType == "FC") ||
                                (gstrOWSClientType == "IC") || (gstrOWSClientType == "NC")))
                        {
                            // For a security shortfall, gbDpHold rather than gbBankHold governs
                            // the operator path. The transfer-mode focus of the B branch is not
                            // applied here.
                            if (gbDpHold == true)
                            {
                                isHoldAlreadyPlaced = false;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                this.AcceptButton = btnHold;
                                if (gstrOrganisation == "AXIS" || gstrOrganisation == "SBI")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                }
                            }
                        }
                        else
                        {
                            // For the CASH, ENCASH and PLEDGE-SELL products, the DP controls are
                            // shown and the bank controls hidden so shares can be held. Other
                            // products fall back to a bank hold under gbBankHold.
                            if (cboProduct.Text == "CASH" || cboProduct.Text == "ENCASH" || cboProduct.Text=="PLEDGE-SELL")
                            {
                                if (gbDpHold == true)
                                {
                                    lblDpName.Enabled = true;
                                    lblDpName.Visible = true;
                                    cboDpName.Enabled = true;
                                    cboDpName.Visible = true;
                                    lblDpDetails.Enabled = true;
                                    lblDpDetails.Visible = true;
                                    cboDpDetails.Enabled = true;
                                    cboDpDetails.Visible = true;

                                    lblBankName.Visible = false;
                                    cboBankName.Visible = false;
                                    lblBankxDetals.Visible = false;
                                    cboBankDetails.Visible = false;

                                    lblBankName.Enabled = false;
                                    cboBankName.Enabled = false;
                                    lblBankxDetals.Enabled = false;
                                    cboBankDetails.Enabled = false;

                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    btnHold.Focus();
                                }
                            }
                            else
                            {
                                if (gbBankHold == true)
                                {
                                    isHoldAlreadyPlaced = false;
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    btnHold.Focus();
                                    this.AcceptButton = btnHold;
                                    lblDpName.Visible = false;
                                    cboDpName.Visible = false;
                                    lblDpDetails.Visible = false;
                                    cboDpDetails.Visible = false;
                                    lblDpName.Enabled = false;
                                    cboDpName.Enabled = false;
                                    lblDpDetails.Enabled = false;
                                    cboDpDetails.Enabled = false;

                                    lblBankName.Visible = true;
                                    cboBankName.Visible = true;
                                    lblBankxDetals.Visible = true;
                                    cboBankDetails.Visible = true;

                                    lblBankName.Enabled = true;
                                    cboBankName.Enabled = true;
                                    lblBankxDetals.Enabled = true;
                                    cboBankDetails.Enabled = true;
                                    enableDisableHold(true);
                                    lblDpName.Visible = true;
                                    cboDpName.Visible = true;
                                    lblDpDetails.Visible = true;
                                    cboDpDetails.Visible = true;

                                    lblDpName.Enabled = true;
                                    cboDpName.Enabled = true;
                                    lblDpDetails.Enabled = true;
                                    cboDpDetails.Enabled = true;
                                }
                            }
                            // Unlike in the B branch, this lookup sits outside the hold-flag
                            // checks. It runs for every non-operator security shortfall, even when
                            // no Hold controls were shown.
                            DataTable dtblBankData = new DataTable();
                            DataTable dtblDpData = new DataTable();
                            dtblBankData = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                            dtblDpData = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                            // Same empty-table test as in the B branch: an empty bank or DP table
                            // leads to the socket request, otherwise the database is read.
                            if ((dtblBankData != null && dtblBankData.Rows.Count == 0) || (dtblDpData != null && dtblDpData.Rows.Count == 0))
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                Populate_BankDp_Details_tcp();
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                PopulateClientBankDPDetails();
                            }
                           
                        }
                    }
                    else if (buySelloveloadfund.Length == 2 && buySelloveloadfund[0].ToString().Length > 1)
                    {
                        FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(buySelloveloadfund[1].ToString());
                        lblErrMsg.Text = buySelloveloadfund[0].ToString() + "Additional Funds / Collaterals of Rs." + FundsOrQuantity.ToString() + " is required.";
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblErrMsg.Text);
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER &&
                            ((gstrOWSClientType == "NR") || (gstrOWSClientType == "CC") || (gstrOWSClientType == "FC") ||
                                        (gstrOWSClientType == "IC") || (gstrOWSClientType == "NC")))
                        {
                            // In the operator path the button is shown and enabled but not made
                            // the AcceptButton, and no bank or DP data is loaded.
                            if (gbBankHold == true)
                            {
                                isHoldAlreadyPlaced = false;
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                if (gstrOrganisation == "AXIS" || gstrOrganisation == "SBI")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                }
                            }
                        }
                        else
                        {
                            if (gbBankHold == true)
                            {
                                isHoldAlreadyPlaced = false;
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                this.AcceptButton = btnHold;

                                // Buy/Sell is compared case-insensitively. A sell of CASH, ENCASH
                                // or PLEDGE-SELL shows the DP controls, and every other order
                                // shows the bank controls. In both cases, the customer id field is
                                // hidden for the two listed organisation values.
                                if (cboBuySell.Text.ToUpper() == "Sell".ToUpper() &&
                                    (cboProduct.Text == "CASH" || cboProduct.Text == "ENCASH" || cboProduct.Text == "PLEDGE-SELL"))
                                {
                                    lblBankName.Visible = false;
                                    cboBankName.Visible = false;
                                    lblBankxDetals.Visible = false;
                                    cboBankDetails.Visible = false;
                                    lblBankName.Enabled = false;
                                    cboBankName.Enabled = false;
                                    lblBankxDetals.Enabled = false;
                                    cboBankDetails.Enabled = false;

                                    lblDpName.Visible = true;
                                    cboDpName.Visible = true;
                                    lblDpDetails.Visible = true;
                                    cboDpDetails.Visible = true;
                                    lblDpName.Enabled = true;
                                    cboDpName.Enabled = true;
                                    lblDpDetails.Enabled = true;
                                    cboDpDetails.Enabled = true;
                                    if (gstrOrganisation == "HSL" || gstrOrganisation == "SBI")
                                    {
                                        lblCustId.Visible = false;
                                        txtCustID.Visible = false;
                                    }
                                }
                                else
                                {
                                    lblBankName.Visible = true;
                                    cboBankName.Visible = true;
                                    lblBankxDetals.Visible = true;
                                    cboBankDetails.Visible = true;

                                    lblBankName.Enabled = true;
                                    cboBankName.Enabled = true;
                                    lblBankxDetals.Enabled = true;
                                    cboBankDetails.Enabled = true;

                                    lblDpName.Visible = false;
                                    cboDpName.Visible = false;
                                    lblDpDetails.Visible = false;
                                    cboDpDetails.Visible = false;
                                    lblDpName.Enabled = false;
                                    cboDpName.Enabled = false;
                                    lblDpDetails.Enabled = false;
                                    cboDpDetails.Enabled = false;
                                    if (gstrOrganisation == "HSL" || gstrOrganisation == "SBI")
                                    {
                                        lblCustId.Visible = false;
                                        txtCustID.Visible = false;
                                    }
                                }
                                // This bank and DP lookup runs only when gbBankHold is set, after
                                // the controls have been laid out.
                                DataTable dtblBankData = new DataTable();
                                DataTable dtblDpData = new DataTable();
                                dtblBankData = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                dtblDpData = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                if ((dtblBankData != null && dtblBankData.Rows.Count == 0) || (dtblDpData != null && dtblDpData.Rows.Count == 0))
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                    Populate_BankDp_Details_tcp();
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                    PopulateClientBankDPDetails();
                                }
                            }
                            lblErrMsg.Text = buySelloveloadfund[0].ToString() + "Additional Funds / Collaterals of Rs." + FundsOrQuantity.ToString() + " is required.";
                        }
                    }
                    else
                    {
                        // Any other message is shown trimmed and Buy is re-enabled; the shortfall
                        // branches do not touch btnBuy here.
                        lblErrMsg.Text = structIntErrorRespo.ErrorMessage.Trim();
                        btnBuy.Enabled = true;
                    }

                    // Every matched error re-enables the form through EnableDisable(true). In Bid
                    // mode, EnableDisableFields(false) runs afterwards, so its setting of the
                    // fields is the one that stays.
                    if (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.Bid)
                    {
                        EnableDisable(true);
                    }
                    else
                    {
                        EnableDisable(true);
                        EnableDisableFields(false);
                    }
                    // A DQT-prefixed message focuses txtDQQty. Otherwise, Hold gets focus when
                    // transfer mode is disabled. Quantity gets focus when transfer mode is enabled
                    // but not focused, so a transfer-mode focus set earlier is kept.
                    if (cmpLimit == "DQT")
                    {
                        txtDQQty.Focus();
                    }
                    else
                    {
                        if (cboTransferMode.Enabled != true)
                        {
                            btnHold.Focus();
                        }
                        else if (cboTransferMode.Focused == false)
                        {
                            txtQty.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the handling above, including a missing second field, is logged
                // as non-critical instead of escaping.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "frmOrderEntry", "frmOrderEntry_mobjMatrixSock_TC_INT_ERROR_RSP_Received", ex, "", EnumCriticality.NONCRITICAL, EnumRespOutputColor.BLUE, "", EnumRequestType.MarketWatch);
            }
        }
        /// <summary>
        /// Shows (true) or hides (false) the Hold button with its payment controls. Hiding only
        /// hides the bank controls and hides and disables the UPI and transfer-mode controls; the
        /// DP controls and the Enabled state of the bank controls stay as they were. Showing
        /// refills the bank combo, selects the first bank detail, and reveals UPI and transfer mode
        /// only when gbUpiPriv is set.
        /// </summary>
        private void enableDisableHold(bool value)
        {
            btnHold.Visible = value;
            btnHold.Enabled = value;
            if (!value)
            {
                lblBankName.Visible = false;
                cboBankName.Visible = false;
                lblBankxDetals.Visible = false;
                cboBankDetails.Visible = false;

                lblUpiId.Visible = false;
                txtUpiId.Enabled = false;
                txtUpiId.Visible = false;

                lblTransferMode.Enabled = false;
                lblTransferMode.Visible = false;
                cboTransferMode.Enabled = false;
                cboTransferMode.Visible = false;



            }
            else
            {
                // Populate_BankDp_Details fills both a bank combo and a DP combo. A local ComboBox
                // that is never added to the form takes the DP data here, so only cboBankName on
                // the form is refreshed.
                ComboBox CboDpData = new ComboBox();
                clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref CboDpData, txtClientId.Text);
                // Selects the first bank detail entry when the refill left any; an empty list
                // is left without a selection.
                if (cboBankDetails.Items.Count > 0)
                {
                    cboBankDetails.SelectedIndex = 0;
                }
                // Without gbUpiPriv, the transfer-mode and UPI controls keep whatever state they
                // had before.
                if (gbUpiPriv)
                {
                    lblTransferMode.Enabled = value;
                    lblTransferMode.Visible = value;
                    cboTransferMode.Enabled = value;
                    cboTransferMode.Visible = value;
                    lblUpiId.Visible = value;
                    txtUpiId.Enabled = value;
                    txtUpiId.Visible = value;
                }
                
            }
            // Focus is called in both cases. When Hold has just been hidden it cannot take focus,
            // and the call changes nothing.
            btnHold.Focus();
        }
        /// <summary>
        /// Fills the price box with the security's closing price when the post-close price response
        /// arrives.
        /// </summary>
        void mobjMatrixSock_TC_INT_POST_CLOSE_PRICE_RESP_Recieved(byte[] data)
        {
            // Moves to the UI thread the same way as the other handlers, then returns.
            if (this.InvokeRequired)
            {
                var d = new ORSResp(mobjMatrixSock_TC_INT_POST_CLOSE_PRICE_RESP_Recieved);
                this.Invoke(d, new object[] { data });
                return;
            }
            try
            {
                // SendPostClosePricReq is set and tmr_PostCloseBSE is stopped before parsing. Both
                // therefore happen even when the response carries an error or a bad packet throws.
                clsVariables.SendPostClosePricReq = true;
                tmr_PostCloseBSE.Stop();
                var structIntRspHeader = StructureFactory<InteractiveStructure.POST_CLOSE_PRICE_RESP>.GetStructure(data);
                structIntRspHeader.Twiddle();
                // A nonzero ErrorId or a zero ClosingPrice counts as no price. Focus returns to
                // the security id, the values are logged, the message is shown, and
                // TcpPOSTCLOSEPRICEFOUND is left unchanged.
                if ((structIntRspHeader.IntRespHeader.ErrorId != 0) || (structIntRspHeader.ClosingPrice == 0))
                {
                    txtSecId.Focus();
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "mobjMatrixSock_TC_INT_POST_CLOSE_PRICE_RESP_Recieved", "Error id received for post-close price resp: " + structIntRspHeader.IntRespHeader.ErrorId.ToString() + " closing price: " + structIntRspHeader.ClosingPrice.ToString());
                    lblErrMsg.Text = "Closing Price not set for the Security Id.";
                    return;
                }
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "mobjMatrixSock_TC_INT_POST_CLOSE_PRICE_RESP_Recieved", "post-close price resp: " + structIntRspHeader.ClosingPrice.ToString());
                double dblCPValue;
                // The price is rounded to 2 places before being written to txtPrice; 123.456
                // becomes 123.46.
                dblCPValue = Math.Round(structIntRspHeader.ClosingPrice, 2);
                txtPrice.Text = System.Convert.ToString(dblCPValue);

                // Set only after a usable closing price has been written to the price box.
                TcpPOSTCLOSEPRICEFOUND = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WorldWatch, "frmOrderEntry", "frmOrderEntry_mobjMatrixSock_TC_INT_POST_CLOSE_PRICE_RESP_Recieved", ex, "", EnumCriticality.NONCRITICAL, EnumRespOutputColor.BLUE, "", EnumRequestType.MarketWatch);
            }
        }
    }
}
