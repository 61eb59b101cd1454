/*
 * Shows order, trade, algo and general messages in one tabbed grid, fed by static events on
 * clsSystemMessages. The constructor loads saved bounds and column layouts, presets every sheet
 * with blank rows, writes a welcome row and subscribes four handlers. Each handler moves onto the
 * UI thread, inserts a row at the top of one or more sheets, fills it, and on several paths trims
 * the bottom row while UserSetSysMsgRowCnt is 0. Load applies the saved bounds and the word-wrap
 * layout, Resize keeps the message column in step with the form, and FormClosed writes the order
 * layout and the bounds back. Public settings methods let other code change tab visibility and
 * single-row mode while the form is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RKLib.ExportData;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Docked tool window that shows four tabs inside the single FpSpread `fpsSysMsg`. The order in
    /// which InitializeComponent adds the sheets fixes the indexes used throughout: 0 general, 1
    /// order, 2 trade, 3 algo. Reordering that AddRange silently changes every `Sheets[n]` and
    /// every SelectTab target. Each new message is inserted at row 0, so every sheet lists newest
    /// first and trimming removes rows from the bottom.
    /// </summary>
    public class frmSystemMessages : Form
    {
        /// <summary>
        /// Background-colour styles built by InitializeStyles, one each for buy, sell, confirmed,
        /// rejected, transaction and blank cells; each sets only BackColor.
        /// </summary>
        private DataGridViewCellStyle _buyStyle;
        private DataGridViewCellStyle _sellStyle;
        private DataGridViewCellStyle _confStyle;
        private DataGridViewCellStyle _rejStyle;
        private DataGridViewCellStyle _transStyle;
        private DataGridViewCellStyle _blankStyle;
        /// <summary>
        /// Serves as both the preset row count and the trim limit for every sheet. It is 100
        /// normally and 1 in single-row mode, and ApplySingleRowSettings is the only method that
        /// changes it after construction.
        /// </summary>
        private int _maxRowCount = 100;
        /// <summary>
        /// Saved form bounds. InitializeResources loads them, SetPosition applies them,
        /// ApplySingleRowSettings overwrites them, and Resize updates _width while the form is
        /// wider than the message column.
        /// </summary>
        private int _top, _width, _left, _height;
        /// <summary>
        /// Only InitializeResources assigns this, and it sets 0. So every `_rowCnt` index in
        /// gobjclsSystemMessages_ShowSysMsgs addresses row 0, which is the row just inserted at the
        /// top of that sheet.
        /// </summary>
        private int _rowCnt;
        /// <summary>
        /// Assigned only in LoadFpSpreadSettings and ApplySingleRowSettings. ShowSysMsgs reads it
        /// whenever it resets the message column, and FormClosed disposes it.
        /// </summary>
        private FarPoint.Win.Spread.CellType.TextCellType pCell;
        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.SheetView fpsTrade_Sheet1;
        private FarPoint.Win.Spread.SheetView fpsOrder_Sheet1;
        private FarPoint.Win.Spread.SheetView fpsSysMsg_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpsSysMsg;
        internal System.Windows.Forms.CheckBox chkMsgWordwrap;
        private System.Windows.Forms.Label lblWordWrap;
        private System.Windows.Forms.LinkLabel lnkUnreadMessages;
        private FarPoint.Win.Spread.SheetView fpsAlgoMsg_Sheet1;
        private System.Windows.Forms.ContextMenuStrip mnuSysMsgHeader;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomizeSysMsgItem;
        /// <summary>
        /// Delegate types for the Invoke calls that re-run a handler on the UI thread. The
        /// signature of each must match the handler it wraps.
        /// </summary>
        public delegate void Display(string message);
        public delegate void DisplaySysMsg(clsSystemMessages.DispSysMessage SysMessage);

        /// <summary>
        /// Construction order matters. InitializeComponent creates the sheets, InitializeResources
        /// loads settings and presets the rows, and InitializeStyles builds the colours. All three
        /// run before the handlers are attached and before the first row is written.
        /// </summary>
        public frmSystemMessages()
        {
            InitializeComponent();
            InitializeResources();
            // Nothing before this call reads the style fields, so building them last is enough.
            InitializeStyles();
            // Handlers are attached before the SendSystemMessage calls below. Anything those calls
            // raise through these events during construction therefore reaches this form.
            clsSystemMessages.ShowSysMsgs += gobjclsSystemMessages_ShowSysMsgs;
            clsSystemMessages.DisplayMessage += clsSystemMessages_DisplayMessage;
            clsSystemMessages.Raise_DisplaySysMessage += clsSystemMessages_DisplaySysMsg;
            clsSystemMessages.DisplayAlgoMessage += clsSystemMessages_DisplayAlgoMessage;
            // The welcome row goes into row 0, which exists because InitializeResources has
            // already preset the row counts. Users of type O and W are greeted on the general
            // sheet only; H, T and Q are greeted on the algo sheet as well.
            this.fpsSysMsg.Sheets[0].Cells[0, 0].Value = Convert.ToString(System.DateTime.Now.ToString("HH:mm:ss"));
            this.fpsSysMsg.Sheets[3].Cells[0, 0].Value = Convert.ToString(System.DateTime.Now.ToString("HH:mm:ss"));
            if (RaldeVia.MiraVex.clsVariables.gstrUserType == 'H'.ToString())
            {
                this.fpsSysMsg.Sheets[0].Cells[0, 1].Value = "Welcome To OBDAVIO BaNCS Securities Trading Sales Trader Workstation.You Have Successfully Logged On";
                this.fpsSysMsg.Sheets[3].Cells[0, 1].Value = "Welcome To OBDAVIO BaNCS Securities Trading Sales Trader Workstation.You Have Successfully Logged On";
            }
            else if (RaldeVia.MiraVex.clsVariables.gstrUserType == 'T'.ToString() || RaldeVia.MiraVex.clsVariables.gstrUserType == 'Q'.ToString())
            {
                this.fpsSysMsg.Sheets[0].Cells[0, 1].Value = "Welcome To OBDAVIO BaNCS Securities Trading Trader Workstation.You Have Successfully Logged On";
                this.fpsSysMsg.Sheets[3].Cells[0, 1].Value = "Welcome To OBDAVIO BaNCS Securities Trading Trader Workstation.You Have Successfully Logged On";
            }
            else if (RaldeVia.MiraVex.clsVariables.gstrUserType == 'O'.ToString())
            {
                this.fpsSysMsg.Sheets[0].Cells[0, 1].Value = "Welcome To OBDAVIO BaNCS Securities Trading Operator Workstation.You Have Successfully Logged On";
            }
            else if (clsVariables.gstrUserType == 'W'.ToString())
            {
                // For W users the organisation code chooses between two terminal names. Any code
                // other than the one tested gets the second name.
                if (clsVariables.gstrOrganisation == "FENSANOR")
                {
                    this.fpsSysMsg.Sheets[0].Cells[0, 1].Value = "Welcome To OBDAVIO BaNCS Securities Trading SpeedEx Terminal.";
                }
                else
                {
                    this.fpsSysMsg.Sheets[0].Cells[0, 1].Value = "Welcome To OBDAVIO BaNCS Securities Trading Direct Trade Terminal.";
                }
            }
            // Only Multicast and WebSocket_Fast broadcast modes report the streamer link here.
            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Multicast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.WebSocket_Fast) // 1 Multicast 2 Websocket
            {
                // With reconnect enabled, the message is posted only if the link had been lost and
                // StreamerReconnect is set. Without it, the message is posted only while the link
                // is up.
                if (clsVariables.gbStreamerReconnect) //if Correct Rates on Streamer Conectio Reconnect has been Set as true
                {
                    if (clsConstantsEnums.gbIsStreamerConnectionLost && RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.StreamerReconnect == true)
                    {
                        RaldeVia.MiraVex.clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Connection to Streamer established successfully");
                    }

                }
                else if (!clsConstantsEnums.gbIsStreamerConnectionLost)
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Connection to Streamer established successfully");
                }
            }

            // Disable Key events to navigate cursor to other Top/Bottom rows, should be restricted to visible area only.
            this.fpsSysMsg.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // Only the WhenAncestorOfFocused map is changed. Home and End now do nothing there,
            // which keeps the cursor inside the visible rows now that the vertical scroll bar is
            // hidden.
            this.fpsSysMsg.GetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused).Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.fpsSysMsg.GetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused).Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
           

            // The pending notice is posted once and then cleared, so a later instance of this form
            // does not post it again.
            if (clsBALCommon.gobjclsVariable.UpdateSecurityRequired != string.Empty)
            {
                string message = clsBALCommon.gobjclsVariable.UpdateSecurityRequired;
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(message);
                clsBALCommon.gobjclsVariable.UpdateSecurityRequired = string.Empty;
            }
        }

        /// <summary>
        /// Shows an algo message. Depending on settings it copies the text into the general sheet,
        /// then adds it to the algo sheet only if the user's algo tab setting is on. Both rows are
        /// stamped with the local clock at display time, not with a time carried by the message.
        /// </summary>
        private void clsSystemMessages_DisplayAlgoMessage(string message)
        {
            try
            {
                // Events may arrive on other threads. The call is re-run synchronously on the UI
                // thread, and the worker returns only once it has finished.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Display(clsSystemMessages_DisplayAlgoMessage), new object[] { message });
                    // Without this return, the worker thread would go on to touch the grid after
                    // the UI thread has already shown the message, and the row would be added
                    // twice.
                    return;
                }
                // Layout stays suspended while rows are inserted and heights changed. It is
                // resumed with a forced layout on every exit path, including the catch.
                fpsSysMsg.SuspendLayout();
                // Any nonzero AlgoMessages value copies the algo message into the general sheet.
                // In gobjclsSystemMessages_ShowSysMsgs the same setting must equal exactly 1.
                if (Convert.ToBoolean(clsBALCommon.gobjclsVariable.AlgoMessages))
                {
                    // Inserts one blank row at index 0, so older messages each move down one
                    // place.
                    this.fpsSysMsg_Sheet1.Rows.Add(0, 1);

                    // The selection and scroll apply to `fpsSysMsg.ActiveSheet`, which is whatever
                    // tab is currently showing. The row index and column count are taken from the
                    // order sheet, whose active row has just been set to 0.
                    this.fpsOrder_Sheet1.ActiveRowIndex = 0;
                    this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsOrder_Sheet1.ActiveRowIndex, 0, 1, this.fpsOrder_Sheet1.Columns.Count - 1);
                    // ShowCell and SetViewportTopRow both bring row 0 into view, so the newest
                    // message is on screen after each insert. The other handlers repeat the same
                    // pair of calls.
                    this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                    this.fpsSysMsg.SetViewportTopRow(0, fpsOrder_Sheet1.ActiveRowIndex);

                    // The timestamp uses the local clock in 24-hour form. For example, a message
                    // shown at 2:05:09 pm reads 14:05:09.
                    this.fpsSysMsg_Sheet1.Cells[0, 0].Text = Convert.ToString(System.DateTime.Now.ToString("HH:mm:ss"));
                    this.fpsSysMsg_Sheet1.Cells[0, 1].Text = message;
                    // The row height is fitted to the wrapped text, so a long message takes
                    // several lines in the same row.
                    this.fpsSysMsg_Sheet1.SetRowHeight(0, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[0].GetPreferredHeight()));
                    // The trim runs after the insert. Sheets start with 100 preset rows, so one
                    // insert makes 101 and removing index 100 drops the bottom, oldest row,
                    // bringing the count back to 100. In single-row mode an insert makes 2 rows
                    // and index 1 is removed. Any nonzero UserSetSysMsgRowCnt turns trimming off,
                    // and the sheet keeps growing.
                    if (this.fpsSysMsg.Sheets[0].RowCount >= _maxRowCount && clsBALCommon.gobjclsVariable.UserSetSysMsgRowCnt == 0)
                    {
                        this.fpsSysMsg.Sheets[0].Rows[_maxRowCount].Remove();
                    }
                }
                // SuspendLayout is in effect at this point, so every early return must resume
                // layout first.
                if (clsBALCommon.gobjclsVariable.UserAlgoSysMsgTab == false)
                {
                    fpsSysMsg.ResumeLayout(true);
                    return;
                }
                // The algo-sheet copy repeats the general-sheet steps on sheet 3, with the same
                // trim at index _maxRowCount under the same row-count condition.
                this.fpsAlgoMsg_Sheet1.Rows.Add(0, 1);
                this.fpsOrder_Sheet1.ActiveRowIndex = 0;
                this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsOrder_Sheet1.ActiveRowIndex, 0, 1, this.fpsOrder_Sheet1.Columns.Count - 1);
                this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                this.fpsSysMsg.SetViewportTopRow(0, fpsOrder_Sheet1.ActiveRowIndex);

                this.fpsAlgoMsg_Sheet1.Cells[0, 0].Text = Convert.ToString(System.DateTime.Now.ToString("HH:mm:ss"));
                this.fpsAlgoMsg_Sheet1.Cells[0, 1].Text = message;

                this.fpsAlgoMsg_Sheet1.SetRowHeight(0, Convert.ToInt32(this.fpsAlgoMsg_Sheet1.Rows[0].GetPreferredHeight()));
                if (this.fpsSysMsg.Sheets[3].RowCount >= _maxRowCount && clsBALCommon.gobjclsVariable.UserSetSysMsgRowCnt == 0)
                {
                    this.fpsSysMsg.Sheets[3].Rows[_maxRowCount].Remove();
                }
                fpsSysMsg.ResumeLayout(true);

            }
            catch (System.Exception ex)
            {
                // Layout is resumed here as well, so a failure part-way never leaves the grid
                // suspended.
                fpsSysMsg.ResumeLayout(true);
                // The exception is logged with the handler name and is not rethrown, so the code
                // that raised the event never sees it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "clsSystemMessages_DisplayAlgoMessage", "", ex, "", clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.GridUpdate);
            }
        }

        /// <summary>
        /// Plain-text path for general messages. It always writes to sheet 0 with the local clock
        /// as its time, using the same insert, fit and trim steps as the general-sheet copy in the
        /// algo handler.
        /// </summary>
        private void clsSystemMessages_DisplayMessage(string message)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Display(clsSystemMessages_DisplayMessage), new object[] { message });
                    return;
                }
                fpsSysMsg.SuspendLayout();
                this.fpsSysMsg_Sheet1.Rows.Add(0, 1);
                this.fpsOrder_Sheet1.ActiveRowIndex = 0;
                this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsOrder_Sheet1.ActiveRowIndex, 0, 1, this.fpsOrder_Sheet1.Columns.Count - 1);
                this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                this.fpsSysMsg.SetViewportTopRow(0, fpsOrder_Sheet1.ActiveRowIndex);

                this.fpsSysMsg_Sheet1.Cells[0, 0].Text = Convert.ToString(System.DateTime.Now.ToString("HH:mm:ss"));
                this.fpsSysMsg_Sheet1.Cells[0, 1].Text = message;
                this.fpsSysMsg_Sheet1.SetRowHeight(0, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[0].GetPreferredHeight()));
                if (this.fpsSysMsg.Sheets[0].RowCount >= _maxRowCount && clsBALCommon.gobjclsVariable.UserSetSysMsgRowCnt == 0)
                {
                    this.fpsSysMsg.Sheets[0].Rows[_maxRowCount].Remove();
                }
                fpsSysMsg.ResumeLayout(true);
            }
            catch (System.Exception ex)
            {
                fpsSysMsg.ResumeLayout(true);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "clsSystemMessages_DisplayMessage", "", ex, "", clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.GridUpdate);
            }
        }

        /// <summary>
        /// Works like DisplayMessage, except that the time comes from the message's own TimeStamp.
        /// That value is converted to a double, passed through clsSystemMessages.Convert_To_Date,
        /// then formatted as HH:mm:ss.
        /// </summary>
        private void clsSystemMessages_DisplaySysMsg(clsSystemMessages.DispSysMessage SysMessage)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DisplaySysMsg(clsSystemMessages_DisplaySysMsg), new object[] { SysMessage });
                    return;
                }
                fpsSysMsg.SuspendLayout();
                this.fpsSysMsg_Sheet1.Rows.Add(0, 1);
                this.fpsOrder_Sheet1.ActiveRowIndex = 0;
                this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsOrder_Sheet1.ActiveRowIndex, 0, 1, this.fpsOrder_Sheet1.Columns.Count - 1);
                this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                this.fpsSysMsg.SetViewportTopRow(0, fpsOrder_Sheet1.ActiveRowIndex);

                // If TimeStamp cannot be converted to a double, the exception is logged only after
                // the blank row was already inserted at the top. That row then stays empty.
                this.fpsSysMsg_Sheet1.Cells[0, 0].Text = Convert.ToString(System.Convert.ToDateTime(clsSystemMessages.Convert_To_Date(Convert.ToDouble(SysMessage.TimeStamp))).ToString("HH:mm:ss"));
                this.fpsSysMsg_Sheet1.Cells[0, 1].Text = SysMessage.Message;
                this.fpsSysMsg_Sheet1.SetRowHeight(0, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[0].GetPreferredHeight()));
                if (this.fpsSysMsg.Sheets[0].RowCount >= _maxRowCount && clsBALCommon.gobjclsVariable.UserSetSysMsgRowCnt == 0)
                {
                    this.fpsSysMsg.Sheets[0].Rows[_maxRowCount].Remove();
                }
                fpsSysMsg.ResumeLayout(true);
            }
            catch (System.Exception ex)
            {
                fpsSysMsg.ResumeLayout(true);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "clsSystemMessages_DisplaySysMsg", "", ex, "", clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.GridUpdate);
            }
        }

        /// <summary>
        /// Called from Load and when switching single-row mode. It replaces any bounds applied
        /// earlier.
        /// </summary>
        private void SetPosition()
        {
            this.Top = _top;
            this.Left = _left;
            this.Width = _width;
            this.Height = _height;
        }

        /// <summary>
        /// Runs once, from the constructor. It applies the general form settings and reads the
        /// saved bounds into the four fields without applying them, because Load applies them later
        /// through SetPosition. It then prepares the sheets.
        /// </summary>
        public void InitializeResources()
        {
            try
            {
                // `this` cannot be passed by ref, so it goes through a local variable. Nothing
                // reads that local afterwards.
                Form frmSysMsg = this;
                clsUICommon.GetFormSettings(ref frmSysMsg, clsConstantsEnums.EnumFormWindowType.AutoPosition);

                // The position key "OrderMessages" is the same one FormClosed saves under. Both
                // must change together.
                SettingsManager.LoadGridPositionSettings(ref _top, ref _left, ref _width, ref _height, "OrderMessages");

                // This must run before the constructor writes the welcome row, because it gives
                // every sheet its preset rows.
                LoadFpSpreadSettings();
                this._rowCnt = 0;
            }
            catch (System.Exception ex)
            {
                // Errors are logged, and construction continues with whatever had been set up
                // before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "Sys Message", "", ex, "", clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.GridUpdate);
            }
        }

        /// <summary>
        /// Restores column layouts, builds the shared wrapping cell type, presets each sheet to
        /// _maxRowCount rows, locks moving and resizing, and sets tab visibility from the algo
        /// privilege and the user settings.
        /// </summary>
        public void LoadFpSpreadSettings()
        {
            try
            {
                // Column layouts are loaded for the order and trade sheets. FormClosed saves only
                // the order sheet's layout.
                SettingsManager.LoadFarPointColumnSettting(this.fpsOrder_Sheet1, "OrderMessages");
                SettingsManager.LoadFarPointColumnSettting(this.fpsTrade_Sheet1, "TradeMessages");

                // This cell type is shared by several columns, replaced in ApplySingleRowSettings,
                // and disposed in FormClosed. It holds up to 1020 characters and wraps onto
                // several lines.
                this.pCell = new FarPoint.Win.Spread.CellType.TextCellType();
                this.pCell.Multiline = true;
                this.pCell.WordWrap = true;
                this.pCell.MaxLength = 1020;

                // All sheets start with `_maxRowCount` blank rows. This is why the constructor can
                // write into row 0 straight away, and why the trim checks measure a sheet that is
                // already full.
                this.fpsSysMsg_Sheet1.RowCount = this._maxRowCount;
                this.fpsOrder_Sheet1.RowCount = this._maxRowCount;
                this.fpsTrade_Sheet1.RowCount = this._maxRowCount;
                // The general and algo sheets hide their row headers. Time and message columns
                // share pCell, so both wrap in the same way.
                this.fpsSysMsg_Sheet1.RowHeader.Visible = false;
                this.fpsSysMsg_Sheet1.Columns.Get(0).CellType = pCell;
                this.fpsSysMsg_Sheet1.Columns.Get(1).CellType = pCell;
                this.fpsSysMsg_Sheet1.Columns.Get(0).ForeColor = Color.Blue;
                // Row moves, column moves, drag-drop and undo are off for the whole spread, so
                // rows stay in the newest-first order the handlers insert them in.
                this.fpsSysMsg.AllowRowMove = false;
                this.fpsSysMsg.AllowColumnMove = false;
                this.fpsSysMsg.AllowDragDrop = false;
                this.fpsSysMsg.AllowUndo = false;
                // Column widths are fixed for the general, order and trade sheets. The only width
                // changes come from the word-wrap and Resize handlers.
                fpsSysMsg_Sheet1.Columns.Default.Resizable = false;
                fpsOrder_Sheet1.Columns.Default.Resizable = false;
                fpsTrade_Sheet1.Columns.Default.Resizable = false;

                this.fpsAlgoMsg_Sheet1.RowCount = this._maxRowCount;
                this.fpsAlgoMsg_Sheet1.RowHeader.Visible = false;
                this.fpsAlgoMsg_Sheet1.Columns.Get(0).CellType = pCell;
                this.fpsAlgoMsg_Sheet1.Columns.Get(1).CellType = pCell;
                this.fpsAlgoMsg_Sheet1.Columns.Get(0).ForeColor = Color.Blue;
                this.fpsAlgoMsg_Sheet1.Columns.Get(1).ForeColor = Color.Blue;
                this.fpsAlgoMsg_Sheet1.Columns.Default.Resizable = false;
                // Column 8 holds the "ALGO" marker and is shown only to users with the algo
                // privilege.
                fpsOrder_Sheet1.Columns[8].Visible = clsBALCommon.gobjclsLogin.gbAlgoPrivilege == true ? true : false;
                fpsTrade_Sheet1.Columns[8].Visible = clsBALCommon.gobjclsLogin.gbAlgoPrivilege == true ? true : false;
                fpsAlgoMsg_Sheet1.Visible = clsBALCommon.gobjclsLogin.gbAlgoPrivilege == true ? true : false;

                // This must run after the privilege line above. It overwrites the algo tab's
                // visibility with privilege and user setting combined, and it also sets the order
                // and trade tab visibility.
                ApplySystemMessageSettings();
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "System Messages", "", ex, "", clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.GridUpdate);
            }
        }

        /// <summary>
        /// Builds the six background styles. Each is a new DataGridViewCellStyle with only
        /// BackColor set; the blank style uses Color.Empty.
        /// </summary>
        public void InitializeStyles()
        {
            _buyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            _buyStyle.BackColor = Color.FromArgb(108, 170, 244); //---> Blue

            _sellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            _sellStyle.BackColor = Color.FromArgb(248, 116, 78);     //---> Sell

            _confStyle = new System.Windows.Forms.DataGridViewCellStyle();
            _confStyle.BackColor = Color.GreenYellow; //---> Confirm

            _rejStyle = new System.Windows.Forms.DataGridViewCellStyle();
            _rejStyle.BackColor = Color.Red;       //---> Reject

            _transStyle = new System.Windows.Forms.DataGridViewCellStyle();
            _transStyle.BackColor = Color.FromArgb(221, 221, 221); //---> Transaction

            _blankStyle = new System.Windows.Forms.DataGridViewCellStyle();
            _blankStyle.BackColor = Color.Empty;       //---> Blanking
        }

        /// <summary>
        /// Indexes follow the sheet order set in InitializeComponent. The algo sheet (3) has no
        /// case here, and any other value leaves the current tab unchanged.
        /// </summary>
        public void SelectTab(clsConstantsEnums.EnumMessage tab)
        {
            switch (tab)
            {
                case clsConstantsEnums.EnumMessage.GeneralMessage:
                    this.fpsSysMsg.ActiveSheetIndex = 0;
                    break;
                case clsConstantsEnums.EnumMessage.TradeMessage:
                    this.fpsSysMsg.ActiveSheetIndex = 2;
                    break;
                case clsConstantsEnums.EnumMessage.OrderMessage:
                    this.fpsSysMsg.ActiveSheetIndex = 1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Delegate used to re-invoke gobjclsSystemMessages_ShowSysMsgs on the UI thread.
        /// </summary>
        public delegate void ShowSysMsg(clsSystemMessages.ShowMessages ShowStructure);
        /// <summary>
        /// Routes one order or trade event by status. Statuses other than TRADED and MARKED FOR
        /// DELIVERY go to the order sheet, TRADED goes to the trade sheet, and delivery rows go to
        /// the trade sheet. Each branch may then also copy the message to the general and algo
        /// sheets.
        /// </summary>
        public void gobjclsSystemMessages_ShowSysMsgs(clsSystemMessages.ShowMessages ShowStructure)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ShowSysMsg(gobjclsSystemMessages_ShowSysMsgs), new object[] { ShowStructure });
                    return;
                }
                fpsSysMsg.SuspendLayout();

                // Holds the side letter shown in column 1 of the order and trade rows. It stays
                // empty for MARKED FOR DELIVERY rows, which never write column 1.
                string sBS = string.Empty;
                // Status comparisons are exact and case-sensitive. A status such as "Traded" in
                // another letter case falls into this first branch, not the TRADED branch.
                if (ShowStructure.status != "TRADED" && ShowStructure.status != "MARKED FOR DELIVERY")
                {
                    // "1" and "B" become B, "2" and "S" become S, and anything else passes through
                    // unchanged.
                    if (ShowStructure.buySellIndicator == "1" || ShowStructure.buySellIndicator == "B") { sBS = "B"; }
                    else if (ShowStructure.buySellIndicator == "2" || ShowStructure.buySellIndicator == "S") { sBS = "S"; }
                    else { sBS = ShowStructure.buySellIndicator; }

                    // sBS ends up null only when buySellIndicator itself is null. The whole
                    // message is then dropped, and layout must be resumed before returning.
                    if (sBS == null)
                    {
                        fpsSysMsg.ResumeLayout(true);
                        return;
                    }
                    // Segment "I" skips only the order sheet. The message still reaches the
                    // general and algo sheets below.
                    if (ShowStructure.segment != "I")
                    {
                        // From here on, the new order row fills columns 0 to 8 in this order:
                        // time, side, client, exchange, symbol with security details, instrument,
                        // total quantity, status, and the ALGO marker.
                        fpsOrder_Sheet1.AddRows(0, 1);

                        this.fpsOrder_Sheet1.ActiveRowIndex = 0;
                        this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsOrder_Sheet1.ActiveRowIndex, 0, 1, this.fpsOrder_Sheet1.Columns.Count - 1);
                        this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                        this.fpsSysMsg.SetViewportTopRow(0, fpsOrder_Sheet1.ActiveRowIndex);

                        // Time and message text come from the shared gobjclsSystemMessages
                        // instance, not from ShowStructure. They hold whatever that object carries
                        // at the moment this handler runs.
                        fpsOrder_Sheet1.Cells[_rowCnt, 0].Value = clsBALCommon.gobjclsSystemMessages.Time;
                        fpsOrder_Sheet1.Cells[_rowCnt, 1].Value = sBS;

                        fpsOrder_Sheet1.Cells[_rowCnt, 2].Value = ShowStructure.client;
                        fpsOrder_Sheet1.Cells[_rowCnt, 3].Value = ShowStructure.exch;
                        // Symbol and security details are joined with no separator. For example,
                        // symbol ABC with details -EQ shows ABC-EQ.
                        fpsOrder_Sheet1.Cells[_rowCnt, 4].Value = ShowStructure.symbol + ShowStructure.securitydetails;
                        fpsOrder_Sheet1.Cells[_rowCnt, 5].Value = ShowStructure.instrument;
                        fpsOrder_Sheet1.Cells[_rowCnt, 6].Value = ShowStructure.totalQty;
                        fpsOrder_Sheet1.Cells[_rowCnt, 7].Value = ShowStructure.status;
                        // Column 8 is written only for algo rows. For any other row it stays
                        // blank.
                        if (ShowStructure.algo == true)
                        { fpsOrder_Sheet1.Cells[_rowCnt, 8].Value = "ALGO"; }

                        // The buy colour goes to B, 1, BSP and P, tested on the raw indicator.
                        // Every other value, S included, gets the sell colour. These RGB values
                        // match `_buyStyle` and `_sellStyle`.
                        if (ShowStructure.buySellIndicator == "B" || ShowStructure.buySellIndicator == "1" || ShowStructure.buySellIndicator == "BSP" || ShowStructure.buySellIndicator == "P")
                            fpsOrder_Sheet1.Cells[_rowCnt, 1].BackColor = Color.FromArgb(108, 170, 244);
                        else
                            fpsOrder_Sheet1.Cells[_rowCnt, 1].BackColor = Color.FromArgb(248, 116, 78);

                        //-->CONFIRM | SENT | REJECT | CAN CONFIRM
                        if (ShowStructure.status == "CONFIRMED")
                            fpsOrder_Sheet1.Cells[_rowCnt, 7].BackColor = Color.GreenYellow;
                        else if (ShowStructure.status == "SENT TO EXCHANGE")
                            fpsOrder_Sheet1.Cells[_rowCnt, 7].BackColor = Color.FromArgb(221, 221, 221);
                        else if (ShowStructure.status == "REJECTED")
                            fpsOrder_Sheet1.Cells[_rowCnt, 7].BackColor = Color.Red;
                        else if (ShowStructure.status == "CANCELLATION CONFIRMED")
                            fpsOrder_Sheet1.Cells[_rowCnt, 7].BackColor = Color.Red;

                        // The order and trade sheets trim at `_maxRowCount - 1`, not at
                        // `_maxRowCount` as the general sheet does. With 100 preset rows, an
                        // insert makes 101 rows and this removes index 99, bringing the count back
                        // to 100.
                        if (this.fpsOrder_Sheet1.Rows.Count >= _maxRowCount && clsBALCommon.gobjclsVariable.UserSetSysMsgRowCnt == 0)
                        {
                            this.fpsOrder_Sheet1.Rows[_maxRowCount - 1].Remove();
                        }
                    }
                    // Non-algo messages always go to the general sheet. Algo messages go there
                    // only when AlgoMessages is exactly 1.
                    if (ShowStructure.algo == false ||
                        (ShowStructure.algo == true && clsBALCommon.gobjclsVariable.AlgoMessages == 1))
                    {
                        // A fresh row goes to the general sheet. This path has no trim for sheet
                        // 0, so the general sheet's row count rises by one each time it runs.
                        this.fpsSysMsg.Sheets[0].AddRows(0, 1);
                        this.fpsSysMsg_Sheet1.ActiveRowIndex = 0;
                        this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsSysMsg_Sheet1.ActiveRowIndex, 0, 1, this.fpsSysMsg_Sheet1.Columns.Count - 1);
                        this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                        this.fpsSysMsg.SetViewportTopRow(0, fpsSysMsg_Sheet1.ActiveRowIndex);
                        // Routed messages take their fore colour from the user's SysMsgForeColor
                        // setting on both cells. Rows from DisplayMessage and DisplaySysMsg keep
                        // the column defaults.
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 0].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 0].Value = clsBALCommon.gobjclsSystemMessages.Time;
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 1].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;

                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 1].Value = clsBALCommon.gobjclsSystemMessages.SysMessage;

                        if (this.chkMsgWordwrap.Checked)
                        {
                            this.fpsSysMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                        else
                        {
                            this.fpsSysMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                    }
                    // In this branch, algo rows go to the algo sheet whatever UserAlgoSysMsgTab
                    // says, even when that tab is hidden. The TRADED branch checks the setting.
                    if (ShowStructure.algo == true)
                    {
                        // Algo rows are copied to sheet 3 with the same time and text taken from
                        // gobjclsSystemMessages, again with no trim.
                        this.fpsSysMsg.Sheets[3].AddRows(0, 1);
                        this.fpsAlgoMsg_Sheet1.ActiveRowIndex = 0;
                        this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsAlgoMsg_Sheet1.ActiveRowIndex, 0, 1, this.fpsAlgoMsg_Sheet1.Columns.Count - 1);
                        this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                        this.fpsSysMsg.SetViewportTopRow(0, fpsAlgoMsg_Sheet1.ActiveRowIndex);
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 0].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 0].Value = clsBALCommon.gobjclsSystemMessages.Time;
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 1].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 1].Value = clsBALCommon.gobjclsSystemMessages.SysMessage;

                        if (this.chkMsgWordwrap.Checked)
                        {
                            this.fpsAlgoMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsAlgoMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                        else
                        {
                            this.fpsAlgoMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsAlgoMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                    }

                }
                else if (ShowStructure.status == "TRADED")
                {
                    // Only "1" and "2" are mapped here. Any other indicator leaves sBS as the
                    // empty string, and only "1" gets the buy colour below.
                    if (ShowStructure.buySellIndicator == "1") { sBS = "B"; }
                    else if (ShowStructure.buySellIndicator == "2") { sBS = "S"; }

                    // The trade row is added only when the user's trade tab setting is on. The
                    // general and algo copies below are decided separately, so they can still
                    // appear when the trade tab is off.
                    if (clsBALCommon.gobjclsVariable.UserTradeSysMsgTab == true)
                    {
                        fpsTrade_Sheet1.AddRows(0, 1);

                        this.fpsTrade_Sheet1.ActiveRowIndex = 0;
                        this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsTrade_Sheet1.ActiveRowIndex, 0, 1, this.fpsTrade_Sheet1.Columns.Count - 1);
                        this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                        this.fpsSysMsg.SetViewportTopRow(0, fpsTrade_Sheet1.ActiveRowIndex);

                        // On trade rows, column 6 holds traded over original quantity and column 7
                        // holds the price. On order rows, those two columns hold total quantity
                        // and status.
                        fpsTrade_Sheet1.Cells[_rowCnt, 0].Value = clsBALCommon.gobjclsSystemMessages.Time;
                        fpsTrade_Sheet1.Cells[_rowCnt, 1].Value = sBS;
                        fpsTrade_Sheet1.Cells[_rowCnt, 2].Value = ShowStructure.client;
                        fpsTrade_Sheet1.Cells[_rowCnt, 3].Value = ShowStructure.exch;
                        fpsTrade_Sheet1.Cells[_rowCnt, 4].Value = ShowStructure.symbol + ShowStructure.securitydetails;
                        fpsTrade_Sheet1.Cells[_rowCnt, 5].Value = ShowStructure.instrument;
                        // Traded over original quantity. For example, 40 traded of 100 shows
                        // "40/100".
                        fpsTrade_Sheet1.Cells[_rowCnt, 6].Value = ShowStructure.tradedQty + "/" + ShowStructure.originalQty;
                        fpsTrade_Sheet1.Cells[_rowCnt, 7].Value = ShowStructure.price;
                        if (ShowStructure.algo == true)
                        { fpsTrade_Sheet1.Cells[_rowCnt, 8].Value = "ALGO"; }

                        if (ShowStructure.buySellIndicator == "1")
                            fpsTrade_Sheet1.Cells[_rowCnt, 1].BackColor = Color.FromArgb(108, 170, 244);
                        else
                            fpsTrade_Sheet1.Cells[_rowCnt, 1].BackColor = Color.FromArgb(248, 116, 78);

                        if (this.fpsTrade_Sheet1.Rows.Count >= _maxRowCount && clsBALCommon.gobjclsVariable.UserSetSysMsgRowCnt == 0)
                        {
                            this.fpsTrade_Sheet1.Rows[_maxRowCount - 1].Remove();
                        }
                    }
                    if (ShowStructure.algo == false ||
                        (ShowStructure.algo == true && clsBALCommon.gobjclsVariable.AlgoMessages == 1))
                    {
                        this.fpsSysMsg.Sheets[0].AddRows(0, 1);
                        this.fpsSysMsg_Sheet1.ActiveRowIndex = 0;
                        this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsSysMsg_Sheet1.ActiveRowIndex, 0, 1, this.fpsSysMsg_Sheet1.Columns.Count - 1);
                        this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                        this.fpsSysMsg.SetViewportTopRow(0, fpsSysMsg_Sheet1.ActiveRowIndex);
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 0].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 0].Value = clsBALCommon.gobjclsSystemMessages.Time;
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 1].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;

                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 1].Value = clsBALCommon.gobjclsSystemMessages.SysMessage;
                        if (this.chkMsgWordwrap.Checked)
                        {
                            // The message column gets the shared pCell again before the height is
                            // fitted. After single-row mode has replaced pCell, this is where the
                            // general sheet picks up the single-line cell type.
                            this.fpsSysMsg_Sheet1.Columns[1].CellType = pCell;
                            this.fpsSysMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                        else
                        {
                            this.fpsSysMsg_Sheet1.Columns[1].CellType = pCell;
                            this.fpsSysMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                    }
                    if (clsBALCommon.gobjclsVariable.UserAlgoSysMsgTab == true && ShowStructure.algo == true)
                    {
                        this.fpsSysMsg.Sheets[3].AddRows(0, 1);
                        this.fpsAlgoMsg_Sheet1.ActiveRowIndex = 0;
                        this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsAlgoMsg_Sheet1.ActiveRowIndex, 0, 1, this.fpsAlgoMsg_Sheet1.Columns.Count - 1);
                        this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                        this.fpsSysMsg.SetViewportTopRow(0, fpsAlgoMsg_Sheet1.ActiveRowIndex);
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 0].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 0].Value = clsBALCommon.gobjclsSystemMessages.Time;
                        fpsSysMsg.Sheets[3].Cells[_rowCnt, 1].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 1].Value = clsBALCommon.gobjclsSystemMessages.SysMessage;

                        if (this.chkMsgWordwrap.Checked)
                        {
                            this.fpsAlgoMsg_Sheet1.Columns[1].CellType = pCell;
                            // With word wrap on, algo rows in this branch get a fixed height of
                            // 28. Otherwise the height is fitted to the text.
                            this.fpsAlgoMsg_Sheet1.SetRowHeight(_rowCnt, 28);
                        }
                        else
                        {
                            this.fpsAlgoMsg_Sheet1.Columns[1].CellType = pCell;
                            this.fpsAlgoMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsAlgoMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                    }


                }
                else if (ShowStructure.status == "MARKED FOR DELIVERY")
                {
                    // Delivery rows go to the trade sheet even when UserTradeSysMsgTab is off.
                    // Only time, exchange and symbol are filled in.
                    fpsTrade_Sheet1.AddRows(0, 1);

                    this.fpsTrade_Sheet1.ActiveRowIndex = 0;
                    this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsTrade_Sheet1.ActiveRowIndex, 0, 1, this.fpsTrade_Sheet1.Columns.Count - 1);
                    this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                    this.fpsSysMsg.SetViewportTopRow(0, fpsTrade_Sheet1.ActiveRowIndex);

                    fpsTrade_Sheet1.Cells[_rowCnt, 0].Value = clsBALCommon.gobjclsSystemMessages.Time;
                    fpsTrade_Sheet1.Cells[_rowCnt, 3].Value = ShowStructure.exch;
                    fpsTrade_Sheet1.Cells[_rowCnt, 4].Value = ShowStructure.symbol + ShowStructure.securitydetails;

                    // This trim removes index _maxRowCount, not _maxRowCount - 1 as the TRADED
                    // path does. With 100 preset rows, an insert makes 101 and index 100, the
                    // oldest row, is removed.
                    if (this.fpsTrade_Sheet1.Rows.Count >= _maxRowCount && clsBALCommon.gobjclsVariable.UserSetSysMsgRowCnt == 0)
                    {
                        this.fpsTrade_Sheet1.Rows[_maxRowCount].Remove();
                    }

                    if (ShowStructure.algo == false ||
                        (ShowStructure.algo == true && clsBALCommon.gobjclsVariable.AlgoMessages == 1))
                    {
                        this.fpsSysMsg.Sheets[0].AddRows(0, 1);
                        this.fpsSysMsg_Sheet1.ActiveRowIndex = 0;
                        this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsSysMsg_Sheet1.ActiveRowIndex, 0, 1, this.fpsSysMsg_Sheet1.Columns.Count - 1);
                        this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                        this.fpsSysMsg.SetViewportTopRow(0, fpsSysMsg_Sheet1.ActiveRowIndex);
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 0].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 0].Value = clsBALCommon.gobjclsSystemMessages.Time;
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 1].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[0].Cells[_rowCnt, 1].Value = clsBALCommon.gobjclsSystemMessages.SysMessage;

                        if (this.chkMsgWordwrap.Checked)
                        {
                            this.fpsSysMsg_Sheet1.Columns[1].CellType = pCell;
                            this.fpsSysMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                        else
                        {
                            this.fpsSysMsg_Sheet1.Columns[1].CellType = pCell;
                            this.fpsSysMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                    }

                    // As in the first branch, delivery algo rows go to sheet 3 whatever
                    // UserAlgoSysMsgTab says.
                    if (ShowStructure.algo == true)
                    {
                        this.fpsSysMsg.Sheets[3].AddRows(0, 1);
                        this.fpsAlgoMsg_Sheet1.ActiveRowIndex = 0;
                        this.fpsSysMsg.ActiveSheet.Models.Selection.SetSelection(this.fpsAlgoMsg_Sheet1.ActiveRowIndex, 0, 1, this.fpsAlgoMsg_Sheet1.Columns.Count - 1);
                        this.fpsSysMsg.ShowCell(0, 0, 0, 0, FarPoint.Win.Spread.VerticalPosition.Top, FarPoint.Win.Spread.HorizontalPosition.Left);
                        this.fpsSysMsg.SetViewportTopRow(0, fpsAlgoMsg_Sheet1.ActiveRowIndex);
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 0].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 0].Value = clsBALCommon.gobjclsSystemMessages.Time;
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 1].ForeColor = clsBALCommon.gobjclsVariable.SysMsgForeColor;
                        this.fpsSysMsg.Sheets[3].Cells[_rowCnt, 1].Value = clsBALCommon.gobjclsSystemMessages.SysMessage;

                        if (this.chkMsgWordwrap.Checked)
                        {
                            this.fpsAlgoMsg_Sheet1.Columns[1].CellType = pCell;
                            this.fpsAlgoMsg_Sheet1.SetRowHeight(_rowCnt, 28);
                        }
                        else
                        {
                            this.fpsAlgoMsg_Sheet1.Columns[1].CellType = pCell;
                            this.fpsAlgoMsg_Sheet1.SetRowHeight(_rowCnt, Convert.ToInt32(this.fpsAlgoMsg_Sheet1.Rows[_rowCnt].GetPreferredHeight()));
                        }
                    }
                }
                // All three branches end here, and each leaves layout suspended until this call.
                // The first branch's early return for a null side resumes layout itself.
                fpsSysMsg.ResumeLayout(true);
            }
            catch (System.Exception ex)
            {
                fpsSysMsg.ResumeLayout(true);
                // Failures here are logged as WARN; the other message handlers log FATAL.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmSystemMessages", "gobjclsSystemMessages_ShowSysMsgs", ex, string.Empty, clsConstantsEnums.EnumCriticality.WARN, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.GridUpdate);
            }
        }

        // --> Shortkeys for calling 
        // SIMULTANEOUS ORDER ENTRY

        private void frmSystemMessages_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the grid. Shift+Z is ignored
            // for the two organisation codes listed.
            if (e.KeyCode == Keys.Z && e.Shift && clsVariables.gstrOrganisation != "LANNELIA" && clsVariables.gstrOrganisation != "FENSANOR")
            {
                clsMain.gobjFrmMdi.OpenSimultaneousOrderEntry();
            }
            else if (e.KeyCode == Keys.S && e.Shift)
            {
                clsMain.gobjFrmMdi.ShowAllSystemMessages();
                // The all-messages window is shown first and its query type set second. Every
                // shortcut uses the same pair of calls, with query types 0 to 3.
                clsMain.gobjFrmMdi.gobjfrmAllSystemMessages.PopulateQueryType(0);
            }

            // Ctrl+Q, Ctrl+D and Ctrl+C open query types 1, 2 and 3. Each works only when one of
            // its two exchange flags is set.
            if ((e.KeyCode == Keys.Q && e.Control) && (clsVariables.gblnBSE || clsVariables.gblnNSE))
            {
                clsMain.gobjFrmMdi.ShowAllSystemMessages();
                clsMain.gobjFrmMdi.gobjfrmAllSystemMessages.PopulateQueryType(1);
            }
            if ((e.KeyCode == Keys.D && e.Control) && (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv))
            {
                clsMain.gobjFrmMdi.ShowAllSystemMessages();
                clsMain.gobjFrmMdi.gobjfrmAllSystemMessages.PopulateQueryType(2);
            }

            if ((e.KeyCode == Keys.C && e.Control) && (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx))
            {
                clsMain.gobjFrmMdi.ShowAllSystemMessages();
                clsMain.gobjFrmMdi.gobjfrmAllSystemMessages.PopulateQueryType(3);
            }
        }

        private void frmSystemMessages_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Applies the stored bounds, themes the header menu and turns word wrap on. It then hides
        /// the word-wrap checkbox and its label, so the setting cannot be changed from this form.
        /// </summary>
        private void frmSystemMessages_Load(object sender, EventArgs e)
        {
            SetPosition();
            SetMenuSettings();
            // Checked starts out false, so setting it here raises CheckedChanged and applies the
            // wrapped layout once. SetPosition runs first so that the width calculation in that
            // handler uses the restored form width.
            chkMsgWordwrap.Checked = true;
            chkMsgWordwrap.Visible = false;
            lblWordWrap.Visible = false;
        }

        /// <summary>
        /// Rebuilds the message-column cell type for the general and algo sheets and sets a first
        /// width: 850 when unchecked, 550 when checked. It refits every row height, then sets the
        /// message column to the form width minus 186.
        /// </summary>
        private void chkMsgWordwrap_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMsgWordwrap.Checked == false)
            {
                // This local pCell hides the field of the same name. The shared pCell used by
                // ShowSysMsgs and disposed in FormClosed is left unchanged here.
                FarPoint.Win.Spread.CellType.TextCellType pCell = new FarPoint.Win.Spread.CellType.TextCellType();
                pCell.Multiline = true;
                pCell.WordWrap = true;
                pCell.MaxLength = 1020;
                this.fpsSysMsg_Sheet1.Columns.Get(1).CellType = pCell;
                this.fpsSysMsg_Sheet1.Columns[1].Width = 850;
                // Every row is refitted, the blank preset rows included, because the new column
                // width changes where text wraps.
                for (int i = 0; i <= this.fpsSysMsg_Sheet1.Rows.Count - 1; i++)
                {
                    this.fpsSysMsg_Sheet1.SetRowHeight(i, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[i].GetPreferredHeight()));
                }
                // Algo Orders
                this.fpsAlgoMsg_Sheet1.Columns.Get(1).CellType = pCell;
                this.fpsAlgoMsg_Sheet1.Columns[1].Width = 850;
                for (int i = 0; i <= this.fpsAlgoMsg_Sheet1.Rows.Count - 1; i++)
                {
                    this.fpsAlgoMsg_Sheet1.SetRowHeight(i, Convert.ToInt32(this.fpsAlgoMsg_Sheet1.Rows[i].GetPreferredHeight()));
                }
            }
            else
            {
                FarPoint.Win.Spread.CellType.TextCellType pCell = new FarPoint.Win.Spread.CellType.TextCellType();
                pCell.Multiline = true;
                pCell.WordWrap = true;
                pCell.MaxLength = 1020;
                this.fpsSysMsg_Sheet1.Columns.Get(1).CellType = pCell;
                this.fpsSysMsg_Sheet1.Columns[1].Width = 550;
                for (int i = 0; i <= this.fpsSysMsg_Sheet1.Rows.Count - 1; i++)
                {
                    this.fpsSysMsg_Sheet1.SetRowHeight(i, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[i].GetPreferredHeight()));
                }
                // The checked branch forces the horizontal scroll bar on. The unchecked branch
                // leaves the policy as it was.
                this.fpsSysMsg.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
                // Algo Orders
                this.fpsAlgoMsg_Sheet1.Columns.Get(1).CellType = pCell;
                this.fpsAlgoMsg_Sheet1.Columns[1].Width = 550;
                for (int i = 0; i <= this.fpsAlgoMsg_Sheet1.Rows.Count - 1; i++)
                {
                    this.fpsAlgoMsg_Sheet1.SetRowHeight(i, Convert.ToInt32(this.fpsAlgoMsg_Sheet1.Rows[i].GetPreferredHeight()));
                }

                this.fpsSysMsg.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            }
            // This overrides both widths chosen above. For a form 736 pixels wide, the message
            // column becomes 736 − 186 = 550.
            this.fpsSysMsg_Sheet1.Columns[1].Width = this.Width - 186;
            // The algo sheet gets the same width, so the message columns on both tabs line up.
            this.fpsAlgoMsg_Sheet1.Columns[1].Width = this.Width - 186;
        }

        private void frmSystemMessages_KeyUp(object sender, KeyEventArgs e)
        {
            // This checks no modifier. Releasing S alone opens query type 0, and Shift+S reaches
            // ShowAllSystemMessages twice: once on press in KeyDown and once on release here.
            if (e.KeyCode == Keys.S)
            {
                clsMain.gobjFrmMdi.ShowAllSystemMessages();
                clsMain.gobjFrmMdi.gobjfrmAllSystemMessages.PopulateQueryType(0);
            }
        }

        /// <summary>
        /// Value 1 switches to a single-row strip with fixed bounds and single-line cells.
        /// Shrinking RowCount to 1 keeps only row 0, the newest message.
        /// </summary>
        public void ApplySingleRowSettings()
        {
            try
            {
                // A value of 1 applies on every call, even when single-row mode is already on.
                // Each such call shrinks the sheets again and resets the bounds.
                if (clsBALCommon.gobjclsVariable.UserDispSingleRwSysMsg == 1)
                {
                    // From now on every trim check in the handlers compares row counts against 1
                    // instead of 100.
                    _maxRowCount = 1;
                    this.fpsSysMsg_Sheet1.RowCount = this._maxRowCount;
                    this.fpsOrder_Sheet1.RowCount = this._maxRowCount;
                    this.fpsTrade_Sheet1.RowCount = this._maxRowCount;
                    this.fpsAlgoMsg_Sheet1.RowCount = this._maxRowCount;

                    // These bounds replace the saved ones in the fields, so any later SetPosition
                    // call uses them too. Only the left edge keeps the form's current value.
                    _top = 470;
                    _left = this.Left;
                    _width = 1012;
                    _height = 93;

                    SetPosition();

                    // This replaces the shared cell type, so later column assignments that reuse
                    // `pCell` get the single-line version.
                    this.pCell = new FarPoint.Win.Spread.CellType.TextCellType();
                    this.pCell.Multiline = false;
                    this.pCell.WordWrap = true;
                    this.pCell.MaxLength = 1020;

                    this.fpsSysMsg_Sheet1.RowCount = this._maxRowCount;
                    this.fpsOrder_Sheet1.RowCount = this._maxRowCount;
                    this.fpsTrade_Sheet1.RowCount = this._maxRowCount;
                    this.fpsSysMsg_Sheet1.RowHeader.Visible = false;
                    this.fpsSysMsg_Sheet1.Columns.Get(0).CellType = pCell;
                    // Columns 0 and 1 of the general and algo sheets switch to the single-line
                    // type. The order and trade sheets keep their existing cell types.
                    this.fpsSysMsg_Sheet1.Columns.Get(1).CellType = pCell;

                    this.fpsAlgoMsg_Sheet1.RowHeader.Visible = false;
                    this.fpsAlgoMsg_Sheet1.Columns.Get(0).CellType = pCell;
                    this.fpsAlgoMsg_Sheet1.Columns.Get(1).CellType = pCell;
                }
                else
                {
                    // The switch back happens only from single-row mode. Restoring 100 rows adds
                    // blank rows at the bottom, and the current left and width are kept.
                    if (_maxRowCount == 1)
                    {
                        _maxRowCount = 100;
                        this.fpsSysMsg_Sheet1.RowCount = this._maxRowCount;
                        this.fpsOrder_Sheet1.RowCount = this._maxRowCount;
                        this.fpsTrade_Sheet1.RowCount = this._maxRowCount;
                        this.fpsAlgoMsg_Sheet1.RowCount = this._maxRowCount;

                        // The normal layout comes back with a fixed top of 321 and height of 250,
                        // not the bounds loaded at start-up. Left and width are taken from the
                        // form as it stands.
                        _height = 250;
                        _top = 321;
                        _left = this.Left;
                        _width = this.Width;
                        SetPosition();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a failure part-way can leave some sheets resized
                // and others not.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }

        private void lnkUnreadMessages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Asks the MDI parent to load the unread-messages window. Failures are logged and
                // not shown.
                clsMain.gobjFrmMdi.ShowUnreadMessages(frmMDI.EnumLoadUnload.Load);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }

        /// <summary>
        /// For example, a count of 3 shows "Unread Messages ( 3 ) ".
        /// </summary>
        public void UpdateLinkLabel(int count)
        {
            lnkUnreadMessages.Text = "Unread Messages ( " + count.ToString() + " ) ";
        }

        private void frmSystemMessages_Activated(object sender, EventArgs e)
        {
            // Records this form as the application's active form whenever it gains focus.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Saves the order sheet layout and the current bounds under the OrderMessages key, and
        /// disposes the shared cell type.
        /// </summary>
        private void frmSystemMessages_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Settings are loaded from the application XML path before the two saves and the
                // final SaveSettings.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.SaveFarPointColumnSettting(this.fpsOrder_Sheet1, "OrderMessages");
                // Disposal sits between the two saves. If it throws, the position is not saved,
                // and the catch shows the error and logs it.
                this.pCell.Dispose();
                // Bounds are read from the form itself. If single-row mode is on, its fixed bounds
                // are what gets saved and then restored at the next start.
                SettingsManager.SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "OrderMessages");
                SettingsManager.SaveSettings();
            }
            catch (Exception ex)
            {
                // Save errors are shown to the user as well as logged.
                MessageBox.Show(ex.Message);
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }

        /// <summary>
        /// Adjusts the general sheet's message column while the form is wider than that column,
        /// then refits every row height on each resize.
        /// </summary>
        private void frmSystemMessages_Resize(object sender, EventArgs e)
        {
            try
            {
                float sysWidth = this.fpsSysMsg_Sheet1.Columns[1].Width;
                float difference2;
                float wd = this.Width;

                if (_width != 0)
                {

                    // The column follows the form only while the form is wider than the column,
                    // and shrinking works the same way. For example, `_width` 836, new width 736
                    // and column 650 give 650 − 100 = 550. Once the form is no wider than the
                    // column, neither the column nor `_width` changes.
                    if (wd > sysWidth)
                    {

                        // When the form has grown past the message column's width, the column
                        // takes up the change. Example: `_width` 736, new width 836, column 550
                        // gives 550 − (736 − 836) = 650. `_width` is updated only in that case.
                        // While `_width` is still 0, during InitializeComponent before bounds are
                        // loaded, the column is left alone.
                        difference2 = (_width - wd);
                        this.fpsSysMsg_Sheet1.Columns[1].Width = sysWidth - difference2;

                        _width = this.Width;
                    }
                }

                // Only the general sheet is refitted here. Algo rows keep their heights until the
                // next word-wrap change or new algo message.
                for (int i = 0; i <= this.fpsSysMsg_Sheet1.Rows.Count - 1; i++)
                {
                    this.fpsSysMsg_Sheet1.SetRowHeight(i, Convert.ToInt32(this.fpsSysMsg_Sheet1.Rows[i].GetPreferredHeight()));
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }
        /// <summary>
        /// Each call rereads the three settings, so it can be run again after they change. Order
        /// and trade tab visibility depends only on the user settings.
        /// </summary>
        public void ApplySystemMessageSettings()
        {
            try
            {
                this.fpsOrder_Sheet1.Visible = clsBALCommon.gobjclsVariable.UserOrderSysMsgTab;
                this.fpsTrade_Sheet1.Visible = clsBALCommon.gobjclsVariable.UserTradeSysMsgTab;
                // The algo tab needs both the privilege and the user's own setting.
                this.fpsAlgoMsg_Sheet1.Visible = clsBALCommon.gobjclsLogin.gbAlgoPrivilege == true ? (clsBALCommon.gobjclsVariable.UserAlgoSysMsgTab == true ? true : false) : false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }

        private void mnuCustomizeSysMsgItem_Click(object sender, EventArgs e)
        {
            // Both flags are set before the preferences form is created or shown.
            clsVariables.CustomizeBlotter = false;
            clsVariables.CustomizeSystemMessages = true;
            try
            {
                // An existing preferences window is reused. A new one, owned by this form, is made
                // only when none exists or the old one has been disposed.
                if (clsMain.gobjFrmMdi.gobjfrmPreferences == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreferences = new frmPreferences();
                    // This form owns the preferences window, so the window stays in front of it
                    // and closes with it. Show is modeless, so this method returns while the
                    // window is still open.
                    clsMain.gobjFrmMdi.gobjfrmPreferences.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmPreferences.Show();
                }
                else if (clsMain.gobjFrmMdi.gobjfrmPreferences.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreferences = new frmPreferences();
                    clsMain.gobjFrmMdi.gobjfrmPreferences.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmPreferences.Show();
                }
                else
                    clsMain.gobjFrmMdi.gobjfrmPreferences.Show();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }

        public void OWSClientLogOff()
        {
            try
            {
                // Clears the stored SYSTEM_MESSAGES table before clearing the visible grids.
                string clear_sys_msg = "Delete from SYSTEM_MESSAGES";
                clsBALCommon.gobjclsSystemMessages.ExecuteQueryOnSystemMsg(clear_sys_msg);

                // All three counts are read before any removal. A sheet is cleared only when its
                // count is above 0, and a failure on one sheet skips the sheets after it.
                int gsysmsg_rows_count = fpsSysMsg_Sheet1.NonEmptyRowCount;
                int ord_rows_count = fpsOrder_Sheet1.NonEmptyRowCount;
                int tra_rows_count = fpsTrade_Sheet1.NonEmptyRowCount;

                if (gsysmsg_rows_count > 0)
                {
                    // Filled rows are removed from the top and the same number of blank rows is
                    // appended, so RowCount is unchanged. Example: 100 rows with 30 filled gives
                    // rows 0–29 removed and 30 added, still 100.
                    fpsSysMsg_Sheet1.Rows.Remove(0, gsysmsg_rows_count);

                    fpsSysMsg_Sheet1.Rows.Add(this.fpsSysMsg_Sheet1.RowCount, gsysmsg_rows_count);
                }

                if (ord_rows_count > 0)
                {
                    fpsOrder_Sheet1.Rows.Remove(0, ord_rows_count);
                    fpsOrder_Sheet1.Rows.Add(this.fpsOrder_Sheet1.RowCount, ord_rows_count);
                }

                if (tra_rows_count > 0)
                {
                    fpsTrade_Sheet1.Rows.Remove(0, tra_rows_count);
                    fpsTrade_Sheet1.Rows.Add(this.fpsTrade_Sheet1.RowCount, tra_rows_count);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }

        public void SetMenuSettings()
        {
            try
            {
                // The menu background uses the theme's spread header colour and each item uses its
                // alternate-row colour, so the menu follows the active theme set when this runs.
                this.mnuSysMsgHeader.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);
                // Every item is cast to ToolStripMenuItem. A separator or other item type would
                // throw, the exception would be logged, and the rest of the loop would be skipped.
                foreach (ToolStripMenuItem item in mnuSysMsgHeader.Items)
                {
                    item.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                    item.Font = new Font("Verdana", 8, FontStyle.Regular);
                    item.AutoSize = true;
                    // Negative vertical padding tightens each menu row.
                    item.Padding = new Padding(0, -2, 0, -2);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }

        private void fpsSysMsg_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // A right-click on a column header attaches the context menu. Once attached, it
                // stays for later right-clicks anywhere on the grid.
                if (e.Button == MouseButtons.Right && e.ColumnHeader == true)
                {
                    this.fpsSysMsg.ContextMenuStrip = this.mnuSysMsgHeader;
                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GUI, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the header context menu, which InitializeComponent creates inside
            // this container, so disposing it also frees the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Sheets.AddRange call here fixes the tab indexes that the rest of the form relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.TextCellType readOnlyCellType = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType timeCellType = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType messageCellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpsTrade_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpsOrder_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpsSysMsg_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpsSysMsg = new FarPoint.Win.Spread.FpSpread();
            this.fpsAlgoMsg_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.chkMsgWordwrap = new System.Windows.Forms.CheckBox();
            this.lblWordWrap = new System.Windows.Forms.Label();
            this.lnkUnreadMessages = new System.Windows.Forms.LinkLabel();
            this.mnuSysMsgHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCustomizeSysMsgItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fpsTrade_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsOrder_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSysMsg_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSysMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlgoMsg_Sheet1)).BeginInit();
            this.mnuSysMsgHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpsTrade_Sheet1
            // 
            this.fpsTrade_Sheet1.Reset();
            this.fpsTrade_Sheet1.SheetName = "Trade Messages";
            this.fpsTrade_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsTrade_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsTrade_Sheet1.Cells.Get(5, 5).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsTrade_Sheet1.Cells.Get(6, 4).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsTrade_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsTrade_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpsOrder_Sheet1
            // 
            this.fpsOrder_Sheet1.Reset();
            this.fpsOrder_Sheet1.SheetName = "Order Messages";
            this.fpsOrder_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsOrder_Sheet1.ActiveColumnIndex = 6;
            this.fpsOrder_Sheet1.ActiveRowIndex = 7;
            this.fpsOrder_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsOrder_Sheet1.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fpsOrder_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsOrder_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpsOrder_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsOrder_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpsSysMsg_Sheet1
            // 
            this.fpsSysMsg_Sheet1.Reset();
            this.fpsSysMsg_Sheet1.SheetName = "General Messages";
            this.fpsSysMsg_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSysMsg_Sheet1.ColumnCount = 2;
            this.fpsSysMsg_Sheet1.ActiveColumnIndex = 1;
            this.fpsSysMsg_Sheet1.ActiveRowIndex = 8;
            this.fpsSysMsg_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.RoyalBlue;
            this.fpsSysMsg_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpsSysMsg_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsSysMsg_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            readOnlyCellType.Multiline = true;
            readOnlyCellType.ReadOnly = true;
            this.fpsSysMsg_Sheet1.Cells.Get(12, 1).CellType = readOnlyCellType;
            this.fpsSysMsg_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsSysMsg_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Time";
            this.fpsSysMsg_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Message";
            this.fpsSysMsg_Sheet1.ColumnHeader.Columns.Default.MergePolicy = FarPoint.Win.Spread.Model.MergePolicy.None;
            this.fpsSysMsg_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsSysMsg_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsSysMsg_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpsSysMsg_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsSysMsg_Sheet1.ColumnHeader.Rows.Get(0).Height = 19F;
            this.fpsSysMsg_Sheet1.Columns.Default.MergePolicy = FarPoint.Win.Spread.Model.MergePolicy.None;
            timeCellType.Multiline = true;
            this.fpsSysMsg_Sheet1.Columns.Get(0).CellType = timeCellType;
            this.fpsSysMsg_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.Blue;
            this.fpsSysMsg_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsSysMsg_Sheet1.Columns.Get(0).Label = "Time";
            this.fpsSysMsg_Sheet1.Columns.Get(0).Width = 100F;
            messageCellType.Multiline = true;
            this.fpsSysMsg_Sheet1.Columns.Get(1).CellType = messageCellType;
            this.fpsSysMsg_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Blue;
            this.fpsSysMsg_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpsSysMsg_Sheet1.Columns.Get(1).Label = "Message";
            this.fpsSysMsg_Sheet1.Columns.Get(1).Width = 850F;
            this.fpsSysMsg_Sheet1.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.fpsSysMsg_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsSysMsg_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpsSysMsg_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsSysMsg_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsSysMsg_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsSysMsg_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpsSysMsg_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            // Rows 0 to 24 get a borderless, read-only, word-wrapping text cell
            for (int row = 0; row <= 24; row++)
            {
                FarPoint.Win.Spread.CellType.TextCellType rowCellType = new FarPoint.Win.Spread.CellType.TextCellType();
                this.fpsSysMsg_Sheet1.Rows.Get(row).Border = new FarPoint.Win.EmptyBorder();
                rowCellType.Multiline = true;
                rowCellType.ReadOnly = true;
                rowCellType.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                rowCellType.WordWrap = true;
                this.fpsSysMsg_Sheet1.Rows.Get(row).CellType = rowCellType;
                this.fpsSysMsg_Sheet1.Rows.Get(row).Resizable = false;
            }
            this.fpsSysMsg_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpsSysMsg_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpsSysMsg
            // 
            this.fpsSysMsg.AccessibleDescription = "fpsSysMsg, Trade Messages, Row 0, Column 0, ";
            this.fpsSysMsg.BackColor = System.Drawing.SystemColors.Control;
            this.fpsSysMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsSysMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpsSysMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsSysMsg.Location = new System.Drawing.Point(0, 0);
            this.fpsSysMsg.Name = "fpsSysMsg";
            this.fpsSysMsg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsSysMsg.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                this.fpsSysMsg_Sheet1,
                this.fpsOrder_Sheet1,
                this.fpsTrade_Sheet1,
                this.fpsAlgoMsg_Sheet1});
            this.fpsSysMsg.Size = new System.Drawing.Size(718, 139);
            this.fpsSysMsg.TabIndex = 0;
            this.fpsSysMsg.TabStrip.ActiveSheetTab.BackColor = System.Drawing.Color.FromArgb(76, 138, 196);
            this.fpsSysMsg.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsSysMsg.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Always;
            this.fpsSysMsg.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsSysMsg.TabStripInsertTab = false;
            this.fpsSysMsg.TabStripPlacement = FarPoint.Win.Spread.TabStripPlacement.Top;
            this.fpsSysMsg.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.AsNeeded;
            this.fpsSysMsg.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardHomeButton,BackwardPageButton,BackwardLineButton,ThumbTrack,ForwardLineButton,ForwardPageButton,ForwardEndButton");
            this.fpsSysMsg.VerticalScrollBar.Name = TraderWorkstation.Resources.rsPelvaTec.String3;
            this.fpsSysMsg.VerticalScrollBar.TabIndex = 1;
            this.fpsSysMsg.ActiveSheetIndex = 3;
            // 
            // fpsAlgoMsg_Sheet1
            // 
            this.fpsAlgoMsg_Sheet1.Reset();
            this.fpsAlgoMsg_Sheet1.SheetName = "Algo Messages";
            this.fpsAlgoMsg_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsAlgoMsg_Sheet1.ColumnCount = 2;
            this.fpsAlgoMsg_Sheet1.ActiveColumnIndex = 1;
            this.fpsAlgoMsg_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsAlgoMsg_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Time";
            this.fpsAlgoMsg_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Message";
            this.fpsAlgoMsg_Sheet1.Columns.Get(0).Label = "Time";
            this.fpsAlgoMsg_Sheet1.Columns.Get(0).Width = 100F;
            this.fpsAlgoMsg_Sheet1.Columns.Get(1).Label = "Message";
            this.fpsAlgoMsg_Sheet1.Columns.Get(1).Width = 850F;
            this.fpsAlgoMsg_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsAlgoMsg_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpsAlgoMsg_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // chkMsgWordwrap
            // 
            this.chkMsgWordwrap.AutoSize = true;
            this.chkMsgWordwrap.BackColor = System.Drawing.Color.Transparent;
            this.chkMsgWordwrap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMsgWordwrap.Font = new System.Drawing.Font("Verdana", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMsgWordwrap.Location = new System.Drawing.Point(462, 5);
            this.chkMsgWordwrap.Name = "chkMsgWordwrap";
            this.chkMsgWordwrap.Size = new System.Drawing.Size(12, 11);
            this.chkMsgWordwrap.TabIndex = 1;
            this.chkMsgWordwrap.UseVisualStyleBackColor = false;
            this.chkMsgWordwrap.CheckedChanged += new System.EventHandler(this.chkMsgWordwrap_CheckedChanged);
            // 
            // lblWordWrap
            // 
            this.lblWordWrap.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWordWrap.Location = new System.Drawing.Point(476, 3);
            this.lblWordWrap.Name = "lblWordWrap";
            this.lblWordWrap.Size = new System.Drawing.Size(58, 11);
            this.lblWordWrap.TabIndex = 17;
            this.lblWordWrap.Text = "Word Wrap";
            // 
            // lnkUnreadMessages
            // 
            this.lnkUnreadMessages.AutoSize = true;
            this.lnkUnreadMessages.BackColor = System.Drawing.Color.Transparent;
            this.lnkUnreadMessages.Font = new System.Drawing.Font("Verdana", 7F);
            this.lnkUnreadMessages.Location = new System.Drawing.Point(540, 1);
            this.lnkUnreadMessages.Name = "lnkUnreadMessages";
            this.lnkUnreadMessages.Size = new System.Drawing.Size(133, 12);
            this.lnkUnreadMessages.TabIndex = 18;
            this.lnkUnreadMessages.TabStop = true;
            this.lnkUnreadMessages.Text = "Unread Messages ( 0 )";
            this.lnkUnreadMessages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUnreadMessages_LinkClicked);
            // 
            // mnuSysMsgHeader
            // 
            this.mnuSysMsgHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuCustomizeSysMsgItem});
            this.mnuSysMsgHeader.Name = "mnuSysMsgHeader";
            this.mnuSysMsgHeader.Size = new System.Drawing.Size(230, 48);
            // 
            // mnuCustomizeSysMsgItem
            // 
            this.mnuCustomizeSysMsgItem.BackColor = System.Drawing.Color.FromArgb(224, 240, 253);
            this.mnuCustomizeSysMsgItem.Font = new System.Drawing.Font("Verdana", 7F);
            this.mnuCustomizeSysMsgItem.Name = "mnuCustomizeSysMsgItem";
            this.mnuCustomizeSysMsgItem.Size = new System.Drawing.Size(229, 22);
            this.mnuCustomizeSysMsgItem.Text = "Customize System Message";
            this.mnuCustomizeSysMsgItem.Click += new System.EventHandler(this.mnuCustomizeSysMsgItem_Click);
            // 
            // frmSystemMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 139);
            this.ControlBox = false;
            this.Controls.Add(this.lnkUnreadMessages);
            this.Controls.Add(this.lblWordWrap);
            this.Controls.Add(this.chkMsgWordwrap);
            this.Controls.Add(this.fpsSysMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSystemMessages";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "System Messages";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.frmSystemMessages_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSystemMessages_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSystemMessages_FormClosed);
            this.Load += new System.EventHandler(this.frmSystemMessages_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSystemMessages_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSystemMessages_KeyUp);
            this.Resize += new System.EventHandler(this.frmSystemMessages_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.fpsTrade_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsOrder_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSysMsg_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSysMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlgoMsg_Sheet1)).EndInit();
            this.mnuSysMsgHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
