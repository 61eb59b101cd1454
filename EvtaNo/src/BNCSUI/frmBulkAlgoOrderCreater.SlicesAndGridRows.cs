/*
 * Fills the fpsErrorReport grid with one row per bulk algo order check, checks order slicing, and
 * sets up the key filters and dropdown defaults for the POV, TWAP and Iceberg panels.
 * ShowBulkAlgoMessage drives the grid. It calls AddNewBlankRow, which appends a row only when
 * every row is filled, then GetLastRow to find the row index to write. Writing the OINumber cell
 * is what marks that row as used for later counts. Row colour carries state: ChkNoOfSlices sets
 * status 1 for too few slices and 2 for a slicing warning, ShowBulkAlgoMessage paints 1 red and 2
 * blue, and fpsErrorReport_CellClick never ticks red rows. The grid methods share the
 * bulkalgoThread monitor, which is reentrant, so nested Enter calls on the same thread do not
 * block.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAlgoOrderCreater : Form
    {

        #region BulkAlgo
        /// <summary>
        /// Show Algo Message
        /// </summary>
        /// <param name="OrderStatus">Order Status</param>
        /// <param name="OINum">OI Number</param>
        /// <param name="exch">Exch</param>
        /// <param name="OIQty">OI Quantity</param>
        /// <param name="OIQtyNSE">OI Quantity of NSE</param>
        /// <param name="OIQtyBSE">OI Quantity of BSE</param>
        /// <param name="MaxAlgoOrderQty">Max Order Quantity</param>
        /// <param name="OrdType">Order Type</param>
        /// <param name="LimitPrice">Limit Price</param>
        /// <param name="TickSize">Tick Size</param>
        /// <param name="Remarks">Remark</param>
        private void ShowBulkAlgoMessage(int OrderStatus, double OINum, string exch, double OIQty, double OIQtyNSE, double OIQtyBSE, double MaxAlgoOrderQty, string OrdType, double LimitPrice, double TickSize, string Remarks)
        {
            try
            {
                // The monitor is held across the row add, the index lookup and every cell write.
                // Callers that use the same monitor therefore cannot claim the same blank row
                // between GetLastRow and the OINumber write.
                Monitor.Enter(bulkalgoThread);
                // Appends a row only when no blank row is left; otherwise the first blank row is
                // reused.
                this.AddNewBlankRow();
                // The count of filled rows serves as the row index: rows 0 to 2 filled gives 3.
                // This holds only while filled rows sit contiguously from row 0.
                int nRow = this.GetLastRow();
                // totalOrders goes up for every message row, whatever its status.
                totalOrders++;

                // Status 1 (red) marks a row that fpsErrorReport_CellClick will never tick. Status
                // 2 (blue) marks a warning row that stays selectable, and any other value gives
                // plain black.
                if (OrderStatus == 1)
                {
                    this.fpsErrorReport_Sheet.Rows[nRow].ForeColor = Color.Red;
                }
                else if (OrderStatus == 2)
                {
                    this.fpsErrorReport_Sheet.Rows[nRow].ForeColor = Color.Blue;
                }
                else
                {
                    this.fpsErrorReport_Sheet.Rows[nRow].ForeColor = Color.Black;
                }

                // Writing the OINumber text makes this row count as filled in GetNonEmptyRows and
                // GetLastRow, so the next call moves on to a new row. An OINum of 0 still counts
                // as filled here, but the checkbox toggles ignore it because they test the number
                // for non-zero.
                this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[OINumber].Index].Text = OINum.ToString();
                this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[Exch].Index].Text = exch;
                this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[OIAvailablQty].Index].Text = OIQty.ToString();

                // Exchange strings other than ALL, NSE and BSE leave the NSE, BSE and MaxQty cells
                // of the row unwritten.
                if (exch == "ALL")
                {
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[NSEQuantity].Index].Text = OIQtyNSE.ToString();
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[BSEQuantity].Index].Text = OIQtyBSE.ToString();
                    // For ALL, the percentage is shown as given, for example "10%". It is replaced
                    // below by an absolute quantity only when one exchange has no quantity.
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[MaxQty].Index].Text = MaxAlgoOrderQty.ToString() + "%";

                    // With NSE at 0, the cap comes from BSE alone: MaxAlgoOrderQty 10 and OIQtyBSE
                    // 155 give ceiling(15.5) = 16. When both quantities are 0 this branch runs and
                    // shows 0.
                    if (OIQtyNSE == 0)
                    {
                        var dblMaxQty = Math.Ceiling((MaxAlgoOrderQty * OIQtyBSE / 100));
                        this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[MaxQty].Index].Text = dblMaxQty.ToString();
                    }
                    else if (OIQtyBSE == 0)
                    {
                        var dblMaxQty = Math.Ceiling((MaxAlgoOrderQty * OIQtyNSE / 100));
                        this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[MaxQty].Index].Text = dblMaxQty.ToString();
                    }
                }
                else if (exch == "NSE")
                {
                    // For a single exchange, MaxAlgoOrderQty is shown without a percent sign and
                    // the other exchange's quantity is forced to "0".
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[NSEQuantity].Index].Text = OIQtyNSE.ToString();
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[BSEQuantity].Index].Text = "0";
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[MaxQty].Index].Text = MaxAlgoOrderQty.ToString();
                }
                else if (exch == "BSE")
                {
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[NSEQuantity].Index].Text = "0";
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[BSEQuantity].Index].Text = OIQtyBSE.ToString();
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[MaxQty].Index].Text = MaxAlgoOrderQty.ToString();
                }

                // OrdType "1" shows the price as MKT. Other types show the limit price, or leave
                // the cell blank when the price is 0.
                if (OrdType == "1")
                {
                    this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[Price].Index].Text = "MKT";
                }
                else
                {
                    if (LimitPrice == 0)
                    {
                        this.fpsErrorReport_Sheet.Cells[nRow, fpsErrorReport_Sheet.Columns[Price].Index].Text = String.Empty;
                    }
                    else
                    {
                        this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[Price].Index].Text = LimitPrice.ToString();
                    }
                }
                this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[Tick].Index].Text = TickSize.ToString();
                this.fpsErrorReport_Sheet.Cells[nRow, this.fpsErrorReport_Sheet.Columns[Remark].Index].Value = Remarks;
                // Releases the entry taken at the top; AddNewBlankRow has already released its own
                // nested entry.
                Monitor.Exit(bulkalgoThread);
            }
            catch (Exception exception)
            {
                // Errors are logged and not rethrown, so the caller gets no signal that the row
                // was not written.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, this.Name + "GenerateBulkAlgoMessage", this.Name + "GenerateBulkAlgoMessage", exception, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Event);
            }
        }

        /// <summary>
        /// Get Bulk Algo order Qty
        /// </summary>
        /// <returns></returns>
        private double GetBulkAlgoMaxOrderQty(double MktLot, double FreezeQty, double MaxOrderQtyPer,
                                                 string SecurityId, string exch, double TotalQty)
        {
            double dblBulkAlgoOrderQty = 0;
            try
            {
                // Takes MaxOrderQtyPer percent of TotalQty and rounds up to a whole unit, then
                // rounds up to a multiple of MktLot, then caps at FreezeQty. For example, 10
                // percent of 1234 is 123.4, giving 124; ceiling(124 / 50) * 50 = 150, which stays
                // under a freeze of 500.
                dblBulkAlgoOrderQty = Math.Ceiling(MaxOrderQtyPer * TotalQty / 100);
                dblBulkAlgoOrderQty = (Math.Ceiling(dblBulkAlgoOrderQty / MktLot)) * MktLot;

                // The freeze cap is applied after lot rounding, so a FreezeQty that is not a
                // multiple of MktLot is returned as it is.
                if (dblBulkAlgoOrderQty > FreezeQty)
                    dblBulkAlgoOrderQty = FreezeQty;
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmBulkAlgoCreator-GetBulkAlgoMaxOrderQty", String.Empty, exception, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, String.Empty, clsConstantsEnums.EnumRequestType.Event);
            }
            return dblBulkAlgoOrderQty;
        }

        /// <summary>
        /// Number of slices calculation
        /// </summary>
        /// <param name="Strategy"></param>
        /// <param name="QtyNSE"></param>
        /// <param name="QtyBSE"></param>
        /// <param name="MaxOrderQty"></param>
        /// <param name="Exch"></param>
        /// <param name="OrderStatus"></param>
        /// <returns></returns>
        private string ChkNoOfSlices(string Strategy, string Exch, double QtyNSE, double QtyBSE, double MktLotSize, double MaxOrderQty,
                                     ref int OrderStatus)
        {
            // An empty result means no problem was found, and OrderStatus is then left untouched.
            // Each failing check sets OrderStatus and returns at once, so only the first problem
            // is reported.
            string Message = string.Empty;
            try
            {
                // Strategies other than ICEBERG and TWAP fall through and return an empty message.
                if (Strategy == "ICEBERG")
                {
                    // An interval of exactly "0" skips the whole check, so the slice count below
                    // is never divided by that interval.
                    if (this.txtIcebergSliceInterval.Text == "0")
                    {
                        return Message;
                    }
                    // A date that fails to parse stays DateTime.MinValue. An unparsable start then
                    // gives a very large span, an unparsable end a negative one, and both
                    // unparsable give 0 slices.
                    DateTime.TryParse(this.dtStartTime.Text, out var startDate);
                    DateTime.TryParse(this.dtEndTime.Text, out var endDate);
                    // The slice count is the whole-second span divided by the interval: 09:15:00
                    // to 10:15:00 is 3600 seconds, which at 60 seconds gives 60 slices.
                    int numberOfSlices = (int)(DateAndTime.DateDiff(DateInterval.Second, startDate, endDate) / clsBALCommon.gobjclsFunction.ConvertToInt(this.txtIcebergSliceInterval.Text));
                    if (Exch == "ALL")
                    {
                        if (QtyNSE == 0 && QtyBSE == 0)
                        {
                            Message = "Insufficient no. of Slices Generated for NSE and BSE";
                            OrderStatus = 1;
                            return Message;
                        }

                        // Here MaxOrderQty is a percentage and the quantity cancels out, so the
                        // slices needed are 100 / MaxOrderQty truncated. At 15 percent, 6 slices
                        // are needed and 60 pass. NSE is checked first, and BSE only if NSE
                        // passes.
                        if (QtyNSE != 0 && numberOfSlices < (int)(QtyNSE / ((QtyNSE * MaxOrderQty) / 100)))
                        {
                            Message = "Insufficient no. of Slices generated for NSE";
                            OrderStatus = 1;
                            return Message;
                        }
                        else if (QtyBSE != 0 && numberOfSlices < (int)(QtyBSE / ((QtyBSE * MaxOrderQty) / 100)))
                        {
                            Message = "Insufficient no. of Slices generated for BSE";
                            OrderStatus = 1;
                            return Message;
                        }
                    }
                    else
                    {
                        // For a single exchange, MaxOrderQty is taken as a quantity per slice:
                        // 1000 shares at 150 per slice need 6 slices after truncation.
                        if (Exch == "NSE" && numberOfSlices < (int)(QtyNSE / MaxOrderQty))
                        {
                            Message = "Insufficient no. of Slices generated for NSE";
                            OrderStatus = 1;
                            return Message;
                        }
                        else if (Exch == "BSE" && numberOfSlices < (int)(QtyBSE / MaxOrderQty))
                        {
                            Message = "Insufficient no. of Slices generated for BSE";
                            OrderStatus = 1;
                            return Message;
                        }
                    }

                }
                else if (Strategy == "TWAP")
                {
                    // TWAP counts slices the same way, from its own interval field.
                    DateTime.TryParse(this.dtStartTime.Text, out var startDate);
                    DateTime.TryParse(this.dtEndTime.Text, out var endDate);
                    int numberOfSlices = (int)(DateAndTime.DateDiff(DateInterval.Second, startDate, endDate) / (clsBALCommon.gobjclsFunction.ConvertToInt(this.txtTWAPSliceInterval.Text)));
                    if (Exch == "ALL")
                    {
                        // For ALL, whether an exchange takes part is read from the txtNSE and
                        // txtBSE fields, while the lot count comes from the quantity arguments.
                        // More slices than lots gives warning status 2: 60 slices for 2000 shares
                        // in lots of 50 (40 lots) is one such case.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSE.Text) != 0 && numberOfSlices > (int)(QtyNSE / MktLotSize))
                        {
                            Message = "No. of slices > No. of lots, hence algo will auto-calculate the slicing interval for NSE";
                            OrderStatus = 2;
                            return Message;
                        }
                        else if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtBSE.Text) != 0 && numberOfSlices > (int)(QtyBSE / MktLotSize))
                        {
                            if (Message == string.Empty)
                            {
                                Message = "No. of slices > No. of lots, hence algo will auto-calculate the slicing interval for BSE";
                            }
                            else
                            {
                                Message = Message + " & BSE";
                            }

                            OrderStatus = 2;
                            return Message;
                        }
                    }
                    else
                    {
                        // Single-exchange TWAP compares the slices only with the lots of the named
                        // exchange.
                        if (Exch == "NSE" && numberOfSlices > (int)(QtyNSE / MktLotSize))
                        {
                            Message = "No. of slices > No. of lots, hence algo will auto-calculate the slicing interval for NSE";
                            OrderStatus = 2;
                            return Message;
                        }
                        else if (Exch == "BSE" && numberOfSlices > (int)(QtyBSE / MktLotSize))
                        {
                            Message = "No. of slices > No. of lots, hence algo will auto-calculate the slicing interval for BSE";
                            OrderStatus = 2;
                            return Message;
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmBulkAlgoCreator-chkNoOfSlices", String.Empty, exception, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, String.Empty, clsConstantsEnums.EnumRequestType.Event);
            }
            // A logged exception also ends here with an empty message, since every non-empty
            // message returns straight away.
            return Message;
        }

        private void SubscribeEventHandlers()
        {
            // Each += adds a further subscription, so this must run once per form instance or each
            // filter fires more than once per key. Decimal filters go on the quantity, percentage
            // and tick fields; numeric ones go on intervals, randomness and bulk trade quantities.
            txtNSE.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            txtBSE.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtPOVTargetPerVolume.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtPOVSliceInterval.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtPOVMaxOrderQty.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtPOVAggressionMonitoringInterval.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtPOVRandomness.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtPOVBulkTrdQtyToBeExcluded.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtPOVMktProtPct.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtTWAPMaxPerVolume.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtTWAPSliceInterval.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtTWAPAggressionMonitoringInterval.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtTWAPRandomness.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtTWAPMaxOrderQtyPer.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtTWAPTickSize.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtTWAPBulkTrdQtyToBeExcluded.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtTWAPMktProtPct.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtIcebergAggressionMonitoringInterval.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtIcebergMaxOrderQtyPer.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtIcebergMaxPerVolume.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtIcebergMinDisclosedQty.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtIcebergSliceInterval.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtIcebergTicksize.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            this.txtICEBERGBulkTrdQtyToBeExcluded.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            this.txtIcebergMktProtPct.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
        }

        private void PopulateControls()
        {
            // Each Populate method appends items, so a second call duplicates every dropdown entry
            // and resets the selection.
            this.PopulateRefPriceType();
            this.PopulateAggressiveness();
            this.PopulateRefPriceLevel();
            this.PopulateVolumeAtExchange();
        }

        private void PopulateRefPriceType()
        {
            // Index 0 makes Auto the default reference price type for TWAP and Iceberg.
            this.cboTWAPRefPriceType.Items.Add("Auto");
            this.cboTWAPRefPriceType.Items.Add("Manual");
            this.cboTWAPRefPriceType.SelectedIndex = 0;

            this.cboIcebergRefPriceType.Items.Add("Auto");
            this.cboIcebergRefPriceType.Items.Add("Manual");
            this.cboIcebergRefPriceType.SelectedIndex = 0;
        }

        private void PopulateAggressiveness()
        {
            // Index 0 makes Auto the default aggressiveness for POV.
            this.cboPOVAggressiveness.Items.Add("Auto");
            this.cboPOVAggressiveness.Items.Add("Manual");
            this.cboPOVAggressiveness.SelectedIndex = 0;
        }

        private void PopulateRefPriceLevel()
        {
            // POV offers ten levels and defaults to the first, Prev CP. TWAP and Iceberg below
            // share a six-item list that defaults to ATP.
            this.cboPOVRefPriceLevel.Items.Add("Prev CP");
            this.cboPOVRefPriceLevel.Items.Add("ATP");
            this.cboPOVRefPriceLevel.Items.Add("Mid BP-SS");
            this.cboPOVRefPriceLevel.Items.Add("BP-SS-1t");
            this.cboPOVRefPriceLevel.Items.Add("BP-SS");
            this.cboPOVRefPriceLevel.Items.Add("LTP");
            this.cboPOVRefPriceLevel.Items.Add("BP-SS+1t");
            this.cboPOVRefPriceLevel.Items.Add("BP-OS-1t");
            this.cboPOVRefPriceLevel.Items.Add("BP-OS");
            this.cboPOVRefPriceLevel.Items.Add("Mid BP-OS");
            this.cboPOVRefPriceLevel.SelectedIndex = 0;

            this.cboTWAPRefPriceLevel.Items.Add("ATP");
            this.cboTWAPRefPriceLevel.Items.Add("BP-SS");
            this.cboTWAPRefPriceLevel.Items.Add("BP-SS+1t");
            this.cboTWAPRefPriceLevel.Items.Add("LTP");
            this.cboTWAPRefPriceLevel.Items.Add("BP-OS-1t");
            this.cboTWAPRefPriceLevel.Items.Add("BP-OS");
            this.cboTWAPRefPriceLevel.SelectedIndex = 0;

            this.cboIcebergRefPriceLevel.Items.Add("ATP");
            this.cboIcebergRefPriceLevel.Items.Add("BP-SS");
            this.cboIcebergRefPriceLevel.Items.Add("BP-SS+1t");
            this.cboIcebergRefPriceLevel.Items.Add("LTP");
            this.cboIcebergRefPriceLevel.Items.Add("BP-OS-1t");
            this.cboIcebergRefPriceLevel.Items.Add("BP-OS");
            this.cboIcebergRefPriceLevel.SelectedIndex = 0;
        }

        private void PopulateVolumeAtExchange()
        {
            // Index 2 selects ALL, the third item added, as the default for each of the three
            // panels.
            this.cboPOVVolAtExch.Items.Add("BSE");
            this.cboPOVVolAtExch.Items.Add("NSE");
            this.cboPOVVolAtExch.Items.Add("ALL");
            this.cboPOVVolAtExch.SelectedIndex = 2;

            this.cboTWAPVolAtExch.Items.Add("BSE");
            this.cboTWAPVolAtExch.Items.Add("NSE");
            this.cboTWAPVolAtExch.Items.Add("ALL");
            this.cboTWAPVolAtExch.SelectedIndex = 2;

            this.cboIcebergVolAtExch.Items.Add("BSE");
            this.cboIcebergVolAtExch.Items.Add("NSE");
            this.cboIcebergVolAtExch.Items.Add("ALL");
            this.cboIcebergVolAtExch.SelectedIndex = 2;
        }
        #endregion
        #region SpeardSheet Operations

        /// <summary>
        /// adds new (blank) row to spreadsheet
        /// </summary>
        private void AddNewBlankRow()
        {
            try
            {
                // Same monitor as ShowBulkAlgoMessage; taking it again on that caller's thread is
                // allowed because monitors are reentrant.
                Monitor.Enter(bulkalgoThread);
                // Layout is suspended only around the possible row insert, so the grid does not
                // redraw mid-change.
                this.fpsErrorReport.SuspendLayout();
                int intTotalRows = this.GetRowsCount();
                // A row is added only when filled rows reach the total. With 5 rows all filled,
                // one is inserted at index 5; with 5 rows and 3 filled, nothing is added and row 3
                // is reused.
                if (this.GetNonEmptyRows() > intTotalRows - 1)
                {
                    // Rows.Add(intTotalRows, 1) inserts one row at the current end position.
                    this.fpsErrorReport_Sheet.Rows.Add(intTotalRows, 1);
                }
                this.fpsErrorReport.ResumeLayout();
                Monitor.Exit(bulkalgoThread);
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmBulkAlgoCreator-AddNewBlankRow", string.Empty, exception, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Event);
            }
        }

        /// <summary>
        /// Get the number of rows in spread sheet
        /// </summary>
        /// <returns>int</returns>
        private int GetRowsCount()
        {
            return this.fpsErrorReport_Sheet.RowCount;
        }

        /// <summary>
        /// Get the number of non blank rows in spread sheet
        /// </summary>
        /// <returns>int</returns>
        private int GetNonEmptyRows()
        {
            // A row counts as filled when its OINumber cell text is non-empty; no other cell is
            // looked at.
            int consumedRows = 0;
            try
            {
                Monitor.Enter(bulkalgoThread);
                // Every row is scanned on each call, so the cost grows with the size of the grid.
                foreach (Row row in this.fpsErrorReport_Sheet.Rows)
                {
                    if (this.fpsErrorReport_Sheet.Cells[row.Index, this.fpsErrorReport_Sheet.Columns[OINumber].Index].Text != string.Empty)
                    {
                        consumedRows = consumedRows + 1;
                    }
                }
                Monitor.Exit(bulkalgoThread);
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmBulkAlgoCreator-getNonBlankRow", string.Empty, exception, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Event);
            }
            return consumedRows;
        }

        /// <summary>
        /// gets the index of last row
        /// </summary>
        /// <returns>int</returns>
        private int GetLastRow()
        {
            // Counts the same rows as GetNonEmptyRows but locks on the form instead of
            // bulkalgoThread. The count is returned as the index of the next free row, not of the
            // last filled one.
            int intLastRow = 0;
            try
            {
                lock (this)
                {
                    foreach (Row row in this.fpsErrorReport_Sheet.Rows)
                    {
                        if (this.fpsErrorReport_Sheet.Cells[row.Index, this.fpsErrorReport_Sheet.Columns[OINumber].Index].Text != string.Empty)
                        {
                            intLastRow = intLastRow + 1;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, "frmBulkAlgoCreator-getLastRow", string.Empty, exception, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Event);
            }
            return intLastRow;
        }
        #endregion
        /// <summary>
        /// Event Raised on the click of Column header for Checkboxes
        /// </summary>
        /// <param name="sender">Object - Spread</param>
        private void fpsErrorReport_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Header clicks set every eligible row at once; body clicks toggle one row's
                // checkbox.
                if (e.ColumnHeader == true)
                {
                    // Only a click on the column 0 header whose cell type is lchkType acts; other
                    // header clicks do nothing.
                    if (e.Column == 0 && this.fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].CellType == this.lchkType)
                    {
                        // A null header value converts to false, so the first header click ticks
                        // every eligible row.
                        if (Convert.ToBoolean(this.fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].Value))
                        {
                            this.fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].Value = false;
                            for (int loop = 0; loop < this.fpsErrorReport_Sheet.RowCount; loop++)
                            {
                                // Rows whose OINumber converts to 0, which includes blank rows,
                                // and red rows are skipped, so failed orders are never changed in
                                // bulk.
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsErrorReport_Sheet.Cells[loop, this.fpsErrorReport_Sheet.Columns[OINumber].Index].Text) != 0)
                                {
                                    if (this.fpsErrorReport_Sheet.Rows[loop].ForeColor != System.Drawing.Color.Red)
                                    {
                                        this.fpsErrorReport_Sheet.Cells[loop, 0].Value = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].Value = true;
                            // The same filter applies when ticking, so red and blank rows stay
                            // unticked.
                            for (int loop = 0; loop < this.fpsErrorReport_Sheet.RowCount; loop++)
                            {
                                if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.fpsErrorReport_Sheet.Cells[loop, this.fpsErrorReport_Sheet.Columns[OINumber].Index].Text) != 0)
                                {
                                    if (this.fpsErrorReport_Sheet.Rows[loop].ForeColor != System.Drawing.Color.Red)
                                    {
                                        this.fpsErrorReport_Sheet.Cells[loop, 0].Value = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    Boolean bTemp;
                    // Scans every row for the clicked one; only a click in column 0 changes
                    // anything.
                    for (int loop = 0; loop < this.fpsErrorReport_Sheet.RowCount; loop++)
                    {
                        if (e.Column == 0 && loop == e.Row)
                        {
                            // Red rows and checkbox cells with no value are not toggled, so a
                            // failed or blank row cannot be ticked by hand.
                            if (this.fpsErrorReport_Sheet.Rows[loop].ForeColor != System.Drawing.Color.Red && this.fpsErrorReport_Sheet.Cells[loop, 0].Value != null)
                            {
                                // A value that does not parse as a boolean leaves bTemp false and
                                // is therefore switched to true.
                                Boolean.TryParse(this.fpsErrorReport_Sheet.Cells[loop, 0].Value.ToString(), out bTemp);
                                if (bTemp == true)
                                    this.fpsErrorReport_Sheet.Cells[loop, 0].Value = false;
                                else if (bTemp == false)
                                    this.fpsErrorReport_Sheet.Cells[loop, 0].Value = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Form, String.Empty, this.Name + "Spread_CellClick", exception, String.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, String.Empty, clsConstantsEnums.EnumRequestType.Event);
            }
        }
    }
}
