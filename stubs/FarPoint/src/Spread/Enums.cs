// Stands in for the setting enums of FarPoint.Win.Spread (the FarPoint Spread grid), with the values the parts use.
using System;

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }

    public enum CellVerticalAlignment { General, Top, Center, Bottom }

    public enum ScrollBarPolicy { AsNeeded, Always, Never }

    public enum SplitBoxPolicy { AsNeeded, Always, Never }

    public enum TabStripPolicy { AsNeeded, Always, Never }

    public enum TabStripButtonPolicy { AsNeeded, Always, ShowAlways, Never }

    [Flags]
    public enum TabStripButtonDrawModes { Default = 0, CurrentTabSheetDrawOnly = 1 }

    public enum TabStripPlacement { Bottom, Top }

    public enum GridLineType { None, Flat, Lowered, BothFlat, Dashed }

    [Flags]
    public enum GridLines { None = 0, Horizontal = 1, Vertical = 2, Both = 3 }

    /// <summary>What the user may do with the mouse and keys: edit, only look, or select rows or cells.</summary>
    public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect, MultiSelect, ExtendedSelect }

    /// <summary>The header labels shown where no label is set.</summary>
    public enum HeaderAutoText { Blank, Numbers, Letters }

    public enum VerticalPosition { Nearest, Top, Center, Bottom }

    public enum HorizontalPosition { Nearest, Left, Center, Right }

    public enum InputMapMode { WhenFocused, WhenAncestorOfFocused }

    /// <summary>Actions a key can be mapped to; None makes the key do nothing in the grid.</summary>
    public enum SpreadActions { None }

    /// <summary>How selected cells are marked: not at all, in the selection colours, or with the selection renderer.</summary>
    public enum SelectionStyles { None, SelectionColors, SelectionRenderer }

    [Flags]
    public enum SelectionBlockOptions { None = 0, Cells = 1, Rows = 2, Columns = 4 }

    public enum BorderCollapse { Separate, Collapse }

    /// <summary>Whether Ctrl+C copies the column header labels with the selected cells.</summary>
    public enum ClipboardOptions { NoHeaders, ColumnHeaders }

    public enum ScrollBarTrackPolicy { Off, Vertical, Horizontal, Both }

    /// <summary>When the tip of a cell shows: never, only where the TextTipFetch handler gives one, or also for cut-off text.</summary>
    public enum TextTipPolicy { Off, Fixed, OnlyAsNeeded }

    public enum TextTipStyle { Normal = 0 }

    /// <summary>What SaveExcel writes above and beside the data: the header labels set by the program.</summary>
    public enum IncludeHeaders { None, BothCustomOnly }
}
