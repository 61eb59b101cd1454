/*
 * Shows three missed-trade counters (EQU, DRV, CUR) in a tiny borderless two-row grid and
 * refreshes them from the shared counts EquCount, DrvCount and CdxCount on
 * clsBALCommon.gobjclsVariable. The constructor styles the grid after the designer controls exist,
 * Load fixes the form's screen position and starts a 500 ms timer, and each tick calls
 * UpdateMissedTrade to rewrite the numbers and colour nonzero ones red. Mouse handlers share the
 * dragging state to let the user move the form, and a right-click menu turns the same counts into
 * an orders/trades update request sent through frmUpdateRequest. Load, the timer tick, the mouse
 * handlers and the private setup methods log exceptions rather than rethrow them.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread.Model;

namespace TraderWorkstation.Forms
{
    /// <summary>
    /// Form class for missed trad e
    /// </summary>
    public partial class frmMissedTrades : Form
    {        
        #region [ Variable Declaration ]

        /// <summary>
        /// Position and size values are written only by SetPosition, which copies them straight
        /// onto the form's bounds.
        /// </summary>
        private int _top;
        private int _left;
        private int _height;
        private int _width;
        /// <summary>
        /// Set on a left or middle press in MouseDown, cleared in MouseUp, and read by MouseMove to
        /// decide whether the form follows the cursor.
        /// </summary>
        private bool dragging;
        private bool _NSE = true;
        private bool _NSEDrv = true;
        private bool _BSE = true;
        private bool _BSEDrv = true;
        private bool _all = true;
        /// <summary>
        /// Screen position of the cursor at the press; MouseMove subtracts it from the current
        /// cursor position to get the drag offset.
        /// </summary>
        private Point dragCursorPoint;
        /// <summary>
        /// Form location at the press; the drag offset is added to this, not to the current
        /// location, so rounding never accumulates.
        /// </summary>
        private Point dragFormPoint;     

        private bool _MCXCmd=false;
        private bool _NCDEXCmd=false;

        private bool _NSECdx = true;
        private bool _BSECdx = true;
        #endregion
        #region [ Base Class Methods Overriden ]
        /// <summary>
        /// Builds the parameters for windows form creation
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The permission demand runs every time the window parameters are read, before the
                // base class builds them, and a failed demand throws out of this getter.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                // activate double buffering at the form level.  all child controls will be double buffered as well.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED       
                return cp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion       
        #region [ Constructor ]       
        /// <summary>
        /// Constructor for the form
        /// </summary>
        public frmMissedTrades()
        {
            // InitializeSpread must come after InitializeComponent because it uses fpstrades and
            // fpstrades_Sheet1, which only exist once the designer code has run.
            InitializeComponent();
            InitializeSpread();
        }
        #endregion
        #region [ Private Method ]       
        /// <summary>
        /// Initialize Spread
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                // The active sheet here is fpstrades_Sheet1, the only sheet the designer adds, so
                // styling it through the shared method also styles the sheet written to below.
                FarPoint.Win.Spread.FpSpread spread = fpstrades;
                FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

                GetFarSpreadSettings(ref spread, ref sheet, false, false);

                // Shrinks the designer's 5-row, 6-column sheet to 2 by 3: row 0 holds the segment
                // labels and row 1 the counts, standing in for the column header that
                // GetFarSpreadSettings hides.
                fpstrades_Sheet1.RowCount = 2;
                fpstrades_Sheet1.ColumnCount = 3;
                fpstrades.Top = 0;
                fpstrades.Left = 0;
                // With the grid disabled it takes no clicks, keyboard focus or cell selection, so
                // it works as a read-only display.
                fpstrades.Enabled = false;
                fpstrades_Sheet1.Cells[0, 0].Text = "EQU";
                fpstrades_Sheet1.Cells[0, 1].Text = "DRV";
                fpstrades_Sheet1.Cells[0, 2].Text = "CUR";
                // Counts start at "0" and stay there until the first timer tick after Load.
                fpstrades_Sheet1.Cells[1, 0].Text = "0";
                fpstrades_Sheet1.Cells[1, 1].Text = "0";
                fpstrades_Sheet1.Cells[1, 2].Text = "0";
                
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the form is still constructed, possibly with
                // an unstyled or partly filled grid.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMissedTrades", "InitializeSpread", ex);
            }
        }       
        /// <summary>
        /// Returns back spread setting
        /// </summary>
        /// <param name="pobjGrid"></param>
        /// <param name="pobjGrid_Sheet"></param>
        /// <param name="pDoAutoSize"></param>
        /// <param name="pblnWithHeader"></param>
        public static void GetFarSpreadSettings(ref FarPoint.Win.Spread.FpSpread pobjGrid, ref FarPoint.Win.Spread.SheetView pobjGrid_Sheet, bool pDoAutoSize, bool pblnWithHeader)
        {
            // Builds one skin from the colours below, applies it to the grid, then sets sheet and
            // grid properties one by one; those come after Apply, so where they overlap the skin
            // they are the values left in place.
            try
            {
                // Panel, alternate-row and header colours are all LightCyan, so the data rows,
                // both alternating row colours and the empty area around the cells look the same.
                Color PanelColor = Color.LightCyan;
                Color AlternateRowColor = Color.LightCyan;
                Color HeaderColour = Color.LightCyan;
                Color FontColour = Color.Black;

                //Create a Style Object
                FarPoint.Win.Spread.StyleInfo rowStyle = new FarPoint.Win.Spread.StyleInfo();
                rowStyle.BackColor = HeaderColour;

                // With every gradient stop the same colour the header renderer draws a flat fill
                // rather than a visible gradient.
                FarPoint.Win.Spread.CellType.GradientHeaderRenderer headerStyle = new FarPoint.Win.Spread.CellType.GradientHeaderRenderer(HeaderColour, HeaderColour, HeaderColour, HeaderColour, System.Drawing.Drawing2D.LinearGradientMode.Horizontal, HeaderColour, HeaderColour);
                // DisablE Word Wrapping 
                headerStyle.WordWrap = false;

                FarPoint.Win.Spread.StyleInfo colHeaderStyle = new FarPoint.Win.Spread.StyleInfo();
                colHeaderStyle.BackColor = HeaderColour;
                // Enable Gradient Layering ON the Column Headers 
                colHeaderStyle.Renderer = headerStyle;

                FarPoint.Win.Spread.StyleInfo rowHeaderStyle = new FarPoint.Win.Spread.StyleInfo();
                rowHeaderStyle.BackColor = HeaderColour;

                FarPoint.Win.Spread.StyleInfo cornerStyle = new FarPoint.Win.Spread.StyleInfo();
                cornerStyle.BackColor = HeaderColour;


                FarPoint.Win.Spread.GradientSelectionRenderer grSelection = new FarPoint.Win.Spread.GradientSelectionRenderer();

                FarPoint.Win.Spread.EnhancedInterfaceRenderer enIfRend = new FarPoint.Win.Spread.EnhancedInterfaceRenderer();
                enIfRend.GrayAreaColor = PanelColor;

                // Define Focus Color
                FarPoint.Win.Spread.SolidFocusIndicatorRenderer focusRend = new FarPoint.Win.Spread.SolidFocusIndicatorRenderer(clsBALCommon.gobjclsVariable.InvertColor(HeaderColour), 0);

                FarPoint.Win.Spread.EnhancedScrollBarRenderer enhScrollBarRenderer = new FarPoint.Win.Spread.EnhancedScrollBarRenderer(HeaderColour, HeaderColour, HeaderColour, PanelColor, HeaderColour, PanelColor, HeaderColour, // Top, down 
                HeaderColour, HeaderColour, AlternateRowColor, // background , MouseOver
                PanelColor); // Arrow

                // Each named style derives from a built-in parent style, so any property not set
                // in the StyleInfo falls back to that parent.
                FarPoint.Win.Spread.NamedStyle mcolumnHeaderStyle = new NamedStyle("ColumnHeaders", "HeaderDefault", colHeaderStyle);
                FarPoint.Win.Spread.NamedStyle mcornerHeaderStyle = new NamedStyle("CornerHeaders", "HeaderDefault", cornerStyle);
                FarPoint.Win.Spread.NamedStyle mrowHeaderStyle = new NamedStyle("RowHeaders", "HeaderDefault", rowHeaderStyle);
                FarPoint.Win.Spread.NamedStyle mdataAreaDefault = new NamedStyle("Default", "DataAreaDefault", rowStyle);

                // This one works WITH A POSTERIORI Properties Settings : Settings ON Top 
                FarPoint.Win.Spread.SpreadSkin SpreadSkinA = new FarPoint.Win.Spread.SpreadSkin("MySkin", enIfRend, enhScrollBarRenderer, focusRend, grSelection, mdataAreaDefault, mcolumnHeaderStyle, mrowHeaderStyle, mcornerHeaderStyle);
                SpreadSkinA.Apply(pobjGrid);



                // Removes the row header column entirely, so cells start at the grid's left edge.
                pobjGrid_Sheet.RowHeaderColumnCount = 0;
                // Cell unit, single policy and single-select mode together allow at most one
                // selected cell at a time.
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


                pobjGrid_Sheet.ColumnHeader.Rows[0].Font = new Font("Verdana", 7.25f, FontStyle.Bold);
                pobjGrid_Sheet.ColumnHeader.Rows[0].ForeColor = FontColour;

                pobjGrid_Sheet.ColumnHeader.Rows[0].Renderer = headerStyle;
                pobjGrid_Sheet.ColumnHeader.Rows[0].Height = 15f;                
                // The column header row is styled above but then hidden, so its font, height and
                // renderer apply only if it is shown again.
                pobjGrid_Sheet.ColumnHeader.Rows[0].Visible = false;

                // Row height 14 replaces the designer's 13; with two rows the cell area is 28
                // pixels high, which SetPosition relies on.
                pobjGrid_Sheet.Rows.Default.Height = 14f;


                pobjGrid_Sheet.Rows.Default.HorizontalAlignment = CellHorizontalAlignment.Center;
                pobjGrid_Sheet.Rows.Default.VerticalAlignment = CellVerticalAlignment.Center;
                pobjGrid_Sheet.Columns.Default.Resizable = false;


                pobjGrid_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(GridLineType.Flat, System.Drawing.Color.DarkSlateGray, Color.DarkSlateGray, Color.DarkSlateGray, 1);
                pobjGrid_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(GridLineType.Flat, System.Drawing.Color.DarkSlateGray, Color.DarkSlateGray, Color.DarkSlateGray, 1);                
                pobjGrid_Sheet.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(GridLineType.Flat, System.Drawing.Color.DarkSlateGray);
                pobjGrid_Sheet.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(GridLineType.Flat, System.Drawing.Color.DarkSlateGray);


                //Set the Font
                pobjGrid.Font = new Font("Verdana", 7.25f, FontStyle.Bold);

                //Now Set alternate color of the fpspread
                pobjGrid_Sheet.AlternatingRows[0].BackColor = AlternateRowColor;
                // Both alternating row entries get LightCyan, so rows do not visibly alternate.
                pobjGrid_Sheet.AlternatingRows[1].BackColor = PanelColor;

                //Stop Spread from allowing undo
                pobjGrid.AllowUndo = false;

                //Stop splitbox from displaying
                pobjGrid.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                pobjGrid.RowSplitBoxPolicy = SplitBoxPolicy.Never;

            }
            catch (Exception ex)
            {
                // The log entry always names frmMissedTrades, even though this public static
                // method may style another form's grid.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMissedTrades", "GetFarSpreadSettings", ex);
            }
        }
        /// <summary>
        /// Sets the position and size of the form
        /// </summary>
        private void SetPosition()
        {
            // The form is moved to a fixed screen point and cut to 136 by 29, smaller than the
            // designer's 259 by 102, so only the used cells show: 3 columns of 45 give 135 and 2
            // rows of 14 give 28, each plus a one-pixel border.
            try
            {
                _top = 110;
                _left = 1180;
                _height = 29;
                _width = 136;
                this.Top = _top;
                this.Left = _left;
                this.Height = _height;
                this.Width = _width;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMissedTrades", "SetPosition", ex);
            }
        }
        #endregion
        #region [ Event Handling ]
        /// <summary>
        /// It handles load event for  Missed Trades
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMissedTrades_Load(object sender, EventArgs e)
        {
            try
            {
                // Position is set in Load, not in the constructor, so it is applied when the form
                // is first shown.
                this.SetPosition();
                // A shared flag that tells code outside this form that the missed-trade window has
                // been loaded.
                clsVariables.isLoadedMissedTrade = true;
                // The counts are redrawn twice a second; setting Enabled to true already starts
                // the timer, and Start has the same effect.
                tmrMissedTrades.Interval = 500;
                tmrMissedTrades.Enabled = true;
                tmrMissedTrades.Start();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMissedTrades", "frmMissedTrades_Load", ex);
            }
        }
        /// <summary>
        /// It handles Cursor Down event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMissedTrades_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The cursor and form positions are captured at the press so MouseMove can offset
                // from them. A right-click opens the menu and starts no drag.
                dragging = e.Button != MouseButtons.Right;
                dragCursorPoint = Cursor.Position;
                dragFormPoint = this.Location;

                if (e.Button == MouseButtons.Right)
                {
                    // The menu opens at the click point, given in form client coordinates.
                    this.rightClickMenuStrip.Show(this, new Point(e.X, e.Y));
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMissedTrades", "frmMissedTrades_MouseDown", ex);
            }
        }
        /// <summary>
        /// It handles Cursor Up Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMissedTrades_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Ends any drag so later mouse moves without a held button do not move the form.
                dragging = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMissedTrades", "frmMissedTrades_MouseUp", ex);
            }
        }
        /// <summary>
        /// It handles Cursor Move Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMissedTrades_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (dragging)
                {
                    // Example: pressed with the cursor at (500,300) and the form at (1180,110);
                    // the cursor moves to (520,290), the offset is (20,-10) and the form goes to
                    // (1200,100).
                    Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                    this.Location = Point.Add(dragFormPoint, new Size(dif));
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMissedTrades", "frmMissedTrades_MouseMove", ex);
            }
        }
        /// <summary>
        /// Handle the tick of the watch 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrMissedTrades_Tick(object sender, EventArgs e)
        {
            try
            {
                // All refresh work happens in UpdateMissedTrade, which has its own handler; this
                // catch only covers failures outside it.
                UpdateMissedTrade();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMissedTrades", "tmrMissedTrades_Tick", ex);
            }
        }
        /// <summary>
        /// It handles Activate Event Handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMissedTrades_Activated(object sender, EventArgs e)
        {
            // Registers this form as the application-wide active form each time it gains focus.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        /// <summary>
        /// It handles Update Orders/Trades functionality.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateOrdersTradesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The update-request form is created on demand and discarded at the end of this
            // handler, so each click works with a fresh instance.
            if (clsMain.gobjFrmMdi.gobjfrmUpdateRequest == null)
                clsMain.gobjFrmMdi.gobjfrmUpdateRequest = new frmUpdateRequest();

            bool pblnNSE = false;
            bool pblnNSEDrv = false;
            bool pblnNSECdx = false;
            bool pblnBSE = false;
            bool pblnBSEDrv = false;
            bool pblnBSECdx = false;
            bool pblnMCX = false;
            bool pblnMCXDrv = false;
            bool pblnNCDEX = false;

            // For each segment, if either exchange flag is on, both the NSE and BSE request flags
            // follow whether that segment's count is above zero; for example, gblnNSE true and
            // EquCount 3 makes both pblnNSE and pblnBSE true even when gblnBSE is false.
            if (clsVariables.gblnNSE || clsVariables.gblnBSE)
            {
                if (clsBALCommon.gobjclsVariable.EquCount > 0)
                {
                    pblnNSE = true;
                    pblnBSE = true;
                }
                else
                {
                    pblnNSE = false;
                    pblnBSE = false;
                }
            }

            // Derivatives use the same rule, driven by DrvCount and the NSE or BSE derivative
            // flags.
            if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
            {
                if (clsBALCommon.gobjclsVariable.DrvCount > 0)
                {
                    pblnNSEDrv = true;
                    pblnBSEDrv = true;
                }
                else
                {
                    pblnNSEDrv = false;
                    pblnBSEDrv = false;
                }
            }

            
            // Currency uses the same rule, driven by CdxCount and the NSE or BSE currency flags.
            if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
            {
                if (clsBALCommon.gobjclsVariable.CdxCount > 0)
                {
                    pblnNSECdx = true;
                    pblnBSECdx = true;
                }
                else
                {
                    pblnNSECdx = false;
                    pblnBSECdx = false;
                }
            }

            // The MCX and NCDEX flags stay false in this handler, so a request is sent only when
            // at least one equity, derivative or currency segment has a nonzero count.
            if (pblnNSE || pblnNSEDrv || pblnNSECdx || pblnBSE || pblnBSEDrv || pblnBSECdx || pblnMCX || pblnMCXDrv || pblnNCDEX)
            {
                // The request is first built with the chosen segments, then its tick handler is
                // called at once so the update runs now instead of waiting for that form's timer.
                clsMain.gobjFrmMdi.gobjfrmUpdateRequest.FtpFileUpdateOrdersTradesRequest(pblnNSE, pblnNSEDrv, pblnNSECdx, pblnBSE, pblnBSEDrv, pblnBSECdx, pblnMCX, pblnMCXDrv, pblnNCDEX);
                //Calling Function directly (incase this is called from Symbol Search)
                clsMain.gobjFrmMdi.gobjfrmUpdateRequest.tmr_update_Tick(this, EventArgs.Empty);
            }

            // Clearing the shared reference after the request is sent means the next click
            // constructs a new frmUpdateRequest.
            clsMain.gobjFrmMdi.gobjfrmUpdateRequest = null;
        }
        #endregion
        #region [ Public Method ]
        /// <summary>
        /// Updates missed trade counter
        /// </summary>
        public void UpdateMissedTrade()
        {
            try
            {
                // A count above zero shows in red, and zero or any negative value shows in black;
                // the colour is set before the text for each of the three cells.
                if (clsBALCommon.gobjclsVariable.EquCount > 0)
                {
                    fpstrades_Sheet1.Cells[1, 0].ForeColor = Color.Red;
                }
                else
                {
                    fpstrades_Sheet1.Cells[1, 0].ForeColor = Color.Black;
                }
                if (clsBALCommon.gobjclsVariable.DrvCount > 0)
                {
                    fpstrades_Sheet1.Cells[1, 1].ForeColor = Color.Red;
                }
                else
                {
                    fpstrades_Sheet1.Cells[1, 1].ForeColor = Color.Black;
                }

                if (clsBALCommon.gobjclsVariable.CdxCount > 0)
                {
                    fpstrades_Sheet1.Cells[1, 2].ForeColor = Color.Red;
                }
                else
                {
                    fpstrades_Sheet1.Cells[1, 2].ForeColor = Color.Black;
                }


                // Row 1, columns 0 to 2 line up with the EQU, DRV and CUR labels written to row 0
                // by InitializeSpread.
                fpstrades_Sheet1.Cells[1, 0].Text = clsBALCommon.gobjclsVariable.EquCount.ToString();
                fpstrades_Sheet1.Cells[1, 1].Text = clsBALCommon.gobjclsVariable.DrvCount.ToString();
                fpstrades_Sheet1.Cells[1, 2].Text = clsBALCommon.gobjclsVariable.CdxCount.ToString();
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the timer keeps ticking and the next tick tries
                // again.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmMissedTrades", "UpdateMissedTrade", ex);
            }
        }
        #endregion
    }
}
