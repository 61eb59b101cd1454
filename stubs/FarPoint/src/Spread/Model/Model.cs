// Stands in for FarPoint.Win.Spread.Model (the FarPoint Spread grid's models): reference, selection and sort settings,
// cell ranges, the selection model and a plain table of values.
using System;

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }

    public enum SelectionPolicy { Single, Range, MultiRange }

    public enum SelectionUnit { Cell, Row, Column }

    public enum SortIndicator { None, Ascending, Descending }

    public enum MergePolicy { None, Always }

    /// <summary>A block of cells; Row or Column is -1 where the block takes whole columns or rows.</summary>
    public class CellRange
    {
        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }

        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount;
        }

        public bool Contains(int row, int column)
        {
            bool inRows = Row < 0 || (row >= Row && row < Row + RowCount);
            bool inColumns = Column < 0 || (column >= Column && column < Column + ColumnCount);
            return inRows && inColumns;
        }

        public override string ToString() => $"{Row},{Column} {RowCount}x{ColumnCount}";
    }

    /// <summary>The selected blocks of a sheet.</summary>
    public class SelectionModel
    {
        private readonly System.Collections.Generic.List<CellRange> ranges = new System.Collections.Generic.List<CellRange>();

        internal event EventHandler Changed;

        public int Count => ranges.Count;

        public CellRange[] GetRanges() => ranges.ToArray();

        /// <summary>Replaces the selection by one block.</summary>
        public void SetSelection(int row, int column, int rowCount, int columnCount)
        {
            ranges.Clear();
            ranges.Add(new CellRange(row, column, rowCount, columnCount));
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            ranges.Add(new CellRange(row, column, rowCount, columnCount));
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Takes the block out of the selection: ranges that meet it are cut down to the rows outside it.</summary>
        public void RemoveSelection(int row, int column, int rowCount, int columnCount)
        {
            for (int i = ranges.Count - 1; i >= 0; i--)
            {
                CellRange r = ranges[i];
                int top = r.Row < 0 ? 0 : r.Row, bottom = r.Row < 0 ? int.MaxValue : r.Row + r.RowCount;
                int cutTop = row < 0 ? 0 : row, cutBottom = row < 0 ? int.MaxValue : row + rowCount;
                if (cutBottom <= top || cutTop >= bottom)
                    continue;
                ranges.RemoveAt(i);
                if (top < cutTop)
                    ranges.Insert(i, new CellRange(top, r.Column, cutTop - top, r.ColumnCount));
                if (cutBottom < bottom && bottom != int.MaxValue)
                    ranges.Insert(i, new CellRange(cutBottom, r.Column, bottom - cutBottom, r.ColumnCount));
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void ClearSelection()
        {
            ranges.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public bool IsSelected(int row, int column)
        {
            foreach (CellRange r in ranges)
                if (r.Contains(row, column))
                    return true;
            return false;
        }

        /// <summary>True when the row, or a cell of it if column is -1, lies in a selected block.</summary>
        internal bool IsRowTouched(int row)
        {
            foreach (CellRange r in ranges)
                if (r.Row < 0 || (row >= r.Row && row < r.Row + r.RowCount))
                    return true;
            return false;
        }
    }

    /// <summary>The models of a sheet that the program reaches through SheetView.Models.</summary>
    public class SheetModels
    {
        public SelectionModel Selection { get; } = new SelectionModel();
    }

    /// <summary>A plain table of values, rows by columns.</summary>
    public class DefaultSheetDataModel
    {
        private object[,] values;

        public DefaultSheetDataModel(int rowCount, int columnCount)
        {
            values = new object[Math.Max(0, rowCount), Math.Max(0, columnCount)];
        }

        public int RowCount => values.GetLength(0);

        public int ColumnCount => values.GetLength(1);

        public object GetValue(int row, int column) => values[row, column];

        public void SetValue(int row, int column, object value) => values[row, column] = value;

        /// <summary>Exchanges the block at (row, column) with the block of the same size at (toRow, toColumn);
        /// columns past the model's width are left out.</summary>
        public void Swap(int row, int column, int toRow, int toColumn, int rowCount, int columnCount)
        {
            for (int r = 0; r < rowCount; r++)
                for (int c = 0; c < columnCount; c++)
                {
                    if (column + c >= ColumnCount || toColumn + c >= ColumnCount)
                        continue;
                    object tmp = values[row + r, column + c];
                    values[row + r, column + c] = values[toRow + r, toColumn + c];
                    values[toRow + r, toColumn + c] = tmp;
                }
        }
    }
}
