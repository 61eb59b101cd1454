// Stands in for FarPoint.Win.Spread.FpSpread (the FarPoint Spread grid control), its layout and painting: where
// each header, row and column of the active sheet lies on screen, the scroll position, and the drawing of it all.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread
    {
        /// <summary>A row or column on screen: its index and where it starts, and its size in pixels.</summary>
        internal struct Band
        {
            public int Index, Start, Size;
            public int End => Start + Size;
        }

        /// <summary>What one paint puts where; hit tests answer from the same computation.</summary>
        internal class GridLayout
        {
            public Rectangle Client, Data, Corner;
            public List<Band> Rows = new List<Band>(), Columns = new List<Band>();
            public List<Band> HeaderRows = new List<Band>(), RowHeaderColumns = new List<Band>();
            public int FullyVisibleRows;
        }

        private bool updatingBars;
        private static readonly GeneralCellType GeneralRenderer = new GeneralCellType();
        private static readonly ColumnHeaderRenderer HeaderRendererDefault = new ColumnHeaderRenderer();

        private List<int> VisibleRows(SheetView s) { lock (s.Sync) return Enumerable.Range(0, s.rows.Count).Where(r => s.rows[r].Visible).ToList(); }

        private List<int> ScrollableColumns(SheetView s)
        {
            lock (s.Sync) return Enumerable.Range(0, s.cols.Count).Where(c => c >= s.FrozenColumnCount && s.cols[c].Visible).ToList();
        }

        private int VisibleRowAt(int position)
        {
            List<int> v = activeSheet == null ? new List<int>() : VisibleRows(activeSheet);
            return v.Count == 0 ? 0 : v[Math.Max(0, Math.Min(position, v.Count - 1))];
        }

        private int ScrollableColumnAt(int position)
        {
            List<int> v = activeSheet == null ? new List<int>() : ScrollableColumns(activeSheet);
            return v.Count == 0 ? 0 : v[Math.Max(0, Math.Min(position, v.Count - 1))];
        }

        private void SetTop(int row)
        {
            int old = topRow;
            topRow = Math.Max(0, row);
            if (old != topRow)
            {
                Invalidate();
                TopChange?.Invoke(this, new TopChangeEventArgs(old, topRow));
            }
        }

        internal GridLayout ComputeLayout()
        {
            GridLayout l = new GridLayout();
            Rectangle client = ClientRectangle;
            if (borderStyle != BorderStyle.None) client.Inflate(-1, -1);
            l.Client = client;
            SheetView s = activeSheet;
            if (s == null) { l.Data = client; return l; }
            lock (s.Sync)
            {
                int headerHeight = 0, rowHeaderWidth = 0;
                if (s.ColumnHeader.Visible)
                    for (int r = 0; r < s.headerRows.Count; r++)
                        if (s.headerRows[r].Visible)
                        {
                            int hh = (int)s.ColumnHeader.Rows[r].Height;
                            l.HeaderRows.Add(new Band { Index = r, Start = client.Top + headerHeight, Size = hh });
                            headerHeight += hh;
                        }
                if (s.RowHeader.Visible)
                    for (int c = 0; c < s.rowHeaderCols.Count; c++)
                        if (s.rowHeaderCols[c].Visible)
                        {
                            int w = (int)s.RowHeader.Columns[c].Width;
                            l.RowHeaderColumns.Add(new Band { Index = c, Start = client.Left + rowHeaderWidth, Size = w });
                            rowHeaderWidth += w;
                        }
                l.Corner = new Rectangle(client.Left, client.Top, rowHeaderWidth, headerHeight);

                List<int> rows = VisibleRows(s), cols = Enumerable.Range(0, s.cols.Count).Where(c => s.cols[c].Visible).ToList();
                Rows rowAccess = s.Rows; Columns colAccess = s.Columns;
                int totalHeight = rows.Sum(r => (int)rowAccess[r].Height), totalWidth = cols.Sum(c => (int)colAccess[c].Width);
                int sbw = SystemInformation.VerticalScrollBarWidth, sbh = SystemInformation.HorizontalScrollBarHeight;
                bool v = VerticalScrollBarPolicy == ScrollBarPolicy.Always, h = HorizontalScrollBarPolicy == ScrollBarPolicy.Always;
                for (int pass = 0; pass < 2; pass++)
                {
                    int availH = client.Height - headerHeight - (h ? sbh : 0), availW = client.Width - rowHeaderWidth - (v ? sbw : 0);
                    v |= VerticalScrollBarPolicy == ScrollBarPolicy.AsNeeded && totalHeight > availH;
                    h |= HorizontalScrollBarPolicy == ScrollBarPolicy.AsNeeded && totalWidth > availW;
                }
                l.Data = new Rectangle(client.Left + rowHeaderWidth, client.Top + headerHeight,
                                       Math.Max(0, client.Width - rowHeaderWidth - (v ? sbw : 0)), Math.Max(0, client.Height - headerHeight - (h ? sbh : 0)));

                if (topRow >= s.rows.Count) topRow = Math.Max(0, s.rows.Count - 1);
                int y = l.Data.Top;
                foreach (int r in rows.Where(r => r >= topRow))
                {
                    if (y >= l.Data.Bottom) break;
                    int rh = (int)rowAccess[r].Height;
                    l.Rows.Add(new Band { Index = r, Start = y, Size = rh });
                    if (y + rh <= l.Data.Bottom) l.FullyVisibleRows++;
                    y += rh;
                }
                int x = l.Data.Left;
                foreach (int c in cols.Where(c => c < s.FrozenColumnCount).Concat(cols.Where(c => c >= s.FrozenColumnCount && c >= leftColumn)))
                {
                    if (x >= l.Data.Right) break;
                    int cw = (int)colAccess[c].Width;
                    l.Columns.Add(new Band { Index = c, Start = x, Size = cw });
                    x += cw;
                }

                updatingBars = true;
                try
                {
                    PlaceBar(VerticalScrollBar, v, new Rectangle(l.Data.Right, client.Top, sbw, client.Height - (h ? sbh : 0)),
                             rows.Count, Math.Max(1, l.FullyVisibleRows), Math.Max(0, rows.IndexOf(topRow)));
                    List<int> scrollCols = ScrollableColumns(s);
                    PlaceBar(HorizontalScrollBar, h, new Rectangle(client.Left, l.Data.Bottom, client.Width - (v ? sbw : 0), sbh),
                             scrollCols.Count, Math.Max(1, l.Columns.Count(b => b.Index >= s.FrozenColumnCount && b.End <= l.Data.Right)),
                             Math.Max(0, scrollCols.IndexOf(leftColumn)));
                }
                finally { updatingBars = false; }
            }
            return l;
        }

        private static void PlaceBar(FpScrollBar bar, bool show, Rectangle bounds, int count, int page, int value)
        {
            if (bar.Visible != show) bar.Visible = show;
            if (!show) return;
            if (bar.Bounds != bounds) bar.Bounds = bounds;
            ScrollBar sb = bar.Bar;
            sb.Minimum = 0;
            sb.Maximum = Math.Max(page, count) - 1;
            sb.LargeChange = page;
            sb.SmallChange = 1;
            sb.Value = Math.Max(0, Math.Min(value, sb.Maximum - sb.LargeChange + 1));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            GridLayout l = ComputeLayout();
            SheetView s = activeSheet;
            using (SolidBrush gray = new SolidBrush(s == null || s.GrayAreaBackColor.IsEmpty ? SystemColors.ControlDark : s.GrayAreaBackColor))
                g.FillRectangle(gray, ClientRectangle);
            if (s != null)
            {
                Region clip = g.Clip;
                g.SetClip(l.Data, System.Drawing.Drawing2D.CombineMode.Intersect);
                PaintCells(g, l, s);
                g.Clip = clip;
                PaintHeaders(g, l, s);
            }
            if (borderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, borderStyle == BorderStyle.Fixed3D ? ButtonBorderStyle.Inset : ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        private void PaintCells(Graphics g, GridLayout l, SheetView s)
        {
            bool rowsSelect = s.SelectsRows;
            foreach (Band rb in l.Rows)
            {
                foreach (Band cb in l.Columns)
                {
                    Rectangle rect = new Rectangle(cb.Start, rb.Start, cb.Size, rb.Size);
                    StyleInfo st = s.Resolve(SheetArea.Data, rb.Index, cb.Index);
                    bool selected = s.SelectionStyle != SelectionStyles.None && s.IsSelected(rb.Index, cb.Index);
                    Color back = st.BackColor.IsEmpty ? SystemColors.Window : st.BackColor;
                    if (st.Locked && s.Protect && !st.LockBackColor.IsEmpty) back = st.LockBackColor;
                    if (st.Locked && s.Protect && !st.LockForeColor.IsEmpty) st.ForeColor = st.LockForeColor;
                    if (selected && s.SelectionStyle == SelectionStyles.SelectionColors)
                    {
                        if (!s.SelectionBackColor.IsEmpty) back = s.SelectionBackColor;
                        if (!s.SelectionForeColor.IsEmpty) st.ForeColor = s.SelectionForeColor;
                    }
                    using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, rect);
                    if (editor == null || editRow != rb.Index || editColumn != cb.Index)
                    {
                        ICellRenderer painter = (ICellRenderer)st.CellType ?? st.Renderer ?? GeneralRenderer;
                        if (painter is HeaderRenderer && st.CellType == null) painter = GeneralRenderer;
                        painter.PaintCell(g, rect, st, s.GetValue(SheetArea.Data, rb.Index, cb.Index), s.GetText(SheetArea.Data, rb.Index, cb.Index));
                    }
                    if (selected && s.SelectionStyle == SelectionStyles.SelectionRenderer)
                        (s.SelectionRenderer ?? new DefaultSelectionRenderer()).PaintSelection(g, rect);
                    st.Border?.Paint(g, rect);
                }
            }
            using (Pen hp = (s.HorizontalGridLine ?? new GridLine(GridLineType.None)).CreatePen())
            using (Pen vp = (s.VerticalGridLine ?? new GridLine(GridLineType.None)).CreatePen())
            {
                int right = l.Columns.Count > 0 ? l.Columns[l.Columns.Count - 1].End : l.Data.Left;
                int bottom = l.Rows.Count > 0 ? l.Rows[l.Rows.Count - 1].End : l.Data.Top;
                if (hp != null) foreach (Band rb in l.Rows) g.DrawLine(hp, l.Data.Left, rb.End - 1, right - 1, rb.End - 1);
                if (vp != null) foreach (Band cb in l.Columns) g.DrawLine(vp, cb.End - 1, l.Data.Top, cb.End - 1, bottom - 1);
            }
            foreach (Band rb in l.Rows)
            {
                IBorder border; lock (s.Sync) border = rb.Index < s.rows.Count ? s.rows[rb.Index].Border : null;
                if (border != null && l.Columns.Count > 0)
                    border.Paint(g, new Rectangle(l.Columns[0].Start, rb.Start, l.Columns[l.Columns.Count - 1].End - l.Columns[0].Start, rb.Size));
            }
            // the frame round the active cell (or row, where clicks select rows)
            int ar = s.ActiveRowIndex, ac = s.ActiveColumnIndex;
            Band? row = l.Rows.Cast<Band?>().FirstOrDefault(b => b.Value.Index == ar);
            if (row != null && FocusRenderer != null && l.Columns.Count > 0)
            {
                Band? col = l.Columns.Cast<Band?>().FirstOrDefault(b => b.Value.Index == ac);
                if (rowsSelect && s.OperationMode != OperationMode.Normal)
                    FocusRenderer.Paint(g, l.Columns[0].Start, row.Value.Start, l.Columns[l.Columns.Count - 1].End - l.Columns[0].Start, row.Value.Size, true, true, true, true);
                else if (col != null)
                    FocusRenderer.Paint(g, col.Value.Start, row.Value.Start, col.Value.Size, row.Value.Size, true, true, true, true);
            }
        }

        private void PaintHeaders(Graphics g, GridLayout l, SheetView s)
        {
            Region clip = g.Clip;
            // column headers
            g.SetClip(new Rectangle(l.Data.Left, l.Client.Top, l.Data.Width, l.Corner.Height), System.Drawing.Drawing2D.CombineMode.Intersect);
            foreach (Band hb in l.HeaderRows)
                foreach (Band cb in l.Columns)
                {
                    string text = s.GetText(SheetArea.ColumnHeader, hb.Index, cb.Index);
                    if (text.Length == 0 && hb.Index == s.headerRows.Count - 1)
                        text = AutoText(s.ColumnHeader.AutoText, cb.Index, s.StartingColumnNumber, true);
                    Rectangle rect = new Rectangle(cb.Start, hb.Start, cb.Size, hb.Size);
                    PaintHeaderCell(g, rect, s.Resolve(SheetArea.ColumnHeader, hb.Index, cb.Index), s.GetValue(SheetArea.ColumnHeader, hb.Index, cb.Index), text,
                                    s.ColumnHeader.HorizontalGridLine, s.ColumnHeader.VerticalGridLine);
                    if (hb.Index == s.headerRows.Count - 1)
                        PaintHeaderMarks(g, rect, s, cb.Index);
                }
            g.Clip = clip;
            // row headers
            g.SetClip(new Rectangle(l.Client.Left, l.Data.Top, l.Corner.Width, l.Data.Height), System.Drawing.Drawing2D.CombineMode.Intersect);
            foreach (Band rb in l.Rows)
                foreach (Band hb in l.RowHeaderColumns)
                {
                    string text = s.GetText(SheetArea.RowHeader, rb.Index, hb.Index);
                    if (text.Length == 0 && hb.Index == s.rowHeaderCols.Count - 1)
                        text = AutoText(s.RowHeader.AutoText, rb.Index, 1, false);
                    PaintHeaderCell(g, new Rectangle(hb.Start, rb.Start, hb.Size, rb.Size), s.Resolve(SheetArea.RowHeader, rb.Index, hb.Index),
                                    s.GetValue(SheetArea.RowHeader, rb.Index, hb.Index), text, s.RowHeader.HorizontalGridLine, s.RowHeader.VerticalGridLine);
                }
            g.Clip = clip;
            if (l.Corner.Width > 0 && l.Corner.Height > 0)
            {
                StyleInfo corner = new StyleInfo();
                s.FillWithParents(corner, s.SheetCornerStyle);
                s.FillWithParents(corner, s.ColumnHeader.DefaultStyle);
                PaintHeaderCell(g, l.Corner, corner, null, string.Empty, s.SheetCornerHorizontalGridLine ?? s.ColumnHeader.HorizontalGridLine,
                                s.SheetCornerVerticalGridLine ?? s.ColumnHeader.VerticalGridLine);
            }
        }

        private static void PaintHeaderCell(Graphics g, Rectangle rect, StyleInfo st, object value, string text, GridLine horizontal, GridLine vertical)
        {
            using (SolidBrush b = new SolidBrush(st.BackColor.IsEmpty ? SystemColors.Control : st.BackColor)) g.FillRectangle(b, rect);
            ICellRenderer painter = st.CellType as ICellRenderer ?? st.Renderer ?? HeaderRendererDefault;
            if (painter is GeneralCellType || painter is TextCellType) painter = HeaderRendererDefault;
            painter.PaintCell(g, rect, st, value, text);
            using (Pen hp = horizontal?.CreatePen()) if (hp != null) g.DrawLine(hp, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
            using (Pen vp = vertical?.CreatePen()) if (vp != null) g.DrawLine(vp, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
            st.Border?.Paint(g, rect);
        }

        /// <summary>The sort arrow and the filter button of a column header.</summary>
        private static void PaintHeaderMarks(Graphics g, Rectangle rect, SheetView s, int column)
        {
            Column c = s.Columns[column];
            int x = rect.Right - 10, y = rect.Top + rect.Height / 2;
            if (c.AllowAutoFilter)
            {
                Rectangle button = FilterButton(rect);
                ControlPaint.DrawComboButton(g, button, ButtonState.Flat);
                x = button.Left - 8;
            }
            if (c.SortIndicator != SortIndicator.None && c.ShowSortIndicator)
            {
                Point[] arrow = c.SortIndicator == SortIndicator.Ascending
                    ? new[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 3) }
                    : new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) };
                g.FillPolygon(Brushes.DimGray, arrow);
            }
        }

        private static Rectangle FilterButton(Rectangle header) => new Rectangle(header.Right - 15, header.Top + 1, 14, Math.Max(0, header.Height - 2));

        /// <summary>Letters (A..Z, AA..) or numbers for a header without a label.</summary>
        internal static string AutoText(HeaderAutoText kind, int index, int start, bool column)
        {
            switch (kind)
            {
                case HeaderAutoText.Numbers: return (index + start).ToString();
                case HeaderAutoText.Letters:
                    string t = string.Empty;
                    for (int n = index + 1; n > 0; n = (n - 1) / 26) t = (char)('A' + (n - 1) % 26) + t;
                    return t;
                default: return string.Empty;
            }
        }

        #region viewport
        /// <summary>
        /// The row viewport index is ignored and the one stored top row is returned, whereas Spread
        /// returns the top row of the row viewport the index names.
        /// </summary>
        public int GetViewportTopRow(int rowViewportIndex) => topRow;

        /// <summary>The last row shown whole (or the last shown at all if none is whole).</summary>
        public int GetViewportBottomRow(int rowViewportIndex)
        {
            // The row viewport index goes unused here, so the answer always comes from the single
            // layout, whereas Spread answers for the row viewport the index names.
            GridLayout l = ComputeLayout();
            if (l.Rows.Count == 0) return topRow;
            Band last = l.Rows.LastOrDefault(b => b.End <= l.Data.Bottom);
            return last.Size > 0 ? last.Index : l.Rows[0].Index;
        }

        /// <summary>
        /// The row viewport index is ignored and the one top row is moved, whereas Spread scrolls
        /// the row viewport the index names.
        /// </summary>
        public void SetViewportTopRow(int rowViewportIndex, int row) => SetTop(Math.Max(0, row));

        public void SetViewportLeftColumn(int sheetIndex, int columnViewportIndex, int column)
        {
            // The sheet index and the column viewport index go unused, so one left column is set
            // whatever sheet or viewport is named, whereas Spread sets the left column of that
            // viewport on that sheet.
            leftColumn = Math.Max(0, column);
            Invalidate();
        }

        /// <summary>This grid has one viewport; the call is taken as it is.</summary>
        public void SetActiveViewport(int sheetIndex, int rowViewportIndex, int columnViewportIndex) { }

        public void ShowCell(int rowViewportIndex, int columnViewportIndex, int row, int column, VerticalPosition verticalPosition, HorizontalPosition horizontalPosition)
        {
            // Both viewport indexes are passed on, but ShowRow and ShowColumn never read them, so
            // the single view scrolls, whereas Spread scrolls the viewports the indexes name.
            ShowRow(rowViewportIndex, row, verticalPosition);
            ShowColumn(columnViewportIndex, column, horizontalPosition);
        }

        public void ShowActiveCell(VerticalPosition verticalPosition, HorizontalPosition horizontalPosition)
        {
            if (activeSheet != null) ShowCell(0, 0, activeSheet.ActiveRowIndex, activeSheet.ActiveColumnIndex, verticalPosition, horizontalPosition);
        }

        /// <summary>Scrolls so that the row shows at the top, centre or bottom, or (Nearest) just into view.</summary>
        public void ShowRow(int rowViewportIndex, int row, VerticalPosition position)
        {
            if (activeSheet == null) return;
            List<int> rows = VisibleRows(activeSheet);
            int at = rows.IndexOf(row);
            if (at < 0) return;
            GridLayout l = ComputeLayout();
            int page = Math.Max(1, l.FullyVisibleRows);
            int top = rows.IndexOf(topRow);
            switch (position)
            {
                case VerticalPosition.Top: top = at; break;
                case VerticalPosition.Center: top = at - page / 2; break;
                case VerticalPosition.Bottom: top = at - page + 1; break;
                default: if (at < top) top = at; else if (at >= top + page) top = at - page + 1; break;
            }
            SetTop(rows[Math.Max(0, Math.Min(top, rows.Count - 1))]);
        }

        public void ShowColumn(int columnViewportIndex, int column, HorizontalPosition position)
        {
            if (activeSheet == null || column < activeSheet.FrozenColumnCount) return;
            List<int> cols = ScrollableColumns(activeSheet);
            int at = cols.IndexOf(column);
            if (at < 0) return;
            GridLayout l = ComputeLayout();
            int page = Math.Max(1, l.Columns.Count(b => b.Index >= activeSheet.FrozenColumnCount && b.End <= l.Data.Right));
            int left = cols.IndexOf(leftColumn);
            switch (position)
            {
                case HorizontalPosition.Left: left = at; break;
                case HorizontalPosition.Center: left = at - page / 2; break;
                case HorizontalPosition.Right: left = at - page + 1; break;
                default: if (at < left) left = at; else if (at >= left + page) left = at - page + 1; break;
            }
            leftColumn = cols[Math.Max(0, Math.Min(left, cols.Count - 1))];
            Invalidate();
        }

        /// <summary>The data cell under the point, as a one-cell range; Row or Column is -1 off the cells.</summary>
        public CellRange GetCellFromPixel(int rowViewportIndex, int columnViewportIndex, int x, int y)
        {
            GridLayout l = ComputeLayout();
            int row = -1, column = -1;
            if (l.Data.Contains(x, y))
            {
                foreach (Band b in l.Rows) if (y >= b.Start && y < b.End) row = b.Index;
                foreach (Band b in l.Columns) if (x >= b.Start && x < b.End) column = b.Index;
            }
            return new CellRange(row, column, 1, 1);
        }

        public HitTestInformation HitTest(int x, int y)
        {
            GridLayout l = ComputeLayout();
            HitTestInformation hi = new HitTestInformation();
            bool inRows = y >= l.Data.Top && y < l.Data.Bottom, inColumns = x >= l.Data.Left && x < l.Data.Right;
            if (inRows && inColumns) { hi.RowViewport = 0; hi.ColumnViewport = 0; }
            if (inColumns && y >= l.Client.Top && y < l.Data.Top)
            {
                HeaderHitTestInformation h = new HeaderHitTestInformation();
                foreach (Band b in l.HeaderRows) if (y >= b.Start && y < b.End) h.Row = b.Index;
                foreach (Band b in l.Columns) if (x >= b.Start && x < b.End) h.Column = b.Index;
                h.InSort = h.Column >= 0 && activeSheet.Columns[h.Column].AllowAutoSort;
                hi.HeaderInfo = h;
                hi.ColumnViewport = 0;
            }
            else if (inRows && x >= l.Client.Left && x < l.Data.Left)
            {
                HeaderHitTestInformation h = new HeaderHitTestInformation();
                foreach (Band b in l.Rows) if (y >= b.Start && y < b.End) h.Row = b.Index;
                foreach (Band b in l.RowHeaderColumns) if (x >= b.Start && x < b.End) h.Column = b.Index;
                hi.HeaderInfo = h;
                hi.RowViewport = 0;
            }
            return hi;
        }
        #endregion
    }
}
