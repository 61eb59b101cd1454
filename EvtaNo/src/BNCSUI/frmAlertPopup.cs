/*
 * Shows a grid of triggered market alerts, one row per alert, in a fixed-size tool window placed
 * at the bottom-right of the main MDI window. The constructors lay out the designer controls and
 * then replace the headers with 15 tagged columns; PopulateGrid and IsAlertAdded later find each
 * column through the tag string set there, so tags and lookups must stay in step. Callers are
 * expected to check IsAlertAdded before PopulateGrid to avoid repeating an alert, and may call
 * SetColWidth afterwards to fit the visible columns. Closing goes through the MDI window, whose
 * reference to this form is cleared in FormClosing.
 */
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;

using System.Text;
using System.Windows.Forms;
using System.Data;
using FarPoint.Win.Spread;
using System.Drawing;
namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Class Name     : frmAlertPopup
    /// Purpose        : Display Pending Alert
    /// </summary>
    public class frmAlertPopup : Form
    {
        /// <summary>
        /// Output targets for SetFormPosition in the Load handler; they hold the computed top and
        /// left coordinates before being copied onto the form.
        /// </summary>
        int _top, _left;
        /// <summary>
        /// Broadcast handler passed in by the second constructor; the parameterless constructor
        /// leaves it null, so nothing may rely on it being set.
        /// </summary>
        clsBcastHandlerLayer mobjBroadCastSocket;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnClose;
        internal FarPoint.Win.Spread.FpSpread fpsAlertPopup;
        internal FarPoint.Win.Spread.SheetView fpsAlertPopup_Sheet1;
        /// <summary>
        /// Adds one extra extended window style bit to the parameters the window is created with.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands the unmanaged-code permission before the base parameters are read, so a
                // caller lacking it gets a security exception here.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // The unary plus leaves the constant unchanged, so this is a plain bitwise OR that
                // keeps every existing extended style.
                cp.ExStyle = cp.ExStyle | + 0x02000000;
                return cp;
            }
        }
        #region Constructor
        /// <summary>
        /// InitializeComponent must run first, because InitializeResoruce writes into the grid and
        /// buttons it creates.
        /// </summary>
        public frmAlertPopup()
        {
            InitializeComponent();
            InitializeResoruce(); 
        }
        /// <summary>
        /// Same setup as the parameterless constructor, then keeps the given broadcast handler for
        /// the lifetime of the form.
        /// </summary>
        public frmAlertPopup(clsBcastHandlerLayer mobjBroadCastSocket)
        {
            InitializeComponent();
            InitializeResoruce();
            this.mobjBroadCastSocket = mobjBroadCastSocket;
        }
        #endregion
        #region Methods
        //*******************************************************************
        // Method           : frmAlertPopup_Load
        // Input parameters : ByVal sender As System.Object, ByVal e As System.EventArgs
        // Returns          : N.A
        // Purpose          : funcation for Alert Popup form load.
        //********************************************************************
        private void frmAlertPopup_Load(object sender, EventArgs e)
        {
            // Computes a bottom-right position from this form's size and the MDI window's size,
            // and writes it into _top and _left; they are applied on the next two lines.
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.BottomRight, out _top, out _left);
            this.Left = _left;
            this.Top = _top;
        }
        /// <summary>
        /// Method          : InitializeResource
        /// Purpose         : function used to Initialize Resource
        /// </summary>
        private void InitializeResoruce()
        {
            // Applies the common popup-window settings, then builds the grid columns; any
            // exception is logged and swallowed so the form can still be constructed.
            try
            {
                // The settings call takes the form by ref, so a local variable is needed because
                // this cannot be passed by reference.
                Form objform = this; 
                clsUICommon.GetFormSettings(ref objform, clsConstantsEnums.EnumFormWindowType.PopupWindow);
                InitDefaultColumns();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UILayerLog, ex);
            }
        }

        /// <summary>
        /// Method          : InitDefaultColumns
        /// Purpose         : funcation to Initialize Default Column
        /// </summary>
        private void InitDefaultColumns()
        {
            // Each of the 15 columns gets the same tag on its header cell and on the column
            // itself, plus a caption; only the instrument, security and remarks captions come from
            // the culture-aware resource manager, the rest are fixed English text.
            try
            {
                // Window title comes from the resource strings, replacing the designer's default
                // caption.
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlertPopup_Text");
                // The tag string is what PopulateGrid and IsAlertAdded search for, so changing a
                // tag here without changing those lookups sends data to the wrong column or none.
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 0).Tag = clsConstantsEnums.AlertHeaderTags.Instrument.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_INSTRUMENT_TYPE_COL", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[0].Tag = clsConstantsEnums.AlertHeaderTags.Instrument.ToString();


                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 1).Tag = clsConstantsEnums.AlertHeaderTags.Security.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_SECURITY_NAME_COL", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[1].Tag = clsConstantsEnums.AlertHeaderTags.Security.ToString();

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 2).Tag = clsConstantsEnums.AlertHeaderTags.ExpiryDate.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Expiry Date";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[2].Tag = clsConstantsEnums.AlertHeaderTags.ExpiryDate.ToString();

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 3).Tag = clsConstantsEnums.AlertHeaderTags.StrikePrice.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Strike Price";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[3].Tag = clsConstantsEnums.AlertHeaderTags.StrikePrice.ToString();

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 4).Tag = clsConstantsEnums.AlertHeaderTags.OptionType.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Option Type";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[4].Tag = clsConstantsEnums.AlertHeaderTags.OptionType.ToString();

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 5).Tag = clsConstantsEnums.AlertHeaderTags.MarketType.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Market Type";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[5].Tag = clsConstantsEnums.AlertHeaderTags.MarketType.ToString();

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 6).Tag = clsConstantsEnums.AlertHeaderTags.ExchangeName.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Exchange";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[6].Tag = clsConstantsEnums.AlertHeaderTags.ExchangeName.ToString();

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 7).Tag = clsConstantsEnums.AlertHeaderTags.ReferencePrice.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Reference Price/Quantity";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[7].Tag = clsConstantsEnums.AlertHeaderTags.ReferencePrice.ToString();

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 8).Tag = clsConstantsEnums.AlertHeaderTags.ReferenceOccurred.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Reference Price/Quantity Reached";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[8].Tag = clsConstantsEnums.AlertHeaderTags.ReferenceOccurred.ToString();

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 9).Tag = clsConstantsEnums.AlertHeaderTags.Increment.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "Incremental Price/Quantity";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[9].Tag = clsConstantsEnums.AlertHeaderTags.Increment.ToString();

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 10).Tag = clsConstantsEnums.AlertHeaderTags.Decrement.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = "Decremental Price/Quantity";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[10].Tag = clsConstantsEnums.AlertHeaderTags.Decrement.ToString();
                // Only the decrement column gets a fixed width in the visible set; the other
                // visible columns keep their default width until SetColWidth runs.
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[10].Width = 200;


                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 11).Tag = clsConstantsEnums.AlertHeaderTags.Remark.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_REMARKS_COL", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[11].Tag = clsConstantsEnums.AlertHeaderTags.Remark.ToString();
                // A very wide remarks column so long remark text is not cut off; the grid scrolls
                // horizontally as needed.
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[11].Width = 2000;

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 12).Tag = clsConstantsEnums.AlertHeaderTags.AlertType.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "Alert Type";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[12].Tag = clsConstantsEnums.AlertHeaderTags.AlertType.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[12].Width = 200;
                // The last three columns (alert type, exchange security ID and alert ID) are
                // hidden; the ID column still carries the value IsAlertAdded compares against.
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[12].Visible = false;

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 13).Tag = clsConstantsEnums.AlertHeaderTags.ExchangeSecID.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "Exchange Sec ID";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[13].Tag = clsConstantsEnums.AlertHeaderTags.ExchangeSecID.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[13].Width = 100;
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[13].Visible = false;

                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 14).Tag = clsConstantsEnums.AlertHeaderTags.ID.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 14).Value = "ID";
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[14].Tag = clsConstantsEnums.AlertHeaderTags.ID.ToString();
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[14].Width = 200;
                fpsAlertPopup_Sheet1.ColumnHeader.Columns[14].Visible = false;

                // Fixes the sheet at 15 columns and starts with 10 empty rows; PopulateGrid adds
                // rows one at a time once these are filled.
                fpsAlertPopup_Sheet1.ColumnCount = 15;
                fpsAlertPopup_Sheet1.RowCount = 10;
                btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlertPopup_btnClose_Text");
                btnClearAll.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlertPopup_btnClearAll_Text");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UILayerLog, ex);
            }
        }

        /// <summary>
        /// Method          : SetColWidth()
        /// Purpose         : funcation to Set Column Width
        /// </summary>
        public void SetColWidth()
        {
            // Fits columns 0 through 11 to the preferred width of their current content; the
            // hidden columns 12 to 14 are left untouched. Called after rows are filled, it sizes
            // to the data shown.
            try
            {
                // The preferred width is converted to an integer before being set as the column
                // width.
                fpsAlertPopup_Sheet1.SetColumnWidth(0, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(0)));
                fpsAlertPopup_Sheet1.SetColumnWidth(1, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(1)));
                fpsAlertPopup_Sheet1.SetColumnWidth(2, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(2)));
                fpsAlertPopup_Sheet1.SetColumnWidth(3, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(3)));
                fpsAlertPopup_Sheet1.SetColumnWidth(4, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(4)));
                fpsAlertPopup_Sheet1.SetColumnWidth(5, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(5)));
                fpsAlertPopup_Sheet1.SetColumnWidth(6, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(6)));
                fpsAlertPopup_Sheet1.SetColumnWidth(7, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(7)));
                fpsAlertPopup_Sheet1.SetColumnWidth(8, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(8)));
                fpsAlertPopup_Sheet1.SetColumnWidth(9, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(9)));
                fpsAlertPopup_Sheet1.SetColumnWidth(10, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(10)));
                fpsAlertPopup_Sheet1.SetColumnWidth(11, Convert.ToInt32(fpsAlertPopup_Sheet1.GetPreferredColumnWidth(11)));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UILayerLog, ex);
            }
        }


        /// <summary>
        /// Method          : IsAlertAdded
        /// Purpose         : funcation to Check Alert Added
        /// Input Parameters: pstrAlertID
        /// Return value    : boolean value
        /// </summary>
        public bool IsAlertAdded(string pstrAlertID)
        {
            // Scans only the first NonEmptyRowCount rows and compares the ID column's text with
            // the given ID, returning on the first match.
            try
            {
                for (int intindex = 0; intindex < fpsAlertPopup.ActiveSheet.NonEmptyRowCount; intindex++)
                {
                    int iColumnId = 0;
                    // The column index is looked up by the ID tag on every iteration, which keeps
                    // the check correct even if columns were reordered.
                    iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.ID.ToString()));
                    // The cell value is turned into a string before comparing, so a numeric ID
                    // matches its text form; a row with an empty ID cell throws here and ends in
                    // the catch below.
                    if (fpsAlertPopup.ActiveSheet.Cells[intindex, iColumnId].Value.ToString() == pstrAlertID)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UILayerLog, ex);
                // Any failure during the scan is logged and reported as not found, so the caller
                // may add the alert again.
                return false;
            }
        }


        /// <summary>
        /// Method          : PopulateGrid
        /// Purpose         : Populate Data on the grids
        /// Input Parameters: pobjClsUserAlert as UserAlert
        ///                   pstrRemarks
        /// </summary>
        public void PopulateGrid(clsUserAlert pobjClsUserAlert, string pstrRemarks, string pstrUpdateValue)
        {
            // Writes one alert into the next free row, filling each field by finding its column
            // through the tag set in InitDefaultColumns.
            try
            {


                // New row index equals the count of non-empty rows, so alerts are appended in
                // arrival order after the last filled row.
                int iRowID = fpsAlertPopup.ActiveSheet.NonEmptyRowCount;
                int iColumnId = 0;
                // Grows the sheet only when the target index is past the last row; for example
                // with 10 rows, all filled, iRowID is 10, so one row is inserted at index 10.
                if (iRowID >= fpsAlertPopup.ActiveSheet.Rows.Count)
                {
                    fpsAlertPopup.ActiveSheet.AddRows(iRowID, 1);
                }
                // Looks up security details by security ID; the symbol read from the first row is
                // kept only in a local variable and never written to the grid.
                DataRow[] dtbl = clsBALCommon.gobjclsUserAlert.GetSecurityDetails(pobjClsUserAlert.ExchangeName, pobjClsUserAlert.SecurityName, pobjClsUserAlert.InstrumentType.ToString(), clsConstantsEnums.EnumGet.BySecurityID);
                if (dtbl != null && dtbl.Length > 0)
                {
                    string strSymbol = dtbl[0]["SYMBOL"].ToString();
                }

                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.Security.ToString()));
                // The security name written here is replaced on the following lines, because the
                // same column is looked up again and overwritten.
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.SecurityName;
                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.Security.ToString()));
                // Second lookup by security name, using the instrument name as the instrument
                // argument.
                DataRow[] drows = clsBALCommon.gobjclsUserAlert.GetSecurityDetails(pobjClsUserAlert.ExchangeName, pobjClsUserAlert.SecurityName, pobjClsUserAlert.InstrumentName.ToString(), clsConstantsEnums.EnumGet.BySecurityName);
                if (drows != null && drows.Length > 0)
                {
                    // Shows the first matching row's SYMBOL in the security column; with no match
                    // the cell is set to an empty string instead.
                    fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = drows[0]["SYMBOL"].ToString();
                }
                else
                {
                    fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = String.Empty;
                }
                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.ExchangeName.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.ExchangeName;

                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.Instrument.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.InstrumentName;

                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.ID.ToString()));
                // Stores the alert ID in the hidden ID column, which is what IsAlertAdded later
                // compares against.
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.ID;

                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.ExpiryDate.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.ExpiryDate;

                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.StrikePrice.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.StrikePrice;

                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.OptionType.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.OptionType;

                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.MarketType.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.MarketType;

                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.ReferencePrice.ToString()));
                // Reference, increment and decrement values are stored as strings, so the grid
                // shows them as text.
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.ReferencePrice.ToString();
                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.Increment.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.Increment.ToString();
                // Increment turns blue only when the reference price is below the last traded
                // price; for example reference 100 and LTP 105 gives a blue increment cell.
                if (pobjClsUserAlert.ReferencePrice < pobjClsUserAlert.LTP)
                {
                    fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].ForeColor = Color.Blue;
                }
                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.Decrement.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pobjClsUserAlert.Decrement.ToString();
                // Decrement turns red only when the reference price is above the last traded
                // price; when the two are equal neither cell is coloured.
                if (pobjClsUserAlert.ReferencePrice > pobjClsUserAlert.LTP)
                {
                    fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].ForeColor = Color.Red;
                }

                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.Remark.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = pstrRemarks;
                // Picks the live value that matches the alert type for the reached column; any
                // alert type not handled by the switch leaves the cell empty.
                string strPopUpValue = string.Empty;
                switch (pobjClsUserAlert.AlertType)
                {
                    case clsConstantsEnums.AlertType.LastTradedPrice:
                        {
                            strPopUpValue = pobjClsUserAlert.LTP.ToString();
                            break;
                        }
                    case clsConstantsEnums.AlertType.PreviousClosingPrice:
                        {
                            strPopUpValue = pobjClsUserAlert.PTP.ToString();
                            break;
                        }
                    case clsConstantsEnums.AlertType.LastTradedQuantity:
                        {
                            strPopUpValue = pobjClsUserAlert.LTQ.ToString();
                            break;
                        }
                    case clsConstantsEnums.AlertType.TotalTradedQuantity:
                        {
                            strPopUpValue = pobjClsUserAlert.TTQ.ToString();
                            break;
                        }
                    case clsConstantsEnums.AlertType.PreviousClosingQuantity:
                        {
                            strPopUpValue = pobjClsUserAlert.PTQ.ToString();
                            break;
                        }
                }
                iColumnId = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlertPopup.Sheets[0], clsConstantsEnums.AlertHeaderTags.ReferenceOccurred.ToString()));
                fpsAlertPopup.Sheets[0].Cells[iRowID, iColumnId].Value = strPopUpValue;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UILayerLog, ex);
            }

        }

        #endregion
        #region Events

        /// <summary>
        /// Method           : btnClearAll_Click
        /// Input parameters : ByVal sender As System.Object, ByVal e As System.EventArgs
        /// Returns          : N.A
        /// Purpose          : funcation to clear All Click
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            try
            {
                int DialogResult;
                // With no filled rows there is nothing to clear, so no confirmation is shown; the
                // button itself is created hidden, so this only runs once it is made visible.
                if (fpsAlertPopup.ActiveSheet.NonEmptyRowCount == 0)
                {
                    return;
                }
                // Asks the user to confirm through the shared message box helper; only a return
                // value of 1 clears the grid.
                DialogResult = clsBALCommon.gobjclsFunction.MessageBoxShowReturn(clsBALCommon.gobjclsFunction.GetResourceString("E200316"), MessageBoxIcon.Question);
                if (DialogResult == 1)
                {
                    // Resets the text of every cell across all rows and columns; the rows
                    // themselves stay in the sheet, so the row count is unchanged.
                    fpsAlertPopup.ActiveSheet.Cells[0, 0, fpsAlertPopup.ActiveSheet.Rows.Count - 1, fpsAlertPopup.ActiveSheet.Columns.Count - 1].ResetText();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UILayerLog, ex);
            }
        }
        //*******************************************************************
        // Method           : btnClose_Click
        // Input parameters : ByVal sender As System.Object, ByVal e As System.EventArgs
        // Returns          : N.A
        // Purpose          : request for close button.
        //********************************************************************
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing is delegated to the MDI window's unload routine rather than closing this
                // form directly. The Escape key reaches this handler too, since this button is the
                // form's cancel button.
                clsMain.gobjFrmMdi.ShowPopupAlert(frmMDI.EnumLoadUnload.Unload);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UILayerLog, ex);
            }
        }

        //*******************************************************************
        // Method           : frmAlertPopup_FormClosing
        // Input parameters : ByVal sender As System.Object, ByVal e As System.Windows.Forms.FormClosingEventArgs
        // Returns          : N.A
        // Purpose          : funcation for Alert Popup form close.
        //********************************************************************
        private void frmAlertPopup_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Clears the MDI window's reference to this instance so it no longer points at a
                // form that is closing; failures are logged at low criticality and the close
                // continues.
                clsMain.gobjFrmMdi.gobjfrmAlertPopup = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayerLog, "CLosing " + this.Name, "", ex, "", clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Client);
            }
        }
        /// <summary>
        /// Method          : frmAlertPopup_FormClosed
        /// Purpose         : funcation for Alert Popup form close.
        /// Input Parameters: ByVal sender As System.Object, ByVal e As System.Windows.Forms.FormClosedEventArgs
        /// Return value    : N.A
        /// </summary>
        private void frmAlertPopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Calls SetForegroundWindow with this form's own handle after it has closed; any
                // exception is logged at low criticality.
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayerLog, "CLosed " + this.Name, "", ex, "", clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// Method          : frmAlertPopup_Activated
        /// Purpose         : functation for Activated
        /// Input Parameters: ByVal sender As System.Object, ByVal e As System.EventArgs
        /// Return value    : N.A
        /// </summary>
        private void frmAlertPopup_Activated(object sender, EventArgs e)
        {
            // Registers this form as the application's active form each time it gains focus.
            clsBALCommon.gobjclsVariable.ActiveForm =this ;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then lets
        /// the base form release the rest.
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
        /// Designer layout. The column captions set here are overwritten by InitDefaultColumns,
        /// which runs right after this in both constructors. The close button is also the cancel
        /// button, so Escape triggers the close handler, and the form uses a fixed tool-window
        /// border with no maximize or minimize box.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.fpsAlertPopup = new FarPoint.Win.Spread.FpSpread();
            this.fpsAlertPopup_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlertPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlertPopup_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClearAll
            // 
            this.btnClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearAll.Location = new System.Drawing.Point(502, 184);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(75, 23);
            this.btnClearAll.TabIndex = 1;
            this.btnClearAll.Text = "&Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Visible = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(583, 184);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fpsAlertPopup
            // 
            this.fpsAlertPopup.AccessibleDescription = "fpsAlertPopup, Sheet1, Row 0, Column 0, ";
            this.fpsAlertPopup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsAlertPopup.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.fpsAlertPopup.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsAlertPopup.Location = new System.Drawing.Point(3, 1);
            this.fpsAlertPopup.Name = "fpsAlertPopup";
            this.fpsAlertPopup.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.fpsAlertPopup.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsAlertPopup_Sheet1});
            this.fpsAlertPopup.Size = new System.Drawing.Size(656, 180);
            this.fpsAlertPopup.TabIndex = 0;
            this.fpsAlertPopup.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpsAlertPopup_Sheet1
            // 
            this.fpsAlertPopup_Sheet1.Reset();
            this.fpsAlertPopup_Sheet1.SheetName = "Sheet1";
            this.fpsAlertPopup_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Security ID";
            this.fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Exchange";
            this.fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Reference";
            this.fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Increment";
            this.fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Decrement";
            this.fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Remark";
            this.fpsAlertPopup_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "J";
            this.fpsAlertPopup_Sheet1.DataAutoHeadings = false;
            this.fpsAlertPopup_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsAlertPopup_Sheet1.Rows.Default.Height = 18F;
            this.fpsAlertPopup_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmAlertPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(660, 208);
            this.Controls.Add(this.fpsAlertPopup);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnClearAll);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlertPopup";
            this.Text = "Alert Popup";
            this.Load += new System.EventHandler(this.frmAlertPopup_Load);
            this.Activated += new System.EventHandler(this.frmAlertPopup_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAlertPopup_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlertPopup_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlertPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlertPopup_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
