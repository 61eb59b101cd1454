/*
 * Shows a small borderless black status strip whose grid cells stand for exchange segments, with
 * each cell's text colour carrying its connection state: light green for active, red for none,
 * gray for disabled. The constructor builds the grid through InitializeSpread, which applies the
 * shared look from GetFarSpreadSettings, labels every cell as unconnected and then grays out the
 * segments the user lacks through SetPrivilege; Load then sizes and places the form. Callers later
 * push states through the public SetExchangeConnectionStatus, SetEOCount and SetNewOIStatus, each
 * of which finds a cell by splitting an ExchangeType value into a tens digit (row) and a units
 * digit (column). The cell colours are the only status state: GetEOStatus reads its answer back
 * from a foreground colour, and a gray cell blocks later enum-based updates. Mouse handlers let
 * the user drag the form and, when gstrAFI is set, right-click to toggle a sound flag on the MDI
 * form.
 */
using RaldeVia.MiraVex;
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmStatusScreen : Form
    {
        #region Constants

        /// <summary>
        /// Label fragments that the row/column SetExchangeConnectionStatus overload joins into cell
        /// text such as NSEEQU or BSEDRV; NEWOI is written as it stands by SetNewOIStatus.
        /// </summary>
        public const string NSE = "NSE";
        public const string BSE = "BSE";
        public const string MCX = "MCX";
        public const string NCDEX = "NCDEX";
        public const string EQU = "EQU";
        public const string DRV = "DRV";
        public const string CDX = "CDX";
        public const string CMD = "CMD";
        public const string MF = "MF";
        public const string FIX = "FIX";
        public const string EO = "EO";
        public const string NEWOI = "NEWOI";

        #endregion Constants

        #region Variables
        /// <summary>
        /// Set on a mouse press and cleared on release or on a right-click menu; MouseMove moves
        /// the form only while it is true.
        /// </summary>
        private bool dragging = false;
        /// <summary>
        /// Screen position of the cursor at the press, the origin from which the drag offset is
        /// measured.
        /// </summary>
        private Point dragCursorPoint;
        /// <summary>
        /// Form location at the press; each MouseMove adds the cursor's offset to this point, not
        /// to the current location.
        /// </summary>
        private Point dragFormPoint;
        /// <summary>
        /// Special insert-after values that SetWindowPos accepts for placing a window into or out
        /// of the topmost group.
        /// </summary>
        public const Int32 HWND_TOPMOST = -1;
        public const Int32 HWND_NOTOPMOST = -2;

        /// <summary>
        /// Direct import of the user32 SetWindowPos function, with the window handle passed as a
        /// 32-bit integer.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern Int32 SetWindowPos(Int32 hwnd, Int32 hWndInsertAfter, Int32 x, Int32 y, Int64 cy, Int32 cx, Int32 wFlags);

        /// <summary>
        /// Adjusts the parameters Windows uses each time the form's window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Demands unmanaged-code permission before building the parameters; if the demand
            // fails, the exception leaves this getter, since nothing here catches it.
            get
            {
                (new SecurityPermission(SecurityPermissionFlag.UnmanagedCode)).Demand();
                CreateParams cp = base.CreateParams;
                // ORs one extended window style bit into whatever the base form already set,
                // leaving its other styles intact.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Status colours; the enum overload and GetEOStatus compare cell foreground colours
        /// against these, so each must stay distinct from the others for the states to be told
        /// apart.
        /// </summary>
        private Color activeConnection = Color.LightGreen;
        private Color noConnetion = Color.Red;
        private Color disabled = Color.Gray;
        #endregion

        #region Constructor
        public frmStatusScreen()
        {
            // InitializeComponent must run first because InitializeSpread works on the grid, sheet
            // and menu that the designer code creates.
            InitializeComponent();
            InitializeSpread();
        }
        #endregion

        #region Form Events
        private void frmStatusScreen_Load(object sender, EventArgs e)
        {
            // Keeps the form out of the topmost group and the taskbar, then places it; the grid
            // was already sized in the constructor, so SetPosition can copy its size.
            TopMost = false;
            ShowInTaskbar = false;
            SetPosition();

            cmsMenuStrip.BackColor = Color.Black;
            cmsMenuStrip.ShowImageMargin = false;
            // The loop variable is typed ToolStripMenuItem, so every entry must be one; a
            // separator or other item type would raise InvalidCastException here, and Load has no
            // handler around it.
            foreach (ToolStripMenuItem item in cmsMenuStrip.Items)
            {
                item.BackColor = Color.Black;
                item.ForeColor = Color.White;
                // Same Verdana 7.25 bold that GetFarSpreadSettings gives the grid, so menu and
                // strip match.
                item.Font = new Font("Verdana", 7.25F, FontStyle.Bold);
                item.AutoSize = true;
                // Negative top and bottom padding pulls the items tighter than their default
                // height.
                item.Padding = new Padding(0, -2, 0, -2);
            }
        }

        /// <summary>
        /// Sizes the form to the grid and pins it 25 pixels below the top and 25 pixels in from the
        /// right end of the main MDI form's width.
        /// </summary>
        private void SetPosition()
        {
            try
            {
                this.Height = fpsStatus.Height;
                this.Width = fpsStatus.Width;
                this.Top = 25;
                // For example, an MDI width of 1280 and a form width of 290 give Left = 1280 - 290
                // - 25 = 965.
                this.Left = clsMain.gobjFrmMdi.Width - this.Width - 25;
            }
            catch (Exception ex)
            {
                // On a failure, such as the MDI form not being set yet, the error is logged and
                // any steps after the failing one are left undone.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "SetPosition", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }

        #region Initialize Spread
        private void InitializeSpread()
        {
            try
            {
                #region Setting the Behaviour of Spread
                // Local copies are needed because GetFarSpreadSettings takes its arguments by ref;
                // it only configures them and assigns neither back.
                FarPoint.Win.Spread.FpSpread spr = this.fpsStatus;
                FarPoint.Win.Spread.SheetView sheet = spr.ActiveSheet;
                GetFarSpreadSettings(ref spr, ref sheet, false, false);
                #endregion

                #region Setting main Connect Window
                // Replaces the designer's 5-row layout with 3 rows of 6 columns; the 1-based row
                // and column numbers passed below match the tens and units digits used to address
                // cells by ExchangeType.
                fpsStatusSheet.RowCount = 3;
                fpsStatusSheet.ColumnCount = 6;

                for (int i = 0; i < fpsStatusSheet.ColumnCount; i++)
                {
                    // Columns are 55 wide except the fifth (index 4), which gets 70 for its longer
                    // labels such as NCDEXCMD.
                    fpsStatusSheet.Columns[i].Width = 55;
                    if (i == 4) fpsStatusSheet.Columns[i].Width = 70;
                    for (int j = 0; j < fpsStatusSheet.RowCount; j++)
                    {
                        // Each cell gets its label and starts red; this must run before
                        // SetPrivilege, whose enum-based calls write no text and skip cells that
                        // are already gray.
                        SetExchangeConnectionStatus(j + 1, i + 1, clsConstantsEnums.ConnectionStatus.NOCONNECTION);
                    }
                }

                fpsStatus.Top = 0;
                fpsStatus.Left = 0;
                // Disabled so the user cannot select or edit its cells.
                fpsStatus.Enabled = false;
                if (clsVariables.gstrAFI)
                {
                    fpsStatus.Height = 42;
                    fpsStatus.Width = 275;
                    cmsMenuStrip.Enabled = true;
                }
                else
                {
                    fpsStatus.Height = 28;
                    fpsStatus.Width = 290;
                    // Hidden as well as disabled, so the sound menu cannot appear in the short
                    // layout; MouseDown also checks gstrAFI before showing it.
                    cmsMenuStrip.Visible = false;
                    cmsMenuStrip.Enabled = false;
                }
                // Runs last so the gray state lands on cells that already hold their labels.
                SetPrivilege();
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception skips the remaining steps, so an early failure can leave the grid
                // unsized and no segments grayed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "InitializeSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }
        /// <summary>
        /// Applies an all-black skin and a fixed, non-interactive layout to whatever grid and sheet
        /// are passed in; it is static and reads no form state.
        /// </summary>
        public static void GetFarSpreadSettings(ref FarPoint.Win.Spread.FpSpread pobjGrid, ref FarPoint.Win.Spread.SheetView pobjGrid_Sheet, bool pDoAutoSize, bool pblnWithHeader)
        {
            try
            {
                //General settings for all application
                System.Drawing.Color color_row1 = System.Drawing.Color.Black;
                System.Drawing.Color color_row2 = System.Drawing.Color.Black;
                System.Drawing.Color color_header_back = System.Drawing.Color.Black;

                System.Drawing.Color color_header_fore = System.Drawing.Color.White;

                FarPoint.Win.Spread.StyleInfo style_DataArea = new FarPoint.Win.Spread.StyleInfo();
                style_DataArea.BackColor = color_header_back;

                // Every colour slot of the header renderer is the same black, so headers draw flat
                // rather than as a visible gradient.
                FarPoint.Win.Spread.CellType.GradientHeaderRenderer gradrenderer = new FarPoint.Win.Spread.CellType.GradientHeaderRenderer(color_header_back, color_header_back, color_header_back, color_header_back, System.Drawing.Drawing2D.LinearGradientMode.Horizontal, color_header_back, color_header_back);
                gradrenderer.WordWrap = false;

                FarPoint.Win.Spread.StyleInfo style_ColumnHeader = new FarPoint.Win.Spread.StyleInfo();
                style_ColumnHeader.BackColor = color_header_back;
                style_ColumnHeader.Renderer = gradrenderer;

                FarPoint.Win.Spread.StyleInfo style_RowHeader = new FarPoint.Win.Spread.StyleInfo();
                style_RowHeader.BackColor = color_header_back;

                FarPoint.Win.Spread.StyleInfo style_CornerHeader = new FarPoint.Win.Spread.StyleInfo();
                style_CornerHeader.BackColor = color_header_back;

                FarPoint.Win.Spread.GradientSelectionRenderer selectionRenderer = new FarPoint.Win.Spread.GradientSelectionRenderer();

                FarPoint.Win.Spread.EnhancedInterfaceRenderer myrenderer = new FarPoint.Win.Spread.EnhancedInterfaceRenderer();
                myrenderer.GrayAreaColor = color_row1;

                // The focus indicator colour is derived from the header background by
                // clsBALCommon.gobjclsVariable.InvertColor.
                FarPoint.Win.Spread.SolidFocusIndicatorRenderer focusRenderer = new FarPoint.Win.Spread.SolidFocusIndicatorRenderer(clsBALCommon.gobjclsVariable.InvertColor(color_header_back), 0);

                FarPoint.Win.Spread.EnhancedScrollBarRenderer scrollbarrenderer = new FarPoint.Win.Spread.EnhancedScrollBarRenderer(color_header_back, color_header_back, color_header_back, color_row1, color_header_back, color_row1, color_header_back, color_header_back, color_header_back, color_row2, color_row1);

                FarPoint.Win.Spread.NamedStyle colStyle = new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "HeaderDefault", style_ColumnHeader);
                FarPoint.Win.Spread.NamedStyle cornerStyle = new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "HeaderDefault", style_CornerHeader);
                FarPoint.Win.Spread.NamedStyle rowStyle = new FarPoint.Win.Spread.NamedStyle("RowHeaders", "HeaderDefault", style_RowHeader);
                FarPoint.Win.Spread.NamedStyle dataarea = new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault", style_DataArea);

                // Bundles the renderers and the four named styles into one skin and applies it to
                // the whole control.
                FarPoint.Win.Spread.SpreadSkin skin1 = new FarPoint.Win.Spread.SpreadSkin("MySkin", myrenderer, scrollbarrenderer, focusRenderer, selectionRenderer, dataarea, colStyle, rowStyle, cornerStyle);
                skin1.Apply(pobjGrid);

                // No row header columns, so cells start at the left edge; single-cell, single
                // selection allows only one cell to be selected at a time.
                pobjGrid_Sheet.RowHeaderColumnCount = 0;
                pobjGrid_Sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;
                pobjGrid_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                pobjGrid_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                pobjGrid.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                pobjGrid.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                pobjGrid.AllowRowMove = false;
                pobjGrid.AllowColumnMove = false;
                pobjGrid.TabStripInsertTab = false;

                pobjGrid_Sheet.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                pobjGrid_Sheet.ColumnHeader.Rows[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                pobjGrid_Sheet.ColumnHeader.Rows[0].Font = new System.Drawing.Font("Verdana", 7.25F, System.Drawing.FontStyle.Bold);
                pobjGrid_Sheet.ColumnHeader.Rows[0].ForeColor = color_header_fore;
                pobjGrid_Sheet.ColumnHeader.Rows[0].Renderer = gradrenderer;
                pobjGrid_Sheet.ColumnHeader.Rows[0].Height = 15;
                // The column header row is formatted but then hidden, so the sheet shows data rows
                // only; the header styling matters only if the row is made visible again.
                pobjGrid_Sheet.ColumnHeader.Rows[0].Visible = false;

                // This 14-pixel row height is what the fixed grid heights in InitializeSpread are
                // multiples of.
                pobjGrid_Sheet.Rows.Default.Height = 14;
                pobjGrid_Sheet.Rows.Default.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                pobjGrid_Sheet.Rows.Default.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                pobjGrid_Sheet.Columns.Default.Resizable = false;

                pobjGrid_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.DarkSlateGray, System.Drawing.Color.DarkSlateGray, System.Drawing.Color.DarkSlateGray, 1);
                pobjGrid_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.DarkSlateGray, System.Drawing.Color.DarkSlateGray, System.Drawing.Color.DarkSlateGray, 1);

                pobjGrid_Sheet.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.DarkSlateGray);
                pobjGrid_Sheet.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.DarkSlateGray);

                pobjGrid.Font = new System.Drawing.Font("Verdana", 7.25F, System.Drawing.FontStyle.Bold);

                // Both alternating row colours are black, so the alternation is invisible and
                // every row shares the same background.
                pobjGrid_Sheet.AlternatingRows[0].BackColor = color_row2;
                pobjGrid_Sheet.AlternatingRows[1].BackColor = color_row1;
                pobjGrid.AllowUndo = false;
                pobjGrid.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
                pobjGrid.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            }
            catch (Exception ex)
            {
                // Errors are logged, and the grid keeps whatever settings were applied before the
                // failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "GetFarSpreadSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }
        #endregion
        #endregion

        #region Spread Methods
        #region Public Spread Methods
        /// <summary>
        /// Takes the state as a string code: "0" none, "1" active, "2" disabled; any other string,
        /// null included, matches no case and leaves the cell untouched. It forwards to the enum
        /// overload, so gray cells stay gray.
        /// </summary>
        public void SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType exchange, string connection)
        {
            try
            {
                switch (connection)
                {
                    case "0": SetExchangeConnectionStatus(exchange, clsConstantsEnums.ConnectionStatus.NOCONNECTION); break;
                    case "1": SetExchangeConnectionStatus(exchange, clsConstantsEnums.ConnectionStatus.ACTIVECONNECTRION); break;
                    case "2": SetExchangeConnectionStatus(exchange, clsConstantsEnums.ConnectionStatus.DISABLED); break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "SetExchangeConnectionStatus", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }
        private void SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType exchange, clsConstantsEnums.ConnectionStatus connection)
        {
            try
            {

                clsConstantsEnums.ExchangeType ex = exchange;
                // The enum value encodes a 1-based position as tens = row and units = column; for
                // instance a value of 23 gives row 23 / 10 - 1 = 1 and column 23 % 10 - 1 = 2, the
                // third cell of the second row. Digits outside 1-3 for the row or 1-6 for the
                // column point outside the 3 x 6 sheet.
                int row = (int)ex / 10 - 1;
                int col = (int)ex % 10 - 1;

                // A gray foreground marks a disabled segment, and this overload never changes such
                // a cell again, so disabling is permanent here and its own DISABLED case does
                // nothing to a cell that is already gray.
                if (fpsStatusSheet.Cells[row, col].ForeColor != disabled)
                {
                    switch (connection)
                    {
                        // Each case ends with a black background and the status colour as the text
                        // colour; the label text is left as it is.
                        case clsConstantsEnums.ConnectionStatus.ACTIVECONNECTRION:
                            fpsStatusSheet.Cells[row, col].BackColor = activeConnection;
                            fpsStatusSheet.Cells[row, col].ForeColor = activeConnection;
                            fpsStatusSheet.Cells[row, col].BackColor = Color.Black;
                            break;
                        case clsConstantsEnums.ConnectionStatus.NOCONNECTION:
                            fpsStatusSheet.Cells[row, col].BackColor = noConnetion;
                            fpsStatusSheet.Cells[row, col].ForeColor = noConnetion;
                            fpsStatusSheet.Cells[row, col].BackColor = Color.Black;
                            break;
                        case clsConstantsEnums.ConnectionStatus.DISABLED:
                            fpsStatusSheet.Cells[row, col].BackColor = disabled;
                            fpsStatusSheet.Cells[row, col].ForeColor = disabled;
                            fpsStatusSheet.Cells[row, col].BackColor = Color.Black;
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "SetExchangeConnectionStatus", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }
        /// <summary>
        /// Writes both the label and the colour for a 1-based row and column; InitializeSpread is
        /// its only caller in this class.
        /// </summary>
        private void SetExchangeConnectionStatus(int row, int col, clsConstantsEnums.ConnectionStatus connection)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // The row picks the exchange prefix, except column 5, whose first two rows hold
                // MCX and NCDEX; row 3 is MCX throughout. For instance row 2, column 5 builds
                // NCDEX + CMD = NCDEXCMD, and row 1, column 2 builds NSEDRV.
                switch (row)
                {
                    case 1:
                        if (col == 5) sb.Append(MCX);
                        else sb.Append(NSE);
                        break;
                    case 2:
                        if (col == 5) sb.Append(NCDEX);
                        else sb.Append(BSE);
                        break;
                    case 3: sb.Append(MCX); break;
                }

                switch (col)
                {
                    case 1: sb.Append(EQU); break;
                    case 2: sb.Append(DRV); break;
                    case 3: sb.Append(CDX); break;
                    case 4: sb.Append(MF); break;
                    case 5: sb.Append(CMD); break;
                    // Column 6 discards the prefix: row 1 shows FIX, row 2 shows EO(0), the same
                    // pattern SetEOCount writes, and row 3 stays empty.
                    case 6:
                        sb = new StringBuilder();
                        if (row == 1) sb.Append(FIX);
                        else if (row == 2) sb.Append("EO(0)");
                        break;
                }

                // Converts to the sheet's 0-based indices only after the 1-based numbers have
                // chosen the label.
                row--; col--;

                fpsStatusSheet.Cells[row, col].Text = sb.ToString();

                // Unlike the enum overload, this sets only the foreground and does not check for
                // gray, so it can overwrite a disabled cell.
                switch (connection)
                {
                    case clsConstantsEnums.ConnectionStatus.ACTIVECONNECTRION:
                        fpsStatusSheet.Cells[row, col].ForeColor = activeConnection;
                        break;
                    case clsConstantsEnums.ConnectionStatus.NOCONNECTION:
                        fpsStatusSheet.Cells[row, col].ForeColor = noConnetion;
                        break;
                    case clsConstantsEnums.ConnectionStatus.DISABLED:
                        fpsStatusSheet.Cells[row, col].ForeColor = disabled;
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "SetExchangeConnectionStatus", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }
        /// <summary>
        /// Reads the EO cell back from its text colour: red gives false, light green gives true,
        /// and any other colour, gray or the default included, also gives false, as does any
        /// exception.
        /// </summary>
        public bool GetEOStatus()
        {
            bool status = false;
            try
            {
                int index = (int)clsConstantsEnums.ExchangeType.MCXEO;
                int row = index / 10 - 1;
                int col = index % 10 - 1;
                if (fpsStatusSheet.Cells[row, col].ForeColor == noConnetion)
                {
                    status = false;
                }
                else if (fpsStatusSheet.Cells[row, col].ForeColor == activeConnection)
                {
                    status = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "SetEOCount", ex, "", clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
                status = false;
            }
            return status;
        }
        /// <summary>
        /// Shows the count as EO(n); 0 turns the cell red and any other value, negative included,
        /// turns it light green, which is what GetEOStatus later reports. It does not check for the
        /// gray disabled colour.
        /// </summary>
        public void SetEOCount(int count)
        {
            try
            {
                int index = (int)clsConstantsEnums.ExchangeType.MCXEO;
                int row = index / 10 - 1;
                int col = index % 10 - 1;
                fpsStatusSheet.Cells[row, col].Text = "EO(" + count.ToString() + ")";
                if (count == 0)
                {
                    fpsStatusSheet.Cells[row, col].ForeColor = noConnetion;
                }
                else
                {
                    fpsStatusSheet.Cells[row, col].ForeColor = activeConnection;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "SetEOCount", ex, "", clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }
        /// <summary>
        /// When true, shows NEWOI in red on yellow; when false, empties the text and restores the
        /// black background, keeping the red foreground, which shows nothing without text.
        /// </summary>
        public void SetNewOIStatus(bool status)
        {
            try
            {
                int index = (int)clsConstantsEnums.ExchangeType.NEWOI;
                int row = index / 10 - 1;
                int col = index % 10 - 1;
                if (status)
                {
                    fpsStatusSheet.Cells[row, col].Text = NEWOI;
                    fpsStatusSheet.Cells[row, col].ForeColor = Color.Red;
                    fpsStatusSheet.Cells[row, col].BackColor = Color.Yellow;
                }
                else
                {
                    fpsStatusSheet.Cells[row, col].Text = string.Empty;
                    fpsStatusSheet.Cells[row, col].ForeColor = Color.Red;
                    fpsStatusSheet.Cells[row, col].BackColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "SetNewOIStatus", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }
        #endregion
        #endregion

        #region Form Methods
        #region Mouse Event Methods
        /// <summary>
        /// Any button starts a drag, except a right click that opens the sound menu (when gstrAFI
        /// is set).
        /// </summary>
        private void frmStatusScreen_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Records where the press happened so MouseMove can shift the form by the cursor's
                // offset from this point.
                dragging = true;
                dragCursorPoint = Cursor.Position;
                dragFormPoint = this.Location;
                // A right click cancels the drag just started and opens the menu instead, with
                // only the item that would change the current sound setting enabled.
                if (clsVariables.gstrAFI && (e.Button == MouseButtons.Right))
                {
                    dragging = false;
                    if (clsMain.gobjFrmMdi.soundEnabled)
                    {
                        mnuStartSoundAlert.Enabled = false;
                        mnuStopSoundAlert.Enabled = true;
                    }
                    else
                    {
                        mnuStartSoundAlert.Enabled = true;
                        mnuStopSoundAlert.Enabled = false;
                    }
                    cmsMenuStrip.Show(Cursor.Position);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "frmStatusScreen_MouseDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }

        private void frmStatusScreen_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Ends the drag on release; without this, MouseMove would keep moving the form
                // after the button is up.
                dragging = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "frmStatusScreen_MouseUp", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }

        private void frmStatusScreen_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (dragging)
                {
                    // The form moves by the same amount as the cursor since the press: with the
                    // form at (100, 25), a press at (500, 40) and the cursor now at (520, 50), the
                    // offset is (20, 10) and the new location is (120, 35).
                    Point dif = Point.Subtract(Cursor.Position, new Size(this.dragCursorPoint));
                    this.Location = Point.Add(this.dragFormPoint, new Size(dif));
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "frmStatusScreen_MouseMove", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }
        #endregion

        /// <summary>
        /// Grays out each segment whose access flag in clsVariables is false through the enum
        /// overload, so those cells then ignore later enum-based updates; allowed segments keep
        /// their red starting state.
        /// </summary>
        private void SetPrivilege()
        {
            try
            {
                if (!clsVariables.gblnNSE) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.NSEEQU, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnNSEDrv) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.NSEDRV, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnNSECdx) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.NSECDX, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnNSEMF) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.NSEMF, clsConstantsEnums.ConnectionStatus.DISABLED);
                // The NSECMD and BSECMD slots are governed by the MCX and NCDEX commodity flags
                // rather than by NSE or BSE ones.
                if (!clsVariables.gblnMCXCmd) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.NSECMD, clsConstantsEnums.ConnectionStatus.DISABLED);

                if (!clsVariables.gblnBSE) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.BSEEQU, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnBSEDrv) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.BSEDRV, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnBSECdx) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.BSECDX, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnBSEMF) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.BSEMF, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnNCDEXCmd) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.BSECMD, clsConstantsEnums.ConnectionStatus.DISABLED);

                if (!clsVariables.gblnMCX) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.MCXEQU, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnMCXDrv) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.MCXDRV, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnMCXCdx) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.MCXCDX, clsConstantsEnums.ConnectionStatus.DISABLED);
                if (!clsVariables.gblnMCXMF) SetExchangeConnectionStatus(clsConstantsEnums.ExchangeType.MCXMF, clsConstantsEnums.ConnectionStatus.DISABLED);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "SetPrivilege", ex, string.Empty, clsConstantsEnums.EnumCriticality.MINOR, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }

        /// <summary>
        /// Only sets the MDI form's soundEnabled flag; MouseDown reads the same flag to decide
        /// which of the two menu items to enable.
        /// </summary>
        private void mnuStartSoundAlert_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.soundEnabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "mnuStartSoundAlert_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }

        /// <summary>
        /// Clears the same flag, the counterpart of mnuStartSoundAlert_Click.
        /// </summary>
        private void mnuStopSoundAlert_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.soundEnabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BAL_DIRECT_BROADCAST, "frmStatusScreen", "mnuStopSoundAlert_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.PLACE_SECURITIES);
            }
        }
        #endregion
    }
}
