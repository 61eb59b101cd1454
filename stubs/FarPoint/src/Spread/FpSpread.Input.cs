// Stands in for FarPoint.Win.Spread.FpSpread (the FarPoint Spread grid control), its handling of the user: clicks
// move the active cell and the selection, sort and filter columns, resize and move columns, toggle check boxes;
// keys move, edit and copy; each step raises the grid's events with the arguments the program's handlers read.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        private Control editor;
        private int editRow = -1, editColumn = -1;
        private int anchorRow = -1;
        private int resizeColumn = -1, resizeStartX, resizeStartWidth;
        private int dragColumn = -1, dragStartX;
        private bool dragging;
        private Point lastTipCell = new Point(-2, -2);
        private Point pendingToggle = new Point(-1, -1);
        private bool pendingToggleFrom;

        #region mouse
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Focused && editor == null) Focus();
            SheetView s = activeSheet;
            if (s == null) return;
            EndEdit(true);
            GridLayout l = ComputeLayout();
            HitTestInformation hi = HitTest(e.X, e.Y);
            if (hi.HeaderInfo != null && hi.ColumnViewport == 0 && hi.RowViewport < 0)
            {
                int column = hi.HeaderInfo.Column;
                if (column < 0) return;
                Band band = l.Columns.First(b => b.Index == column);
                if (e.Button == MouseButtons.Left && e.X >= band.End - 4 && s.Columns[column].Resizable)
                {
                    resizeColumn = column; resizeStartX = e.X; resizeStartWidth = band.Size;
                    return;
                }
                if (e.Button == MouseButtons.Left && AllowColumnMove) { dragColumn = column; dragStartX = e.X; dragging = false; }
                return;
            }
            if (hi.HeaderInfo != null && hi.RowViewport == 0)
            {
                int row = hi.HeaderInfo.Row;
                if (row < 0 || e.Button != MouseButtons.Left) return;
                if (MoveActiveCell(row, s.ActiveColumnIndex))
                    SelectOnClick(s, row, -1, true);
                return;
            }
            if (hi.RowViewport != 0 || hi.ColumnViewport != 0) return;
            CellRange cell = GetCellFromPixel(0, 0, e.X, e.Y);
            if (cell.Row < 0 || cell.Column < 0 || e.Button != MouseButtons.Left) return;
            if (!MoveActiveCell(cell.Row, cell.Column)) return;
            SelectOnClick(s, cell.Row, cell.Column, false);
            ICellType type = s.GetCellType(SheetArea.Data, cell.Row, cell.Column);
            if (type is CheckBoxCellType && CanEdit(cell.Row, cell.Column))
            {   // toggled when the mouse goes up, after CellClick, from the value it has now
                pendingToggle = new Point(cell.Column, cell.Row);
                pendingToggleFrom = CheckBoxCellType.IsChecked(s.Cells[cell.Row, cell.Column].Value);
            }
            else if (type is ComboBoxCellType && CanEdit(cell.Row, cell.Column))
                BeginEdit(null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SheetView s = activeSheet;
            if (s == null) return;
            if (resizeColumn >= 0)
            {
                s.Columns[resizeColumn].Width = Math.Max(4, resizeStartWidth + e.X - resizeStartX);
                return;
            }
            if (dragColumn >= 0 && Math.Abs(e.X - dragStartX) > 5) { dragging = true; Cursor = Cursors.SizeWE; return; }
            GridLayout l = ComputeLayout();
            bool onEdge = e.Y >= l.Client.Top && e.Y < l.Data.Top && l.Columns.Any(b => Math.Abs(e.X - b.End) <= 3 && s.Columns[b.Index].Resizable);
            Cursor = onEdge ? Cursors.VSplit : Cursors.Default;
            UpdateTip(e.X, e.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SheetView s = activeSheet;
            if (s == null) return;
            if (resizeColumn >= 0)
            {
                int column = resizeColumn;
                resizeColumn = -1;
                ColumnWidthChanged?.Invoke(this, new ColumnWidthChangedEventArgs(column));
                return;
            }
            if (dragColumn >= 0)
            {
                int from = dragColumn;
                dragColumn = -1;
                Cursor = Cursors.Default;
                if (dragging)
                {
                    dragging = false;
                    HitTestInformation target = HitTest(e.X, Math.Max(e.Y, 0));
                    int to = target.HeaderInfo?.Column ?? GetCellFromPixel(0, 0, e.X, ComputeLayout().Data.Top).Column;
                    if (to >= 0 && to != from)
                    {
                        s.Columns.Move(from, to);
                        ColumnDragMoveCompleted?.Invoke(this, new DragMoveCompletedEventArgs(from, to));
                    }
                    return;
                }
            }
            HitTestInformation hi = HitTest(e.X, e.Y);
            if (hi.HeaderInfo != null && hi.RowViewport < 0)
            {
                int column = hi.HeaderInfo.Column;
                if (column < 0) return;
                CellClickEventArgs ce = new CellClickEventArgs(View, hi.HeaderInfo.Row, column, e.X, e.Y, e.Button, true, false);
                CellClick?.Invoke(this, ce);
                if (ce.Cancel || e.Button != MouseButtons.Left) return;
                GridLayout l = ComputeLayout();
                Band band = l.Columns.First(b => b.Index == column);
                Rectangle header = new Rectangle(band.Start, l.Client.Top, band.Size, l.Data.Top - l.Client.Top);
                if (s.Columns[column].AllowAutoFilter && FilterButton(header).Contains(e.X, e.Y)) ShowFilterList(column, new Point(band.Start, l.Data.Top));
                else if (s.Columns[column].AllowAutoSort) SortByUser(column);
                return;
            }
            if (hi.HeaderInfo != null)
            {
                CellClick?.Invoke(this, new CellClickEventArgs(View, hi.HeaderInfo.Row, hi.HeaderInfo.Column, e.X, e.Y, e.Button, false, true));
                return;
            }
            CellRange cell = GetCellFromPixel(0, 0, e.X, e.Y);
            if (cell.Row >= 0 && cell.Column >= 0)
                CellClick?.Invoke(this, new CellClickEventArgs(View, cell.Row, cell.Column, e.X, e.Y, e.Button, false, false));
            Point toggle = pendingToggle;
            pendingToggle = new Point(-1, -1);
            if (toggle == new Point(cell.Column, cell.Row)) ToggleCheckBox(cell.Row, cell.Column, pendingToggleFrom);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (activeSheet == null) return;
            HitTestInformation hi = HitTest(e.X, e.Y);
            if (hi.HeaderInfo != null)
            {
                bool columnHeader = hi.RowViewport < 0;
                CellDoubleClick?.Invoke(this, new CellClickEventArgs(View, hi.HeaderInfo.Row, hi.HeaderInfo.Column, e.X, e.Y, e.Button, columnHeader, !columnHeader));
                return;
            }
            CellRange cell = GetCellFromPixel(0, 0, e.X, e.Y);
            if (cell.Row < 0 || cell.Column < 0) return;
            CellClickEventArgs ce = new CellClickEventArgs(View, cell.Row, cell.Column, e.X, e.Y, e.Button, false, false);
            CellDoubleClick?.Invoke(this, ce);
            ICellType type = activeSheet.GetCellType(SheetArea.Data, cell.Row, cell.Column);
            if (!ce.Cancel && e.Button == MouseButtons.Left && !(type is CheckBoxCellType) && CanEdit(cell.Row, cell.Column))
                BeginEdit(null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (activeSheet == null) return;
            List<int> rows = VisibleRows(activeSheet);
            int at = Math.Max(0, rows.IndexOf(topRow)) - Math.Sign(e.Delta) * 3;
            GridLayout l = ComputeLayout();
            at = Math.Max(0, Math.Min(at, rows.Count - Math.Max(1, l.FullyVisibleRows)));
            if (rows.Count > 0) SetTop(rows[at]);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            tip.Hide(this);
            lastTipCell = new Point(-2, -2);
        }

        /// <summary>Shows the tip of the cell under the mouse: the TextTipFetch handler's, or (OnlyAsNeeded) the cut-off text.</summary>
        private void UpdateTip(int x, int y)
        {
            if (TextTipPolicy == TextTipPolicy.Off || activeSheet == null) return;
            CellRange cell = GetCellFromPixel(0, 0, x, y);
            Point key = new Point(cell.Column, cell.Row);
            if (key == lastTipCell) return;
            lastTipCell = key;
            tip.Hide(this);
            if (cell.Row < 0 || cell.Column < 0) return;
            string text = activeSheet.GetText(SheetArea.Data, cell.Row, cell.Column);
            bool cut = TextRenderer.MeasureText(text, activeSheet.Resolve(SheetArea.Data, cell.Row, cell.Column).Font ?? Font).Width + 4 > activeSheet.Columns[cell.Column].Width;
            TextTipFetchEventArgs e = new TextTipFetchEventArgs(View, cell.Row, cell.Column, cut ? text : string.Empty, TextTipPolicy == TextTipPolicy.OnlyAsNeeded && cut);
            TextTipFetch?.Invoke(this, e);
            if (e.ShowTip && !string.IsNullOrEmpty(e.TipText))
                tip.Show(e.TipText, this, x + 12, y + 16, 5000);
        }
        #endregion

        #region active cell, selection, sort, filter
        /// <summary>Moves the active cell as the user asks: LeaveCell (which may cancel), then EnterCell.</summary>
        private bool MoveActiveCell(int row, int column)
        {
            SheetView s = activeSheet;
            int oldRow = s.ActiveRowIndex, oldColumn = s.ActiveColumnIndex;
            if (row == oldRow && column == oldColumn) return true;
            if (!s.Cells[row, column].CanFocus) return false;
            LeaveCellEventArgs le = new LeaveCellEventArgs(View, oldRow, oldColumn, row, column);
            LeaveCell?.Invoke(this, le);
            if (le.Cancel) return false;
            s.SetActiveCell(row, column);
            EnterCell?.Invoke(this, new EnterCellEventArgs(View, row, column));
            return true;
        }

        /// <summary>Selection after a click (column -1: on the row header), by operation mode, Ctrl and Shift.</summary>
        private void SelectOnClick(SheetView s, int row, int column, bool wholeRow)
        {
            bool rows = wholeRow || s.SelectsRows;
            bool ctrl = (ModifierKeys & Keys.Control) != 0, shift = (ModifierKeys & Keys.Shift) != 0;
            bool multi = s.OperationMode == OperationMode.ExtendedSelect || s.OperationMode == OperationMode.MultiSelect
                         || (s.OperationMode == OperationMode.Normal && s.SelectionPolicy != SelectionPolicy.Single);
            CellRange range = rows ? new CellRange(row, -1, 1, -1) : new CellRange(row, column, 1, 1);
            if (s.OperationMode == OperationMode.ReadOnly) return;
            if (shift && multi && anchorRow >= 0 && rows)
            {
                int top = Math.Min(anchorRow, row);
                range = new CellRange(top, -1, Math.Abs(row - anchorRow) + 1, -1);
                s.Models.Selection.SetSelection(range.Row, range.Column, range.RowCount, range.ColumnCount);
            }
            else if ((ctrl || s.OperationMode == OperationMode.MultiSelect) && multi && rows)
            {
                anchorRow = row;
                if (s.IsSelected(row, -1)) s.Models.Selection.RemoveSelection(row, -1, 1, -1);
                else s.Models.Selection.AddSelection(row, -1, 1, -1);
            }
            else
            {
                anchorRow = row;
                if (rows || s.OperationMode != OperationMode.Normal) s.Models.Selection.SetSelection(range.Row, range.Column, range.RowCount, range.ColumnCount);
                else s.Models.Selection.ClearSelection();
            }
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(View, range));
        }

        private void SortByUser(int column)
        {
            SheetView s = activeSheet;
            bool ascending = s.Columns[column].SortIndicator != SortIndicator.Ascending;
            AutoSortingColumnEventArgs e = new AutoSortingColumnEventArgs(column, ascending);
            AutoSortingColumn?.Invoke(this, e);
            if (e.Cancel) return;
            s.AutoSortColumn(column, ascending, true);
            AutoSortedColumn?.Invoke(this, new AutoSortedColumnEventArgs(column, ascending));
        }

        /// <summary>The list of a filtered column: "(All)" and each text the column shows.</summary>
        private void ShowFilterList(int column, Point at)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (string text in new[] { "(All)" }.Concat(activeSheet.DistinctTexts(column)))
            {
                string value = text;
                menu.Items.Add(value, null, (o, a) =>
                {
                    AutoFilteringColumnEventArgs e = new AutoFilteringColumnEventArgs(column, value);
                    AutoFilteringColumn?.Invoke(this, e);
                    if (!e.Cancel) activeSheet.AutoFilterColumn(column, value, 0);
                });
            }
            menu.Closed += (o, a) => BeginInvoke(new Action(menu.Dispose));
            menu.Show(this, at);
        }

        /// <summary>Sets the check box to the negation of the value it had when the user's click or key began
        /// (a CellClick or KeyDown handler that toggled it already ends with the same single toggle).</summary>
        private void ToggleCheckBox(int row, int column, bool from)
        {
            Cell cell = activeSheet.Cells[row, column];
            cell.Value = !from;
            ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(View, null, row, column));
        }
        #endregion

        #region keys
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.Home: case Keys.End: case Keys.PageUp: case Keys.PageDown:
                case Keys.Enter: case Keys.Tab: case Keys.Escape:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            SheetView a = activeSheet;
            bool spaceFrom = a != null && a.ActiveRowIndex >= 0 && a.ActiveColumnIndex >= 0 && CheckBoxCellType.IsChecked(a.Cells[a.ActiveRowIndex, a.ActiveColumnIndex].Value);
            base.OnKeyDown(e);
            SheetView s = activeSheet;
            if (e.Handled || s == null) return;
            // In Spread, each key goes through the input maps to an action. Here, the moves below
            // are fixed, and an input map only matters when its IsDisabled reports the key, which
            // makes the grid ignore it.
            if (inputMaps.Values.Any(m => m.IsDisabled(e.KeyCode, e.Modifiers))) return;
            int row = s.ActiveRowIndex, column = s.ActiveColumnIndex;
            GridLayout l = ComputeLayout();
            int page = Math.Max(1, l.FullyVisibleRows);
            switch (e.KeyCode)
            {
                case Keys.Up: MoveBy(-1, 0, e.Shift); break;
                case Keys.Down: MoveBy(1, 0, e.Shift); break;
                case Keys.Left: MoveBy(0, -1, e.Shift); break;
                case Keys.Right: MoveBy(0, 1, e.Shift); break;
                case Keys.PageUp: MoveBy(-page, 0, e.Shift); break;
                case Keys.PageDown: MoveBy(page, 0, e.Shift); break;
                case Keys.Home: if (e.Control) MoveTo(NextVisibleRow(-1, 1), column, e.Shift); else MoveTo(row, NextVisibleColumn(-1, 1), e.Shift); break;
                case Keys.End: if (e.Control) MoveTo(NextVisibleRow(s.RowCount, -1), column, e.Shift); else MoveTo(row, NextVisibleColumn(s.ColumnCount, -1), e.Shift); break;
                case Keys.Enter: AdvanceFrom(row, column, !e.Shift, true); break;
                case Keys.Tab: AdvanceFrom(row, column, !e.Shift, false); break;
                case Keys.F2: if (CanEdit(row, column)) BeginEdit(null); break;
                case Keys.Space:
                    if (s.GetCellType(SheetArea.Data, row, column) is CheckBoxCellType && CanEdit(row, column)) ToggleCheckBox(row, column, spaceFrom);
                    break;
                // Only copying is handled here. Ctrl+V and Ctrl+X, which paste and cut in Spread,
                // reach the default case and do nothing; their control characters are then skipped
                // by OnKeyPress as well.
                case Keys.C: if (e.Control) CopySelection(); break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            SheetView s = activeSheet;
            if (e.Handled || s == null || char.IsControl(e.KeyChar)) return;
            int row = s.ActiveRowIndex, column = s.ActiveColumnIndex;
            ICellType type = s.GetCellType(SheetArea.Data, row, column);
            if (type is CheckBoxCellType || !CanEdit(row, column)) return;
            BeginEdit(e.KeyChar.ToString());
            e.Handled = true;
        }

        private int NextVisibleRow(int from, int step)
        {
            SheetView s = activeSheet;
            for (int r = from + step; r >= 0 && r < s.RowCount; r += step) if (s.Rows[r].Visible) return r;
            return from < 0 || from >= s.RowCount ? s.ActiveRowIndex : from;
        }

        private int NextVisibleColumn(int from, int step)
        {
            SheetView s = activeSheet;
            for (int c = from + step; c >= 0 && c < s.ColumnCount; c += step) if (s.Columns[c].Visible) return c;
            return from < 0 || from >= s.ColumnCount ? s.ActiveColumnIndex : from;
        }

        private void MoveBy(int rows, int columns, bool extend)
        {
            SheetView s = activeSheet;
            int row = s.ActiveRowIndex, column = s.ActiveColumnIndex;
            for (int i = 0; i < Math.Abs(rows); i++) row = NextVisibleRow(row, Math.Sign(rows));
            for (int i = 0; i < Math.Abs(columns); i++) column = NextVisibleColumn(column, Math.Sign(columns));
            MoveTo(row, column, extend);
        }

        private void MoveTo(int row, int column, bool extend)
        {
            SheetView s = activeSheet;
            if (row < 0 || column < 0 || row >= s.RowCount || column >= s.ColumnCount) return;
            int oldRow = s.ActiveRowIndex;
            if (!MoveActiveCell(row, column)) return;
            if (s.SelectsRows && s.OperationMode != OperationMode.ReadOnly)
            {
                if (extend && anchorRow >= 0 && (s.OperationMode == OperationMode.ExtendedSelect || s.SelectionPolicy != SelectionPolicy.Single))
                    s.Models.Selection.SetSelection(Math.Min(anchorRow, row), -1, Math.Abs(row - anchorRow) + 1, -1);
                else
                {
                    anchorRow = row;
                    s.Models.Selection.SetSelection(row, -1, 1, -1);
                }
                if (row != oldRow) SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(View, new CellRange(row, -1, 1, -1)));
            }
            ShowCell(0, 0, row, column, VerticalPosition.Nearest, HorizontalPosition.Nearest);
        }

        /// <summary>Enter goes down a row, Tab across the row then to the next; past the last cell Advance is raised,
        /// and unless its handler cancels, focus goes on to the next control.</summary>
        private void AdvanceFrom(int row, int column, bool next, bool byRow)
        {
            SheetView s = activeSheet;
            int step = next ? 1 : -1;
            int r = row, c = column;
            if (byRow) r = NextVisibleRow(row, step);
            else
            {
                c = NextVisibleColumn(column, step);
                if (c == column) { r = NextVisibleRow(row, step); c = r == row ? column : NextVisibleColumn(next ? -1 : s.ColumnCount, step); }
            }
            if (r == row && c == column)
            {
                AdvanceEventArgs e = new AdvanceEventArgs(next, row, column);
                Advance?.Invoke(this, e);
                if (!e.Cancel) Parent?.SelectNextControl(this, next, true, true, true);
                return;
            }
            MoveTo(r, c, false);
        }

        /// <summary>Ctrl+C: the selected cells (or the active one) as tab-separated text, with the column labels first
        /// when the clipboard options ask for them.</summary>
        private void CopySelection()
        {
            SheetView s = activeSheet;
            CellRange[] ranges = s.GetSelections();
            CellRange r = ranges.Length > 0 ? ranges[0] : new CellRange(s.ActiveRowIndex, s.ActiveColumnIndex, 1, 1);
            int top = Math.Max(0, r.Row), left = Math.Max(0, r.Column);
            int bottom = r.Row < 0 ? s.NonEmptyRowCount : Math.Min(s.RowCount, r.Row + r.RowCount);
            int right = r.Column < 0 ? s.ColumnCount : Math.Min(s.ColumnCount, r.Column + r.ColumnCount);
            int[] columns = Enumerable.Range(left, Math.Max(0, right - left)).Where(c => s.Columns[c].Visible).ToArray();
            StringBuilder sb = new StringBuilder();
            if (ClipboardOptions == ClipboardOptions.ColumnHeaders)
                sb.Append(string.Join("\t", columns.Select(c => s.Columns[c].Label))).Append("\r\n");
            for (int row = top; row < bottom; row++)
                if (s.Rows[row].Visible)
                    sb.Append(string.Join("\t", columns.Select(c => s.GetText(SheetArea.Data, row, c)))).Append("\r\n");
            if (sb.Length > 0) Clipboard.SetText(sb.ToString());
        }
        #endregion

        #region editing
        /// <summary>The user may edit a cell in the Normal and RowMode operation modes, unless it is locked on a protected sheet.</summary>
        private bool CanEdit(int row, int column)
        {
            SheetView s = activeSheet;
            if (s.OperationMode != OperationMode.Normal && s.OperationMode != OperationMode.RowMode) return false;
            if (row < 0 || column < 0 || row >= s.RowCount || column >= s.ColumnCount) return false;
            StyleInfo st = s.Resolve(SheetArea.Data, row, column);
            if (s.Protect && st.Locked) return false;
            ICellType type = st.CellType;
            return !(type is ImageCellType) && !(type is TextCellType t && t.ReadOnly);
        }

        /// <summary>Opens the editor on the active cell: a list for combo cells, a text box for the rest.</summary>
        private void BeginEdit(string firstText)
        {
            SheetView s = activeSheet;
            int row = s.ActiveRowIndex, column = s.ActiveColumnIndex;
            EndEdit(true);
            ShowCell(0, 0, row, column, VerticalPosition.Nearest, HorizontalPosition.Nearest);
            GridLayout l = ComputeLayout();
            Band? rb = l.Rows.Cast<Band?>().FirstOrDefault(b => b.Value.Index == row);
            Band? cb = l.Columns.Cast<Band?>().FirstOrDefault(b => b.Value.Index == column);
            if (rb == null || cb == null) return;
            StyleInfo st = s.Resolve(SheetArea.Data, row, column);
            ICellType type = st.CellType ?? GeneralRenderer;
            string text = s.GetText(SheetArea.Data, row, column);
            Control c;
            if (type is ComboBoxCellType combo)
            {
                FpCombo box = new FpCombo { DropDownStyle = combo.Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
                box.Items.AddRange(combo.Items ?? new string[0]);
                box.SelectedIndex = Array.IndexOf(combo.Items ?? new string[0], text);
                if (combo.Editable) box.Text = text;
                box.SelectedIndexChanged += (o, a) =>
                {
                    if (editor != box || box.SelectedIndex < 0) return;
                    s.Cells[row, column].Value = box.SelectedItem.ToString();
                    ComboSelChange?.Invoke(this, new EditorNotifyEventArgs(View, box, row, column));
                };
                box.DropDown += (o, a) =>
                {
                    SubEditorOpeningEventArgs e = new SubEditorOpeningEventArgs(row, column);
                    SubEditorOpening?.Invoke(this, e);
                    if (e.Cancel) BeginInvoke(new Action(() => box.DroppedDown = false));
                };
                c = box;
            }
            else
            {
                TextBox box = new TextBox { BorderStyle = BorderStyle.None, Text = firstText ?? text };
                if (type is TextCellType t) { box.MaxLength = t.MaxLength; box.Multiline = t.Multiline; }
                box.SelectionStart = box.Text.Length;
                c = box;
            }
            c.Font = st.Font ?? Font;
            c.Bounds = new Rectangle(cb.Value.Start + 1, rb.Value.Start + 1, cb.Value.Size - 2, rb.Value.Size - 2);
            c.KeyDown += EditorKeyDown;
            c.Leave += (o, a) => { if (editor == o) EndEdit(true); };
            // Spread raises EditModeOn when an editor opens and EditModeOff when it closes.
            // Opening the editor here and closing it in EndEdit raise neither event; only Change
            // follows a committed edit.
            editor = c; editRow = row; editColumn = column;
            Controls.Add(c);
            c.Focus();
            if (c is FpCombo fc && firstText == null && !fc.DroppedDown) fc.DroppedDown = true;
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { EndEdit(false); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && !(sender is TextBox t && t.Multiline && e.Control))
            {
                if (sender is FpCombo fc && fc.DroppedDown) return;
                EndEdit(true);
                e.Handled = true;
                AdvanceFrom(activeSheet.ActiveRowIndex, activeSheet.ActiveColumnIndex, !e.Shift, true);
            }
            else if (e.KeyCode == Keys.Tab) { EndEdit(true); e.Handled = true; AdvanceFrom(activeSheet.ActiveRowIndex, activeSheet.ActiveColumnIndex, !e.Shift, false); }
        }

        /// <summary>Closes the editor; with commit, the typed text becomes the value if its cell type accepts it, and Change is raised.</summary>
        private void EndEdit(bool commit)
        {
            Control c = editor;
            if (c == null) return;
            editor = null;
            SheetView s = activeSheet;
            ChangeEventArgs changed = null;
            if (commit && s != null && editRow < s.RowCount && editColumn < s.ColumnCount)
            {
                ICellType type = s.GetCellType(SheetArea.Data, editRow, editColumn);
                string text = c.Text;
                if (text != s.GetText(SheetArea.Data, editRow, editColumn) && (!(type is BaseCellType b) || b.Accepts(text)))
                {
                    s.Cells[editRow, editColumn].Text = text;
                    changed = new ChangeEventArgs(View, editRow, editColumn);
                }
            }
            editRow = editColumn = -1;
            Controls.Remove(c);
            bool hadFocus = c.ContainsFocus;
            c.Dispose();
            if (hadFocus) Focus();
            Invalidate();
            if (changed != null) Change?.Invoke(this, changed);
        }
        #endregion
    }
}
