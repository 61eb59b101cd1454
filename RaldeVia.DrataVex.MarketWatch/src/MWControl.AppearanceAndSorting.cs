/*
 * Handles the market watch grid's look, selection and sorting. Appearance setters and getters read
 * and write the Spread sheet's fonts, alternating row colours and number cell types, and store
 * form geometry values. Sorting keeps one SortInfo built from the chosen header's current view
 * column: EnableAutoSorting builds it and sorts, a finished column drag rebuilds it, and each sort
 * reselects the row whose tag equals Token. MWBcastHandling records which rows lie near the
 * visible viewport, and SetCellColorByValueAX flashes only cells in those rows, with a 10-second
 * timer per cell. Most methods log exceptions to the file log instead of raising them.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class MWControl : UserControl
    {
        /// <summary>
        /// Runs for every mouse button. A right click also moves the active row under the pointer,
        /// takes focus and raises OnActivateMktWatch before MWCellClick is raised.
        /// </summary>
        private void fpMainSpread_cellclick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    HitTestInformation hti = fpMainSpread.HitTest(e.X, e.Y);

                    // A negative viewport index means the click fell outside any cell area, such
                    // as a header, so the active row is left as it was.
                    if (hti.RowViewport >= 0 && hti.ColumnViewport >= 0)
                    {
                        // Also stores the clicked row in the shared rowIndex field, not just in
                        // the sheet.
                        rowIndex = fpMainSpread.GetCellFromPixel(hti.RowViewport, hti.ColumnViewport, e.X, e.Y).Row;
                        fpMainSheet.ActiveRowIndex = rowIndex;
                    }

                    this.Focus();

                    if (OnActivateMktWatch != null)
                    {
                        OnActivateMktWatch();
                    }
                }
                if (MWCellClick != null)
                {
                    MWCellClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "fpMainSpread_cellclick", ex);
            }
        }

        public bool ShowToolTip
        {
            get { return _showToolTip; }
            set { _showToolTip = value; }
        }

        /// <summary>
        /// Gives both alternating row slots the same colour, so the grid shows no stripes. It also
        /// overwrites the slot 0 colour that SetAlternatingFirstRowColor set, though
        /// _alternateFirstRowColor still holds it. To get two colours, call this first and
        /// SetAlternatingFirstRowColor after.
        /// </summary>
        public void SetAlternatingRowColor(Color color2)
        {
            try
            {
                this._alternateRowColor = color2;
                fpMainSheet.AlternatingRows[0].BackColor = _alternateRowColor;
                fpMainSheet.AlternatingRows[1].BackColor = color2;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "fpMainSpread_SelectionChanged", ex);
            }

        }
        /// <summary>
        /// Puts the new colour in slot 0 and restores slot 1 from _alternateRowColor, so each row
        /// pair alternates between the two stored colours.
        /// </summary>
        public void SetAlternatingFirstRowColor(Color color2)
        {
            try
            {
                this._alternateFirstRowColor = color2;
                fpMainSheet.AlternatingRows[0].BackColor = color2;
                fpMainSheet.AlternatingRows[1].BackColor = _alternateRowColor;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "SetAlternatingFirstRowColor", ex);
            }
        }

        /// <summary>
        /// Reads the sheet's slot 0 colour, not the _alternateRowColor field. After
        /// SetAlternatingFirstRowColor it therefore returns the first-row colour.
        /// </summary>
        public Color GetAlternatingRowColor()
        {
            return fpMainSheet.AlternatingRows[0].BackColor;
        }
        public Color GetAlternatingFirstRowColor()
        {
            return _alternateFirstRowColor;
        }

        public float GetFont()
        {
            return this.fpMainSpread.Font.Size;
        }

        public FontStyle GetFontstyle()
        {
            return this.fpMainSpread.Font.Style;
        }

        public FontFamily GetFontFamily()
        {
            return this.fpMainSpread.Font.FontFamily;
        }
        public float GetHeaderFont()
        {
            return this.fpMainSpread.ActiveSheet.ColumnHeader.DefaultStyle.Font.Size;
        }

        public FontStyle GetHeaderFontStyle()
        {
            return this.fpMainSpread.ActiveSheet.ColumnHeader.DefaultStyle.Font.Style;
        }

        public FontFamily GetHeaderFontFamily()
        {
            return this.fpMainSpread.ActiveSheet.ColumnHeader.DefaultStyle.Font.FontFamily;
        }

        public long GetWidth()
        {
            return fpMainSpread.Width;
        }

        public int GetActiveRowIndex()
        {
            return fpMainSheet.ActiveRowIndex;
        }

        /// <summary>
        /// Treats the value as a count of seconds after midnight on 1 January 1980 and formats the
        /// result with the configured market watch format. Example: 86400 gives the instant of 2
        /// January 1980, 00:00:00. Zero gives a single space, so the cell looks blank. If parsing
        /// or formatting fails, the error is logged and an empty string is returned.
        /// </summary>
        public string GetDateTime(double UnixDate)
        {
            string strDateTime = string.Empty;

            try
            {
                if (UnixDate != 0)
                {
                    // A new DateTimeFormatInfo is culture-independent, so the fixed date string
                    // parses the same way on every machine locale.
                    DateTime n = DateTime.Parse("01/01/1980", new System.Globalization.DateTimeFormatInfo());
                    n = AddSeconds(n, UnixDate);

                    strDateTime = n.ToString(clsVariables.TWSDateFormatMktwatch, CultureInfo.InvariantCulture);
                }
                else
                {
                    strDateTime = " ";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "GetDateTime", ex);
            }
            return strDateTime;
        }

        public DateTime AddSeconds(DateTime time, double seconds)
        {
            return time.AddSeconds(seconds);
        }

        public int GetRowsCount()
        {
            return fpMainSheet.Rows.Count;
        }

        /// <summary>
        /// Counts rows whose exchange id cell has text, so blank placeholder rows in the sheet are
        /// left out of the total.
        /// </summary>
        public int GetNonEmptyRows()
        {
            int nonEmptyRows = 0;

            try
            {
                lock (this)
                {

                    foreach (Row row in fpMainSheet.Rows)
                    {
                        if (!string.IsNullOrEmpty(fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Text))
                        {
                            nonEmptyRows++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "AddSeconds", ex);
            }

            return nonEmptyRows;
        }

        /// <summary>
        /// Counts back from the bottom of the sheet. Example: with 10 rows and count 1, row 9
        /// becomes active. The row's tag, when present, becomes Token, which SortOnColumn later
        /// uses to find this row again after a sort.
        /// </summary>
        public void SetActiveRowIndex(int count)
        {
            try
            {
                lock (this)
                {
                    fpMainSheet.ActiveRowIndex = fpMainSheet.RowCount - count;

                    if (fpMainSheet.ActiveRow.Tag != null)
                    {
                        Token = fpMainSheet.ActiveRow.Tag.ToString();
                    }
                    // Scrolls the active row to the middle of the view and then selects the whole
                    // row across every column.
                    fpMainSpread.ShowRow(0, fpMainSheet.ActiveRowIndex, VerticalPosition.Center);
                    fpMainSpread.ActiveSheet.Models.Selection.SetSelection(fpMainSheet.ActiveRowIndex, 0, 1, fpMainSheet.ColumnCount);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "SetActiveRowIndex", ex);
            }
        }

        /// <summary>
        /// These four read the hosting control's geometry through Parent. With no parent they
        /// throw, because there is no catch here.
        /// </summary>
        public int GetFormHeight()
        {
            return this.Parent.Height;
        }

        public int GetFormWidth()
        {
            return this.Parent.Width;
        }

        public int GetFormLeft()
        {
            return this.Parent.Left;
        }

        public int GetFormTop()
        {
            return this.Parent.Top;
        }

        /// <summary>
        /// The setters below only store the value in a field and return it; they do not move or
        /// resize the parent.
        /// </summary>
        public int SetFormHeight(int height)
        {
            return _formheight = height;
        }
        public int SetFormHeightRetail(int height)
        {
            return _formheightRetail = height;
        }
        public int SetFormTopRetail(int top)
        {
            return _formtopRetail = top;
        }

        public int SetFormWidth(int width)
        {
            return _formwidth = width;
        }

        public int SetFormLeft(int left)

        {
            return _formleft = left;
        }

        public int SetFormTop(int top)
        {
            return _formtop = top;
        }

        /// <summary>
        /// Gives the price and change columns one shared double cell type, and the PD percent
        /// column a separate one, so they format values differently. Columns are found by the
        /// HeaderTags name. If one lookup fails, the catch logs it and the columns after it keep
        /// their old cell type.
        /// </summary>
        public void SetNumberFormatStyle()
        {
            try
            {
                fpMainSheet.Columns[HeaderTags.ATP.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.BUY_PRICE.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.HIGH_PRICE.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.LOW_PRICE.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.LTP.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.NET_CHANGE.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.PER_CHANGE.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.OPEN_PRICE.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.PREVIOUS_CLOSE.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.SELL_PRICE.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.LTP2.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.PD.ToString()].CellType = doubleCellType;
                fpMainSheet.Columns[HeaderTags.PD_PERCENT.ToString()].CellType = doubleCellType1;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "SetNumberFormatStyle", ex);
            }
        }

        /// <summary>
        /// Turns on control-driven sorting for one column. Built-in header-click sorting is
        /// switched off on every column, so clicking a header cannot change the order. Holds _lock
        /// while it sets the flags and sorts. DisableAutoSorting locks on this instead, so the two
        /// calls do not exclude each other.
        /// </summary>
        public void EnableAutoSorting(HeaderTags header, bool Ascending)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(_lock, ref lockTaken);
                EnableAutoSort = true;
                SortAscending = Ascending;
                AutoSortColumn = header;
                foreach (FarPoint.Win.Spread.Column column in fpMainSheet.Columns)
                {
                    column.AllowAutoSort = false;
                }
                // SortRows takes a view column index. The header's model column is mapped to its
                // view position, because the user may have reordered the columns.
                sortInfo[0] = new SortInfo(fpMainSheet.GetViewColumnFromModelColumn(fpMainSheet.Columns[header.ToString()].Index), SortAscending);
                this.SortOnColumn();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "EnableAutoSorting", ex);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(_lock);
                }
            }
        }

        /// <summary>
        /// Rebuilds the single sort entry from the stored header and direction. This is needed
        /// after a column move, because the old view index would then point at a different column.
        /// </summary>
        private void ReInitSortColumn()
        {
            try
            {

                sortInfo[0] = new SortInfo(fpMainSheet.GetViewColumnFromModelColumn(fpMainSheet.Columns[AutoSortColumn.ToString()].Index), SortAscending);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "ReInitSortColumn", ex);
            }
        }

        /// <summary>
        /// Only clears the flag and keeps built-in sorting off. The current row order and sortInfo
        /// stay as they are, and SortOnColumn does nothing until sorting is enabled again.
        /// </summary>
        public void DisableAutoSorting()
        {
            try
            {
                lock (this)
                {
                    EnableAutoSort = false;
                    foreach (FarPoint.Win.Spread.Column column in fpMainSheet.Columns)
                    {
                        column.AllowAutoSort = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "DisableAutoSorting", ex);
            }
        }

        public bool IsAutoSortingEnabled()
        {
            return EnableAutoSort;
        }
        public bool IsAutoSortingAscending()
        {
            return SortAscending;
        }

        public HeaderTags GetAutoSortColumn()
        {
            return AutoSortColumn;
        }

         private void fpMainSpread_ColumnDragMoveCompleted(object sender, DragMoveCompletedEventArgs e)
         {
             try
             {
                 this.ReInitSortColumn();
             }
             catch (Exception ex)
             {
                 clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "fpMainSpread_ColumnDragMoveCompleted", ex);
             }
         }

        public SheetView GetMktWatchGrid()
        {
            return this.fpMainSpread.ActiveSheet;
        }

        public void ReInitExchColors()
        {
            try
            {
                foreach (Row row in fpMainSheet.Rows)
                {
                    if (row.Tag != null)
                    {
                        if (exchangeColorMap.ContainsKey(fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Value.ToString()))
                        {
                            row.ForeColor = exchangeColorMap[fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].Value.ToString()];
                            row.BackColor = fpMainSheet.Cells[row.Index, fpMainSheet.Columns[HeaderTags.EXCHANGE_ID.ToString()].Index].BackColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "ReInitExchColors", ex);
            }
        }

        /// <summary>
        /// After a sort, rows have moved. The map of rows near the viewport is rebuilt first, and
        /// then the active cell and whole-row selection go back to the position last recorded by
        /// LeaveCell.
        /// </summary>
        private void fpMainSpread_AutoSortedColumn(object sender, AutoSortedColumnEventArgs e)
        {
            try
            {
                this.MWBcastHandling();
                fpMainSpread.ActiveSheet.SetActiveCell(mintHoldRow, mintHoldCol);
                fpMainSpread.ActiveSheet.Models.Selection.SetSelection(mintHoldRow, 0, 1, fpMainSpread.ActiveSheet.ColumnCount);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "fpMainSpread_AutoSortedColumn", ex);
            }
        }

        /// <summary>
        /// Records the cell being left so that AutoSortedColumn can restore it. When the pointer is
        /// over a header that is in sort, the recorded position is left unchanged.
        /// </summary>
        private void fpMainSpread_LeaveCell(object sender, LeaveCellEventArgs e)
        {
            try
            {
                HitTestInformation hTest;
                Point mousePos = fpMainSpread.PointToClient(Control.MousePosition);
                hTest = fpMainSpread.HitTest(mousePos.X, mousePos.Y);
                if (hTest != null && hTest.HeaderInfo != null)
                {
                    if (!hTest.HeaderInfo.InSort)
                    {
                        mintHoldRow = e.Row; mintHoldCol = e.Column;
                    }
                }
                else
                {
                    mintHoldRow = e.Row; mintHoldCol = e.Column;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "fpMainSpread_LeaveCell", ex);
            }
        }

        /// <summary>
        /// Splits the colour's Win32 value into three byte components and returns 255 minus each
        /// one. If the split throws, all three stay 0, so the result is white.
        /// </summary>
        public Color InvertColor(Color pcolor)
        {
            int r = 0, g = 0, b = 0;

            try
            {
                int i = ColorTranslator.ToWin32(pcolor);
                long l1, l2, l3;

                l1 = i % 256;
                l2 = ((i & 0xff00ff00)) / 256;
                l3 = ((i & 0xff0000)) / 65536;

                r = int.Parse(l1.ToString());
                g = int.Parse(l2.ToString());
                b = int.Parse(l3.ToString());



            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "InvertColor", ex);
            }
            return Color.FromArgb(255 - r, 255 - g, 255 - b);
        }

        /// <summary>
        /// Sorts every row with the current sortInfo, and then SetActiveRow selects the row tagged
        /// with Token again. The selection therefore follows the same instrument, not the same
        /// position. Nothing happens while auto sort is disabled.
        /// </summary>
        public void SortOnColumn()
        {
            try
            {
                if (EnableAutoSort)
                {
                    fpMainSheet.SortRows(0, fpMainSheet.RowCount, sortInfo);
                    this.SetActiveRow();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "SortOnColumn", ex);
            }

        }

        /// <summary>
        /// Looks up the row whose tag equals Token and selects it across all columns. If the lookup
        /// fails, the outer catch logs it and the selection stays where the sort left it.
        /// </summary>
        private void SetActiveRow()
        {
            try
            {
                if (Token != null)
                {
                    try
                    {
                        int rowIndex = fpMainSheet.GetRowFromTag(null, Token).Index;
                        this.fpMainSpread.ActiveSheet.ActiveRowIndex = rowIndex;
                        fpMainSpread.ActiveSheet.Models.Selection.SetSelection(rowIndex, 0, 1, fpMainSpread.ActiveSheet.ColumnCount);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }


                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "SetActiveRow", ex);
            }
        }

        /// <summary>
        /// Flashes a cell when its value changes. Only rows that are keys in ltag2tagMap are
        /// handled, so rows outside the area recorded by MWBcastHandling are skipped. An equal
        /// value changes nothing.
        /// </summary>
        public void SetCellColorByValueAX(int rnRow, int Col, object Objoldvalue, double newValue, BuySellIndicator Indicator)
        {
            try
            {
                if (ltag2tagMap.ContainsKey(Convert.ToString(rnRow)))
                {
                    double dOldValue = Convert.ToDouble(Objoldvalue);
                    if (dOldValue != newValue)
                    {
                        // A rise paints the high scheme on the Buy side and the low scheme on the
                        // Sell side. A fall does the opposite. Example: a Sell-side price dropping
                        // from 101.5 to 101 gets the high colours.
                        if (newValue > dOldValue)
                        {
                            if (Indicator == BuySellIndicator.Buy)
                            {
                                // The colour goes on the view row mapped from the model row, so it
                                // lands on the right cell even when sorting has reordered the
                                // rows.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(rnRow), Col].BackColor = MiraVex.clsVariables.ColorSchemeHigh;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(rnRow), Col].ForeColor = MiraVex.clsVariables.ForeColorSchemeHigh;
                            }
                            else
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(rnRow), Col].BackColor = MiraVex.clsVariables.ColorSchemeLow;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(rnRow), Col].ForeColor = MiraVex.clsVariables.ForeColorSchemeLow;
                            }

                        }
                        else
                        {
                            if (Indicator == BuySellIndicator.Buy)
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(rnRow), Col].BackColor = MiraVex.clsVariables.ColorSchemeLow;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(rnRow), Col].ForeColor = MiraVex.clsVariables.ForeColorSchemeLow;
                            }
                            else
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(rnRow), Col].BackColor = MiraVex.clsVariables.ColorSchemeHigh;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(rnRow), Col].ForeColor = MiraVex.clsVariables.ForeColorSchemeHigh;
                            }
                        }

                        // Key for the reset timer of one cell, unique while the column count stays
                        // the same. Example: model row 3 in a 20-column sheet, column 5, gives 3 *
                        // 20 + 5 = 65.
                        int index = (rnRow * fpMainSheet.ColumnCount) + (Col);

                        // Each cell gets one 10-second timer, kept under its key in
                        // colColorReserTimer and mapped back to the key in timerToIndex for the
                        // tick handler.
                        if (!colColorReserTimer.ContainsKey(index))
                        {
                            m_ColorResetTimer = new System.Timers.Timer();
                            m_ColorResetTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_ColorResetTimer_Tick);


                            m_ColorResetTimer.Interval = 10000;
                            m_ColorResetTimer.Enabled = true;
                            m_ColorResetTimer.Start();
                            colColorReserTimer.Add(index, m_ColorResetTimer);
                            timerToIndex.Add(m_ColorResetTimer, index);
                        }
                        else
                        {
                            // Turning an existing timer off and on restarts its interval. A cell
                            // that keeps changing stays coloured until 10 seconds after its last
                            // change.
                            colColorReserTimer[index].Enabled = false;
                            colColorReserTimer[index].Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "MWControl", "SetCellColorByValueAX", ex);
            }
        }

        /// <summary>
        /// Replaces ltag2tagMap with a new map each call, so rows that left the view stop being
        /// flashed. When the sheet has no non-empty rows, the map stays empty and
        /// SetCellColorByValueAX colours nothing.
        /// </summary>
        public void MWBcastHandling()
        {
            try
            {
                ltag2tagMap = new Dictionary<string, string>();
                if (fpMainSheet.NonEmptyRowCount > 0)
                {
                    float Rowheight = fpMainSheet.Rows[0].Height;
                    int Pageheight = this.Height;
                    double TotalRowsPossibleInOnePage = Math.Ceiling((double)(fpMainSpread.Height / Rowheight));
                    int rnstart = fpMainSpread.GetViewportTopRow(0);
                    int rnEnd = fpMainSpread.GetViewportBottomRow(0);
                    // Adds a margin of 2 rows above and 5 below the visible viewport. Example:
                    // viewport rows 10 to 30 in a 33-row sheet give 8 and 35, and 35 is clamped to
                    // 33, so rows 8 to 32 are scanned.
                    if (rnstart >= 2)
                    {
                        rnstart = rnstart - 2;
                    }
                    else
                    {
                        rnstart = 0;
                    }

                    rnEnd = rnEnd + 5;
                    if (rnEnd >= fpMainSheet.RowCount)
                    {
                        rnEnd = fpMainSheet.RowCount;
                    }

                    for (int rnRow = rnstart; rnRow < rnEnd; rnRow++)
                    {
                        // Rows with an empty security id cell are skipped. The key is the index of
                        // the row found by the row's security id tag, stored as a string, and the
                        // value is that id. A key already present makes Add throw, and the catch
                        // keeps only the rows added before it.
                        if (this.fpMainSheet.Cells[rnRow, fpMainSheet.Columns[HeaderTags.SECURITY_ID.ToString()].Index].Text != string.Empty)
                        {
                            string securityID = fpMainSheet.Rows[rnRow].Tag.ToString();
                            int viewRow = fpMainSheet.Rows[securityID].Index;
                            ltag2tagMap.Add(viewRow.ToString(), securityID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG, "frmBlotter_BlotterBcastHandling", string.Empty, ex);
            }
        }
    }
}
