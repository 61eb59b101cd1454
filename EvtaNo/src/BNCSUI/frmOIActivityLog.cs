/*
 * Shows the audit trail of one order instruction in a fixed-size grid window. The constructor
 * builds the designer controls, styles the grid and applies saved column settings. Display_Audit
 * then queries AUDIT_TRAIL for one internal id, binds the rows, replaces numeric order-type codes
 * with text from OITypes, and shows the series column when any row's transcode matches a set
 * value. Escape closes the window and clears the MDI parent's reference to it, and activation
 * records it as the shared active form; errors in each step are logged instead of thrown.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using RKLib.ExportData;
using Control = System.Windows.Forms.Control;

namespace EvtaNo.BNCSUI
{
    public partial class frmOIActivityLog : Form
    {
        #region Class Variable Declaration

        /// <summary>
        /// Result of the latest Display_Audit query, plus the DateTime copy column added to it; its
        /// DefaultView is the grid's data source.
        /// </summary>
        private DataTable dtOIAuditData;
        
        #region Spread Variable Declaration

        /// <summary>
        /// Database field names from the audit query, used to find data columns and sheet columns
        /// by name.
        /// </summary>
        const string Status = "OIB_STATUS";
        const string OINumber = "OIB_INT_ORDINSTRUCT_ID";
        const string OrderType = "OIB_ORDER_TYPE";
        const string DealingInstruction = "OIB_DEALING_INSTRUCTION";
        const string OMSId = "OIB_CLORD_ID";
        const string DealerId = "OIB_DEALER_ID";
        const string ClientID = "OIB_CLIENT_ID";
        const string OrderQuantity = "OIB_QUANTITY";
        const string LimitPrice = "OIB_PRICE";
        const string transactionTime = "OIB_INT_TRANSACTTIME";
        const string triggerprice = "OIB_TRIGGER_PRICE";
        const string serialNo = "OIB_SL_NO";
        const string salesTraderId = "OIB_SALESTRADER_ID";
        const string DsalesTraderId = "OIB_DSALESTRADER_ID";
        const string currency = "OIB_CURRENCY";
        const string transcode = "OIB_TRANSCODE";

        #endregion

        #endregion

        #region Constructor region 
        /// <summary>
        /// SQL text of the latest Display_Audit call; it is rebuilt on every call.
        /// </summary>
        private string query = string.Empty;
        public frmOIActivityLog()
        {
            // A failure here is logged and swallowed, so the form can still be created with the
            // grid only partly styled.
            try
            {

                // Designer controls must exist before InitialiseResources styles fpWatchData and
                // its sheet.
                InitializeComponent();
                InitialiseResources();
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Executeserviceerror, string.Empty, this.Name + "frmOIActivityLog()", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.BRAVERELRoutineNotNecessarilyError, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.OrderBook);
            
            }
        }
        #endregion

        #region Form events

        /// <summary>
        /// Centres the form when it loads, after the constructor has already applied its settings.
        /// </summary>
        private void frmOIActivityLog_Load(object sender, EventArgs e)
        {            
            SetFormPosition();
        }

        #endregion

        #region Private Methods

        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition.Center);
        }

        /// <summary>
        /// Adds an extended style to every window handle this form creates.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission securityPermission = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                // Asks for unmanaged-code permission first; under code access security, Demand
                // throws if a caller lacks it.
                securityPermission.Demand();
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED flag, which double-buffers painting of
                // the form and its child controls.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #endregion

        #region InitialiseResources

        /// <summary>
        /// Runs in this order: form settings, the settings XML at the configured application path,
        /// grid styling, then the "OI_DETAILS" column layout. Display_Audit reapplies that same
        /// layout key after binding data.
        /// </summary>
        private void InitialiseResources()
        {
            Form objFrm = this;
            clsUICommon.GetFormSettings(ref objFrm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.Child);
            SettingsManager.LoadSettings(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
            GetFarSpreadSettings(ref fpWatchData, ref fpWatchData_Sheet1);
            SettingsManager.LoadFarPointColumnSettting(fpWatchData_Sheet1,"OI_DETAILS");
        }

        #endregion

        #region Display OI Audit
        /// <summary>
        /// Fills the header boxes and grid for one order instruction; each call replaces the
        /// earlier result.
        /// </summary>
        public void Display_Audit(double internalRefId, string omsId,string ClientId)
        {
            string orderType = string.Empty;
          
            bool IsPromoSeriesExist = false;

            try
            {
                // The window title carries the OMS id, while the text boxes show the client id and
                // internal reference.
                this.Text = "OI Audit Trail for OMSId : " + omsId;

                txtClientId.Text = ClientId;
                txtOrderNo.Text = internalRefId.ToString();

                // The id is added to the SQL as the text of the double, so 12345 becomes "... =
                // 12345". The query returns rows ordered by transaction time, then serial number.
                StringBuilder strSql = new StringBuilder();
                strSql.Append("select OIB_STATUS,OIB_SERIES_ID,OIB_CLORD_ID,OIB_DEALER_ID,OIB_CURRENCY,OIB_QUANTITY,OIB_PRICE,OIB_ORDER_TYPE,");
                strSql.Append("OIB_DEALING_INSTRUCTION,OIB_INT_TRANSACTTIME,OIB_SL_NO,OIB_TRIGGER_PRICE,OIB_SALESTRADER_ID,OIB_DSALESTRADER_ID,OIB_TRANSCODE");
                strSql.Append(" from AUDIT_TRAIL where OIB_INT_ORDINSTRUCT_ID = ");
                strSql.Append(internalRefId.ToString() + " order by OIB_INT_TRANSACTTIME,OIB_SL_NO asc");
                query = strSql.ToString();

                this.dtOIAuditData = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query);
                // A DateTime copy of the transaction time gives the view a typed column to sort
                // on. The DataTable converts each copied value to that type when it is assigned.
                dtOIAuditData.Columns.Add("transaction_time", System.Type.GetType("System.DateTime"));

                for (int j = 0; j < dtOIAuditData.Rows.Count; j++)
                {
                    dtOIAuditData.Rows[j]["transaction_time"] = dtOIAuditData.Rows[j][transactionTime];
                }
                // The view sorts by serial number first and time second, which can differ from the
                // query order. For example, serial 2 at 10:05 and serial 1 at 10:06 come back with
                // serial 2 first, but the grid shows serial 1 first.
                dtOIAuditData.DefaultView.Sort = "OIB_SL_NO,transaction_time asc";
                fpWatchData_Sheet1.DataSource = dtOIAuditData.DefaultView;

                // Reapplied after binding so the saved layout covers the columns bound from the
                // view.
                SettingsManager.LoadFarPointColumnSettting(fpWatchData_Sheet1, "OI_DETAILS");

                if (fpWatchData_Sheet1.Rows.Count > 0)
                {
                    // Works on the bound sheet cells, so the text it replaces changes only what is
                    // displayed.
                    for (int rowIndex = 0; rowIndex < fpWatchData_Sheet1.Rows.Count; rowIndex++)
                    {
                        if (fpWatchData_Sheet1.Cells[rowIndex, fpWatchData_Sheet1.Columns[OrderType].Index].Text != null)
                        {
                            orderType = fpWatchData_Sheet1.Cells[rowIndex, fpWatchData_Sheet1.Columns[OrderType].Index].Text;
                        }

                        // The cell text is parsed as an int and used as a key into OITypes. For
                        // example, "3" displays OITypes[3] if that key exists; a code with no
                        // entry leaves the cell blank.
                        if (RaldeVia.MiraVex.clsConstantsEnums.OITypes.ContainsKey(int.Parse(orderType)))
                        {
                            fpWatchData_Sheet1.Cells[rowIndex, fpWatchData_Sheet1.Columns[OrderType].Index].Text = RaldeVia.MiraVex.clsConstantsEnums.OITypes[int.Parse(orderType)];
                        }
                        else
                        {
                            fpWatchData_Sheet1.Cells[rowIndex, fpWatchData_Sheet1.Columns[OrderType].Index].Text = string.Empty;
                        }

                        // Only non-empty transcode cells are compared. One matching row anywhere
                        // in the result is enough to set the flag.
                        if (fpWatchData_Sheet1.Cells[rowIndex, fpWatchData_Sheet1.Columns[transcode].Index].Text != null && fpWatchData_Sheet1.Cells[rowIndex, fpWatchData_Sheet1.Columns[transcode].Index].Text != string.Empty)
                        {
                            if (fpWatchData_Sheet1.Cells[rowIndex, fpWatchData_Sheet1.Columns[transcode].Index].Text == "-1318")
                            {
                                IsPromoSeriesExist = true;
                            }
                        }
                    }
                }

                // The flag starts false on every call, so the series column is made visible only
                // for results that contain a matching row.
                if (IsPromoSeriesExist)
                {
                    fpWatchData_Sheet1.Columns["OIB_SERIES_ID"].Visible = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Executeserviceerror, string.Empty, this.Name + "Display_Audit", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELRoutineNotNecessarilyError, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OrderBook);
            }
        }

        #endregion
        #region Get Far spread Settings

        /// <summary>
        /// Gives the grid a navy look with white text, single whole-row selection, a horizontal
        /// scroll bar that is always shown, and movable rows and columns.
        /// </summary>
        private void GetFarSpreadSettings(ref FarPoint.Win.Spread.FpSpread pobjGrid, ref FarPoint.Win.Spread.SheetView pobjGrid_Sheet)
        {
            try
            {
                Color clrColor = Color.FromArgb(0, 0, 128);
                FarPoint.Win.Spread.CellType.GradientHeaderRenderer grdRenderer = new FarPoint.Win.Spread.CellType.GradientHeaderRenderer(Color.Green, Color.LightGreen, Color.YellowGreen, Color.LightGreen, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                FarPoint.Win.Spread.CellType.GradientHeaderRenderer verticalColumnHeadderRenderer = new FarPoint.Win.Spread.CellType.GradientHeaderRenderer(Color.Green, Color.Green, Color.Green, Color.Green, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

                FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer columnHeaderRenderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(Color.FromArgb(0, 0, 128), Color.FromArgb(0, 0, 128), Color.FromArgb(0, 0, 128), Color.FromArgb(0, 0, 128), Color.FromArgb(0, 0, 128), Color.FromArgb(0, 0, 128));
                FarPoint.Win.Spread.EnhancedInterfaceRenderer renderer2007 = new FarPoint.Win.Spread.EnhancedInterfaceRenderer();
                renderer2007.GrayAreaColor = Color.FromArgb(0, 0, 128);
                renderer2007.ScrollBoxBackgroundColor = Color.FromArgb(0, 0, 128);
                renderer2007.SheetTabLowerActiveColor = Color.FromArgb(0, 0, 128);
                renderer2007.SheetTabLowerNormalColor = Color.FromArgb(0, 0, 128);
                renderer2007.SheetTabUpperActiveColor = Color.FromArgb(0, 0, 128);
                renderer2007.SheetTabUpperNormalColor = Color.FromArgb(0, 0, 128);
                renderer2007.TabStripBackgroundColor = Color.FromArgb(0, 0, 128);

                grdRenderer.WordWrap = false;
                verticalColumnHeadderRenderer.WordWrap = false;
                columnHeaderRenderer.WordWrap = false;

                // The active sheet is set first because the header lines below reach the sheet
                // through pobjGrid.ActiveSheet.
                pobjGrid.ActiveSheet = pobjGrid_Sheet;
                pobjGrid_Sheet.RowHeaderColumnCount = 0;
                pobjGrid_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
                pobjGrid_Sheet.SelectionBackColor = Color.Yellow;
                pobjGrid_Sheet.SelectionForeColor = Color.DarkMagenta;
                pobjGrid_Sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                pobjGrid_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                pobjGrid.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
                pobjGrid_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                // These are shared application values, so any other code that reads the spread
                // font settings sees this change.
                clsBALCommon.gobjclsVariable.SpreadFontName = "Verdana";
                clsBALCommon.gobjclsVariable.SpreadHeaderFontSize = 8;
                pobjGrid.Font = new Font("Verdana", 10, FontStyle.Regular);
                // Both alternating row styles use the same navy back colour and white text, so the
                // rows look uniform instead of striped.
                pobjGrid_Sheet.AlternatingRows[0].BackColor = Color.FromArgb(0, 0, 128);
                pobjGrid_Sheet.AlternatingRows[1].BackColor = Color.FromArgb(0, 0, 128);
                pobjGrid_Sheet.AlternatingRows[1].BackColor = Color.FromArgb(0, 0, 128);
                fpWatchData_Sheet1.AlternatingRows[0].ForeColor = Color.White;
                fpWatchData_Sheet1.AlternatingRows[1].ForeColor = Color.White;
                pobjGrid.AllowRowMove = true;
                pobjGrid.AllowColumnMove = true;
                pobjGrid_Sheet.ColumnHeader.DefaultStyle.Renderer = columnHeaderRenderer;
                pobjGrid.TabStripInsertTab = false;
                pobjGrid.ActiveSheet.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                pobjGrid.ActiveSheet.ColumnHeader.Rows[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                pobjGrid.ActiveSheet.ColumnHeader.Rows[0].Font = new Font("Verdana", 8, FontStyle.Bold);
                pobjGrid.ActiveSheet.ColumnHeader.Rows[0].ForeColor = Color.FromArgb(255, 255, 255);

                // Header cells get a one-pixel navy line border in the same colour as clrColor.
                FarPoint.Win.LineBorder lineBorder = new FarPoint.Win.LineBorder(clrColor, 1, true, false, true, false);
                pobjGrid.ActiveSheet.ColumnHeader.DefaultStyle.Border = lineBorder;
                pobjGrid.InterfaceRenderer = renderer2007;
                // Data cells have no grid lines, while header cells keep lowered white separators.
                pobjGrid_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, Color.LightBlue);
                pobjGrid_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, Color.LightBlue);
                pobjGrid_Sheet.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, Color.White);
                pobjGrid_Sheet.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, Color.White);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Executeserviceerror, string.Empty, this.Name + "GetFarSpreadSettings()", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELRoutineNotNecessarilyError, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OrderBook);
            }
        }
        #endregion

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even when a child control
        /// has focus.
        /// </summary>
        private void frmOIActivityLog_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                    // The MDI parent's reference is cleared after Close, so it no longer points at
                    // the closed form.
                    clsMain.gobjFrmMdi.gobjfrmOIActivityLog = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Executeserviceerror, string.Empty, this.Name + "frmOIActivityLog_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELRoutineNotNecessarilyError, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OrderBook);
            }
        }

        private void frmOIActivityLog_Activated(object sender, EventArgs e)
        {
            // Stores this form as the shared active form each time it gains focus.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
    }
}
