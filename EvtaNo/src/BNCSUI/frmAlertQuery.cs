/*
 * Shows the user's price or quantity alerts in a spread sheet and lets the user refresh, modify or
 * delete them through the MDI parent form. At construction the sheet is laid out as fourteen
 * tagged columns, three of them hidden, and later methods pass a tag string to
 * SettingsManager.GetSelectedColumnIndex to find a column instead of using fixed positions. Rows
 * arrive in two ways: cboAlertType_SelectedIndexChanged and PopulateAlerts bind a DataTable read
 * from ALERT_PORTFOLIO and filtered on the alert flag by the chosen type, while PopulateGrid,
 * ModifiedRow and RemoveRow add, replace or drop single rows keyed on the hidden ID column. The
 * buttons read that ID from the active row through GetRowID and pass it to the MDI form, and most
 * methods catch and log any exception rather than let it escape.
 */
#region FORM Name        : frmAlertQuery

#region Imports:

using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using System.Data;

#endregion

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmAlertQuery
    {
        #region Constructors

        /// <summary>
        /// Builds the controls first and only then applies settings and resource text, because
        /// InitializeResource writes to the spread and buttons that InitializeComponent creates;
        /// swapping the two calls would hit null fields.
        /// </summary>
        public frmAlertQuery()
        {
            InitializeComponent();
            InitializeResource();
        }

        #endregion

        #region Overridden Functions

        /// -----------------------------------------------------------------------------
        /// <summary>Overridden CreateParams Function</summary>
        /// -----------------------------------------------------------------------------
        protected override CreateParams CreateParams
        {
            // Adds the composited extended style to the window parameters the base form would use,
            // so the window and its child controls are painted together off screen, which cuts
            // flicker when the spread is refilled.
            get
            {
                // Code-access security demand for unmanaged-code permission; if any caller on the
                // stack lacks it, a SecurityException is thrown here and the window parameters are
                // never returned.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();

                CreateParams objCp = base.CreateParams;
                // OR keeps every extended style the base class already set and only adds this bit.
                objCp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return objCp;
            }
        }

        #endregion

        #region User Defined Functions

        /// -----------------------------------------------------------------------------
        /// <summary>Applies form settings and resource strings</summary>
        /// -----------------------------------------------------------------------------
        private void InitializeResource()
        {
            // Any failure while applying settings is logged and swallowed, so the form still
            // opens, possibly with default captions.
            try
            {
                // The form is copied into a local because GetFormSettings takes a ref parameter
                // and 'this' cannot be passed by reference inside a class.
                Form objForm = this;
                clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.Query);

                // Runs before the four button captions below, so these GetResourceString values
                // replace the captions InitDefaultColumns also sets from the resource manager.
                InitDefaultColumns();
                btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlertQuery_btnRefresh_Text");
                btnModify.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlertQuery_btnModify_Text");
                btnDelete.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlertQuery_btnDelete_Text");
                btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlertQuery_btnClose_Text");
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Sets up the default columns of the alerts spread</summary>
        /// -----------------------------------------------------------------------------
        private void InitDefaultColumns()
        {
            // Lays out the empty sheet: each column gets a header caption and the same tag string
            // on both its header cell and its column, which is what the tag-based lookups
            // elsewhere in this form search for.
            try
            {
                // Starts with ten blank rows; PopulateGrid writes into these before it has to add
                // any more.
                fpsAlerts_Sheet1.Rows.Count = 10;

                // Window title and the localized headers below are read for the current culture
                // from the shared resource manager; the other headers are fixed English text.
                this.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 0).Tag = clsConstantsEnums.AlertHeaderTags.INSTRUMENT_TYPE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_INSTRUMENT_TYPE_COL", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                // The enum's integer value is used as the column index, so for this and the next
                // six columns the enum member must equal the position passed to Get(0, n),
                // otherwise the tag lands on a different column than the header cell.
                fpsAlerts_Sheet1.ColumnHeader.Columns[(int)clsConstantsEnums.AlertHeaderTags.INSTRUMENT_TYPE].Tag = clsConstantsEnums.AlertHeaderTags.INSTRUMENT_TYPE.ToString();

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 1).Tag = clsConstantsEnums.AlertHeaderTags.SYMBOL_TYPE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_SECURITY_NAME_COL", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                fpsAlerts_Sheet1.ColumnHeader.Columns[(int)clsConstantsEnums.AlertHeaderTags.SYMBOL_TYPE].Tag = clsConstantsEnums.AlertHeaderTags.SYMBOL_TYPE.ToString();

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 2).Tag = clsConstantsEnums.AlertHeaderTags.EXPIRY_DATE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Expiry Date";
                fpsAlerts_Sheet1.ColumnHeader.Columns[(int)clsConstantsEnums.AlertHeaderTags.EXPIRY_DATE].Tag = clsConstantsEnums.AlertHeaderTags.EXPIRY_DATE.ToString();

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 3).Tag = clsConstantsEnums.AlertHeaderTags.STRIKE_PRICE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Strike Price";
                fpsAlerts_Sheet1.ColumnHeader.Columns[(int)clsConstantsEnums.AlertHeaderTags.STRIKE_PRICE].Tag = clsConstantsEnums.AlertHeaderTags.STRIKE_PRICE.ToString();

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 4).Tag = clsConstantsEnums.AlertHeaderTags.OPTION_TYPE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Option Type";
                fpsAlerts_Sheet1.ColumnHeader.Columns[(int)clsConstantsEnums.AlertHeaderTags.OPTION_TYPE].Tag = clsConstantsEnums.AlertHeaderTags.OPTION_TYPE.ToString();

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 5).Tag = clsConstantsEnums.AlertHeaderTags.MARKET_TYPE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Market Type";
                fpsAlerts_Sheet1.ColumnHeader.Columns[(int)clsConstantsEnums.AlertHeaderTags.MARKET_TYPE].Tag = clsConstantsEnums.AlertHeaderTags.MARKET_TYPE.ToString();

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 6).Tag = clsConstantsEnums.AlertHeaderTags.EXCHANGE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Exchange";
                fpsAlerts_Sheet1.ColumnHeader.Columns[(int)clsConstantsEnums.AlertHeaderTags.EXCHANGE].Tag = clsConstantsEnums.AlertHeaderTags.EXCHANGE.ToString();

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 7).Tag = clsConstantsEnums.AlertHeaderTags.REFERENCE_PRICE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Ref Price/Quantity";
                fpsAlerts_Sheet1.ColumnHeader.Columns[(int)clsConstantsEnums.AlertHeaderTags.REFERENCE_PRICE].Tag = clsConstantsEnums.AlertHeaderTags.REFERENCE_PRICE.ToString();

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 8).Tag = clsConstantsEnums.AlertHeaderTags.INCREMENT.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Inc Price/Quantity";
                // From here on columns are addressed by literal index rather than by enum value.
                fpsAlerts_Sheet1.ColumnHeader.Columns[8].Tag = clsConstantsEnums.AlertHeaderTags.INCREMENT.ToString();

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 9).Tag = clsConstantsEnums.AlertHeaderTags.DECREMENT.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "Dec Price/Quantity";
                fpsAlerts_Sheet1.ColumnHeader.Columns[9].Tag = clsConstantsEnums.AlertHeaderTags.DECREMENT.ToString();
                // This width and the ones set for columns 10 to 13 are replaced by the loop
                // further down, which gives every column 100.
                fpsAlerts_Sheet1.ColumnHeader.Columns[9].Width = 42.0f;

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 10).Tag = clsConstantsEnums.AlertHeaderTags.REMARKS.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 10).Value = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_REMARKS_COL", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                fpsAlerts_Sheet1.ColumnHeader.Columns[10].Tag = clsConstantsEnums.AlertHeaderTags.REMARKS.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Columns[10].Width = 100.0f;

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 11).Tag = clsConstantsEnums.AlertHeaderTags.ALERT_TYPE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 11).Value = "Alert Type";
                fpsAlerts_Sheet1.ColumnHeader.Columns[11].Tag = clsConstantsEnums.AlertHeaderTags.ALERT_TYPE.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Columns[11].Width = 100.0f;
                // Alert type, exchange security ID and the alert ID are kept in hidden columns 11
                // to 13: they hold data the form reads back, such as the ID GetRowID returns,
                // without showing it.
                fpsAlerts_Sheet1.ColumnHeader.Columns[11].Visible = false;

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 12).Tag = clsConstantsEnums.AlertHeaderTags.SEM_EXCH_SECURITY_ID.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 12).Value = "Exch Sec ID";
                fpsAlerts_Sheet1.ColumnHeader.Columns[12].Tag = clsConstantsEnums.AlertHeaderTags.SEM_EXCH_SECURITY_ID.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Columns[12].Width = 100.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[12].Visible = false;

                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 13).Tag = clsConstantsEnums.AlertHeaderTags.ID.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 13).Value = "ID";
                fpsAlerts_Sheet1.ColumnHeader.Columns[13].Tag = clsConstantsEnums.AlertHeaderTags.ID.ToString();
                fpsAlerts_Sheet1.ColumnHeader.Columns[13].Width = 200.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[13].Visible = false;

                // Fixes the sheet at exactly fourteen columns, indexes 0 to 13, matching the
                // fourteen headers tagged above.
                fpsAlerts_Sheet1.ColumnCount = 14;
                // Uniform starting width for all fourteen columns; SetColWidth later sets
                // individual widths for the visible ones.
                for (int i = 0; i < fpsAlerts_Sheet1.ColumnCount; i++)
                {
                    fpsAlerts_Sheet1.ColumnHeader.Columns[i].Width = 100.0f;
                }

                // Button captions from the resource manager with the current culture;
                // InitializeResource overwrites them right after this method returns.
                btnRefresh.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_btnRefresh_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnModify.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_btnModify_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnDelete.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_btnDelete_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                btnClose.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlertQuery_btnClose_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            }
            catch (Exception objException)
            {
                // A failure part way through leaves the headers configured up to the failing step
                // and is only logged.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Writes an alert into a row of the spread</summary>
        /// <param name="pobjClsUserAlert"></param>
        /// <param name="pIntRowID"></param>
        /// -----------------------------------------------------------------------------
        private void UpdateRowData(clsUserAlert pobjClsUserAlert, int pIntRowID)
        {
            // Writes one alert into row pIntRowID, which must already exist; ModifiedRow and
            // PopulateGrid make sure of that before calling. Every column is found by its tag, so
            // the row fills correctly even if columns have been reordered.
            try
            {
                int intColID = 0;
                // The whole strike price column gets the Cdx double cell type before any
                // row-specific types are set.
                fpsAlerts.Sheets[0].Columns[clsConstantsEnums.AlertHeaderTags.STRIKE_PRICE.ToString()].CellType = clsBALCommon.doubleCellTypeForCdx;
                // Only instruments named FUTCUR or OPTCUR get the Cdx double cell type for the
                // reference, increment and decrement cells of this row; every other instrument
                // gets the plain double cell type. Example: an alert with InstrumentName "OPTCUR"
                // takes the first branch, "FUTIDX" the second.
                if ((pobjClsUserAlert.InstrumentName == "FUTCUR") | (pobjClsUserAlert.InstrumentName == "OPTCUR"))
                {
                    fpsAlerts.Sheets[0].Cells[pIntRowID, Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.REFERENCE_PRICE.ToString()))].CellType = clsBALCommon.doubleCellTypeForCdx;
                    fpsAlerts.Sheets[0].Cells[pIntRowID, Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.INCREMENT.ToString()))].CellType = clsBALCommon.doubleCellTypeForCdx;
                    fpsAlerts.Sheets[0].Cells[pIntRowID, Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.DECREMENT.ToString()))].CellType = clsBALCommon.doubleCellTypeForCdx;
                }
                else
                {
                    fpsAlerts.Sheets[0].Cells[pIntRowID, Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.REFERENCE_PRICE.ToString()))].CellType = clsBALCommon.doubleCellType;
                    fpsAlerts.Sheets[0].Cells[pIntRowID, Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.INCREMENT.ToString()))].CellType = clsBALCommon.doubleCellType;
                    fpsAlerts.Sheets[0].Cells[pIntRowID, Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.DECREMENT.ToString()))].CellType = clsBALCommon.doubleCellType;
                }

                // Calls the shared user-alert object with this alert's exchange, security name and
                // instrument type using the PORTFOLIO selector; nothing it returns is used in this
                // method.
                clsBALCommon.gobjclsUserAlert.GetSecurityDetails(pobjClsUserAlert.ExchangeName, pobjClsUserAlert.SecurityName, pobjClsUserAlert.InstrumentType.ToString(), clsConstantsEnums.EnumGet.PORTFOLIO);

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.SYMBOL_TYPE.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Value = pobjClsUserAlert.SecurityName;

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.EXCHANGE.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Value = pobjClsUserAlert.ExchangeName;

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.INSTRUMENT_TYPE.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Value = pobjClsUserAlert.InstrumentName;

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.ID.ToString()));
                // The ID goes into the hidden ID column as text; ModifiedRow, RemoveRow and
                // GetRowID later compare or read this cell to find the alert.
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Text = pobjClsUserAlert.ID.ToString();

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.ALERT_TYPE.ToString()));
                // This alert-type cell is written again further down with the index alert flag,
                // and that later write is the value left in the cell.
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Text = pobjClsUserAlert.AlertSpecification.ToString();

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.EXPIRY_DATE.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Value = pobjClsUserAlert.ExpiryDate;

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.STRIKE_PRICE.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Text = pobjClsUserAlert.StrikePrice.ToString();

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.OPTION_TYPE.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Text = pobjClsUserAlert.OptionType.ToString();

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.MARKET_TYPE.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Value = pobjClsUserAlert.MarketType;

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.REFERENCE_PRICE.ToString()));
                // Reference, increment and decrement values are stored as their string forms in
                // cells whose type was chosen above by instrument name.
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Value = pobjClsUserAlert.ReferencePrice.ToString();

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.INCREMENT.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Value = pobjClsUserAlert.Increment.ToString();

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.DECREMENT.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Value = pobjClsUserAlert.Decrement.ToString();

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.REMARKS.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Text = pobjClsUserAlert.Remarks;

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.ALERT_TYPE.ToString()));
                // Replaces the AlertSpecification text written earlier in the same hidden column
                // with the numeric alert flag, the same flag PopulateGrid uses to decide between
                // price and quantity.
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Text = pobjClsUserAlert.GetIndexAlertFlag.ToString();

                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.SEM_EXCH_SECURITY_ID.ToString()));
                fpsAlerts.Sheets[0].Cells[pIntRowID, intColID].Text = pobjClsUserAlert.SecurityID.ToString();
            }
            catch (Exception objException)
            {
                // An exception part way through leaves the row partly filled and is only logged.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Fills the alert type combo box</summary>
        /// -----------------------------------------------------------------------------
        private void PopulateAlertType()
        {
            // Item order matters: index 0 is Price and index 1 is Quantity, and the handlers and
            // PopulateGrid test SelectedIndex == 0 to mean price.
            cboAlertType.Items.Clear();
            cboAlertType.Items.Add("Price");
            cboAlertType.Items.Add("Quantity");
            // Moving the selection from no item to index 0 raises SelectedIndexChanged, so this
            // line also runs the first price-alert query and binds its result.
            cboAlertType.SelectedIndex = 0;
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Clears the spread contents</summary>
        /// -----------------------------------------------------------------------------
        public void ClearGrid()
        {
            // Blanks the text of every cell but keeps the rows and columns, so the sheet's size
            // stays the same; the error label is cleared too.
            try
            {
                // Guards the range call, since with zero rows the last row index would be -1.
                if (fpsAlerts.ActiveSheet.Rows.Count > 0)
                {
                    fpsAlerts.ActiveSheet.Cells[0, 0, fpsAlerts.ActiveSheet.Rows.Count - 1, fpsAlerts.ActiveSheet.Columns.Count - 1].ResetText();
                }
                lblErrorMsg.Text = string.Empty;
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Updates the row of a modified alert or adds a new one</summary>
        /// <param name="pobjClsUserAlert"></param>
        /// -----------------------------------------------------------------------------
        public void ModifiedRow(clsUserAlert pobjClsUserAlert)
        {
            // Finds the row whose hidden ID cell equals the alert's ID, blanks it and refills it;
            // if no row matches, a new row is inserted after the last non-empty row and filled.
            // Example: three filled rows and no match give intRowID = 3, one row is inserted at
            // index 3 and UpdateRowData writes there.
            try
            {
                int intRowID = -1;
                int intColID = 0;
                // Only rows before NonEmptyRowCount are searched, so trailing blank rows are never
                // compared.
                for (int i = 0; i <= fpsAlerts.ActiveSheet.NonEmptyRowCount - 1; i++)
                {
                    intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.ID.ToString()));
                    // A row whose ID cell holds no value makes Value.ToString() throw; the catch
                    // below logs it and the alert is neither replaced nor added.
                    if (fpsAlerts.Sheets[0].Cells[i, intColID].Value.ToString() == pobjClsUserAlert.ID)
                    {
                        // Blanks the whole matching row before refilling, so no value from the old
                        // alert survives in a column the new write skips.
                        fpsAlerts.ActiveSheet.Cells[i, 0, i, fpsAlerts.ActiveSheet.Columns.Count - 1].ResetText();
                        intRowID = i;
                        // Stops at the first match, so with duplicate IDs only the earliest row is
                        // replaced.
                        break;
                    }
                }
                // -1 means the search found nothing, the case where a new row is appended.
                if (intRowID == -1)
                {
                    intRowID = fpsAlerts.ActiveSheet.NonEmptyRowCount;
                    fpsAlerts.ActiveSheet.AddRows(intRowID, 1);
                }
                UpdateRowData(pobjClsUserAlert, intRowID);
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Removes the row of an alert</summary>
        /// <param name="pstrID"></param>
        /// -----------------------------------------------------------------------------
        public void RemoveRow(string pstrID)
        {
            // Deletes the first row whose hidden ID cell matches pstrID and stops; with no match
            // the sheet is unchanged. As in ModifiedRow, an empty ID cell reached before the match
            // throws and is only logged.
            try
            {
                int intColID = 0;
                for (int i = 0; i <= fpsAlerts.ActiveSheet.NonEmptyRowCount - 1; i++)
                {
                    intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.ID.ToString()));
                    if (fpsAlerts.Sheets[0].Cells[i, intColID].Value.ToString() == pstrID)
                    {
                        // Rows below move up one index after the removal, and the return right
                        // after means the loop never continues over the shifted rows.
                        fpsAlerts.ActiveSheet.Rows.Remove(i, 1);
                        return;
                    }
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Adds an alert of the selected type to the spread</summary>
        /// <param name="pobjClsUserAlert"></param>
        /// -----------------------------------------------------------------------------
        public void PopulateGrid(clsUserAlert pobjClsUserAlert)
        {
            // Adds one alert only if it belongs to the type chosen in the combo box: Price (index
            // 0) keeps flags 0 to 4 and Quantity keeps flags 5 and up, the same split as the two
            // SQL filters. Example: a flag of 3 with Price selected is added; a flag of 6 is
            // skipped.
            try
            {
                if (cboAlertType.SelectedIndex == 0)
                {
                    if (pobjClsUserAlert.GetIndexAlertFlag >= 5)
                    {
                        return;
                    }
                }
                else if (pobjClsUserAlert.GetIndexAlertFlag <= 4)
                {
                    return;
                }

                // The new alert goes right after the last non-empty row; a row is added only when
                // every existing row is already in use. Example: the ten initial rows all filled
                // gives intRowID = 10, which equals Rows.Count, so row 10 is added first.
                int intRowID = fpsAlerts.ActiveSheet.NonEmptyRowCount;
                if (intRowID >= fpsAlerts.ActiveSheet.Rows.Count)
                {
                    fpsAlerts.ActiveSheet.AddRows(intRowID, 1);
                }
                UpdateRowData(pobjClsUserAlert, intRowID);
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Sets the column widths and selects the first row</summary>
        /// -----------------------------------------------------------------------------
        public void SetColWidth()
        {
            // Gives the eleven visible columns fixed widths, looking each up by tag string, then
            // selects and scrolls to the first row. It also clears the error label, so it is
            // called after a successful load and not after the "No Current Records" case, which
            // returns before reaching it.
            try
            {
                lblErrorMsg.Text = string.Empty;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.INSTRUMENT_TYPE.ToString()].Width = 79.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.SYMBOL_TYPE.ToString()].Width = 58.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.EXPIRY_DATE.ToString()].Width = 79.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.STRIKE_PRICE.ToString()].Width = 79.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.OPTION_TYPE.ToString()].Width = 81.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.MARKET_TYPE.ToString()].Width = 83.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.EXCHANGE.ToString()].Width = 65.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.REFERENCE_PRICE.ToString()].Width = 64.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.INCREMENT.ToString()].Width = 61.0f;
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.DECREMENT.ToString()].Width = 65.0f;
                // Remarks is made much wider than the rest, so it fills the space to the right and
                // the sheet scrolls horizontally.
                fpsAlerts_Sheet1.ColumnHeader.Columns[clsConstantsEnums.AlertHeaderTags.REMARKS.ToString()].Width = 700.0f;

                //' set selection on the first row in spread, if any
                if (fpsAlerts_Sheet1.NonEmptyColumnCount > 0 & fpsAlerts_Sheet1.ActiveRowIndex != -1)
                {
                    // Makes row 0 active, gives the spread focus, selects that row and centers it
                    // vertically, so a following Modify or Delete acts on row 0 unless the user
                    // picks another.
                    fpsAlerts_Sheet1.ActiveRowIndex = 0;
                    fpsAlerts.Focus();
                    fpsAlerts.ActiveSheet.Models.Selection.SetSelection(fpsAlerts_Sheet1.ActiveRowIndex, 0, 1, fpsAlerts_Sheet1.Columns.Count - 1);
                    fpsAlerts.ShowRow(0, 0, FarPoint.Win.Spread.VerticalPosition.Center);
                }

            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Returns the alert ID of the active row</summary>
        /// -----------------------------------------------------------------------------
        public string GetRowID()
        {
            // Returns the hidden ID of the active row, or an empty string when there is no active
            // row, the ID cell is empty or any exception occurs. The Modify and Delete handlers
            // treat the empty string as "no row selected".
            try
            {
                Row objRow = null;
                objRow = fpsAlerts_Sheet1.ActiveRow;
                if (objRow == null)
                {
                    return string.Empty;
                }

                int intColID = 0;
                // The ID column is found by tag, so this still works when the column is hidden or
                // moved.
                intColID = Convert.ToInt32(SettingsManager.GetSelectedColumnIndex(fpsAlerts.Sheets[0], clsConstantsEnums.AlertHeaderTags.ID.ToString()));

                if (fpsAlerts_Sheet1.Cells[objRow.Index, intColID].Value == null)
                {
                    return string.Empty;
                }
                else
                    return Convert.ToString(fpsAlerts_Sheet1.Cells[objRow.Index, intColID].Value);
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
                return string.Empty;
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Selects an alert type</summary>
        /// <param name="index"></param>
        /// -----------------------------------------------------------------------------
        public void SetIndexAlertType(int index)
        {
            // Setting a different index raises SelectedIndexChanged, which reloads the sheet for
            // that alert type; an index outside 0 to 1 throws here and is not caught.
            cboAlertType.SelectedIndex = index;
            lblErrorMsg.Text = string.Empty;
        }
        #endregion

        #region Events

        /// -----------------------------------------------------------------------------
        /// <summary>Handles Load Event</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -----------------------------------------------------------------------------
        private void frmAlertQuery_Load(object sender, EventArgs e)
        {
            // Positions the form, fills the combo box, which also runs the first price query
            // through the selection change, and then asks the MDI form to refresh alerts.
            try
            {
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Default);
                PopulateAlertType();
                clsMain.gobjFrmMdi.RefreshAlert();
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Handles Click Event</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -----------------------------------------------------------------------------
        private void btnModify_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Clears any old message; when the sheet has no filled rows the click does
                // nothing.
                lblErrorMsg.Text = string.Empty;
                if (fpsAlerts_Sheet1.NonEmptyRowCount == 0)
                    return;

                // An empty ID means no active row or no ID in it, so the user is told to select a
                // row and nothing is sent on.
                string strID = GetRowID();
                if (strID == string.Empty)
                {
                    lblErrorMsg.Text = "ALERT_SELECTROW_MODIFY";
                    return;
                }

                // The MDI form does the actual modification using the alert ID from the hidden
                // column.
                clsMain.gobjFrmMdi.ModifyAlert(strID);
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Handles Click Event</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -----------------------------------------------------------------------------
        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Asks the MDI form to unload the modify-alert window; the designer also makes
                // this the form's cancel button, so Escape runs this handler too.
                clsMain.gobjFrmMdi.ShowModifyAlert(frmMDI.EnumLoadUnload.Unload);
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Handles Click Event</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -----------------------------------------------------------------------------
        private void btnRefresh_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Clears the message and leaves reloading to the MDI form's RefreshAlert.
                lblErrorMsg.Text = string.Empty;
                clsMain.gobjFrmMdi.RefreshAlert();
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Handles btnDelete Event</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -----------------------------------------------------------------------------
        private void btnDelete_Click(System.Object sender, System.EventArgs e)
        {
            // Deletes the alert in the active row after a confirmation box; with no filled rows it
            // does nothing, and with no ID it shows a resource message and stops.
            try
            {
                lblErrorMsg.Text = string.Empty;

                if (fpsAlerts_Sheet1.NonEmptyRowCount == 0)
                {
                    return;
                }
                string strID = GetRowID();
                if (strID == string.Empty)
                {
                    lblErrorMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("E200318");
                    return;
                }

                // The result is compared with DialogResult values cast to int; OK deletes and any
                // other result, Cancel included, leaves everything as it was.
                switch (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to delete the alert?", MessageBoxIcon.Question))
                {
                    case (int)System.Windows.Forms.DialogResult.OK:
                        // Order after confirming: the MDI form deletes by ID, this form is
                        // refreshed through the Refresh handler, and then the set-alert window is
                        // unloaded.
                        clsMain.gobjFrmMdi.DeleteAlert(strID);
                        btnRefresh_Click(sender, e);
                        clsMain.gobjFrmMdi.ShowSetAlert(frmMDI.EnumLoadUnload.Unload);
                        break;
                    case (int)System.Windows.Forms.DialogResult.Cancel:
                        break;
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }

        }

        /// <summary>
        /// Public entry point so other code can trigger a delete with the same checks and
        /// confirmation as the Delete button.
        /// </summary>
        public void DeleteClick(Object sender, EventArgs e)
        {
            btnDelete_Click(sender, e);
        }

        /// -----------------------------------------------------------------------------
        /// <summary>Handles FormClosing Event</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -----------------------------------------------------------------------------
        private void frmAlertQuery_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            // Unregisters the form from the MDI parent while it closes; the inner catch logs a
            // failure as an exit-type error entry, and the outer catch covers an exception thrown
            // by that logging itself.
            try
            {
                try
                {
                    // Brings this window to the foreground before the MDI form releases it.
                    clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                    clsMain.gobjFrmMdi.ReleaseMyForm(this);
                    // Clears the MDI form's reference to this query form, so it no longer refers
                    // to a form that is closing.
                    clsMain.gobjFrmMdi.gobjfrmAlertQuery = null;
                }
                catch (Exception objException)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "CLosing " + this.Name, "", objException, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Exit);
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }

        }

        /// -----------------------------------------------------------------------------
        /// <summary>Handles SelectedIndexChanged Event</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -----------------------------------------------------------------------------
        private void cboAlertType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Reloads the sheet from the database for the chosen type: the old binding and rows
            // are removed, the alerts are read, and on success the table is bound, Modify and
            // Delete are enabled and the columns are sized.
            try
            {
                // The data source is detached before Rows.Clear so the clear does not act on a
                // bound table.
                fpsAlerts_Sheet1.DataSource = null;
                fpsAlerts_Sheet1.Rows.Clear();
                DataTable objDataTable;
                string alertType;
                // Index 0 (Price) maps to "P" and any other index, Quantity included, maps to "Q".
                if (cboAlertType.SelectedIndex == 0)
                {
                    alertType = "P";
                }
                else
                {
                    alertType = "Q";
                }

                switch (alertType)
                {
                    case "P": // price
                        {
                            // Price alerts are rows with a flag below 5. The fourteen selected
                            // fields are in the same order as the column positions 0 to 13 laid
                            // out in InitDefaultColumns.
                            string strSQL = "Select ALTP_INSTRUMENT_TYPE, ALTP_SYMBOL_TYPE, ALTP_EXPIRY_DATE, ALTP_STRIKE_PRICE, ALTP_OPTION_TYPE, ALTP_MKT_TYPE, ALTP_EXCH_ID, ALTP_VALUE, ALTP_INCREMENT_VAL, ALTP_DECREMENT_VAL, ALTP_REMARKS,ALTP_ALERT_FLAG, ALTP_SEM_EXCH_SECURITY_ID,ALTP_ID from ALERT_PORTFOLIO where ALTP_ALERT_FLAG < 5 ";

                            objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                            // A null table or one with no rows counts as no data: the message is
                            // shown, Modify and Delete are disabled and the method returns before
                            // SetColWidth.
                            if (objDataTable != null && objDataTable.Rows.Count > 0)
                            {
                                fpsAlerts_Sheet1.DataSource = objDataTable;
                                btnModify.Enabled = true;
                                btnDelete.Enabled = true;
                            }
                            else
                            {
                                lblErrorMsg.Text = " No Current Records";
                                btnModify.Enabled = false;
                                btnDelete.Enabled = false;
                                return;
                            }
                            // Only the price branch asks the MDI form to refresh alerts after
                            // binding; the quantity branch goes straight to SetColWidth.
                            clsMain.gobjFrmMdi.RefreshAlert();
                            break;
                        }
                    case "Q": // quantity
                        {
                            // Quantity alerts are rows with a flag of 5 or more, the complement of
                            // the price filter for whole-number flags.
                            string strSQL = "Select ALTP_INSTRUMENT_TYPE, ALTP_SYMBOL_TYPE, ALTP_EXPIRY_DATE, ALTP_STRIKE_PRICE, ALTP_OPTION_TYPE, ALTP_MKT_TYPE, ALTP_EXCH_ID, ALTP_VALUE, ALTP_INCREMENT_VAL, ALTP_DECREMENT_VAL, ALTP_REMARKS,ALTP_ALERT_FLAG, ALTP_SEM_EXCH_SECURITY_ID,ALTP_ID from ALERT_PORTFOLIO where ALTP_ALERT_FLAG > 4 ";

                            objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                            if (objDataTable != null && objDataTable.Rows.Count > 0)
                            {
                                fpsAlerts_Sheet1.DataSource = objDataTable;
                                btnModify.Enabled = true;
                                btnDelete.Enabled = true;
                            }
                            else
                            {
                                lblErrorMsg.Text = " No Current Records";
                                btnModify.Enabled = false;
                                btnDelete.Enabled = false;
                                return;
                            }
                            break;
                        }
                }

                SetColWidth();
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

        /// <summary>
        /// Public entry point so other code can rerun the query for the current alert type without
        /// changing the selection.
        /// </summary>
        public void AlertTypeChange(Object sender, EventArgs e)
        {
            cboAlertType_SelectedIndexChanged(sender, e);
        }

        private void frmAlertQuery_Activated(object sender, EventArgs e)
        {
            // Records this form as the application's active form each time it gains activation.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        #endregion

        /// <summary>
        /// Does the same reload as cboAlertType_SelectedIndexChanged for the current selection but
        /// without the MDI RefreshAlert call in the price case, so it can be called from outside
        /// without that extra refresh.
        /// </summary>
        public void PopulateAlerts()
        {
            try
            {
                fpsAlerts_Sheet1.DataSource = null;
                // The old binding and rows are removed first, so even when the query returns
                // nothing the sheet ends up empty rather than showing old alerts.
                fpsAlerts_Sheet1.Rows.Clear();
                DataTable objDataTable;
                string alertType;
                if (cboAlertType.SelectedIndex == 0)
                {
                    alertType = "P";
                }
                else
                {
                    alertType = "Q";
                }

                switch (alertType)
                {
                    case "P": // price
                        {
                            string strSQL = "Select ALTP_INSTRUMENT_TYPE, ALTP_SYMBOL_TYPE, ALTP_EXPIRY_DATE, ALTP_STRIKE_PRICE, ALTP_OPTION_TYPE, ALTP_MKT_TYPE, ALTP_EXCH_ID, ALTP_VALUE, ALTP_INCREMENT_VAL, ALTP_DECREMENT_VAL, ALTP_REMARKS,ALTP_ALERT_FLAG, ALTP_SEM_EXCH_SECURITY_ID,ALTP_ID from ALERT_PORTFOLIO where ALTP_ALERT_FLAG < 5 ";

                            // The table is bound as read, so its row count and order decide what
                            // the sheet shows.
                            objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                            if (objDataTable != null && objDataTable.Rows.Count > 0)
                            {
                                fpsAlerts_Sheet1.DataSource = objDataTable;
                                btnModify.Enabled = true;
                                btnDelete.Enabled = true;
                            }
                            else
                            {
                                lblErrorMsg.Text = " No Current Records";
                                btnModify.Enabled = false;
                                btnDelete.Enabled = false;
                                // Returning here skips SetColWidth, leaving widths and selection
                                // as they were and the "No Current Records" message visible.
                                return;
                            }
                            break;
                        }
                    case "Q": // quantity
                        {
                            string strSQL = "Select ALTP_INSTRUMENT_TYPE, ALTP_SYMBOL_TYPE, ALTP_EXPIRY_DATE, ALTP_STRIKE_PRICE, ALTP_OPTION_TYPE, ALTP_MKT_TYPE, ALTP_EXCH_ID, ALTP_VALUE, ALTP_INCREMENT_VAL, ALTP_DECREMENT_VAL, ALTP_REMARKS,ALTP_ALERT_FLAG, ALTP_SEM_EXCH_SECURITY_ID,ALTP_ID from ALERT_PORTFOLIO where ALTP_ALERT_FLAG > 4 ";
                             objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                            if (objDataTable != null && objDataTable.Rows.Count > 0)
                            {
                                fpsAlerts_Sheet1.DataSource = objDataTable;
                                btnModify.Enabled = true;
                                btnDelete.Enabled = true;
                            }
                            else
                            {
                                lblErrorMsg.Text = " No Current Records";
                                btnModify.Enabled = false;
                                btnDelete.Enabled = false;
                                return;
                            }
                            break;
                        }
                }

                // Reached only after a successful bind, so the first row exists when SetColWidth
                // selects it.
                SetColWidth();
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, objException);
            }
        }

    }

}
