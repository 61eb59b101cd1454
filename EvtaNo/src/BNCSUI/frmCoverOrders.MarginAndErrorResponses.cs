/*
 * Handles three replies for the cover order form: the limit-calculation reply from the socket
 * layer, the order error reply, and the text reply to an online hold request. The limit reply is
 * moved onto the UI thread, matched against LimitPriceReqSeqNo, and used to store interval and
 * limit values before LimitPriceCalculation runs. The error reply is a pipe-separated message. Its
 * first field selects a cash shortfall, a security shortfall or a general funds message, and the
 * form then shows bank or DP hold controls according to user type, client type, product and the
 * hold flags. ProcessHoldResp reads the hold reply, resets tmrResp, mbHoldClicked and
 * isHoldAlreadyPlaced, and on success can send the pending order. All three share tmrResp,
 * lblErrMsg, isHoldAlreadyPlaced and FundsOrQuantity with the rest of the form.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Text;
using System.Runtime.InteropServices;

using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using Microsoft.VisualBasic;

using CPINT = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using DPINT = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : Form
    {
        #region Events

        /// <summary>
        /// Runs on whatever thread the socket layer raises it from. The reply only changes the form
        /// when its header sequence number equals LimitPriceReqSeqNo, so replies to older requests
        /// are dropped. Any exception is logged and not rethrown.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved(byte[] data)
        {
            try
            {
                // Holds the status text that was showing before the reply, so a successful reply
                // can put it back.
                string csTempStatusMsg = string.Empty;

                // Invoke runs this same method on the UI thread with the same bytes. The return
                // stops the original call from processing the reply a second time off the UI
                // thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateCrosThreading(mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved), data);
                    return;
                }                    

                CPINT.COVER_ORDERS_LIMIT_CAL_RESP PriceConfigResp_pobj = new CPINT.COVER_ORDERS_LIMIT_CAL_RESP();
                // The converter maps the raw bytes onto the structure's layout and returns an
                // object, so the cast is needed; the instance built on the line above only
                // supplies its type.
                PriceConfigResp_pobj = (CPINT.COVER_ORDERS_LIMIT_CAL_RESP)clsBALCommon.ConvertByteTOStructure(data, PriceConfigResp_pobj.GetType());

                byte[] InteractiveStructSize_lchrBuff = new byte[Marshal.SizeOf(PriceConfigResp_pobj)];

                // Twiddle is called before any field is read, so the sequence number, error id and
                // limits below are all taken from the structure after that call.
                PriceConfigResp_pobj.Twiddle();

                if (LimitPriceReqSeqNo == PriceConfigResp_pobj.IntRespHeader.SeqNo)
                {
                    // Stopping tmrResp here keeps its tick from firing for a request that has
                    // already been answered.
                    tmrResp.Enabled = false;
                    tmrResp.Stop();
                    csTempStatusMsg = lblErrMsg.Text;
                    // The bool looked up for the instrument text decides whether the interval and
                    // absolute limit are kept. When they are, the client, side and instrument in
                    // force at that moment are stored with them, so later checks know which
                    // selection they were computed for.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                    {
                        LimitPriceRequestParameters.MinInterval = PriceConfigResp_pobj.MinInterval;
                        LimitPriceRequestParameters.MaxInterval = PriceConfigResp_pobj.MaxInterval;
                        LimitPriceRequestParameters.SLTPLmtAbs = PriceConfigResp_pobj.SLTPLmtAbs;

                        LimitPriceRequestParameters.ClientId = txtClientId.Text;
                        LimitPriceRequestParameters.Indicator = cboBuySell.Text;
                        LimitPriceRequestParameters.InstrumentId = cboInstrument.Text;
                    }

                    // The percentage limit is stored globally even when the reply carries an error
                    // or the instrument lookup was false.
                    clsBALCommon.gobjclsVariable.SLTPLmtPct = PriceConfigResp_pobj.SLTPLmtPct;
                    // An ErrorId of 0 is treated as success; any other value shows the RMS text
                    // instead.
                    if (PriceConfigResp_pobj.IntRespHeader.ErrorId == 0)
                    {
                        // The recalculation only runs when the reply's client id matches the
                        // client id box and its security id matches clsVariables.contractId. A
                        // reply for a client changed since the request therefore leaves the prices
                        // as they are.
                        if (clsBALCommon.gobjclsFunction.getString(PriceConfigResp_pobj.ClientId) == txtClientId.Text && clsBALCommon.gobjclsFunction.getString(PriceConfigResp_pobj.SecurityId) == clsVariables.contractId)
                        {
                            LimitPriceCalculation(clsBALCommon.gobjclsFunction.getString(PriceConfigResp_pobj.Instrument), PriceConfigResp_pobj.SLTPLmtPct, PriceConfigResp_pobj.SLTPLmtAbs);
                        }
                        // Puts back the status text saved before the reply was handled.
                        lblErrMsg.Text = csTempStatusMsg;
                    }
                    else
                    {
                        // Shows the error text carried in the reply in place of the previous
                        // status.
                        lblErrMsg.Text = clsBALCommon.gobjclsFunction.getString(PriceConfigResp_pobj.RmsErrorMsg);
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmCoverOrders", "mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received", ex);
            }
        }

        /// <summary>
        /// Splits ErrorMessage on '|' and branches on the first field. "B" is a cash shortfall, "S"
        /// is a security shortfall, and exactly two fields with a first field longer than one
        /// character is a general funds requirement. Anything else is shown as it arrives. For
        /// example "B|1500.5" sets FundsOrQuantity to 1500.5 and shows the cash shortfall text.
        /// Every path that finishes without an exception ends by re-enabling the form through
        /// EnableDisable.
        /// </summary>
        public void CoverOrderErrorReceived(byte[] data)
        {
            try
            {
                // Set to true when an operator user is handling one of the listed client types.
                // The second block in each shortfall branch then does not show the hold controls
                // again.
                bool lbOperatorClient = false;
                CPINT.INT_ERRORRESPONCESEND TErrMsg = new CPINT.INT_ERRORRESPONCESEND();
                TErrMsg = StructureFactory<CPINT.INT_ERRORRESPONCESEND>.GetStructure(data);
                TErrMsg.Twiddle();
                // Stops the pending-response timer, re-enables Cancel and clears the message.
                // FundsOrQuantity is reset to 0 so the last branch, which never sets it, does not
                // keep an earlier shortfall amount.
                tmrResp.Stop();
                btnCancel.Enabled = true;
                lblErrMsg.Text = "";
                FundsOrQuantity = 0;
                // For example "S|200" gives {"S", "200"}. The "B" and "S" branches read
                // ErrorCode[1]; if that field is absent, the index throws and the catch block logs
                // it, and the rest of the method is skipped.
                string[] ErrorCode = TErrMsg.ErrorMessage.Split('|');

                #region Now user has to place a hold to proceed ahead

                if (ErrorCode[0].ToString() == "B")
                {
                    // The second field is the shortfall amount in rupees for this branch.
                    FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(ErrorCode[1].ToString().Trim());
                    // Only operator users are told to click Hold; other users see just the amount.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        lblErrMsg.Text = "There is a cash funds shortfall of Rs. " + this.FundsOrQuantity + " for this order.Please click Hold to hold funds and place order.";
                    }
                    else
                    {
                        lblErrMsg.Text = "There is a cash funds shortfall of Rs. " + this.FundsOrQuantity + " for this order.";
                    }
                    // The same text shown in lblErrMsg is also sent as a system message, with the
                    // "Order Not Sent Reason:" prefix.
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblErrMsg.Text);
                  
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // These five client type codes are the only ones that take the operator
                        // path in each branch.
                        if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC")
                        {
                            lbOperatorClient = true;
                            // Without gbBankHold none of the hold controls are shown, and the user
                            // only sees the message.
                            if (clsVariables.gbBankHold)
                            {
                                // Clearing the flag means a fresh hold has to be placed for this
                                // order.
                                isHoldAlreadyPlaced = false;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                lblBankDetails.Visible = true;
                                cbobankDetails.Visible = true;
                                lblBankName.Enabled = true;
                                cboBankName.Enabled = true;
                                lblBankDetails.Enabled = true;
                                cbobankDetails.Enabled = true;

                                // Transfer mode and UPI id fields are only offered when gbUpiPriv
                                // is set.
                                if (clsVariables.gbUpiPriv)
                                {
                                    lblTransferMode.Visible = true;
                                    lblTransferMode.Enabled = true;
                                    cboTransferMode.Visible = true;
                                    cboTransferMode.Enabled = true;
                                    lblUpiId.Visible = true;
                                    lblUpiId.Enabled = true;
                                    txtUpiId.Visible = true;
                                    txtUpiId.Enabled = true;
                                }

                                // Makes Enter trigger Hold while the hold controls are showing.
                                this.AcceptButton = btnHold;
                            }
                        }
                    }
                    // Covers non-operator users, and operators whose client type is not in the
                    // list. Unlike the operator block, it also makes btnHold visible and then
                    // loads the bank and DP lists.
                    if (!lbOperatorClient && clsVariables.gbBankHold)
                    {
                        isHoldAlreadyPlaced = false;
                        btnHold.Visible = true;
                        btnHold.Enabled = true;
                        btnHold.Focus();
                        this.AcceptButton = btnHold;
                        lblBankName.Visible = true;
                        cboBankName.Visible = true;
                        lblBankDetails.Visible = true;
                        cbobankDetails.Visible = true;
                        lblBankName.Enabled = true;
                        cboBankName.Enabled = true;
                        lblBankDetails.Enabled = true;
                        cbobankDetails.Enabled = true;

                        if (clsVariables.gbUpiPriv)
                        {
                            lblTransferMode.Enabled = true;
                            lblTransferMode.Visible = true;
                            cboTransferMode.Visible = true;
                            cboTransferMode.Enabled = true;
                            lblUpiId.Visible = true;
                            lblUpiId.Enabled = true;
                            txtUpiId.Visible = true;
                            txtUpiId.Enabled = true;
                        }

                        DataTable dt_CheckBankDetails = new DataTable();
                        DataTable dt_CheckDpDetails = new DataTable();

                       
                        // Single quotes in the client id are doubled so the value stays inside the
                        // SQL string literal. The DP query below does the same.
                        dt_CheckBankDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC " +
                                                                                            "FROM ENTITY_BANK_DETAILS " +
                                                                                            "WHERE EBD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'");
                        dt_CheckDpDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC " +
                                                                                          "FROM ENTITY_DP_DETAILS " +
                                                                                          "WHERE EDD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'");

                            // An empty bank table or an empty DP table sends a request through
                            // Populate_BankDp_Details_tcp; otherwise the lists are filled from the
                            // database by PopulateClientBankDPDetails. A null table does not count
                            // as empty here, so it falls to the database path.
                            if ((dt_CheckBankDetails != null && dt_CheckBankDetails.Rows.Count == 0) || (dt_CheckDpDetails != null && dt_CheckDpDetails.Rows.Count == 0))
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + this.txtClientId.Text.Trim());
                                Populate_BankDp_Details_tcp();
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + this.txtClientId.Text.Trim());
                                PopulateClientBankDPDetails();
                            }
                    }
                }
                else if (ErrorCode[0].ToString() == "S")
                {
                    // In this branch the second field is a share quantity, not a rupee amount.
                    FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(ErrorCode[1].ToString().Trim());
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // Operators are told to pick a DP id and account and mark an online
                        // security hold.
                        lblErrMsg.Text = "There is a security limit shortfall of quantity " + this.FundsOrQuantity + " for this order.Please select a Depository Participant (DP) ID and account number and mark Online Security Hold and place order.";
                    }
                    else
                    {
                        lblErrMsg.Text = "There is a security limit shortfall of quantity " + this.FundsOrQuantity + " for this order.";
                    }
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblErrMsg.Text);
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC")
                        {
                            lbOperatorClient = true;
                            // The security path is gated by gbDpHold rather than gbBankHold, and
                            // it shows the DP controls instead of the bank ones.
                            if (clsVariables.gbDpHold)
                            {
                                isHoldAlreadyPlaced = false;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                lblDpName.Visible = true;
                                cboDpName.Visible = true;
                                lblDpDetails.Visible = true;
                                cboDpDetails.Visible = true;
                                lblDpName.Enabled = true;
                                cboDpName.Enabled = true;
                                lblDpDetails.Enabled = true;
                                cboDpDetails.Enabled = true;
                                this.AcceptButton = btnHold;
                            }
                        }
                    }
                    // For users outside the operator path, the product decides the hold type.
                    // CASH, ENCASH and PLEDGE-SELL get DP controls when gbDpHold is set. Any other
                    // product gets bank controls when gbBankHold is set, followed by the bank and
                    // DP lookup.
                    if (!lbOperatorClient)
                    {
                        if (cboProductID.Text == "CASH" || cboProductID.Text == "ENCASH" || cboProductID.Text == "PLEDGE-SELL")
                        {
                            if (clsVariables.gbDpHold)
                            {
                                lblDpName.Enabled = true;
                                lblDpName.Visible = true;
                                cboDpName.Enabled = true;
                                cboDpName.Visible = true;
                                lblDpDetails.Enabled = true;
                                lblDpDetails.Visible = true;
                                cboDpDetails.Enabled = true;
                                cboDpDetails.Visible = true;
                                // The bank controls are hidden and disabled so only one kind of
                                // hold can be chosen.
                                lblBankName.Visible = false;
                                cboBankName.Visible = false;
                                lblBankDetails.Visible = false;
                                cbobankDetails.Visible = false;
                                lblBankName.Enabled = false;
                                cboBankName.Enabled = false;
                                lblBankDetails.Enabled = false;
                                cbobankDetails.Enabled = false;

                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                            }
                        }
                        else
                        {
                            // For products that do not hold securities, a security shortfall is
                            // covered through a bank hold instead.
                            if (clsVariables.gbBankHold)
                            {
                                isHoldAlreadyPlaced = false;
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                this.AcceptButton = btnHold;
                                // The DP controls are hidden so that only the bank hold is
                                // offered.
                                lblDpName.Visible = false;
                                cboDpName.Visible = false;
                                lblDpDetails.Visible = false;
                                cboDpDetails.Visible = false;
                                lblDpName.Enabled = false;
                                cboDpName.Enabled = false;
                                lblDpDetails.Enabled = false;
                                cboDpDetails.Enabled = false;

                                lblBankName.Visible = true;
                                lblBankName.Enabled = true;
                                cboBankName.Visible = true;
                                cboBankName.Enabled = true;
                                lblBankDetails.Visible = true;
                                lblBankDetails.Enabled = true;
                                cbobankDetails.Visible = true;
                                cbobankDetails.Enabled = true;

                                DataTable dt_CheckBankDetails = new DataTable();
                                DataTable dt_CheckDpDetails = new DataTable();


                                dt_CheckBankDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC " +
                                                                                                    "FROM ENTITY_BANK_DETAILS " +
                                                                                                    "WHERE EBD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'");
                                dt_CheckDpDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC " +
                                                                                                  "FROM ENTITY_DP_DETAILS " +
                                                                                                  "WHERE EDD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'");

                                // Same rule as the cash branch: an empty bank or DP table goes to
                                // the TCP request, otherwise the lists come from the database.
                                if ((dt_CheckBankDetails != null && dt_CheckBankDetails.Rows.Count == 0) || (dt_CheckDpDetails != null && dt_CheckDpDetails.Rows.Count == 0))
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + this.txtClientId.Text.Trim());
                                    Populate_BankDp_Details_tcp();
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + this.txtClientId.Text.Trim());
                                    PopulateClientBankDPDetails();
                                }
                            }
                        }
                    }
                }
                else if (ErrorCode.Length == 2 && (ErrorCode[0].ToString().Length > 1))
                {
                    // Reached only with exactly two fields and a first field of two or more
                    // characters. A single-character code other than "B" or "S" falls to the last
                    // branch. For example "Margin|2500" shows "Margin Additional Funds /
                    // Collaterals of Rs. 2500 is required.".
                    FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(ErrorCode[1].ToString().Trim());
                    // dblFundsQty is parsed from the same field without trimming, and it is the
                    // value used in the message text.
                    dblFundsQty = clsBALCommon.gobjclsFunction.ConvertToDouble(ErrorCode[1].ToString());
                    lblErrMsg.Text = ErrorCode[0].ToString() + " Additional Funds / Collaterals of Rs. " + dblFundsQty + " is required.";
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblErrMsg.Text);
                    // Operators handling the listed client types get bank hold controls, and the
                    // bank list is filled straight away instead of through the table check.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC")
                        {
                            if (clsVariables.gbBankHold)
                            {
                                isHoldAlreadyPlaced = false;
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                lblBankDetails.Visible = true;
                                cbobankDetails.Visible = true;
                                lblBankName.Enabled = true;
                                cboBankName.Enabled = true;
                                lblBankDetails.Enabled = true;
                                cbobankDetails.Enabled = true;
                                // A throwaway combo is passed for the second list, so that list is
                                // discarded and only cboBankName is filled.
                                ComboBox cboSecondCombo = new ComboBox();
                                clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref this.cboBankName, ref cboSecondCombo, this.txtClientId.Text);
                                btnHold.Focus();
                            }
                        }
                    }
                    // Non-operator users with gbBankHold set get the hold controls. Which ones
                    // depends on the side and the product.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (clsVariables.gbBankHold)
                        {
                            // The side is compared case-insensitively. Only a sell of CASH, ENCASH
                            // or PLEDGE-SELL switches to the DP controls.
                            if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                            {
                                if (cboProductID.Text == "CASH" || cboProductID.Text == "ENCASH" || cboProductID.Text == "PLEDGE-SELL")
                                {
                                    lblBankName.Visible = false;
                                    cboBankName.Visible = false;
                                    lblBankDetails.Visible = false;
                                    cbobankDetails.Visible = false;
                                    lblBankName.Enabled = false;
                                    cboBankName.Enabled = false;
                                    lblBankDetails.Enabled = false;
                                    cbobankDetails.Enabled = false;

                                    lblDpName.Visible = true;
                                    lblDpName.Enabled = true;
                                    cboDpName.Visible = true;
                                    cboDpName.Enabled = true;
                                    lblDpDetails.Visible = true;
                                    lblDpDetails.Enabled = true;
                                    cboDpDetails.Visible = true;
                                    cboDpDetails.Enabled = true;
                                }
                                else
                                {
                                    lblBankName.Visible = true;
                                    cboBankName.Visible = true;
                                    lblBankDetails.Visible = true;
                                    cbobankDetails.Visible = true;
                                    lblBankName.Enabled = true;
                                    cboBankName.Enabled = true;
                                    lblBankDetails.Enabled = true;
                                    cbobankDetails.Enabled = true;

                                    lblDpName.Visible = false;
                                    lblDpName.Enabled = false;
                                    cboDpName.Visible = false;
                                    cboDpName.Enabled = false;
                                    lblDpDetails.Visible = false;
                                    lblDpDetails.Enabled = false;
                                    cboDpDetails.Visible = false;
                                    cboDpDetails.Enabled = false;
                                }
                            }
                            else
                            {
                                // Buys, whatever the product, always get the bank controls with
                                // the DP ones hidden.
                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                lblBankDetails.Visible = true;
                                cbobankDetails.Visible = true;
                                lblBankName.Enabled = true;
                                cboBankName.Enabled = true;
                                lblBankDetails.Enabled = true;
                                cbobankDetails.Enabled = true;

                                lblDpName.Visible = false;
                                lblDpName.Enabled = false;
                                cboDpName.Visible = false;
                                cboDpName.Enabled = false;
                                lblDpDetails.Visible = false;
                                lblDpDetails.Enabled = false;
                                cboDpDetails.Visible = false;
                                cboDpDetails.Enabled = false;
                            }
                            // The Hold button gets focus here, but this branch does not make it
                            // visible or enabled.
                            btnHold.Focus();


                            DataTable dt_CheckBankDetails = new DataTable();
                            DataTable dt_CheckDpDetails = new DataTable();


                            dt_CheckBankDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC " +
                                                                                                "FROM ENTITY_BANK_DETAILS " +
                                                                                                "WHERE EBD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'");
                            dt_CheckDpDetails = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC " +
                                                                                              "FROM ENTITY_DP_DETAILS " +
                                                                                              "WHERE EDD_EM_ENTITY_ID = '" + this.txtClientId.Text.Trim().Replace("'", "''") + "'");

                                // Same lookup rule as the other branches, with this method's own
                                // name in the log entry.
                                if ((dt_CheckBankDetails != null && dt_CheckBankDetails.Rows.Count == 0) || (dt_CheckDpDetails != null && dt_CheckDpDetails.Rows.Count == 0))
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmCoverOrders:CoverOrderErrorReceived", "Sending ORS request for client id: " + this.txtClientId.Text.Trim());
                                    Populate_BankDp_Details_tcp();
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmCoverOrders:CoverOrderErrorReceived", "Getting data from DB for client id: " + this.txtClientId.Text.Trim());
                                    PopulateClientBankDPDetails();
                                }
                        }
                    }
                    // Sets the shortfall text again as the last step of this branch, so this is
                    // what lblErrMsg shows when the branch ends.
                    lblErrMsg.Text = ErrorCode[0].ToString() + " Additional Funds / Collaterals of Rs. " + dblFundsQty + " is required.";
                }
                else
                {
                    // Any other message is shown trimmed and as received. This is the only branch
                    // that re-enables OK.
                    lblErrMsg.Text = TErrMsg.ErrorMessage.Trim();
                    btnOK.Enabled = true;
                }

                #endregion

                // Both cases re-enable the form. A new order also has its order type, product and
                // leg-one price locked by EnableDisableFields(false).
                if (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.eNew)
                {
                    EnableDisable(true);
                }
                else
                {
                    EnableDisable(true);
                    EnableDisableFields(false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmCoverOrders", "mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received", ex);
            }
        }

        /// <summary>
        /// Toggles only the order type, product and leg-one price controls; the rest of the form is
        /// left as it is.
        /// </summary>
        private void EnableDisableFields(bool enable)
        {
            try
            {
                cboOrdType.Enabled = enable;
                cboProductID.Enabled = enable;
                txtLeg1Price.Enabled = enable;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmCoverOrders", "frmCoverOrders_EnableDisableFields", ex);
            }
        }

        /// <summary>
        /// The reply is split into at most three fields: leading data, a status, and the remaining
        /// text. For example "a|F|E01|Bad" gives {"a", "F", "E01|Bad"}, and the third field is then
        /// split again and shown as "E01 - Bad". A status of "S" means the hold succeeded.
        /// </summary>
        private void ProcessHoldResp(string lsResponseFromITSServer)
        {
            string[] strErrMsgSplit = null;
            char[] chrDelimiter = "|".ToCharArray();
            
            try
            {
                lblErrMsg.Text = String.Empty;
                // The limit of 3 keeps any further '|' inside the third field, so the error text
                // can carry its own separator.
                string[] strArrResponse = lsResponseFromITSServer.Split(chrDelimiter, 3);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "ProcessHoldResp: ", "Response from ITS: " + lsResponseFromITSServer, null, String.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.NORMAL, String.Empty, clsConstantsEnums.EnumRequestType.TCP);

                // An upper bound below 2 means fewer than three fields. That is reported as an
                // interface problem, and the buttons are re-enabled so the user can try again.
                if (strArrResponse.GetUpperBound(0) < 2)
                {
                    isHoldAlreadyPlaced = false;
                    tmrResp.Enabled = false;
                    // The timer is disabled and its interval reset to 75000 ms, which is 75
                    // seconds, on every path that reads the reply.
                    tmrResp.Interval = 75000;
                    mbHoldClicked = false;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnOK.Enabled = true;
                    btnKnowYourMargin.Enabled = true;
                    btnCancel.Enabled = true;
                    return;
                }
                else if (strArrResponse[0].Length >= 6 && (strArrResponse[0].Trim().ToLower().Substring(0, 6) == "<html>"))
                {
                    // Reached when the untrimmed first field is at least six characters and, once
                    // trimmed and lowercased, starts with "<html>". This means a web page came
                    // back instead of the field format.
                    isHoldAlreadyPlaced = false;
                    tmrResp.Enabled = false;
                    tmrResp.Interval = 75000;
                    mbHoldClicked = false;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnOK.Enabled = true;
                    btnKnowYourMargin.Enabled = true;
                    btnCancel.Enabled = true;
                    return;
                }

                // The third field is the error text, possibly with its own code and message
                // separated by '|'.
                string strErrCode = strArrResponse[2].ToString();

                // The timer is reset before any dialog opens, so it cannot fire while the user is
                // reading the result.
                tmrResp.Enabled = false;
                tmrResp.Interval = 75000;
                mbHoldClicked = false;


                // The status is compared after trimming and upper-casing, so " s " also counts as
                // success.
                if (strArrResponse[1].Trim().ToUpper() == "S")
                {
                    // Marks the hold as placed, so a later send for this order knows the funds or
                    // securities are already held.
                    isHoldAlreadyPlaced = true;
                    DialogResult leDRResult;
                    leDRResult = MessageBox.Show("The Online Hold has been successful. Continue sending order?", clsBALCommon.gobjclsVariable.MessageboxTitle,

                                        MessageBoxButtons.OKCancel);

                    // On OK a Cover order goes through SendOrder. Any other type has its request
                    // built by mobjOrder and sent through the MDI form's SendDataToOrs.
                    if (leDRResult == DialogResult.OK)
                    {
                        if (this.cboOrdType.Text == "Cover")
                        {
                            SendOrder(transcode);
                        }
                        else
                        {
                            lblErrMsg.Text = " WAITING FOR RESPONSE";
                            byte[] bytOrderBuffer = mobjOrder.SetOrderReqData(transcode);
                            lblErrMsg.Text = " WAITING FOR RESPONSE";
                            clsMain.gobjFrmMdi.SendDataToOrs(bytOrderBuffer);
                        }

                    }
                    else if (leDRResult == DialogResult.Cancel)
                    {
                        // Cancelling leaves the hold in place and re-enables OK and Cancel, so the
                        // order can still be sent or abandoned.
                        btnCancel.Enabled = true;
                        btnOK.Enabled = true;
                    }
                }
                else
                {
                    isHoldAlreadyPlaced = false;
                    // Splits into code and message, limited to two parts so that any later '|'
                    // stays in the message.
                    if (strErrCode.Contains("|"))
                    {
                        strErrMsgSplit = strErrCode.Split(chrDelimiter, 2);
                        isHoldAlreadyPlaced = false;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(strErrMsgSplit[0] + " - " + strErrMsgSplit[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        isHoldAlreadyPlaced = false;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(strErrCode, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // Only Cancel is re-enabled after a failed hold; OK keeps whatever state it
                    // already had.
                    btnCancel.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUG, "frmCoverOrders", "ProcessHoldResp", ex);
            }
        }

        #endregion

    }
}
