/*
 * Shows a small borderless, always-on-top grid of clocks, one cell per exchange row (NSE, BSE,
 * MCX, NCDEX) and segment column (EQU, DRV, CDX, MF, CMD), each showing local time shifted by its
 * own offset in seconds. On load, the '$'-separated command line supplies privilege flags, offsets
 * and a settings XML path. setClockPrivilege turns those flags into visible rows and columns plus
 * grey "NA" cells, and a one-second timer then rewrites every granted cell. Dragging moves the
 * form, and the position is written back to the XML on mouse up and on close. LoadSettings must
 * run before the position read and write methods, because those query the static XML document held
 * in memory.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Threading;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.ClockControl
{
    public class frmClock : Form
    {
        #region global variable

        /// <summary>
        /// Win32 insert-after handles passed to SetWindowPos by SetTopMostWindow: -1 places the
        /// window above all non-topmost windows, and -2 takes it out of the topmost band.
        /// </summary>
        public const int HWND_TOPMOST = -1;
        public const int HWND_NOTOPMOST = -2;
        /// <summary>
        /// Screen position of the cursor when the mouse button went down; MouseMove measures its
        /// drag offset from this point.
        /// </summary>
        private Point dragCursorPoint;
        /// <summary>
        /// Form location when the drag started; the drag offset is added to it, so the form moves
        /// by exactly the distance the cursor moved.
        /// </summary>
        private Point dragFormPoint;
        /// <summary>
        /// Set on any mouse-down and cleared on mouse-up; MouseMove only repositions the form while
        /// it is true.
        /// </summary>
        private bool dragging = false;

        #region Connectivity Based Variable

        /// <summary>
        /// Per-exchange, per-segment permission flags read from command-line positions 1-12.
        /// Boolean.TryParse leaves a flag false when its argument is missing or is not
        /// "true"/"false", so an absent flag hides its cell.
        /// </summary>
        private bool NSEEQPrivilege;
        private bool NSEDRVPrivilege;
        private bool NSECDXPrivilege;
        private bool NSEMFPrivilege;
        private bool BSEEQPrivilege;
        private bool BSEDRVPrivilege;
        private bool BSECDXPrivilege;
        private bool BSEMFPrivilege;
        private bool MCXEQPrivilege;
        private bool MCXDRVPrivilege;
        private bool MCXCDXPrivilege;
        private bool MCXMFPrivilege;

        /// <summary>
        /// Permission flags for the two CMD cells, read from positions 26 and 27, after the
        /// settings path.
        /// </summary>
        private bool MCXCMDPrivilege;
        private bool NCDEXCMDPrivilege;

        /// <summary>
        /// Offsets in seconds applied to the local clock for each cell. The tick handler multiplies
        /// them by 1000 and adds milliseconds, so 30 shows the cell 30 seconds ahead and -30 shows
        /// it 30 seconds behind. They stay 0 when their argument is absent.
        /// </summary>
        private long NSEEQOffset;
        private long NSEDRVOffset;
        private long NSECDXOffset;
        private long NSEMFOffset;
        private long BSEEQOffset;
        private long BSEDRVOffset;
        private long BSECDXOffset;
        private long BSEMFOffset;
        private long MCXEQOffset;
        private long MCXDRVOffset;
        private long MCXCDXOffset;
        private long MCXMFOffset;

        /// <summary>
        /// Offsets for the MCX and NCDEX CMD cells, read from positions 28 and 29.
        /// </summary>
        private long MCXCMDOffset;
        private long NCDEXCMDOffset;

        /// <summary>
        /// Segment-column flags. Each is set when at least one exchange is granted that segment;
        /// together they decide column visibility and which column entries the context menu offers.
        /// </summary>
        private bool EQUITY;
        private bool DERIVATIVE;
        private bool CDX;

        private bool CMD;

        private bool MF;
        /// <summary>
        /// Exchange-row flags. Each is set when the exchange has at least one granted segment, and
        /// each controls its row's visibility and its menu entry.
        /// </summary>
        private bool NSE;
        private bool BSE;
        private bool MCX;
        private bool NCDEX;

        #endregion Connectivity Based Variable

        #endregion global variable

        #region Settings

        /// <summary>
        /// Element and attribute names used to build XPath queries into the settings XML. They must
        /// match the file text exactly, so the spelling of _cPositions cannot change unless the
        /// files change too.
        /// </summary>
        private const string _cSettings = "AppSettings";
        private const string _cGrid = "Grid";
        private const string _cColumns = "Columns";
        private const string _cPositions = "Postions";
        private const string _cColumn = "Column";
        private const string _cName = "Name";
        private const string _cData = "Data";
        private const string _cValueType = "ValueType";
        private const string _cAlignment = "Alignment";
        private const string _cFormat = "Format";
        private const string _cIndex = "Index";
        private const string _cVisible = "Visible";
        private const string _cWidth = "Width";
        private const string _cUserIndex = "UserIndex";
        private const string _cUserWidth = "UserWidth";
        private const string _cCellStyles = "CellStyles";
        private const string _cBackColor = "BackColor";
        private const string _cHeaderText = "HeaderText";
        private const string _cTop = "Top";
        private const string _cLeft = "Left";
        private const string _cHeight = "Height";
        /// <summary>
        /// Placeholder text written into cells the user has no privilege for. The timer never
        /// overwrites it, because it only writes granted cells.
        /// </summary>
        private const string _nothing = "NA";

        /// <summary>
        /// Settings file location, taken from command-line position 25; LoadSettings is always
        /// called with this value.
        /// </summary>
        private string AppSettingsPath = string.Empty;      //Saves File Path

        /// <summary>
        /// Set by SaveGridPositionSettings and cleared after a successful write, so SaveSettings
        /// touches the disk only when a position has been changed since the last save.
        /// </summary>
        private static bool _isDirty = false;               // lets us know if there are any outstanding saves.
        /// <summary>
        /// Path of the most recently loaded file, which SaveSettings writes back to. Being static,
        /// it is shared by every frmClock in the process.
        /// </summary>
        private static string _filePath = null;             // this is the file path to our AppSettings
        /// <summary>
        /// In-memory settings document, shared across instances. Each LoadSettings replaces its
        /// whole contents with the file on disk.
        /// </summary>
        private static XmlDocument _xml = new XmlDocument();// this is our main settings XML object
        /// <summary>
        /// Serializes LoadSettings and SaveSettings so a load and a save of the shared document
        /// never overlap.
        /// </summary>
        private static object settingsManagerLock = new object();   // used to lock down some key functions

        #endregion Settings

        #region Variable

        /// <summary>
        /// Whole raw command line split on '$'. Element 0 is the program part before the first '$',
        /// so the data fields start at index 1.
        /// </summary>
        private string[] strArgs;

        /// <summary>
        /// Last computed display time for each cell. Each is written only by the tick handler and
        /// only when that cell's privilege is granted.
        /// </summary>
        private DateTime dtNSEEQ;
        private DateTime dtNSEDRV;
        private DateTime dtNSECDX;
        private DateTime dtNSEMF;
        private DateTime dtBSEEQ;
        private DateTime dtBSEDRV;
        private DateTime dtBSECDX;
        private DateTime dtBSEMF;
        private DateTime dtMCXEQ;
        private DateTime dtMCXDRV;
        private DateTime dtMCXCDX;
        private DateTime dtMCXMF;

        private DateTime dtMCXCMD;

        private DateTime dtNCDEXCMD;

        /// <summary>
        /// Saved window bounds read from the settings file. SetPosition applies only top and left,
        /// because the size always comes from setClockSize.
        /// </summary>
        private int _top;
        private int _width;
        private int _left;
        private int _height;

        /// <summary>
        /// Labels for row 0 of the sheet, one per column; index i labels the column whose col
        /// constant equals i.
        /// </summary>
        private string[] headerText = { "CLOCK", "EQU", "DRV", "CDX", "MF", "CMD" };

        /// <summary>
        /// Column indexes in the sheet. Column 0 holds the exchange names and is always shown;
        /// columns 1-5 are the segments.
        /// </summary>
        private const int colExchange = 0;
        private const int colEquity = 1;
        private const int colDerivative = 2;
        private const int colCdx = 3;
        private const int colMF = 4;

        private const int colCmd = 5;

        /// <summary>
        /// Row indexes in the sheet. Row 0 is a data row used as the header, because the real
        /// column header is hidden by GetFarSpreadSettings.
        /// </summary>
        private const int rowHeader = 0;
        private const int rowNSE = 1;
        private const int rowBSE = 2;
        private const int rowMCX = 3;

        private const int rowNCDEX = 4;

        #endregion Variable

        #region Constructor

        /// <summary>
        /// Creates the controls, reshapes and styles the grid and the menu, then keeps the form
        /// above other windows without a taskbar button. Privileges and position are applied later,
        /// in the Load handler.
        /// </summary>
        public frmClock()
        {
            // Must come first: it creates fpsTime, the sheet and the menu items that the next two
            // calls configure.
            InitializeComponent();
            InitializeSpread();
            SetMenuSettings();
            this.TopMost = true;
            this.ShowInTaskbar = false;
        }

        #endregion Constructor

        #region InitializeSpread

        /// <summary>
        /// Applies the shared black skin, then grows the designer's 3x5 sheet to 5 rows by 6
        /// columns. Row 0 and column 0 get white 7.25pt text, and every other cell gets yellow
        /// 6.25pt text. Every column is 55 wide, the same unit setClockSize uses to size the form.
        /// The grid is disabled so it takes no selection or edits. Any exception is logged and the
        /// constructor carries on.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                FpSpread grid = fpsTime;
                SheetView sheet = grid.ActiveSheet;
                // Skin and behaviour are applied before the cell loop, so the per-cell colours and
                // fonts set below are not replaced by the skin's defaults.
                GetFarSpreadSettings(ref grid, ref sheet, false, false);
                // Counts are set here rather than in the designer; the loops below and the fixed
                // row and column constants depend on 5 and 6.
                fpsTime_Sheet.RowCount = 5;
                fpsTime_Sheet.ColumnCount = 6;
                for (int colIndex = 0; colIndex < fpsTime_Sheet.ColumnCount; colIndex++)
                {
                    for (int rowIndex = 0; rowIndex < fpsTime_Sheet.RowCount; rowIndex++)
                    {
                        if (colIndex == 0 || rowIndex == 0)
                        {
                            fpsTime_Sheet.Cells[rowIndex, colIndex].ForeColor = Color.White;
                            fpsTime_Sheet.Cells[rowIndex, colIndex].Font = new Font("Verdana", 7.25F, FontStyle.Bold);
                        }
                        else
                        {
                            fpsTime_Sheet.Cells[rowIndex, colIndex].ForeColor = Color.Yellow;
                            fpsTime_Sheet.Cells[rowIndex, colIndex].Font = new Font("Verdana", 6.25F, FontStyle.Bold);
                        }
                    }
                }

                for (int colIndex = 0; colIndex < fpsTime_Sheet.ColumnCount; colIndex++)
                {
                    fpsTime_Sheet.Columns[colIndex].Width = 55F;
                    // Puts the header labels into sheet row 0 instead of the column header, which
                    // stays hidden.
                    fpsTime_Sheet.Cells[0, colIndex].Text = headerText[colIndex];
                }

                fpsTime_Sheet.Cells[1, colExchange].Text = "NSE";
                fpsTime_Sheet.Cells[2, colExchange].Text = "BSE";
                fpsTime_Sheet.Cells[3, colExchange].Text = "MCX";
                fpsTime_Sheet.Cells[4, colExchange].Text = "NCDEX";

                fpsTime.Top = 0;
                fpsTime.Left = 0;

                // Keeps the clock display from being selected or edited.
                fpsTime.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, this.Name, "InitializeSpread", ex);
            }
        }

        #endregion InitializeSpread

        #region SpreadSettings

        /// <summary>
        /// Gives a spread control a black, header-less, non-scrolling, single-cell-select look. It
        /// builds renderers and named styles into a skin, applies the skin, then sets sheet-level
        /// options such as a 14pt default row height and light grey grid lines. The grid and sheet
        /// references are used but never reassigned. Errors are logged, not rethrown.
        /// </summary>
        public static void GetFarSpreadSettings(ref FpSpread pobjGrid, ref SheetView pobjGrid_Sheet, bool pDoAutoSize, bool pblnWithHeader)
        {
            try
            {
                Color darkColor = Color.Black;
                Color aternateColor = Color.Black;
                Color lightColor = Color.Black;
                Color headerColor = Color.White;
                StyleInfo style = new StyleInfo();
                style.LockBackColor = lightColor;

                // Every gradient stop is the same colour, so the header renderer paints a flat
                // black.
                GradientHeaderRenderer renderer = new GradientHeaderRenderer(lightColor, lightColor, lightColor, lightColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal, lightColor, lightColor);
                renderer.WordWrap = false;

                StyleInfo headerStyle = new StyleInfo();
                headerStyle.LockBackColor = lightColor;
                headerStyle.Renderer = renderer;

                StyleInfo rowColumnHeaderStyle = new StyleInfo();
                rowColumnHeaderStyle.LockBackColor = lightColor;
                StyleInfo cornerHeaderStyle = new StyleInfo();
                cornerHeaderStyle.LockBackColor = lightColor;
                GradientSelectionRenderer selectionRenderer = new GradientSelectionRenderer();
                EnhancedInterfaceRenderer interfaceRenderer = new EnhancedInterfaceRenderer();
                interfaceRenderer.GrayAreaColor = darkColor;
                // The focus indicator colour comes from a shared helper applied to the black light
                // colour.
                SolidFocusIndicatorRenderer focusIndicatorRenderer1 = new SolidFocusIndicatorRenderer((clsBALCommon.gobjclsVariable.InvertColor(lightColor)), 0);
                EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new EnhancedScrollBarRenderer(lightColor, lightColor, lightColor, darkColor, lightColor, darkColor, lightColor, lightColor, lightColor, aternateColor, darkColor);

                // Create Named styles
                NamedStyle columnHeaderStyle = new NamedStyle("ColumnHeaders", "HeaderDefault", headerStyle);
                NamedStyle cornerHeader = new NamedStyle("CornerHeaders", "HeaderDefault", cornerHeaderStyle);
                NamedStyle rowHeader = new NamedStyle("RowHeaders", "HeaderDefault", rowColumnHeaderStyle);
                NamedStyle _default = new NamedStyle("Default", "DataAreaDefault", style);

                // Bundles the renderers and the four named styles into one skin, which Apply then
                // installs on the whole control.
                SpreadSkin namedSkin = new SpreadSkin("MySkin", interfaceRenderer, enhancedScrollBarRenderer1, focusIndicatorRenderer1, selectionRenderer, _default, columnHeaderStyle, rowHeader, cornerHeader);
                // Apply skin to sheet
                namedSkin.Apply(pobjGrid);

                // Removes the row header column, so the sheet's own cells start at the form's left
                // edge.
                pobjGrid_Sheet.RowHeaderColumnCount = 0;

                pobjGrid_Sheet.SelectionUnit = SelectionUnit.Cell;
                pobjGrid_Sheet.SelectionPolicy = SelectionPolicy.Single;
                pobjGrid_Sheet.OperationMode = OperationMode.SingleSelect;

                pobjGrid.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
                pobjGrid.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
                pobjGrid.AllowRowMove = false;
                pobjGrid.AllowColumnMove = false;
                pobjGrid.TabStripInsertTab = false;

                pobjGrid_Sheet.ColumnHeader.Rows[0].HorizontalAlignment = CellHorizontalAlignment.Center;
                pobjGrid_Sheet.ColumnHeader.Rows[0].VerticalAlignment = CellVerticalAlignment.Center;
                pobjGrid_Sheet.ColumnHeader.Rows[0].Font = new System.Drawing.Font("Verdana", 7.25F, FontStyle.Bold);
                pobjGrid_Sheet.ColumnHeader.Rows[0].ForeColor = headerColor;
                pobjGrid_Sheet.ColumnHeader.Rows[0].Renderer = renderer;
                pobjGrid_Sheet.ColumnHeader.Rows[0].Height = 15F;
                // The column header is styled but then hidden; callers show their header text in
                // an ordinary row instead.
                pobjGrid_Sheet.ColumnHeader.Visible = false;

                // 14 matches the per-row height setClockSize multiplies by, so the form fits the
                // visible rows exactly.
                pobjGrid_Sheet.Rows.Default.Height = 14F;
                pobjGrid_Sheet.Rows.Default.HorizontalAlignment = CellHorizontalAlignment.Center;
                pobjGrid_Sheet.Rows.Default.VerticalAlignment = CellVerticalAlignment.Center;

                pobjGrid_Sheet.Columns.Default.Resizable = false;

                pobjGrid_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray, Color.LightGray, Color.LightGray, 1);
                pobjGrid_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray, Color.LightGray, Color.LightGray, 1);
                pobjGrid_Sheet.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray);
                pobjGrid_Sheet.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray);

                pobjGrid.Font = new System.Drawing.Font("Verdana", 7.25F, FontStyle.Regular);
                // Both alternating row colours are black, so every row has the same background.
                pobjGrid_Sheet.AlternatingRows[0].BackColor = aternateColor;
                pobjGrid_Sheet.AlternatingRows[1].BackColor = darkColor;

                pobjGrid.AllowUndo = false;
                pobjGrid.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                pobjGrid.RowSplitBoxPolicy = SplitBoxPolicy.Never;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "GetFarSpreadSettings", ex);
            }
        }

        #endregion SpreadSettings

        #region SetMenuSettings

        /// <summary>
        /// Styles the context menu black with white 6.25pt bold text and no image margin. Each
        /// top-level item gets negative vertical padding to make the rows tighter. The loop casts
        /// every item to ToolStripMenuItem, and all nine items added by InitializeComponent are of
        /// that type.
        /// </summary>
        public void SetMenuSettings()
        {
            try
            {
                mnuClock.BackColor = Color.Black;
                mnuClock.AutoSize = true;
                mnuClock.ShowImageMargin = false;
                foreach (ToolStripMenuItem menu in mnuClock.Items)
                {
                    menu.BackColor = Color.Black;
                    menu.Font = new System.Drawing.Font("Verdana", 6.25F, FontStyle.Bold);
                    menu.ForeColor = Color.White;
                    menu.Padding = new Padding(0, -2, 0, -2);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "SetMenuSettings", ex);
            }
        }

        #endregion SetMenuSettings

        #region AppScreenMM - MouseMove

        /// <summary>
        /// Starts a drag on any mouse button by recording where the cursor and the form were. It
        /// then passes the event on so a right click also prepares the context menu. A right-button
        /// press therefore also begins a drag until the button is released.
        /// </summary>
        private void frmClock_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                dragging = true;
                dragCursorPoint = Cursor.Position;
                dragFormPoint = this.Location;
                showContextMenu(sender, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "frmClock_MouseDown", ex);
            }
        }

        /// <summary>
        /// Ends the drag and saves the current bounds. The settings file is reloaded first so the
        /// in-memory document matches the disk before the position attributes are replaced and
        /// written. A missing file or node throws out of the settings methods and is only logged
        /// here.
        /// </summary>
        private void frmClock_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                dragging = false;
                LoadSettings(AppSettingsPath);
                SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "ClockControl");
                SaveSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "frmClock_MouseUp", ex);
            }
        }

        /// <summary>
        /// While dragging, moves the form by the cursor's movement since mouse-down. Example:
        /// cursor pressed at (500,300) with the form at (100,50); cursor now at (520,290) gives a
        /// difference of (20,-10), so the form moves to (120,40). The new bounds are also copied
        /// into shared clsVariables fields after each move.
        /// </summary>
        private void frmClock_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (dragging)
                {
                    Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                    this.Location = Point.Add(dragFormPoint, new Size(dif));
                    clsVariables.clockLeft = this.Left;
                    clsVariables.clockTop = this.Top;
                    clsVariables.clockWidth = this.Width;
                    clsVariables.clockHeight = this.Height;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "frmClock_MouseMove", ex);
            }
        }

        /// <summary>
        /// Only a right button does anything. It attaches the menu, sets each item's text to Hide
        /// or Show from the current row or column visibility, and then hides items for exchanges
        /// and segments with no granted privilege. Those rows and columns therefore can never be
        /// toggled back on from the menu.
        /// </summary>
        private void showContextMenu(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The menu is attached on the first right click and not in the designer, so
                    // nothing pops up before this handler has set up the item texts.
                    this.ContextMenuStrip = mnuClock;
                    this.ContextMenuStrip.Visible = true;
                    mnuNSE.Visible = true;
                    mnuBSE.Visible = true;
                    mnuMCX.Visible = true;
                    mnuNCDEX.Visible = true;
                    mnuEquity.Visible = true;
                    mnuDerivative.Visible = true;
                    mnuCDX.Visible = true;
                    mnuMF.Visible = true;
                    mnuCMD.Visible = true;

                    if (fpsTime_Sheet.Rows[rowNSE].Visible)
                        mnuNSE.Text = "Hide NSE";
                    else
                        mnuNSE.Text = "Show NSE";

                    if (fpsTime_Sheet.Rows[rowBSE].Visible)
                        mnuBSE.Text = "Hide BSE";
                    else
                        mnuBSE.Text = "Show BSE";

                    if (fpsTime_Sheet.Rows[rowMCX].Visible)
                        mnuMCX.Text = "Hide MCX";
                    else
                        mnuMCX.Text = "Show MCX";

                    if (fpsTime_Sheet.Rows[rowNCDEX].Visible)
                        mnuNCDEX.Text = "Hide NCDEX";
                    else
                        mnuNCDEX.Text = "Show NCDEX";

                    if (fpsTime_Sheet.Columns[colEquity].Visible)
                        mnuEquity.Text = "Hide Equity";
                    else
                        mnuEquity.Text = "Show Equity";

                    if (fpsTime_Sheet.Columns[colDerivative].Visible)
                        mnuDerivative.Text = "Hide Derivative";
                    else
                        mnuDerivative.Text = "Show Derivative";

                    if (fpsTime_Sheet.Columns[colCdx].Visible)
                        mnuCDX.Text = "Hide CDX";
                    else
                        mnuCDX.Text = "Show CDX";

                    if (fpsTime_Sheet.Columns[colMF].Visible)
                        mnuMF.Text = "Hide MF";
                    else
                        mnuMF.Text = "Show MF";

                    if (fpsTime_Sheet.Columns[colCmd].Visible)
                        mnuCMD.Text = "Hide CMD";
                    else
                        mnuCMD.Text = "Show CMD";

                    // Applied after the texts; an item stays visible only if its exchange or
                    // segment flag was set by setClockPrivilege.
                    mnuNSE.Visible = NSE;
                    mnuBSE.Visible = BSE;
                    mnuMCX.Visible = MCX;
                    mnuNCDEX.Visible = NCDEX;
                    mnuEquity.Visible = EQUITY;
                    mnuDerivative.Visible = DERIVATIVE;
                    mnuCDX.Visible = CDX;
                    mnuMF.Visible = MF;
                    mnuCMD.Visible = CMD;

                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "frmClock_MouseClick", ex);
            }
        }

        /// <summary>
        /// Win32 window-position call used to change the window's place in the z-order.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

        /// <summary>
        /// Moves this window into or out of the topmost band at its current location with a zero
        /// width and height. It returns SetWindowPos's result, or 0 if the call threw.
        /// </summary>
        public int SetTopMostWindow(long hwnd, bool Topmost)
        {
            int status = 0;
            try
            {
                if (Topmost == true)
                    status = SetWindowPos((int)this.Handle, HWND_TOPMOST, this.Location.X, this.Location.Y, 0, 0, 3);
                else
                    status = SetWindowPos((int)this.Handle, HWND_NOTOPMOST, this.Location.X, this.Location.Y, 0, 0, 3);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "SetTopMostWindow", ex);
            }
            return status;
        }

        #endregion AppScreenMM - MouseMove

        #region ClockControl FormLoad

        /// <summary>
        /// Startup sequence whose order matters. Arguments must be parsed before privileges and the
        /// settings path are used. Privileges must be applied before the timer starts writing
        /// cells. The settings must be loaded before the position is read from them. If any step
        /// throws, the rest are skipped and the error is logged. For example, a bad settings file
        /// leaves the timer running but the saved position unapplied.
        /// </summary>
        private void frmClock_Load(object sender, EventArgs e)
        {
            try
            {
                LoadCommndLineArguments();
                setClockPrivilege();
                tmr_Exchange_Clock.Enabled = true;
                LoadSettings(AppSettingsPath);
                LoadGridPositionSettings(ref _top, ref _left, ref _width, ref _height, "ClockControl");
                SetPosition();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "frmClock_Load", ex);
            }
        }

        #region LoadCommndLineArguments

        /// <summary>
        /// Reads fixed positions from the '$'-split command line. Positions 1-12 are privilege
        /// flags and 13-24 are offsets, both in the order NSE, BSE, MCX, each for EQ, DRV, CDX and
        /// MF. Position 25 is the settings path, 26-27 are the MCX and NCDEX CMD flags, and 28-29
        /// their offsets. Each read is guarded by a length check, so a short list just leaves later
        /// fields at false or 0. Example: "app$true$false" sets only NSEEQPrivilege true.
        /// </summary>
        private void LoadCommndLineArguments()
        {
            try
            {
                // Environment.CommandLine is the raw line including the program path, not the
                // parsed args array, so a '$' inside the program part would shift every index.
                string commandLine = Environment.CommandLine;
                strArgs = commandLine.Split('$');
                if (strArgs.Length > 1)
                    Boolean.TryParse(strArgs[1], out NSEEQPrivilege);
                if (strArgs.Length > 2)
                    Boolean.TryParse(strArgs[2], out NSEDRVPrivilege);
                if (strArgs.Length > 3)
                    Boolean.TryParse(strArgs[3], out NSECDXPrivilege);
                if (strArgs.Length > 4)
                    Boolean.TryParse(strArgs[4], out NSEMFPrivilege);
                if (strArgs.Length > 5)
                    Boolean.TryParse(strArgs[5], out BSEEQPrivilege);
                if (strArgs.Length > 6)
                    Boolean.TryParse(strArgs[6], out BSEDRVPrivilege);
                if (strArgs.Length > 7)
                    Boolean.TryParse(strArgs[7], out BSECDXPrivilege);
                if (strArgs.Length > 8)
                    Boolean.TryParse(strArgs[8], out BSEMFPrivilege);
                if (strArgs.Length > 9)
                    Boolean.TryParse(strArgs[9], out MCXEQPrivilege);
                if (strArgs.Length > 10)
                    Boolean.TryParse(strArgs[10], out MCXDRVPrivilege);
                if (strArgs.Length > 11)
                    Boolean.TryParse(strArgs[11], out MCXCDXPrivilege);
                if (strArgs.Length > 12)
                    Boolean.TryParse(strArgs[12], out MCXMFPrivilege);

                if (strArgs.Length > 13)
                    NSEEQOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[13]);
                if (strArgs.Length > 14)
                    NSEDRVOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[14]);
                if (strArgs.Length > 15)
                    NSECDXOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[15]);
                if (strArgs.Length > 16)
                    NSEMFOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[16]);
                if (strArgs.Length > 17)
                    BSEEQOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[17]);
                if (strArgs.Length > 18)
                    BSEDRVOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[18]);
                if (strArgs.Length > 19)
                    BSECDXOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[19]);
                if (strArgs.Length > 20)
                    BSEMFOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[20]);
                if (strArgs.Length > 21)
                    MCXEQOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[21]);
                if (strArgs.Length > 22)
                    MCXDRVOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[22]);
                if (strArgs.Length > 23)
                    MCXCDXOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[23]);
                if (strArgs.Length > 24)
                    MCXMFOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[24]);
                if (strArgs.Length > 25)
                    AppSettingsPath = strArgs[25];

                if (strArgs.Length > 26)
                    Boolean.TryParse(strArgs[26], out MCXCMDPrivilege);
                if (strArgs.Length > 27)
                    Boolean.TryParse(strArgs[27], out NCDEXCMDPrivilege);
                if (strArgs.Length > 28)
                    MCXCMDOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[28]);
                if (strArgs.Length > 29)
                    NCDEXCMDOffset = clsBALCommon.gobjclsFunction.ConvertToLong(strArgs[29]);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "LoadCommndLineArguments", ex);
            }
        }

        #endregion LoadCommndLineArguments

        #region setClockPrivilege

        /// <summary>
        /// For each exchange and segment, a granted flag marks both its row and its column as
        /// needed; a missing flag writes grey "NA" into that cell. NSE and BSE never get a CMD
        /// cell, and NCDEX only has CMD. Rows and columns are then shown only if something in them
        /// is granted, and the form is resized. Example: only BSEDRV and MCXCMD granted shows rows
        /// BSE and MCX and columns DRV and CMD, with NA in BSE/CMD and MCX/DRV.
        /// </summary>
        private void setClockPrivilege()
        {
            try
            {
                // Comparing the bool's lowercased text with "true" is the same test as the flag
                // being true.
                if (NSEEQPrivilege.ToString().ToLower() == "true")
                {
                    NSE = true;
                    EQUITY = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowNSE, colEquity].Text = _nothing;
                    fpsTime_Sheet.Cells[rowNSE, colEquity].ForeColor = Color.Gray;
                }

                if (NSEDRVPrivilege.ToString().ToLower() == "true")
                {
                    NSE = true;
                    DERIVATIVE = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowNSE, colDerivative].Text = _nothing;
                    fpsTime_Sheet.Cells[rowNSE, colDerivative].ForeColor = Color.Gray;
                }

                if (NSECDXPrivilege.ToString().ToLower() == "true")
                {
                    NSE = true;
                    CDX = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowNSE, colCdx].Text = _nothing;
                    fpsTime_Sheet.Cells[rowNSE, colCdx].ForeColor = Color.Gray;
                }

                if (NSEMFPrivilege.ToString().ToLower() == "true")
                {
                    NSE = true;
                    MF = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowNSE, colMF].Text = _nothing;
                    fpsTime_Sheet.Cells[rowNSE, colMF].ForeColor = Color.Gray;
                }

                // The NSE row has no CMD privilege in the arguments, so its CMD cell is always NA.
                fpsTime_Sheet.Cells[rowNSE, colCmd].Text = _nothing;
                fpsTime_Sheet.Cells[rowNSE, colCmd].ForeColor = Color.Gray;

                if (BSEEQPrivilege.ToString().ToLower() == "true")
                {
                    BSE = true;
                    EQUITY = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowBSE, colEquity].Text = _nothing;
                    fpsTime_Sheet.Cells[rowBSE, colEquity].ForeColor = Color.Gray;
                }

                if (BSEDRVPrivilege.ToString().ToLower() == "true")
                {
                    BSE = true;
                    DERIVATIVE = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowBSE, colDerivative].Text = _nothing;
                    fpsTime_Sheet.Cells[rowBSE, colDerivative].ForeColor = Color.Gray;
                }

                if (BSECDXPrivilege.ToString().ToLower() == "true")
                {
                    BSE = true;
                    CDX = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowBSE, colCdx].Text = _nothing;
                    fpsTime_Sheet.Cells[rowBSE, colCdx].ForeColor = Color.Gray;
                }

                if (BSEMFPrivilege.ToString().ToLower() == "true")
                {
                    BSE = true;
                    MF = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowBSE, colMF].Text = _nothing;
                    fpsTime_Sheet.Cells[rowBSE, colMF].ForeColor = Color.Gray;
                }

                fpsTime_Sheet.Cells[rowBSE, colCmd].Text = _nothing;
                fpsTime_Sheet.Cells[rowBSE, colCmd].ForeColor = Color.Gray;

                if (MCXEQPrivilege.ToString().ToLower() == "true")
                {
                    MCX = true;
                    EQUITY = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowMCX, colEquity].Text = _nothing;
                    fpsTime_Sheet.Cells[rowMCX, colEquity].ForeColor = Color.Gray;
                }

                if (MCXDRVPrivilege.ToString().ToLower() == "true")
                {
                    MCX = true;
                    DERIVATIVE = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowMCX, colDerivative].Text = _nothing;
                    fpsTime_Sheet.Cells[rowMCX, colDerivative].ForeColor = Color.Gray;
                }

                if (MCXCDXPrivilege.ToString().ToLower() == "true")
                {
                    MCX = true;
                    CDX = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowMCX, colCdx].Text = _nothing;
                    fpsTime_Sheet.Cells[rowMCX, colCdx].ForeColor = Color.Gray;
                }

                if (MCXMFPrivilege.ToString().ToLower() == "true")
                {
                    MCX = true;
                    MF = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowMCX, colMF].Text = _nothing;
                    fpsTime_Sheet.Cells[rowMCX, colMF].ForeColor = Color.Gray;
                }

                if (MCXCMDPrivilege.ToString().ToLower() == "true")
                {
                    MCX = true;
                    CMD = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowMCX, colCmd].Text = _nothing;
                    fpsTime_Sheet.Cells[rowMCX, colCmd].ForeColor = Color.Gray;
                }

                // The NCDEX row only ever shows CMD; its other four segment cells are always NA.
                fpsTime_Sheet.Cells[rowNCDEX, colEquity].Text = _nothing;
                fpsTime_Sheet.Cells[rowNCDEX, colEquity].ForeColor = Color.Gray;

                fpsTime_Sheet.Cells[rowNCDEX, colDerivative].Text = _nothing;
                fpsTime_Sheet.Cells[rowNCDEX, colDerivative].ForeColor = Color.Gray;

                fpsTime_Sheet.Cells[rowNCDEX, colCdx].Text = _nothing;
                fpsTime_Sheet.Cells[rowNCDEX, colCdx].ForeColor = Color.Gray;

                fpsTime_Sheet.Cells[rowNCDEX, colMF].Text = _nothing;
                fpsTime_Sheet.Cells[rowNCDEX, colMF].ForeColor = Color.Gray;

                if (NCDEXCMDPrivilege.ToString().ToLower() == "true")
                {
                    NCDEX = true;
                    CMD = true;
                }
                else
                {
                    fpsTime_Sheet.Cells[rowNCDEX, colCmd].Text = _nothing;
                    fpsTime_Sheet.Cells[rowNCDEX, colCmd].ForeColor = Color.Gray;
                }

                // A row or column with no granted cell stays hidden, even if some of its cells
                // hold NA.
                fpsTime_Sheet.Rows[rowNSE].Visible = NSE;
                fpsTime_Sheet.Rows[rowBSE].Visible = BSE;
                fpsTime_Sheet.Rows[rowMCX].Visible = MCX;
                fpsTime_Sheet.Rows[rowNCDEX].Visible = NCDEX;

                fpsTime_Sheet.Columns[colEquity].Visible = EQUITY;
                fpsTime_Sheet.Columns[colDerivative].Visible = DERIVATIVE;
                fpsTime_Sheet.Columns[colCdx].Visible = CDX;
                fpsTime_Sheet.Columns[colMF].Visible = MF;
                fpsTime_Sheet.Columns[colCmd].Visible = CMD;
                // Must follow the visibility changes, because the size is computed from the rows
                // and columns currently visible.
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "setClockPrivilege", ex);
            }
        }

        #endregion setClockPrivilege

        #region setClockSize

        /// <summary>
        /// Sizes the grid and the form to fit exactly the visible cells. It starts at 1 row and 1
        /// column for the always-visible header row and label column, and adds 1 for each visible
        /// exchange row and segment column (a true bool converts to 1). Each row is 14 high and
        /// each column 55 wide. Example: all 4 rows and 5 columns visible gives 5*14=70 by
        /// 6*55=330.
        /// </summary>
        private void setClockSize()
        {
            try
            {
                int i = 1, j = 1;
                i += Convert.ToInt16(fpsTime_Sheet.Rows[rowNSE].Visible) + Convert.ToInt16(fpsTime_Sheet.Rows[rowBSE].Visible)
                    + Convert.ToInt16(fpsTime_Sheet.Rows[rowMCX].Visible) + Convert.ToInt16(fpsTime_Sheet.Rows[rowNCDEX].Visible);
                j += Convert.ToInt16(fpsTime_Sheet.Columns[colEquity].Visible) + Convert.ToInt16(fpsTime_Sheet.Columns[colDerivative].Visible)
                    + Convert.ToInt16(fpsTime_Sheet.Columns[colCdx].Visible) + Convert.ToInt16(fpsTime_Sheet.Columns[colMF].Visible) + Convert.ToInt16(fpsTime_Sheet.Columns[colCmd].Visible);
                fpsTime.Height = i * 14;
                fpsTime.Width = j * 55;
                this.Height = fpsTime.Height;
                this.Width = fpsTime.Width;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "setClockSize", ex);
            }
        }

        #endregion setClockSize

        #region Context Menu Click

        /// <summary>
        /// Flips the NSE row's visibility and resizes the form. The choice is not saved to the
        /// settings file, which only stores position, so each launch starts again from the
        /// privilege flags.
        /// </summary>
        private void mnuNSE_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpsTime_Sheet.Rows[rowNSE].Visible)
                    fpsTime_Sheet.Rows[rowNSE].Visible = false;
                else
                    fpsTime_Sheet.Rows[rowNSE].Visible = true;
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "mnuNSE_Click", ex);
            }
        }

        /// <summary>
        /// Same toggle for the BSE row.
        /// </summary>
        private void mnuBSE_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpsTime_Sheet.Rows[rowBSE].Visible)
                    fpsTime_Sheet.Rows[rowBSE].Visible = false;
                else
                    fpsTime_Sheet.Rows[rowBSE].Visible = true;
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "mnuBSE_Click", ex);
            }
        }

        /// <summary>
        /// Same toggle for the MCX row.
        /// </summary>
        private void mnuMCX_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpsTime_Sheet.Rows[rowMCX].Visible)
                    fpsTime_Sheet.Rows[rowMCX].Visible = false;
                else
                    fpsTime_Sheet.Rows[rowMCX].Visible = true;
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "mnuMCX_Click", ex);
            }
        }

        /// <summary>
        /// Flips the EQU column and resizes; like the row toggles, this only changes what is shown
        /// and not any privilege.
        /// </summary>
        private void mnuEquity_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpsTime_Sheet.Columns[colEquity].Visible)
                    fpsTime_Sheet.Columns[colEquity].Visible = false;
                else
                    fpsTime_Sheet.Columns[colEquity].Visible = true;
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "mnuEquity_Click", ex);
            }
        }

        /// <summary>
        /// Same toggle for the DRV column.
        /// </summary>
        private void mnuDerivative_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpsTime_Sheet.Columns[colDerivative].Visible)
                    fpsTime_Sheet.Columns[colDerivative].Visible = false;
                else
                    fpsTime_Sheet.Columns[colDerivative].Visible = true;
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "mnuDerivative_Click", ex);
            }
        }

        /// <summary>
        /// Same toggle for the CDX column.
        /// </summary>
        private void mnuCDX_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpsTime_Sheet.Columns[colCdx].Visible)
                    fpsTime_Sheet.Columns[colCdx].Visible = false;
                else
                    fpsTime_Sheet.Columns[colCdx].Visible = true;
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "mnuCDX_Click", ex);
            }
        }

        /// <summary>
        /// Same toggle for the MF column.
        /// </summary>
        private void mnuMF_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpsTime_Sheet.Columns[colMF].Visible)
                    fpsTime_Sheet.Columns[colMF].Visible = false;
                else
                    fpsTime_Sheet.Columns[colMF].Visible = true;
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "mnuMF_Click", ex);
            }
        }

        #endregion Context Menu Click

        #region tmr_Exchange_Clock_Tick

        /// <summary>
        /// Runs every 1000 ms once Load enables the timer. Each granted cell gets the current local
        /// time plus its offset and is formatted as 24-hour HH:mm:ss. Cells without privilege keep
        /// their NA text. Example: at 10:15:00 an offset of -90 becomes AddMilliseconds(-90000) and
        /// shows 10:13:30. Each offset is turned to text, parsed back as a double and multiplied by
        /// 1000 before it is added.
        /// </summary>
        private void tmr_Exchange_Clock_Tick(object sender, EventArgs e)
        {
            try
            {
                if (NSEEQPrivilege.ToString().ToLower() == "true")
                {
                    dtNSEEQ = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(NSEEQOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowNSE, colEquity].Text = dtNSEEQ.ToString("HH:mm:ss");
                }
                if (NSEDRVPrivilege.ToString().ToLower() == "true")
                {
                    dtNSEDRV = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(NSEDRVOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowNSE, colDerivative].Text = dtNSEDRV.ToString("HH:mm:ss");
                }
                if (NSECDXPrivilege.ToString().ToLower() == "true")
                {
                    dtNSECDX = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(NSECDXOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowNSE, colCdx].Text = dtNSECDX.ToString("HH:mm:ss");
                }
                if (NSEMFPrivilege.ToString().ToLower() == "true")
                {
                    dtNSEMF = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(NSEMFOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowNSE, colMF].Text = dtNSEMF.ToString("HH:mm:ss");
                }
                if (BSEEQPrivilege.ToString().ToLower() == "true")
                {
                    dtBSEEQ = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(BSEEQOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowBSE, colEquity].Text = dtBSEEQ.ToString("HH:mm:ss");
                }
                if (BSEDRVPrivilege.ToString().ToLower() == "true")
                {
                    dtBSEDRV = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(BSEDRVOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowBSE, colDerivative].Text = dtBSEDRV.ToString("HH:mm:ss");
                }
                if (BSECDXPrivilege.ToString().ToLower() == "true")
                {
                    dtBSECDX = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(BSECDXOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowBSE, colCdx].Text = dtBSECDX.ToString("HH:mm:ss");
                }
                if (BSEMFPrivilege.ToString().ToLower() == "true")
                {
                    dtBSEMF = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(BSEMFOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowBSE, colMF].Text = dtBSEMF.ToString("HH:mm:ss");
                }
                if (MCXEQPrivilege.ToString().ToLower() == "true")
                {
                    dtMCXEQ = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(MCXEQOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowMCX, colEquity].Text = dtMCXEQ.ToString("HH:mm:ss");
                }
                if (MCXDRVPrivilege.ToString().ToLower() == "true")
                {
                    dtMCXDRV = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(MCXDRVOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowMCX, colDerivative].Text = dtMCXDRV.ToString("HH:mm:ss");
                }
                if (MCXCDXPrivilege.ToString().ToLower() == "true")
                {
                    dtMCXCDX = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(MCXCDXOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowMCX, colCdx].Text = dtMCXCDX.ToString("HH:mm:ss");
                }
                if (MCXMFPrivilege.ToString().ToLower() == "true")
                {
                    dtMCXMF = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(MCXMFOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowMCX, colMF].Text = dtMCXMF.ToString("HH:mm:ss");
                }
                if (MCXCMDPrivilege.ToString().ToLower() == "true")
                {
                    dtMCXCMD = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(MCXCMDOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowMCX, colCmd].Text = dtMCXCMD.ToString("HH:mm:ss");
                }
                if (NCDEXCMDPrivilege.ToString().ToLower() == "true")
                {
                    dtNCDEXCMD = DateTime.Now.AddMilliseconds(clsBALCommon.gobjclsFunction.ConvertToDouble(NCDEXCMDOffset.ToString()) * 1000);
                    fpsTime_Sheet.Cells[rowNCDEX, colCmd].Text = dtNCDEXCMD.ToString("HH:mm:ss");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "tmr_Exchange_Clock_Tick", ex);
            }
        }

        #endregion tmr_Exchange_Clock_Tick

        #region ClockControl FormClosing

        /// <summary>
        /// Saves the final bounds as the window starts closing, reloading the file first so the
        /// write starts from what is on disk. FormClosed repeats the same steps.
        /// </summary>
        private void frmClock_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                LoadSettings(AppSettingsPath);
                SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "ClockControl");
                SaveSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "frmClock_FormClosing", ex);
            }
        }

        /// <summary>
        /// Repeats the save after the form has closed, so the file is written again with the same
        /// bounds.
        /// </summary>
        private void frmClock_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                LoadSettings(AppSettingsPath);
                SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "ClockControl");
                SaveSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "frmClock_FormClosed", ex);
            }
        }

        #endregion ClockControl FormClosing

        #region LoadSettings

        /// <summary>
        /// Records the path in the shared _filePath, which SaveSettings later writes to, and
        /// replaces the shared document with the file's contents while holding the lock. On any
        /// failure the lock is released and the exception is passed on to the caller. _filePath is
        /// updated even when the load fails.
        /// </summary>
        public static void LoadSettings(string filePath)
        {
            _filePath = filePath;

            try
            {
                Monitor.Enter(settingsManagerLock);

                _xml.Load(_filePath);

                Monitor.Exit(settingsManagerLock);
            }
            catch
            {
                Monitor.Exit(settingsManagerLock);
                throw;
            }
        }

        /// <summary>
        /// Writes the shared document back to the last loaded path, but only when a position change
        /// is pending, and clears the flag after a successful write. On failure it releases the
        /// lock, logs the path and rethrows. The dirty flag then stays set, so a later call tries
        /// again.
        /// </summary>
        public static void SaveSettings()
        {
            try
            {
                Monitor.Enter(settingsManagerLock);

                if (_isDirty == true)
                {
                    _xml.Save(_filePath);
                    _isDirty = false;
                }

                Monitor.Exit(settingsManagerLock);
            }
            catch
            {
                Monitor.Exit(settingsManagerLock);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "exception caught : settingsManager-saveSettings() : value of filepath :" + _filePath);
                throw;
            }
        }

        /// <summary>
        /// Looks up AppSettings/Grid/&lt;gridName&gt;/Postions and reads Top, Left, Height and
        /// Width from each child element into the ref arguments, so the last child wins. If the
        /// node is missing, SelectSingleNode returns null and the ChildNodes access throws. A
        /// missing attribute or non-integer text also throws, and all errors reach the caller.
        /// </summary>
        public static void LoadGridPositionSettings(ref int top, ref int left, ref int width, ref int height, string gridName)
        {
            try
            {
                string path = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cPositions;
                foreach (XmlNode positions in _xml.SelectSingleNode(path).ChildNodes)
                {
                    top = int.Parse(positions.Attributes[_cTop].Value);
                    left = int.Parse(positions.Attributes[_cLeft].Value);
                    height = int.Parse(positions.Attributes[_cHeight].Value);
                    width = int.Parse(positions.Attributes[_cWidth].Value);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Only the location is restored; the size stays as setClockSize computed it from visible
        /// rows and columns.
        /// </summary>
        private void SetPosition()
        {
            this.Top = _top;
            this.Left = _left;
        }
        #endregion LoadSettings

        #region SaveSettings

        /// <summary>
        /// Writes the four bounds into every child of the named grid's position node and marks the
        /// document dirty. It changes only the in-memory document and needs LoadSettings to have
        /// run first; SaveSettings does the write to disk. The dirty flag is set even when the node
        /// has no children.
        /// </summary>
        public static void SaveGridPositionSettings(int top, int left, int widht, int height, string gridName)
        {
            string path = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cPositions;
            foreach (XmlNode positions in _xml.SelectSingleNode(path).ChildNodes)
            {
                positions.Attributes[_cTop].Value = top.ToString();
                positions.Attributes[_cLeft].Value = left.ToString();
                positions.Attributes[_cWidth].Value = widht.ToString();
                positions.Attributes[_cHeight].Value = height.ToString();
            }
            _isDirty = true;
        }
        #endregion SaveSettings

        #endregion ClockControl FormLoad

        /// <summary>
        /// Same toggle for the NCDEX row.
        /// </summary>
        private void mnuNCDEX_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpsTime_Sheet.Rows[rowNCDEX].Visible)
                    fpsTime_Sheet.Rows[rowNCDEX].Visible = false;
                else
                    fpsTime_Sheet.Rows[rowNCDEX].Visible = true;
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "mnuDerivative_Click", ex);
            }
        }

        /// <summary>
        /// Same toggle for the CMD column.
        /// </summary>
        private void mnuCMD_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpsTime_Sheet.Columns[colCmd].Visible)
                    fpsTime_Sheet.Columns[colCmd].Visible = false;
                else
                    fpsTime_Sheet.Columns[colCmd].Visible = true;
                setClockSize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmClock", "mnuDerivative_Click", ex);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the timer and the context menu so Dispose releases them with the form.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Timer tmr_Exchange_Clock;
        private FpSpread fpsTime;
        private SheetView fpsTime_Sheet;
        private ContextMenuStrip mnuClock;
        private ToolStripMenuItem mnuNSE;
        private ToolStripMenuItem mnuBSE;
        private ToolStripMenuItem mnuMCX;
        private ToolStripMenuItem mnuEquity;
        private ToolStripMenuItem mnuDerivative;
        private ToolStripMenuItem mnuCDX;
        private ToolStripMenuItem mnuMF;
        private ToolStripMenuItem mnuNCDEX;
        private ToolStripMenuItem mnuCMD;

        /// <summary>
        /// Disposes the container-owned timer and menu, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and wires the controls. The timer ticks every 1000 ms but is left disabled until
        /// Load. The sheet starts at 3 rows by 5 columns, which InitializeSpread then replaces. The
        /// form has no border, so the mouse handlers wired here are the only way to move it. Menu
        /// item order here is the order shown in the context menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmClock));
            this.tmr_Exchange_Clock = new System.Windows.Forms.Timer(this.components);
            this.fpsTime = new FpSpread();
            this.fpsTime_Sheet = new SheetView();
            this.mnuClock = new ContextMenuStrip(this.components);
            this.mnuNSE = new ToolStripMenuItem();
            this.mnuBSE = new ToolStripMenuItem();
            this.mnuMCX = new ToolStripMenuItem();
            this.mnuEquity = new ToolStripMenuItem();
            this.mnuDerivative = new ToolStripMenuItem();
            this.mnuCDX = new ToolStripMenuItem();
            this.mnuMF = new ToolStripMenuItem();
            this.mnuCMD = new ToolStripMenuItem();
            this.mnuNCDEX = new ToolStripMenuItem();
            ((ISupportInitialize)(this.fpsTime)).BeginInit();
            ((ISupportInitialize)(this.fpsTime_Sheet)).BeginInit();
            this.mnuClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmr_Exchange_Clock
            // 
            this.tmr_Exchange_Clock.Interval = 1000;
            this.tmr_Exchange_Clock.Tick += new EventHandler(this.tmr_Exchange_Clock_Tick);
            // 
            // fpsTime
            // 
            resources.ApplyResources(this.fpsTime, "fpsTime");
            this.fpsTime.BorderStyle = BorderStyle.FixedSingle;
            this.fpsTime.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            this.fpsTime.Name = "fpsTime";
            this.fpsTime.Sheets.AddRange(new SheetView[] { this.fpsTime_Sheet });
            this.fpsTime.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
            // 
            // fpsTime_Sheet
            // 
            this.fpsTime_Sheet.Reset();
            this.fpsTime_Sheet.SheetName = "Sheet1";
            this.fpsTime_Sheet.ReferenceStyle = ReferenceStyle.R1C1;
            this.fpsTime_Sheet.ColumnCount = 5;
            this.fpsTime_Sheet.RowCount = 3;
            this.fpsTime_Sheet.ColumnFooter.Columns.Default.Width = 45F;
            this.fpsTime_Sheet.ColumnFooter.DefaultStyle.LockBackColor = Color.Empty;
            this.fpsTime_Sheet.ColumnFooter.DefaultStyle.LockForeColor = Color.Empty;
            this.fpsTime_Sheet.ColumnFooterSheetCornerStyle.LockBackColor = Color.Empty;
            this.fpsTime_Sheet.ColumnFooterSheetCornerStyle.LockForeColor = Color.Empty;
            this.fpsTime_Sheet.ColumnHeader.DefaultStyle.LockBackColor = Color.Empty;
            this.fpsTime_Sheet.ColumnHeader.DefaultStyle.LockForeColor = Color.Empty;
            this.fpsTime_Sheet.Columns.Default.Width = 45F;
            this.fpsTime_Sheet.DefaultStyle.LockBackColor = Color.Empty;
            this.fpsTime_Sheet.DefaultStyle.LockForeColor = Color.Empty;
            this.fpsTime_Sheet.FilterBar.DefaultStyle.LockBackColor = Color.Empty;
            this.fpsTime_Sheet.FilterBar.DefaultStyle.LockForeColor = Color.Empty;
            this.fpsTime_Sheet.FilterBarHeaderStyle.LockBackColor = Color.Empty;
            this.fpsTime_Sheet.FilterBarHeaderStyle.LockForeColor = Color.Empty;
            this.fpsTime_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsTime_Sheet.RowHeader.Columns.Get(0).Width = 0F;
            this.fpsTime_Sheet.RowHeader.DefaultStyle.LockBackColor = Color.Empty;
            this.fpsTime_Sheet.RowHeader.DefaultStyle.LockForeColor = Color.Empty;
            this.fpsTime_Sheet.Rows.Default.Height = 13F;
            this.fpsTime_Sheet.SheetCornerStyle.LockBackColor = Color.Empty;
            this.fpsTime_Sheet.SheetCornerStyle.LockForeColor = Color.Empty;
            this.fpsTime_Sheet.SheetCornerStyle.VerticalAlignment = CellVerticalAlignment.Center;
            this.fpsTime_Sheet.ReferenceStyle = ReferenceStyle.A1;
            // 
            // mnuClock
            // 
            resources.ApplyResources(this.mnuClock, "mnuClock");
            this.mnuClock.ImageScalingSize = new Size(20, 20);
            this.mnuClock.Items.AddRange(new ToolStripItem[] {
                this.mnuNSE,
                this.mnuBSE,
                this.mnuMCX,
                this.mnuNCDEX,
                this.mnuEquity,
                this.mnuDerivative,
                this.mnuCDX,
                this.mnuMF,
                this.mnuCMD});
            this.mnuClock.Name = "mnuBlotter";
            // 
            // mnuNSE
            // 
            this.mnuNSE.Name = "mnuNSE";
            resources.ApplyResources(this.mnuNSE, "mnuNSE");
            this.mnuNSE.Click += new EventHandler(this.mnuNSE_Click);
            // 
            // mnuBSE
            // 
            resources.ApplyResources(this.mnuBSE, "mnuBSE");
            this.mnuBSE.Name = "mnuBSE";
            this.mnuBSE.Click += new EventHandler(this.mnuBSE_Click);
            // 
            // mnuMCX
            // 
            this.mnuMCX.Name = "mnuMCX";
            resources.ApplyResources(this.mnuMCX, "mnuMCX");
            this.mnuMCX.Click += new EventHandler(this.mnuMCX_Click);
            // 
            // mnuEquity
            // 
            this.mnuEquity.Name = "mnuEquity";
            resources.ApplyResources(this.mnuEquity, "mnuEquity");
            this.mnuEquity.Click += new EventHandler(this.mnuEquity_Click);
            // 
            // mnuDerivative
            // 
            this.mnuDerivative.Name = "mnuDerivative";
            resources.ApplyResources(this.mnuDerivative, "mnuDerivative");
            this.mnuDerivative.Click += new EventHandler(this.mnuDerivative_Click);
            // 
            // mnuCDX
            // 
            this.mnuCDX.Name = "mnuCDX";
            resources.ApplyResources(this.mnuCDX, "mnuCDX");
            this.mnuCDX.Click += new EventHandler(this.mnuCDX_Click);
            // 
            // mnuMF
            // 
            this.mnuMF.Name = "mnuMF";
            resources.ApplyResources(this.mnuMF, "mnuMF");
            this.mnuMF.Click += new EventHandler(this.mnuMF_Click);
            // 
            // mnuCMD
            // 
            this.mnuCMD.Name = "mnuCMD";
            resources.ApplyResources(this.mnuCMD, "mnuCMD");
            this.mnuCMD.Click += new EventHandler(this.mnuCMD_Click);
            // 
            // mnuNCDEX
            // 
            this.mnuNCDEX.Name = "mnuNCDEX";
            resources.ApplyResources(this.mnuNCDEX, "mnuNCDEX");
            this.mnuNCDEX.Click += new EventHandler(this.mnuNCDEX_Click);
            // 
            // frmClock
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.Controls.Add(this.fpsTime);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmClock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.frmClock_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.frmClock_FormClosed);
            this.Load += new EventHandler(this.frmClock_Load);
            this.MouseDown += new MouseEventHandler(this.frmClock_MouseDown);
            this.MouseMove += new MouseEventHandler(this.frmClock_MouseMove);
            this.MouseUp += new MouseEventHandler(this.frmClock_MouseUp);
            ((ISupportInitialize)(this.fpsTime)).EndInit();
            ((ISupportInitialize)(this.fpsTime_Sheet)).EndInit();
            this.mnuClock.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
