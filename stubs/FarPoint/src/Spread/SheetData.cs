// Stands in for the storage behind FarPoint.Win.Spread.SheetView (the FarPoint Spread grid): what one row, column
// and cell of a sheet hold. Cells are kept per row, keyed by their column, so rows and columns move with their cells.
using System.Collections.Generic;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>The parts of a sheet that have rows and columns of cells.</summary>
    internal enum SheetArea { Data, ColumnHeader, RowHeader, ColumnFooter }

    internal class CellInfo
    {
        public object Value;
        public string Formula;
        public object Tag;
        public StyleInfo Style;
        public bool CanFocus = true;
    }

    internal class RowInfo
    {
        public object Tag;
        public StyleInfo Style = new StyleInfo();
        public float Height = -1;          // -1: the default height of the area
        public bool Visible = true;
        public bool? Resizable;
        public IBorder Border;
        public readonly Dictionary<ColInfo, CellInfo> Cells = new Dictionary<ColInfo, CellInfo>();

        public CellInfo Get(ColInfo col, bool create)
        {
            if (!Cells.TryGetValue(col, out CellInfo c) && create)
                Cells[col] = c = new CellInfo();
            return c;
        }

        public bool HasData()
        {
            foreach (CellInfo c in Cells.Values)
                if ((c.Value != null && !(c.Value is string s && s.Length == 0)) || c.Formula != null)
                    return true;
            return false;
        }
    }

    internal class ColInfo
    {
        public object Tag;
        public string DataField;
        public StyleInfo Style = new StyleInfo();
        public float Width = -1;           // -1: the default width of the area
        public bool Visible = true;
        public bool? Resizable;
        public bool AllowAutoSort;
        public bool AllowAutoFilter;
        public bool ShowSortIndicator = true;
        public SortIndicator SortIndicator;
        public MergePolicy MergePolicy;
        public string Filter;              // text the rows must show in this column, null for none
    }
}
