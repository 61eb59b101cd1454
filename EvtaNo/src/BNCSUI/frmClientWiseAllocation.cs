/*
 * Reports allocation rows to the order routing server and recomputes quantity and
 * weighted-average-price totals for a trade allocation. ReportTradeToORS scans the upper grid for
 * rows with status "S" and passes their indexes to SendAllocReportReq in groups of one or two.
 * SendAllocReportReq fills a TRADE_ALLOCATION_REPORT_REQ from those grid cells, marks each row "E"
 * in the grid and in the TRD_ALLOC table, sends the bytes, and pumps UI messages until
 * clsVariables.gbReportRespReceived is set. UpdateQtyNWAPForCombination walks the trade allocation
 * form's LaAlloc list and feeds per-key dictionaries through UpdateQtyCollection and
 * CalculateIncWap. It also fills global totals held on clsBALCommon.gobjclsVariable and
 * clsVariables.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

namespace EvtaNo.BNCSUI
{
    public partial class frmClientWiseAllocation : System.Windows.Forms.Form
    {

        #region Variables

        #region Public Variables  

        /// <summary>
        /// Column indexes into the upper allocation grid; the lower grid uses the same constants
        /// minus 10. CLW_ALLOC_ALLOC_QTY (12) and CLW_ALLOC_QAWA (19) also serve as padding widths
        /// for several request text fields.
        /// </summary>
        private const int CLW_ALLOC_NEW_CLI_ID = 11;
        private const int CLW_ALLOC_ALLOC_QTY = 12;
        private const int CLW_ALLOC_ALLOC_PER = 13;
        private const int CLW_ALLOC_WAP = 14;
        private const int CLW_ALLOC_REMARKS = 15;
        private const int CLW_ALLOC_STATUS = 18;
        private const int CLW_ALLOC_QAWA = 19;
        public const int CLW_ALLOC_PRODUCT_ID = 20;
        private const int CLW_ALLOC_CHARGE_PCT = 22;

        /// <summary>
        /// A form height equal to this value, together with allocation mode 3, selects the reload
        /// branch in ReportTradeToORS.
        /// </summary>
        const int formMinHeight = 273;
        #endregion

        #region private variables
        /// <summary>
        /// Source of every row sent in a report request; its status column is read and rewritten
        /// during reporting.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpsUpperAlloc_Sheet1;
        /// <summary>
        /// Columns 1 and 2 of this grid are cleared from row 1 onward after a report run.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpsLowerAlloc_Sheet1;
        private Label lblErrMsg;
        private ProgressBar prgBarTradeAlloc;
        /// <summary>
        /// Started just before each request is sent.
        /// </summary>
        private System.Windows.Forms.Timer tmrResp;
        #endregion
        #endregion

        #region Events
        #region User Defined Methods

        /// <summary>
        /// The reportStruct argument is not read; all input comes from the upper grid and global
        /// state.
        /// </summary>
        private void ReportTradeToORS(object reportStruct)
        {
            int liRow;
            long lRecCounter;
            // Only slots 0 and 1 are ever written, because the slot is chosen by the pair counter
            // modulo 2.
            long[] liRowArray = new long[3];
            bool bSendReport;
            try
            {
                // In allocation mode 3 the already-reported check is skipped, so rows marked "R"
                // do not abort the run.
                if (clsBALCommon.gobjclsVariable.giAllocationMode != 3)
                {
                    for (liRow = 0; liRow < fpsUpperAlloc_Sheet1.NonEmptyRowCount; liRow++)
                    {
                        if (fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_STATUS].Text == "R")
                        {
                            lblErrMsg.Text = "You have selected already Reported records for reporting";
                            return;
                        }
                    }
                }
                lblErrMsg.Text = "Reporting all selected records";

                lRecCounter = -1;
                bSendReport = false;

                // The bar's maximum is sized to the number of non-empty upper-grid rows.
                prgBarTradeAlloc.Maximum = fpsUpperAlloc_Sheet1.NonEmptyRowCount;
                for (liRow = 0; liRow < fpsUpperAlloc_Sheet1.NonEmptyRowCount; liRow++)
                {
                    if (fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_STATUS].Text == "S")
                    {
                        // lRecCounter counts the "S" rows in the current pair: -1 means none, 0
                        // means one, 1 means two.
                        lRecCounter++;
                        liRowArray[lRecCounter % 2] = liRow;
                        bSendReport = true;
                    }

                    // Sends when a pair is full, or on the last row with one row pending. Example
                    // with statuses S, X, S, S: rows 0 and 2 go together when row 2 makes the
                    // counter 1, then row 3 goes alone because it is the last row. The counter -1
                    // gives -1 % 2 = -1 in C#, so an empty pair never sends.
                    if (lRecCounter % 2 == 1 || ((liRow == fpsUpperAlloc_Sheet1.NonEmptyRowCount - 1) && bSendReport))
                    {
                        // The second argument is 0 for one record and 1 for two, matching the
                        // counter value.
                        SendAllocReportReq(liRowArray, lRecCounter % 2);
                        bSendReport = false;
                        lRecCounter = -1;
                    }
                }

                if (clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmTradeAllocation.UpdateOrderArrayFromTable();

                    // Both branches pass 3 when the mode is 3, so the height test changes nothing
                    // in that mode.
                    if (this.Height == formMinHeight && clsBALCommon.gobjclsVariable.giAllocationMode == 3)
                    {
                        LoadAllocForm(3);
                    }
                    else
                    {
                        LoadAllocForm(clsBALCommon.gobjclsVariable.giAllocationMode);
                    }
                    // Starts at row 1, so row 0 of the lower grid keeps its client id and
                    // quantity; columns 1 and 2 are the new-client and quantity constants minus
                    // 10.
                    for (int Index = 1; Index < fpsLowerAlloc_Sheet1.NonEmptyRowCount; Index++)
                    {
                        fpsLowerAlloc_Sheet1.Cells[Index, CLW_ALLOC_NEW_CLI_ID - 10].Value = String.Empty;
                        fpsLowerAlloc_Sheet1.Cells[Index, CLW_ALLOC_ALLOC_QTY - 10].Value = String.Empty;
                    }
                }
                clsBALCommon.gobjclsFunction.MessageBoxShow("Process Completed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "Report", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        private void SendAllocReportReq(long[] liRowArray, long recConter)
        {
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRADE_ALLOCATION_REPORT_REQ tradeAllocReportReq = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRADE_ALLOCATION_REPORT_REQ();
            try
            {
                // The struct is built from a zero-filled buffer of its marshalled size, so any
                // field not set below, such as the serial number, stays zero.
                tradeAllocReportReq = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRADE_ALLOCATION_REPORT_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(tradeAllocReportReq)]);

                int index;
                byte[] ByteReportStruct;
                string strQuery = string.Empty;

                // Cleared before sending so that the wait loop at the end blocks until the
                // response sets it again.
                clsVariables.gbReportRespReceived = false;

                // recConter 0 gives one record and 1 gives two; noOfRec also bounds the fill loop
                // below.
                tradeAllocReportReq.noOfRec = clsBALCommon.gobjclsFunction.ConvertToShort(Convert.ToString(recConter + 1));

                tradeAllocReportReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                tradeAllocReportReq.IntReqHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.TRADE_ALLOCATION_REPORT_REQ);
                // The header length is fixed and does not vary with the number of records.
                tradeAllocReportReq.IntReqHeader.MsgLength = short.Parse(444.ToString());
                tradeAllocReportReq.IntReqHeader.Segment = 'E'.ToString().ToCharArray();
                tradeAllocReportReq.IntReqHeader.SeqNo = 0;
                tradeAllocReportReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                tradeAllocReportReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();

                for (index = 0; index < tradeAllocReportReq.noOfRec; index++)
                {
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_INTERNALREFID = Convert.ToDouble(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), 2].Text);
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_ORDER_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), 3].Text);
                    // char.Parse throws unless the cell holds exactly one character. Any record
                    // filled earlier in the loop has then already been set to "E" in the grid and
                    // the table.
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_BS_IND = char.Parse(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), 8].Text);
                    // PadRight only pads to 12 characters and does not truncate, so a longer cell
                    // yields a longer array.
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_SECURITY_ID = fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), 7].Text.PadRight(CLW_ALLOC_ALLOC_QTY).ToCharArray();
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_PRODUCT_ID = char.Parse(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), CLW_ALLOC_PRODUCT_ID].Text);

                    // An empty serial-number cell leaves the field at zero, and that zero is then
                    // used in the table update below.
                    if (fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), 5].Text != string.Empty)
                    {
                        tradeAllocReportReq.allocation[index].TRD_ALLOC_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToInt(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), 5].Text);
                    }
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_EXCH_ORDER_NO = fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), 4].Text.PadRight(25).ToCharArray();
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_EXCH_ID = fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), 1].Text.PadRight(6).ToCharArray();
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_NEW_CLIENT_ID = fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), CLW_ALLOC_NEW_CLI_ID].Text.PadRight(CLW_ALLOC_ALLOC_QTY).ToCharArray();
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_OLD_CLIENT_ID = fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), 6].Text.PadRight(CLW_ALLOC_ALLOC_QTY).ToCharArray();
                    // TryParse writes 0 into the field when the cell text does not parse, so blank
                    // WAP, percentage, quantity or charge cells are sent as zero.
                    double.TryParse(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), CLW_ALLOC_WAP].Text, out tradeAllocReportReq.allocation[index].TRD_ALLOC_WAP);
                    double.TryParse(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), CLW_ALLOC_ALLOC_PER].Text, out tradeAllocReportReq.allocation[index].TRD_ALLOC_PER);
                    double.TryParse(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), CLW_ALLOC_ALLOC_QTY].Text, out tradeAllocReportReq.allocation[index].TRD_ALLOC_QTY);
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_REMARKS = fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), CLW_ALLOC_REMARKS].Text.PadRight(40).ToCharArray();
                    // Only the exact string "EQUITY" maps to segment 'E'; every other instrument
                    // value gives 'D'.
                    if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Instrument == "EQUITY")
                    {
                        tradeAllocReportReq.allocation[index].TRD_ALLOC_SEGMENT_ID = 'E';
                    }
                    else
                    {
                        tradeAllocReportReq.allocation[index].TRD_ALLOC_SEGMENT_ID = 'D';
                    }
                    // The original status is copied into the request before the cell is
                    // overwritten with "E".
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_STATUS = char.Parse(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), CLW_ALLOC_STATUS].Text);
                    fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), CLW_ALLOC_STATUS].Text = "E";
                    // Recolours the grid's active row, which is not necessarily the row just
                    // updated.
                    UpdateAllocRowColor(fpsUpperAlloc_Sheet1.ActiveRowIndex);
                    // Uses the current culture's default date and time format, padded to 19
                    // characters.
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_DATE_TIME = DateTime.Now.ToString().PadRight(CLW_ALLOC_QAWA).ToCharArray();
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_DLR_ENTITY_ID = clsVariables.gstrEntityID.PadRight(CLW_ALLOC_ALLOC_QTY).ToCharArray();
                    tradeAllocReportReq.allocation[index].TRD_ALLOC_DLR_USER_ID = clsBALCommon.gobjclsVariable.LoginID.PadRight(CLW_ALLOC_ALLOC_QTY).ToCharArray();
                    double.TryParse(fpsUpperAlloc_Sheet1.Cells[Convert.ToInt32(liRowArray[index]), CLW_ALLOC_CHARGE_PCT].Text, out tradeAllocReportReq.allocation[index].TRD_ALLOC_CHARGE_PCT);

                    // Marks the same record "E" in the local TRD_ALLOC table, keyed by order
                    // number, serial number and entity id. Single quotes in the entity id are
                    // doubled to keep the SQL literal intact.
                    strQuery = "Update TRD_ALLOC set TRD_ALLOC_STATUS='E' where TRD_ALLOC_ORDER_NO=" + tradeAllocReportReq.allocation[index].TRD_ALLOC_ORDER_NO.ToString() +
                        " and TRD_ALLOC_SERIAL_NO=" + tradeAllocReportReq.allocation[index].TRD_ALLOC_SERIAL_NO.ToString() + " and TRD_ALLOC_DLR_ENTITY_ID='" + clsVariables.gstrEntityID.Replace("'", "''") + "'";
                    clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                }

                // Called on the fully filled struct so that RawSerialize sees its result.
                tradeAllocReportReq.Twiddle();
                ByteReportStruct = clsBALCommon.RawSerialize(tradeAllocReportReq);

                // The timer is started before SendDataToOrs so that it is already running while
                // the response is pending.
                tmrResp.Start();
                clsMain.gobjFrmMdi.SendDataToOrs(ByteReportStruct);

                // Application.DoEvents keeps the UI thread processing messages, which is how code
                // on that thread can set the flag. The loop only ends once the flag becomes true.
                while (!clsVariables.gbReportRespReceived)
                {
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "SendAllocReportReq", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        private void UpdateQtyNWAPForCombination()
        {
            // New dictionaries are created on every call, so keys from an earlier run never carry
            // over.
            clsVariables.TotalTradeColMap = new Dictionary<string, double>();
            clsVariables.TotalWapColMap = new Dictionary<string, double>();
            clsVariables.TotalRepQtyColMap = new Dictionary<string, double>();
            clsVariables.TotalRepWapColMap = new Dictionary<string, double>();
            clsVariables.TotalIncWapColMap = new Dictionary<string, double>();

            try
            {
                // All running totals are zeroed because the loop below only adds to them.
                clsBALCommon.gobjclsVariable.gdTotalTradedQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalWAP = 0;
                clsVariables.gdTotalAllocQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalAllocWAP = 0;
                clsBALCommon.gobjclsVariable.gdTotalRepQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalRepWAP = 0;
                clsVariables.gdTotTransitQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalTransitWAP = 0;

                for (int i = 0; i < clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc.Count; i++)
                {
                    // Entries sharing an old client id and security id accumulate into one
                    // dictionary key.
                    string keyString = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_OLD_CLIENT_ID + "_" + clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_SECURITY_ID;

                    UpdateQtyCollection(ref clsVariables.TotalTradeColMap, keyString, clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_TRD_QTY.ToString()));

                    clsBALCommon.gobjclsVariable.gdTotalTradedQty = clsBALCommon.gobjclsVariable.gdTotalTradedQty + clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_TRD_QTY.ToString());

                    clsVariables.gdTotalAllocQty = clsVariables.gdTotalAllocQty + clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_ALLOC_QTY.ToString());

                    clsVariables.gdTotTransitQty = clsVariables.gdTotTransitQty + clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_TRANSIT_QTY.ToString());

                    clsBALCommon.gobjclsVariable.gdTotalRepQty = clsBALCommon.gobjclsVariable.gdTotalRepQty + clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_REP_QTY.ToString());

                    UpdateQtyCollection(ref clsVariables.TotalRepQtyColMap, keyString, clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_REP_QTY.ToString()));

                    // gdTotalWAP collects quantity times price here and becomes an average only
                    // after the loop; gdTotalRepWAP works the same way.
                    clsBALCommon.gobjclsVariable.gdTotalWAP = clsBALCommon.gobjclsVariable.gdTotalWAP + (clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_TRD_QTY.ToString()) * clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_ATP);

                    // CalculateIncWap divides these entries by quantities, so they are treated as
                    // value totals rather than prices.
                    UpdateWAPCollection(ref clsVariables.TotalWapColMap, keyString, clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_TRD_QTY.ToString()), clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_ATP);

                    UpdateWAPCollection(ref clsVariables.TotalRepWapColMap, keyString, clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_REP_QTY.ToString()), clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_REP_WAP);

                    clsBALCommon.gobjclsVariable.gdTotalRepWAP = clsBALCommon.gobjclsVariable.gdTotalRepWAP + (clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_REP_QTY.ToString()) * clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_REP_WAP);

                    clsBALCommon.gobjclsVariable.gdTotalTransitWAP = clsBALCommon.gobjclsVariable.gdTotalTransitWAP + (clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_TRANSIT_QTY.ToString()) * clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_TRANSIT_WAP);

                    // gdTotalTransitWAP and gdTotalAllocWAP are never divided, so they stay as
                    // quantity-times-price sums when the method ends.
                    clsBALCommon.gobjclsVariable.gdTotalAllocWAP = clsBALCommon.gobjclsVariable.gdTotalAllocWAP + (clsBALCommon.gobjclsFunction.ConvertToDouble(clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_ALLOC_QTY.ToString()) * clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i].TRD_ALLOC_SAVED_WAP);

                    // Runs after each row's additions, so the value left for a key comes from the
                    // last row with that key and reflects the key's full totals.
                    CalculateIncWap(keyString);
                }

                // Not guarded: if LaAlloc is empty or all traded quantities are zero, 0 / 0 gives
                // NaN in double arithmetic. Example: 60 at 10 and 40 at 12 give 1080 / 100 = 10.8.
                clsBALCommon.gobjclsVariable.gdTotalWAP = clsBALCommon.gobjclsVariable.gdTotalWAP / clsBALCommon.gobjclsVariable.gdTotalTradedQty;
                

                if (clsBALCommon.gobjclsVariable.gdTotalRepQty != 0)
                {
                    clsBALCommon.gobjclsVariable.gdTotalRepWAP = clsBALCommon.gobjclsVariable.gdTotalRepWAP / clsBALCommon.gobjclsVariable.gdTotalRepQty;
                }
                else
                {
                    clsBALCommon.gobjclsVariable.gdTotalRepWAP = 0;
                }
                // Example: traded 100, allocated 30, reported 40 gives 30 unallocated.
                clsBALCommon.gobjclsVariable.gdTotalUnallocQty = clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsVariables.gdTotalAllocQty - clsBALCommon.gobjclsVariable.gdTotalRepQty;
                if ((clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsBALCommon.gobjclsVariable.gdTotalRepQty) != 0)
                {
                    // Average price of the quantity not yet reported. Example: 100 traded at 10
                    // (value 1000) and 40 reported at 9 (value 360) give (1000 - 360) / 60 =
                    // 10.67.
                    clsBALCommon.gobjclsVariable.gdIncWAP = ((clsBALCommon.gobjclsVariable.gdTotalWAP * clsBALCommon.gobjclsVariable.gdTotalTradedQty) - (clsBALCommon.gobjclsVariable.gdTotalRepWAP * clsBALCommon.gobjclsVariable.gdTotalRepQty)) / (clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsBALCommon.gobjclsVariable.gdTotalRepQty);
                }
                else
                {
                    clsBALCommon.gobjclsVariable.gdIncWAP = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "UpdateQtyNWAPForCombination", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        /// <summary>
        /// Sets TotalIncWapColMap[keyString] to (trade value - reported value) / (traded qty -
        /// reported qty), or 0 when the quantities are equal. The indexer throws
        /// KeyNotFoundException if any of the four source maps lacks the key; that is caught and
        /// logged, and the map is left unchanged. Example: 50 traded worth 500 and 20 reported
        /// worth 180 give 320 / 30 = 10.67.
        /// </summary>
        private void CalculateIncWap(string keyString)
        {
            try
            {
                double totalTradeQty = clsVariables.TotalTradeColMap[keyString];
                double totalWap = clsVariables.TotalWapColMap[keyString];
                double totalRepQty = clsVariables.TotalRepQtyColMap[keyString];
                double totalRepWap = clsVariables.TotalRepWapColMap[keyString];
                double IncWap;
                // Both branches store the same value; an existing entry is replaced by removing it
                // and adding it again.
                if (!(clsVariables.TotalIncWapColMap.ContainsKey(keyString)))
                {
                    if ((totalTradeQty - totalRepQty) != 0)
                    {
                        IncWap = (totalWap - totalRepWap) / (totalTradeQty - totalRepQty);
                        clsVariables.TotalIncWapColMap.Add(keyString, IncWap);
                    }
                    else
                    {
                        IncWap = 0;
                        clsVariables.TotalIncWapColMap.Add(keyString, IncWap);
                    }
                }
                else
                {
                    IncWap = 0;
                    clsVariables.TotalIncWapColMap.Remove(keyString);
                    if ((totalTradeQty - totalRepQty) != 0)
                    {
                        IncWap = (totalWap - totalRepWap) / (totalTradeQty - totalRepQty);
                    }
                    clsVariables.TotalIncWapColMap.Add(keyString, IncWap);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "CalculateIncWap", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        /// <summary>
        /// Keeps a running sum per key: the first call adds the quantity, and later calls add to
        /// it. Example: 10 and then 15 for the same key leave 25. The ref argument is only read
        /// through; the dictionary is modified in place.
        /// </summary>
        private void UpdateQtyCollection(ref Dictionary<string, double> QtyCollection, string keyString, double quantity)
        {
            try
            {
                if (!QtyCollection.ContainsKey(keyString))
                {
                    QtyCollection.Add(keyString, quantity);
                }
                else
                {
                    double previousQty = 0;
                    previousQty = QtyCollection[keyString];
                    previousQty = previousQty + quantity;
                    // Remove followed by Add overwrites the entry; Add on its own would throw for
                    // an existing key.
                    QtyCollection.Remove(keyString);
                    QtyCollection.Add(keyString, previousQty);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "UpdateQtyCollection", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        #endregion
        #endregion
    }
}
