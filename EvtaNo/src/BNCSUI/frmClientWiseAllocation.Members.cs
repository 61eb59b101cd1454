/*
 * Backs the client-wise trade allocation form, which shares the orders in the trade allocation
 * screen's LaAlloc list out to new clients and keeps them in the TRD_ALLOC table. UpdateQtyNWAP
 * adds up quantities and prices over LaAlloc into shared global totals, and
 * ShowLowerAllocationSpread then shows those totals in the lower grid, so it must run after them.
 * GetDataFromTables loads stored allocations into the upper grid; for each stored row,
 * CopyDataToRow writes the order columns first and the stored values then overwrite them.
 * SaveRecords inserts new 'S' rows without putting a serial number in the grid, so LoadSerialNos
 * must follow it to read the numbers back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmClientWiseAllocation : System.Windows.Forms.Form
    {
        #region Variables
        // Upper (allocation) grid columns besides those in frmClientWiseAllocation.cs and
        // SendColEnum: 1 exchange, 2 OI number, 3 order no, 4 exchange order no, 5 serial no,
        // 6 old client, 7 security, 8 side.
        private const int CLW_ALLOC_DLR_USER_ID = 9;
        /// <summary>
        /// Column that holds each order's remaining quantity; GetDataFromTables also uses this
        /// value, 10, as the number of blank rows the upper grid starts with.
        /// </summary>
        private const int CLW_ALLOC_UNALLOC_QTY = 10;
        /// <summary>
        /// Column for the order's incremental WAP, written in money format by CopyDataToRow.
        /// </summary>
        private const int CLW_ALLOC_INC_WAP = 17;
        const int formMaxHeight = 540;

        // The values bind to the @ names in order.
        private const string mstrInsertTrdAlloc = "insert into TRD_ALLOC (TRD_ALLOC_INTERNALREFID, TRD_ALLOC_ORDER_NO, TRD_ALLOC_EXCHANGE_ORDER_NO, " +
            "TRD_ALLOC_SECURITY_ID, TRD_ALLOC_BS_IND, TRD_ALLOC_PRODUCT_ID, TRD_ALLOC_SERIAL_NO, TRD_ALLOC_EXCH_ID, TRD_ALLOC_SEGMENT_ID, " +
            "TRD_ALLOC_OLD_CLIENT_ID, TRD_ALLOC_NEW_CLIENT_ID, TRD_ALLOC_PER, TRD_ALLOC_QTY, TRD_ALLOC_WAP, TRD_ALLOC_REMARKS, TRD_ALLOC_STATUS, " +
            "TRD_ALLOC_TIME, TRD_ALLOC_DLR_ENTITY_ID, TRD_ALLOC_DLR_USER_ID, TRD_ALLOC_CHARGE_PCT) values (@RefId, @OrderNo, @ExchOrderNo, " +
            "@SecId, @BsInd, @Product, @SerialNo, @Exch, @Segment, @OldClient, @NewClient, @Per, @Qty, @Wap, @Remarks, @Status, @Time, " +
            "@DlrEntity, @DlrUser, @ChargePct)";

        /// <summary>
        /// The socket layer passed to the constructor; the allocation response handler is attached
        /// to it.
        /// </summary>
        private clsSocketLayer mobjSocket;

        /// <summary>
        /// Passed to ReportTradeToORS; secId empty reports every selected row.
        /// </summary>
        private struct ReportStructure
        {
            public string secId;
        }
        #endregion

        /// <summary>
        /// Takes the shared socket layer, applies the common form settings, restores both grids'
        /// column layouts from the saved settings under the two names, and subscribes to trade
        /// allocation responses.
        /// </summary>
        public frmClientWiseAllocation(clsSocketLayer pobjSocket)
        {
            InitializeComponent();
            mobjSocket = pobjSocket;
            Form frm = this;
            // GetFormSettings takes the form by ref, and C# cannot pass this by ref, so a local
            // variable holding the form is passed instead.
            clsUICommon.GetFormSettings(ref frm, EnumFormWindowType.RegularForm);
            lblErrMsg.Text = String.Empty;
            SettingsManager.LoadFarPointColumnSettting(fpsUpperAlloc_Sheet1, "CLIENTWISE_TRADE_ALLOCATION_UPPER");
            SettingsManager.LoadFarPointColumnSettting(fpsLowerAlloc_Sheet1, "CLIENTWISE_TRADE_ALLOCATION_LOWER");
            // Detached again in frmClientWiseAllocation_FormClosing.
            mobjSocket.TC_INT_TRADE_ALLOCATION_RESPONSE += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_TRADE_ALLOCATION_RESPONSE);
        }

        /// <summary>
        /// Totals over all orders in LaAlloc: traded, allocated, transit and reported quantity and
        /// their average prices, the unallocated quantity and the incremental WAP of what is left.
        /// </summary>
        private void UpdateQtyNWAP()
        {
            // Any exception is logged and swallowed, so the totals can be left part-way through
            // the sum.
            try
            {
                // The totals are globals that keep their values between calls, so they are zeroed
                // first; otherwise every call would add LaAlloc on top of the last result.
                clsBALCommon.gobjclsVariable.gdTotalTradedQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalWAP = 0;
                clsVariables.gdTotalAllocQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalAllocWAP = 0;
                clsBALCommon.gobjclsVariable.gdTotalRepQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalRepWAP = 0;
                clsVariables.gdTotTransitQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalTransitWAP = 0;

                foreach (frmTradeAllocation.TRD_ALLOC_ORDER_DETAILS rec in clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc)
                {
                    clsBALCommon.gobjclsVariable.gdTotalTradedQty += rec.TRD_ALLOC_TRD_QTY;
                    clsVariables.gdTotalAllocQty += rec.TRD_ALLOC_ALLOC_QTY;
                    clsVariables.gdTotTransitQty += rec.TRD_ALLOC_TRANSIT_QTY;
                    clsBALCommon.gobjclsVariable.gdTotalRepQty += rec.TRD_ALLOC_REP_QTY;
                    // Price totals first gather quantity times price for each order; only the
                    // traded and reported totals are divided back into averages below, so the
                    // allocated and transit totals stay as value sums.
                    clsBALCommon.gobjclsVariable.gdTotalWAP += rec.TRD_ALLOC_TRD_QTY * rec.TRD_ALLOC_ATP;
                    clsBALCommon.gobjclsVariable.gdTotalRepWAP += rec.TRD_ALLOC_REP_QTY * rec.TRD_ALLOC_REP_WAP;
                    clsBALCommon.gobjclsVariable.gdTotalTransitWAP += rec.TRD_ALLOC_TRANSIT_QTY * rec.TRD_ALLOC_TRANSIT_WAP;
                    clsBALCommon.gobjclsVariable.gdTotalAllocWAP += rec.TRD_ALLOC_ALLOC_QTY * rec.TRD_ALLOC_SAVED_WAP;
                }

                // Turns the traded value sum into an average, e.g. orders of 60 at 10 and 40 at 11
                // give 1040 / 100 = 10.4.
                clsBALCommon.gobjclsVariable.gdTotalWAP = clsBALCommon.gobjclsVariable.gdTotalWAP / clsBALCommon.gobjclsVariable.gdTotalTradedQty;
                // With nothing reported the reported average is set to 0 rather than dividing by
                // zero.
                if (clsBALCommon.gobjclsVariable.gdTotalRepQty != 0)
                    clsBALCommon.gobjclsVariable.gdTotalRepWAP = clsBALCommon.gobjclsVariable.gdTotalRepWAP / clsBALCommon.gobjclsVariable.gdTotalRepQty;
                else
                    clsBALCommon.gobjclsVariable.gdTotalRepWAP = 0;
                // The unallocated total takes off allocated and reported quantity only, e.g. 100 -
                // 30 - 20 = 50; transit is not taken off here, whereas ShowLowerAllocationSpread
                // takes it off for its own figure.
                clsBALCommon.gobjclsVariable.gdTotalUnallocQty = clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsVariables.gdTotalAllocQty - clsBALCommon.gobjclsVariable.gdTotalRepQty;
                // The incremental WAP is the price of what was not reported: 100 traded at 10 with
                // 20 reported at 9 gives (1000 - 180) / 80 = 10.25; when everything is reported it
                // is 0.
                if ((clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsBALCommon.gobjclsVariable.gdTotalRepQty) != 0)
                    clsBALCommon.gobjclsVariable.gdIncWAP = ((clsBALCommon.gobjclsVariable.gdTotalWAP * clsBALCommon.gobjclsVariable.gdTotalTradedQty) - (clsBALCommon.gobjclsVariable.gdTotalRepWAP * clsBALCommon.gobjclsVariable.gdTotalRepQty)) / (clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsBALCommon.gobjclsVariable.gdTotalRepQty);
                else
                    clsBALCommon.gobjclsVariable.gdIncWAP = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "UpdateQtyNWAP", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        /// <summary>
        /// Fills the upper grid with the allocations already stored in TRD_ALLOC for the orders
        /// in LaAlloc: all live ones (not 'I' or 'C') when viewing (route 3), else the saved 'S'
        /// ones still to be reported.
        /// </summary>
        private void GetDataFromTables(int giAllocation)
        {
            try
            {
                // Clearing the rows first keeps rows from an earlier load from staying under the
                // new ones.
                fpsUpperAlloc_Sheet1.Rows.Clear();
                fpsUpperAlloc_Sheet1.Rows.Count = CLW_ALLOC_UNALLOC_QTY;
                // The status filter is appended to the query just before its ORDER BY, so
                // giAllocation 3 shows every row that is not 'I' or 'C', and any other value shows
                // only 'S' rows.
                string lsStatus = giAllocation == 3 ? " and TRD_ALLOC_STATUS not in ('I','C')" : " and TRD_ALLOC_STATUS = 'S'";
                int liRow = 0;
                for (int i = 0; i < clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc.Count; i++)
                {
                    frmTradeAllocation.TRD_ALLOC_ORDER_DETAILS rec = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[i];
                    // Values bind in order to @OrderNo, @Client and @BsInd; the old client id is
                    // trimmed to match the stored one.
                    object[] loParams = new object[] { rec.TRD_ALLOC_ORDER_NO, rec.TRD_ALLOC_OLD_CLIENT_ID.Trim(), rec.TRD_ALLOC_BS_IND.ToString() };
                    DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("ClientWiseAllocRows",
                        "SELECT * FROM TRD_ALLOC WHERE TRD_ALLOC_ORDER_NO = @OrderNo AND TRD_ALLOC_OLD_CLIENT_ID = @Client AND TRD_ALLOC_BS_IND = @BsInd" + lsStatus + " ORDER BY TRD_ALLOC_SERIAL_NO", ref loParams);
                    // An order whose query returns no table adds no rows, and the next order
                    // follows on.
                    if (dt == null)
                        continue;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // liRow keeps counting across all orders, so the grid gains a row once the
                        // starting blank rows are used up.
                        if (liRow >= fpsUpperAlloc_Sheet1.RowCount)
                            fpsUpperAlloc_Sheet1.Rows.Add(liRow, 1);
                        // Order columns come from LaAlloc entry i, and the lines below then
                        // replace its allocation columns with the stored values, including the
                        // charge percent that CopyDataToRow sets to 0.
                        CopyDataToRow(liRow, i);
                        fpsUpperAlloc_Sheet1.Cells[liRow, 5].Text = dr["TRD_ALLOC_SERIAL_NO"].ToString();
                        fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_NEW_CLI_ID].Text = dr["TRD_ALLOC_NEW_CLIENT_ID"].ToString().Trim();
                        fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_ALLOC_QTY].Text = dr["TRD_ALLOC_QTY"].ToString();
                        fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_ALLOC_PER].Text = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["TRD_ALLOC_PER"].ToString()).ToString("f2");
                        fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(dr["TRD_ALLOC_WAP"].ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_REMARKS].Text = dr["TRD_ALLOC_REMARKS"].ToString().Trim();
                        fpsUpperAlloc_Sheet1.Cells[liRow, (int)SendColEnum.ALLOC_TIME].Text = dr["TRD_ALLOC_TIME"].ToString();
                        fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_STATUS].Text = dr["TRD_ALLOC_STATUS"].ToString().Trim();
                        fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_DLR_USER_ID].Text = dr["TRD_ALLOC_DLR_USER_ID"].ToString().Trim();
                        fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_CHARGE_PCT].Text = dr["TRD_ALLOC_CHARGE_PCT"].ToString();
                        // Keeps quantity times WAP for the row, e.g. 40 at 9.5 gives 380.
                        fpsUpperAlloc_Sheet1.Cells[liRow, CLW_ALLOC_QAWA].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["TRD_ALLOC_QTY"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr["TRD_ALLOC_WAP"].ToString());
                        // Called after the status cell is filled, since the colour is chosen from
                        // it.
                        UpdateAllocRowColor(liRow);
                        liRow++;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "GetDataFromTables", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        /// <summary>
        /// Copies order iOrder of LaAlloc into upper-grid row iRow: the order columns, its
        /// remaining quantity, the quantity allocated so far at its saved WAP and its incremental
        /// WAP. The callers then overwrite the allocation columns.
        /// </summary>
        private void CopyDataToRow(int iRow, int iOrder)
        {
            frmTradeAllocation.TRD_ALLOC_ORDER_DETAILS rec = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[iOrder];
            // Grows the sheet to take row iRow if it is past the end.
            if (iRow >= fpsUpperAlloc_Sheet1.RowCount)
                fpsUpperAlloc_Sheet1.Rows.Count = iRow + 1;
            fpsUpperAlloc_Sheet1.Cells[iRow, 1].Text = rec.TRD_ALLOC_EXCH_ID.Trim();
            fpsUpperAlloc_Sheet1.Cells[iRow, 2].Text = rec.TRD_ALLOC_INTERNALREFID.ToString();
            fpsUpperAlloc_Sheet1.Cells[iRow, 3].Text = rec.TRD_ALLOC_ORDER_NO.ToString();
            fpsUpperAlloc_Sheet1.Cells[iRow, 4].Text = rec.TRD_ALLOC_EXCH_ORDER_NO.Trim();
            fpsUpperAlloc_Sheet1.Cells[iRow, 6].Text = rec.TRD_ALLOC_OLD_CLIENT_ID.Trim();
            fpsUpperAlloc_Sheet1.Cells[iRow, 7].Text = rec.TRD_ALLOC_SECURITY_ID.Trim();
            fpsUpperAlloc_Sheet1.Cells[iRow, 8].Text = rec.TRD_ALLOC_BS_IND.ToString();
            // What is left of the order once reported, allocated and transit quantity are taken
            // off, e.g. 100 - 20 - 30 - 10 = 40.
            fpsUpperAlloc_Sheet1.Cells[iRow, CLW_ALLOC_UNALLOC_QTY].Text = (rec.TRD_ALLOC_TRD_QTY - rec.TRD_ALLOC_REP_QTY - rec.TRD_ALLOC_ALLOC_QTY - rec.TRD_ALLOC_TRANSIT_QTY).ToString();
            fpsUpperAlloc_Sheet1.Cells[iRow, CLW_ALLOC_ALLOC_QTY].Text = rec.TRD_ALLOC_ALLOC_QTY.ToString();
            // The saved WAP is written as a plain number, while the incremental WAP on the next
            // line is put through Moneyformat with the user's price decimals.
            fpsUpperAlloc_Sheet1.Cells[iRow, CLW_ALLOC_WAP].Text = rec.TRD_ALLOC_SAVED_WAP.ToString();
            fpsUpperAlloc_Sheet1.Cells[iRow, CLW_ALLOC_INC_WAP].Text = clsBALCommon.gobjclsFunction.Moneyformat(rec.TRD_ALLOC_INCWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
            fpsUpperAlloc_Sheet1.Cells[iRow, CLW_ALLOC_PRODUCT_ID].Text = rec.TRD_ALLOC_PRODUCT_ID.ToString();
            // A new row starts with a charge percent of 0.
            fpsUpperAlloc_Sheet1.Cells[iRow, CLW_ALLOC_CHARGE_PCT].Text = "0";
        }

        /// <summary>
        /// The incremental WAP of order pdOrderNo as worked out by the trade allocation screen.
        /// </summary>
        private double GetIncWAPWarning(double pdOrderNo)
        {
            // Returns the first order whose number matches; an order not in LaAlloc gives 0.
            foreach (frmTradeAllocation.TRD_ALLOC_ORDER_DETAILS rec in clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc)
            {
                if (rec.TRD_ALLOC_ORDER_NO == pdOrderNo)
                    return rec.TRD_ALLOC_INCWAP;
            }
            return 0;
        }

        /// <summary>
        /// The average price left for the unallocated part of an order once pdAllocQty has been
        /// allocated for pdAllocValue; e.g. 100 traded at 10 with 40 allocated for 380 leaves
        /// (1000 - 380) / 60 = 10.33. Nothing allocated yet leaves the ATP.
        /// </summary>
        private double GetIncWAPWarning(double pdOrderNo, double pdATP, double pdTrdQty, double pdAllocQty, double pdAllocValue)
        {
            // When all the traded quantity is allocated there is nothing left to average, so the
            // ATP is returned instead of dividing by zero.
            if ((pdTrdQty - pdAllocQty) == 0)
                return pdATP;
            return ((pdATP * pdTrdQty) - pdAllocValue) / (pdTrdQty - pdAllocQty);
        }

        /// <summary>
        /// Sum of one upper-grid column over its filled rows.
        /// </summary>
        private double RetSumFromSpread(int piCol)
        {
            double ldSum = 0;
            // NonEmptyRowCount limits the sum to the rows up to the last filled one, skipping the
            // trailing blank rows.
            for (int i = 0; i < fpsUpperAlloc_Sheet1.NonEmptyRowCount; i++)
                ldSum += clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[i, piCol].Text);
            return ldSum;
        }

        /// <summary>
        /// Puts the order's own client in row 1 of the lower grid with what is still unallocated,
        /// its share of the traded quantity and the incremental WAP; row 0 stays the total row.
        /// </summary>
        private void ShowLowerAllocationSpread()
        {
            try
            {
                // Row 0 is the total row and row 1 the client row, so the sheet needs at least two
                // rows.
                if (fpsLowerAlloc_Sheet1.RowCount < 2)
                    fpsLowerAlloc_Sheet1.RowCount = 2;
                // Clears every row but the total row, so client rows from an earlier call are gone
                // even when LaAlloc is empty.
                for (int i = 1; i < fpsLowerAlloc_Sheet1.RowCount; i++)
                    for (int c = 0; c < fpsLowerAlloc_Sheet1.ColumnCount; c++)
                        fpsLowerAlloc_Sheet1.Cells[i, c].Text = string.Empty;
                if (clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc.Count == 0)
                    return;
                // Unlike gdTotalUnallocQty, this figure also takes off transit quantity, e.g. 100
                // - 30 - 20 - 10 = 40.
                double ldUnalloc = clsBALCommon.gobjclsVariable.gdTotalTradedQty - clsVariables.gdTotalAllocQty - clsBALCommon.gobjclsVariable.gdTotalRepQty - clsVariables.gdTotTransitQty;
                // The client comes from the first order in LaAlloc.
                fpsLowerAlloc_Sheet1.Cells[1, (int)ClientWiseColEnum.OLD_CLIENT_ID].Text = clsMain.gobjFrmMdi.gobjfrmTradeAllocation.LaAlloc[0].TRD_ALLOC_OLD_CLIENT_ID.Trim();
                // The share of the traded quantity still open, e.g. 40 of 100 gives 40.
                fpsLowerAlloc_Sheet1.Cells[1, (int)ClientWiseColEnum.PERCENT].Value = ldUnalloc * 100.0 / clsBALCommon.gobjclsVariable.gdTotalTradedQty;
                // Column 2 gets the quantity still open, while the column named UNALLOC_QTY on the
                // line after gets the total traded quantity as text.
                fpsLowerAlloc_Sheet1.Cells[1, 2].Value = ldUnalloc;
                fpsLowerAlloc_Sheet1.Cells[1, (int)ClientWiseColEnum.WAP_PRC].Value = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsVariable.gdIncWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                fpsLowerAlloc_Sheet1.Cells[1, (int)ClientWiseColEnum.UNALLOC_QTY].Value = clsBALCommon.gobjclsVariable.gdTotalTradedQty.ToString();
                // Recalculates the sheet so any formulas in it pick up the values just written.
                fpsLowerAlloc_Sheet1.Recalculate();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "ShowLowerAllocationSpread", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        /// <summary>
        /// Colours an upper-grid row by its status: saved 'S', sent 'E', reported 'R'.
        /// </summary>
        private void UpdateAllocRowColor(int piRow)
        {
            // A negative row index is ignored, leaving every row as it was.
            if (piRow < 0)
                return;
            // 'R' and 'E' get their own colours; 'S' and any other status share the default
            // colour.
            switch (fpsUpperAlloc_Sheet1.Cells[piRow, CLW_ALLOC_STATUS].Text)
            {
                case "R": fpsUpperAlloc_Sheet1.Rows[piRow].BackColor = Color.FromArgb(190, 190, 250); break;
                case "E": fpsUpperAlloc_Sheet1.Rows[piRow].BackColor = Color.FromArgb(190, 250, 190); break;
                default: fpsUpperAlloc_Sheet1.Rows[piRow].BackColor = Color.FromArgb(240, 250, 220); break;
            }
        }

        /// <summary>
        /// Writes every new saved row (status 'S', no serial number yet) of the upper grid to
        /// TRD_ALLOC, each with the next free serial number.
        /// </summary>
        private void SaveRecords()
        {
            try
            {
                for (int i = 0; i < fpsUpperAlloc_Sheet1.NonEmptyRowCount; i++)
                {
                    // Skips rows that are not 'S' and rows that already have a serial number,
                    // because those are already stored.
                    if (fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_STATUS].Text != "S" || fpsUpperAlloc_Sheet1.Cells[i, 5].Text != string.Empty)
                        continue;
                    // The highest serial is read again for each row, so rows saved in one pass get
                    // rising numbers, e.g. with 41 stored the next two rows get 42 and 43; an
                    // empty table gives 0.
                    DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader("select max(TRD_ALLOC_SERIAL_NO) from TRD_ALLOC");
                    int liSerial = (dt != null && dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != string.Empty) ? clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0][0].ToString()) + 1 : 0;
                    double ldQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_ALLOC_QTY].Text);
                    double ldWap = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_WAP].Text);
                    // Refreshes the row's quantity-times-WAP cell from the values about to be
                    // stored.
                    fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_QAWA].Value = ldQty * ldWap;
                    // The values follow the @ names of mstrInsertTrdAlloc in order; the segment is
                    // "E" when the allocation screen's Instrument is "EQUITY" and "D" otherwise,
                    // and the status is always stored as "S".
                    object[] loParams = new object[] {
                        clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[i, 2].Text),
                        clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[i, 3].Text),
                        fpsUpperAlloc_Sheet1.Cells[i, 4].Text,
                        fpsUpperAlloc_Sheet1.Cells[i, 7].Text,
                        fpsUpperAlloc_Sheet1.Cells[i, 8].Text,
                        fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_PRODUCT_ID].Text,
                        liSerial,
                        fpsUpperAlloc_Sheet1.Cells[i, 1].Text,
                        clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Instrument == "EQUITY" ? "E" : "D",
                        fpsUpperAlloc_Sheet1.Cells[i, 6].Text,
                        fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_NEW_CLI_ID].Text,
                        clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_ALLOC_PER].Text),
                        ldQty,
                        ldWap,
                        fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_REMARKS].Text,
                        "S",
                        fpsUpperAlloc_Sheet1.Cells[i, (int)SendColEnum.ALLOC_TIME].Text,
                        clsVariables.gstrEntityID,
                        fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_DLR_USER_ID].Text,
                        clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_CHARGE_PCT].Text) };
                    // The serial number used here is not written into the grid, so the row still
                    // qualifies as unsaved until LoadSerialNos fills column 5; calling SaveRecords
                    // again before that would insert the same rows again.
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("ClientWiseAllocSave", mstrInsertTrdAlloc, ref loParams);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "SaveRecords", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        /// <summary>
        /// Reads back from TRD_ALLOC the serial numbers given to the rows SaveRecords stored, so
        /// Report and Done can address them; a row that was not stored keeps no serial number.
        /// </summary>
        private void LoadSerialNos()
        {
            try
            {
                for (int i = 0; i < fpsUpperAlloc_Sheet1.NonEmptyRowCount; i++)
                {
                    // Uses the same test as SaveRecords, so it visits the rows just stored,
                    // provided the grid has not changed in between.
                    if (fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_STATUS].Text != "S" || fpsUpperAlloc_Sheet1.Cells[i, 5].Text != string.Empty)
                        continue;
                    // Matches on order number, new client, allocation time and quantity among 'S'
                    // rows; two rows alike in all four both get the highest serial that matches.
                    object[] loParams = new object[] {
                        clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[i, 3].Text),
                        fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_NEW_CLI_ID].Text,
                        fpsUpperAlloc_Sheet1.Cells[i, (int)SendColEnum.ALLOC_TIME].Text,
                        clsBALCommon.gobjclsFunction.ConvertToDouble(fpsUpperAlloc_Sheet1.Cells[i, CLW_ALLOC_ALLOC_QTY].Text) };
                    DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("ClientWiseAllocSerial",
                        "SELECT max(TRD_ALLOC_SERIAL_NO) FROM TRD_ALLOC WHERE TRD_ALLOC_ORDER_NO = @OrderNo AND TRD_ALLOC_NEW_CLIENT_ID = @Client AND TRD_ALLOC_TIME = @Time AND TRD_ALLOC_QTY = @Qty AND TRD_ALLOC_STATUS = 'S'", ref loParams);
                    if (dt != null && dt.Rows.Count > 0)
                        fpsUpperAlloc_Sheet1.Cells[i, 5].Text = dt.Rows[0][0].ToString();
                    // Recolours each visited row, whether or not a serial number was found.
                    UpdateAllocRowColor(i);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.HANDLER, "LoadSerialNos", string.Empty, ex, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.NORMAL, string.Empty, EnumRequestType.UNDEFINED);
            }
        }

        /// <summary>
        /// Opens the shared client list; the chosen id comes back through SetClient into the add
        /// client box.
        /// </summary>
        private void ShowClientList()
        {
            // One client list form is shared through the MDI form; it is created on first use and
            // reused while the reference is set.
            if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                // Tells the list which form asked, and SetClient checks this, so picks made for
                // another form are ignored here.
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = EnumForms.frmClientWiseAllocation;
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                // The list opens on whatever is in the add client box.
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtAddClient.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.Show();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtAddClient.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = EnumForms.frmClientWiseAllocation;
                // Each call on an existing list adds another SetClient handler; the first to run
                // sets the shared reference to null, so any later ones find null and do nothing.
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
            }
        }

        /// <summary>
        /// Handles a pick from the client list: if the pick was made for this form, the chosen id
        /// goes into the add client box, the list is closed and the shared reference is set to
        /// null, so the next ShowClientList builds a new list.
        /// </summary>
        private void SetClient(EnumForms penumForm)
        {
            if (penumForm == EnumForms.frmClientWiseAllocation && clsMain.gobjFrmMdi.gobjfrmClientList != null)
            {
                txtAddClient.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                clsMain.gobjFrmMdi.gobjfrmClientList = null;
            }
        }
    }
}
