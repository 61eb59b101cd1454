/*
 * Handles the two server replies to basket actions on this retail basket form, plus one client id
 * field event. When a socket handler is called off the UI thread, it re-enters itself on the UI
 * thread through Invoke. It then parses the byte payload into a response structure and sets the
 * messages, labels, and which basket radios, buttons and bank/DP controls are enabled or shown.
 * After a successful create, modify, delete or place, the handler stores basketIdCreated and calls
 * sendClientOrderBasketDetailsReq. A shortfall reply that offers a hold calls
 * checkForBankAndDPData, which reads the client's bank and DP rows from the database and either
 * fills the choices from them or asks the server for them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        /// <summary>
        /// Handles the reply to a basket create, modify, delete or place request, branching on
        /// ErrorId and on the Action character carried in the reply. Any exception, including a
        /// payload the factory cannot parse, is logged and swallowed, and the form keeps whatever
        /// state it had reached.
        /// </summary>
        private void mobjSocket_TC_INT_CLIENT_ORDER_BASKET_RESP_Received(byte[] data)
        {
            try
            {
                // Controls may only be touched on the thread that created them. Invoke runs this
                // same method again on that thread with the same bytes, so the parsing below
                // happens on the UI thread.
                if (this.InvokeRequired)
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_RESP_Received), new object[] { data });
                else
                {
                    InteractiveStructure.CLIENT_ORDER_BASKET_RESP structure = new InteractiveStructure.CLIENT_ORDER_BASKET_RESP();
                    // Twiddle is called right after parsing and before any field is read, so every
                    // check below sees the structure as it stands after that call.
                    structure = InterLib.StructureFactory<InteractiveStructure.CLIENT_ORDER_BASKET_RESP>.GetStructure(data); structure.Twiddle();
                    // ErrorId 0 is success; -1, 1 and 35 each get their own message; any other
                    // value falls to the generic failure branch at the end. On ErrorId 0, an
                    // Action other than A, M, D or N matches no branch and leaves the form
                    // unchanged.
                    if (structure.IntRespHeader.ErrorId == 0)
                    {
                        // After the success message, the client id box is locked for
                        // OPERATOR_SPEEDEX_USER logins or client type "IC" and unlocked for
                        // everyone else. Every branch that puts the form back in create mode uses
                        // this same rule.
                        if (structure.Action == Convert.ToChar("A"))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Basket Created Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gstrOWSClientType == "IC")
                            {
                                txtClientId.Enabled = false;
                            }
                            else
                            {
                                txtClientId.Enabled = true;
                            }
                            // basketIdCreated is set before sendClientOrderBasketDetailsReq, so
                            // the details request refers to the basket the reply names.
                            basketIdCreated = structure.BasketId;
                            sendClientOrderBasketDetailsReq();
                        }
                        else if (structure.Action == Convert.ToChar("M"))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Basket Modified Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            basketIdCreated = structure.BasketId;
                            sendClientOrderBasketDetailsReq();
                        }
                        else if (structure.Action == Convert.ToChar("D"))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Basket Deleted Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // After a delete, the stored id is reset to 0 rather than taken from
                            // the reply, so the follow-up details request no longer refers to the
                            // removed basket.
                            basketIdCreated = 0;
                            sendClientOrderBasketDetailsReq();
                        }
                        else if (structure.Action == Convert.ToChar("N"))
                        {
                            // Here the id is stored before the success message rather than after
                            // it; either way it is set before the details request is sent.
                            basketIdCreated = structure.BasketId;
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Basket Placed Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            sendClientOrderBasketDetailsReq();
                        }
                    }
                    else if (structure.IntRespHeader.ErrorId == -1)
                    {
                        // On a database failure the text is fixed rather than taken from the
                        // reply, and the controls are reset below so the action can be tried
                        // again.
                        lblErrorMsg.Text = "Database Error: Contact Administrator";

                        // For a failed modify or delete, delete/modify stay available and
                        // save/create are disabled. For any other action the form goes back to
                        // create mode with delete/modify disabled. The same split is repeated for
                        // ErrorId 1 and for unknown codes.
                        if (structure.Action == Convert.ToChar("M") || structure.Action == Convert.ToChar("D"))
                        {
                            rdBasketDelete.Enabled = true;
                            rdBasketModify.Enabled = true;
                            rdBasketSave.Enabled = false;
                            rdBasketCreate.Enabled = false;
                            btnAdd.Enabled = true;
                        }
                        else
                        {
                            rdBasketDelete.Enabled = false;
                            rdBasketModify.Enabled = false;
                            rdBasketSave.Enabled = true;
                            rdBasketCreate.Enabled = true;
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gstrOWSClientType == "IC")
                            {
                                txtClientId.Enabled = false;
                            }
                            else
                            {
                                txtClientId.Enabled = true;
                            }
                            btnAdd.Enabled = true;
                        }
                    }
                    else if (structure.IntRespHeader.ErrorId == 1)
                    {
                        // ErrorId 1 carries its reason in ErrorMsg, turned into text by getString,
                        // and focus moves to the basket name box.
                        lblErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(structure.ErrorMsg);
                        txtBasketName.Focus();

                        if (structure.Action == Convert.ToChar("M") || structure.Action == Convert.ToChar("D"))
                        {
                            rdBasketDelete.Enabled = true;
                            rdBasketModify.Enabled = true;
                            rdBasketSave.Enabled = false;
                            rdBasketCreate.Enabled = false;
                            btnAdd.Enabled = true;
                        }
                        else
                        {
                            rdBasketDelete.Enabled = false;
                            rdBasketModify.Enabled = false;
                            rdBasketSave.Enabled = true;
                            rdBasketCreate.Enabled = true;
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gstrOWSClientType == "IC")
                            {
                                txtClientId.Enabled = false;
                            }
                            else
                            {
                                txtClientId.Enabled = true;
                            }
                            btnAdd.Enabled = true;
                        }
                        btnAdd.Enabled = true;
                    }
                    else if (structure.IntRespHeader.ErrorId == 35)
                    {
                        // On ErrorId 35 the name is cleared and focused. The form is put back in
                        // create mode whatever Action was sent, unlike the other error branches.
                        lblErrorMsg.Text = "Basket Name Already Exists";
                        txtBasketName.Text = "";
                        txtBasketName.Focus();
                        rdBasketDelete.Enabled = false;
                        rdBasketModify.Enabled = false;
                        rdBasketSave.Enabled = true;
                        rdBasketCreate.Enabled = true;
                        btnAdd.Enabled = true;

                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gstrOWSClientType == "IC")
                        {
                            txtClientId.Enabled = false;
                        }
                        else
                        {
                            txtClientId.Enabled = true;
                        }
                    }
                    else
                    {
                        // Any ErrorId other than 0, -1, 1 and 35 lands here with a fixed message
                        // and the same control split as the other failures.
                        lblErrorMsg.Text = "Invalid Response, Operation Failed";

                        if (structure.Action == Convert.ToChar("M") || structure.Action == Convert.ToChar("D"))
                        {
                            rdBasketDelete.Enabled = true;
                            rdBasketModify.Enabled = true;
                            rdBasketSave.Enabled = false;
                            rdBasketCreate.Enabled = false;
                            btnAdd.Enabled = true;
                        }
                        else
                        {
                            rdBasketDelete.Enabled = false;
                            rdBasketModify.Enabled = false;
                            rdBasketSave.Enabled = true;
                            rdBasketCreate.Enabled = true;
                            btnAdd.Enabled = true;
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER || clsVariables.gstrOWSClientType == "IC")
                            {
                                txtClientId.Enabled = false;
                            }
                            else
                            {
                                txtClientId.Enabled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log entry uses the name frmClientRetailBasket, not this class name, so
                // search the log for that string.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientRetailBasket", "frmClientRetailBasket_mobjSocket_TC_INT_CLIENT_ORDER_BASKET_RESP_Received", ex, "");
            }

        }

        /// <summary>
        /// Handles the reply to placing a basket. Type "N" is success or a plain error. "F" carries
        /// FundShortfall, "S" carries QtyShortfall, and "B" carries both. Where the login and the
        /// hold flags allow it, the hold button and bank and/or DP pickers are enabled, and for
        /// most logins checkForBankAndDPData fills them.
        /// </summary>
        private void mobjSocket_TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received(byte[] data)
        {
            try
            {

                // Same marshalling as the basket reply handler: Invoke re-runs this method on the
                // UI thread with the same bytes.
                if (this.InvokeRequired)
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received), new object[] { data });
                else
                {
                    InteractiveStructure.INT_CLIENT_ORDER_BASKET_SHORTFALL structure = new InteractiveStructure.INT_CLIENT_ORDER_BASKET_SHORTFALL();
                    structure = InterLib.StructureFactory<InteractiveStructure.INT_CLIENT_ORDER_BASKET_SHORTFALL>.GetStructure(data); structure.Twiddle();
                    // These resets run before the sequence check. A reply for another order still
                    // clears the error label and the previous shortfall values, but changes
                    // nothing else.
                    btnClose.Enabled = true;
                    lblErrorMsg.Text = "";
                    fundShortfall = 0;
                    secShortfallArray = null;
                    subSecShortfallArray = null;
                    // Only a reply whose SeqNo equals clsVariables.orderSequenceNum is acted on; a
                    // reply for any other sequence stops after the resets above.
                    if (clsVariables.orderSequenceNum == structure.IntRespHeader.SeqNo)
                    {

                        // shortFallType and isHoldAlreadyPlaced are form fields read later in the
                        // hold step. isHoldAlreadyPlaced is cleared on every matching reply, so a
                        // fresh hold can be placed for this order.
                        shortFallType = structure.Type.ToString();
                        isHoldAlreadyPlaced = false;
                        if (shortFallType == "N")
                        {
                            // An "N" reply can still carry an error. In that case the server text
                            // is shown and Submit is re-enabled and focused so the order can be
                            // sent again.
                            if (structure.IntRespHeader.ErrorId == 0)
                            {
                                lblErrorMsg.Text = "";
                                basketIdCreated = structure.BasketId;
                                // isReqFrom "P" is the same value txtClientId_Leave sets for tab
                                // index 1. It is set here before the details request is sent.
                                isReqFrom = "P";
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Basket Placed Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                sendClientOrderBasketDetailsReq();
                            }

                            else
                            {
                                lblErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(structure.ErrorMsg);
                                btnSubmit.Enabled = true;
                                btnSubmit.Focus();
                            }
                        }
                        else if (shortFallType == "F")
                        {
                            // securityShortfall is emptied because only the fund amount applies.
                            // fundShortfall keeps that amount for the hold step, and the same
                            // amount goes into the label and the system message.
                            fundShortfall = structure.FundShortfall;
                           
                            securityShortfall = "";
                            lblErrorMsg.Text = "There is a cash funds shortfall of Rs. " + structure.FundShortfall + " for this order.";
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Placed Reason:" + lblErrorMsg.Text);

                            // OPERATOR_SPEEDEX_USER logins with client type NR, CC, FC, IC or NC
                            // only get the hold button shown and the bank pickers enabled, and
                            // only when gbBankHold is true. The group and pickers are not made
                            // visible here and checkForBankAndDPData is not called on this path.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
                            {
                                if (clsVariables.gbBankHold == true)
                                {
                                    isHoldAlreadyPlaced = false;
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    grpFundUnitShotfall.Enabled = true;
                                    lblBankName.Enabled = true;
                                    cboBankName.Enabled = true;
                                    lblBankDetails.Enabled = true;
                                    cboBankDetails.Enabled = true;
                                    btnHold.Focus();
                                    this.AcceptButton = btnHold;
                                }
                            }
                            else
                            {
                                // Other logins get the DP pickers made visible but disabled, while
                                // only the bank pickers are enabled below. These lines run before
                                // the gbBankHold check, so the DP pickers show even when no hold
                                // is offered.
                                lblDpName.Enabled = false;
                                cboDpName.Enabled = false;
                                lblDpDetails.Enabled = false;
                                cboDpDetails.Enabled = false;

                                lblDpName.Visible = true;
                                cboDpName.Visible = true;
                                lblDpDetails.Visible = true;
                                cboDpDetails.Visible = true;

                                if (clsVariables.gbBankHold == true)
                                {
                                    grpFundUnitShotfall.Visible = true;
                                    grpFundUnitShotfall.Enabled = true;
                                    isHoldAlreadyPlaced = false;
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    btnHold.Focus();
                                    // Setting AcceptButton makes the Enter key press Hold,
                                    // matching the focus set just above.
                                    AcceptButton = btnHold;

                                    lblBankName.Visible = true;
                                    cboBankName.Visible = true;
                                    lblBankDetails.Visible = true;
                                    cboBankDetails.Visible = true;

                                    lblBankName.Enabled = true;
                                    cboBankName.Enabled = true;
                                    lblBankDetails.Enabled = true;
                                    cboBankDetails.Enabled = true;

                                    // This call comes after the bank pickers are made visible and
                                    // enabled, so the data it loads lands in usable controls.
                                    checkForBankAndDPData();
                                }
                            }
                        }
                        else if (shortFallType == "S")
                        {
                            // The QtyShortfall text holds records separated by '^'. Each record is
                            // comma-separated, with the security at index 0 and the quantity at
                            // index 2.
                            securityShortfall = clsBALCommon.gobjclsFunction.getString(structure.QtyShortfall);
                            string securityUnitName = string.Empty;

                            
                            securityUnitName = "There is a Unit shortfall of : ";
                            secShortfallArray = clsBALCommon.gobjclsFunction.getString(structure.QtyShortfall).Split('^');

                            // The loop stops one short of the array length, so the piece after the
                            // last '^' is never read. Example: "ABC,x,10^DEF,y,5^" splits into
                            // "ABC,x,10", "DEF,y,5" and "", and the message lists ABC with 10 and
                            // DEF with 5. Text with no '^' gives one piece and lists nothing. A
                            // record with fewer than three comma fields throws
                            // IndexOutOfRangeException, which the catch logs, and no message is
                            // sent.
                            for (int hold = 0; hold < (secShortfallArray.Length - 1); hold++)
                            {
                                subSecShortfallArray = (secShortfallArray[hold]).Split(',');
                                // Each record adds one line of the form "\nSecurity : name
                                // Quantity : qty" to the message.
                                securityUnitName = securityUnitName + "\nSecurity : " + subSecShortfallArray[0] + " Quantity : " + subSecShortfallArray[2];
                            }
                            // The reason goes out as a system message before the message box is
                            // shown.
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Placed Reason:" + securityUnitName);
                            clsBALCommon.gobjclsFunction.MessageBoxShow(securityUnitName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // This mirrors the funds case, using gbDpHold and the DP pickers.
                            // OPERATOR_SPEEDEX_USER logins with the listed client types only get
                            // the DP controls enabled, with no data load.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
                            {
                                if (clsVariables.gbDpHold == true)
                                {
                                    isHoldAlreadyPlaced = false;
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    grpFundUnitShotfall.Enabled = true;
                                    lblDpName.Enabled = true;
                                    cboDpName.Enabled = true;
                                    lblDpDetails.Enabled = true;
                                    cboDpDetails.Enabled = true;
                                    btnHold.Focus();
                                    this.AcceptButton = btnHold;
                                }
                            }
                            else
                            {
                                // Other logins get the bank pickers made visible but disabled,
                                // while only the DP pickers are enabled below.
                                lblBankName.Enabled = false;
                                cboBankName.Enabled = false;
                                lblBankDetails.Enabled = false;
                                cboBankDetails.Enabled = false;

                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                lblBankDetails.Visible = true;
                                cboBankDetails.Visible = true;

                                if (clsVariables.gbDpHold == true)
                                {
                                    grpFundUnitShotfall.Visible = true;
                                    grpFundUnitShotfall.Enabled = true;
                                    isHoldAlreadyPlaced = false;
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    btnHold.Focus();
                                    this.AcceptButton = btnHold;

                                    lblDpName.Visible = true;
                                    cboDpName.Visible = true;
                                    lblDpDetails.Visible = true;
                                    cboDpDetails.Visible = true;

                                    lblDpName.Enabled = true;
                                    cboDpName.Enabled = true;
                                    lblDpDetails.Enabled = true;
                                    cboDpDetails.Enabled = true;

                                    checkForBankAndDPData();
                                }
                            }
                        }
                        else if (shortFallType == "B")
                        {
                            // Both shortfalls: securityShortfall and fundShortfall are both kept.
                            // The message starts with the funds amount, followed by per-security
                            // lines built the same way as for "S".
                            securityShortfall = clsBALCommon.gobjclsFunction.getString(structure.QtyShortfall);
                            fundShortfall = structure.FundShortfall;
                            string securityUnitName = string.Empty;

                            securityUnitName = "There is a Unit and Funds shortfall of : ";
                            securityUnitName = securityUnitName + "\nFunds : " + structure.FundShortfall;
                            secShortfallArray = clsBALCommon.gobjclsFunction.getString(structure.QtyShortfall).Split('^');

                            for (int hold = 0; hold < (secShortfallArray.Length - 1); hold++)
                            {
                                subSecShortfallArray = (secShortfallArray[hold]).Split(',');
                                securityUnitName = securityUnitName + "\nSecurity : " + subSecShortfallArray[0] + " Quantity : " + subSecShortfallArray[2];
                            }
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Placed Reason:" + securityUnitName);
                            clsBALCommon.gobjclsFunction.MessageBoxShow(securityUnitName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
                            {
                                // For OPERATOR_SPEEDEX_USER logins with the listed client types, a
                                // hold is offered only when gbBankHold and gbDpHold are both true,
                                // and both picker sets are then enabled.
                                if (clsVariables.gbBankHold == true && clsVariables.gbDpHold == true)
                                {
                                    isHoldAlreadyPlaced = false;
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    grpFundUnitShotfall.Enabled = true;
                                    lblBankName.Enabled = true;
                                    cboBankName.Enabled = true;
                                    lblBankDetails.Enabled = true;
                                    cboBankDetails.Enabled = true;
                                    lblDpName.Enabled = true;
                                    cboDpName.Enabled = true;
                                    lblDpDetails.Enabled = true;
                                    cboDpDetails.Enabled = true;
                                    btnHold.Focus();
                                    this.AcceptButton = btnHold;
                                }
                            }
                            else if ((clsVariables.gbBankHold == true) && (clsVariables.gbDpHold == true))
                            {
                                grpFundUnitShotfall.Visible = true;
                                grpFundUnitShotfall.Enabled = true;
                                isHoldAlreadyPlaced = false;
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                this.AcceptButton = btnHold;

                                lblDpName.Visible = true;
                                cboDpName.Visible = true;
                                lblDpDetails.Visible = true;
                                cboDpDetails.Visible = true;

                                lblDpName.Enabled = true;
                                cboDpName.Enabled = true;
                                lblDpDetails.Enabled = true;
                                cboDpDetails.Enabled = true;

                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                lblBankDetails.Visible = true;
                                cboBankDetails.Visible = true;

                                lblBankName.Enabled = true;
                                cboBankName.Enabled = true;
                                lblBankDetails.Enabled = true;
                                cboBankDetails.Enabled = true;

                                // Both picker sets are visible and enabled before this call loads
                                // their data.
                                checkForBankAndDPData();
                            }
                        }
                        else
                        {
                            // Any Type other than N, F, S or B is treated as a failure: the
                            // server's ErrorMsg is shown and Submit is re-enabled.
                            lblErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(structure.ErrorMsg);
                            btnSubmit.Enabled = true;
                            btnSubmit.Focus();
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientRetailBasket", "frmClientRetailBasket_mobjSocket_TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received", ex, "");
            }
        }

        /// <summary>
        /// Chooses where the bank and DP choices come from for the client in txtClientId. If either
        /// table returns no rows for the client, Populate_BankDp_Details_tcp requests the details
        /// from the server. Only when both have rows does PopulateClientBankDPDetails load them
        /// from the database. Example: two bank rows and zero DP rows take the server path. A null
        /// result from ExecuteReader does not count as empty, so two null tables take the database
        /// path.
        /// </summary>
        public void checkForBankAndDPData()
        {
            try
            {
                DataTable dtBankCheck = new DataTable();
                DataTable dtDpCheck = new DataTable();
                // Single quotes in the id are doubled so the text stays inside the one quoted SQL
                // literal in each query below.
                string clientIdForQuery = txtClientId.Text.Trim().Replace("'", "''");

                // DISTINCT returns each bank code and default-account pair once. Only the row
                // counts of these results are used here.
                dtBankCheck = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + clientIdForQuery + "'");
                dtDpCheck = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + clientIdForQuery + "'");

                if ((dtBankCheck != null && dtBankCheck.Rows.Count == 0) || (dtDpCheck != null && dtDpCheck.Rows.Count == 0))
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCreateRetailBasket:mobjSocket_TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                    Populate_BankDp_Details_tcp();
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCreateRetailBasket:mobjSocket_TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                    PopulateClientBankDPDetails();
                }

            }
            catch (Exception ex)
            {
                // The log entry names the shortfall handler rather than this method.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientRetailBasket", "frmClientRetailBasket_mobjSocket_TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received", ex, "");
            }
        }

        /// <summary>
        /// Leaving the client id field clears quantity and price before the client's details are
        /// reloaded. Tab index 1 sets isReqFrom to "P"; index 0 and any other index set "M".
        /// PopulateClientDetails is called after isReqFrom has been set.
        /// </summary>
        private void txtClientId_Leave(object sender, EventArgs e)
        {
            txtQuantity.Text = "";
            txtPrice.Text = "";
            if (tbCOB.SelectedIndex == 0)
            {
                isReqFrom = "M";
            }
           else if (tbCOB.SelectedIndex == 1)
            {
                isReqFrom = "P";
            }
            else
            {
                isReqFrom = "M";
            }
            
            PopulateClientDetails();
        }
    }
}
