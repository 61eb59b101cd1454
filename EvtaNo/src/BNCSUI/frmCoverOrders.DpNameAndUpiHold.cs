/*
 * Handles the DP, order-type and UPI-hold controls of the cover-order form. Choosing a DP name
 * fills the DP account combo from the database, and the mouse-click and focus handlers keep the
 * shared popExch and ExchOld fields up to date. The transfer-mode handler shows or hides the UPI
 * controls in three steps, where each later step overrides the earlier ones. UpiHold reads
 * fundsorQuantity as the amount and runs a chain of checks that each stop on failure. It then
 * either opens a hold URL in the browser, or attaches token handlers, sends a token request, waits
 * for tokenRecieved and RandomTokenGen to be set, and posts an encoded request.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Net.NetworkInformation;
using RKLib.ExportData;
using RaldeVia.MiraVex;
using RaldeVia.FenreNor;

namespace EvtaNo.BNCSUI
{
	public partial class frmCoverOrders : System.Windows.Forms.Form
	{
        /// <summary>
        /// Finds the DP code for the chosen name in segment C and shows it as a tooltip. If the
        /// name maps to more than one code it stops; otherwise it rebuilds cboDpDetails from the
        /// client's enabled accounts at that DP, using either a settlement-filtered query or a
        /// query that prefers the default account.
        /// </summary>
        void cboDpName_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            string strSegment = string.Empty;
            string strQuery = string.Empty;
            ToolTip tl = new ToolTip();

            try
            {

                // The segment is fixed at "C". The first query embeds it directly and the later
                // queries pass it as the @Segment parameter.
                strSegment = "C";

                // Single quotes in the DP name are doubled so that a name containing an apostrophe
                // stays inside the SQL literal.
                strQuery = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE = '" + strSegment + "'";
                DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                if (dt.Rows.Count > 0 && dt != null)
                {
                    // Each SetToolTip call replaces the earlier text, so when there are several
                    // rows the tooltip ends up showing the last code read.
                    foreach (DataRow dr in dt.Rows)
                    {
                        tl.SetToolTip(cboDpName, "DP Id:" + dr["DM_DP_CODE"].ToString());
                    }

                }
                // This returns before cboDpDetails is cleared, so when codes are duplicated the
                // account list from the previous DP selection stays on screen.
                if (dt.Rows.Count > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Same bank has more than one records with different bank codes.Please contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The combo is cleared here so that it holds only the accounts of the newly chosen
                // DP.
                cboDpDetails.Items.Clear();

                //If client is NRI or else speedex user then allow to select the dp details based
                //on the settlement type.
                DataTable dtclient;
                dtclient = new DataTable();
                // The client type is read from CLIENT_MASTER first and from REMOTE_CLIENT_MASTER
                // only when the first lookup returns null or no rows.
                dtclient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                if (dtclient == null || dtclient.Rows.Count == 0)
                {
                    dtclient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                }

                // The settlement-filtered branch runs in two cases: an NRI client type (compared
                // after upper-casing) with cboSettlementType enabled and a non-speedex user, or
                // gstrOWSClientType "NR" with a speedex user. Every other case goes to the
                // default-account branch.
                if ((dtclient != null && dtclient.Rows.Count > 0 && "NRI".Equals(dtclient.Rows[0][0].ToString().ToUpper()) &&
                    cboSettlementType.Enabled && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) || (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {
                    // The settlement text is converted to a short code, which must match
                    // EDD_RES_STATUS for an account to be listed.
                    short settlementType = Convert.ToInt16(clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim()));
                    strQuery = "SELECT EDD_AC_NO from entity_DP_details where EDD_DP_CODE = (select DM_DP_CODE from dp_master where DM_DP_NAME = '" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE = @Segment) AND "
                              + " EDD_AC_STATUS = 'E' and EDD_RES_STATUS = '" + settlementType + "' AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    object[] segmentParam = { strSegment };
                    // Runs through gobjSqlLiteDB with a named query, and segmentParam supplies the
                    // @Segment value.
                    DataTable dtOutput = clsBALCommon.gobjSqlLiteDB.ExecuteReader("frmCoverOrders_DPAccountsNR", strQuery, ref segmentParam);
                    if (dtOutput.Rows.Count > 0 && dtOutput != null)
                    {
                        foreach (DataRow dr in dtOutput.Rows)
                        {

                            // The Contains check skips account numbers that are already listed, so
                            // duplicate rows add a single entry.
                            if (!cboDpDetails.Items.Contains(dr["EDD_AC_NO"].ToString()))
                            {
                                cboDpDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                            }

                        }
                        // The combo is enabled only when there is a real choice; a single account
                        // is selected but locked.
                        if (cboDpDetails.Items.Count > 1)
                        {
                            cboDpDetails.Enabled = true;
                        }
                        else
                        {
                            cboDpDetails.Enabled = false;
                        }

                        if (cboDpDetails.Items.Count > 0)
                        {
                            cboDpDetails.SelectedIndex = 0;
                        }
                    }

                }
                else
                {
                    // Records whether any row was flagged as the default account.
                    bool dpSelected = false;

                    strQuery = "SELECT EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = " +
                               "(SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDpName.Text.Trim().Replace("'", "''") + "' AND DM_SEGMENT_TYPE = @Segment) " +
                               "AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    object[] segmentParam = { strSegment };
                    DataTable dtOutput = clsBALCommon.gobjSqlLiteDB.ExecuteReader("frmCoverOrders_DPAccounts", strQuery, ref segmentParam);
                    if (dtOutput.Rows.Count > 0 && dtOutput != null)
                    {
                        foreach (DataRow dr in dtOutput.Rows)
                        {

                            if (!cboDpDetails.Items.Contains(dr["EDD_AC_NO"].ToString()))
                            {
                                cboDpDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                            }

                            // Setting Text selects the default account; if several rows are
                            // flagged "Y", the last one wins.
                            if (dr["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                cboDpDetails.Text = dr["EDD_AC_NO"].ToString();
                                dpSelected = true;
                            }
                        }
                        // When no row is flagged default, the first item is selected; rows exist
                        // at this point, so the list has at least one item.
                        if (!dpSelected)
                        {
                            cboDpDetails.SelectedIndex = 0;
                        }


                    }

                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and not shown, and the combos are left in whatever state
                // they reached before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "cboDpName_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, "", clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }

        /// <summary>
        /// Shows help text on the trailing stop-loss fields in an information box with its own
        /// title.
        /// </summary>
        void lnklblInfo_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {

                // The dialog title comes from the shared MessageboxTitle, so the current value is
                // saved here and put back after the box closes, which keeps later messages under
                // the usual title.
                string strMsgCaption = clsBALCommon.gobjclsVariable.MessageboxTitle;//preserved old caption
                string strInfo = string.Empty;
                strInfo = "Trailing  Stop  Loss Order - Trailing stop loss order facilitates client to limit  the  losses  using  stop  loss mechanism and by trailing the trigger price  (generally  placed  for  the open position).  The trailing stop loss functionality changes the trigger price with market price movement, by some fixed  value  provided  by  the  investor  while placing an order. Once the trigger  price  becomes  equivalent  to  LTP,  system places the order. The different  options  provided are Trail SL Lmt , Trail SL Mkt,  TSL LMT Book Profit and TSL MKT  Book Profit.\n\n" +

                "Trigger  Price:  Trigger  price  is the price at which the system sends the order to the exchange once the Market price reaches at it. Trigger price is always greater than LTP in case of a Buy order (i.e. already having an open sell  position)  and is less than LTP in case of a sell order (i.e. already having an open long position)\n\n" +

                "Sell/Buy  Price:  Sell/Buy  price  is  the  price  at  which  the  order is placed/executed  once  the price is reached. For Trailing SL LMT this field is  editable (investor can provide there own price) whereas for Trailing SL MKT  this  field  is not editable. Buy price is always greater than trigger price  in-case of a buy (i.e. already having an open sell position)  and is always lesser in-case of sell (i.e. already having an open long position)\n\n" +

                "Trail  at  Price:  It  is the price at which the system starts trailing the trigger  price  and  Buy/Sell  Price  (i.e. increases/decreases the trigger price  and  buy/sell  price to minimize the loss). System compares LTP with ‘Trail  at  price’, if both the prices are same, system starts trailing the trigger price. Trail at Price can be set to market i.e. trailing will start as soon as the order is placed.\n\n" +

                "Trail  Amt:   Trail Amount is the difference between Trigger price and LTP. An investor has the flexibility to specify the same.\n\n" +

                "Book  Profit  Trg  MKT: By selecting the said option, an investor can put a trailing  stop  loss and book profit simultaneously. Book Profit Trg MKT is the profit that a user expects from the trade. Book Profit Trg MKT price is always  lesser  than  LTP  in-case of Buy (i.e. already having an open sell position)  and  is  always  greater  than  LTP  in-case of Sell order (i.e. already  having  an  open long position). Book Profit Trg MKT field will be disabled  for  Trail SL MKT and Trail SL LMT orders and will be enabled for TSL LMT Book Profit and TSL MKT Book Profit.";
                clsBALCommon.gobjclsVariable.MessageboxTitle = "Trailing/Bracket Order Info";
                clsBALCommon.gobjclsFunction.MessageBoxShow(strInfo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                clsBALCommon.gobjclsVariable.MessageboxTitle = strMsgCaption;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "lnklblInfo_LinkClicked", ex, "", clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, "", clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }

        /// <summary>
        /// When focus leaves the info link, the Enter key once again triggers btnOK.
        /// </summary>
        void lnklblInfo_Leave(object sender, EventArgs e)
        {
            try
            {
                this.AcceptButton = btnOK;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "lnklblInfo_Leave", ex, "", clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, "", clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// <summary>
        /// Clicking the instrument combo sets the shared popExch flag to true.
        /// </summary>
        void cboInstrument_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                
                popExch = true;
         
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "cboInstrument_MouseClick", ex, "", clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, "", clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// <summary>
        /// Clicking the exchange combo sets popExch to true, the same as the instrument combo.
        /// </summary>
        void cboExchId_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                
                popExch = true;
         
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "cboExchId_MouseClick", ex, "", clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, "", clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }

        /// <summary>
        /// popExch becomes false only when the order type is exactly "Cover" and the exchange is
        /// exactly "NSE" (case-sensitive). For example, "Cover" with any other exchange text, or
        /// any other order type on NSE, gives true.
        /// </summary>
        private void cboOrdType_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Widens the drop-down list to 150 pixels on every click.
                cboOrdType.DropDownWidth = 150;
                if (("Cover".Equals(cboOrdType.Text)) && ("NSE".Equals(cboExchId.Text)))
                {
                    popExch = false;
                }
                else
                {
                    popExch = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "cboOrdType_MouseClick", ex, "", clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, "", clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
        /// <summary>
        /// Saves the exchange text in ExchOld when the order-type combo gains focus, so the value
        /// from before any change made while it has focus is kept.
        /// </summary>
        private void cboOrdType_Enter(object sender, EventArgs e)
        {
            try
            {
                ExchOld = cboExchId.Text;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "cboOrdType_Enter", ex, "", clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, "", clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }

        /// <summary>
        /// Runs three steps in order, and each later step can override the earlier ones. If
        /// gbUpiPriv is true and the mode is not "UPI Transfer", the first step hides the UPI id
        /// fields, but the last step shows them again.
        /// </summary>
        private void cboTransferMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTransferMode.Text == "UPI Transfer")
            {
                lblUpiId.Enabled = true;
                lblUpiId.Visible = true;
                txtUpiId.Enabled = true;
                txtUpiId.Visible = true;
            }
            else
            {
                lblUpiId.Enabled = false;
                lblUpiId.Visible = false;
                txtUpiId.Enabled = false;
                txtUpiId.Visible = false;
            }
            // A sell of CASH, ENCASH or PLEDGE-SELL hides the whole transfer section and returns
            // before the privilege check, so the section stays hidden even for privileged users.
            if (cboBuySell.Text.ToUpper() == "Sell".ToUpper())
            {
                if (cboProductID.Text == "CASH" || cboProductID.Text == "ENCASH" || cboProductID.Text == "PLEDGE-SELL")
                {
                    lblTransferMode.Enabled = false;
                    lblTransferMode.Visible = false;
                    cboTransferMode.Enabled = false;
                    cboTransferMode.Visible = false;
                    txtUpiId.Enabled = false;
                    txtUpiId.Visible = false;
                    lblUpiId.Enabled = false;
                    lblUpiId.Visible = false;
                    return;
                }
            }
            // With UPI privilege, all four controls are shown and enabled whatever transfer mode
            // was chosen above.
            if (clsVariables.gbUpiPriv == true)
            {
                lblTransferMode.Enabled = true;
                lblTransferMode.Visible = true;
                cboTransferMode.Enabled = true;
                cboTransferMode.Visible = true;
                txtUpiId.Enabled = true;
                txtUpiId.Visible = true;
                lblUpiId.Enabled = true;
                lblUpiId.Visible = true;

            }
        }
        /// <summary>
        /// Each check writes lblErrMsg or shows a message and returns on failure: the speedex hold
        /// privilege, the UPI id format, the amount range from UPI_INTERFACE_MASTER, that a bank
        /// and an account are picked, and the BANK_MASTER lookup. Only then does one of the two
        /// payment methods run.
        /// </summary>
        private void UpiHold()
        {
            try
            {
                // Logs the isHoldAlreadyPlaced value on entry; the flag is not otherwise read in
                // this method.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmOrderEntryDrv-btnHoldUPI_Click", "isHoldAlreadyPlaced" + isHoldAlreadyPlaced.ToString());
                // The hold-privilege check applies only to speedex users; gstrHoldRel "N" blocks
                // them.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrHoldRel == "N")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Hold.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // isValid becomes true only after the UPI id passes validation, and every failure
                // returns, so both flags are true whenever execution reaches the payment branches.
                bool isValid = false;
                if (!clsBALCommon.gobjclsFunction.ValidateUpiId(txtUpiId.Text))
                {
                    lblErrMsg.Text = "Please enter a valid UPI id";
                    txtUpiId.Focus();
                    return;
                }
                else
                {
                    isValid = true;
                }

                double min, max;
                bool isValidUpiValue = false;

                string UpiQuery = "SELECT UIM_MIN_TRANSFER, UIM_MAX_TRANSFER FROM UPI_INTERFACE_MASTER";

                DataTable dtUpi = clsBALCommon.gobjclsFunction.ExecuteReader(UpiQuery);
                if (dtUpi != null && dtUpi.Rows.Count > 0)
                {
                    try
                    {
                        // Only the first row of UPI_INTERFACE_MASTER is read. If either limit
                        // fails to parse, the error is logged and the hold stops.
                        min = double.Parse(dtUpi.Rows[0]["UIM_MIN_TRANSFER"].ToString());
                        max = double.Parse(dtUpi.Rows[0]["UIM_MAX_TRANSFER"].ToString());
                    }
                    catch (Exception ex)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmOrderEntryDrv", "UpiHold Failed to parse UPI master values", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.NotApplicable);
                        lblErrMsg.Text = "There is some problem with the UPI master";
                        isValidUpiValue = false;
                        return;
                    }
                    // The range is inclusive at both ends. For example, with min 1 and max 100000,
                    // an amount of 100000 passes and 100000.01 fails.
                    if (fundsorQuantity <= max && fundsorQuantity >= min)
                    {
                        isValidUpiValue = true;
                    }
                    else
                    {
                        lblErrMsg.Text = "UPI amount outside the allowed range " + min.ToString() + " - " + max.ToString();
                        return;
                    }
                }
                else
                {
                    lblErrMsg.Text = "There is some problem with the UPI master";
                    isValidUpiValue = false;
                    return;
                }

                // Both the bank name and the account detail text must be non-empty before the bank
                // lookup is run.
                if (string.IsNullOrEmpty(cboBankName.Text) || string.IsNullOrEmpty(cbobankDetails.Text))
                {
                    lblErrMsg.Text = "No Accounts Enabled,Please Contact Sys Administrator.";
                    return;
                }

                DataTable bankInfo = null;
                string bankCode = string.Empty;
                string agencyId = string.Empty;
                string strItsUrl = string.Empty;
                // Reads the bank code and agency id for the chosen bank name in segment C. If
                // there are several rows, the loop keeps the last row's values.
                string query = "select BM_BANK_CODE , BM_AGENCY_ID from BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE='C'";
                bankInfo = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                if (bankInfo.Rows.Count > 0 && bankInfo != null)
                {
                    foreach (DataRow dr in bankInfo.Rows)
                    {
                        bankCode = dr["BM_BANK_CODE"].ToString();
                        agencyId = dr["BM_AGENCY_ID"].ToString();
                    }

                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                bankInfo = null;

                // The account number comes from SelectedValue, not Text. If SelectedValue is null,
                // ToString throws and the outer catch logs the error.
                string accNo = cbobankDetails.SelectedValue.ToString();
                int txnType = 0;
                // The settlement code is kept as a string and later passed through ConvertToInt as
                // accType in the second method's URL.
                string segment = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text).ToString();

                if (string.IsNullOrEmpty(accNo))
                {
                    lblErrMsg.Text = "Select Proper Bank Details";
                    cbobankDetails.Focus();
                    return;
                }

                DataRow[] drArry = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID='" + this.txtClientId.Text.Replace("'", "''") + "'");
                string strClientCode = "";
                if (drArry.Length > 0)
                {
                    strClientCode = drArry[0]["CM_NAME"].ToString();
                }
                else
                {
                    strClientCode = string.Empty; ;
                }
                // The terminal is the speedex terminal constant for speedex users, "TWS" for user
                // type "T", and an empty string for any other user type.
                string strTerminalNo = string.Empty;
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    strTerminalNo = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL;
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    strTerminalNo = "TWS";
                }

                // Method 1 is checked first, so when both flags are set only method 1 runs; when
                // neither is set, nothing happens after validation.
                if (clsVariables.gbUpiPaymentMethod1)
                {
                    if ((isValid && isValidUpiValue))
                    {
                        string iAcceptFlag = "Please note that providing sufficient details of the bank account being used for UPI funds transfer to Contoso Broking is entirely the clients responsibility. UPI payments from bank accounts for which the client has not provided sufficient documentation (to Contoso Broking) to indicate that the bank account belongs to the client, will be treated as a third party account transfers at the verification stage and such funds transfers will be rejected without any liability on Contoso Broking.\n\nDo you want to proceed?";
                        // Only a return value of 1 proceeds; any other answer is logged and ends
                        // the hold.
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(iAcceptFlag, MessageBoxIcon.Warning) == 1)
                        {
                            // The values are appended to the URL as they are, with product C, flag
                            // OU and transaction type 0. This method always sends the speedex
                            // terminal constant rather than strTerminalNo.
                            strItsUrl = clsBALCommon.gobjclsLogin.ITS_UPI_Hold_URL + "UserId=" + clsBALCommon.gobjclsLogin.UserId + "&BankId=" + bankCode + "&AccountNo=" + accNo + "&ProductId=C&Amount=" + fundsorQuantity + "&Flag=OU&TransactionType=" + txnType + "&Channel=" + clsVariables.gstrUserType + "&terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&theForm=fundholdreleaseform&bankCode=" + bankCode + "&requestFrom=OnlineHold&upiID=" + this.txtUpiId.Text + "&EntityID=" + clsVariables.gstrClientId;
                            // The Hold button is disabled once the URL is opened, and this branch
                            // does not re-enable it within the method.
                            btnHold.Enabled = false;
                            lblErrMsg.Text = "Please complete the transaction in the browser windows";
                            // Process.Start passes the URL to the shell, which opens it outside
                            // the application.
                            Process.Start(strItsUrl);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmCoverOrders", " UPI url launched:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff") + "\n" + strItsUrl, null, string.Empty,
                                  clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.red, string.Empty,
                                  clsConstantsEnums.EnumRequestType.TransactionRequest);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmCoverOrders", "UPI url launch: User responed with NO", null, string.Empty,
                                  clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.red, string.Empty,
                                  clsConstantsEnums.EnumRequestType.TransactionRequest);
                            return;
                        }
                    }
                }
                else if (clsVariables.gbUpiPaymentMethod2)
                {
                    if (isValid && isValidUpiValue)
                    {
                        // The second method's request carries product M, Exch ALL, Pmethod upi and
                        // flag AT, plus the terminal chosen above. The token is appended to it
                        // later.
                        strItsUrl = String.Format
                            (
                            "{0}UserId={1}&ClientType={2}&accType={3}&ClientId={4}&BankId={5}&AccountNo={6}&ProductId=M&AgencyId={7}&Exch=ALL&Amount={8}&Pmethod=upi&upiId={9}&Flag=AT&reqFrom=Request&Channel={10}&terminal={11}",
                            clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL,
                            clsBALCommon.gobjclsLogin.UserId,
                            clsBALCommon.gobjclsLogin.ClientType,
                            clsBALCommon.gobjclsFunction.ConvertToInt(segment),
                            txtClientId.Text.Trim(),
                            bankCode,
                            cbobankDetails.SelectedValue, //Account No
                            agencyId,
                            fundsorQuantity,
                            txtUpiId.Text ?? txtUpiId.Text.ToString(),
                            clsVariables.gstrUserType,
                            strTerminalNo
                            );

                        // The token handlers are attached only for the length of the wait and are
                        // detached again right after it.
                        UnSubscribeEventsforToken();
                        SubscribeEventsforToken();
                        tokenRecieved = false; RandomTokenGen = 0;
                        btnHold.Enabled = false;
                        // Each request gets a new order sequence number, which goes into the token
                        // request sent through the MDI form's SendDataToOrs.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                        byte[] reqToken = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(reqToken);
                        // Blocks here, pumping the message loop until the token event sets
                        // tokenRecieved; if no token arrives, the wait ends after 20 s or when
                        // the form closes. RandomTokenGen is reset to zero first so a value
                        // from an earlier request is not appended.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        // The Hold button is re-enabled once the wait ends, whether or not a token
                        // arrived.
                        btnHold.Enabled = true;
                        UnSubscribeEventsforToken();
                        if (!tokenRecieved)
                        {
                            // The wait can end because the form was closed, so the label is
                            // written only if the form still exists.
                            if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }
                        // After the token is appended, the whole query is UTF-8 encoded in Base64
                        // and sent as the PublicNetReq parameter on the same base URL. For
                        // example, the text "A=1" becomes "QT0x".
                        strItsUrl = strItsUrl + "&RT_TOKEN=" + RandomTokenGen.ToString();
                        strItsUrl = clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL + "reqFrom=payment&publicnet=true&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strItsUrl));
                        // The UPI controls stay disabled while the request is outstanding; in this
                        // method only a Fail status re-enables them.
                        EnableDisableforUPI(false);
                        // The key joins today's date in dd-MM-yyyy form, the user id, the client
                        // id and the terminal, and is passed with the URL to OnlineHoldReqResp.
                        string key = DateTime.Now.ToString("dd-MM-yyyy") + clsBALCommon.gobjclsLogin.UserId + txtClientId.Text.Trim() + strTerminalNo;
                        string resp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strItsUrl, key);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "ITS Resp for upi Transaction Req: " + resp, null, string.Empty,
                                    clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, string.Empty,
                                    clsConstantsEnums.EnumRequestType.TransactionRequest);

                        (string uniqueId, clsConstantsEnums.enumUpiStatus status) = clsFunctions.ProcessUPIResponse(resp, false, txtClientId.Text.Trim());

                        // A Pending status hands the unique id to UpiApiCheckAction along with
                        // apiRespProgress. Fail re-enables the controls and shows the raw response
                        // if there is one. Any other status leaves the controls disabled and the
                        // label unchanged.
                        if (status == clsConstantsEnums.enumUpiStatus.Pending)
                        {
                            clsFunctions.UpiApiCheckAction(uniqueId, txtUpiId.Text ?? txtUpiId.Text.ToString(), cboBankName.Text, txtClientId.Text, cbobankDetails.Text, apiRespProgress);
                            lblErrMsg.Text = "Transaction in progress...";
                        }
                        else if (status == clsConstantsEnums.enumUpiStatus.Fail)
                        {
                            EnableDisableforUPI(true);
                            lblErrMsg.Text = "Transaction has failed";
                            if (!string.IsNullOrEmpty(resp))
                                clsBALCommon.gobjclsFunction.MessageBoxShow(resp, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "UPI id or amount validation error", null, "",
                                 clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, "",
                                 clsConstantsEnums.EnumRequestType.TransactionRequest);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the hold is logged under the name btnHoldUPI_Click and is not
                // shown to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Operation, "frmCoverOrders", "btnHoldUPI_Click", ex, "", clsConstantsEnums.EnumCriticality.Home, clsConstantsEnums.EnumRespOutputColor.black, "", clsConstantsEnums.EnumRequestType.NotApplicable);
            }
        }
    }
}
