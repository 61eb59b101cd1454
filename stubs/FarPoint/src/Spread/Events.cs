// Stands in for the events of FarPoint.Win.Spread (the FarPoint Spread grid): their argument classes, with the
// members the program's handlers read, and their delegates.
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>The grid as an event sees it.</summary>
    public class SpreadView
    {
        public FpSpread Owner { get; }
        public TipAppearance TextTipAppearance { get; }

        public SpreadView() : this(null) { }

        public SpreadView(FpSpread owner)
        {
            Owner = owner;
            TextTipAppearance = owner?.TipAppearance ?? new TipAppearance();
        }
    }

    public class TipAppearance
    {
        public System.Drawing.Color BackColor { get; set; } = System.Drawing.SystemColors.Info;
        public System.Drawing.Color ForeColor { get; set; } = System.Drawing.SystemColors.InfoText;
    }

    public class CellClickEventArgs : EventArgs
    {
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
        public MouseButtons Button { get; }
        public bool ColumnHeader { get; }
        public bool RowHeader { get; }
        public bool Cancel { get; set; }

        public CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader)
        {
            View = view; Row = row; Column = column; X = x; Y = y; Button = button; ColumnHeader = columnHeader; RowHeader = rowHeader;
        }
    }

    public class EnterCellEventArgs : EventArgs
    {
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }

        public EnterCellEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
    }

    public class LeaveCellEventArgs : EventArgs
    {
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
        public int NewRow { get; }
        public int NewColumn { get; }
        public bool Cancel { get; set; }

        public LeaveCellEventArgs(SpreadView view, int row, int column, int newRow, int newColumn)
        {
            View = view; Row = row; Column = column; NewRow = newRow; NewColumn = newColumn;
        }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SpreadView View { get; }
        public CellRange Range { get; }

        public SelectionChangedEventArgs(SpreadView view, CellRange range) { View = view; Range = range; }
    }

    /// <summary>The user moved past the last (or before the first) cell; Cancel keeps the active cell where it is.</summary>
    public class AdvanceEventArgs : EventArgs
    {
        public bool AdvanceNext { get; }
        public int Row { get; }
        public int Column { get; }
        public bool Cancel { get; set; }

        public AdvanceEventArgs(bool advanceNext, int row, int column) { AdvanceNext = advanceNext; Row = row; Column = column; }
    }

    /// <summary>A drop-down list of a cell is about to open; Cancel keeps it closed.</summary>
    public class SubEditorOpeningEventArgs : EventArgs
    {
        public int Row { get; }
        public int Column { get; }
        public bool Cancel { get; set; }

        public SubEditorOpeningEventArgs(int row, int column) { Row = row; Column = column; }
    }

    /// <summary>A check box was clicked or a combo item chosen in a cell.</summary>
    public class EditorNotifyEventArgs : EventArgs
    {
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
        public Control EditingControl { get; }

        public EditorNotifyEventArgs(SpreadView view, Control editingControl, int row, int column)
        {
            View = view; EditingControl = editingControl; Row = row; Column = column;
        }
    }

    public class ChangeEventArgs : EventArgs
    {
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }

        public ChangeEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
    }

    public class AutoSortingColumnEventArgs : EventArgs
    {
        public int Column { get; }
        public bool Ascending { get; }
        public bool Cancel { get; set; }

        public AutoSortingColumnEventArgs(int column, bool ascending) { Column = column; Ascending = ascending; }
    }

    public class AutoSortedColumnEventArgs : EventArgs
    {
        public int Column { get; }
        public bool Ascending { get; }

        public AutoSortedColumnEventArgs(int column, bool ascending) { Column = column; Ascending = ascending; }
    }

    public class AutoFilteringColumnEventArgs : EventArgs
    {
        public int Column { get; }
        public string FilterString { get; }
        public bool Cancel { get; set; }

        public AutoFilteringColumnEventArgs(int column, string filterString) { Column = column; FilterString = filterString; }
    }

    /// <summary>The mouse rests on a cell: the handler may give the tip text and whether to show it.</summary>
    public class TextTipFetchEventArgs : EventArgs
    {
        public SpreadView View { get; }
        public int Row { get; }
        public int Column { get; }
        public string TipText { get; set; }
        public bool ShowTip { get; set; }

        public TextTipFetchEventArgs(SpreadView view, int row, int column, string tipText, bool showTip)
        {
            View = view; Row = row; Column = column; TipText = tipText; ShowTip = showTip;
        }
    }

    public class DragMoveCompletedEventArgs : EventArgs
    {
        public int FromIndex { get; }
        public int ToIndex { get; }

        public DragMoveCompletedEventArgs(int fromIndex, int toIndex) { FromIndex = fromIndex; ToIndex = toIndex; }
    }

    public class TopChangeEventArgs : EventArgs
    {
        public int OldTop { get; }
        public int NewTop { get; }

        public TopChangeEventArgs(int oldTop, int newTop) { OldTop = oldTop; NewTop = newTop; }
    }

    public class ColumnWidthChangedEventArgs : EventArgs
    {
        public int Column { get; }

        public ColumnWidthChangedEventArgs(int column) { Column = column; }
    }

    public class SheetViewEventArgs : EventArgs { }

    public class EditModeStartingEventArgs : EventArgs { }

    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void AdvanceEventHandler(object sender, AdvanceEventArgs e);
    public delegate void SubEditorOpeningEventHandler(object sender, SubEditorOpeningEventArgs e);
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
    public delegate void AutoSortingColumnEventHandler(object sender, AutoSortingColumnEventArgs e);
    public delegate void AutoSortedColumnEventHandler(object sender, AutoSortedColumnEventArgs e);
    public delegate void AutoFilteringColumnEventHandler(object sender, AutoFilteringColumnEventArgs e);
    public delegate void TextTipFetchEventHandler(object sender, TextTipFetchEventArgs e);
    public delegate void DragMoveCompletedEventHandler(object sender, DragMoveCompletedEventArgs e);
    public delegate void TopChangeEventHandler(object sender, TopChangeEventArgs e);
    public delegate void ColumnWidthChangedEventHandler(object sender, ColumnWidthChangedEventArgs e);
}
