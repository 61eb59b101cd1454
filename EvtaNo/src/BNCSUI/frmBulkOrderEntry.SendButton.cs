/*
 * Sends the ticked rows of the bulk order grid to the exchange one at a time when the Send button
 * is clicked. Each ticked row's serial number looks up a stored order in an offline table. The
 * table is chosen by the row's instrument, the segment combo and the square-off mode. The stored
 * fields, re-derived for the target exchange in portfolio view, go to one of the main window's
 * equity, derivative, currency or spread send methods. Sends are serialised through the shared
 * gbBulkOrderSendRecv flag, which is cleared before each send and must be set true again elsewhere
 * before the next row goes out, while isHoldSuccess makes the loop step back and resend a row
 * after an automatic hold.
 */
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        //---Function to Send Bulk Order To Exchange---

        private void btnSend_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Every value the send calls need is held in a method-level local, so a value set
            // while handling one row stays in place for the next row unless that row overwrites
            // it. For example, lstrBseNoticeNo is assigned only for the AU book type or inside the
            // portfolio block.
            string lstrExchange = string.Empty;
            string lstrSecurityID = string.Empty;
            string lstrBuySell = string.Empty;
            // Order type, assigned only on the non-equity path from the LegType or OrdType column.
            // The equity path therefore sends whatever an earlier row left here, or an empty
            // string when no non-equity row has been read yet in this click.
            string lstrOrderType = string.Empty;
            // Holds the quantity from the grid, copied to msqty for other handlers on the form.
            // The quantity actually sent is llngQty, read from the stored order's
            // ORDO_QTY_ORIGINAL.
            long llngDQty = 0;
            // Price sent with every order, taken from the stored order's ORDO_ORDER_PRICE. The
            // grid price text goes into lstrPrice instead and is only compared with "MKT".
            double ldProcOrderPrice = 0;
            string lstrClientID = string.Empty;
            string lstrSettor = string.Empty;
            // Serial number from the SRNO column. It is the key every offline-table query uses,
            // and it is copied to miSerialNo and, once a stored order is found, to
            // M_LAST_BULK_ORDER_SENT.
            int lintSerial = 0;
            // Declared outside the loop because the hold retry inside the loop body steps it back
            // by one.
            int lintRow = 0;
            int lintCounter = 0;
            string lstrInstrument = string.Empty;
            string sqlQuery = string.Empty;
            // Single-letter segment code passed to GetMktStatus. It is E for equity instruments
            // and otherwise D, F or G, taken from the segment combo or from the instrument's
            // GetSegment code.
            string lstrSegmentFlag = string.Empty;
            string lstrSymbol = string.Empty;
            string lstrStrikePrice = string.Empty;
            string lstrExpiryDate = string.Empty;
            string lstrOptionType = string.Empty;

            // Holds the stored order for the current row. Only its first row is read, so any
            // further rows with the same serial are not used.
            DataTable dttable;
            // Settlement type number from ORDO_Settlement_Type. It is passed to every single-leg
            // send call but not to the spread call, and it keeps the previous row's value when
            // that column test fails.
            int iSettType = 0;
            // It is reset to 0 for each row and passed unchanged as the first argument of every
            // send call.
            double lAuctionNo = 0;
            string lstrEntityID = string.Empty;
            string lstrUserID = string.Empty;
            string lstrUserType = string.Empty;
            string lstrMktType = string.Empty;
            string lstrBookType = string.Empty;
            string lstrMktStatus = string.Empty;
            // Pro/client flag from ORDO_PRO_CLIENT. It can be rewritten to CLI for NSE non-spread
            // orders, and in portfolio view it decides whether the client master is searched for a
            // custodian.
            string lstrProCliFlag = string.Empty;
            // Original quantity of the stored order. The spread calls get it twice, once for each
            // leg.
            long llngQty = 0;
            long llngMinFillQty = 0;
            long llngDiscQty = 0;
            double llngTrigPrice = 0.0;

            string lstrOrdGTD = string.Empty;
            long llngGTD = 0;
            // Numeric client code sent with single-leg orders. It takes ordo_auction_no only in
            // portfolio view for an AU book order going to a non-BSE exchange, and every other
            // assignment sets it to 0.
            long lclstrClientCode = 0;
            string lstrBseNoticeNo = string.Empty;
            string lstrBseDelvFlg = string.Empty;
            string lstrCounterBrokerCode = string.Empty;
            string lstrMarketFlag = string.Empty;
            // Market protection passed to SendOrderEquity. It is non-zero only for BSE rows whose
            // grid price text is "MKT" and whose instrument is EQUITY.
            int intMarketProtection = 0;
            // Passed only to UpdateEquOrdOfflineBtnSend. It is set inside the portfolio block, and
            // no send call takes it.
            int intDisclosedQty = 0;
            int lintAONFlg = 0;
            int lintIOCFlg = 0;
            int lintGTCFlg = 0;
            int lintDAYFlg = 0;
            int iAMOTTFlg = 0;
            // Never assigned in this method, so every send call receives an empty string in this
            // position.
            string lstrReserved = string.Empty;
            string lstrAccCode = string.Empty;
            string lstrRemarks = string.Empty;
            string lstrPrice = string.Empty;
            string lstrProductID = string.Empty;
            string lstrSeries = string.Empty;
            // Carry-forward or CCL flag. Besides the assignments, it reaches only the offline-row
            // update in the portfolio block, and the equity send call does not take it.
            string lstrCclFlg = string.Empty;
            // Internal transcode for the send call. Each segment branch sets it, and the BSP and
            // SSP branches replace it with the matching spread transcode.
            RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode iSettType2;
            // Cleared at the start of each row and set true at the end of the portfolio custodian
            // lookup. The checks on it within a row come before that point.
            bool _Is_BSE_Settlor_flag = false;
            // Stays 0.0 and is passed to the single-leg send calls in the timestamp position.
            double llngTimeStamp = 0.0;

            string lstrOpenClose = string.Empty;
            string lstrCoverUncover = string.Empty;
            // Security ID of the second leg. It is read from ORDO_SEM_SMST_SECURITY_ID_Leg2 only
            // for BSP and SSP spread orders.
            string lintSecurityId2 = string.Empty;
            string lstrUserType2 = string.Empty;
            string lstrBuySellInd2 = string.Empty;
            string lstrBuySellInd = string.Empty;
            int lintTimeStpFlg = 0;
            string lstrOrderType2 = string.Empty;
            // Passed only to SendOrderEquity on the EQUITY segment path. The equity call on the
            // ALL path passes 0 in that position.
            double dMKProtPercentage = 0.0;
            // Collects one log line per step so that the whole click, including each pass's row
            // index and any hold decisions, ends up in a single text.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Reset before the batch starts; the loop later sets it to the number of non-empty
            // rows and adds one for every row that is retried after a hold.
            noOfOrdersSent = 0;
            // Anything thrown inside ends the batch at that point. This includes the
            // NullReferenceException raised when ToString is called on a grid cell whose value is
            // null, and control then goes to the catch block.
            try
            {
                // The log is built up in this StringBuilder and written once at the end, or in the
                // catch block, so each click gives one entry that covers every row.
                sb.AppendLine("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));

                // Both buttons stay disabled while orders go out, so a second click or closing the
                // form cannot start another send. Every early return below turns them back on
                // first.
                btnSend.Enabled = false;
                btnClose.Enabled = false;

                // The whole send runs only while this flag is false. When it is true, execution
                // skips straight to re-enabling the buttons and writing the log, and nothing is
                // sent.
                if (clsBALCommon.gobjclsVariable.gbofflineordinstructshow == false)
                {
                    // This question is shown on every click while the flag is false, before the
                    // grid is checked for ticked rows, so an empty sheet still shows it first.
                    var result = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("If any Fund/Security shortfall occurs for any order, hold will be marked automatically. \n Do you want to continue?", MessageBoxIcon.Question);
                    // Only a reply of 1 continues. Any other reply re-enables the buttons, writes
                    // the log and leaves without sending anything.
                    if (result == 1)
                    {
                        sb.AppendLine("Yes selected for sending automatic hold.");
                    }
                    else
                    {
                        sb.AppendLine("No selected for sending automatic hold.");
                        btnSend.Enabled = true;
                        btnClose.Enabled = true;
                        // This early exit writes the log itself because it returns before the
                        // LogInformation call at the end of the try block.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INFO, "frmBulkOrderEntry:btnSend_Click", sb.ToString());
                        return;
                    }
                    // This is set to true before the first row so that the wait loop below does
                    // not block on row 0. It is set back to false just before each order is sent,
                    // and the loop then waits until it turns true again.
                    clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = true;
                    //---Set variable to 'Pending Acknowledgement'---

                    prgBrOrderSent.Value = 0;
                    // The same flag is used twice: first to tell whether any row at all is ticked,
                    // then again inside the send loop for each row.
                    bool lfoundFlag = false;

                    //---If Bulk Orders are present---

                    if (fpsBulkOrder_Sheet1.NonEmptyRowCount > 0)
                    {

                        // The scan stops at the first row whose column 0 is true. If no row is
                        // ticked, lfoundFlag ends as false.
                        for (int lintIndex = 0; lintIndex < fpsBulkOrder_Sheet1.NonEmptyRowCount; lintIndex++)
                        {
                            // Convert.ToBoolean treats a null cell value as false, so unset check
                            // boxes count as not selected.
                            if (!System.Convert.ToBoolean(fpsBulkOrder_Sheet1.Cells[lintIndex, 0].Value))
                            {
                                // Setting false on unticked rows is what leaves the flag false
                                // when the scan reaches the end without finding a ticked row.
                                lfoundFlag = false;
                            }
                            else
                            {
                                // A ticked cell holds true, its ToString gives "True", and
                                // bool.TryParse accepts that text, so the scan breaks with
                                // lfoundFlag true.
                                bool.TryParse(fpsBulkOrder_Sheet1.Cells[lintIndex, 0].Value.ToString(), out lfoundFlag);
                                break;
                            }
                        }

                        //---If Selection is not done---

                        if (!lfoundFlag)
                        {
                            // The message label is set only for this case. The empty-sheet exit
                            // below leaves the label as it was.
                            lblMsg.Text = string.Empty;
                            lblMsg.Text = "Select orders to send";
                            btnSend.Enabled = true;
                            btnClose.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        // When the sheet has no non-empty rows, nothing is sent and no message is
                        // shown.
                        btnSend.Enabled = true;
                        btnClose.Enabled = true;
                        return;
                    }

                    // complete stays false for the whole loop and becomes true only after every
                    // row has been handled.
                    complete = false;

                    // viewPortfolioOrders is a shared flag. The reverse-portfolio step after the
                    // loop can set it true, and that changes how the next click behaves.
                    if (clsBALCommon.gobjclsVariable.viewPortfolioOrders)
                    {
                        // In portfolio view, sending to an exchange other than the one shown needs
                        // confirmation. A reply of 2 stops the send.
                        if (cboExchange.Text != cboExchSend.Text)
                        {
                            // Nothing has been sent yet when this exit is taken, so
                            // gbBulkOrderSendRecv is left true and complete is left false.
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(" Orders will be Send on Different Exchange..\r\n Do you want to continue? ", MessageBoxIcon.Question) == 2)
                            {
                                btnSend.Enabled = true;
                                btnClose.Enabled = true;
                                return;
                            }
                        }
                    }
                    //---Create offline tables---
                    clsBALCommon.gobjclsFunction.CreateCSV("equity_orders_offline", 0);
                    // The offline tables are created here, before any row is read. Each row's
                    // stored order is looked up in these tables further down.
                    clsBALCommon.gobjclsFunction.CreateCSV("orders_offline", 0);
                    clsBALCommon.gobjclsFunction.CreateCSV("cdx_orders_offline", 0);
                    clsBALCommon.gobjclsFunction.CreateCSV("cmd_orders_offline", 0);
                    // This starts the count at the number of non-empty rows. Each hold retry adds
                    // one more.
                    noOfOrdersSent = fpsBulkOrder_Sheet1.NonEmptyRowCount;

                    // The bound is <=, so the loop makes one extra pass with lintRow equal to
                    // NonEmptyRowCount. That pass waits for the acknowledgement of the last order
                    // sent and checks whether a hold needs a retry, but it sends nothing itself.
                    for (lintRow = 0; lintRow <= fpsBulkOrder_Sheet1.NonEmptyRowCount; lintRow++)
                    {
                        // Visibility, Maximum and the in-progress flag are re-applied on every
                        // pass. gbBulkOrderEntryInProgress is set true here and is not cleared
                        // anywhere in this method.
                        prgBrOrderSent.Visible = true;
                        prgBrOrderSent.Enabled = true;
                        // Maximum equals the row count while Value later takes lintRow, so the bar
                        // fills only on the extra pass at the end.
                        prgBrOrderSent.Maximum = fpsBulkOrder_Sheet1.NonEmptyRowCount;
                        clsBALCommon.gobjclsVariable.gbBulkOrderEntryInProgress = true;
                        sb.AppendLine("lintRow: " + lintRow.ToString());
                        // This blocks the batch while still pumping Windows messages, until
                        // gbBulkOrderSendRecv turns true. That flag is set to false just before
                        // each send, so the next row waits here until the acknowledgement for the
                        // previous row has arrived.
                        do
                        {
                            // If gbBulkOrderSendRecv is never set true, this loop does not end and
                            // the form stays in this state with both buttons disabled. Other
                            // UI-thread handlers keep running while it waits.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        while (clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv == false);
                        sb.AppendLine("After while gbBulkOrderSendRecv");


                        // When a hold succeeds, lintRow-- combined with the loop's ++ gives the
                        // same row index on the next pass, so the row whose order hit the hold is
                        // sent again. The flag is cleared first so that the retry happens only
                        // once per hold.
                        if (isHoldSuccess == true)
                        {
                            sb.AppendLine("hold is success for lintRow: " + lintRow.ToString());
                            // The row index logged here is the one from before the step back. The
                            // row that is handled again is one less than the number shown.
                            clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.INFO, "frmBulkOrderEntry:btnSend_Click", "Reducing the loop by 1. Order sending for: " + lintRow.ToString() + " ");
                            isHoldSuccess = false;
                            // Example: a hold seen on the pass with lintRow 3 makes it 2. Row 2 is
                            // handled again further down on this same pass, and the loop's ++
                            // brings the next pass back to 3. On the extra pass, lintRow equal to
                            // the row count drops to the last row, which is resent, and the loop
                            // then makes one more extra pass.
                            lintRow--;
                            // Counts every send attempt including retries. For example, 5
                            // non-empty rows with one hold give 6.
                            noOfOrdersSent++;
                            sb.AppendLine("lintRow: " + lintRow.ToString());
                            // A hold and its order can carry different settlement types. The user
                            // chooses whether to resend with the hold's type or to skip the order.
                            if (mssettlementtype.Equals(mssettlementtypeafterhold))
                            {
                                sb.AppendLine("Same settlement type for Hold and Order");
                            }
                            else
                            {

                                sb.AppendLine("Settlement type mismatch. Hold: " + mssettlementtypeafterhold + " Order: " + mssettlementtype);
                                // MessageBox.Show is used directly here, owned by this form, and
                                // only a Yes result takes the hold's settlement type.
                                if (DialogResult.Yes.Equals(MessageBox.Show(this, "Settlement type for Hold(" + mssettlementtypeafterhold + ") and Order(" + mssettlementtype + ") are different." + Environment.NewLine + "Do you want to continue with Hold(" + mssettlementtypeafterhold + ") settlement type?",
                                  "Bulk Order Entry: Settlement Type confirmation", MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Information)))
                                {
                                    sb.AppendLine("Hold settlement type selected");
                                    mssettlementtype = mssettlementtypeafterhold;
                                }
                                else
                                {
                                    // msclient still names the client of the row being skipped.
                                    // Example: with the hold seen at lintRow 3, continue skips the
                                    // rest of this pass and the next pass runs with lintRow 3, so
                                    // row 2 is not handled again. The progress bar is not updated
                                    // on the skipped pass.
                                    sb.AppendLine("Order not sent for client id: " + msclient);
                                    // continue goes to the next pass. Because lintRow was already
                                    // decremented, the loop's ++ lands on the same row again, and
                                    // that row is then re-read and sent on that pass with its own
                                    // settlement type.
                                    continue;
                                }
                            }

                        }
                        // This is the extra pass at the end: it only writes the log and sends
                        // nothing.
                        if (lintRow == this.fpsBulkOrder_Sheet1.NonEmptyRowCount)
                        {
                            sb.Append(Environment.NewLine + " In the +1 line, should not send. ");
                            // The log built so far is written here and again after the loop, so
                            // the final entry repeats every line written up to this point.
                            clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.INFO, "frmBulkOrderEntry:btnSend_Click", sb.ToString());
                        }
                        else
                        {
                            // The settlement, bank and DP controls are cleared and hidden before
                            // each row is handled, so nothing shown for one row carries over to
                            // the next.
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                            cboSettType.Enabled = false;
                            cboSettType.Items.Clear();

                            cboBankName.Items.Clear();
                            cboBankDetails.DataSource = null;
                            cboDpName.Items.Clear();
                            cboDpDetails.Items.Clear();

                            EnableDisableBankDP(false, bank);
                            EnableDisableBankDP(false, dp);
                            EnableDisableBankDP(false, spnlBankDp);

                            //Get all values of row from selection---
                            lfoundFlag = false;
                            // Rows whose column 0 is null or not true are skipped. No order goes
                            // out for them and the progress bar still moves on.
                            if (fpsBulkOrder_Sheet1.Cells[lintRow, 0].Value != null)
                            {
                                // A value that is not a boolean text fails TryParse, which sets
                                // lfoundFlag to false, so that row is skipped.
                                bool.TryParse(fpsBulkOrder_Sheet1.Cells[lintRow, 0].Value.ToString(), out lfoundFlag);
                            }
                            if (lfoundFlag)
                            {
                                // The values read from the grid are copied into form fields. The
                                // hold and acknowledgement handling elsewhere uses those fields,
                                // for example msclient in the log and mssettlementtype in the hold
                                // comparison.
                                lstrExchange = fpsBulkOrder_Sheet1.Cells[lintRow, 1].Value.ToString();
                                msexchang = lstrExchange;

                                // The grid side is replaced by the stored ORDO_BUY_SELL_IND once a
                                // stored order is found, while msbuysell keeps the grid value.
                                lstrBuySell = fpsBulkOrder_Sheet1.Cells[lintRow, 2].Value.ToString();
                                msbuysell = lstrBuySell;

                                // These columns are addressed through frmBulkOrderEntry_
                                // constants, while exchange, side, instrument, symbol, expiry,
                                // strike and option type use the fixed indices 1, 2 and 5 to 9.
                                lstrSecurityID = fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_SecurityID].Value.ToString();
                                mssecid = lstrSecurityID;

                                llngDQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_OrderQty].Value.ToString());
                                msqty = llngDQty.ToString();

                                // Kept as text because it is compared with "MKT" for BSE market
                                // protection. The numeric price that is sent comes from the stored
                                // order.
                                lstrPrice = fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Price].Value.ToString();
                                msprice = lstrPrice;

                                // The grid's client ID is what every send call and the custodian
                                // lookup use. No client column is read from the stored order.
                                lstrClientID = fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_ClientID].Value.ToString();
                                msclient = lstrClientID;

                                // The flag is cleared for each row, so every row takes its settler
                                // from the grid and the stored order before any custodian lookup
                                // below.
                                _Is_BSE_Settlor_flag = false;
                                if (_Is_BSE_Settlor_flag == false)
                                {
                                    lstrSettor = fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Settler].Value.ToString();
                                }
                                // mssettler keeps the grid value, while lstrSettor is replaced
                                // below by ORDO_SETTLER and, in portfolio view, possibly by a
                                // custodian.
                                mssettler = lstrSettor;

                                lintSerial = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_SRNO].Value.ToString());
                                miSerialNo = lintSerial;

                                // The exact text "EQUITY" picks the equity path. Any other text,
                                // including a different letter case, goes to the non-equity path.
                                lstrInstrument = fpsBulkOrder_Sheet1.Cells[lintRow, 5].Value.ToString();
                                msinstrument = lstrInstrument;

                                msproduct = fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Product].Value.ToString().Trim();
                                // The product cell value "GTDt" is treated as CASH.
                                if ("GTDt".Equals(msproduct))
                                {
                                    msproduct = "CASH";
                                }

                                // These trimmed grid values are kept on the form. The pro/client
                                // flag actually sent is ORDO_PRO_CLIENT from the stored order.
                                msprocli = fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Pro_Client].Value.ToString().Trim();
                                mssettlementtype = fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_Settlement_Type].Value.ToString().Trim();

                                // The stored order is read from a different offline table
                                // depending on the mode. When gbBulkSqrOff is set, it is read from
                                // the BSO_ tables.
                                if (lstrInstrument == "EQUITY")
                                {
                                    sqlQuery = string.Empty;
                                    if (clsBALCommon.gobjclsVariable.gbBulkSqrOff == false)
                                    {
                                        // The same equity query builder serves both modes and
                                        // differs only in the table name passed with the serial.
                                        sqlQuery = mobjorder.SelectQueryEquBulkOrdEntry("equity_orders_offline", lintSerial);
                                    }
                                    else
                                    {
                                        sqlQuery = mobjorder.SelectQueryEquBulkOrdEntry("BSO_equity_orders_offline", lintSerial);
                                    }

                                    // E is set only here. The non-equity branch sets one of D, F
                                    // or G on every path.
                                    lstrSegmentFlag = "E";
                                }
                                else if (lstrInstrument != "EQUITY")
                                {
                                    // Symbol, expiry, strike and option type are taken only for
                                    // non-equity rows and are stored in the form fields.
                                    lstrSymbol = fpsBulkOrder_Sheet1.Cells[lintRow, 6].Value.ToString();
                                    mssymbol = lstrSymbol;

                                    lstrInstrument = fpsBulkOrder_Sheet1.Cells[lintRow, 5].Value.ToString();
                                    msinstrument = lstrInstrument;

                                    lintSerial = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_SRNO].Value.ToString());
                                    miSerialNo = lintSerial;

                                    // Expiry, strike and option type only fill form fields. None
                                    // of the send calls below takes them.
                                    lstrExpiryDate = fpsBulkOrder_Sheet1.Cells[lintRow, 7].Value.ToString();
                                    msExpDate = lstrExpiryDate;
                                    lstrStrikePrice = fpsBulkOrder_Sheet1.Cells[lintRow, 8].Value.ToString();
                                    msStrPrice = lstrStrikePrice;
                                    lstrOptionType = fpsBulkOrder_Sheet1.Cells[lintRow, 9].Value.ToString();
                                    msopttype = lstrOptionType;

                                    // Bulk square-off takes the order type from the OrdType
                                    // column. Otherwise it comes from the LegType column.
                                    if (clsBALCommon.gobjclsVariable.gbBulkSqrOff == false)
                                    {
                                        // The value read here is what the segment branches compare
                                        // with BSP and SSP to choose a spread send.
                                        lstrOrderType = fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_LegType].Value.ToString();
                                    }
                                    else
                                    {
                                        lstrOrderType = fpsBulkOrder_Sheet1.Cells[lintRow, frmBulkOrderEntry_OrdType].Value.ToString();
                                    }
                                    sqlQuery = string.Empty;

                                    // The segment combo selects the table. When the combo is
                                    // "ALL", the instrument's segment code decides: F means the
                                    // cdx table, G means the cmd table, and anything else goes to
                                    // the derivative table.
                                    if (clsBALCommon.gobjclsVariable.gbBulkSqrOff == false)
                                    {
                                        if (cboSegment.Text == "DERIVATIVE")
                                        {
                                            sqlQuery = mobjorder.SelectQueryDrvBulkOrdEntry("orders_offline", lintSerial);
                                        }
                                        else if (cboSegment.Text == "CURRENCY")
                                        {
                                            sqlQuery = mobjorder.SelectQueryCdxBulkOrdEntry("cdx_orders_offline", lintSerial);
                                        }
                                        else if (cboSegment.Text == "COMMODITY")
                                        {
                                            sqlQuery = mobjorder.SelectQueryCdxBulkOrdEntry("cmd_orders_offline", lintSerial);
                                        }
                                        else if ((cboSegment.Text == "ALL") &&
                                            (clsBALCommon.gobjclsVariable.GetSegment[msinstrument.ToUpper()] == "F"))
                                        {
                                            sqlQuery = mobjorder.SelectQueryCdxBulkOrdEntry("cdx_orders_offline", lintSerial);
                                        }
                                        else if ((cboSegment.Text == "ALL") &&
                                            (clsBALCommon.gobjclsVariable.GetSegment[msinstrument.ToUpper()] == "G"))
                                        {
                                            sqlQuery = mobjorder.SelectQueryCdxBulkOrdEntry("cmd_orders_offline", lintSerial);
                                        }
                                        else
                                        {
                                            // Any other combo text, including EQUITY with a
                                            // non-equity row, reads orders_offline.
                                            sqlQuery = mobjorder.SelectQueryDrvBulkOrdEntry("orders_offline", lintSerial);
                                        }
                                    }

                                    else
                                    {
                                        if (cboSegment.Text == "DERIVATIVE")
                                        {
                                            // In square-off mode the FromNetPosition builders are
                                            // used with the BSO_ tables, following the same
                                            // segment mapping as normal mode.
                                            sqlQuery = mobjorder.SelectQueryDrvBulkOrdEntryFromNetPosition("BSO_orders_offline", lintSerial);
                                        }
                                        else if (cboSegment.Text == "CURRENCY")
                                        {
                                            sqlQuery = mobjorder.SelectQueryCdxBulkOrdEntryFromNetPosition("BSO_cdx_orders_offline", lintSerial);
                                        }
                                        else if (cboSegment.Text == "COMMODITY")
                                        {
                                            sqlQuery = mobjorder.SelectQueryCdxBulkOrdEntryFromNetPosition("BSO_cmd_orders_offline", lintSerial);
                                        }
                                        else if ((cboSegment.Text == "ALL") &&
                                            (clsBALCommon.gobjclsVariable.GetSegment[msinstrument.ToUpper()] == "F"))
                                        {
                                            sqlQuery = mobjorder.SelectQueryCdxBulkOrdEntryFromNetPosition("BSO_cdx_orders_offline", lintSerial);
                                        }
                                        else if ((cboSegment.Text == "ALL") &&
                                            (clsBALCommon.gobjclsVariable.GetSegment[msinstrument.ToUpper()] == "G"))
                                        {
                                            sqlQuery = mobjorder.SelectQueryCdxBulkOrdEntryFromNetPosition("BSO_cmd_orders_offline", lintSerial);
                                        }
                                        else
                                        {
                                            sqlQuery = mobjorder.SelectQueryDrvBulkOrdEntryFromNetPosition("BSO_orders_offline", lintSerial);
                                        }
                                    }

                                    // The segment flag follows the same mapping as the table
                                    // choice above. It is passed to GetMktStatus.
                                    if (cboSegment.Text == "DERIVATIVE")
                                    {
                                        lstrSegmentFlag = "D";
                                    }
                                    else if (cboSegment.Text == "CURRENCY")
                                    {
                                        lstrSegmentFlag = "F";
                                    }
                                    else if (cboSegment.Text == "COMMODITY")
                                    {
                                        lstrSegmentFlag = "G";
                                    }
                                    else if ((cboSegment.Text == "ALL") &&
                                        (clsBALCommon.gobjclsVariable.GetSegment[msinstrument.ToUpper()] == "F"))
                                    {
                                        lstrSegmentFlag = "F";
                                    }
                                    else if ((cboSegment.Text == "ALL") &&
                                        (clsBALCommon.gobjclsVariable.GetSegment[msinstrument.ToUpper()] == "G"))
                                    {
                                        lstrSegmentFlag = "G";
                                    }
                                    else
                                    {
                                        lstrSegmentFlag = "D";
                                    }
                                }

                                // The query built above runs here. A serial that matches nothing
                                // gives an empty table, so the row is passed over.
                                dttable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlQuery);
                                // A null result skips this row only. An empty table sends nothing
                                // for the row either.
                                if (dttable == null)
                                {
                                    // continue also skips the progress bar update at the bottom of
                                    // the loop. gbBulkOrderSendRecv stays true, so the next pass
                                    // does not wait.
                                    continue;
                                }
                                // For an empty table control drops to the progress update with the
                                // flag still true, so the next row follows at once.
                                if (dttable.Rows.Count > 0)
                                {
                                    // This records the serial of the last row that found a stored
                                    // order. It is set before the send is made.
                                    M_LAST_BULK_ORDER_SENT = lintSerial;
                                    // The checks against null here and below do not catch DBNull.
                                    // DBNull.ToString() gives an empty string, and that empty
                                    // string is what the conversions receive.
                                    if (dttable.Rows[0]["ORDO_Settlement_Type"] != null)
                                    {
                                        iSettType = clsBALCommon.gobjclsFunction.ConvertToInt(dttable.Rows[0]["ORDO_Settlement_Type"].ToString());
                                    }

                                    lAuctionNo = 0;
                                    // Entity, login ID and user type come from the shared session
                                    // objects, not from the row or the stored order.
                                    lstrEntityID = clsVariables.gstrEntityID;

                                    lstrUserID = clsBALCommon.gobjclsVariable.LoginID;
                                    lstrUserType = clsBALCommon.gobjclsLogin.UserType.ToString();
                                    // From here the stored order's side, exchange and security ID
                                    // replace the values read from the grid.
                                    lstrBuySell = dttable.Rows[0]["ORDO_BUY_SELL_IND"].ToString();

                                    // In portfolio view this exchange can be replaced again by
                                    // cboExchSend's text before the send.
                                    lstrExchange = dttable.Rows[0]["ORDO_EXCH_ID"].ToString();

                                    lstrMktType = dttable.Rows[0]["ORDO_BTM_EMM_MKT_TYPE"].ToString();
                                    lstrBookType = dttable.Rows[0]["ORDO_BTM_BOOK_TYPE"].ToString();
                                    // The stored exchange, the segment flag set above and the
                                    // stored market type decide the status. The result is also
                                    // passed to every send call.
                                    lstrMktStatus = clsBALCommon.gobjclsFunction.GetMktStatus(lstrExchange, lstrSegmentFlag, lstrMktType); //---Calculating Mkt Status---

                                    // A pre-open-ended session stops the whole batch, not just
                                    // this row. Rows that were already sent stay sent.
                                    if (lstrMktStatus == "PRE-OPEN ENDED")
                                    {
                                        lblMsg.Text = "Order not allowed in session PRE-OPEN ENDED";
                                        btnSend.Enabled = true;
                                        btnClose.Enabled = true;
                                        // This exit writes no log, and gbBulkOrderSendRecv is left
                                        // true because it has not yet been cleared for this row.
                                        // complete stays false.
                                        return;
                                    }

                                    lstrSecurityID = dttable.Rows[0]["ORDO_SEM_SMST_SECURITY_ID"].ToString();
                                    lstrProCliFlag = dttable.Rows[0]["ORDO_PRO_CLIENT"].ToString();

                                    // The original, minimum fill and disclosed quantities and the
                                    // trigger price all come from the stored order and not from
                                    // the grid.
                                    llngQty = clsBALCommon.gobjclsFunction.ConvertToLong(dttable.Rows[0]["ORDO_QTY_ORIGINAL"].ToString());
                                    llngMinFillQty = clsBALCommon.gobjclsFunction.ConvertToLong(dttable.Rows[0]["ORDO_MIN_FILL_QTY"].ToString());
                                    llngDiscQty = clsBALCommon.gobjclsFunction.ConvertToLong(dttable.Rows[0]["ORDO_QTY_DISC"].ToString());
                                    llngTrigPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dttable.Rows[0]["ORDO_TRIGGER_PRICE"].ToString());
                                    if (dttable.Rows[0]["ORDO_GOOD_TILL_DATE"] != null)
                                    {
                                        lstrOrdGTD = dttable.Rows[0]["ORDO_GOOD_TILL_DATE"].ToString();
                                    }
                                    else
                                    {
                                        lstrOrdGTD = string.Empty;
                                    }
                                    if (dttable.Rows[0]["ORDO_GOOD_TILL_DAYS"] != null)
                                    {
                                        // Both the good-till date text and the good-till days
                                        // count are passed to every send call.
                                        llngGTD = clsBALCommon.gobjclsFunction.ConvertToLong(dttable.Rows[0]["ORDO_GOOD_TILL_DAYS"].ToString());
                                    }
                                    else
                                    {
                                        llngGTD = 0;
                                    }

                                    // This applies to the AU book type only. Outside BSE the
                                    // notice and delivery values are "0". On BSE they are taken
                                    // from the stored order.
                                    if (lstrBookType == "AU")
                                    {
                                        if (lstrExchange != "BSE")
                                        {
                                            lclstrClientCode = 0;
                                            lstrBseNoticeNo = "0";
                                            lstrBseDelvFlg = "0";
                                        }
                                        else
                                        {
                                            lclstrClientCode = 0;
                                            lstrBseNoticeNo = dttable.Rows[0]["ORDO_BSE_NOTICE_NUM"].ToString();
                                            lstrBseDelvFlg = dttable.Rows[0]["ORDO_BSE_DELV_FLAG"].ToString();
                                        }
                                    }

                                    if (dttable.Rows[0]["ORDO_COUNTER_BROKER_CODE"] != null)
                                    {
                                        lstrCounterBrokerCode = dttable.Rows[0]["ORDO_COUNTER_BROKER_CODE"].ToString();
                                    }
                                    else
                                    {
                                        lstrCounterBrokerCode = string.Empty;
                                    }
                                    // Kept as text. Single-leg sends convert it with ConvertToInt,
                                    // spread sends receive the text for both legs, and the BSE IOC
                                    // check compares it with "0".
                                    lstrMarketFlag = dttable.Rows[0]["ORDO_MKT_FLG"].ToString();
                                    // Market protection is used only for BSE equity rows priced
                                    // "MKT". The stored value is multiplied by 100, so for example
                                    // 5 becomes 500.
                                    if (lstrExchange == "BSE" && lstrPrice.ToString() == "MKT" && lstrInstrument == "EQUITY")
                                    {
                                        intMarketProtection = clsBALCommon.gobjclsFunction.ConvertToInt(dttable.Rows[0]["ORDO_MKTPROT"].ToString());
                                        intMarketProtection = intMarketProtection * 100;
                                    }
                                    else
                                    {
                                        intMarketProtection = 0;
                                    }

                                    // The AON, IOC, GTC and DAY flags are read as integers. The
                                    // portfolio block may turn DAY on, and the spread calls
                                    // receive all of them as strings.
                                    lintAONFlg = clsBALCommon.gobjclsFunction.ConvertToInt(dttable.Rows[0]["ORDO_AON_FLG"].ToString());
                                    lintIOCFlg = clsBALCommon.gobjclsFunction.ConvertToInt(dttable.Rows[0]["ORDO_IOC_FLG"].ToString());
                                    lintGTCFlg = clsBALCommon.gobjclsFunction.ConvertToInt(dttable.Rows[0]["ORDO_GTC_FLG"].ToString());
                                    lintDAYFlg = clsBALCommon.gobjclsFunction.ConvertToInt(dttable.Rows[0]["ORDO_DAY_FLG"].ToString());

                                    // The SL book type sets iAMOTTFlg to 1. Every other book type
                                    // sets it to 0.
                                    if (lstrBookType == "SL")
                                    {
                                        iAMOTTFlg = 1;
                                    }
                                    else
                                    {
                                        iAMOTTFlg = 0;
                                    }
                                    if (dttable.Rows[0]["ORDO_ACC_CODE"] != null)
                                    {
                                        lstrAccCode = dttable.Rows[0]["ORDO_ACC_CODE"].ToString();
                                    }
                                    else
                                    {
                                        lstrAccCode = string.Empty;
                                    }

                                    // Remarks go out as stored, except in portfolio view, where
                                    // empty remarks or remarks for BSE become a semicolon.
                                    lstrRemarks = dttable.Rows[0]["ORDO_REMARKS"].ToString();
                                    if (_Is_BSE_Settlor_flag == false)
                                    {

                                        // ORDO_SETTLER replaces the grid settler for every row
                                        // that finds a stored order.
                                        lstrSettor = dttable.Rows[0]["ORDO_SETTLER"].ToString();
                                    }

                                    ldProcOrderPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dttable.Rows[0]["ORDO_ORDER_PRICE"].ToString());
                                    lstrProductID = dttable.Rows[0]["ORDO_PRODUCTID"].ToString();
                                    // For E-MARGIN products with a good-till-date value, that
                                    // value is read as the market protection percentage.
                                    if (!string.IsNullOrEmpty(lstrOrdGTD) && clsConstantsEnums.ProductValues["E-MARGIN"].Equals(lstrProductID))
                                    {
                                        // The same good-till-date text is still passed as
                                        // lstrOrdGTD to the send call, so for E-MARGIN products it
                                        // is sent in both positions.
                                        dMKProtPercentage = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrOrdGTD);
                                    }
                                    else
                                    {
                                        dMKProtPercentage = 0.0;
                                    }

                                    // The flag is cleared before the send. The next pass waits in
                                    // the DoEvents loop until the acknowledgement sets it to true
                                    // again.
                                    clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = false;

                                    ldProcOrderPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dttable.Rows[0]["ordo_order_price"].ToString());

                                    // For NSE orders that are not spreads, FI is sent as CLI.
                                    if (lstrOrderType != "BSP" && lstrOrderType != "SSP" && lstrExchange == "NSE")
                                    {
                                        // Example: an NSE order with ORDO_PRO_CLIENT FI and order
                                        // type other than BSP or SSP is sent as CLI. On BSE, or
                                        // for a BSP or SSP order, it stays FI.
                                        if (lstrProCliFlag == "FI" || lstrProCliFlag == "CLI")
                                        {
                                            lstrProCliFlag = "CLI";
                                        }
                                    }

                                    // A new sequence number is taken for each order and passed to
                                    // every send call.
                                    clsBALCommon.gobjclsVariable.MultiOrdSeqNum = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();

                                    // The send method is chosen by the segment combo text, not by
                                    // the row's instrument, except under ALL, where the
                                    // instrument's segment code decides.
                                    if (cboSegment.Text == "EQUITY")
                                    {
                                        // The series check uses a case-insensitive substring
                                        // search. Series values containing T, Z or BE map to "T",
                                        // and all others map to "Z".
                                        if ((Strings.InStr(dttable.Rows[0]["ORDO_SERIES"].ToString(), "T", Microsoft.VisualBasic.CompareMethod.Text) != 0)
                                            || (Strings.InStr(dttable.Rows[0]["ORDO_SERIES"].ToString(), "Z", Microsoft.VisualBasic.CompareMethod.Text) != 0)
                                            || (Strings.InStr(dttable.Rows[0]["ORDO_SERIES"].ToString(), "BE", Microsoft.VisualBasic.CompareMethod.Text) != 0))
                                        {
                                            lstrSeries = "T";
                                        }
                                        else
                                        {
                                            lstrSeries = "Z";
                                        }

                                        // The carry-forward flag read here is used only by the
                                        // portfolio block's offline-row update.
                                        if (dttable.Rows[0]["ORDO_CARRY_FORWARD_FLAG"] != null)
                                        {
                                            lstrCclFlg = dttable.Rows[0]["ORDO_CARRY_FORWARD_FLAG"].ToString();
                                        }
                                        else
                                        {
                                            lstrCclFlg = string.Empty;
                                        }
                                        // This block runs only in portfolio view when the target
                                        // exchange differs from the stored one. It re-derives the
                                        // fields that depend on the exchange for cboExchSend and
                                        // writes them back to the offline equity row.
                                        if (clsBALCommon.gobjclsVariable.viewPortfolioOrders == true && lstrExchange != cboExchSend.Text)
                                        {
                                            // From here the order goes to the exchange chosen in
                                            // cboExchSend instead of the stored one, and every
                                            // value below is derived for that exchange.
                                            lstrExchange = cboExchSend.Text;
                                            // On NSE and MCX, an order that has neither DAY nor
                                            // IOC set defaults to DAY.
                                            if (lstrExchange == "NSE" && lintDAYFlg == 0 && lintIOCFlg == 0)
                                            {
                                                // Example: a stored order with DAY 0 and IOC 0 sent
                                                // to NSE goes out with DAY 1, and the same holds for
                                                // MCX.
                                                lintDAYFlg = 1;
                                            }
                                            if (lstrExchange == "MCX" && lintDAYFlg == 0 && lintIOCFlg == 0)
                                            {
                                                lintDAYFlg = 1;
                                            }


                                            // A limit IOC order sent to BSE (market flag "0")
                                            // stops the whole batch.
                                            if ((lstrExchange == "BSE") && lintIOCFlg == 1 && lstrMarketFlag == "0")
                                            {
                                                clsBALCommon.gobjclsFunction.MessageBoxShow("Limit IOC Orders not allowed on BSE", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                btnSend.Enabled = true;
                                                btnClose.Enabled = true;
                                                // This exit comes after gbBulkOrderSendRecv was
                                                // cleared for this row, so the flag is left false,
                                                // and no log is written. Rows sent earlier in the
                                                // batch stay sent.
                                                return;
                                            }

                                            if (lstrBookType == "AU")
                                            {
                                                if (lstrExchange != "BSE")
                                                {
                                                    // For AU orders going to an exchange other than BSE,
                                                    // the stored auction number is sent in the
                                                    // client-code field.
                                                    lclstrClientCode = clsBALCommon.gobjclsFunction.ConvertToLong(dttable.Rows[0]["ordo_auction_no"].ToString());
                                                    lstrBseNoticeNo = "0";
                                                    lstrBseDelvFlg = "0";
                                                }
                                                else
                                                {
                                                    lclstrClientCode = 0;
                                                    lstrBseNoticeNo = dttable.Rows[0]["ORDO_BSE_NOTICE_NUM"].ToString();
                                                    lstrBseDelvFlg = dttable.Rows[0]["ORDO_BSE_DELV_FLAG"].ToString();
                                                }
                                            }
                                            else
                                            {
                                                // Book types other than AU set all three values to
                                                // zero, so nothing is carried over from the stored
                                                // BSE fields.
                                                lclstrClientCode = 0;
                                                lstrBseNoticeNo = "0";
                                                lstrBseDelvFlg = "0";
                                            }

                                            // On BSE, the CCL flag comes from the delivery flag:
                                            // "1" gives D and anything else gives C. On other
                                            // exchanges it is empty.
                                            if (lstrExchange == "BSE")
                                            {
                                                // Example: ORDO_BSE_DELV_FLAG "1" gives D, and "0"
                                                // or an empty value gives C.
                                                if (lstrBseDelvFlg == "1")
                                                {
                                                    lstrCclFlg = "D";

                                                }
                                                else
                                                {
                                                    lstrCclFlg = "C";
                                                }
                                            }
                                            else
                                            {
                                                lstrCclFlg = string.Empty;
                                            }

                                            if (lstrExchange == "BSE" && lstrPrice.ToString() == "MKT" && lstrInstrument == "EQUITY")
                                            {
                                                intMarketProtection = clsBALCommon.gobjclsFunction.ConvertToInt(dttable.Rows[0]["ORDO_MKTPROT"].ToString());
                                                intMarketProtection = intMarketProtection * 100;

                                                // The disclosed quantity takes the same ORDO_MKTPROT
                                                // value times 100. It goes only to the offline-row
                                                // update.
                                                intDisclosedQty = clsBALCommon.gobjclsFunction.ConvertToInt(dttable.Rows[0]["ORDO_MKTPROT"].ToString());
                                                intDisclosedQty = intDisclosedQty * 100;
                                            }
                                            else
                                            {
                                                intMarketProtection = 0;
                                                intDisclosedQty = 0;
                                            }

                                            // Remarks become ";" when they are empty and always on
                                            // BSE.
                                            if (lstrRemarks == string.Empty || lstrExchange == "BSE")
                                            {
                                                // Example: remarks "abc" sent to BSE become ";", and
                                                // sent to NSE they stay "abc".
                                                lstrRemarks = ";";
                                            }

                                            // The custodian is looked up in the client master only
                                            // for CLI and FI clients. When the lookup finds
                                            // nothing or returns an empty value, the exchange
                                            // user's settlor is used. The index used into
                                            // ExchUserDetail depends on the exchange.
                                            if (_Is_BSE_Settlor_flag == false)
                                            {
                                                // An exchange other than BSE, NSE or MCX matches
                                                // none of these branches and keeps ORDO_SETTLER.
                                                // Clients other than CLI or FI skip the master
                                                // lookup and take the exchange user's settlor
                                                // directly.
                                                if (lstrExchange == "BSE")
                                                {
                                                    if (lstrProCliFlag == "CLI" || lstrProCliFlag == "FI")
                                                    {
                                                        // Single quotes in the client ID are doubled before
                                                        // being placed in the SQL literal.
                                                        sqlQuery = "select BSE_Eq_Custodian_Id from CLIENT_MASTER where CM_ENTITY_ID='" + lstrClientID.Replace("'", "''") + "'";
                                                        DataTable _dtSetBse = new DataTable();
                                                        _dtSetBse = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlQuery);
                                                        if (_dtSetBse != null && _dtSetBse.Rows.Count > 0)
                                                        {
                                                            lstrSettor = _dtSetBse.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                                                        }
                                                        else
                                                        {
                                                            lstrSettor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        lstrSettor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                                                    }

                                                    if (lstrSettor == string.Empty)
                                                    {
                                                        lstrSettor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                                                    }
                                                }
                                                else if (lstrExchange == "NSE")
                                                {
                                                    if (lstrProCliFlag == "CLI" || lstrProCliFlag == "FI")
                                                    {
                                                        sqlQuery = "select NSE_Eq_Custodian_Id from CLIENT_MASTER where CM_ENTITY_ID='" + lstrClientID.Replace("'", "''") + "'";
                                                        DataTable _dtSetNSE = new DataTable();
                                                        _dtSetNSE = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlQuery);
                                                        if (_dtSetNSE != null && _dtSetNSE.Rows.Count > 0)
                                                        {
                                                            lstrSettor = _dtSetNSE.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                                        }
                                                        else
                                                        {
                                                            lstrSettor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        lstrSettor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                                                    }

                                                    if (lstrSettor == string.Empty)
                                                    {
                                                        lstrSettor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                                                    }
                                                }
                                                else if (lstrExchange == "MCX")
                                                {
                                                    if (lstrProCliFlag == "CLI" || lstrProCliFlag == "FI")
                                                    {
                                                        // The MCX branch reads the same NSE_Eq_Custodian_Id
                                                        // column as the NSE branch.
                                                        sqlQuery = "select NSE_Eq_Custodian_Id from CLIENT_MASTER where CM_ENTITY_ID='" + lstrClientID.Replace("'", "''") + "'";
                                                        DataTable _dtSetMCX = new DataTable();
                                                        _dtSetMCX = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlQuery);
                                                        if (_dtSetMCX != null && _dtSetMCX.Rows.Count > 0)
                                                        {
                                                            lstrSettor = _dtSetMCX.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                                        }
                                                        else
                                                        {
                                                            // For MCX the fallback entry in ExchUserDetail is
                                                            // the one at the index given by the
                                                            // frmBulkOrderEntry_Price constant.
                                                            lstrSettor = clsVariables.ExchUserDetail[frmBulkOrderEntry_Price].Settlor.ToString();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        lstrSettor = clsVariables.ExchUserDetail[frmBulkOrderEntry_Price].Settlor.ToString();
                                                    }

                                                    if (lstrSettor == string.Empty)
                                                    {
                                                        lstrSettor = clsVariables.ExchUserDetail[frmBulkOrderEntry_Price].Settlor.ToString();
                                                    }
                                                }
                                                _Is_BSE_Settlor_flag = true;
                                            }
                                            if (lstrExchange == "NSE")
                                            {
                                                // The T or Z series derived above is replaced here
                                                // by EQ for NSE and A otherwise, before it reaches
                                                // the offline-row update.
                                                lstrSeries = "EQ";
                                            }
                                            else
                                            {
                                                lstrSeries = "A";
                                            }

                                            // The serial plus one is passed to the offline-row
                                            // update together with the re-derived fields.
                                            lintCounter = lintSerial + 1;

                                            // The offline row is updated before SendOrderEquity is
                                            // called, so the update stays in place even if the
                                            // send that follows throws.
                                            mobjorder.UpdateEquOrdOfflineBtnSend(lstrExchange, lstrProCliFlag,
                                                lclstrClientCode, lstrBseNoticeNo, lstrBseDelvFlg, lstrCclFlg, intDisclosedQty, lstrRemarks, lstrSettor,
                                                lstrSeries, lintDAYFlg, lintCounter, true);

                                        }

                                        // Literal arguments such as 1, 2000 and "0" are the same
                                        // for every row. All other values come from the stored
                                        // order, the session objects and the portfolio
                                        // adjustments.
                                        iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sEQ_NEW_ORD_SINGLE;
                                        clsMain.gobjFrmMdi.SendOrderEquity(lAuctionNo, 1, lstrExchange, lstrUserID,
                                                                           lstrSecurityID, lstrMktType, lstrBookType,
                                                                           lstrEntityID, lstrClientID, lstrProCliFlag,
                                                                           lclstrClientCode, lstrCounterBrokerCode,
                                                                           lstrOrderType, lstrBuySell, llngDiscQty, llngQty,
                                                                           llngMinFillQty,
                                                                           clsBALCommon.gobjclsFunction.ConvertToInt(lstrMarketFlag),
                                                                           ldProcOrderPrice, llngTrigPrice, lstrOrdGTD, lintAONFlg, lintIOCFlg,
                                                                           lintGTCFlg, lintDAYFlg, iAMOTTFlg, lstrRemarks,
                                                                           lstrSettor, iSettType2, llngGTD, lstrReserved,
                                                                           lstrBseNoticeNo, lstrBseDelvFlg, lstrProductID,
                                                                           lstrMktStatus, string.Empty, string.Empty, string.Empty,
                                                                           string.Empty, llngTimeStamp, string.Empty, clsBALCommon.gobjclsVariable.MultiOrdSeqNum,
                                                                           2000, dMKProtPercentage, string.Empty,
                                                                           lstrAccCode, "0", intMarketProtection, iSettType);
                                    }
                                    else if (cboSegment.Text == "DERIVATIVE")
                                    {
                                        // The open/close and cover/uncover flags come from the
                                        // stored order. The spread calls pass each of them for
                                        // both legs.
                                        lstrOpenClose = dttable.Rows[0]["ORDO_OPEN_CLOSE"].ToString();
                                        lstrCoverUncover = dttable.Rows[0]["ORDO_COVER_UNCOVER"].ToString();
                                        iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sNEW_ORD;
                                        // BSP and BSS pairs: BSP makes leg 1 a buy and leg 2 a
                                        // sell, and SSP does the reverse. The timestamp flag is
                                        // taken from a column-index constant.
                                        if (lstrOrderType == "BSP" || lstrOrderType == "SSP")
                                        {
                                            lintSecurityId2 = dttable.Rows[0]["ORDO_SEM_SMST_SECURITY_ID_Leg2"].ToString();
                                            int lintNoOfLegs = 1;
                                            RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode iSpreadTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.R_SPREAD_ORDER;
                                            iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sNEW_ORD_SPREAD;
                                            lstrUserType2 = clsBALCommon.gobjclsLogin.UserType.ToString();
                                            if (lstrOrderType == "BSP")
                                            {
                                                lstrBuySellInd = "B";
                                                lstrBuySellInd2 = "S";
                                                lintTimeStpFlg = frmBulkOrderEntry_OrderTime;
                                            }
                                            else if (lstrOrderType == "SSP")
                                            {
                                                lstrBuySellInd = "S";
                                                lstrBuySellInd2 = "B";
                                                lintTimeStpFlg = frmBulkOrderEntry_GTDt;
                                            }

                                            // Both leg prices and the close price are passed as 0.
                                            // The price that carries the spread is
                                            // ldProcOrderPrice.
                                            Double prc = 0.0;
                                            Double prc2 = 0.0;
                                            Double pClosePrice = 0.0;
                                            // Order type P and the spread transcodes go into the
                                            // call. lstrOrderType itself is not passed to the
                                            // spread send.
                                            lstrOrderType2 = "P";
                                            lstrUserType = clsBALCommon.gobjclsLogin.UserType.ToString();

                                            // Leg 2's side is passed before leg 1's side, and
                                            // llngQty is passed as the quantity for both legs.
                                            clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(lAuctionNo, lintNoOfLegs,
                                                                       lstrExchange, (int)iSpreadTranscode, lstrUserID,
                                                                       (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sNEW_ORD_SPREAD,
                                                                       lstrUserType, lstrEntityID, lstrClientID, lstrProCliFlag,
                                                                       lstrCounterBrokerCode, lintTimeStpFlg.ToString(),
                                                                       ldProcOrderPrice, lstrOrdGTD, llngGTD,
                                                                       lstrRemarks, lstrAccCode, lstrSettor,
                                                                       lstrReserved, string.Empty, lstrUserType2, lstrSecurityID,
                                                                       lintSecurityId2, lstrMktType,
                                                                       lstrBookType, lstrBuySellInd2, lstrBuySellInd,
                                                                       llngDiscQty, llngQty, llngQty,
                                                                       llngMinFillQty, pClosePrice,
                                                                       lstrMarketFlag, lstrMarketFlag, prc,
                                                                       prc2, llngTrigPrice, lintAONFlg.ToString(),
                                                                       lintIOCFlg.ToString(), lintGTCFlg.ToString(),
                                                                       lintDAYFlg.ToString(), iAMOTTFlg.ToString(),
                                                                       lstrOpenClose, lstrOpenClose, lstrCoverUncover,
                                                                       lstrCoverUncover, "0", lstrOrderType2,
                                                                       lstrProductID, lstrMktStatus, 0,
                                                                       "0", clsBALCommon.gobjclsVariable.MultiOrdSeqNum);

                                        }
                                        else
                                        {
                                            // Non-spread derivative rows use sNEW_ORD and pass the
                                            // row's settlement number together with the open/close
                                            // and cover/uncover flags.
                                            clsMain.gobjFrmMdi.SendOrderDerivative(lAuctionNo, 1, lstrExchange,
                                                                                   lstrUserID, lstrSecurityID,
                                                                                   lstrMktType, lstrBookType,
                                                                                   lstrEntityID, lstrClientID,
                                                                                   lstrProCliFlag, lclstrClientCode,
                                                                                   lstrCounterBrokerCode, lstrOrderType,
                                                                                   lstrBuySell, llngDiscQty, llngQty,
                                                                                   llngMinFillQty,
                                                                                   clsBALCommon.gobjclsFunction.ConvertToInt(lstrMarketFlag),
                                                                                   ldProcOrderPrice, llngTrigPrice, lstrOrdGTD, lintAONFlg,
                                                                                   lintIOCFlg, lintGTCFlg, lintDAYFlg,
                                                                                   iAMOTTFlg, lstrRemarks, lstrSettor,
                                                                                   iSettType2, llngGTD, lstrReserved,
                                                                                   lstrProductID, lstrMktStatus,
                                                                                   llngTimeStamp, clsBALCommon.gobjclsVariable.MultiOrdSeqNum,
                                                                                   2000, 0, string.Empty,
                                                                                   lstrAccCode, lstrUserType, iSettType, lstrOpenClose, lstrCoverUncover);
                                        }
                                    }
                                    else if (cboSegment.Text == "CURRENCY")
                                    {
                                        lstrOpenClose = dttable.Rows[0]["ORDO_OPEN_CLOSE"].ToString();
                                        lstrCoverUncover = dttable.Rows[0]["ORDO_COVER_UNCOVER"].ToString();
                                        // The currency branch has the same structure as the
                                        // derivative branch, with the currency single and spread
                                        // transcodes.
                                        iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sCURRENCY_NEW_ORD;
                                        if (lstrOrderType == "BSP" || lstrOrderType == "SSP")
                                        {
                                            lintSecurityId2 = dttable.Rows[0]["ORDO_SEM_SMST_SECURITY_ID_Leg2"].ToString();
                                            int lintNoOfLegs = 1;
                                            RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode iSpreadTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.R_SPREAD_ORDER;
                                            iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sCURRENCY_NEW_ORD_SPREAD;
                                            lstrUserType2 = clsBALCommon.gobjclsLogin.UserType.ToString();
                                            if (lstrOrderType == "BSP")
                                            {
                                                lstrBuySellInd = "B";
                                                lstrBuySellInd2 = "S";
                                                lintTimeStpFlg = frmBulkOrderEntry_OrderTime;
                                            }
                                            else if (lstrOrderType == "SSP")
                                            {
                                                lstrBuySellInd = "S";
                                                lstrBuySellInd2 = "B";
                                                lintTimeStpFlg = frmBulkOrderEntry_GTDt;
                                            }

                                            Double prc = 0;
                                            Double prc2 = 0;
                                            Double pClosePrice = 0;
                                            lstrOrderType2 = "P";
                                            lstrUserType = clsBALCommon.gobjclsLogin.UserType.ToString();

                                            // This call has the same argument order as the
                                            // derivative spread call and differs only in the
                                            // currency spread transcode.
                                            clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(lAuctionNo, lintNoOfLegs,
                                                                       lstrExchange, (int)iSpreadTranscode, lstrUserID,
                                                                       (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sCURRENCY_NEW_ORD_SPREAD,
                                                                       lstrUserType, lstrEntityID, lstrClientID, lstrProCliFlag,
                                                                       lstrCounterBrokerCode, lintTimeStpFlg.ToString(),
                                                                       ldProcOrderPrice, lstrOrdGTD, llngGTD,
                                                                       lstrRemarks, lstrAccCode, lstrSettor,
                                                                       lstrReserved, string.Empty, lstrUserType2, lstrSecurityID,
                                                                       lintSecurityId2, lstrMktType,
                                                                       lstrBookType, lstrBuySellInd2, lstrBuySellInd,
                                                                       llngDiscQty, llngQty, llngQty,
                                                                       llngMinFillQty, pClosePrice,
                                                                       lstrMarketFlag, lstrMarketFlag, prc,
                                                                       prc2, llngTrigPrice, lintAONFlg.ToString(),
                                                                       lintIOCFlg.ToString(), lintGTCFlg.ToString(),
                                                                       lintDAYFlg.ToString(), iAMOTTFlg.ToString(),
                                                                       lstrOpenClose, lstrOpenClose, lstrCoverUncover,
                                                                       lstrCoverUncover, "0", lstrOrderType2,
                                                                       lstrProductID, lstrMktStatus, 0,
                                                                       "0", clsBALCommon.gobjclsVariable.MultiOrdSeqNum);

                                        }
                                        else
                                        {
                                            // Single-leg currency rows go through
                                            // SendOrderCurrency with the same arguments as the
                                            // derivative single-leg call.
                                            clsMain.gobjFrmMdi.SendOrderCurrency(lAuctionNo, 1, lstrExchange,
                                                                                   lstrUserID, lstrSecurityID,
                                                                                   lstrMktType, lstrBookType,
                                                                                   lstrEntityID, lstrClientID,
                                                                                   lstrProCliFlag, lclstrClientCode,
                                                                                   lstrCounterBrokerCode, lstrOrderType,
                                                                                   lstrBuySell, llngDiscQty, llngQty,
                                                                                   llngMinFillQty,
                                                                                   clsBALCommon.gobjclsFunction.ConvertToInt(lstrMarketFlag),
                                                                                   ldProcOrderPrice, llngTrigPrice, lstrOrdGTD, lintAONFlg,
                                                                                   lintIOCFlg, lintGTCFlg, lintDAYFlg,
                                                                                   iAMOTTFlg, lstrRemarks, lstrSettor,
                                                                                   iSettType2, llngGTD, lstrReserved,
                                                                                   lstrProductID, lstrMktStatus,
                                                                                   llngTimeStamp, clsBALCommon.gobjclsVariable.MultiOrdSeqNum,
                                                                                   2000, 0, string.Empty,
                                                                                   lstrAccCode, lstrUserType, iSettType, lstrOpenClose, lstrCoverUncover);
                                        }
                                    }
                                    else if (cboSegment.Text == "COMMODITY")
                                    {
                                        lstrOpenClose = dttable.Rows[0]["ORDO_OPEN_CLOSE"].ToString();
                                        lstrCoverUncover = dttable.Rows[0]["ORDO_COVER_UNCOVER"].ToString();
                                        // Commodity rows use the commodity transcodes, but their
                                        // single-leg orders go through SendOrderDerivative.
                                        iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sCOMMODITY_NEW_ORD;
                                        if (lstrOrderType == "BSP" || lstrOrderType == "SSP")
                                        {
                                            lintSecurityId2 = dttable.Rows[0]["ORDO_SEM_SMST_SECURITY_ID_Leg2"].ToString();
                                            int lintNoOfLegs = 1;
                                            RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode iSpreadTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.R_SPREAD_ORDER;
                                            iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sCOMMODITY_NEW_ORD_SPREAD;
                                            lstrUserType2 = clsBALCommon.gobjclsLogin.UserType.ToString();
                                            if (lstrOrderType == "BSP")
                                            {
                                                lstrBuySellInd = "B";
                                                lstrBuySellInd2 = "S";
                                                lintTimeStpFlg = frmBulkOrderEntry_OrderTime;
                                            }
                                            else if (lstrOrderType == "SSP")
                                            {
                                                lstrBuySellInd = "S";
                                                lstrBuySellInd2 = "B";
                                                lintTimeStpFlg = frmBulkOrderEntry_GTDt;
                                            }

                                            Double prc = 0;
                                            Double prc2 = 0;
                                            Double pClosePrice = 0;
                                            lstrOrderType2 = "P";
                                            lstrUserType = clsBALCommon.gobjclsLogin.UserType.ToString();

                                            // This call has the same argument order as the other
                                            // spread calls and differs only in the commodity
                                            // spread transcode.
                                            clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(lAuctionNo, lintNoOfLegs,
                                                                       lstrExchange, (int)iSpreadTranscode, lstrUserID,
                                                                       (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sCOMMODITY_NEW_ORD_SPREAD,
                                                                       lstrUserType, lstrEntityID, lstrClientID, lstrProCliFlag,
                                                                       lstrCounterBrokerCode, lintTimeStpFlg.ToString(),
                                                                       ldProcOrderPrice, lstrOrdGTD, llngGTD,
                                                                       lstrRemarks, lstrAccCode, lstrSettor,
                                                                       lstrReserved, string.Empty, lstrUserType2, lstrSecurityID,
                                                                       lintSecurityId2, lstrMktType,
                                                                       lstrBookType, lstrBuySellInd2, lstrBuySellInd,
                                                                       llngDiscQty, llngQty, llngQty,
                                                                       llngMinFillQty, pClosePrice,
                                                                       lstrMarketFlag, lstrMarketFlag, prc,
                                                                       prc2, llngTrigPrice, lintAONFlg.ToString(),
                                                                       lintIOCFlg.ToString(), lintGTCFlg.ToString(),
                                                                       lintDAYFlg.ToString(), iAMOTTFlg.ToString(),
                                                                       lstrOpenClose, lstrOpenClose, lstrCoverUncover,
                                                                       lstrCoverUncover, "0", lstrOrderType2,
                                                                       lstrProductID, lstrMktStatus, 0,
                                                                       "0", clsBALCommon.gobjclsVariable.MultiOrdSeqNum);

                                        }
                                        else
                                        {
                                            // Single-leg commodity rows are sent with
                                            // sCOMMODITY_NEW_ORD through the derivative send
                                            // method.
                                            clsMain.gobjFrmMdi.SendOrderDerivative(lAuctionNo, 1, lstrExchange,
                                                                                   lstrUserID, lstrSecurityID,
                                                                                   lstrMktType, lstrBookType,
                                                                                   lstrEntityID, lstrClientID,
                                                                                   lstrProCliFlag, lclstrClientCode,
                                                                                   lstrCounterBrokerCode, lstrOrderType,
                                                                                   lstrBuySell, llngDiscQty, llngQty,
                                                                                   llngMinFillQty,
                                                                                   clsBALCommon.gobjclsFunction.ConvertToInt(lstrMarketFlag),
                                                                                   ldProcOrderPrice, llngTrigPrice, lstrOrdGTD, lintAONFlg,
                                                                                   lintIOCFlg, lintGTCFlg, lintDAYFlg,
                                                                                   iAMOTTFlg, lstrRemarks, lstrSettor,
                                                                                   iSettType2, llngGTD, lstrReserved,
                                                                                   lstrProductID, lstrMktStatus,
                                                                                   llngTimeStamp, clsBALCommon.gobjclsVariable.MultiOrdSeqNum,
                                                                                   2000, 0, string.Empty,
                                                                                   lstrAccCode, lstrUserType, iSettType, lstrOpenClose, lstrCoverUncover);
                                        }
                                    }
                                    else if (cboSegment.Text == "ALL")
                                    {
                                        // With "ALL" selected, each row is routed by its
                                        // instrument's segment code: E is equity, F is currency, G
                                        // is commodity, and anything else is derivative. Spread
                                        // order types are not handled on this path.
                                        if (clsBALCommon.gobjclsVariable.GetSegment[lstrInstrument] == "E")
                                        {
                                            // The series rule is the same as on the EQUITY path.
                                            // This path has no portfolio block, so the exchange,
                                            // remarks and settler go out as stored.
                                            if ((Strings.InStr(dttable.Rows[0]["ORDO_SERIES"].ToString(), "T", Microsoft.VisualBasic.CompareMethod.Text) != 0)
                                                || (Strings.InStr(dttable.Rows[0]["ORDO_SERIES"].ToString(), "Z", Microsoft.VisualBasic.CompareMethod.Text) != 0)
                                                || (Strings.InStr(dttable.Rows[0]["ORDO_SERIES"].ToString(), "BE", Microsoft.VisualBasic.CompareMethod.Text) != 0))
                                            {
                                                lstrSeries = "T";
                                            }
                                            else
                                            {
                                                lstrSeries = "Z";
                                            }

                                            if (dttable.Rows[0]["ORDO_CARRY_FORWARD_FLAG"] != null)
                                            {
                                                lstrCclFlg = dttable.Rows[0]["ORDO_CARRY_FORWARD_FLAG"].ToString();
                                            }
                                            else
                                            {
                                                lstrCclFlg = string.Empty;
                                            }

                                            iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sEQ_NEW_ORD_SINGLE;
                                            // On this path the market protection percentage is
                                            // passed as 0. intMarketProtection still follows the
                                            // BSE "MKT" rule computed earlier.
                                            clsMain.gobjFrmMdi.SendOrderEquity(lAuctionNo, 1, lstrExchange, lstrUserID,
                                                                               lstrSecurityID, lstrMktType, lstrBookType,
                                                                               lstrEntityID, lstrClientID, lstrProCliFlag,
                                                                               lclstrClientCode, lstrCounterBrokerCode,
                                                                               lstrOrderType, lstrBuySell, llngDiscQty, llngQty,
                                                                               llngMinFillQty,
                                                                               clsBALCommon.gobjclsFunction.ConvertToInt(lstrMarketFlag),
                                                                               ldProcOrderPrice, llngTrigPrice, lstrOrdGTD, lintAONFlg, lintIOCFlg,
                                                                               lintGTCFlg, lintDAYFlg, iAMOTTFlg, lstrRemarks,
                                                                               lstrSettor, iSettType2, llngGTD, lstrReserved,
                                                                               lstrBseNoticeNo, lstrBseDelvFlg, lstrProductID,
                                                                               lstrMktStatus, string.Empty, string.Empty, string.Empty,
                                                                               string.Empty, llngTimeStamp, string.Empty, clsBALCommon.gobjclsVariable.MultiOrdSeqNum,
                                                                               2000, 0, string.Empty, lstrAccCode, "0", intMarketProtection, iSettType);
                                        }
                                        else if (clsBALCommon.gobjclsVariable.GetSegment[lstrInstrument] == "F")
                                        {
                                            lstrOpenClose = dttable.Rows[0]["ORDO_OPEN_CLOSE"].ToString();
                                            lstrCoverUncover = dttable.Rows[0]["ORDO_COVER_UNCOVER"].ToString();

                                            iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sCURRENCY_NEW_ORD;
                                            clsMain.gobjFrmMdi.SendOrderCurrency(lAuctionNo, 1, lstrExchange,
                                                                                   lstrUserID, lstrSecurityID,
                                                                                   lstrMktType, lstrBookType,
                                                                                   lstrEntityID, lstrClientID,
                                                                                   lstrProCliFlag, lclstrClientCode,
                                                                                   lstrCounterBrokerCode, lstrOrderType,
                                                                                   lstrBuySell, llngDiscQty, llngQty,
                                                                                   llngMinFillQty,
                                                                                   clsBALCommon.gobjclsFunction.ConvertToInt(lstrMarketFlag),
                                                                                   ldProcOrderPrice, llngTrigPrice, lstrOrdGTD, lintAONFlg,
                                                                                   lintIOCFlg, lintGTCFlg, lintDAYFlg,
                                                                                   iAMOTTFlg, lstrRemarks, lstrSettor,
                                                                                   iSettType2, llngGTD, lstrReserved,
                                                                                   lstrProductID, lstrMktStatus,
                                                                                   llngTimeStamp, clsBALCommon.gobjclsVariable.MultiOrdSeqNum,
                                                                                   2000, 0, string.Empty,
                                                                                   lstrAccCode, lstrUserType, iSettType, lstrOpenClose, lstrCoverUncover);
                                        }
                                        else if (clsBALCommon.gobjclsVariable.GetSegment[lstrInstrument] == "G")
                                        {
                                            lstrOpenClose = dttable.Rows[0]["ORDO_OPEN_CLOSE"].ToString();
                                            lstrCoverUncover = dttable.Rows[0]["ORDO_COVER_UNCOVER"].ToString();

                                            iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sCOMMODITY_NEW_ORD;
                                            // Commodity rows under ALL go through
                                            // SendOrderCurrency with the commodity transcode,
                                            // while the COMMODITY branch sends them through
                                            // SendOrderDerivative.
                                            clsMain.gobjFrmMdi.SendOrderCurrency(lAuctionNo, 1, lstrExchange,
                                                                                   lstrUserID, lstrSecurityID,
                                                                                   lstrMktType, lstrBookType,
                                                                                   lstrEntityID, lstrClientID,
                                                                                   lstrProCliFlag, lclstrClientCode,
                                                                                   lstrCounterBrokerCode, lstrOrderType,
                                                                                   lstrBuySell, llngDiscQty, llngQty,
                                                                                   llngMinFillQty,
                                                                                   clsBALCommon.gobjclsFunction.ConvertToInt(lstrMarketFlag),
                                                                                   ldProcOrderPrice, llngTrigPrice, lstrOrdGTD, lintAONFlg,
                                                                                   lintIOCFlg, lintGTCFlg, lintDAYFlg,
                                                                                   iAMOTTFlg, lstrRemarks, lstrSettor,
                                                                                   iSettType2, llngGTD, lstrReserved,
                                                                                   lstrProductID, lstrMktStatus,
                                                                                   llngTimeStamp, clsBALCommon.gobjclsVariable.MultiOrdSeqNum,
                                                                                   2000, 0, string.Empty,
                                                                                   lstrAccCode, lstrUserType, iSettType,
                                                                                   lstrOpenClose, lstrCoverUncover);
                                        }
                                        else
                                        {
                                            lstrOpenClose = dttable.Rows[0]["ORDO_OPEN_CLOSE"].ToString();
                                            lstrCoverUncover = dttable.Rows[0]["ORDO_COVER_UNCOVER"].ToString();

                                            iSettType2 = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.sNEW_ORD;
                                            // Any segment code other than E, F or G is sent as a
                                            // derivative order with sNEW_ORD.
                                            clsMain.gobjFrmMdi.SendOrderDerivative(lAuctionNo, 1, lstrExchange,
                                                                                   lstrUserID, lstrSecurityID,
                                                                                   lstrMktType, lstrBookType,
                                                                                   lstrEntityID, lstrClientID,
                                                                                   lstrProCliFlag, lclstrClientCode,
                                                                                   lstrCounterBrokerCode, lstrOrderType,
                                                                                   lstrBuySell, llngDiscQty, llngQty,
                                                                                   llngMinFillQty,
                                                                                   clsBALCommon.gobjclsFunction.ConvertToInt(lstrMarketFlag),
                                                                                   ldProcOrderPrice, llngTrigPrice, lstrOrdGTD, lintAONFlg,
                                                                                   lintIOCFlg, lintGTCFlg, lintDAYFlg,
                                                                                   iAMOTTFlg, lstrRemarks, lstrSettor,
                                                                                   iSettType2, llngGTD, lstrReserved,
                                                                                   lstrProductID, lstrMktStatus,
                                                                                   llngTimeStamp, clsBALCommon.gobjclsVariable.MultiOrdSeqNum,
                                                                                   2000, 0, string.Empty,
                                                                                   lstrAccCode, lstrUserType, iSettType, lstrOpenClose, lstrCoverUncover);
                                        }
                                    }
                                }
                            }
                        }

                        // The progress bar follows lintRow until it reaches Maximum, then stays
                        // there. A row that is retried after a hold sets the bar back one step.
                        if (prgBrOrderSent.Value < prgBrOrderSent.Maximum)
                        {
                            // Example: with 4 rows the bar shows 0, 1, 2 and 3, then 4 on the
                            // extra pass. After that Value equals Maximum and stays there.
                            prgBrOrderSent.Value = lintRow;
                        }
                        else
                        {
                            prgBrOrderSent.Value = prgBrOrderSent.Maximum;
                        }

                    }
                    // After the loop, the bar is set to full, the sheet is reset, the header check
                    // box is cleared and the acknowledgement flag is set back to false.
                    prgBrOrderSent.Value = prgBrOrderSent.Maximum;
                    // complete turns true only on this normal finish. Every early return and the
                    // catch block leave it false.
                    complete = true;
                    ResetAfterSend();
                    // Only the column-0 header cell is cleared here.
                    fpsBulkOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    // The flag stays false until the next click sets it true again before its
                    // first row.
                    clsBALCommon.gobjclsVariable.gbBulkOrderSendRecv = false;
                    // A portfolio batch that is not already a reverse portfolio offers to build
                    // one. The exchange and side used are those of the last row processed.
                    if (this.Text == "Portfolio Bulk Order Entry" && clsBALCommon.gobjclsVariable.reverseportfolio == false)
                    {
                        // Any reply other than 2 builds the reverse portfolio. The three shared
                        // flags are set before Populate_Offline is called.
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(" Do you want to generate reverse portfolio.\r\n Please click on YES or NO?", MessageBoxIcon.Question) != 2)
                        {
                            clsBALCommon.gobjclsVariable.viewPortfolioOrders = true;
                            clsBALCommon.gobjclsVariable.reverseportfolio = true;
                            clsBALCommon.gobjclsVariable.addmodifyportfolio = false;
                            // These hold the last values assigned in the loop: the stored or
                            // cboExchSend exchange and the stored side, or the grid values of the
                            // last ticked row when that row found no stored order.
                            Populate_Offline(lstrExchange, lstrBuySell, string.Empty);

                        }
                        // A reverse portfolio locks both exchange combos. Portfolio view alone
                        // leaves only the send exchange editable.
                        if (clsBALCommon.gobjclsVariable.reverseportfolio)
                        {
                            // cboExchange is set to the exchange the last order went to and is
                            // then locked.
                            cboExchange.Text = lstrExchange;
                            cboExchange.Enabled = false;
                            cboExchSend.Enabled = false;
                        }
                        else if (clsBALCommon.gobjclsVariable.viewPortfolioOrders)
                        {
                            cboExchange.Enabled = false;
                            cboExchSend.Enabled = true;
                        }
                    }
                }
                btnSend.Enabled = true;
                btnClose.Enabled = true;
                // This final write repeats the log already written on the extra pass and adds
                // nothing after it, so the two entries overlap.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.INFO, "frmBulkOrderEntry:btnSend_Click", sb.ToString());

            }
            catch (Exception ex)
            {
                // After any exception the buttons are turned back on and the log built so far is
                // written. gbBulkOrderSendRecv is not reset here and may still be false.
                btnSend.Enabled = true;
                btnClose.Enabled = true;
                // The catch uses the longer LogInformation overload, which also takes the
                // exception, a LOW criticality, a LOW output colour and the SendOrders request
                // type. complete stays false, and the progress bar stays where it stopped.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.INFO, string.Empty, " btnSend_Click", ex, sb.ToString(), RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.LOW, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.LOW, DateTime.Now.ToString(), RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.SendOrders);
            }
        }
    }
}
