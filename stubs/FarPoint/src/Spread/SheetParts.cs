// Stands in for the cell, row and column objects of FarPoint.Win.Spread (the FarPoint Spread grid): Cell, Row,
// Column and their collections, the header and footer areas, alternating rows, sort keys and print settings.
// Each object names a block of a sheet's area; reading gives the first cell's setting, writing sets the whole block.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public class Cell
    {
        private readonly SheetView sheet;
        private readonly SheetArea area;
        private readonly int row, column, row2, column2;

        internal Cell(SheetView sheet, SheetArea area, int row, int column, int row2, int column2)
        {
            this.sheet = sheet; this.area = area; this.row = row; this.column = column; this.row2 = row2; this.column2 = column2;
        }

        private void Each(Action<CellInfo, int, int> set)
        {
            lock (sheet.Sync)
                for (int r = row; r <= row2; r++)
                    for (int c = column; c <= column2; c++)
                    {
                        CellInfo ci = sheet.GetCell(area, r, c, true);
                        if (ci != null) set(ci, r, c);
                    }
            sheet.Changed();
        }

        private void EachStyle(Action<StyleInfo> set) => Each((ci, r, c) => set(ci.Style ?? (ci.Style = new StyleInfo())));

        private StyleInfo Own { get { lock (sheet.Sync) return sheet.GetCell(area, row, column, false)?.Style; } }

        public object Value
        {
            get => sheet.GetValue(area, row, column);
            set => Each((ci, r, c) => { ci.Value = value; ci.Formula = null; });
        }

        /// <summary>The value as its cell type shows it; set, the text is read by the cell type into the value.</summary>
        public string Text
        {
            get => sheet.GetText(area, row, column);
            set => Each((ci, r, c) => { ci.Value = sheet.GetCellType(area, r, c).Parse(value); ci.Formula = null; });
        }

        /// <summary>An A1-style formula (cell references, + - * /, brackets, SUM of a range); the value follows it.</summary>
        public string Formula
        {
            get { lock (sheet.Sync) return sheet.GetCell(area, row, column, false)?.Formula ?? string.Empty; }
            // FarPoint Spread's own calculation engine accepts many more worksheet functions than
            // the forms named above, whereas this stub claims only those.
            set => Each((ci, r, c) => ci.Formula = string.IsNullOrEmpty(value) ? null : value.TrimStart('='));
        }

        public object Tag
        {
            get { lock (sheet.Sync) return sheet.GetCell(area, row, column, false)?.Tag; }
            set => Each((ci, r, c) => ci.Tag = value);
        }

        public ICellType CellType { get => Own?.CellType; set => EachStyle(s => s.CellType = value); }
        public bool Locked { get => sheet.Resolve(area, row, column).Locked; set => EachStyle(s => s.Locked = value); }
        public Color BackColor { get => Own?.BackColor ?? Color.Empty; set => EachStyle(s => s.BackColor = value); }
        public Color ForeColor { get => Own?.ForeColor ?? Color.Empty; set => EachStyle(s => s.ForeColor = value); }
        public Font Font { get => Own?.Font; set => EachStyle(s => s.Font = value); }
        public CellHorizontalAlignment HorizontalAlignment { get => Own?.HorizontalAlignment ?? CellHorizontalAlignment.General; set => EachStyle(s => s.HorizontalAlignment = value); }
        public CellVerticalAlignment VerticalAlignment { get => Own?.VerticalAlignment ?? CellVerticalAlignment.General; set => EachStyle(s => s.VerticalAlignment = value); }

        /// <summary>Whether the user can make this cell active with the mouse or keys.</summary>
        public bool CanFocus
        {
            get { lock (sheet.Sync) return sheet.GetCell(area, row, column, false)?.CanFocus ?? true; }
            set => Each((ci, r, c) => ci.CanFocus = value);
        }

        public Row Row => new Row(sheet, area, row, row);

        public int Column => column;

        public void ResetValue() => Each((ci, r, c) => { ci.Value = null; ci.Formula = null; });
        public void ResetText() => ResetValue();
        public void ResetFormula() => Each((ci, r, c) => ci.Formula = null);
        public void ResetTag() => Each((ci, r, c) => ci.Tag = null);
        public void ResetCellType() => EachStyle(s => s.CellType = null);
        public void ResetFont() => EachStyle(s => s.ResetFont());

        public override string ToString() => Text;
    }

    public class Cells
    {
        private readonly SheetView sheet;
        private readonly SheetArea area;

        internal Cells(SheetView sheet, SheetArea area) { this.sheet = sheet; this.area = area; }

        public Cell this[int row, int column] => new Cell(sheet, area, row, column, row, column);

        public Cell this[int row, int column, int row2, int column2] => new Cell(sheet, area, row, column, row2, column2);

        public Cell Get(int row, int column) => this[row, column];
    }

    public class Row
    {
        private readonly SheetView sheet;
        private readonly SheetArea area;
        private readonly int first, last;   // first == -1: the default row of the area

        internal Row(SheetView sheet, SheetArea area, int first, int last)
        {
            this.sheet = sheet; this.area = area; this.first = first; this.last = last;
        }

        private RowInfo Info
        {
            get
            {
                if (first < 0) return sheet.DefaultRowOf(area);
                List<RowInfo> l = sheet.RowList(area);
                if (first >= l.Count) throw new ArgumentOutOfRangeException("row", first, "The sheet has " + l.Count + " rows.");
                return l[first];
            }
        }

        private void Each(Action<RowInfo> set)
        {
            lock (sheet.Sync)
            {
                if (first < 0) set(sheet.DefaultRowOf(area));
                else
                {
                    List<RowInfo> l = sheet.RowList(area);
                    for (int r = first; r <= last && r < l.Count; r++) set(l[r]);
                }
            }
            sheet.Changed();
        }

        public int Index => first;

        public bool Visible { get => Info.Visible; set => Each(r => r.Visible = value); }

        public float Height
        {
            get { RowInfo i = Info; return i.Height >= 0 ? i.Height : sheet.DefaultRowOf(area).Height; }
            set => Each(r => r.Height = value);
        }

        public bool Resizable { get => Info.Resizable ?? sheet.DefaultRowOf(area).Resizable ?? true; set => Each(r => r.Resizable = value); }
        public object Tag { get => Info.Tag; set => Each(r => r.Tag = value); }
        public IBorder Border { get => Info.Border; set => Each(r => r.Border = value); }
        public Color BackColor { get => Info.Style.BackColor; set => Each(r => r.Style.BackColor = value); }
        public Color ForeColor { get => Info.Style.ForeColor; set => Each(r => r.Style.ForeColor = value); }
        public Font Font { get => Info.Style.Font; set => Each(r => r.Style.Font = value); }
        public CellHorizontalAlignment HorizontalAlignment { get => Info.Style.HorizontalAlignment; set => Each(r => r.Style.HorizontalAlignment = value); }
        public CellVerticalAlignment VerticalAlignment { get => Info.Style.VerticalAlignment; set => Each(r => r.Style.VerticalAlignment = value); }
        public bool Locked { get => Info.Style.Locked; set => Each(r => r.Style.Locked = value); }
        public ICellType CellType { get => Info.Style.CellType; set => Each(r => r.Style.CellType = value); }
        public ICellRenderer Renderer { get => Info.Style.Renderer; set => Each(r => r.Style.Renderer = value); }
        public VisualStyles VisualStyles { get => Info.Style.VisualStyles; set => Each(r => r.Style.VisualStyles = value); }

        public void Remove() => new Rows(sheet, area).Remove(first, last - first + 1);

        /// <summary>The height that shows the row's tallest (wrapped) text whole.</summary>
        public float GetPreferredHeight()
        {
            float h = sheet.DefaultRowOf(area).Height;
            List<ColInfo> cols = sheet.ColList(area);
            Columns columns = new Columns(sheet, area);
            for (int c = 0; c < cols.Count; c++)
            {
                string text = sheet.GetText(area, first, c);
                if (text.Length == 0) continue;
                StyleInfo st = sheet.Resolve(area, first, c);
                int width = Math.Max(1, (int)columns[c].Width - 4);
                Size sz = TextRenderer.MeasureText(text, st.Font ?? Control.DefaultFont, new Size(width, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                h = Math.Max(h, sz.Height + 4);
            }
            return h;
        }

        public override string ToString() => "Row " + first;
    }

    public class Column
    {
        private readonly SheetView sheet;
        private readonly SheetArea area;
        private readonly int first, last;   // first == -1: the default column of the area

        internal Column(SheetView sheet, SheetArea area, int first, int last)
        {
            this.sheet = sheet; this.area = area; this.first = first; this.last = last;
        }

        private ColInfo Info
        {
            get
            {
                if (first < 0) return sheet.DefaultColOf(area);
                List<ColInfo> l = sheet.ColList(area);
                if (first >= l.Count) throw new ArgumentOutOfRangeException("column", first, "The sheet has " + l.Count + " columns.");
                return l[first];
            }
        }

        private void Each(Action<ColInfo> set)
        {
            lock (sheet.Sync)
            {
                if (first < 0) set(sheet.DefaultColOf(area));
                else
                {
                    List<ColInfo> l = sheet.ColList(area);
                    for (int c = first; c <= last && c < l.Count; c++) set(l[c]);
                }
            }
            sheet.Changed();
        }

        public int Index => first;

        public bool Visible { get => Info.Visible; set => Each(c => c.Visible = value); }

        public float Width
        {
            get { ColInfo i = Info; return i.Width >= 0 ? i.Width : sheet.DefaultColOf(area).Width; }
            set => Each(c => c.Width = value);
        }

        /// <summary>The text in the column's header (its last header row).</summary>
        public string Label
        {
            get => sheet.GetText(SheetArea.ColumnHeader, sheet.headerRows.Count - 1, first);
            set => sheet.ColumnHeader.Cells[sheet.headerRows.Count - 1, first, sheet.headerRows.Count - 1, last].Value = value;
        }

        public bool Resizable { get => Info.Resizable ?? sheet.DefaultColOf(area).Resizable ?? true; set => Each(c => c.Resizable = value); }
        public object Tag { get => Info.Tag; set => Each(c => c.Tag = value); }
        /// <summary>The field of the bound list that the column shows: set on a bound sheet, its values come from that field.</summary>
        public string DataField { get => Info.DataField; set { Each(c => c.DataField = value); if (area == SheetArea.Data) sheet.Reload(); } }
        public bool AllowAutoSort { get => Info.AllowAutoSort; set => Each(c => c.AllowAutoSort = value); }
        public bool AllowAutoFilter { get => Info.AllowAutoFilter; set => Each(c => c.AllowAutoFilter = value); }
        public SortIndicator SortIndicator { get => Info.SortIndicator; set => Each(c => c.SortIndicator = value); }
        public bool ShowSortIndicator { get => Info.ShowSortIndicator; set => Each(c => c.ShowSortIndicator = value); }
        public MergePolicy MergePolicy { get => Info.MergePolicy; set => Each(c => c.MergePolicy = value); }
        public Color BackColor { get => Info.Style.BackColor; set => Each(c => c.Style.BackColor = value); }
        public Color ForeColor { get => Info.Style.ForeColor; set => Each(c => c.Style.ForeColor = value); }
        public Font Font { get => Info.Style.Font; set => Each(c => c.Style.Font = value); }
        public CellHorizontalAlignment HorizontalAlignment { get => Info.Style.HorizontalAlignment; set => Each(c => c.Style.HorizontalAlignment = value); }
        public CellVerticalAlignment VerticalAlignment { get => Info.Style.VerticalAlignment; set => Each(c => c.Style.VerticalAlignment = value); }
        public bool Locked { get => Info.Style.Locked; set => Each(c => c.Style.Locked = value); }
        public ICellType CellType { get => Info.Style.CellType; set => Each(c => c.Style.CellType = value); }
        public ICellRenderer Renderer { get => Info.Style.Renderer; set => Each(c => c.Style.Renderer = value); }
        public VisualStyles VisualStyles { get => Info.Style.VisualStyles; set => Each(c => c.Style.VisualStyles = value); }

        /// <summary>The width that shows the label and every text of the column whole.</summary>
        public float GetPreferredWidth()
        {
            float w = 20;
            void Measure(string text, StyleInfo st)
            {
                if (!string.IsNullOrEmpty(text))
                    w = Math.Max(w, TextRenderer.MeasureText(text, st.Font ?? Control.DefaultFont, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPrefix).Width + 8);
            }
            if (area == SheetArea.Data)
                for (int r = 0; r < sheet.headerRows.Count; r++)
                    Measure(sheet.GetText(SheetArea.ColumnHeader, r, first), sheet.Resolve(SheetArea.ColumnHeader, r, first));
            int rows = sheet.RowList(area).Count;
            for (int r = 0; r < rows; r++)
                Measure(sheet.GetText(area, r, first), sheet.Resolve(area, r, first));
            return w;
        }

        public override string ToString() => Label;
    }

    public class Rows : IEnumerable<Row>
    {
        private readonly SheetView sheet;
        private readonly SheetArea area;

        internal Rows(SheetView sheet, SheetArea area) { this.sheet = sheet; this.area = area; }

        public Row this[int row] => new Row(sheet, area, row, row);

        public Row this[int row, int row2] => new Row(sheet, area, row, row2);

        /// <summary>The row whose tag is the given text, or null.</summary>
        public Row this[string tag]
        {
            get
            {
                lock (sheet.Sync)
                {
                    List<RowInfo> l = sheet.RowList(area);
                    for (int r = 0; r < l.Count; r++)
                        if (l[r].Tag != null && l[r].Tag.ToString() == tag)
                            return new Row(sheet, area, r, r);
                }
                return null;
            }
        }

        public Row Get(int row) => this[row];

        public Row Default => new Row(sheet, area, -1, -1);

        public int Count { get { lock (sheet.Sync) return sheet.RowList(area).Count; } set { lock (sheet.Sync) SheetView.Resize(sheet.RowList(area), value); sheet.Changed(); } }

        /// <summary>Inserts empty rows before the given one.</summary>
        public void Add(int row, int count)
        {
            lock (sheet.Sync)
            {
                List<RowInfo> l = sheet.RowList(area);
                for (int i = 0; i < count; i++) l.Insert(Math.Min(Math.Max(0, row), l.Count), new RowInfo());
                if (area == SheetArea.Data) FormulaEvaluator.MoveRows(sheet, row, count);
            }
            sheet.Changed();
        }

        public void Remove(int row, int count)
        {
            lock (sheet.Sync)
            {
                List<RowInfo> l = sheet.RowList(area);
                if (row < 0 || row >= l.Count) throw new ArgumentOutOfRangeException(nameof(row));
                l.RemoveRange(row, Math.Min(count, l.Count - row));
                if (area == SheetArea.Data) FormulaEvaluator.MoveRows(sheet, row + count, -count);
            }
            sheet.Changed();
        }

        public void Clear() => Count = 0;

        public IEnumerator<Row> GetEnumerator()
        {
            for (int r = 0; r < Count; r++) yield return this[r];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Columns : IEnumerable<Column>
    {
        private readonly SheetView sheet;
        private readonly SheetArea area;

        internal Columns(SheetView sheet, SheetArea area) { this.sheet = sheet; this.area = area; }

        public Column this[int column] => new Column(sheet, area, column, column);

        public Column this[int column, int column2] => new Column(sheet, area, column, column2);

        /// <summary>The column whose tag, data field or header label is the given text, or null.</summary>
        public Column this[string name]
        {
            get
            {
                lock (sheet.Sync)
                {
                    List<ColInfo> l = sheet.ColList(area);
                    for (int c = 0; c < l.Count; c++)
                        if (l[c].Tag != null && l[c].Tag.ToString() == name) return this[c];
                    for (int c = 0; c < l.Count; c++)
                        if (l[c].DataField == name) return this[c];
                    if (area == SheetArea.Data)
                        for (int c = 0; c < l.Count; c++)
                            if (sheet.GetText(SheetArea.ColumnHeader, sheet.headerRows.Count - 1, c) == name) return this[c];
                }
                return null;
            }
        }

        public Column Get(int column) => this[column];

        public Column Default => new Column(sheet, area, -1, -1);

        public int Count { get { lock (sheet.Sync) return sheet.ColList(area).Count; } set { if (area == SheetArea.Data) sheet.ColumnCount = value; else { lock (sheet.Sync) SheetView.Resize(sheet.ColList(area), value); sheet.Changed(); } } }

        /// <summary>Inserts empty columns before the given one.</summary>
        public void Add(int column, int count)
        {
            lock (sheet.Sync)
            {
                List<ColInfo> l = sheet.ColList(area);
                for (int i = 0; i < count; i++) l.Insert(Math.Min(Math.Max(0, column), l.Count), new ColInfo());
            }
            sheet.Changed();
        }

        public void Remove(int column, int count)
        {
            lock (sheet.Sync)
            {
                List<ColInfo> l = sheet.ColList(area);
                l.RemoveRange(column, Math.Min(count, l.Count - column));
            }
            sheet.Changed();
        }

        public IEnumerator<Column> GetEnumerator()
        {
            for (int c = 0; c < Count; c++) yield return this[c];
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Moves a column, with its cells, to another position.</summary>
        internal void Move(int from, int to)
        {
            lock (sheet.Sync)
            {
                List<ColInfo> l = sheet.ColList(area);
                ColInfo c = l[from];
                l.RemoveAt(from);
                l.Insert(Math.Min(to, l.Count), c);
            }
            sheet.Changed();
        }
    }

    /// <summary>The column header rows above the data; they share the sheet's columns.</summary>
    public class ColumnHeader
    {
        private readonly SheetView sheet;

        internal ColumnHeader(SheetView sheet) { this.sheet = sheet; }

        public Cells Cells => new Cells(sheet, SheetArea.ColumnHeader);
        public Rows Rows => new Rows(sheet, SheetArea.ColumnHeader);
        public Columns Columns => sheet.Columns;
        public int RowCount { get => Rows.Count; set => Rows.Count = value; }
        public StyleInfo DefaultStyle { get; set; } = new StyleInfo();
        public HeaderAutoText AutoText { get; set; } = HeaderAutoText.Letters;
        public bool Visible { get; set; } = true;
        public GridLine HorizontalGridLine { get; set; } = new GridLine(GridLineType.Flat, SystemColors.ControlDark);
        public GridLine VerticalGridLine { get; set; } = new GridLine(GridLineType.Flat, SystemColors.ControlDark);
    }

    /// <summary>The row header columns left of the data; they share the sheet's rows.</summary>
    public class RowHeader
    {
        private readonly SheetView sheet;

        internal RowHeader(SheetView sheet) { this.sheet = sheet; }

        public Cells Cells => new Cells(sheet, SheetArea.RowHeader);
        public Columns Columns => new Columns(sheet, SheetArea.RowHeader);
        public Rows Rows => sheet.Rows;
        public int ColumnCount { get => Columns.Count; set => Columns.Count = value; }
        public StyleInfo DefaultStyle { get; set; } = new StyleInfo();
        public HeaderAutoText AutoText { get; set; } = HeaderAutoText.Numbers;
        public bool Visible { get; set; } = true;
        public GridLine HorizontalGridLine { get; set; } = new GridLine(GridLineType.Flat, SystemColors.ControlDark);
        public GridLine VerticalGridLine { get; set; } = new GridLine(GridLineType.Flat, SystemColors.ControlDark);
    }

    /// <summary>The footer rows below the data (hidden unless shown).</summary>
    public class ColumnFooter
    {
        private readonly SheetView sheet;

        internal ColumnFooter(SheetView sheet) { this.sheet = sheet; }

        public Rows Rows => new Rows(sheet, SheetArea.ColumnFooter);
        public Columns Columns => sheet.Columns;
        public StyleInfo DefaultStyle { get; set; } = new StyleInfo();
        public bool Visible { get; set; }
        public GridLine HorizontalGridLine { get; set; }
        public GridLine VerticalGridLine { get; set; }
    }

    /// <summary>Settings of the filter bar row (not shown by this grid; filters are chosen from the column header).</summary>
    public class FilterBar
    {
        public StyleInfo DefaultStyle { get; set; } = new StyleInfo();
        public GridLine HorizontalGridLine { get; set; }
        public GridLine VerticalGridLine { get; set; }
    }

    /// <summary>Colours and font that rows take in turn: row n takes entry n modulo the number of entries.</summary>
    public class AlternatingRows
    {
        private readonly SheetView sheet;
        private readonly List<AlternatingRow> list = new List<AlternatingRow>();

        internal AlternatingRows(SheetView sheet) { this.sheet = sheet; }

        public AlternatingRow this[int index]
        {
            get
            {
                lock (sheet.Sync)
                    while (list.Count <= index) list.Add(new AlternatingRow(sheet));
                return list[index];
            }
        }

        public int Count => list.Count;

        internal void FillStyle(StyleInfo s, int row)
        {
            if (list.Count > 0) s.Fill(list[row % list.Count].Style);
        }

        internal AlternatingRows CloneFor(SheetView other)
        {
            AlternatingRows a = new AlternatingRows(other);
            foreach (AlternatingRow r in list) a.list.Add(new AlternatingRow(other) { Style = new StyleInfo(r.Style) });
            return a;
        }
    }

    public class AlternatingRow
    {
        private readonly SheetView sheet;
        internal StyleInfo Style = new StyleInfo();

        internal AlternatingRow(SheetView sheet) { this.sheet = sheet; }

        public Color BackColor { get => Style.BackColor; set { Style.BackColor = value; sheet.Changed(); } }
        public Color ForeColor { get => Style.ForeColor; set { Style.ForeColor = value; sheet.Changed(); } }
        public Font Font { get => Style.Font; set { Style.Font = value; sheet.Changed(); } }
    }

    /// <summary>One key of a sort: a column and its direction.</summary>
    public class SortInfo
    {
        public int Index { get; }
        public bool Ascending { get; }

        public SortInfo(int index, bool ascending) { Index = index; Ascending = ascending; }
    }

    public enum PrintHeader { Inherit, Show, Hide }

    /// <summary>Print settings the designer gives each sheet; kept as given (the program prints no sheet).</summary>
    public class PrintInfo
    {
        /// <summary>
        /// FarPoint's own PrintInfo has more settings than these five, Orientation among them,
        /// which this stub does not have.
        /// </summary>
        public NoPrinterPrintInfo NoPrinterSetting { get; set; }
        public System.Drawing.Drawing2D.QualityMode PdfQualityMode { get; set; }
        public object PdfSecurity { get; set; }
        public PrintHeader ShowColumnHeader { get; set; }
        public PrintHeader ShowRowHeader { get; set; }
    }

    public class NoPrinterPrintInfo
    {
        public Rectangle Bounds { get; set; }
        public float HardMarginX { get; set; }
        public float HardMarginY { get; set; }
        public bool SupportColor { get; set; }
    }
}
