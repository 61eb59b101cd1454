// Stands in for FarPoint.Win.Spread.SheetView (the FarPoint Spread grid's sheet): the values, rows, columns,
// headers, styles, selection, sorting, filtering and data binding of one sheet of the grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public class SheetView : ISupportInitialize
    {
        internal readonly object Sync = new object();
        internal List<RowInfo> rows, headerRows, footerRows;
        internal List<ColInfo> cols, rowHeaderCols;
        internal RowInfo defaultRow, defaultHeaderRow, defaultFooterRow;
        internal ColInfo defaultCol, defaultRowHeaderCol;
        internal FpSpread Owner;

        private int activeRow, activeColumn;
        private object dataSource;
        private IBindingList boundList;
        private ColumnHeader columnHeader;
        private RowHeader rowHeader;
        private ColumnFooter columnFooter;
        private FilterBar filterBar;
        private AlternatingRows alternatingRows;
        private SheetSkin activeSkin;

        public SheetView()
        {
            Reset();
        }

        /// <summary>Back to a new sheet: 500 rows and columns (callers such as MWControl tag columns past 32 before they
        /// set ColumnCount, so a new sheet has more than that), no values, plain styles.</summary>
        public void Reset()
        {
            lock (Sync)
            {
                Unbind();
                rows = new List<RowInfo>(); cols = new List<ColInfo>();
                headerRows = new List<RowInfo> { new RowInfo() };
                footerRows = new List<RowInfo> { new RowInfo() };
                rowHeaderCols = new List<ColInfo> { new ColInfo() };
                defaultRow = new RowInfo { Height = 20 };
                defaultHeaderRow = new RowInfo { Height = 20 };
                defaultFooterRow = new RowInfo { Height = 20 };
                defaultCol = new ColInfo { Width = 60 };
                defaultRowHeaderCol = new ColInfo { Width = 35 };
                for (int i = 0; i < 500; i++) { rows.Add(new RowInfo()); cols.Add(new ColInfo()); }
                columnHeader = new ColumnHeader(this);
                rowHeader = new RowHeader(this);
                columnFooter = new ColumnFooter(this);
                filterBar = new FilterBar();
                alternatingRows = new AlternatingRows(this);
                DefaultStyle = new StyleInfo();
                SheetCornerStyle = new StyleInfo();
                ColumnFooterSheetCornerStyle = new StyleInfo();
                FilterBarHeaderStyle = new StyleInfo();
                NamedStyles = new NamedStyleCollection();
                Models = new SheetModels();
                Models.Selection.Changed += (s, e) => Changed();
                PrintInfo = new PrintInfo();
                activeRow = activeColumn = 0;
                SheetName = "Sheet1";
                OperationMode = OperationMode.Normal;
                SelectionPolicy = SelectionPolicy.MultiRange;
                SelectionUnit = SelectionUnit.Cell;
                SelectionStyle = SelectionStyles.SelectionRenderer;
                SelectionBackColor = SystemColors.Highlight;
                SelectionForeColor = SystemColors.HighlightText;
                GrayAreaBackColor = SystemColors.ControlDark;
                HorizontalGridLine = new GridLine(GridLineType.Flat, Color.LightGray);
                VerticalGridLine = new GridLine(GridLineType.Flat, Color.LightGray);
                Protect = true;
                Visible = true;
                AutoGenerateColumns = true;
                DataAutoHeadings = true;
                DataAutoSizeColumns = true;
                AutoCalculation = true;
                StartingColumnNumber = 1;
            }
            Changed();
        }

        public void BeginInit() { }
        public void EndInit() { Changed(); }

        /// <summary>Tells the grid showing this sheet to paint it again.</summary>
        internal void Changed() => Owner?.SheetChanged(this);

        #region settings
        public string SheetName { get; set; }
        public bool Visible { get; set; }
        public int TabIndex { get; set; }
        public ReferenceStyle ReferenceStyle { get; set; }
        public OperationMode OperationMode { get; set; }
        public SelectionPolicy SelectionPolicy { get; set; }
        public SelectionUnit SelectionUnit { get; set; }
        public SelectionStyles SelectionStyle { get; set; }
        public Color SelectionBackColor { get; set; }
        public Color SelectionForeColor { get; set; }
        public Color SelectionBorderColor { get; set; }
        public ISelectionRenderer SelectionRenderer { get; set; }
        public Color GrayAreaBackColor { get; set; }
        public Color RangeGroupBackgroundColor { get; set; }
        public VisualStyles VisualStyles { get; set; }
        /// <summary>While true, locked cells cannot be edited.</summary>
        public bool Protect { get; set; }
        public int FrozenColumnCount { get; set; }
        /// <summary>The number the first column header shows under HeaderAutoText.Numbers.</summary>
        public int StartingColumnNumber { get; set; }
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public bool DataAutoHeadings { get; set; }
        public bool DataAutoSizeColumns { get; set; }
        public bool DataAutoCellTypes { get; set; }
        /// <summary>Formulas are worked out whenever their cells are read, so they are always current.</summary>
        public bool AutoCalculation { get; set; }
        public bool AutoUpdateNotes { get; set; }
        public PrintInfo PrintInfo { get; set; }
        public NamedStyleCollection NamedStyles { get; private set; }
        public SheetModels Models { get; private set; }

        public StyleInfo DefaultStyle { get; set; }
        public StyleInfo SheetCornerStyle { get; set; }
        public StyleInfo ColumnFooterSheetCornerStyle { get; set; }
        public StyleInfo FilterBarHeaderStyle { get; set; }

        public GridLine HorizontalGridLine { get; set; }
        public GridLine VerticalGridLine { get; set; }
        public GridLine SheetCornerHorizontalGridLine { get; set; }
        public GridLine SheetCornerVerticalGridLine { get; set; }
        public GridLine ColumnFooterSheetCornerHorizontalGridLine { get; set; }
        public GridLine ColumnFooterSheetCornerVerticalGridLine { get; set; }
        public GridLine FilterBarHeaderHorizontalGridLine { get; set; }
        public GridLine FilterBarHeaderVerticalGridLine { get; set; }

        public SheetSkin ActiveSkin
        {
            get => activeSkin;
            set { activeSkin = value; value?.Apply(this); Changed(); }
        }

        public ColumnHeader ColumnHeader => columnHeader;
        public RowHeader RowHeader => rowHeader;
        public ColumnFooter ColumnFooter => columnFooter;
        public FilterBar FilterBar => filterBar;
        public AlternatingRows AlternatingRows => alternatingRows;

        public int RowHeaderColumnCount { get => rowHeader.ColumnCount; set => rowHeader.ColumnCount = value; }
        public bool RowHeaderVisible { get => rowHeader.Visible; set => rowHeader.Visible = value; }
        #endregion

        #region cells, rows and columns
        public Cells Cells => new Cells(this, SheetArea.Data);
        public Rows Rows => new Rows(this, SheetArea.Data);
        public Columns Columns => new Columns(this, SheetArea.Data);

        internal List<RowInfo> RowList(SheetArea area) => area == SheetArea.ColumnHeader ? headerRows : area == SheetArea.ColumnFooter ? footerRows : rows;
        internal List<ColInfo> ColList(SheetArea area) => area == SheetArea.RowHeader ? rowHeaderCols : cols;
        internal RowInfo DefaultRowOf(SheetArea area) => area == SheetArea.ColumnHeader ? defaultHeaderRow : area == SheetArea.ColumnFooter ? defaultFooterRow : defaultRow;
        internal ColInfo DefaultColOf(SheetArea area) => area == SheetArea.RowHeader ? defaultRowHeaderCol : defaultCol;

        public int RowCount
        {
            get => rows.Count;
            set { lock (Sync) Resize(rows, Math.Max(0, value)); Changed(); }
        }

        public int ColumnCount
        {
            get => cols.Count;
            set
            {
                lock (Sync)
                {
                    Resize(cols, Math.Max(0, value));
                    foreach (RowInfo r in rows.Concat(headerRows).Concat(footerRows))
                        foreach (ColInfo gone in r.Cells.Keys.Where(c => !cols.Contains(c)).ToList())
                            r.Cells.Remove(gone);
                }
                Changed();
            }
        }

        internal static void Resize<T>(List<T> list, int count) where T : new()
        {
            if (list.Count > count) list.RemoveRange(count, list.Count - count);
            while (list.Count < count) list.Add(new T());
        }

        /// <summary>One past the last row that holds a value or formula.</summary>
        public int NonEmptyRowCount
        {
            get
            {
                lock (Sync)
                    for (int r = rows.Count - 1; r >= 0; r--)
                        if (rows[r].HasData()) return r + 1;
                return 0;
            }
        }

        /// <summary>One past the last column that holds a value or formula in any row.</summary>
        public int NonEmptyColumnCount
        {
            get
            {
                lock (Sync)
                {
                    int last = -1;
                    foreach (RowInfo r in rows)
                        foreach (KeyValuePair<ColInfo, CellInfo> kv in r.Cells)
                            if ((kv.Value.Value != null && !(kv.Value.Value is string s && s.Length == 0)) || kv.Value.Formula != null)
                                last = Math.Max(last, cols.IndexOf(kv.Key));
                    return last + 1;
                }
            }
        }

        public void AddRows(int row, int count) => Rows.Add(row, count);

        public void AddColumns(int column, int count) => Columns.Add(column, count);

        /// <summary>Moves a row, with its values, tag and styles, to another position.</summary>
        public void MoveRow(int fromRow, int toRow, bool moveStyles)
        {
            lock (Sync)
            {
                RowInfo r = rows[fromRow];
                rows.RemoveAt(fromRow);
                rows.Insert(Math.Min(toRow, rows.Count), r);
            }
            Changed();
        }

        /// <summary>Empties the block; dataOnly keeps the styles and tags.</summary>
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            lock (Sync)
                for (int r = Math.Max(0, row); r < Math.Min(rows.Count, row + rowCount); r++)
                    for (int c = Math.Max(0, column); c < Math.Min(cols.Count, column + columnCount); c++)
                    {
                        if (!rows[r].Cells.TryGetValue(cols[c], out CellInfo ci)) continue;
                        if (dataOnly) { ci.Value = null; ci.Formula = null; }
                        else rows[r].Cells.Remove(cols[c]);
                    }
            Changed();
        }

        public void SetColumnVisible(int column, bool visible) => Columns[column].Visible = visible;

        public void SetColumnLabel(int row, int column, string label) => ColumnHeader.Cells[row, column].Value = label;

        public void SetRowHeight(int row, int height) => Rows[row].Height = height;

        public void SetColumnWidth(int column, int width) => Columns[column].Width = width;

        public float GetPreferredColumnWidth(int column) => Columns[column].GetPreferredWidth();

        public string GetText(int row, int column) => Cells[row, column].Text;

        /// <summary>The values of a block, rows by columns.</summary>
        public object[,] GetArray(int row, int column, int rowCount, int columnCount)
        {
            object[,] a = new object[rowCount, columnCount];
            for (int r = 0; r < rowCount; r++)
                for (int c = 0; c < columnCount; c++)
                    a[r, c] = GetValue(SheetArea.Data, row + r, column + c);
            return a;
        }

        /// <summary>The first row after <paramref name="after"/> (or from the top) whose tag equals the given one.</summary>
        public Row GetRowFromTag(Row after, object tag)
        {
            lock (Sync)
                for (int r = after == null ? 0 : after.Index + 1; r < rows.Count; r++)
                    if (Equals(rows[r].Tag, tag) || (rows[r].Tag != null && tag != null && rows[r].Tag.ToString() == tag.ToString()))
                        return new Row(this, SheetArea.Data, r, r);
            return null;
        }

        /// <summary>Rows are sorted in place, so view and model positions are the same.</summary>
        public int GetViewRowFromModelRow(int modelRow) => modelRow;

        /// <summary>
        /// Always returns the column unchanged; Spread can map model and view columns to different
        /// indices.
        /// </summary>
        public int GetViewColumnFromModelColumn(int modelColumn) => modelColumn;

        /// <summary>
        /// Only asks the grid to repaint, because formulas here are evaluated each time a cell is
        /// read (see GetValue); Spread's Recalculate works the sheet's formulas out again.
        /// </summary>
        public void Recalculate() => Changed();

        /// <summary>A copy of the sheet with its values, styles and settings, belonging to no grid.</summary>
        public SheetView Clone()
        {
            SheetView s = (SheetView)MemberwiseClone();
            s.Owner = null;
            s.dataSource = null;
            s.boundList = null;
            lock (Sync)
            {
                var colMap = new Dictionary<ColInfo, ColInfo>();
                ColInfo CopyCol(ColInfo c) { ColInfo n = (ColInfo)CloneShallow(c); n.Style = new StyleInfo(c.Style); colMap[c] = n; return n; }
                RowInfo CopyRow(RowInfo r)
                {
                    RowInfo n = new RowInfo { Tag = r.Tag, Style = new StyleInfo(r.Style), Height = r.Height, Visible = r.Visible, Resizable = r.Resizable, Border = r.Border };
                    foreach (KeyValuePair<ColInfo, CellInfo> kv in r.Cells)
                        if (colMap.TryGetValue(kv.Key, out ColInfo nc))
                            n.Cells[nc] = new CellInfo { Value = kv.Value.Value, Formula = kv.Value.Formula, Tag = kv.Value.Tag, Style = kv.Value.Style == null ? null : new StyleInfo(kv.Value.Style) };
                    return n;
                }
                s.cols = cols.Select(CopyCol).ToList();
                s.rowHeaderCols = rowHeaderCols.Select(CopyCol).ToList();
                s.defaultCol = CopyCol(defaultCol);
                s.defaultRowHeaderCol = CopyCol(defaultRowHeaderCol);
                s.rows = rows.Select(CopyRow).ToList();
                s.headerRows = headerRows.Select(CopyRow).ToList();
                s.footerRows = footerRows.Select(CopyRow).ToList();
                s.defaultRow = CopyRow(defaultRow);
                s.defaultHeaderRow = CopyRow(defaultHeaderRow);
                s.defaultFooterRow = CopyRow(defaultFooterRow);
            }
            s.columnHeader = new ColumnHeader(s) { AutoText = columnHeader.AutoText, Visible = columnHeader.Visible, DefaultStyle = new StyleInfo(columnHeader.DefaultStyle) };
            s.rowHeader = new RowHeader(s) { AutoText = rowHeader.AutoText, Visible = rowHeader.Visible, DefaultStyle = new StyleInfo(rowHeader.DefaultStyle) };
            s.columnFooter = new ColumnFooter(s) { Visible = columnFooter.Visible, DefaultStyle = new StyleInfo(columnFooter.DefaultStyle) };
            s.alternatingRows = alternatingRows.CloneFor(s);
            s.DefaultStyle = new StyleInfo(DefaultStyle);
            s.Models = new SheetModels();
            s.Models.Selection.Changed += (o, e) => s.Changed();
            return s;
        }

        private static object CloneShallow(object o) => typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(o, null);
        #endregion

        #region values and styles of one cell
        internal CellInfo GetCell(SheetArea area, int row, int column, bool create)
        {
            List<RowInfo> rl = RowList(area); List<ColInfo> cl = ColList(area);
            if (row < 0 || column < 0 || row >= rl.Count || column >= cl.Count) return null;
            return rl[row].Get(cl[column], create);
        }

        internal object GetValue(SheetArea area, int row, int column)
        {
            CellInfo c;
            lock (Sync) c = GetCell(area, row, column, false);
            if (c == null) return null;
            if (c.Formula != null && area == SheetArea.Data)
                return FormulaEvaluator.Evaluate(this, c.Formula);
            return c.Value;
        }

        /// <summary>The cell type that applies: cell, row, column, sheet default, its named parents, else General.</summary>
        internal ICellType GetCellType(SheetArea area, int row, int column) => Resolve(area, row, column).CellType ?? General;

        private static readonly GeneralCellType General = new GeneralCellType();

        internal string GetText(SheetArea area, int row, int column)
        {
            object v = GetValue(area, row, column);
            if (v == null) return string.Empty;
            return GetCellType(area, row, column).Format(v);
        }

        /// <summary>The style a cell is drawn with: every setting taken from the nearest style that has it.</summary>
        internal StyleInfo Resolve(SheetArea area, int row, int column)
        {
            StyleInfo s = new StyleInfo();
            lock (Sync)
            {
                List<RowInfo> rl = RowList(area); List<ColInfo> cl = ColList(area);
                RowInfo ri = row >= 0 && row < rl.Count ? rl[row] : null;
                ColInfo ci = column >= 0 && column < cl.Count ? cl[column] : null;
                if (ri != null && ci != null && ri.Cells.TryGetValue(ci, out CellInfo cell))
                    s.Fill(cell.Style);
                s.Fill(ri?.Style);
                switch (area)
                {
                    case SheetArea.Data:
                        s.Fill(ci?.Style);
                        s.Fill(defaultRow.Style);
                        s.Fill(defaultCol.Style);
                        if (row >= 0) alternatingRows.FillStyle(s, row);
                        FillWithParents(s, DefaultStyle);
                        break;
                    case SheetArea.ColumnHeader:
                        s.Fill(defaultHeaderRow.Style);
                        FillWithParents(s, columnHeader.DefaultStyle);
                        break;
                    case SheetArea.RowHeader:
                        s.Fill(ci?.Style);
                        s.Fill(defaultRowHeaderCol.Style);
                        FillWithParents(s, rowHeader.DefaultStyle);
                        break;
                    case SheetArea.ColumnFooter:
                        s.Fill(defaultFooterRow.Style);
                        FillWithParents(s, columnFooter.DefaultStyle);
                        break;
                }
            }
            return s;
        }

        /// <summary>Fills from a style, then from its Parent named style and so on up.</summary>
        internal void FillWithParents(StyleInfo target, StyleInfo style)
        {
            for (int depth = 0; style != null && depth < 8; depth++)
            {
                target.Fill(style);
                style = FindNamedStyle(style.Parent);
            }
        }

        internal NamedStyle FindNamedStyle(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            return NamedStyles[name] ?? Owner?.NamedStyles[name];
        }
        #endregion

        #region active cell and selection
        public int ActiveRowIndex
        {
            get => activeRow;
            set { activeRow = value; Changed(); }
        }

        public int ActiveColumnIndex
        {
            get => activeColumn;
            set { activeColumn = value; Changed(); }
        }

        public Row ActiveRow => Rows[activeRow];

        public Cell ActiveCell => Cells[activeRow, activeColumn];

        public void SetActiveCell(int row, int column)
        {
            activeRow = row;
            activeColumn = column;
            Changed();
        }

        public void AddSelection(int row, int column, int rowCount, int columnCount) => Models.Selection.AddSelection(row, column, rowCount, columnCount);

        public void RemoveSelection(int row, int column, int rowCount, int columnCount) => Models.Selection.RemoveSelection(row, column, rowCount, columnCount);

        public void ClearSelection() => Models.Selection.ClearSelection();

        public CellRange[] GetSelections() => Models.Selection.GetRanges();

        public int SelectionCount => Models.Selection.Count;

        /// <summary>True while a block of cells or rows is selected on this sheet.</summary>
        public bool IsBlockSelected => Models.Selection.Count > 0;

        /// <summary>Whether the cell is selected; column -1 asks whether any cell of the row is.</summary>
        public bool IsSelected(int row, int column)
            => column < 0 ? Models.Selection.IsRowTouched(row) : Models.Selection.IsSelected(row, column);

        /// <summary>Whether clicks select whole rows.</summary>
        internal bool SelectsRows => SelectionUnit == SelectionUnit.Row || OperationMode == OperationMode.RowMode
                                     || OperationMode == OperationMode.SingleSelect || OperationMode == OperationMode.MultiSelect
                                     || OperationMode == OperationMode.ExtendedSelect;
        #endregion

        #region sorting and filtering
        public bool SortRows(int column, bool ascending, bool resetSelection)
        {
            SortRows(0, RowCount, new[] { new SortInfo(column, ascending) });
            if (resetSelection) ClearSelection();
            return true;
        }

        /// <summary>Sorts the rows of the block by the keys in turn; rows move with their values, tags and styles.
        /// Empty cells go last whichever the direction.</summary>
        public bool SortRows(int row, int count, SortInfo[] sortInfo)
        {
            SortInfo[] keys = (sortInfo ?? new SortInfo[0]).Where(k => k != null && k.Index >= 0 && k.Index < cols.Count).ToArray();
            if (keys.Length == 0) return false;
            lock (Sync)
            {
                row = Math.Max(0, row);
                count = Math.Min(count, rows.Count - row);
                if (count <= 1) return true;
                var part = rows.GetRange(row, count).Select((r, i) => new { r, i, k = keys.Select(k => SortKey(r, cols[k.Index])).ToArray() }).ToList();
                part.Sort((a, b) =>
                {
                    for (int n = 0; n < keys.Length; n++)
                    {
                        int c = CompareKeys(a.k[n], b.k[n], keys[n].Ascending);
                        if (c != 0) return c;
                    }
                    return a.i.CompareTo(b.i);
                });
                for (int i = 0; i < count; i++) rows[row + i] = part[i].r;
            }
            Changed();
            return true;
        }

        private object SortKey(RowInfo r, ColInfo c)
        {
            if (!r.Cells.TryGetValue(c, out CellInfo ci)) return null;
            object v = ci.Formula != null ? FormulaEvaluator.Evaluate(this, ci.Formula) : ci.Value;
            if (v is string s)
            {
                int ri = rows.IndexOf(r), col = cols.IndexOf(c);
                string text = ri >= 0 ? GetCellType(SheetArea.Data, ri, col).Format(s) : s;
                if (text.Length == 0) return null;
                return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) ? d : text;
            }
            return v is Image ? null : v;
        }

        private static int CompareKeys(object a, object b, bool ascending)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : 1) : -1;
            int c;
            if (NumberCellType.TryNumber(a, out double x) && NumberCellType.TryNumber(b, out double y) && !(a is string) && !(b is string)) c = x.CompareTo(y);
            else if (a is DateTime da && b is DateTime db) c = da.CompareTo(db);
            else c = string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCultureIgnoreCase);
            return ascending ? c : -c;
        }

        /// <summary>The column last sorted by AutoSortColumn (or a header click), -1 before any.</summary>
        public int ColumnAutoSorted { get; private set; } = -1;

        /// <summary>Sorts all rows by the column and marks the column header with the direction.</summary>
        public void AutoSortColumn(int column, bool ascending, bool showIndicator)
        {
            ColumnAutoSorted = column;
            SortRows(0, RowCount, new[] { new SortInfo(column, ascending) });
            lock (Sync)
                for (int c = 0; c < cols.Count; c++)
                    cols[c].SortIndicator = c != column ? SortIndicator.None : ascending ? SortIndicator.Ascending : SortIndicator.Descending;
            if (!showIndicator) cols[column].ShowSortIndicator = false;
            Changed();
        }

        /// <summary>Shows only the rows whose text in the column equals the filter; an empty filter or "(All)" shows all again.</summary>
        public void AutoFilterColumn(int column, string filter, int filterIndex)
        {
            lock (Sync)
            {
                cols[column].Filter = string.IsNullOrEmpty(filter) || filter == "(All)" ? null : filter;
                int nonEmpty = NonEmptyRowCount;
                for (int r = 0; r < rows.Count; r++)
                {
                    bool show = true;
                    for (int c = 0; c < cols.Count && show; c++)
                        if (cols[c].Filter != null)
                            show = r < nonEmpty && GetText(SheetArea.Data, r, c) == cols[c].Filter;
                    rows[r].Visible = show;
                }
            }
            Changed();
        }

        /// <summary>The distinct texts of a column, for the filter list.</summary>
        internal List<string> DistinctTexts(int column)
        {
            var list = new SortedSet<string>(StringComparer.CurrentCultureIgnoreCase);
            int n = NonEmptyRowCount;
            for (int r = 0; r < n; r++) list.Add(GetText(SheetArea.Data, r, column));
            list.Remove(string.Empty);
            return list.ToList();
        }
        #endregion

        #region data binding
        /// <summary>A DataTable, DataView, DataSet (first table) or list; its rows and columns fill the sheet and
        /// changes to it show in the sheet (the source it is bound to already: its rows again, the columns as they are);
        /// null unbinds it and empties the sheet.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                lock (Sync)
                {
                    bool again = value != null && value == dataSource;
                    Unbind();
                    dataSource = value;
                    if (value == null) { LoadAll(null, false); Changed(); return; }
                    IList list = value is DataSet ds ? (ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null)
                               : value is IListSource ls ? ls.GetList() : value as IList;
                    boundList = list as IBindingList;
                    if (boundList != null) boundList.ListChanged += OnListChanged;
                    LoadAll(list, !again);
                }
                if (DataAutoSizeColumns)
                    for (int c = 0; c < cols.Count; c++)
                        cols[c].Width = Math.Max(20, GetPreferredColumnWidth(c));
                Changed();
            }
        }

        private IList BoundList => boundList ?? (dataSource is IListSource ls ? ls.GetList() : dataSource as IList);

        private void Unbind()
        {
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundList = null;
            dataSource = null;
        }

        private static PropertyDescriptorCollection Props(IList list)
            => list is ITypedList tl ? tl.GetItemProperties(null) : list != null && list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : new PropertyDescriptorCollection(null);

        private void LoadAll(IList list, bool columnsToo)
        {
            if (list == null) { rows.Clear(); return; }
            PropertyDescriptorCollection props = Props(list);
            if (columnsToo && AutoGenerateColumns)
            {
                Resize(cols, props.Count);
                for (int c = 0; c < props.Count; c++)
                {
                    cols[c].DataField = props[c].Name;
                    if (DataAutoHeadings)
                        headerRows[headerRows.Count - 1].Get(cols[c], true).Value = props[c].DisplayName;
                }
            }
            Resize(rows, list.Count);
            for (int r = 0; r < list.Count; r++) LoadRow(r, list[r], props);
        }

        /// <summary>The bound list's rows again, each column from its field (a column whose field the list lacks keeps its values).</summary>
        internal void Reload()
        {
            lock (Sync)
            {
                IList list = BoundList;
                if (list == null) return;
                PropertyDescriptorCollection props = Props(list);
                for (int r = 0; r < list.Count && r < rows.Count; r++) LoadRow(r, list[r], props);
            }
            Changed();
        }

        private void LoadRow(int r, object item, PropertyDescriptorCollection props)
        {
            foreach (ColInfo c in cols)
            {
                if (c.DataField == null) continue;
                PropertyDescriptor p = props.Find(c.DataField, true);
                if (p == null) continue;
                object v = p.GetValue(item);
                rows[r].Get(c, true).Value = v is DBNull ? null : v;
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            lock (Sync)
            {
                IList list = BoundList;
                if (list == null) return;
                PropertyDescriptorCollection props = Props(list);
                switch (e.ListChangedType)
                {
                    case ListChangedType.ItemAdded when e.NewIndex <= rows.Count && rows.Count == list.Count - 1:
                        rows.Insert(e.NewIndex, new RowInfo());
                        LoadRow(e.NewIndex, list[e.NewIndex], props);
                        break;
                    case ListChangedType.ItemDeleted when e.NewIndex < rows.Count && rows.Count == list.Count + 1:
                        rows.RemoveAt(e.NewIndex);
                        break;
                    case ListChangedType.ItemChanged when e.NewIndex < rows.Count && rows.Count == list.Count:
                        LoadRow(e.NewIndex, list[e.NewIndex], props);
                        break;
                    default:
                        LoadAll(list, e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted);
                        break;
                }
            }
            Changed();
        }
        #endregion
    }
}
