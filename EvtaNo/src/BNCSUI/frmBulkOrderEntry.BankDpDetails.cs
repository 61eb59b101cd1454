/*
 * Handles the bulk order form's exchange and segment codes, its order-entry responses from ORS,
 * and the client's bank and DP account details. A segment word is mapped to a one-letter code (E,
 * D, F). The same codes pick which offline order table updateDBifError writes an error message to.
 * Order-entry responses are matched on MultiOrdSeqNum. Each match deletes the offline row for the
 * current miSerialNo and may call ResetAfterSend once all sent orders are answered. Bank, DP and
 * optional UPI requests for msclient are sent over ORS, and the bank and DP combo boxes are filled
 * from database tables. The form fields miSerialNo, mssegment, msclient and the sent/received
 * counters are shared between these methods, so their values at call time decide which rows are
 * touched.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.FenreNor;
using EvtaNo.BNCSUI;


using static RaldeVia.MiraVex.clsVariables;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        /// <summary>
        /// Stores exchange unchanged in ChkExchange and turns the segment into a code; the
        /// comparison is case-sensitive, so "DERIVATIVE" gives "D" but "equity" falls through and
        /// is kept as "equity" after trimming.
        /// </summary>
        public void Populate_Bulk_SquareOff_OE(string exchange, string segment, string mktype)
        {
            try
            {
                ChkExchange = exchange;

                // Any value other than the three known words is trimmed and used as the code
                // itself, e.g. " X " becomes "X"; a null segment makes Trim throw, which the catch
                // below logs while ChkSegment keeps its previous value.
                if (segment == "EQUITY")
                    ChkSegment = "E";
                else if (segment == "DERIVATIVE")
                    ChkSegment = "D";
                else if (segment == "CURRENCY")
                    ChkSegment = "F";
                else
                    ChkSegment = segment.Trim();
            }
            catch (Exception ex)
            {
                // The exception is logged at L1 and swallowed, so the caller cannot tell that
                // ChkSegment was not updated.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, string.Empty, this.Name + " Populate_Bulk_SquareOff_OE", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.L1, clsConstantsEnums.EnumRespOutputColor.BLUE, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.BULK_ORDER);
            }
        }
        /// <summary>
        /// Receives an order-entry response as raw bytes; when called off the UI thread it
        /// re-invokes itself synchronously on the form's thread with the same bytes and returns, so
        /// the body below runs only on the UI thread.
        /// </summary>
        private void TC_INT_CURR_NSE_OE_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            { ORSResp d = new ORSResp(TC_INT_CURR_NSE_OE_RESP_Received); this.Invoke(d, new object[] { data }); return; }

            string sQury = string.Empty;
            try
            {
                if (this.InvokeRequired)
                { ORSResp d = new ORSResp(TC_INT_CURR_NSE_OE_RESP_Received); this.Invoke(d, new object[] { data }); return; }

                // oldORS equal to 1 selects the older response structure; in that branch no
                // received count is kept, so the reset depends only on the complete flag.
                if (clsVariables.oldORS == 1)
                {
                    InteractiveStructure.OE_RESPONSE_OLD OEResp = new InteractiveStructure.OE_RESPONSE_OLD();
                    // StructureFactory builds the structure from the received bytes, and Twiddle
                    // is applied before any header field is read.
                    OEResp = StructureFactory<InteractiveStructure.OE_RESPONSE_OLD>.GetStructure(data);
                    OEResp.Twiddle();
                    // Only a response whose header SeqNo equals MultiOrdSeqNum is acted on; any
                    // other response is ignored without logging.
                    if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == OEResp.IntRespHeader.SeqNo)
                    {
                        // gbBulkSqrOff picks the BSO_ table used in square-off mode; the row is
                        // chosen by the form's current miSerialNo, not by any value taken from the
                        // response.
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                        { sQury = "delete from cdx_orders_offline where ordo_serial_no = " + miSerialNo.ToString() + " "; }
                        else
                        { sQury = "delete from BSO_CDX_orders_offline where ordo_serial_no = " + miSerialNo.ToString() + " "; }

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sQury);

                        // Marks that a send/receive round finished, for code elsewhere that reads
                        // gbBulkOrderSendRecv.
                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        // complete is set elsewhere; clearing it right after ResetAfterSend keeps
                        // a later matching response from resetting the form a second time.
                        if (complete)
                        {
                            ResetAfterSend();
                            complete = false;
                        }

                    }
                }
                else
                {
                    InteractiveStructure.OE_RESPONSE OEResp = new InteractiveStructure.OE_RESPONSE();
                    OEResp = StructureFactory<InteractiveStructure.OE_RESPONSE>.GetStructure(data);
                    OEResp.Twiddle();
                    if (clsBALCommon.gobjclsVariable.MultiOrdSeqNum == OEResp.IntRespHeader.SeqNo)
                    {
                        if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                        { sQury = "delete from cdx_orders_offline where ordo_serial_no = " + miSerialNo.ToString() + " "; }
                        else
                        { sQury = "delete from BSO_CDX_orders_offline where ordo_serial_no = " + miSerialNo.ToString() + " "; }

                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sQury);

                        clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                        // Counts matching responses. Example: with noOfOrdersSent = 3 and complete
                        // true, the reset runs on the third match. If complete only becomes true
                        // after the last response, this check does not run again until another
                        // matching response arrives.
                        noOfOrdersReceived++;
                        if (complete && noOfOrdersReceived == noOfOrdersSent)
                        {
                            ResetAfterSend();
                            complete = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at L1 and not rethrown, so no table delete or reset happens
                // for a response that fails to parse.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, string.Empty, this.Name + " TC_INT_CURR_NSE_OE_RESP_Recieved", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.L1, clsConstantsEnums.EnumRespOutputColor.BLUE, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.BULK_ORDER);
            }
        }

        /// <summary>
        /// Sends a bank request and then a DP request for msclient by filling one request structure
        /// twice, and adds a UPI request when gbUpiPaymentMethod2 is set. The Done flags are
        /// cleared first so that response handling can set them again. Progress lines are collected
        /// in logData and written once at the end, or together with the exception.
        /// </summary>
        private void Populate_BankDp_Details_tcp()
        {
            if (this.InvokeRequired)
                { PopulateBankDpDetails tDelegate = new PopulateBankDpDetails(Populate_BankDp_Details_tcp); this.Invoke(tDelegate); return; }
            string Client = msclient.Trim();
            StringBuilder logData = new StringBuilder();
            try
            {
                logData.AppendLine("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                if (Client.Length == 0)
                { lblMsg.Text = " Client can not be blank"; }
                string exchange = string.Empty;
                string segment = string.Empty;
                InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ intOwsCliBankDpReq = new InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();
                System.Data.DataTable dtBankDpDetails = new System.Data.DataTable();

                // Cleared before anything is sent, so a flag set by an earlier client's response
                // cannot be taken as the answer for this client.
                gblnOWSCliBankDone = false;
                gblnOWSCliDPDone = false;
                
                logData.AppendLine("Starting to create data for bank.");
                // The length is taken from the marshalled size of the whole fixed structure, so
                // every request carries the same MsgLength whatever the client id.
                intOwsCliBankDpReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(intOwsCliBankDpReq);
                intOwsCliBankDpReq.IntReqHeader.InternalTransCode = -2300;
                intOwsCliBankDpReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                intOwsCliBankDpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                segment = mssegment;
                logData.AppendLine("Segment: " + segment);
                exchange = msexchang;
                logData.AppendLine("Exchange: " + exchange);
                intOwsCliBankDpReq.IntReqHeader.SeqNo = 50065;
                // Header fields are fixed-width char arrays: "NSE" becomes "NSE   " for the
                // six-character exchange and an empty segment becomes one space; PadRight never
                // shortens, so a longer value stays longer.
                intOwsCliBankDpReq.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
                intOwsCliBankDpReq.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
                // The client id is trimmed and padded to frmBulkOrderEntry_Price characters before
                // conversion.
                intOwsCliBankDpReq.ClientId = Client.Trim().PadRight(frmBulkOrderEntry_Price).ToCharArray();
                logData.AppendLine("Client Id: " + Client);
                // Twiddle runs on the structure before RawSerialize, so the bytes sent are taken
                // from the structure after that call.
                intOwsCliBankDpReq.Twiddle();
                byte[] raw = clsBALCommon.RawSerialize(intOwsCliBankDpReq);
                clsMain.gobjFrmMdi.SendDataToOrs(raw);
                logData.AppendLine("After sending data to ors for bank.");



                // The DP request works out its own exchange and segment instead of reusing
                // mssegment and msexchang directly.
                exchange = string.Empty;

                segment = string.Empty;
                logData.AppendLine("Starting to create data for dp");
                intOwsCliBankDpReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(intOwsCliBankDpReq);
                intOwsCliBankDpReq.IntReqHeader.InternalTransCode = -2303;
                intOwsCliBankDpReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                intOwsCliBankDpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // The segment is "E" only when msinstrument is exactly "EQUITY"; otherwise it
                // stays empty and goes out as a single space.
                if (msinstrument == "EQUITY")
                { segment = "E"; logData.AppendLine("Segment is equity since instrument is equity."); }
                // Exchange is "NSE" only for an exact "NSE"; any other msexchang, including an
                // empty one, is sent as "BSE".
                if ("NSE" == msexchang)
                {
                    exchange = "NSE";
                    logData.AppendLine("Exchange is NSE");
                }
                else
                {
                    exchange = "BSE";
                    logData.AppendLine("Exchage is BSE");
                }


                // A different SeqNo from the bank request (50065 vs 50066) lets the two requests
                // be told apart by their sequence number.
                intOwsCliBankDpReq.IntReqHeader.SeqNo = 50066;
                intOwsCliBankDpReq.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
                intOwsCliBankDpReq.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
                intOwsCliBankDpReq.ClientId = Client.Trim().PadRight(frmBulkOrderEntry_Price).ToCharArray();

                intOwsCliBankDpReq.Twiddle();
                raw = clsBALCommon.RawSerialize(intOwsCliBankDpReq);
                clsMain.gobjFrmMdi.SendDataToOrs(raw);
                logData.AppendLine("After sending data to ORS for DP");
                //sending upi request
                gblnOWSCliUPIDone = false;
                if(gbUpiPaymentMethod2)
                {
                    // The UPI request uses the segment and exchange worked out for the DP request,
                    // not those of the bank request.
                    clsMain.gobjFrmMdi.SendDataToOrs(clsFunctions.GetRequestForUPI(Client, segment, exchange));
                    logData.AppendLine("After sending data to ORS for UPI");
                }
                
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkOrderEntry:Populate_BankDp_Details_tcp", logData.ToString());
            }
            catch (Exception ex)
            {
                // The partial logData is logged with the exception, showing the last step reached
                // before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkOrderEntry", "Populate_BankDp_Details_tcp",
                    ex, logData.ToString(), clsConstantsEnums.EnumCriticality.L3, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.BULK_ORDER);
            }
        }

        /// <summary>
        /// Shows the settlement type, then fills cboBankName and cboDpName for msclient through
        /// Populate_BankDp_Details. If Hold is enabled, it also starts click_btn with this form as
        /// sender. Like the other entry points it re-invokes itself on the UI thread when needed.
        /// </summary>
        public void PopulateClientBankDPDetails()
        {
            if (this.InvokeRequired)
            { PopulateBankDpDetails tDelegate = new PopulateBankDpDetails(PopulateClientBankDPDetails); this.Invoke(tDelegate); return; }
            StringBuilder logData = new StringBuilder();
            try
            {
                logData.AppendLine("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                // Runs before the combos are filled; the bank and DP selection handlers in this
                // file read cboSettType.Text when they take the NRI branch.
                ShowSettlementType();
                clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, msclient);
                if (btnHold.Enabled == true)
                {
                    // This is the delegate's BeginInvoke, not the control's, so the method logs
                    // "Hold clicked." without waiting for the handler to finish.
                    click_btn.BeginInvoke(this, new EventArgs(), null, null); logData.AppendLine("Hold clicked.");
                }
                else { logData.AppendLine("Hold is not enabled."); }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkOrderEntry:PopulateClientBankDPDetails", logData.ToString());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkOrderEntry", "PopulateClientBankDPDetails",
                    ex, logData.ToString(), clsConstantsEnums.EnumCriticality.L3, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.BULK_ORDER);
            }
        }

        /// <summary>
        /// Enables or disables one container chosen by comparing bankDP with the bank, dp and
        /// spnlBankDp fields in that order. The first match wins, and a value matching none of them
        /// changes nothing.
        /// </summary>
        private void EnableDisableBankDP(bool val, string bankDP)
        {
            try
            {
                if (bank.Equals(bankDP))
                { grpBank.Enabled = val; }
                else if (dp.Equals(bankDP))
                { grpDP.Enabled = val; }
                else if (spnlBankDp.Equals(bankDP))
                { pnlBankDp.Enabled = val; }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkOrderEntry", "DisableBankDP", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.L3, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.BULK_ORDER);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Writes errormsg to the offline order row for miSerialNo. The table is picked by the
        /// Segment code (E, D or F) and by gbBulkSqrOff, and in square-off mode the D and F tables
        /// set ORDO_ERROR_CODE instead of ORDO_ERR_MSG. For any other code only a log line is
        /// written, and sQury is still empty when it reaches CommonDatabaseQuery.
        /// </summary>
        private void updateDBifError(string errormsg, string Segment)
        {
            string sQury = string.Empty;
            try
            {

                if (Segment == "E")
                {
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                    { sQury = "UPDATE EQUITY_ORDERS_OFFLINE SET ORDO_ERR_MSG = '" + EscapeSqlValue(errormsg) + "' WHERE ORDO_SERIAL_NO = " + miSerialNo.ToString(); }
                    else { sQury = "UPDATE BSO_EQUITY_ORDERS_OFFLINE SET ORDO_ERR_MSG = '" + EscapeSqlValue(errormsg) + "' WHERE ORDO_SERIAL_NO = " + miSerialNo.ToString(); }

                }
                else if (Segment == "D")
                {
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                    { sQury = "UPDATE ORDERS_OFFLINE SET ORDO_ERR_MSG = '" + EscapeSqlValue(errormsg) + "' WHERE ORDO_SERIAL_NO = " + miSerialNo.ToString(); }
                    else { sQury = "UPDATE BSO_ORDERS_OFFLINE SET ORDO_ERROR_CODE = '" + EscapeSqlValue(errormsg) + "' WHERE ORDO_SERIAL_NO = " + miSerialNo.ToString(); }

                }
                else if (Segment == "F")
                {
                    if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                    { sQury = "UPDATE CDX_ORDERS_OFFLINE SET ORDO_ERR_MSG = '" + EscapeSqlValue(errormsg) + "' WHERE ORDO_SERIAL_NO = " + miSerialNo.ToString(); }
                    else { sQury = "UPDATE BSO_CDX_ORDERS_OFFLINE SET ORDO_ERROR_CODE = '" + EscapeSqlValue(errormsg) + "' WHERE ORDO_SERIAL_NO = " + miSerialNo.ToString(); }

                }
                else
                { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkOrderEntry:updateDBifNoHold", "Invalid mssegment: " + mssegment); }

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sQury);
                errormsg = string.Empty;

                // mssegment is cleared after every update, so Populate_BankDp_Details_tcp, which
                // reads it for the bank request, needs it set again before its next call.
                mssegment = string.Empty;

            }
            catch (Exception ex)
            {
                // Failures are logged at L3 and swallowed, and mssegment is not cleared when the
                // query throws.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkOrderEntry", "updateDBifNoHold", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.L3, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.BULK_ORDER);
            }
        }

        /// <summary>
        /// On a bank name change, looks up the bank's code for segment type "C" and shows it as a
        /// tooltip. It then reloads cboBankDetails with the client's enabled accounts at that bank.
        /// Each account appears masked and keeps the real number as its value. The accounts are
        /// filtered by settlement type only when the client-type rule below holds.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string segType = string.Empty;
            string sSql = string.Empty;
            ToolTip ttVariable = new ToolTip();
            string sMaskedAccNo = string.Empty;
            short iSettlementType;
            bool bDefaultSelected = false;
            DataTable dtVariable = new DataTable();

            // The rows built below write EBD_ACC_NUM_MASKED and EBD_ACC_NUM_ACTUAL, so dtVariable
            // must have both columns after this call.
            clsBALCommon.gobjclsFunction.InitializeBankDT(ref dtVariable);
            DataRow drVariable;
            int iNoOfRows = 0;
            try
            {
                segType = "C";
                sSql = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + EscapeSqlValue(this.cboBankName.Text.Trim()) + "' and BM_SEGMENT_TYPE = '" + segType + "'";
                DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(sSql);
                // With several matching codes the tooltip ends up showing the last one read before
                // the check below stops the handler.
                if (dt.Rows.Count > 0 && dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        ttVariable.SetToolTip(cboBankName, dr["BM_BANK_CODE"].ToString());
                    }
                }
                // More than one code for the same name shows a message and returns, leaving
                // cboBankDetails with its previous data.
                if (dt.Rows.Count > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Same bank has more than one records with different bank codes.Please contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // When no bank row matched, Rows[0] throws; the catch logs it, and cboBankDetails
                // is left unchanged because its DataSource has not been cleared yet.
                string sBankCode = dt.Rows[0]["BM_BANK_CODE"].ToString();
                // The old binding is removed before rebuilding, so a bank with no enabled accounts
                // leaves the combo empty instead of showing the previous bank's accounts.
                cboBankDetails.DataSource = null;
                iNoOfRows = 0;
                DataTable isNriUser = new DataTable();

                isNriUser = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + EscapeSqlValue(msclient) + "'");

                // The client type comes from CLIENT_MASTER, and REMOTE_CLIENT_MASTER is used only
                // when the first lookup returns null or no rows.
                if (isNriUser == null || isNriUser.Rows.Count == 0)
                {
                    isNriUser = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + EscapeSqlValue(msclient) + "'");

                }

                // The settlement-filtered branch runs in two cases. One is a client whose type
                // reads "NRI" in any letter case and a user who is not OPERATOR_SPEEDEX_USER. The
                // other is an OPERATOR_SPEEDEX_USER user with gstrOWSClientType "NR". Example: an
                // operator user with an "NRI" client in CLIENT_MASTER but gstrOWSClientType "RE"
                // takes the general branch.
                if ((isNriUser != null && isNriUser.Rows.Count > 0 && "NRI".Equals(isNriUser.Rows[0][0].ToString().ToUpper()) && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) || (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {
                    // The number derived from cboSettType's text is matched against
                    // EBD_RES_STATUS, so only accounts for the chosen settlement type are listed.
                    iSettlementType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                    sSql = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC from entity_bank_details where " +
                        "EBD_BM_BANK_CODE = (select BM_BANK_CODE from bank_master where " +
                        "BM_BANK_NAME = '" + EscapeSqlValue(cboBankName.Text.Trim()) + "' and BM_SEGMENT_TYPE = '" + segType + "') AND  " +
                        "EBD_STATUS = 'E' and EBD_RES_STATUS = '" + iSettlementType.ToString() + "' " +
                        "AND EBD_EM_ENTITY_ID = '" + EscapeSqlValue(msclient.Trim()) + "'";
                    DataTable dtForBank = clsBALCommon.gobjclsFunction.ExecuteReader(sSql);
                    if (dtForBank.Rows.Count > 0 && dtForBank != null)
                    {
                        iNoOfRows = 0;
                        // Each account adds one row with its masked and actual number; rebinding
                        // inside the loop leaves the combo bound to the full table once the loop
                        // ends.
                        while (iNoOfRows < dtForBank.Rows.Count)
                        {
                            drVariable = dtVariable.NewRow();
                            drVariable["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dtForBank.Rows[iNoOfRows]["EBD_ACC_NUMBER"].ToString());
                            drVariable["EBD_ACC_NUM_ACTUAL"] = dtForBank.Rows[iNoOfRows]["EBD_ACC_NUMBER"].ToString();
                            dtVariable.Rows.Add(drVariable);
                            cboBankDetails.DataSource = dtVariable;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                            iNoOfRows++;
                        }
                        // Nothing in this handler sets bDefaultSelected, so the first account is
                        // always selected after a reload.
                        if (!bDefaultSelected)
                        { cboBankDetails.SelectedIndex = 0; }
                    }
                }
                else
                {
                    // Same account lookup without the settlement-type filter, so every enabled
                    // account of the client at this bank is listed.
                    sSql = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC " +
                        "FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + EscapeSqlValue(cboBankName.Text.Trim()) + "' AND BM_SEGMENT_TYPE = '" + segType + "') " +
                        "AND EBD_STATUS = 'E' AND EBD_EM_ENTITY_ID = '" + EscapeSqlValue(msclient.Trim()) + "'";
                    DataTable dtForBank1 = clsBALCommon.gobjclsFunction.ExecuteReader(sSql);
                    if (dtForBank1.Rows.Count > 0 && dtForBank1 != null)
                    {
                        iNoOfRows = 0;
                        while (iNoOfRows < dtForBank1.Rows.Count)
                        {
                            drVariable = dtVariable.NewRow();
                            drVariable["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dtForBank1.Rows[iNoOfRows]["EBD_ACC_NUMBER"].ToString());
                            drVariable["EBD_ACC_NUM_ACTUAL"] = dtForBank1.Rows[iNoOfRows]["EBD_ACC_NUMBER"].ToString();
                            dtVariable.Rows.Add(drVariable);
                            cboBankDetails.DataSource = dtVariable;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                            iNoOfRows++;
                        }
                        if (!bDefaultSelected)
                        { cboBankDetails.SelectedIndex = 0; }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkOrderEntry", "cboBankName_SelectedIndexChanged", ex, "",
                    clsConstantsEnums.EnumCriticality.L1, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.BULK_ORDER);
            }
        }
        /// <summary>
        /// On a DP name change, looks up the DP code for segment type "C" and shows it in a
        /// tooltip. It then refills cboDpDetails with the client's enabled DP account numbers,
        /// using the same client-type rule as the bank handler. Unlike the bank handler it adds
        /// plain strings to Items and selects the account flagged as default.
        /// </summary>
        private void cboDpName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string segType = string.Empty;
            string sSql = string.Empty;
            ToolTip ttVariable = new ToolTip();
            short iSettlementType;
            bool bDefaultSelected = false;
            try
            {
                segType = "C";
                sSql = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + EscapeSqlValue(this.cboDpName.Text.Trim()) + "' and DM_SEGMENT_TYPE = '" + segType + "'";
                DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(sSql);
                if (dt.Rows.Count > 0 && dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        ttVariable.SetToolTip(cboDpName, "DP Id:" + dr["DM_DP_CODE"].ToString());
                    }
                }
                // More than one DP code for the name shows the message and returns, so
                // cboDpDetails keeps its previous items.
                if (dt.Rows.Count > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Same bank has more than one records with different bank codes.Please contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Items are cleared before the lookups, so when no DP row or account matches, the
                // list ends up empty; dt.Rows[0] is never read here, so zero codes do not throw.
                cboDpDetails.Items.Clear();

                DataTable isNriUser = new DataTable();

                isNriUser = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + EscapeSqlValue(msclient) + "'");

                if (isNriUser == null || isNriUser.Rows.Count == 0)
                {
                    isNriUser = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + EscapeSqlValue(msclient) + "'");

                }
                if ((isNriUser != null && isNriUser.Rows.Count > 0 && "NRI".Equals(isNriUser.Rows[0][0].ToString().ToUpper())
                && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    ||
                    (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                )
                {
                    // As in the bank handler, the settlement type filters EDD_RES_STATUS only in
                    // this branch.
                    iSettlementType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                    sSql = "SELECT EDD_AC_NO, EDD_DEFAULT_AC from entity_DP_details where EDD_DP_CODE = (select DM_DP_CODE from dp_master where DM_DP_NAME = '" + EscapeSqlValue(cboDpName.Text.Trim()) + "') " +
                        "AND  EDD_AC_STATUS = 'E' and EDD_RES_STATUS = '" + iSettlementType.ToString() + "' AND EDD_EM_ENTITY_ID = '" + EscapeSqlValue(msclient.Trim()) + "'";
                    DataTable dtForDP = clsBALCommon.gobjclsFunction.ExecuteReader(sSql);
                    if (dtForDP.Rows.Count > 0 && dtForDP != null)
                    {
                        foreach (DataRow dr in dtForDP.Rows)
                        {
                            // The Contains check keeps an account number that comes back in
                            // several rows from being listed twice.
                            if (!cboDpDetails.Items.Contains(dr["EDD_AC_NO"].ToString()))
                            {
                                cboDpDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                            }
                            // A row flagged "Y" sets the visible text; if several rows are
                            // flagged, the last one read wins. Example: rows A (N) then B (Y)
                            // leave B shown.
                            if (dr["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                cboDpDetails.Text = dr["EDD_AC_NO"].ToString();
                                bDefaultSelected = true;
                            }
                        }
                        // Without any "Y" row the first listed account is selected; this line is
                        // reached only when at least one account was added.
                        if (!bDefaultSelected)
                        { cboDpDetails.SelectedIndex = 0; }
                    }
                }
                else
                {
                    // General branch: the same lookup without the settlement-type filter.
                    sSql = "SELECT EDD_AC_NO, EDD_DEFAULT_AC " +
                     "FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + EscapeSqlValue(cboDpName.Text.Trim()) + "') " +
                     "AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = '" + EscapeSqlValue(msclient.Trim()) + "'";
                    DataTable dtForDP1 = clsBALCommon.gobjclsFunction.ExecuteReader(sSql);
                    if (dtForDP1.Rows.Count > 0 && dtForDP1 != null)
                    {
                        foreach (DataRow dr in dtForDP1.Rows)
                        {
                            if (!cboDpDetails.Items.Contains(dr["EDD_AC_NO"].ToString()))
                            {
                                cboDpDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                            }
                            if (dr["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                cboDpDetails.Text = dr["EDD_AC_NO"].ToString();
                                bDefaultSelected = true;
                            }
                        }
                        if (!bDefaultSelected)
                        { cboDpDetails.SelectedIndex = 0; }
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup or binding errors are logged at L1 and swallowed, leaving cboDpDetails in
                // whatever state it had reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkOrderEntry", "cboDpName_SelectedIndexChanged", ex, "",
                    clsConstantsEnums.EnumCriticality.L1, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.BULK_ORDER);
            }
        }
    }
}
