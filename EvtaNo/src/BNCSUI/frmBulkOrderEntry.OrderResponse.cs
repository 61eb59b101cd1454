/*
 * Handles an order error response on the bulk order entry form, but only when the response's
 * sequence number matches the stored multi-order sequence number. The error text is split on '|'
 * and the header segment ("E", "D" or "F") picks a branch. Shortfall-shaped messages set the
 * message label, send a system message, call updateDBifError, and, when the bank or DP hold flag
 * is on, arm the Hold button and load bank/DP choices. Any other message is written to an offline
 * orders table, sent as a system message and sets gbBulkOrderSendRecv. A trace is gathered in a
 * StringBuilder and logged once at the end, or with the exception if one is thrown.
 */
namespace EvtaNo.BNCSUI
{
  #region "NameSpaces"
  using FarPoint.Win.Spread;
  using System;
  using System.Data;
  using System.Linq;
  using System.Text;
  using System.Windows.Forms;
  using RaldeVia.MiraVex;
  using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
  #endregion
  public partial class frmBulkOrderEntry : Form
  {
    /// <summary>
    /// Order Response
    /// </summary>
    private void OrderResponse(INT_ERRORRESPONCESEND lobjStructError)
    {
      // sqlString and strSysMsg are only filled in the non-shortfall branches. errorMsg is filled
      // there too. The shortfall branches report through lblMsg.Text instead.
      string sqlString = string.Empty;
      string errorMsg = string.Empty;
      string strSysMsg = string.Empty;
      // Collects a step-by-step trace of the branches taken. It is written as a single log entry
      // at the end. It is also passed to the exception log in the catch, so a partial trace still
      // survives a failure.
      System.Text.StringBuilder builder = new System.Text.StringBuilder();
      try
      {
        // The format keeps seven fractional-second digits, so entries logged close together can
        // still be ordered by this start time.
        builder.AppendLine($"Time of starting: {DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff")}");
        // Responses with any other sequence number skip all handling. For them only the start-time
        // line is logged.
        if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == lobjStructError.IntRespHeader.SeqNo)
        {

          // Normalises the side to the full words. For example, "B" becomes "BUY" and "S" becomes
          // "SELL". Any other value is left as it is. Later comparisons against "SELL" and the
          // system message text rely on this form.
          if (msbuysell == "B" || msbuysell == "BUY")
            msbuysell = "BUY";
          else if (msbuysell == "S" || msbuysell == "SELL")
            msbuysell = "SELL";

          // The segment is compared through ToString, so the same test works whatever type the
          // header field holds. A segment other than E, D or F matches no branch, but Close is
          // still enabled and the complete check still runs.
          if (lobjStructError.IntRespHeader.Segment.ToString() == "E")
          {
            builder.AppendLine("Segment is equity");
            // mssegment is set before any updateDBifError call below, because that call is passed
            // this value.
            mssegment = "E";
            // Splits the message on '|'. For example, "B|1500.5" gives ["B", "1500.5"]. The B and
            // S branches read element 1 without checking Length, so they expect the amount to
            // follow the marker. Any exception is caught and logged by the catch below.
            string[] strErrorMessages = lobjStructError.ErrorMessage.Split('|');

            // A first token of exactly "B" selects the cash funds shortfall case. The trimmed
            // second token is parsed as the amount.
            if (strErrorMessages[0].ToString() == "B")
            {
              builder.AppendLine("Inside Buy");
              // The amount goes into the form field FundsOrQuantity rather than a local, so it
              // remains set after this method returns.
              FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(strErrorMessages[1].ToString().Trim());

              // Operator users also get an instruction to use Hold. Other users see only the
              // shortfall amount.
              if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
              {
                lblMsg.Text = "There is a cash funds shortfall of Rs. " + FundsOrQuantity.ToString() + " for this order.Please click Hold to hold funds and place order.";
              }
              else
              {
                lblMsg.Text = "There is a cash funds shortfall of Rs. " + FundsOrQuantity.ToString() + " for this order.";
              }
              //send message
              clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblMsg.Text);

              // Passes the trimmed label text and "E" so the shortfall reason is recorded against
              // the order.
              updateDBifError(lblMsg.Text.Trim(), mssegment);

              // The hold flow with logging through LogInformation applies only to operator users
              // whose client type is one of these five codes. Every other combination, including
              // an operator with another client type, goes to the else branch.
              if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
              {
                builder.AppendLine("User is operator or direct trade");
                // With bank hold off, nothing follows the message and the DB update. The Hold
                // button is then left in whatever state it was already in.
                if (clsVariables.gbBankHold)
                {
                  // Cleared before the Hold button is armed for this shortfall.
                  isHoldAlreadyPlaced = false;
                  btnHold.Enabled = true;
                  btnHold.Focus();
                  // Setting AcceptButton makes Enter activate Hold, which matches the focus given
                  // on the previous line.
                  this.AcceptButton = btnHold;
                  // A buy shortfall enables the panel and the bank controls, and disables the DP
                  // controls.
                  EnableDisableBankDP(true, spnlBankDp);
                  EnableDisableBankDP(true, bank);
                  EnableDisableBankDP(false, dp);
                  // The empty tables created here are replaced straight away by the ExecuteReader
                  // results.
                  DataTable dtblBankClient = new DataTable();
                  DataTable dtblDpClient = new DataTable();
                  // The client id is trimmed and its single quotes are doubled before it is
                  // embedded in the SQL string literal.
                  dtblBankClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  dtblDpClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  // If either lookup comes back non-null with zero rows, details are requested
                  // through Populate_BankDp_Details_tcp. Otherwise they are loaded from the DB.
                  // For example, 2 bank rows and 0 DP rows takes the tcp path. A null table does
                  // not count as empty, so null results take the DB path.
                  if ((dtblBankClient != null && dtblBankClient.Rows.Count == 0) || (dtblDpClient != null && dtblDpClient.Rows.Count == 0))
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntry:OrderResponse", "Sending ORS request for client id: " + msclient.Trim());
                    Populate_BankDp_Details_tcp();
                  }
                  else
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntry:OrderResponse", "Getting data from DB for client id: " + msclient.Trim());
                    PopulateClientBankDPDetails();
                  }
                  // Only the operator path enables the password label and box for the hold.
                  clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);
                }
              }
              else
              {
                // This path repeats the operator hold setup with two differences: Hold is also
                // made visible, and the password controls are not enabled. The branch choice is
                // traced into the builder instead of being logged straight away.
                builder.AppendLine("User is trader");
                if (clsVariables.gbBankHold)
                {
                  builder.AppendLine("Bank hold is true");
                  isHoldAlreadyPlaced = false;
                  btnHold.Visible = true;
                  btnHold.Enabled = true;
                  btnHold.Focus();
                  this.AcceptButton = btnHold;
                  EnableDisableBankDP(true, spnlBankDp);
                  EnableDisableBankDP(true, bank);
                  EnableDisableBankDP(false, dp);
                  DataTable dtblBankClient = new DataTable();
                  DataTable dtblDpClient = new DataTable();
                  dtblBankClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  dtblDpClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  if ((dtblBankClient != null && dtblBankClient.Rows.Count == 0) || (dtblDpClient != null && dtblDpClient.Rows.Count == 0))
                  {
                    builder.AppendLine("Sending ORS request for client id: " + msclient.Trim());
                    Populate_BankDp_Details_tcp();
                  }
                  else
                  {
                    builder.AppendLine("Getting data from DB for client id: " + msclient.Trim());
                    PopulateClientBankDPDetails();
                  }
                }
              }
            }
            else if (strErrorMessages[0].ToString() == "S")
            {
              builder.AppendLine("Inside sell");
              FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(strErrorMessages[1].ToString().Trim());

              // The operator text asks for DP details and an online security hold before the order
              // is placed.
              if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                lblMsg.Text = "There is a security limit shortfall of quantity " + FundsOrQuantity.ToString() + " for this order.Please select a Depository Participant (DP) ID and account number and mark Online Security Hold and place order.";
              else
                lblMsg.Text = "There is a security limit shortfall of quantity " + FundsOrQuantity.ToString() + " for this order.";
              //send message
              clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblMsg.Text);

              updateDBifError(lblMsg.Text.Trim(), mssegment);

              if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
              {
                builder.AppendLine("User is operator or direct trade");
                // The sell case is gated on the DP hold flag rather than bank hold.
                if (clsVariables.gbDpHold)
                {
                  builder.AppendLine("dp hold is true");
                  isHoldAlreadyPlaced = false;
                  btnHold.Enabled = true;
                  btnHold.Visible = true;
                  // This is the reverse of the buy case: DP controls are enabled and bank controls
                  // disabled, so the hold is taken on securities.
                  EnableDisableBankDP(true, spnlBankDp);
                  EnableDisableBankDP(false, bank);
                  EnableDisableBankDP(true, dp);
                  btnHold.Focus();
                  this.AcceptButton = btnHold;
                  DataTable dtblBankClient = new DataTable();
                  DataTable dtblDpClient = new DataTable();
                  dtblBankClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  dtblDpClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  if ((dtblBankClient != null && dtblBankClient.Rows.Count == 0) || (dtblDpClient != null && dtblDpClient.Rows.Count == 0))
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntry:OrderResponse", "Sending ORS request for client id: " + msclient.Trim());
                    Populate_BankDp_Details_tcp();
                  }
                  else
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntry:OrderResponse", "Getting data from DB for client id: " + msclient.Trim());
                    PopulateClientBankDPDetails();
                  }
                  clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);
                }
              }
              else
              {
                builder.AppendLine("User is trader");
                if (clsVariables.gbDpHold)
                {
                  builder.AppendLine("dp hold is true");
                  isHoldAlreadyPlaced = false;
                  btnHold.Visible = true;
                  btnHold.Enabled = true;
                  btnHold.Focus();
                  this.AcceptButton = btnHold;
                  EnableDisableBankDP(true, spnlBankDp);
                  EnableDisableBankDP(false, bank);
                  EnableDisableBankDP(true, dp);
                  DataTable dtblBankClient = new DataTable();
                  DataTable dtblDpClient = new DataTable();
                  dtblBankClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  dtblDpClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  if ((dtblBankClient != null && dtblBankClient.Rows.Count == 0) || (dtblDpClient != null && dtblDpClient.Rows.Count == 0))
                  {
                    builder.AppendLine("Sending ORS request for client id: " + msclient.Trim());
                    Populate_BankDp_Details_tcp();
                  }
                  else
                  {
                    builder.AppendLine("Getting data from DB for client id: " + msclient.Trim());
                    PopulateClientBankDPDetails();
                  }
                }
              }
            }
            else if (strErrorMessages.Length == 2 && strErrorMessages[0].ToString().Length > 1)
            {
              builder.AppendLine("Funds or collateral required");
              // Unlike the B and S branches, the amount is not trimmed before conversion.
              FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(strErrorMessages[1].ToString());
              lblMsg.Text = strErrorMessages[0].ToString() + "Additional Funds / Collaterals of Rs." + FundsOrQuantity.ToString() + " is required.";
              //send message
              clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblMsg.Text);

              updateDBifError(lblMsg.Text.Trim(), mssegment);

              if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
              {
                builder.AppendLine("User is operator or direct trade");
                // Uses the bank hold flag, as the buy case does, and enables bank controls rather
                // than DP.
                if (clsVariables.gbBankHold)
                {
                  isHoldAlreadyPlaced = false;
                  btnHold.Visible = true;
                  btnHold.Enabled = true;
                  btnHold.Focus();
                  this.AcceptButton = btnHold;
                  EnableDisableBankDP(true, spnlBankDp);
                  EnableDisableBankDP(true, bank);
                  EnableDisableBankDP(false, dp);
                  DataTable dtblBankClient = new DataTable();
                  DataTable dtblDpClient = new DataTable();
                  dtblBankClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  dtblDpClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  if ((dtblBankClient != null && dtblBankClient.Rows.Count == 0) || (dtblDpClient != null && dtblDpClient.Rows.Count == 0))
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntry:OrderResponse", "Sending ORS request for client id: " + msclient.Trim());
                    Populate_BankDp_Details_tcp();
                  }
                  else
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntry:OrderResponse", "Getting data from DB for client id: " + msclient.Trim());
                    PopulateClientBankDPDetails();
                  }
                  clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);
                }
              }
              else
              {
                builder.AppendLine("User is trader");
                if (clsVariables.gbBankHold)
                {
                  builder.AppendLine("Bank hold is true");
                  isHoldAlreadyPlaced = false;
                  btnHold.Visible = true;
                  btnHold.Enabled = true;
                  btnHold.Focus();
                  this.AcceptButton = btnHold;
                  // For traders only, a sell of a cash product enables DP instead of bank. Because
                  // the side was normalised at the start, "S" also matches "SELL". The product
                  // test is case-sensitive against "CASH".
                  if ((msbuysell == "Sell".ToUpper()) && "CASH".ToUpper().Equals(msproduct))
                  {
                    EnableDisableBankDP(true, spnlBankDp);
                    EnableDisableBankDP(false, bank);
                    EnableDisableBankDP(true, dp);
                    builder.AppendLine("Enabled dp");
                  }
                  else
                  {
                    EnableDisableBankDP(true, spnlBankDp);
                    EnableDisableBankDP(true, bank);
                    EnableDisableBankDP(false, dp);
                    builder.AppendLine("Enabled bank");
                  }
                  // The same empty-table test as the other branches chooses between the tcp
                  // request and the DB load.
                  DataTable dtblBankClient = new DataTable();
                  DataTable dtblDpClient = new DataTable();
                  dtblBankClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  dtblDpClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  if ((dtblBankClient != null && dtblBankClient.Rows.Count == 0) || (dtblDpClient != null && dtblDpClient.Rows.Count == 0))
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntry:OrderResponse", "Sending ORS request for client id: " + msclient.Trim());
                    Populate_BankDp_Details_tcp();
                  }
                  else
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntry:OrderResponse", "Getting data from DB for client id: " + msclient.Trim());
                    PopulateClientBankDPDetails();
                  }
                  // After the choices are loaded, the label text, system message and
                  // updateDBifError call are issued again, in the same form used at the start of
                  // this branch.
                  lblMsg.Text = strErrorMessages[0].ToString() + "Additional Funds / Collaterals of Rs." + FundsOrQuantity.ToString() + " is required.";
                  //send message
                  clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblMsg.Text);

                  updateDBifError(lblMsg.Text.Trim(), mssegment);
                }
              }
            }
            else
            {
              // Reached for messages with no '|', with three or more parts, or with two parts
              // whose first token is one character other than "B" or "S", such as "X|5".
              builder.AppendLine("Error other than shortfall");
              // The chained assignment sets both the local and the label to the trimmed raw
              // message.
              errorMsg = lblMsg.Text = lobjStructError.ErrorMessage.Trim();
              // The bulk square-off flag selects the BSO_ table. Both equity tables use the
              // ORDO_ERR_MSG column.
              if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
              {
                // Quotes in the message are doubled for the SQL literal. miSerialNo selects the
                // offline order row to update.
                sqlString = "UPDATE EQUITY_ORDERS_OFFLINE SET ORDO_ERR_MSG = '" + errorMsg.Replace("'", "''") + "' WHERE ORDO_SERIAL_NO = "
                + miSerialNo.ToString();
              }
              else
              {
                sqlString = "UPDATE BSO_EQUITY_ORDERS_OFFLINE SET ORDO_ERR_MSG = '" + errorMsg.Replace("'", "''") + "' WHERE ORDO_SERIAL_NO = "
                + miSerialNo.ToString();
              }
              clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlString);
              // Builds a readable summary from the order fields held on the form.
              strSysMsg = " ORDER NOT SENT : Exchange : " + msexchang + " : " + msbuysell + " : Security : " + mssecid + " :"
                          + " Price : " + msprice + " : Quantity : " + msqty + " : Client : " + msclient;
              // The system message is a ';'-separated list: message code, summary, exchange id via
              // getString, client, segment, settler, and finally the reason.
              clsBALCommon.gobjclsSystemMessages.SendSystemMessage(lobjStructError.IntRespHeader.MsgCode + ";" + strSysMsg + ";" + clsBALCommon.gobjclsFunction.getString(lobjStructError.IntRespHeader.ExcgId) + ";" + msclient + ";" + lobjStructError.IntRespHeader.Segment + ";" + mssettler + "; Reason: " + errorMsg);
              builder.AppendLine(lobjStructError.IntRespHeader.MsgCode + ";" + strSysMsg + ";" + clsBALCommon.gobjclsFunction.getString(lobjStructError.IntRespHeader.ExcgId) + ";" + msclient + ";" + lobjStructError.IntRespHeader.Segment + ";" + mssettler + "; Reason: " + errorMsg);
              // Set only in the non-shortfall branches. The shortfall branches leave the flag
              // unchanged.
              clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
              builder.AppendLine("Set gbBulkOrderSendRecv: true");
            }
          }
          else if (lobjStructError.IntRespHeader.Segment.ToString() == "D")
          {
            // Derivatives have no "B" or "S" branches. A message is either the two-part collateral
            // shape or the generic error.
            builder.AppendLine("Segment in derivative");
            mssegment = "D";
            string[] strErrorMessages = lobjStructError.ErrorMessage.Split('|');
            #region "Collateral"
            // The same test as the equity collateral shape. Here the message text has a space
            // after "Rs.".
            if (strErrorMessages.Length == 2 && strErrorMessages[0].ToString().Length > 1)
            {
              builder.AppendLine("Fund or collateral required");
              FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(strErrorMessages[1].ToString());
              lblMsg.Text = strErrorMessages[0].ToString() + "Additional Funds / Collaterals of Rs. " + FundsOrQuantity.ToString() + " is required.";
              //send message
              clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblMsg.Text);
              updateDBifError(lblMsg.Text.Trim(), mssegment);
              if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
              {
                builder.AppendLine("User is operator or direct trade");
                if (clsVariables.gbBankHold)
                {
                  builder.AppendLine("Bank hold is true");
                  isHoldAlreadyPlaced = false;
                  // The operator path fills the bank and DP combos directly through
                  // Populate_BankDp_Details, instead of choosing between the DB and tcp paths.
                  clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, msclient);
                  this.AcceptButton = btnHold;
                  EnableDisableBankDP(true, spnlBankDp);
                  EnableDisableBankDP(true, bank);
                  EnableDisableBankDP(false, dp);
                  btnHold.Visible = true;
                  btnHold.Enabled = true;
                  btnHold.Focus();
                  clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);
                }
              }
              else
              {
                builder.AppendLine("User is trader");
                // The trader path here neither focuses Hold nor sets AcceptButton, unlike the
                // operator path.
                if (clsVariables.gbBankHold)
                {
                  builder.AppendLine("Bank hold is true");
                  isHoldAlreadyPlaced = false;
                  btnHold.Visible = true;
                  btnHold.Enabled = true;
                  EnableDisableBankDP(true, spnlBankDp);
                  EnableDisableBankDP(true, bank);
                  EnableDisableBankDP(false, dp);
                  DataTable dtblBankClient = new DataTable();
                  DataTable dtblDpClient = new DataTable();
                  dtblBankClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  dtblDpClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  // Logged under the name frmBulkOrderEntryDrv, so these entries appear under a
                  // different source name than the equity ones.
                  if ((dtblBankClient != null && dtblBankClient.Rows.Count == 0) || (dtblDpClient != null && dtblDpClient.Rows.Count == 0))
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntryDrv:OrderResponse", "Sending ORS request for client id: " + msclient.Trim());
                    Populate_BankDp_Details_tcp();
                  }
                  else
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntryDrv:OrderResponse", "Getting data from DB for client id: " + msclient.Trim());
                    PopulateClientBankDPDetails();
                  }
                }
              }
            }
            #endregion
            else
            {
              builder.AppendLine("Error other than shortfall");
              // Both collections are indexed by the trimmed instrument. If neither entry is true,
              // strSysMsg stays empty and the system message carries only the reason.
              if (clsBALCommon.gobjclsVariable.coll_OPTIONS[msinstrument.Trim()] == true)
              {
                strSysMsg = " ORDER NOT SENT :" +
                            " Exchange :" + msexchang + "  : Instrument : " + msinstrument + " : Symbol : " + mssymbol + "  : ExpDate : " + msExpDate + " : StrPrice : " + msStrPrice + " : Option : " + msopttype + "  : Buy/Sell : " + msbuysell + " : ";
              }
              else if (clsBALCommon.gobjclsVariable.coll_FUTURES[msinstrument.Trim()] == true)
              {
                strSysMsg = " ORDER NOT SENT :" +
                            " Exchange :" + msexchang + "  : Instrument : " + msinstrument + " : Symbol : " + mssymbol +
                            "  : ExpDate : " + msExpDate + " : Buy/Sell : " + msbuysell + " : ";
              }
              errorMsg = lobjStructError.ErrorMessage.Trim();
              if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
              {
                // The normal table stores the text in ORDO_ERR_MSG. The square-off BSO_ table
                // stores it in ORDO_ERROR_CODE.
                sqlString = "UPDATE ORDERS_OFFLINE SET ORDO_ERR_MSG = '" + errorMsg.Replace("'", "''") + "' WHERE ORDO_SERIAL_NO = "
                  + miSerialNo.ToString();
              }
              else
              {
                sqlString = "UPDATE BSO_ORDERS_OFFLINE SET ORDO_ERROR_CODE = '" + errorMsg.Replace("'", "''") + "' WHERE ORDO_SERIAL_NO = "
                + miSerialNo.ToString();
              }
              clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlString);
              // The reason is appended inside the summary field. Unlike the equity message, it is
              // not a separate trailing field.
              strSysMsg = strSysMsg + " Reason : " + errorMsg;
              // The field layout matches the equity message except for the trailing reason field.
              clsBALCommon.gobjclsSystemMessages.SendSystemMessage(lobjStructError.IntRespHeader.MsgCode + ";" + strSysMsg + ";" + clsBALCommon.gobjclsFunction.getString(lobjStructError.IntRespHeader.ExcgId) + ";" + msclient + ";" + lobjStructError.IntRespHeader.Segment + ";" + mssettler);
              builder.AppendLine(lobjStructError.IntRespHeader.MsgCode + ";" + strSysMsg + ";" + clsBALCommon.gobjclsFunction.getString(lobjStructError.IntRespHeader.ExcgId) + ";" + msclient + ";" + lobjStructError.IntRespHeader.Segment + ";" + mssettler);
              // The flag is set after the system message is sent, in the same order as the equity
              // branch.
              clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
              builder.AppendLine("Set gbBulkOrderSendRecv: true");
            }
          }
          else if (lobjStructError.IntRespHeader.Segment.ToString() == "F")
          {
            // Mirrors the derivative branch step for step. The only difference is that the generic
            // error path updates the CDX offline tables.
            builder.AppendLine("Segment is currency");
            mssegment = "F";
            string[] strErrorMessages = lobjStructError.ErrorMessage.Split('|');
            #region "Collateral"
            // The collateral shape is tested exactly as for derivatives: two parts, with a first
            // part longer than one character.
            if (strErrorMessages.Length == 2 && strErrorMessages[0].ToString().Length > 1)
            {
              builder.AppendLine("Funds or collateral required");
              FundsOrQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(strErrorMessages[1].ToString());
              lblMsg.Text = strErrorMessages[0].ToString() + "Additional Funds / Collaterals of Rs. " + FundsOrQuantity.ToString() + " is required.";
              //send message
              clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Order Not Sent Reason:" + lblMsg.Text);
              updateDBifError(lblMsg.Text.Trim(), mssegment);
              if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                && (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC"))
              {
                builder.AppendLine("User is operator or direct trade");
                if (clsVariables.gbBankHold)
                {
                  builder.AppendLine("Bank hold is true");
                  isHoldAlreadyPlaced = false;
                  // As for derivatives, the operator path loads the combos directly instead of
                  // checking the stored details first.
                  clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, msclient);
                  this.AcceptButton = btnHold;
                  EnableDisableBankDP(true, spnlBankDp);
                  EnableDisableBankDP(true, bank);
                  EnableDisableBankDP(false, dp);
                  btnHold.Visible = true;
                  btnHold.Enabled = true;
                  btnHold.Focus();
                  clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);
                }
              }
              else
              {
                builder.AppendLine("User is trader");
                if (clsVariables.gbBankHold)
                {
                  builder.AppendLine("Bank hold is true");
                  isHoldAlreadyPlaced = false;
                  btnHold.Visible = true;
                  btnHold.Enabled = true;
                  EnableDisableBankDP(true, spnlBankDp);
                  EnableDisableBankDP(true, bank);
                  EnableDisableBankDP(false, dp);
                  DataTable dtblBankClient = new DataTable();
                  DataTable dtblDpClient = new DataTable();
                  dtblBankClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  dtblDpClient = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + msclient.Trim().Replace("'", "''") + "'");
                  // The empty-table test here picks the tcp request or the DB load, as in the
                  // other trader paths.
                  if ((dtblBankClient != null && dtblBankClient.Rows.Count == 0) || (dtblDpClient != null && dtblDpClient.Rows.Count == 0))
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntryDrv:OrderResponse", "Sending ORS request for client id: " + msclient.Trim());
                    Populate_BankDp_Details_tcp();
                  }
                  else
                  {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntryDrv:OrderResponse", "Getting data from DB for client id: " + msclient.Trim());
                    PopulateClientBankDPDetails();
                  }
                }
              }
            }
            #endregion
            else
            {
              builder.AppendLine("Error other than shortfall");
              // As for derivatives, a summary is built only when the instrument is flagged as an
              // option or a future.
              if (clsBALCommon.gobjclsVariable.coll_OPTIONS[msinstrument.Trim()] == true)
              {
                strSysMsg = " ORDER NOT SENT :" +
                            " Exchange :" + msexchang + "  : Instrument : " + msinstrument + " : Symbol : " + mssymbol + "  : ExpDate : " + msExpDate + " : StrPrice : " + msStrPrice + " : Option : " + msopttype + "  : Buy/Sell : " + msbuysell + " : ";
              }
              else if (clsBALCommon.gobjclsVariable.coll_FUTURES[msinstrument.Trim()] == true)
              {
                strSysMsg = " ORDER NOT SENT :" +
                            " Exchange :" + msexchang + "  : Instrument : " + msinstrument + " : Symbol : " + mssymbol +
                            "  : ExpDate : " + msExpDate + " : Buy/Sell : " + msbuysell + " : ";
              }
              errorMsg = lobjStructError.ErrorMessage.Trim();
              // The square-off flag chooses between CDX_ORDERS_OFFLINE (ORDO_ERR_MSG) and
              // BSO_CDX_ORDERS_OFFLINE (ORDO_ERROR_CODE).
              if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
              {
                sqlString = "UPDATE CDX_ORDERS_OFFLINE SET ORDO_ERR_MSG = '" + errorMsg.Replace("'", "''") + "' WHERE ORDO_SERIAL_NO = "
                  + miSerialNo.ToString();
              }
              else
              {
                sqlString = "UPDATE BSO_CDX_ORDERS_OFFLINE SET ORDO_ERROR_CODE = '" + errorMsg.Replace("'", "''") + "' WHERE ORDO_SERIAL_NO = "
                + miSerialNo.ToString();
              }
              clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlString);
              // The reason is appended to the summary, which is empty if the instrument was in
              // neither collection.
              strSysMsg = strSysMsg + " Reason : " + errorMsg;
              clsBALCommon.gobjclsSystemMessages.SendSystemMessage(lobjStructError.IntRespHeader.MsgCode + ";" + strSysMsg + ";" + clsBALCommon.gobjclsFunction.getString(lobjStructError.IntRespHeader.ExcgId) + ";" + msclient + ";" + lobjStructError.IntRespHeader.Segment + ";" + mssettler);
              builder.AppendLine(lobjStructError.IntRespHeader.MsgCode + ";" + strSysMsg + ";" + clsBALCommon.gobjclsFunction.getString(lobjStructError.IntRespHeader.ExcgId) + ";" + msclient + ";" + lobjStructError.IntRespHeader.Segment + ";" + mssettler);
              // Set only for generic currency errors, matching the other segments.
              clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
              builder.AppendLine("Set gbBulkOrderSendRecv: true");
            }
          }
          // This point is reached for every matched response, whichever branch ran.
          builder.AppendLine("Complete: " + complete.ToString());
          // Close is re-enabled after every matched response.
          btnClose.Enabled = true;
          // complete is a form field. When it is true, the form is reset and the flag is cleared,
          // so a later response does not reset the form again.
          if (complete)
          {
            ResetAfterSend();
            builder.AppendLine("After ResetAfterSend");
            complete = false;
          }
        }
        // One log entry carries the whole trace. For unmatched sequence numbers it holds only the
        // start time.
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, "frmBulkOrderEntry:OrderResponse", builder.ToString());
      }
      catch (Exception genEx)
      {
        // Any exception, such as a missing amount token, ends handling at that point. It is logged
        // with the partial trace and not rethrown, so controls already changed keep their new
        // state.
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Sponsored, string.Empty, " OrderResponse", genEx, builder.ToString(), clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Close);
      }
    }
  }
}
