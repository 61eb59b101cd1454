// Stands in for FarPoint.Win.Spread.FpSpread (the FarPoint Spread grid control): paints its active sheet (headers,
// cells, grid lines, selection, focus frame), scrolls, answers where cells are on screen from the layout it paints,
// and turns the user's mouse and keys into active-cell moves, selections, edits, sorts, filters and events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public partial class FpSpread : Control, ISupportInitialize
    {
        private SheetView activeSheet;
        private int topRow, leftColumn;
        private volatile bool dirty;
        private readonly Timer refreshTimer = new Timer { Interval = 50 };
        private readonly ToolTip tip = new ToolTip();
        private readonly Dictionary<InputMapMode, InputMap> inputMaps = new Dictionary<InputMapMode, InputMap>();
        private BorderStyle borderStyle = BorderStyle.Fixed3D;
        private SpreadSkin skin;
        private object dataSource;

        public FpSpread()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Sheets = new SheetViewCollection(this);
            HorizontalScrollBar = new FpScrollBar(false);
            VerticalScrollBar = new FpScrollBar(true);
            HorizontalScrollBar.Scroll += (s, e) => { if (!updatingBars) { leftColumn = ScrollableColumnAt(e.NewValue); Invalidate(); } };
            VerticalScrollBar.Scroll += (s, e) => { if (!updatingBars) SetTop(VisibleRowAt(e.NewValue)); };
            Controls.Add(HorizontalScrollBar);
            Controls.Add(VerticalScrollBar);
            refreshTimer.Tick += (s, e) => { if (dirty) { dirty = false; Invalidate(); } };
            TabStop = true;
        }

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            refreshTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { refreshTimer.Dispose(); tip.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>A sheet's content changed: paint again (from another thread, at the next tick).</summary>
        internal void SheetChanged(SheetView sheet)
        {
            if (sheet != activeSheet) return;
            if (IsHandleCreated && !InvokeRequired) Invalidate();
            else dirty = true;
        }

        #region sheets and settings
        public SheetViewCollection Sheets { get; }

        public SheetView ActiveSheet
        {
            get => activeSheet;
            set
            {
                if (value != null && !Sheets.Contains(value)) Sheets.Add(value);
                activeSheet = value;
                topRow = leftColumn = 0;
                Invalidate();
            }
        }

        public int ActiveSheetIndex
        {
            get => Sheets.IndexOf(activeSheet);
            set => ActiveSheet = Sheets[value];
        }

        /// <summary>Binds the active sheet.</summary>
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; if (activeSheet != null) activeSheet.DataSource = value; }
        }

        public NamedStyleCollection NamedStyles { get; } = new NamedStyleCollection();

        public SpreadSkin Skin
        {
            get => skin;
            set { skin = value; value?.Apply(this); Invalidate(); }
        }

        public BorderStyle BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; Invalidate(); }
        }

        public FpScrollBar HorizontalScrollBar { get; }
        public FpScrollBar VerticalScrollBar { get; }
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        public ScrollBarTrackPolicy ScrollBarTrackPolicy { get; set; }
        public bool ScrollBarMaxAlign { get; set; }
        public bool ScrollBarShowMax { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public IFocusIndicatorRenderer FocusRenderer { get; set; } = new DefaultFocusIndicatorRenderer();
        public EnhancedInterfaceRenderer InterfaceRenderer { get; set; }
        public VisualStyles VisualStyles { get; set; }
        public bool AllowColumnMove { get; set; }
        public bool AllowRowMove { get; set; }
        public bool AllowUndo { get; set; }
        public bool AllowDragDrop { get; set; }
        public bool AllowSelectBlock { get; set; } = true;
        public bool AllowCellOverflow { get; set; }
        public bool EditModeReplace { get; set; }
        public bool ClipboardPasteToFill { get; set; }
        public ClipboardOptions ClipboardOptions { get; set; }
        public SelectionBlockOptions SelectionBlockOptions { get; set; } = SelectionBlockOptions.Cells | SelectionBlockOptions.Rows | SelectionBlockOptions.Columns;
        public BorderCollapse BorderCollapse { get; set; }
        public TabStrip TabStrip { get; } = new TabStrip();
        public TabStripPolicy TabStripPolicy { get; set; }
        public TabStripPlacement TabStripPlacement { get; set; }
        public bool TabStripInsertTab { get; set; }
        public double TabStripRatio { get; set; } = 0.5;
        public TabStripButtonDrawModes ButtonDrawModes { get; set; }
        public TitleInfo TitleInfo { get; } = new TitleInfo();
        public StyleInfo ColumnHeaderSheetCornerStyle { get; set; } = new StyleInfo();
        public StyleInfo RowHeaderSheetCornerStyle { get; set; } = new StyleInfo();
        public StyleInfo ColumnFooterSheetCornerStyle { get; set; } = new StyleInfo();
        public HeaderAutoText RowHeaderAutoText { get; set; } = HeaderAutoText.Numbers;
        public TextTipPolicy TextTipPolicy { get; set; }
        public TextTipStyle TextTipStyle { get; set; }
        public int TextTipDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        internal TipAppearance TipAppearance { get; } = new TipAppearance();
        public bool SuspendAnimations { get; set; }
        public string About { get; set; }
        public string FileName { get; set; }
        public bool FileSelectAlert { get; set; }
        public bool FileSelectConfirm { get; set; }
        public Point StartingCellPosition { get; set; }

        public InputMap GetInputMap(InputMapMode mode)
        {
            if (!inputMaps.TryGetValue(mode, out InputMap map)) inputMaps[mode] = map = new InputMap();
            return map;
        }

        /// <summary>Writes every sheet to the file as an Excel (XML spreadsheet) workbook: the column labels the program
        /// set, then the shown text of each non-empty row, visible columns only.</summary>
        public bool SaveExcel(string fileName, IncludeHeaders includeHeaders)
        {
            StringBuilder sb = new StringBuilder();
            // This stub writes the workbook as SpreadsheetML text holding only each cell's shown
            // text, whereas Spread's SaveExcel writes a binary Excel (BIFF8) file that also
            // carries formulas and formatting.
            sb.Append("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            foreach (SheetView sheet in Sheets)
            {
                sb.Append(" <Worksheet ss:Name=\"").Append(Xml(sheet.SheetName)).Append("\">\r\n  <Table>\r\n");
                int[] columns = Enumerable.Range(0, sheet.ColumnCount).Where(c => sheet.Columns[c].Visible).ToArray();
                // Any value other than None writes just the last column-header row here, and row
                // headers are never written, unlike Spread, where the row-header values of
                // IncludeHeaders also write the row headers.
                if (includeHeaders != IncludeHeaders.None)
                    AppendXmlRow(sb, columns.Select(c => sheet.GetText(SheetArea.ColumnHeader, sheet.headerRows.Count - 1, c)));
                int n = sheet.NonEmptyRowCount;
                for (int r = 0; r < n; r++)
                    if (sheet.Rows[r].Visible)
                        AppendXmlRow(sb, columns.Select(c => sheet.GetText(SheetArea.Data, r, c)));
                sb.Append("  </Table>\r\n </Worksheet>\r\n");
            }
            sb.Append("</Workbook>\r\n");
            File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
            return true;
        }

        private static void AppendXmlRow(StringBuilder sb, IEnumerable<string> texts)
        {
            sb.Append("   <Row>");
            foreach (string t in texts)
            {
                bool number = double.TryParse(t, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _);
                sb.Append("<Cell><Data ss:Type=\"").Append(number ? "Number" : "String").Append("\">").Append(Xml(t)).Append("</Data></Cell>");
            }
            sb.Append("</Row>\r\n");
        }

        private static string Xml(string s) => System.Security.SecurityElement.Escape(s ?? string.Empty);
        #endregion

        #region events
        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EnterCellEventHandler EnterCell;
        public event LeaveCellEventHandler LeaveCell;
        public event AdvanceEventHandler Advance;
        public event SubEditorOpeningEventHandler SubEditorOpening;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EditorNotifyEventHandler ComboSelChange;
        public event ChangeEventHandler Change;
        public event AutoSortingColumnEventHandler AutoSortingColumn;
        public event AutoSortedColumnEventHandler AutoSortedColumn;
        public event AutoFilteringColumnEventHandler AutoFilteringColumn;
        public event DragMoveCompletedEventHandler ColumnDragMoveCompleted;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event TopChangeEventHandler TopChange;
        public event TextTipFetchEventHandler TextTipFetch;

        private SpreadView View => new SpreadView(this);
        #endregion
    }

    public class SheetViewCollection : List<SheetView>
    {
        private readonly FpSpread owner;

        internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

        public new void Add(SheetView sheet)
        {
            sheet.Owner = owner;
            base.Add(sheet);
            if (owner.ActiveSheet == null) owner.ActiveSheet = sheet;
        }

        public new void AddRange(IEnumerable<SheetView> sheets)
        {
            foreach (SheetView s in sheets) Add(s);
        }
    }

    /// <summary>A scroll bar of the grid (a standard one inside).</summary>
    public class FpScrollBar : Control
    {
        internal readonly ScrollBar Bar;

        internal FpScrollBar(bool vertical)
        {
            Bar = vertical ? new VScrollBar() : new HScrollBar();
            Bar.Dock = DockStyle.Fill;
            Bar.Scroll += (s, e) => Scroll?.Invoke(this, e);
            Controls.Add(Bar);
            Visible = false;
        }

        public event ScrollEventHandler Scroll;

        public FpScrollBarButtonCollection Buttons { get; set; }
        public IScrollBarRenderer Renderer { get; set; }
    }

    /// <summary>The buttons a scroll bar shows, as the designer lists them ("BackwardLineButton,ThumbTrack,...").</summary>
    public class FpScrollBarButtonCollection
    {
        public string[] Names { get; }

        public FpScrollBarButtonCollection(string buttons) { Names = (buttons ?? string.Empty).Split(','); }

        public static implicit operator FpScrollBarButtonCollection(string buttons) => new FpScrollBarButtonCollection(buttons);
    }

    /// <summary>A key with its modifiers.</summary>
    public class Keystroke
    {
        public Keys KeyCode { get; }
        public Keys Modifiers { get; }

        public Keystroke(Keys keyCode, Keys modifiers) { KeyCode = keyCode; Modifiers = modifiers; }

        public override bool Equals(object obj) => obj is Keystroke k && k.KeyCode == KeyCode && k.Modifiers == Modifiers;

        public override int GetHashCode() => (int)KeyCode ^ ((int)Modifiers << 1);
    }

    /// <summary>Keys mapped to grid actions; a key mapped to SpreadActions.None does nothing in the grid.</summary>
    public class InputMap
    {
        private readonly Dictionary<Keystroke, object> map = new Dictionary<Keystroke, object>();

        public void Put(Keystroke keystroke, object action) => map[keystroke] = action;

        internal bool IsDisabled(Keys keyCode, Keys modifiers) => map.TryGetValue(new Keystroke(keyCode, modifiers), out object a) && Equals(a, SpreadActions.None);
    }

    public class SheetTab
    {
        public Color BackColor { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>Settings of the sheet tabs (this grid shows no tab strip).</summary>
    public class TabStrip
    {
        public SheetTab DefaultSheetTab { get; } = new SheetTab();
        public SheetTab ActiveSheetTab { get; } = new SheetTab();
        public TabStripButtonPolicy ButtonPolicy { get; set; }
    }

    public class TitleInfo
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    /// <summary>Where a point of the grid lies.</summary>
    public class HitTestInformation
    {
        /// <summary>0 over the rows of the data area, else -1.</summary>
        public int RowViewport { get; internal set; } = -1;
        /// <summary>0 over the columns of the data area, else -1.</summary>
        public int ColumnViewport { get; internal set; } = -1;
        /// <summary>Set over a column or row header, else null.</summary>
        public HeaderHitTestInformation HeaderInfo { get; internal set; }
    }

    public class HeaderHitTestInformation
    {
        public int Row { get; internal set; } = -1;
        public int Column { get; internal set; } = -1;
        /// <summary>Over a column header whose click sorts the column.</summary>
        public bool InSort { get; internal set; }
    }
}
