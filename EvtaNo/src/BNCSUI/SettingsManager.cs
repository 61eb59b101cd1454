/*
 * Keeps grid layout settings in one shared in-memory XML document and moves them between it and
 * FarPoint sheets, DataGridViews, DataTables and CheckedListBoxes. Members build an XPath such as
 * AppSettings/Grid/{gridName}/Columns and read or write the attributes of each child node. Writers
 * set the dirty flag, and SaveSettings then writes the document to the path given to LoadSettings.
 * Several loaders first reload the shared document from the main or blotter settings path, which
 * replaces whatever was in memory. The static constructor builds shared FarPoint cell types that
 * the loaders assign by format code; other members skin spreads from the theme and place child
 * forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using System.Windows.Forms.VisualStyles;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Every field here is static, so the XML document, the file path, the dirty flag and the lock
    /// are shared by every caller in the process. The order of calls matters: whichever method last
    /// loaded a file into _xml decides what the next reader or SaveSettings sees.
    /// </summary>
    public static class SettingsManager
    {
        #region Constants

        /// <summary>
        /// Attribute read by the two ReadOIBlotterColumns methods. A column node becomes a list
        /// item only when this attribute's text is exactly "1".
        /// </summary>
        private const string _cisRequired = "isRequired";
        private const string _cSettings = "AppSettings";
        private const string _userPref = "UserPreferences";
        private const string _defaultExch = "Exchange";
        private const string _cGrid = "Grid";
        private const string _cColumns = "Columns";
        /// <summary>
        /// Element name of the position list under a grid node. It is compared literally in the
        /// XPath, so it must match the element name in the settings file character for character.
        /// </summary>
        private const string _cPositions = "Postions";
        private const string _cColumn = "Column";
        private const string _cName = "Name";
        private const string _cData = "Data";
        private const string _cValueType = "ValueType";
        private const string _cAlignment = "Alignment";
        private const string _cFormat = "Format";
        /// <summary>
        /// Index and Width hold a column's default position and width, while UserIndex and
        /// UserWidth hold the user's current values. Loaders read the User* pair, and
        /// ResetGridColumnSettings copies the defaults back over them.
        /// </summary>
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
        private const string _cCellStyle = "CellStyle";
        /// <summary>
        /// Attribute on each child of a QuerySortParameters sheet node that holds that entry's
        /// zero-based place in the sort sequence.
        /// </summary>
        private const string _cORDER = "ORDER";
        #endregion
        #region Variable Declarations

        /// <summary>
        /// Set by LoadSettings and used as the target of SaveSettings. It stays null until
        /// LoadSettings has been called, and none of the loaders that read other paths change it.
        /// </summary>
        private static string _filePath = null;
        /// <summary>
        /// The one document every member reads and edits. Methods that call _xml.Load replace its
        /// whole content, so SaveSettings writes to _filePath whichever document was loaded last,
        /// together with any edits made since.
        /// </summary>
        private static XmlDocument _xml = new XmlDocument();
        /// <summary>
        /// Set to true by the Save*, Reset* and GetBlotterColumnSettingsForAlgo members after they
        /// edit the in-memory document. Cleared only after SaveSettings has written the file
        /// successfully.
        /// </summary>
        private static bool _isDirty = false;
        /// <summary>
        /// Monitor lock taken by LoadSettings, SaveSettings and the FileStream-based FarPoint
        /// loaders. Many other members touch _xml without taking it.
        /// </summary>
        private static object settingsManagerLock = new object();

        /// <summary>
        /// Callers can set this flag themselves. For example, after SetOIBCellStyles or
        /// WriteOIBlotterColumnsInAppSetting, which edit the document without marking it, setting
        /// it is what makes the next SaveSettings write those edits.
        /// </summary>
        public static bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Remembers the path and loads it into the shared document under the lock. The path is
        /// stored before the load, so a failed load still leaves _filePath pointing at the new file
        /// for later saves.
        /// </summary>
        public static void LoadSettings(string filePath)
        {
            _filePath = filePath;
            try
            {
                System.Threading.Monitor.Enter(settingsManagerLock);
                // XmlDocument.Load discards the previous content, so unsaved edits in _xml are
                // lost when this runs.
                _xml.Load(_filePath);
                System.Threading.Monitor.Exit(settingsManagerLock);

            } 
            catch
            {
                // Releases the lock before rethrowing, so a load failure does not leave other
                // threads blocked on settingsManagerLock.
                System.Threading.Monitor.Exit(settingsManagerLock);
                throw;
            }
        }

        /// <summary>
        /// Writes the shared document to _filePath, but only when something has marked it dirty; a
        /// clean document causes no file write. On failure the path is logged and the exception is
        /// rethrown.
        /// </summary>
        public static void SaveSettings()
        {
            try
            {
                System.Threading.Monitor.Enter(settingsManagerLock);
                  // Checked inside the lock so that a second thread cannot save the same changes
                  // twice or clear the flag between the check and the save.
                  if (_isDirty)
                  {
                      _xml.Save(_filePath);
                      // Cleared only after Save returns. If Save throws, the flag stays true and a
                      // later call tries again.
                      _isDirty = false;
                  }
                  System.Threading.Monitor.Exit(settingsManagerLock); 
            }
            catch
            {
                // Releases the lock first so that logging or the rethrow cannot leave it held.
                System.Threading.Monitor.Exit(settingsManagerLock);
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS, "frmMDI-LoadTWSApllication()", "exception caught : settingsManager-saveSettings() : value of filepath :" + _filePath);
                throw;
            }
        }

        /// <summary>
        /// Runs once, before the first use of any SettingsManager member, and fills the shared
        /// cell-type fields on clsBALCommon. Exceptions are logged and not rethrown, so the type
        /// still finishes initializing and the cell types that were already assigned stay usable.
        /// </summary>
        static SettingsManager()
        {
            try
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogException(MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS, null, "SettingsManager() start : numberCellType");
                MiraVex.clsBALCommon.numberCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                // General number cell: three decimal places, no group separator.
                MiraVex.clsBALCommon.numberCellType.DecimalPlaces = 3;
                MiraVex.clsBALCommon.numberCellType.ShowSeparator = false;

                // Integer display: zero decimals, no separator, bounded to plus or minus
                // 99999999999999 (fourteen nines).
                MiraVex.clsBALCommon.integerCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.integerCellType.DecimalPlaces = 0;
                MiraVex.clsBALCommon.integerCellType.ShowSeparator = false;
                MiraVex.clsBALCommon.integerCellType.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.integerCellType.MaximumValue = 99999999999999.0;

                // Quantity cell: zero decimals with a group separator. Its minimum of 0.0 keeps
                // negative quantities out of the accepted range.
                MiraVex.clsBALCommon.integerCellTypeQty = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.integerCellTypeQty.ShowSeparator = true;
                MiraVex.clsBALCommon.integerCellTypeQty.DecimalPlaces = 0;
                MiraVex.clsBALCommon.integerCellTypeQty.MinimumValue = 0.0;
                MiraVex.clsBALCommon.integerCellTypeQty.MaximumValue = 99999999999999.0;

                // Price cell with a group separator. Its decimals come from a global setting.
                MiraVex.clsBALCommon.doubleCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellType.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellType.MaximumValue = 99999999999999.0;
                // The decimal count is read once, here. A later change to
                // DecimalSettingcurvalueMktWatch has no effect until CellTypesInitialization
                // builds a new instance.
                MiraVex.clsBALCommon.doubleCellType.DecimalPlaces = MiraVex.clsVariables.DecimalSettingcurvalueMktWatch;
                MiraVex.clsBALCommon.doubleCellType.ShowSeparator = true;

                // Same decimals as doubleCellType but without a group separator. The blotter
                // loader hands it out for format "f14".
                MiraVex.clsBALCommon.doubleCellTypeForBlotter = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellTypeForBlotter.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeForBlotter.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeForBlotter.DecimalPlaces = MiraVex.clsVariables.DecimalSettingcurvalueMktWatch;
                MiraVex.clsBALCommon.doubleCellTypeForBlotter.ShowSeparator = false;

                // Fixed four-decimal cell without a separator. The blotter loader uses it for
                // "f13".
                MiraVex.clsBALCommon.doubleCellTypeWith4dec = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellTypeWith4dec.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeWith4dec.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeWith4dec.DecimalPlaces = 4;
                MiraVex.clsBALCommon.doubleCellTypeWith4dec.ShowSeparator = false;

                // Decimal places come from DecimalSettingforCdx. CellTypesInitialization does not
                // rebuild this instance, so it keeps the decimals read at this point.
                MiraVex.clsBALCommon.doubleCellTypeForCdx = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellTypeForCdx.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeForCdx.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeForCdx.DecimalPlaces = MiraVex.clsVariables.DecimalSettingforCdx;
                MiraVex.clsBALCommon.doubleCellTypeForCdx.ShowSeparator = false;

                // Decimals come from the user preference UserDeimalPrcNetPosition, with a
                // separator shown. LoadFarPointColumnSettting uses it for "f13".
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec.DecimalPlaces = MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition;
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec.ShowSeparator = true;

                // Zero decimals and no separator, but with the same signed fourteen-digit range as
                // the double cells. Used for "f3".
                MiraVex.clsBALCommon.doubleCellTypeNS = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellTypeNS.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeNS.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeNS.DecimalPlaces = 0;
                MiraVex.clsBALCommon.doubleCellTypeNS.ShowSeparator = false;

                MiraVex.clsBALCommon.textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
                MiraVex.clsBALCommon.checkBoxCellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
                // One shared DateTimeCellType instance. The column loaders change its
                // UserDefinedFormat in place for f5, f10, f11 and f12, and every column handed
                // this instance refers to the same object.
                MiraVex.clsBALCommon.dateTimeCellType = new FarPoint.Win.Spread.CellType.DateTimeCellType();

                // Image cell drawn with the normal render style. Used for "f8".
                MiraVex.clsBALCommon.imageCellType = new FarPoint.Win.Spread.CellType.ImageCellType();
                MiraVex.clsBALCommon.imageCellType.Style = FarPoint.Win.RenderStyle.Normal;

                // Colour picker showing a bar and a drop-down, limited to solid colours. Used for
                // "f9".
                MiraVex.clsBALCommon.colorPickerCellType = new FarPoint.Win.Spread.CellType.ColorPickerCellType();
                MiraVex.clsBALCommon.colorPickerCellType.Style = FarPoint.Win.Spread.CellType.ColorPickerStyle.BarAndDropDown;
                MiraVex.clsBALCommon.colorPickerCellType.SolidColorOnly = true;
            }
            catch (Exception Ex)
            {
                // Logged as FATAL but swallowed. A failure part way through leaves the later
                // fields unassigned, and loaders that reach them would get whatever those fields
                // held before.
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS, "SettingsManager()", string.Empty, Ex, string.Empty,
                   MiraVex.clsConstantsEnums.EnumCriticality.FATAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK,
                   string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.METHOD);
            }


        }

        /// <summary>
        /// Rebuilds the shared cell types with the current decimal settings, in the same way as the
        /// static constructor. New instances replace the old fields; columns that were already
        /// given an old instance keep it, so loaders must run again to use the new ones.
        /// </summary>
        public static void CellTypesInitialization()
        {
            try
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogException(MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS, null, "SettingsManager() start : numberCellType");
                MiraVex.clsBALCommon.numberCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.numberCellType.DecimalPlaces = 3;
                MiraVex.clsBALCommon.numberCellType.ShowSeparator = false;

                MiraVex.clsBALCommon.integerCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.integerCellType.DecimalPlaces = 0;
                MiraVex.clsBALCommon.integerCellType.ShowSeparator = false;
                MiraVex.clsBALCommon.integerCellType.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.integerCellType.MaximumValue = 99999999999999.0;

                MiraVex.clsBALCommon.integerCellTypeQty = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.integerCellTypeQty.ShowSeparator = true;
                MiraVex.clsBALCommon.integerCellTypeQty.DecimalPlaces = 0;
                MiraVex.clsBALCommon.integerCellTypeQty.MinimumValue = 0.0;
                MiraVex.clsBALCommon.integerCellTypeQty.MaximumValue = 99999999999999.0;

                // Re-reads DecimalSettingcurvalueMktWatch, which is how a changed market-watch
                // decimal setting reaches newly formatted columns.
                MiraVex.clsBALCommon.doubleCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellType.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellType.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellType.DecimalPlaces = MiraVex.clsVariables.DecimalSettingcurvalueMktWatch;
                MiraVex.clsBALCommon.doubleCellType.ShowSeparator = true;

                MiraVex.clsBALCommon.doubleCellTypeForBlotter = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellTypeForBlotter.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeForBlotter.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeForBlotter.DecimalPlaces = MiraVex.clsVariables.DecimalSettingcurvalueMktWatch;
                MiraVex.clsBALCommon.doubleCellTypeForBlotter.ShowSeparator = false;

                MiraVex.clsBALCommon.doubleCellTypeWith4dec = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellTypeWith4dec.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeWith4dec.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeWith4dec.DecimalPlaces = 4;
                MiraVex.clsBALCommon.doubleCellTypeWith4dec.ShowSeparator = false;

                // Re-reads UserDeimalPrcNetPosition, so a changed user decimal preference becomes
                // visible to the "f13" mapping in LoadFarPointColumnSettting after the next load.
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec.DecimalPlaces = MiraVex.clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition;
                MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec.ShowSeparator = true;

                MiraVex.clsBALCommon.doubleCellTypeNS = new FarPoint.Win.Spread.CellType.NumberCellType();
                MiraVex.clsBALCommon.doubleCellTypeNS.MinimumValue = -99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeNS.MaximumValue = 99999999999999.0;
                MiraVex.clsBALCommon.doubleCellTypeNS.DecimalPlaces = 0;
                MiraVex.clsBALCommon.doubleCellTypeNS.ShowSeparator = false;

                MiraVex.clsBALCommon.textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
                MiraVex.clsBALCommon.checkBoxCellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
                MiraVex.clsBALCommon.dateTimeCellType = new FarPoint.Win.Spread.CellType.DateTimeCellType();

                MiraVex.clsBALCommon.imageCellType = new FarPoint.Win.Spread.CellType.ImageCellType();
                MiraVex.clsBALCommon.imageCellType.Style = FarPoint.Win.RenderStyle.Normal;

                MiraVex.clsBALCommon.colorPickerCellType = new FarPoint.Win.Spread.CellType.ColorPickerCellType();
                MiraVex.clsBALCommon.colorPickerCellType.Style = FarPoint.Win.Spread.CellType.ColorPickerStyle.BarAndDropDown;
                MiraVex.clsBALCommon.colorPickerCellType.SolidColorOnly = true;
            }
            catch (Exception Ex)
            {
                // Logged under the name "InitializeCellTypes" and swallowed, like the failure path
                // in the static constructor.
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS, "InitializeCellTypes", string.Empty, Ex, string.Empty,
                   MiraVex.clsConstantsEnums.EnumCriticality.FATAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK,
                   string.Empty, MiraVex.clsConstantsEnums.EnumRequestType.METHOD);
            }
        }

        /// <summary>
        /// Configures a FarPoint sheet from the blotter settings file. It resizes the sheet to one
        /// column per node, places each node by its UserIndex, and sets the tag, width, visibility,
        /// data field, alignment, cell type and localized header text. Users without algo privilege
        /// have three algo columns hidden. The blotter file's content replaces the shared document.
        /// </summary>
        public static void LoadFarPointColumnSetttingForBlotter(FarPoint.Win.Spread.SheetView fpMainSheet, string gridName)
        {
            try
            {
                System.Threading.Monitor.Enter(settingsManagerLock);
                // For example, a gridName of "OrderBlotter" gives
                // "AppSettings/Grid/OrderBlotter/Columns". If the node is missing,
                // SelectSingleNode returns null and reading ChildNodes throws.
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;

                // Opened read-write with FileShare.ReadWrite, so other handles on the same file
                // can stay open while this one is in use.
                FileStream fs = new FileStream(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                _xml.Load(fs);
                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                // Sets the column count to the node count. UserIndex values must therefore lie in
                // 0..Count-1: with 5 nodes the valid positions are 0 to 4, and a node with
                // UserIndex 5 points past the last column.
                fpMainSheet.Columns.Count = columnsNode.Count;
                foreach (XmlNode columnNode in columnsNode)
                {
                    // Tag holds the column's internal Name from the XML. The algo check below
                    // compares against this Tag.
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Tag = columnNode.Attributes[_cName].Value;
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Width = Int32.Parse(columnNode.Attributes[_cUserWidth].Value);
                    // Without algo privilege, the columns named OIB_ALGO_STATUS,
                    // OIB_ALGO_AVG_PRICE and OIB_FIX_ALGO_FLG are hidden whatever their stored
                    // Visible value. Every other column follows Visible, parsed by bool.Parse,
                    // which accepts "True" or "False" in any letter case and throws on anything
                    // else.
                    if (!clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
                    {
                        if (fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Tag.ToString() == "OIB_ALGO_STATUS"
                            || fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Tag.ToString() == "OIB_ALGO_AVG_PRICE"
                            || fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Tag.ToString() == "OIB_FIX_ALGO_FLG")
                        {
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Visible = false;
                        }
                        else fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Visible = bool.Parse(columnNode.Attributes[_cVisible].Value);
                    }
                    else fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Visible = bool.Parse(columnNode.Attributes[_cVisible].Value);
                    
                    // DataField binds the column to the data source field named in the Data
                    // attribute.
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].DataField = columnNode.Attributes[_cData].Value;

                    // Only values 0 through 5 are cast to CellHorizontalAlignment. Any other value
                    // leaves the column's current alignment as it is.
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(columnNode.Attributes[_cAlignment].Value) >= 0 && clsBALCommon.gobjclsFunction.ConvertToInt(columnNode.Attributes[_cAlignment].Value) <= 5)
                    {
                        fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].HorizontalAlignment = (FarPoint.Win.Spread.CellHorizontalAlignment)clsBALCommon.gobjclsFunction.ConvertToInt(columnNode.Attributes[_cAlignment].Value);
                    }

                    // Maps the Format code to one of the shared cell types. Codes not listed,
                    // including an empty Format, fall to the default text cell.
                    switch (columnNode.Attributes[_cFormat].Value.ToString())
                    {
                        case "f0":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.integerCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f2":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.doubleCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f3":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.doubleCellTypeNS;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f4":
                            // For "f4" the header cell becomes a checkbox too, and no header text
                            // is set for this column.
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.checkBoxCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.checkBoxCellType;
                            break;
                        case "f5":
                            // Sets the shared instance's format before assigning it. Because the
                            // instance is shared, this format also shows in date columns that were
                            // assigned earlier in this loop.
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd-MMM-yyyy hh:mm:ss";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        // "f6" sets no format of its own, so it shows whatever format the shared
                        // date-time instance last received, from this loop or an earlier load.
                        case "f6":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f7":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.integerCellTypeQty;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f8":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.imageCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f9":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.colorPickerCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        // In .NET custom formats "hh" is the 12-hour clock and "tt" adds the AM/PM
                        // designator. "f5" uses "hh" without "tt".
                        case "f10":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd-MMM-yyyy hh:mm:ss tt";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        // Date only, with the month shown by its abbreviated name through "MMM".
                        case "f11":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd-MMM-yyyy";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f12":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            // In .NET custom date formats "MM" means the month and "mm" means
                            // minutes.
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd/MM/yyyy";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f13":
                            // In the blotter "f13" maps to the fixed four-decimal cell.
                            // LoadFarPointColumnSettting maps the same code to the user-preference
                            // cell instead.
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.doubleCellTypeWith4dec;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f14":
                            // "f14" exists only in this blotter loader. The other FarPoint loaders
                            // send it to the text cell.
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.doubleCellTypeForBlotter;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        default:
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.textCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                    }
                }
                // Closes the stream before releasing the lock, so the next locked caller opens a
                // file that no longer has this handle on it.
                fs.Close();
                System.Threading.Monitor.Exit(settingsManagerLock);
            }
            catch
            {
                // Releases the lock and rethrows, so the caller sees the original failure.
                System.Threading.Monitor.Exit(settingsManagerLock);
                throw;
            }
        }

        /// <summary>
        /// Copies the checked state of each list item into the Visible attribute of the blotter
        /// column node whose localized header text matches the item text. It then forces the three
        /// algo columns to hidden for users without algo privilege and rewrites the whole blotter
        /// file from the shared document.
        /// </summary>
        public static void WriteOIBlotterColumnsInBlotterAppSetting(ref CheckedListBox chklstBlotterColumns, string gridName)
        {
            try
            {
                System.Threading.Monitor.Enter(settingsManagerLock);
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;

                // Loading the blotter file here replaces the shared document, so the save at the
                // end writes back exactly what was read plus these edits.
                FileStream fs = new FileStream(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                _xml.Load(fs);

                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                // Outer loop over list items, inner loop over column nodes. With 3 items and 10
                // nodes the inner body runs at most 30 times.
                for (int ind = 0; ind < chklstBlotterColumns.Items.Count; ind++)
                {
                    for (int col = 0; col < columnsNode.Count; col++)
                    {
                        // Matches on the text produced by GetResourceString, so two nodes whose
                        // header texts resolve to the same string match the same item.
                        if (chklstBlotterColumns.GetItemText(chklstBlotterColumns.Items[ind]) == clsBALCommon.gobjclsFunction.GetResourceString(columnsNode[col].Attributes[_cHeaderText].Value))
                        {
                            // bool.ToString writes "True" or "False", which bool.Parse in the
                            // loaders reads back.
                            columnsNode[col].Attributes[_cVisible].Value = chklstBlotterColumns.GetItemChecked(ind).ToString();
                            // The scan stops after a match except when the match is node 0. A
                            // match at the first node keeps scanning, so a later node with the
                            // same header text is also updated and the algo check below still
                            // runs.
                            if (col != 0)
                            {
                                break;
                            }
                        }

                        // Runs on every node the inner loop reaches without breaking, so an algo
                        // column is forced to "False" whenever a scan walks past it. A matched
                        // node other than node 0 breaks out before reaching this check.
                        if (!clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
                        {
                            if(columnsNode[col].Attributes[_cName].Value.ToString()=="OIB_ALGO_STATUS"
                                || columnsNode[col].Attributes[_cName].Value.ToString() == "OIB_ALGO_AVG_PRICE"
                                || columnsNode[col].Attributes[_cName].Value.ToString()== "OIB_FIX_ALGO_FLG")
                            {
                                columnsNode[col].Attributes[_cVisible].Value = false.ToString();
                            }
                        }
                    }
                }
                // Rewinds and truncates before saving. Without SetLength(0), output shorter than
                // the old file would leave stale bytes at the end and the XML would no longer
                // parse.
                fs.Seek(0, SeekOrigin.Begin);
                fs.SetLength(0);
                // Writes straight to the blotter file. _isDirty is left unchanged, so SaveSettings
                // is not involved.
                _xml.Save(fs);
                fs.Close();
                System.Threading.Monitor.Exit(settingsManagerLock);
            }
            catch
            {
                System.Threading.Monitor.Exit(settingsManagerLock);
                throw;
            }
        }
        /// <summary>
        /// Reads Top, Left, Height and Width from the children of the grid's positions node in the
        /// shared document, without reloading it and without the lock. Each child overwrites the
        /// out values, so the last child wins; with no children the caller's values are left as
        /// they were.
        /// </summary>
        public static void LoadGridPositionSettings(ref int top, ref int left, ref int widht, ref int height, string gridName)
        {
            try
            {
                // Builds AppSettings/Grid/{gridName}/ followed by the positions element name. A
                // missing node makes SelectSingleNode return null and the next line throws.
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cPositions;

                XmlNodeList positionsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                // Each attribute goes through Int32.Parse, so a missing or non-numeric value
                // throws and leaves some out values already changed.
                foreach (XmlNode positionNode in positionsNode)
                {
                    top = Int32.Parse(positionNode.Attributes[_cTop].Value);
                    left = Int32.Parse(positionNode.Attributes[_cLeft].Value);
                    height = Int32.Parse(positionNode.Attributes[_cHeight].Value);
                    widht = Int32.Parse(positionNode.Attributes[_cWidth].Value);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Applies fixed behaviour and the active theme's colours to a DataGridView without
        /// touching the XML. A null grid returns with no change.
        /// </summary>
        public static void LoadGridSettings(ref DataGridView grid)
        {
            if (grid == null)
            {
                return;
            }
            // Theme colour values are converted through ConvertToColor on the global variables
            // object. Only the background and header colours are read here.
            Color BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
            Color HeaderBackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);
            Color HeaderForeColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderForeColor);
           
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            // Users may drag columns into a new order. SaveGridColumnSettings later reads the
            // resulting DisplayIndex back into UserIndex.
            grid.AllowUserToOrderColumns = true;
            grid.AllowUserToResizeRows = false;
            // Turned off so the grid does not create columns from its data source by itself;
            // columns have to be added explicitly, as LoadGridColumnSettings does.
            grid.AutoGenerateColumns = false;
            grid.BackgroundColor = BackColor;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.None;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.MultiSelect = false;
            // Read-only grid with single whole-row selection and no row headers.
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            // The template height applies to rows created after this point.
            grid.RowTemplate.Height = 15;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Alternating rows use the same colour as the background, so alternate rows look the
            // same as the rest.
            DataGridViewCellStyle CellStyle_Temp = new DataGridViewCellStyle();
            CellStyle_Temp.BackColor = BackColor;
            grid.AlternatingRowsDefaultCellStyle = CellStyle_Temp;

            // Header cells are centred and drawn with the theme's header colours.
            DataGridViewCellStyle HeaderStyle_Temp = new DataGridViewCellStyle();
            HeaderStyle_Temp.BackColor = HeaderBackColor;
            HeaderStyle_Temp.ForeColor = HeaderForeColor;
            HeaderStyle_Temp.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.ColumnHeadersDefaultCellStyle = HeaderStyle_Temp;
        }

        /// <summary>
        /// Reloads the main settings file into the shared document, discarding unsaved edits, and
        /// appends one text-box column per node, set up from the node's attributes. Existing
        /// columns are not removed, so each call adds a new set.
        /// </summary>
        public static void LoadGridColumnSettings(ref DataGridView grid, string gridName)
        {
            try
            {
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;
                // No lock is taken and no FileStream is used here, unlike
                // LoadFarPointColumnSettting, which reads the same path.
                _xml.Load(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                foreach (XmlNode columnNode in columnsNode)
                {
                    // AutoSizeMode None keeps the stored UserWidth instead of letting the grid
                    // resize the column.
                    DataGridViewColumn column = new DataGridViewColumn();
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    column.CellTemplate = new DataGridViewTextBoxCell();

                    column.DataPropertyName = columnNode.Attributes[_cData].Value;
                    // The number is cast to DataGridViewContentAlignment, whose values are bit
                    // flags: for example 16 is MiddleLeft and 32 is MiddleCenter. This is a
                    // different scale from the 0..5 range used by the FarPoint loaders.
                    column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)Int32.Parse(columnNode.Attributes[_cAlignment].Value);
                    // Here the Format text is handed to the cell style as a .NET format string, so
                    // a value such as "f2" formats numbers with two decimals.
                    column.DefaultCellStyle.Format = columnNode.Attributes[_cFormat].Value;
                    // Display order comes from UserIndex, the user's saved position, not from the
                    // default Index.
                    column.DisplayIndex = Int32.Parse(columnNode.Attributes[_cUserIndex].Value);
                    // Header text is a resource key resolved by GetResourceString. The column's
                    // Name keeps the raw key from the Name attribute, which the save and reset
                    // methods look up later.
                    column.HeaderText = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                    column.Name = columnNode.Attributes[_cName].Value;
                    column.Visible = bool.Parse(columnNode.Attributes[_cVisible].Value);
                    column.Width = Int32.Parse(columnNode.Attributes[_cUserWidth].Value);

                    grid.Columns.Add(column);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Stores each column's current DisplayIndex and Width in UserIndex and UserWidth of the
        /// node with the same Name, then marks the document dirty. Every node's Name must exist in
        /// grid.Columns: if the lookup finds no column it gives null, and the next line throws.
        /// </summary>
        public static void SaveGridColumnSettings(ref DataGridView grid, string gridName)
        {
            try
            {
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;

                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                foreach (XmlNode columnNode in columnsNode)
                {
                    DataGridViewColumn column = grid.Columns[columnNode.Attributes[_cName].Value];
                    columnNode.Attributes[_cUserIndex].Value = column.DisplayIndex.ToString();
                    columnNode.Attributes[_cUserWidth].Value = column.Width.ToString();
                }
                // Only marks the in-memory document; nothing is written until SaveSettings runs.
                _isDirty = true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the same four values into every child of the positions node and marks the
        /// document dirty. A grid node without a positions child makes SelectSingleNode return null
        /// and this throws before anything changes.
        /// </summary>
        public static void SaveGridPositionSettings(int top, int left, int widht, int height, string gridName)
        {
            string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cPositions;
            XmlNodeList positionsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
            foreach (XmlNode positionNode in positionsNode)
            {
                positionNode.Attributes[_cTop].Value = top.ToString();
                positionNode.Attributes[_cLeft].Value = left.ToString();
                positionNode.Attributes[_cWidth].Value = widht.ToString();
                positionNode.Attributes[_cHeight].Value = height.ToString();
            }
            _isDirty = true;
        }

        /// <summary>
        /// Restores defaults in both places: UserIndex and UserWidth in the XML take the values of
        /// Index and Width, and the live grid column gets the same index and width. The document is
        /// marked dirty so the reset survives the next save.
        /// </summary>
        public static void ResetGridColumnSettings(ref DataGridView grid, string gridName)
        {
            try
            {
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;

                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                foreach (XmlNode columnNode in columnsNode)
                {
                    // Reset columnNode.
                    columnNode.Attributes[_cUserIndex].Value = columnNode.Attributes[_cIndex].Value;
                    // Copies the default width into UserWidth, so a later LoadGridColumnSettings
                    // shows the default width.
                    columnNode.Attributes[_cUserWidth].Value = columnNode.Attributes[_cWidth].Value;

                    // Reset Column.
                    DataGridViewColumn column = grid.Columns[columnNode.Attributes[_cName].Value];
                    // The display index is applied one column at a time as the nodes are visited.
                    column.DisplayIndex = Int32.Parse(columnNode.Attributes[_cIndex].Value);
                    column.Width = Int32.Parse(columnNode.Attributes[_cWidth].Value);
                }
                // Set only after every node has been handled. An exception part way through leaves
                // the flag unset, even though earlier nodes were already changed.
                _isDirty = true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds one DataGridViewCellStyle per child of the grid's CellStyles node, keyed by the
        /// node's Name, with only BackColor set. Dictionary.Add throws on a duplicate name,
        /// including a name already present in the dictionary from an earlier call.
        /// </summary>
        public static void LoadCellStyleSettings(ref Dictionary<string, DataGridViewCellStyle> cellStyleDictionary, string gridName)
        {
            string cellStyleXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cCellStyles;
            XmlNodeList cellStylesNode = _xml.SelectSingleNode(cellStyleXPath).ChildNodes;
            ColorConverter Converter = new ColorConverter();
            foreach (XmlNode cellStyleNode in cellStylesNode)
            {
                DataGridViewCellStyle CellStyle = new DataGridViewCellStyle();
                // Invariant parsing accepts a colour name such as "Red" or a component list such
                // as "255, 0, 0", the forms that the invariant save methods write.
                CellStyle.BackColor = (Color)Converter.ConvertFromInvariantString(cellStyleNode.Attributes[_cBackColor].Value);
                cellStyleDictionary.Add(cellStyleNode.Attributes[_cName].Value, CellStyle);
            }
        }

        /// <summary>
        /// Same as the overload above, but stores bare Colors instead of cell styles. It pairs with
        /// SaveCellColorSettings.
        /// </summary>
        public static void LoadCellStyleSettings(ref Dictionary<string, Color> cellStyleDictionary, string gridName)
        {
            string cellStyleXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cCellStyles;
            XmlNodeList cellStylesNode = _xml.SelectSingleNode(cellStyleXPath).ChildNodes;
            ColorConverter Converter = new ColorConverter();
            Color _bcolor;
            foreach (XmlNode cellStyleNode in cellStylesNode)
            {
                // The parsed value is unboxed to Color; a string the converter cannot parse throws
                // here.
                _bcolor = (Color)Converter.ConvertFromInvariantString(cellStyleNode.Attributes[_cBackColor].Value);
                cellStyleDictionary.Add(cellStyleNode.Attributes[_cName].Value, _bcolor);
            }
        }

        /// <summary>
        /// Writes each style's BackColor back into the node with the same Name and marks the
        /// document dirty. Every node name must be a key in the dictionary, otherwise the indexer
        /// throws KeyNotFoundException; dictionary entries with no node are ignored.
        /// </summary>
        public static void SaveCellStyleSettings(ref Dictionary<string, DataGridViewCellStyle> cellStyleDictionary, string gridName)
        {
            string cellStyleXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cCellStyles;
            XmlNodeList cellStylesNode = _xml.SelectSingleNode(cellStyleXPath).ChildNodes;
            ColorConverter Converter = new ColorConverter();
            foreach (XmlNode cellStyleNode in cellStylesNode)
            {
                DataGridViewCellStyle CellStyle = cellStyleDictionary[cellStyleNode.Attributes[_cName].Value];
                // Converted with the invariant culture so the text round-trips through
                // LoadCellStyleSettings.
                cellStyleNode.Attributes[_cBackColor].Value = Converter.ConvertToInvariantString(CellStyle.BackColor);
            }
            _isDirty = true;
        }

        /// <summary>
        /// Colour-only counterpart of SaveCellStyleSettings, with the same rule that every node
        /// name must be a dictionary key.
        /// </summary>
        public static void SaveCellColorSettings(ref Dictionary<string, Color> cellStyleDictionary, string gridName)
        {
            string cellStyleXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cCellStyles;
            XmlNodeList cellStylesNode = _xml.SelectSingleNode(cellStyleXPath).ChildNodes;
            ColorConverter Converter = new ColorConverter();
            foreach (XmlNode cellStyleNode in cellStylesNode)
            {
                Color CellStyle = cellStyleDictionary[cellStyleNode.Attributes[_cName].Value];
                cellStyleNode.Attributes[_cBackColor].Value = Converter.ConvertToInvariantString(CellStyle);
            }
            _isDirty = true;
        }

        /// <summary>
        /// Builds a FarPoint skin from the active theme and applies it to the spread, then sets the
        /// header row renderer and turns off both split boxes. It sets nothing on the sheet's
        /// selection, fonts or grid lines, which the other overloads do.
        /// </summary>
        public static void GetFarSpreadSettings(ref FarPoint.Win.Spread.FpSpread pobjGrid, ref FarPoint.Win.Spread.SheetView pobjGrid_Sheet)
        {
            Color BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
            Color AlternateColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
            Color HeaderBackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);

            // Style for the data area. Its back colour is the header colour.
            FarPoint.Win.Spread.StyleInfo ColumnHighLight = new FarPoint.Win.Spread.StyleInfo();
            ColumnHighLight.BackColor = HeaderBackColor;

            // Every colour passed to the gradient is the same header colour, so header cells are
            // filled with one flat colour.
            FarPoint.Win.Spread.CellType.GradientHeaderRenderer CellHeaderRenderer = new FarPoint.Win.Spread.CellType.GradientHeaderRenderer(HeaderBackColor, HeaderBackColor, HeaderBackColor, HeaderBackColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal, HeaderBackColor, HeaderBackColor);
            CellHeaderRenderer.WordWrap = false;
            FarPoint.Win.Spread.StyleInfo style6 = new FarPoint.Win.Spread.StyleInfo();
            style6.BackColor = HeaderBackColor;
            style6.Renderer = CellHeaderRenderer;

            FarPoint.Win.Spread.StyleInfo style7 = new FarPoint.Win.Spread.StyleInfo();
            style7.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.StyleInfo style8 = new FarPoint.Win.Spread.StyleInfo();
            style8.BackColor = HeaderBackColor;

            // The selection colour is computed from the back colour by InvertColor, drawn as a
            // horizontal gradient whose two ends are the same colour.
            FarPoint.Win.Spread.GradientSelectionRenderer GradRender = new FarPoint.Win.Spread.GradientSelectionRenderer();
            GradRender.Color1 = clsBALCommon.gobjclsVariable.InvertColor(BackColor);
            GradRender.Color2 = clsBALCommon.gobjclsVariable.InvertColor(BackColor);
            GradRender.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            // Selection opacity is 10 here, against 70 in the UISettings and four-argument
            // overloads and 40 in the blotter version.
            GradRender.Opacity = 10;

            // Colours the tab strip, scroll box, split bars and grey area from the same two theme
            // colours.
            FarPoint.Win.Spread.EnhancedInterfaceRenderer enhancedRenderer4 = new FarPoint.Win.Spread.EnhancedInterfaceRenderer();
            enhancedRenderer4.ArrowColorDisabled = HeaderBackColor;
            enhancedRenderer4.ArrowColorEnabled = HeaderBackColor;
            enhancedRenderer4.ScrollBoxBackgroundColor = HeaderBackColor;
            enhancedRenderer4.TabShape = FarPoint.Win.Spread.EnhancedInterfaceRenderer.SheetTabShape.TabSquare;
            enhancedRenderer4.TabStripButtonStyle = FarPoint.Win.Spread.EnhancedInterfaceRenderer.ButtonStyles.Standard;
            enhancedRenderer4.TabStripButtonFlatStyle = System.Windows.Forms.FlatStyle.Popup;
            enhancedRenderer4.SheetTabBorderColor = HeaderBackColor;
            enhancedRenderer4.SheetTabLowerActiveColor = HeaderBackColor;
            enhancedRenderer4.SheetTabUpperActiveColor = BackColor;
            enhancedRenderer4.SheetTabLowerNormalColor = BackColor;
            enhancedRenderer4.SheetTabUpperNormalColor = HeaderBackColor;
            enhancedRenderer4.TabStripBackgroundColor = BackColor;
            enhancedRenderer4.SplitBarBackgroundColor = BackColor;
            enhancedRenderer4.SplitBarDarkColor = BackColor;
            enhancedRenderer4.SplitBarLightColor = BackColor;
            enhancedRenderer4.SplitBoxBackgroundColor = BackColor;
            enhancedRenderer4.SplitBoxBorderColor = HeaderBackColor;
            enhancedRenderer4.GrayAreaColor = BackColor;

            // The focus rectangle is one pixel wide, in a colour computed from the header colour
            // by InvertColor.
            FarPoint.Win.Spread.SolidFocusIndicatorRenderer SolidFocus = new FarPoint.Win.Spread.SolidFocusIndicatorRenderer(clsBALCommon.gobjclsVariable.InvertColor(HeaderBackColor), 1);
            // The scroll bar renderer takes its colours from the header, background and alternate
            // colours.
            FarPoint.Win.Spread.EnhancedScrollBarRenderer EnhancedScroll = new FarPoint.Win.Spread.EnhancedScrollBarRenderer(HeaderBackColor, HeaderBackColor, HeaderBackColor, BackColor, HeaderBackColor, BackColor, HeaderBackColor, HeaderBackColor, HeaderBackColor, AlternateColor, BackColor);

            // Four named styles, each given a parent style name and a StyleInfo, are bundled with
            // the renderers into one skin.
            FarPoint.Win.Spread.NamedStyle ColumnHader = new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "HeaderDefault", style6);
            FarPoint.Win.Spread.NamedStyle CornerHeader = new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "HeaderDefault", style8);
            FarPoint.Win.Spread.NamedStyle RowHeader = new FarPoint.Win.Spread.NamedStyle("RowHeaders", "HeaderDefault", style7);
            FarPoint.Win.Spread.NamedStyle DataArea = new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault", ColumnHighLight);
            // The skin is rebuilt on every call from the current theme, so a theme change shows
            // only on spreads that call this again.
            FarPoint.Win.Spread.SpreadSkin skin1 = new FarPoint.Win.Spread.SpreadSkin("MySkin", enhancedRenderer4, EnhancedScroll, SolidFocus, GradRender, DataArea, ColumnHader, RowHeader, CornerHeader);
            skin1.Apply(pobjGrid);

            // The header renderer is assigned to the sheet's first header row directly, after the
            // skin has been applied.
            pobjGrid_Sheet.ColumnHeader.Rows[0].Renderer = CellHeaderRenderer;
            pobjGrid.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            pobjGrid.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
        }

        /// <summary>
        /// Same skin construction as the first overload, but its colours come from the given
        /// UISettings instead of the active theme. After the skin it sets single-row selection,
        /// hidden scroll bars, column moving, header and body fonts, grid lines, alternating row
        /// colours and split-box policy on the spread and sheet.
        /// </summary>
        public static void GetFarSpreadSettings(ref FarPoint.Win.Spread.FpSpread pobjGrid, ref FarPoint.Win.Spread.SheetView pobjGrid_Sheet, MiraVex.clsVariables.UISettings ui)
        {
            // Also reads the header foreground colour, which the first overload does not use.
            Color BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.FormUIBackColor);
            Color AlternateColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.SpreadAlternateColor);
            Color HeaderBackColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.SpreadHeaderBackColor);
            Color HeaderForeColor = clsBALCommon.gobjclsVariable.ConvertToColor(ui.SpreadHeaderForeColor);

            FarPoint.Win.Spread.StyleInfo ColumnHighLight = new FarPoint.Win.Spread.StyleInfo();
            ColumnHighLight.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.CellType.GradientHeaderRenderer CellHeaderRenderer = new FarPoint.Win.Spread.CellType.GradientHeaderRenderer(HeaderBackColor, HeaderBackColor, HeaderBackColor, HeaderBackColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal, HeaderBackColor, HeaderBackColor);
            CellHeaderRenderer.WordWrap = false;
            FarPoint.Win.Spread.StyleInfo style6 = new FarPoint.Win.Spread.StyleInfo();
            style6.BackColor = HeaderBackColor;
            style6.Renderer = CellHeaderRenderer;

            FarPoint.Win.Spread.StyleInfo style7 = new FarPoint.Win.Spread.StyleInfo();
            style7.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.StyleInfo style8 = new FarPoint.Win.Spread.StyleInfo();
            style8.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.GradientSelectionRenderer GradRender = new FarPoint.Win.Spread.GradientSelectionRenderer();
            GradRender.Color1 = clsBALCommon.gobjclsVariable.InvertColor(BackColor);
            GradRender.Color2 = clsBALCommon.gobjclsVariable.InvertColor(BackColor);
            GradRender.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            // Opacity 70 for the selection gradient.
            GradRender.Opacity = 70;

            FarPoint.Win.Spread.EnhancedInterfaceRenderer enhancedRenderer4 = new FarPoint.Win.Spread.EnhancedInterfaceRenderer();
            enhancedRenderer4.ArrowColorDisabled = HeaderBackColor;
            enhancedRenderer4.ArrowColorEnabled = HeaderBackColor;
            enhancedRenderer4.ScrollBoxBackgroundColor = HeaderBackColor;
            enhancedRenderer4.TabShape = FarPoint.Win.Spread.EnhancedInterfaceRenderer.SheetTabShape.TabSquare;
            enhancedRenderer4.TabStripButtonStyle = FarPoint.Win.Spread.EnhancedInterfaceRenderer.ButtonStyles.Standard;
            enhancedRenderer4.TabStripButtonFlatStyle = System.Windows.Forms.FlatStyle.Popup;
            enhancedRenderer4.SheetTabBorderColor = HeaderBackColor;
            enhancedRenderer4.SheetTabLowerActiveColor = HeaderBackColor;
            enhancedRenderer4.SheetTabUpperActiveColor = BackColor;
            enhancedRenderer4.SheetTabLowerNormalColor = BackColor;
            enhancedRenderer4.SheetTabUpperNormalColor = HeaderBackColor;
            enhancedRenderer4.TabStripBackgroundColor = BackColor;
            enhancedRenderer4.SplitBarBackgroundColor = BackColor;
            enhancedRenderer4.SplitBarDarkColor = BackColor;
            enhancedRenderer4.SplitBarLightColor = BackColor;
            enhancedRenderer4.SplitBoxBackgroundColor = BackColor;
            enhancedRenderer4.SplitBoxBorderColor = HeaderBackColor;
            enhancedRenderer4.GrayAreaColor = BackColor;

            FarPoint.Win.Spread.SolidFocusIndicatorRenderer SolidFocus = new FarPoint.Win.Spread.SolidFocusIndicatorRenderer(clsBALCommon.gobjclsVariable.InvertColor(HeaderBackColor), 1);
            FarPoint.Win.Spread.EnhancedScrollBarRenderer EnhancedScroll = new FarPoint.Win.Spread.EnhancedScrollBarRenderer(HeaderBackColor, HeaderBackColor, HeaderBackColor, BackColor, HeaderBackColor, BackColor, HeaderBackColor, HeaderBackColor, HeaderBackColor, AlternateColor, BackColor);

            FarPoint.Win.Spread.NamedStyle ColumnHader = new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "HeaderDefault", style6);
            FarPoint.Win.Spread.NamedStyle CornerHeader = new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "HeaderDefault", style8);
            FarPoint.Win.Spread.NamedStyle RowHeader = new FarPoint.Win.Spread.NamedStyle("RowHeaders", "HeaderDefault", style7);
            FarPoint.Win.Spread.NamedStyle DataArea = new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault", ColumnHighLight);
            FarPoint.Win.Spread.SpreadSkin skin1 = new FarPoint.Win.Spread.SpreadSkin("MySkin", enhancedRenderer4, EnhancedScroll, SolidFocus, GradRender, DataArea, ColumnHader, RowHeader, CornerHeader);
            skin1.Apply(pobjGrid);

            // Zero row-header columns removes the row header area. The four-argument overloads put
            // it back when row drag-and-drop is enabled.
            pobjGrid_Sheet.RowHeaderColumnCount = 0;
            // Clicking selects a whole row, one at a time, and the sheet runs in row mode.
            pobjGrid_Sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            pobjGrid_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            pobjGrid_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;

            // Both scroll bars are hidden, so users cannot scroll with scroll bars on this spread.
            pobjGrid.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            pobjGrid.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            pobjGrid.AllowRowMove = false;
            // Columns can be dragged into a new order, but rows cannot.
            pobjGrid.AllowColumnMove = true;
            pobjGrid.TabStripInsertTab = false;

            // Default appearance of header cells...
            pobjGrid_Sheet.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            pobjGrid_Sheet.ColumnHeader.Rows[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            // Header row: Verdana 8 bold, centred both ways, in the header fore colour.
            pobjGrid_Sheet.ColumnHeader.Rows[0].Font = new Font("Verdana", 8.0f, System.Drawing.FontStyle.Bold);
            // The fore colour is taken from the UISettings passed in, not from the active theme.
            pobjGrid_Sheet.ColumnHeader.Rows[0].ForeColor = HeaderForeColor;
            pobjGrid_Sheet.ColumnHeader.Rows[0].Renderer = CellHeaderRenderer;

            // Gridline appearance...
            pobjGrid_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray, Color.LightGray, Color.LightGray, 1);
            pobjGrid_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray, Color.LightGray, Color.LightGray, 1);
            pobjGrid_Sheet.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray);
            pobjGrid_Sheet.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray);

            // Body font is Verdana 8.25 regular, and the default row height is 18.
            pobjGrid.Font = new Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular);
            pobjGrid_Sheet.Rows.Default.Height = 18f;

            // Two alternating row entries: the first entry uses the alternate colour and the
            // second the background colour.
            pobjGrid_Sheet.AlternatingRows[0].BackColor = AlternateColor;
            pobjGrid_Sheet.AlternatingRows[1].BackColor = BackColor;

            // Undo is turned off on the spread.
            pobjGrid.AllowUndo = false;

            pobjGrid.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            pobjGrid.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
        }

        /// <summary>
        /// Theme-driven version of the UISettings overload. The sheet tab colours differ slightly,
        /// and when the global gbIsRowDragDrop flag is set it adds a bold row header column and
        /// allows rows to be dragged. The two bool parameters are not read in the body.
        /// </summary>
        public static void GetFarSpreadSettings(ref FarPoint.Win.Spread.FpSpread pobjGrid, ref FarPoint.Win.Spread.SheetView pobjGrid_Sheet, bool pDoAutoSize, bool pblnWithHeader)
        {
            // All four colours come from the active theme at the time of the call.
            Color BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
            Color AlternateColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
            Color HeaderBackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);
            Color HeaderForeColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderForeColor);

            FarPoint.Win.Spread.StyleInfo ColumnHighLight = new FarPoint.Win.Spread.StyleInfo();
            ColumnHighLight.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.CellType.GradientHeaderRenderer CellHeaderRenderer = new FarPoint.Win.Spread.CellType.GradientHeaderRenderer(HeaderBackColor, HeaderBackColor, HeaderBackColor, HeaderBackColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal, HeaderBackColor, HeaderBackColor);
            CellHeaderRenderer.WordWrap = false;
            FarPoint.Win.Spread.StyleInfo style6 = new FarPoint.Win.Spread.StyleInfo();
            style6.BackColor = HeaderBackColor;
            style6.Renderer = CellHeaderRenderer;

            FarPoint.Win.Spread.StyleInfo style7 = new FarPoint.Win.Spread.StyleInfo();
            style7.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.StyleInfo style8 = new FarPoint.Win.Spread.StyleInfo();
            style8.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.GradientSelectionRenderer GradRender = new FarPoint.Win.Spread.GradientSelectionRenderer();
            GradRender.Color1 = clsBALCommon.gobjclsVariable.InvertColor(BackColor);
            GradRender.Color2 = clsBALCommon.gobjclsVariable.InvertColor(BackColor);
            GradRender.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            // Opacity 70, the same as the UISettings overload.
            GradRender.Opacity = 70;

            FarPoint.Win.Spread.EnhancedInterfaceRenderer enhancedRenderer4 = new FarPoint.Win.Spread.EnhancedInterfaceRenderer();
            enhancedRenderer4.ArrowColorDisabled = HeaderBackColor;
            enhancedRenderer4.ArrowColorEnabled = HeaderBackColor;
            enhancedRenderer4.ScrollBoxBackgroundColor = HeaderBackColor;
            enhancedRenderer4.TabShape = FarPoint.Win.Spread.EnhancedInterfaceRenderer.SheetTabShape.TabSquare;
            enhancedRenderer4.TabStripButtonStyle = FarPoint.Win.Spread.EnhancedInterfaceRenderer.ButtonStyles.Standard;
            enhancedRenderer4.TabStripButtonFlatStyle = System.Windows.Forms.FlatStyle.Popup;
            enhancedRenderer4.SheetTabBorderColor = HeaderBackColor;
            // In this overload every sheet tab colour is the background colour, whereas the first
            // two overloads mix in the header colour.
            enhancedRenderer4.SheetTabLowerActiveColor = BackColor;
            enhancedRenderer4.SheetTabUpperActiveColor = BackColor;
            enhancedRenderer4.SheetTabLowerNormalColor = BackColor;
            enhancedRenderer4.SheetTabUpperNormalColor = BackColor;
            enhancedRenderer4.TabStripBackgroundColor = BackColor;
            enhancedRenderer4.SplitBarBackgroundColor = BackColor;
            enhancedRenderer4.SplitBarDarkColor = BackColor;
            enhancedRenderer4.SplitBarLightColor = BackColor;
            enhancedRenderer4.SplitBoxBackgroundColor = BackColor;
            enhancedRenderer4.SplitBoxBorderColor = HeaderBackColor;
            enhancedRenderer4.GrayAreaColor = BackColor;

            FarPoint.Win.Spread.SolidFocusIndicatorRenderer SolidFocus = new FarPoint.Win.Spread.SolidFocusIndicatorRenderer(clsBALCommon.gobjclsVariable.InvertColor(HeaderBackColor), 1);
            FarPoint.Win.Spread.EnhancedScrollBarRenderer EnhancedScroll = new FarPoint.Win.Spread.EnhancedScrollBarRenderer(HeaderBackColor, HeaderBackColor, HeaderBackColor, BackColor, HeaderBackColor, BackColor, HeaderBackColor, HeaderBackColor, HeaderBackColor, AlternateColor, BackColor);

            FarPoint.Win.Spread.NamedStyle ColumnHader = new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "HeaderDefault", style6);
            FarPoint.Win.Spread.NamedStyle CornerHeader = new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "HeaderDefault", style8);
            FarPoint.Win.Spread.NamedStyle RowHeader = new FarPoint.Win.Spread.NamedStyle("RowHeaders", "HeaderDefault", style7);
            FarPoint.Win.Spread.NamedStyle DataArea = new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault", ColumnHighLight);
            FarPoint.Win.Spread.SpreadSkin skin1 = new FarPoint.Win.Spread.SpreadSkin("MySkin", enhancedRenderer4, EnhancedScroll, SolidFocus, GradRender, DataArea, ColumnHader, RowHeader, CornerHeader);
            skin1.Apply(pobjGrid);

            // Starts with no row header; the drag-and-drop branch below may add one.
            pobjGrid_Sheet.RowHeaderColumnCount = 0;
            pobjGrid_Sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            pobjGrid_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            pobjGrid_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;

            pobjGrid.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            pobjGrid.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            pobjGrid.AllowRowMove = false;
            pobjGrid.AllowColumnMove = true;
            pobjGrid.TabStripInsertTab = false;

            // Default appearance of header cells...
            pobjGrid_Sheet.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            pobjGrid_Sheet.ColumnHeader.Rows[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            pobjGrid_Sheet.ColumnHeader.Rows[0].Font = new Font("Verdana", 8.0f, System.Drawing.FontStyle.Bold);
            pobjGrid_Sheet.ColumnHeader.Rows[0].ForeColor = HeaderForeColor;
            pobjGrid_Sheet.ColumnHeader.Rows[0].Renderer = CellHeaderRenderer;
            pobjGrid_Sheet.Rows.Default.Height = 18f;

            // The flag is read at each call, so changing it affects only spreads skinned after the
            // change.
            if (clsBALCommon.gobjclsVariable.gbIsRowDragDrop)
            {
                // One row-header column gives users a handle to drag rows, and AllowRowMove turns
                // dragging on.
                pobjGrid_Sheet.RowHeaderColumnCount = 1;
                pobjGrid.AllowRowMove = true;

                // The row header takes the same font, alignment, colour and renderer as the column
                // headers.
                pobjGrid_Sheet.RowHeader.Visible = true;
                pobjGrid_Sheet.RowHeader.Columns[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                pobjGrid_Sheet.RowHeader.Columns[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                pobjGrid_Sheet.RowHeader.Columns[0].Font = new Font("Verdana", 8.0f, System.Drawing.FontStyle.Bold);
                pobjGrid_Sheet.RowHeader.Columns[0].ForeColor = HeaderForeColor;
                pobjGrid_Sheet.RowHeader.Columns[0].Renderer = CellHeaderRenderer;

                // Row-header columns can still be resized by default.
                pobjGrid_Sheet.RowHeader.Columns.Default.Resizable = true;
                // Locks the height of every row that exists now. Rows added later are not covered
                // by this loop.
                foreach (FarPoint.Win.Spread.Row Row in pobjGrid_Sheet.Rows)
                {
                    Row.Resizable = false;
                }
            }
            // Gridline appearance...
            pobjGrid_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray, Color.LightGray, Color.LightGray, 1);
            pobjGrid_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray, Color.LightGray, Color.LightGray, 1);
            pobjGrid_Sheet.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray);
            pobjGrid_Sheet.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray);

            // Set after the grid lines, with the same body font as the other overloads.
            pobjGrid.Font = new Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular);

            pobjGrid_Sheet.AlternatingRows[0].BackColor = AlternateColor;
            pobjGrid_Sheet.AlternatingRows[1].BackColor = BackColor;

            pobjGrid.AllowUndo = false;

            pobjGrid.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            pobjGrid.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
        }
        /// <summary>
        /// Step for step the same as the four-argument GetFarSpreadSettings overload, except that
        /// the selection opacity is 40. As there, the two bool parameters are not read.
        /// </summary>
        public static void GetFarSpreadSettings_Blotter(ref FarPoint.Win.Spread.FpSpread pobjGrid, ref FarPoint.Win.Spread.SheetView pobjGrid_Sheet, bool pDoAutoSize, bool pblnWithHeader)
        {
            Color BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
            Color AlternateColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
            Color HeaderBackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);
            Color HeaderForeColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderForeColor);

            FarPoint.Win.Spread.StyleInfo ColumnHighLight = new FarPoint.Win.Spread.StyleInfo();
            ColumnHighLight.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.CellType.GradientHeaderRenderer CellHeaderRenderer = new FarPoint.Win.Spread.CellType.GradientHeaderRenderer(HeaderBackColor, HeaderBackColor, HeaderBackColor, HeaderBackColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal, HeaderBackColor, HeaderBackColor);
            CellHeaderRenderer.WordWrap = false;
            FarPoint.Win.Spread.StyleInfo style6 = new FarPoint.Win.Spread.StyleInfo();
            style6.BackColor = HeaderBackColor;
            style6.Renderer = CellHeaderRenderer;

            FarPoint.Win.Spread.StyleInfo style7 = new FarPoint.Win.Spread.StyleInfo();
            style7.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.StyleInfo style8 = new FarPoint.Win.Spread.StyleInfo();
            style8.BackColor = HeaderBackColor;

            FarPoint.Win.Spread.GradientSelectionRenderer GradRender = new FarPoint.Win.Spread.GradientSelectionRenderer();
            GradRender.Color1 = clsBALCommon.gobjclsVariable.InvertColor(BackColor);
            GradRender.Color2 = clsBALCommon.gobjclsVariable.InvertColor(BackColor);
            GradRender.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            // Opacity 40, which is the only setting that differs from the four-argument overload.
            GradRender.Opacity = 40;

            FarPoint.Win.Spread.EnhancedInterfaceRenderer enhancedRenderer4 = new FarPoint.Win.Spread.EnhancedInterfaceRenderer();
            enhancedRenderer4.ArrowColorDisabled = HeaderBackColor;
            enhancedRenderer4.ArrowColorEnabled = HeaderBackColor;
            enhancedRenderer4.ScrollBoxBackgroundColor = HeaderBackColor;
            enhancedRenderer4.TabShape = FarPoint.Win.Spread.EnhancedInterfaceRenderer.SheetTabShape.TabSquare;
            enhancedRenderer4.TabStripButtonStyle = FarPoint.Win.Spread.EnhancedInterfaceRenderer.ButtonStyles.Standard;
            enhancedRenderer4.TabStripButtonFlatStyle = System.Windows.Forms.FlatStyle.Popup;
            enhancedRenderer4.SheetTabBorderColor = HeaderBackColor;
            enhancedRenderer4.SheetTabLowerActiveColor = BackColor;
            enhancedRenderer4.SheetTabUpperActiveColor = BackColor;
            enhancedRenderer4.SheetTabLowerNormalColor = BackColor;
            enhancedRenderer4.SheetTabUpperNormalColor = BackColor;
            enhancedRenderer4.TabStripBackgroundColor = BackColor;
            enhancedRenderer4.SplitBarBackgroundColor = BackColor;
            enhancedRenderer4.SplitBarDarkColor = BackColor;
            enhancedRenderer4.SplitBarLightColor = BackColor;
            enhancedRenderer4.SplitBoxBackgroundColor = BackColor;
            enhancedRenderer4.SplitBoxBorderColor = HeaderBackColor;
            enhancedRenderer4.GrayAreaColor = BackColor;

            FarPoint.Win.Spread.SolidFocusIndicatorRenderer SolidFocus = new FarPoint.Win.Spread.SolidFocusIndicatorRenderer(clsBALCommon.gobjclsVariable.InvertColor(HeaderBackColor), 1);
            FarPoint.Win.Spread.EnhancedScrollBarRenderer EnhancedScroll = new FarPoint.Win.Spread.EnhancedScrollBarRenderer(HeaderBackColor, HeaderBackColor, HeaderBackColor, BackColor, HeaderBackColor, BackColor, HeaderBackColor, HeaderBackColor, HeaderBackColor, AlternateColor, BackColor);

            FarPoint.Win.Spread.NamedStyle ColumnHader = new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "HeaderDefault", style6);
            FarPoint.Win.Spread.NamedStyle CornerHeader = new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "HeaderDefault", style8);
            FarPoint.Win.Spread.NamedStyle RowHeader = new FarPoint.Win.Spread.NamedStyle("RowHeaders", "HeaderDefault", style7);
            FarPoint.Win.Spread.NamedStyle DataArea = new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault", ColumnHighLight);
            FarPoint.Win.Spread.SpreadSkin skin1 = new FarPoint.Win.Spread.SpreadSkin("MySkin", enhancedRenderer4, EnhancedScroll, SolidFocus, GradRender, DataArea, ColumnHader, RowHeader, CornerHeader);
            skin1.Apply(pobjGrid);

            pobjGrid_Sheet.RowHeaderColumnCount = 0;
            pobjGrid_Sheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            pobjGrid_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            pobjGrid_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;

            pobjGrid.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            pobjGrid.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            pobjGrid.AllowRowMove = false;
            pobjGrid.AllowColumnMove = true;
            pobjGrid.TabStripInsertTab = false;

            // Default appearance of header cells...
            pobjGrid_Sheet.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            pobjGrid_Sheet.ColumnHeader.Rows[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            pobjGrid_Sheet.ColumnHeader.Rows[0].Font = new Font("Verdana", 8.0f, System.Drawing.FontStyle.Bold);
            pobjGrid_Sheet.ColumnHeader.Rows[0].ForeColor = HeaderForeColor;
            pobjGrid_Sheet.ColumnHeader.Rows[0].Renderer = CellHeaderRenderer;
            pobjGrid_Sheet.Rows.Default.Height = 18f;

            // Same row drag-and-drop handling as the four-argument overload, driven by the same
            // global flag.
            if (clsBALCommon.gobjclsVariable.gbIsRowDragDrop)
            {
                pobjGrid_Sheet.RowHeaderColumnCount = 1;
                pobjGrid.AllowRowMove = true;

                pobjGrid_Sheet.RowHeader.Visible = true;
                pobjGrid_Sheet.RowHeader.Columns[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                pobjGrid_Sheet.RowHeader.Columns[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                pobjGrid_Sheet.RowHeader.Columns[0].Font = new Font("Verdana", 8.0f, System.Drawing.FontStyle.Bold);
                pobjGrid_Sheet.RowHeader.Columns[0].ForeColor = HeaderForeColor;
                pobjGrid_Sheet.RowHeader.Columns[0].Renderer = CellHeaderRenderer;

                pobjGrid_Sheet.RowHeader.Columns.Default.Resizable = true;
                foreach (FarPoint.Win.Spread.Row Row in pobjGrid_Sheet.Rows)
                {
                    Row.Resizable = false;
                }
            }
            // Gridline appearance...
            pobjGrid_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray, Color.LightGray, Color.LightGray, 1);
            pobjGrid_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray, Color.LightGray, Color.LightGray, 1);
            pobjGrid_Sheet.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray);
            pobjGrid_Sheet.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.LightGray);

            pobjGrid.Font = new Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular);

            pobjGrid_Sheet.AlternatingRows[0].BackColor = AlternateColor;
            pobjGrid_Sheet.AlternatingRows[1].BackColor = BackColor;

            pobjGrid.AllowUndo = false;

            pobjGrid.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            pobjGrid.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
        }


        /// <summary>
        /// Scans the first header row from left to right for a cell whose Tag text equals the given
        /// name. It returns the matching column index as a boxed int, or null when no tagged cell
        /// matches. Callers have to test for null before unboxing.
        /// </summary>
        public static object GetSelectedColumnIndex(FarPoint.Win.Spread.SheetView pobjFarPoint, string pstrColumnName)
        {
            // Holds null until a match is found; a sheet with zero columns returns null at once.
            object valFind = null;
            try
            {
                for (int i = 0; i <= pobjFarPoint.Columns.Count - 1; i++)
                {
                    // Header cells without a Tag are skipped.
                    if (pobjFarPoint.ColumnHeader.Cells[0, i].Tag != null)
                    {
                        try
                        {
                            // Compared case-sensitively through ToString.
                            if (pobjFarPoint.ColumnHeader.Cells[0, i].Tag.ToString() == pstrColumnName)
                            {
                                // Stores the first match and stops, so with duplicate tags the
                                // leftmost column wins.
                                valFind = i;
                                break;
                            }
                        }
                        catch (Exception Ex)
                        {
                            // The inner handler logs and rethrows, and the outer handler below
                            // logs the same exception a second time before rethrowing again.
                            MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS, "SettingsManager", "GetSelectedColumnIndex", Ex, string.Empty,
                              MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK,
                              "To be decided", MiraVex.clsConstantsEnums.EnumRequestType.METHOD);
                            throw;

                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Logs with the full signature text as the method name, then rethrows.
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS, "SettingsManager", "GetSelectedColumnIndex(FarPoint.Win.Spread.SheetView pobjFarPoint, string pstrColumnName)", Ex, string.Empty,
                              MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK,
                              "To be decided", MiraVex.clsConstantsEnums.EnumRequestType.METHOD);
                throw;
            }
            // Returns a boxed Int32; for example, a match in the third column returns 2.
            return valFind;
        }

        /// <summary>
        /// Reloads the main settings file into the shared document and, for each node, sets the
        /// column at UserIndex to the node's width, visibility and cell type. It sets no header
        /// text, tag, data field or alignment. It then sizes the row count from rowCount and the
        /// number of non-empty rows, and takes no lock.
        /// </summary>
        public static void FormatFarPointColumnSettting(FarPoint.Win.Spread.SheetView fpMainSheet, string gridName, short rowCount)
        {
            try
            {
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;

                // Loading by path discards unsaved edits in the shared document, just as
                // LoadGridColumnSettings does.
                _xml.Load(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                // UserIndex values must fall in 0..node count - 1, as in the other FarPoint
                // loaders.
                fpMainSheet.Columns.Count = columnsNode.Count;
                foreach (XmlNode columnNode in columnsNode)
                {
                    // Width and visibility come from UserWidth and Visible, parsed strictly by
                    // Int32.Parse and bool.Parse.
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Width = Int32.Parse(columnNode.Attributes[_cUserWidth].Value);
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Visible = bool.Parse(columnNode.Attributes[_cVisible].Value);
                    // Handles the same codes as the other loaders except "f13" and "f14", which
                    // fall to the text cell here.
                    switch (columnNode.Attributes[_cFormat].Value.ToString())
                    {
                        case "f0":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.integerCellType;
                            break;
                        case "f2":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.doubleCellType;
                            break;
                        case "f3":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.doubleCellTypeNS;
                            break;
                        case "f4":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.checkBoxCellType;
                            break;
                        case "f5":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd-MMM-yyyy hh:mm:ss";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            break;
                        case "f6":
                            // As elsewhere, "f6" shows whatever format the shared date-time cell
                            // type last received.
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            break;
                        case "f7":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.integerCellTypeQty;
                            break;
                        case "f8":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.imageCellType;
                            break;
                        case "f9":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.colorPickerCellType;
                            break;
                        case "f10":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd-MMM-yyyy hh:mm:ss tt";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            break;
                        case "f11":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd-MMM-yyyy";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            break;
                        case "f12":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd/MM/yyyy";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            break;
                        // Text cell for any other code.
                        default:
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.textCellType;
                            break;
                    }
                }
                // Keeps two spare rows below the data when the data outgrows rowCount. For
                // example, with rowCount 20 and 25 non-empty rows the sheet gets 27 rows; with 10
                // non-empty rows it gets 20.
                if (fpMainSheet.NonEmptyRowCount > rowCount)
                {
                    // NonEmptyRowCount counts rows that hold data.
                    fpMainSheet.Rows.Count = fpMainSheet.NonEmptyRowCount + 2;
                }
                else
                {
                    // When the data fits, the sheet gets exactly rowCount rows.
                    fpMainSheet.Rows.Count = rowCount;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Main-file counterpart of the blotter loader. Under the lock it reloads the main settings
        /// file into the shared document and sets each column's tag, width, visibility, data field,
        /// alignment, cell type and localized header. It has no algo-privilege hiding and maps
        /// "f13" to the user-preference decimal cell.
        /// </summary>
        public static void LoadFarPointColumnSettting(FarPoint.Win.Spread.SheetView fpMainSheet, string gridName)
        {
            try
            {
                // The lock is taken inside the try, and the catch below releases it.
                System.Threading.Monitor.Enter(settingsManagerLock);
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;
                // FileShare.ReadWrite allows other handles on the main settings file to stay open
                // during the load.
                FileStream fs = new FileStream(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                _xml.Load(fs);
                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                // Resizes the sheet to one column per node before the nodes are placed by
                // UserIndex.
                fpMainSheet.Columns.Count = columnsNode.Count;
                foreach (XmlNode columnNode in columnsNode)
                {
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Tag = columnNode.Attributes[_cName].Value;
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Width = Int32.Parse(columnNode.Attributes[_cUserWidth].Value);
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Visible = bool.Parse(columnNode.Attributes[_cVisible].Value);
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].DataField = columnNode.Attributes[_cData].Value;

                    // Alignment is applied only for values 0 to 5, as in the blotter loader.
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(columnNode.Attributes[_cAlignment].Value) >= 0 && clsBALCommon.gobjclsFunction.ConvertToInt(columnNode.Attributes[_cAlignment].Value) <= 5)
                    {
                        fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].HorizontalAlignment = (FarPoint.Win.Spread.CellHorizontalAlignment)clsBALCommon.gobjclsFunction.ConvertToInt(columnNode.Attributes[_cAlignment].Value);
                    }

                    // Same mapping as the blotter loader up to "f12"; there is no "f14" case here.
                    switch (columnNode.Attributes[_cFormat].Value.ToString())
                    {
                        case "f0":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.integerCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f2":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.doubleCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f3":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.doubleCellTypeNS;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f4":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.checkBoxCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.checkBoxCellType;
                            break;
                        case "f5":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd-MMM-yyyy hh:mm:ss";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f6":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f7":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.integerCellTypeQty;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f8":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.imageCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f9":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.colorPickerCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f10":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd-MMM-yyyy hh:mm:ss tt";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f11":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd-MMM-yyyy";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        case "f12":
                            MiraVex.clsBALCommon.dateTimeCellType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                            MiraVex.clsBALCommon.dateTimeCellType.UserDefinedFormat = "dd/MM/yyyy";
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.dateTimeCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        // Uses the user-preference decimal cell. The blotter loader maps "f13" to
                        // a fixed four-decimal cell.
                        case "f13":
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.doubleCellTypeWithUserPrefDec;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                        // Any unknown code gives a text column with a localized header.
                        default:
                            fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].CellType = MiraVex.clsBALCommon.textCellType;
                            fpMainSheet.ColumnHeader.Cells[0, Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Value = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                            break;
                    }
                }
                // The stream is closed before the lock is released.
                fs.Close();
                System.Threading.Monitor.Exit(settingsManagerLock);
            }
            catch (Exception e)
            {
                // Releases the lock before passing the exception on.
                System.Threading.Monitor.Exit(settingsManagerLock);
                throw e;
            }
        }

        /// <summary>
        /// Adds one typed column to the given table for each node of the grid's Columns node in the
        /// main settings file, in UserIndex order, named by the localized header text. It returns
        /// the same table instance it was given, with the new columns added. The lock is released
        /// in the finally block on every path.
        /// </summary>
        public static System.Data.DataTable LoadDataTableColumnSettting(System.Data.DataTable dtMainTable, string gridName)
        {
            try
            {
                // Entered inside the try, and released by the finally block.
                System.Threading.Monitor.Enter(settingsManagerLock);
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;                
                FileStream fs = new FileStream(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                _xml.Load(fs);
                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                string[] dtColumnNames = new string[columnsNode.Count];
                // Keeps each node next to its name so the type lookup below uses the same node.
                XmlNode[] dtColumnNodes = new XmlNode[columnsNode.Count];
                foreach (XmlNode columnNode in columnsNode)
                {
                    // Names and nodes are both placed by UserIndex, so the type below comes from
                    // the same node as the name at position i.
                    dtColumnNames[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)] = clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value);
                    dtColumnNodes[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)] = columnNode;
                }
                // Walks positions in UserIndex order, so the DataTable's column order matches the
                // user's saved order.
                for (int i = 0; i < dtColumnNames.Length; i++)
                {
                    // Maps codes to types: f0 and f7 to Int32; f2, f3 and f13 to Double; f4 to
                    // Boolean; f5, f6, f10, f11 and f12 to DateTime; anything else, including f8,
                    // f9 and f14, to String.
                    switch (dtColumnNodes[i].Attributes[_cFormat].Value.ToString())
                    {
                        // DataColumnCollection.Add throws when the table already has a column of
                        // that name. This covers two nodes with the same header text, or a table
                        // that already has these columns from an earlier call.
                        case "f0":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(System.Int32));
                            break;
                        case "f2":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(System.Double));
                            break;
                        case "f3":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(System.Double));
                            break;
                        case "f4":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(System.Boolean));
                            break;
                        case "f5":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(System.DateTime));
                            break;
                        case "f6":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(System.DateTime));
                            break;
                        case "f7":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(System.Int32));
                            break;
                        case "f10":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(DateTime));
                            break;
                        case "f11":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(DateTime));
                            break;
                        case "f12":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(DateTime));
                            break;
                        // "f13" is Double here, whichever cell type the FarPoint loaders pick for
                        // it.
                        case "f13":
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(double));
                            break;
                        // Strings are the fallback type for any code not listed.
                        default:
                            dtMainTable.Columns.Add(dtColumnNames[i], typeof(System.String));
                            break;
                    }
                }
                fs.Close();
                // Returns the argument itself; no copy of the table is made.
                return dtMainTable;
                
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs for both the return and the rethrow, so the lock is released either way.
                System.Threading.Monitor.Exit(settingsManagerLock);
            }
        }

        /// <summary>
        /// Same column setup as LoadFarPointColumnSettting, including the reload of the main file,
        /// the tag, width, visibility, data field and alignment, but without cell types or header
        /// text. Use it when only layout must be refreshed.
        /// </summary>
        public static void LoadFarPointColumnSetttingWidth(FarPoint.Win.Spread.SheetView fpMainSheet, string gridName)
        {
            try
            {
                System.Threading.Monitor.Enter(settingsManagerLock);
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;
                FileStream fs = new FileStream(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                _xml.Load(fs);
                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                // UserIndex values must fall in 0..node count - 1, as in the other loaders.
                fpMainSheet.Columns.Count = columnsNode.Count;
                foreach (XmlNode columnNode in columnsNode)
                {
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Tag = columnNode.Attributes[_cName].Value;
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Width = Int32.Parse(columnNode.Attributes[_cUserWidth].Value);
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].Visible = bool.Parse(columnNode.Attributes[_cVisible].Value);
                    fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].DataField = columnNode.Attributes[_cData].Value;

                    // Alignment follows the same 0..5 rule as the other FarPoint loaders.
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(columnNode.Attributes[_cAlignment].Value) >= 0 && clsBALCommon.gobjclsFunction.ConvertToInt(columnNode.Attributes[_cAlignment].Value) <= 5)
                    {
                        fpMainSheet.Columns[Int32.Parse(columnNode.Attributes[_cUserIndex].Value)].HorizontalAlignment = (FarPoint.Win.Spread.CellHorizontalAlignment)clsBALCommon.gobjclsFunction.ConvertToInt(columnNode.Attributes[_cAlignment].Value);
                    }
                }
                fs.Close();
                System.Threading.Monitor.Exit(settingsManagerLock);

            }
            catch
            {
                System.Threading.Monitor.Exit(settingsManagerLock);
                throw;
            }
        }

        /// <summary>
        /// Copies each sheet column's current Index and Width back into the UserIndex and UserWidth
        /// of the node with the same Name, then marks the document dirty. It edits the document
        /// already in memory and does not reload it.
        /// </summary>
        public static void SaveFarPointColumnSettting(FarPoint.Win.Spread.SheetView fpMainSheet, string gridName)
        {
            try
            {
                System.Threading.Monitor.Enter(settingsManagerLock);
                string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;

                // Reads whatever _xml holds now, so the document that the matching loader last
                // loaded is the one that gets edited.
                XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
                foreach (XmlNode columnNode in columnsNode)
                {
                    // The sheet column is looked up by the node's Name value, and Index is stored
                    // as the new UserIndex.
                    columnNode.Attributes[_cUserIndex].Value = fpMainSheet.Columns[columnNode.Attributes[_cName].Value].Index.ToString();
                    columnNode.Attributes[_cUserWidth].Value = fpMainSheet.Columns[columnNode.Attributes[_cName].Value].Width.ToString();
                }
                // Marks the document for the next SaveSettings, while still inside the lock.
                _isDirty = true;
                System.Threading.Monitor.Exit(settingsManagerLock);
            }
            catch
            {
                System.Threading.Monitor.Exit(settingsManagerLock);
                throw;
            }
        }

        /// <summary>
        /// Fills a two-column sheet with one row per child of the grid node itself (the XPath has
        /// no CellStyles suffix): the Name goes in column 0 and the parsed BackColor in column 1.
        /// Every child of that grid node therefore needs Name and BackColor attributes.
        /// </summary>
        public static void GetOIBCellStyles(ref FarPoint.Win.Spread.SheetView fpMainSheet, string gridName)
        {
            try
            {
                System.Threading.Monitor.Enter(settingsManagerLock);
                // The XPath ends at the grid node, so all of its children become rows.
                string cellStyleXPath = _cSettings + "/" + _cGrid + "/" + gridName;
                XmlNodeList cellStylesNode = _xml.SelectSingleNode(cellStyleXPath).ChildNodes;
                int colorRow = 0;
                ColorConverter Converter = new ColorConverter();
                // Row count is set to the node count first, so row i lines up with node i.
                fpMainSheet.RowCount = cellStylesNode.Count;
                for (colorRow = 0; colorRow < cellStylesNode.Count; colorRow++)
                {
                    fpMainSheet.Cells[colorRow, 0].Value = Convert.ToString(cellStylesNode[colorRow].Attributes[_cName].Value);
                    // Uses ConvertFromString, which parses with the current culture, while
                    // LoadCellStyleSettings uses the invariant form.
                    fpMainSheet.Cells[colorRow, 1].BackColor = (Color)Converter.ConvertFromString(cellStylesNode[colorRow].Attributes[_cBackColor].Value);
                }
                System.Threading.Monitor.Exit(settingsManagerLock);
            }
            catch
            {
                System.Threading.Monitor.Exit(settingsManagerLock);
                throw;
            }
        }

        /// <summary>
        /// Inverse of GetOIBCellStyles: copies the name in column 0 and the back colour in column 1
        /// of each row into the matching node. It also resets the sheet's row count to the node
        /// count, and it neither marks the document dirty nor takes the lock.
        /// </summary>
        public static void SetOIBCellStyles(ref FarPoint.Win.Spread.SheetView fpMainSheet, string gridName)
        {
            try
            {
                // Same XPath as GetOIBCellStyles, the grid node itself.
                string cellStyleXPath = _cSettings + "/" + _cGrid + "/" + gridName;
                XmlNodeList cellStylesNode = _xml.SelectSingleNode(cellStyleXPath).ChildNodes;
                int colorRow = 0;
                ColorConverter Converter = new ColorConverter();
                // Setting RowCount before the loop drops extra rows or adds empty ones, so every
                // node has a row to read.
                fpMainSheet.RowCount = cellStylesNode.Count;
                for (colorRow = 0; colorRow < cellStylesNode.Count; colorRow++)
                {
                    // A row whose column 0 holds no value makes Value null, and ToString throws
                    // here.
                    cellStylesNode[colorRow].Attributes[_cName].Value = fpMainSheet.Cells[colorRow, 0].Value.ToString();
                    // Written with the current-culture ConvertToString, which pairs with
                    // GetOIBCellStyles' ConvertFromString.
                    cellStylesNode[colorRow].Attributes[_cBackColor].Value = Converter.ConvertToString(fpMainSheet.Cells[colorRow, 1].BackColor);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Resets cell type, font, tag, text and value on every cell of the sheet, in five passes
        /// over the same range from (0,0) to the last row and column.
        /// </summary>
        public static void ClearFarSpreadValues(FarPoint.Win.Spread.SheetView fpMainSheet)
        {
            // The range covers rows 0..Rows.Count-1 and columns 0..Columns.Count-1, the whole
            // sheet.
            fpMainSheet.Cells[0, 0, fpMainSheet.Rows.Count - 1, fpMainSheet.Columns.Count - 1].ResetCellType();
            fpMainSheet.Cells[0, 0, fpMainSheet.Rows.Count - 1, fpMainSheet.Columns.Count - 1].ResetFont();
            fpMainSheet.Cells[0, 0, fpMainSheet.Rows.Count - 1, fpMainSheet.Columns.Count - 1].ResetTag();
            fpMainSheet.Cells[0, 0, fpMainSheet.Rows.Count - 1, fpMainSheet.Columns.Count - 1].ResetText();
            fpMainSheet.Cells[0, 0, fpMainSheet.Rows.Count - 1, fpMainSheet.Columns.Count - 1].ResetValue();
        }

        /// <summary>
        /// Fills the list with the localized header text and visibility of each required column in
        /// the blotter file. Algo columns are left out for users without algo privilege, and three
        /// derivative columns are removed when both derivative flags are off. The blotter file
        /// replaces the shared document, and no lock is taken.
        /// </summary>
        public static void ReadOIBlotterColumnsFromBlotterAppSetting(ref CheckedListBox chklstBlotterColumns, string gridName)
        {
            string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;

            // Opened read-write and shared, even though this method only reads.
            FileStream fs = new FileStream(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            _xml.Load(fs);

            foreach (XmlNode columnNode in _xml.SelectSingleNode(columnsXPath).ChildNodes)
            {
                // Only nodes whose isRequired text is exactly "1" are shown.
                if (columnNode.Attributes[_cisRequired].Value == "1")
                {
                    // An item is added unless the user lacks algo privilege and the column is one
                    // of the three algo columns.
                    if (clsBALCommon.gobjclsLogin.gbAlgoPrivilege || (columnNode.Attributes[_cName].Value != "OIB_ALGO_STATUS" && columnNode.Attributes[_cName].Value != "OIB_ALGO_AVG_PRICE" && columnNode.Attributes[_cName].Value != "OIB_FIX_ALGO_FLG"))
                        chklstBlotterColumns.Items.Add(clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value), bool.Parse(columnNode.Attributes[_cVisible].Value));

                    // When both gblnNSEDrv and gblnBSEDrv are false, the items for OIB_EXPDATE,
                    // OIB_OPTION_TYPE and OIB_STRIKE_PRICE are taken out again just after being
                    // added.
                    if (!clsVariables.gblnNSEDrv && !clsVariables.gblnBSEDrv)
                    {
                        // Items.Remove takes out the first item equal to the header text. With two
                        // columns of the same header text, the earlier item would be the one
                        // removed.
                        if (columnNode.Attributes[_cName].Value == "OIB_EXPDATE" || columnNode.Attributes[_cName].Value == "OIB_OPTION_TYPE" || columnNode.Attributes[_cName].Value == "OIB_STRIKE_PRICE")
                            chklstBlotterColumns.Items.Remove(clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value));
                    }
                }
            }
            fs.Close();
        }

        /// <summary>
        /// Main-file counterpart of ReadOIBlotterColumnsFromBlotterAppSetting. It lists every
        /// required column with its Visible state, with no algo or derivative filtering. The main
        /// file replaces the shared document.
        /// </summary>
        public static void ReadOIBlotterColumnsFromAppSetting(ref CheckedListBox chklstBlotterColumns, string gridName)
        {
            string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;

            // Loaded by path, so unsaved edits in the shared document are discarded.
            _xml.Load(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

            foreach (XmlNode columnNode in _xml.SelectSingleNode(columnsXPath).ChildNodes)
            {
                // The same exact "1" test as the blotter version.
                if (columnNode.Attributes[_cisRequired].Value == "1")
                {
                    chklstBlotterColumns.Items.Add(clsBALCommon.gobjclsFunction.GetResourceString(columnNode.Attributes[_cHeaderText].Value), bool.Parse(columnNode.Attributes[_cVisible].Value));
                }
            }
        }

        /// <summary>
        /// Reloads the main settings file, then copies each item's checked state into the Visible
        /// attribute of the first node whose localized header matches the item. It changes only the
        /// in-memory document and sets no dirty flag, so a caller has to set IsDirty before
        /// SaveSettings will write the change.
        /// </summary>
        public static void WriteOIBlotterColumnsInAppSetting(ref CheckedListBox chklstBlotterColumns, string gridName)
        {
            string columnsXPath = _cSettings + "/" + _cGrid + "/" + gridName + "/" + _cColumns;
            // The reload discards any unsaved edits made to _xml before this call.
            _xml.Load(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
            XmlNodeList columnsNode = _xml.SelectSingleNode(columnsXPath).ChildNodes;
            for (int ind = 0; ind < chklstBlotterColumns.Items.Count; ind++)
            {
                for (int col = 0; col < columnsNode.Count; col++)
                {
                    // Matches item text against resolved header text, the same rule as the blotter
                    // writer.
                    if (chklstBlotterColumns.GetItemText(chklstBlotterColumns.Items[ind]) == clsBALCommon.gobjclsFunction.GetResourceString(columnsNode[col].Attributes[_cHeaderText].Value))
                    {
                        // Written as "True" or "False".
                        columnsNode[col].Attributes[_cVisible].Value = chklstBlotterColumns.GetItemChecked(ind).ToString();
                        // Always stops at the first match here, unlike the blotter writer's node-0
                        // exception.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies position, visibility and width from selected blotter columns to the matching algo
        /// blotter columns in the main settings file, then saves. Blotter columns named in
        /// whereClause are ranked by UserIndex and numbered from 4 upward, and each algo column
        /// takes the numbers of its counterpart. A counterpart missing from the lookups throws
        /// KeyNotFoundException before anything is saved.
        /// </summary>
        public static void GetBlotterColumnSettingsForAlgo(string gridNameBlotter, string gridNameAlgoBlotter)
        {
            try
            {
                string columnsXPathBlotter = _cSettings + "/" + _cGrid + "/" + gridNameBlotter + "/" + _cColumns;
                string columnsXPathAlgoBlotter = _cSettings + "/" + _cGrid + "/" + gridNameAlgoBlotter + "/" + _cColumns;

                // A scratch table is used so that filtering and sorting can go through
                // DataTable.Select.
                DataTable blotterTempDT = new System.Data.DataTable();
                DataRow[] blotterRows;
                Dictionary<string, int> dicIndex = new Dictionary<string, int>();
                Dictionary<string, string> dicVisi = new Dictionary<string, string>();
                Dictionary<string, int> dicWidth = new Dictionary<string, int>();
                
                // The table's column names reuse the XML attribute names, so the filter and sort
                // strings below can refer to them.
                blotterTempDT.Columns.Add(_cName, typeof(System.String));
                blotterTempDT.Columns.Add(_cVisible, typeof(System.String));
                blotterTempDT.Columns.Add(_cUserIndex, typeof(System.Int32));
                blotterTempDT.Columns.Add(_cUserWidth, typeof(System.Int32));

                String fColName;
                String fVisible;
                int fIndex;
                int fWidth;
                // A DataTable filter with an IN list on Name. Blotter columns not listed here get
                // no entry in the lookups.
                string whereClause="Name in ('OIB_SYMBOL', 'OIB_INSTRUMENT', 'OIB_EXPDATE', 'OIB_OPTION_TYPE', 'OIB_STRIKE_PRICE', 'SideText', 'OIB_CLIENT_ID', 'OIB_QUANTITY', 'OIB_PREV_EXEC_QTY', 'OIB_ORDER_TYPE', 'OIB_PRICE', 'SourceText', 'OIB_DEALER_ID', 'ClientName', 'OIB_PRODUCT', 'OIB_NSE_OUT_QTY', 'OIB_BSE_OUT_QTY', 'OIB_TOT_EXEC_QTY', 'ExecutedQtyPer', 'ExecutedLot', 'OriginalLot', 'OutStandingQty', 'OutStandingLot', 'TotalOutAtExchange', 'OIB_AVG_PRICE', 'OIB_D2', 'OIB_EXCHANGE_ID', 'OIB_SPREAD_IND')";
                               
                // The main file replaces the shared document. The changes are saved later through
                // SaveSettings, which writes to _filePath.
                _xml.Load(MiraVex.clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                
                foreach (XmlNode blotterColumnNode in _xml.SelectSingleNode(columnsXPathBlotter).ChildNodes)
                {
                    fColName = blotterColumnNode.Attributes[_cName].Value;
                    fVisible = blotterColumnNode.Attributes[_cVisible].Value;
                    // UserIndex and UserWidth go through ConvertToInt rather than Int32.Parse
                    // here.
                    fIndex = MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(blotterColumnNode.Attributes[_cUserIndex].Value);
                    fWidth = MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(blotterColumnNode.Attributes[_cUserWidth].Value);                    
                    blotterTempDT.Rows.Add(new object[] { fColName, fVisible, fIndex, fWidth});
                }                
                // Keeps only the listed names and sorts them by UserIndex ascending, so the result
                // follows the user's blotter order.
                blotterRows = blotterTempDT.Select(whereClause,_cUserIndex);
                for (int ind = 0; ind < blotterRows.Length; ind++)
                {
                    // Renumbers from 4: the first selected row gets 4, the second 5, and so on.
                    // Dictionary.Add throws if the blotter has two nodes with the same Name.
                    dicIndex.Add(blotterRows[ind][_cName].ToString(), ind + 4);
                    dicVisi.Add(blotterRows[ind][_cName].ToString(), blotterRows[ind][_cVisible].ToString());
                    dicWidth.Add(blotterRows[ind][_cName].ToString(), MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(blotterRows[ind][_cUserWidth].ToString()));
                }
                // Each algo node is matched by Name. The named cases map to a blotter name that
                // differs in form, and the default case strips one leading character.
                foreach (XmlNode algoBlotterColumnNode in _xml.SelectSingleNode(columnsXPathAlgoBlotter).ChildNodes)
                {
                    switch (algoBlotterColumnNode.Attributes[_cName].Value)
                    {
                        // AOIB_SIDE takes its settings from the blotter's SideText column.
                        case "AOIB_SIDE":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["SideText"].ToString(); 
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["SideText"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["SideText"].ToString();
                            break;
                        case "AOIB_CLIENT_NAME":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["ClientName"].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["ClientName"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["ClientName"].ToString();
                            break;
                        case "AOIB_SOURCE_TEXT":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["SourceText"].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["SourceText"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["SourceText"].ToString();
                            break;
                        case "AOIB_EXECUTED_QTY_PER":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["ExecutedQtyPer"].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["ExecutedQtyPer"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["ExecutedQtyPer"].ToString();
                            break;
                        case "AOIB_EXECUTED_LOT":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["ExecutedLot"].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["ExecutedLot"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["ExecutedLot"].ToString();
                            break;
                        case "AOIB_ORIGINAL_LOT":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["OriginalLot"].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["OriginalLot"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["OriginalLot"].ToString();
                            break;
                        case "AOIB_OUTSTANDING_QTY":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["OutStandingQty"].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["OutStandingQty"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["OutStandingQty"].ToString();
                            break;
                        case "AOIB_OUTSTANDING_LOT":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["OutStandingLot"].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["OutStandingLot"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["OutStandingLot"].ToString();
                            break;
                        case "AOIB_TOTAL_OUT_AT_EXCH":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["TotalOutAtExchange"].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["TotalOutAtExchange"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["TotalOutAtExchange"].ToString();
                            break;
                        // AOIB_MKT_TYPE takes its settings from OIB_SPREAD_IND.
                        case "AOIB_MKT_TYPE":
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex["OIB_SPREAD_IND"].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi["OIB_SPREAD_IND"];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth["OIB_SPREAD_IND"].ToString();
                            break;
                        // AOIB_STATUS keeps its existing UserIndex, Visible and UserWidth.
                        case "AOIB_STATUS":
                            break;
                        // Algo Related columns are not to be shown, that is excluded from the Algo Blotter
                        case "AOIB_ALGO_STATUS":
                            break;
                        // These names, like AOIB_STATUS and AOIB_ALGO_STATUS, fall through with no
                        // change.
                        case "AOIB_CHILD_OIB_NO_1":
                            break;
                        case "AOIB_CHILD_OIB_NO_2":
                            break;
                        case "AOIB_SOURCE":
                            break;
                        case "AOIB_TOKEN_ID":
                            break;
                        case "AOIB_STRATEGY_ID":
                            break;
                        case "AOIB_ML_ORDER_NO":
                            break;
                        // Any other algo name is mapped by dropping its first character.
                        default:
                            // For example, "AOIB_SYMBOL" becomes the key "OIB_SYMBOL". If the
                            // stripped name is not in the where-clause list, the lookup throws.
                            algoBlotterColumnNode.Attributes[_cUserIndex].Value = dicIndex[algoBlotterColumnNode.Attributes[_cName].Value.Substring(1)].ToString();
                            algoBlotterColumnNode.Attributes[_cVisible].Value = dicVisi[algoBlotterColumnNode.Attributes[_cName].Value.Substring(1)];
                            algoBlotterColumnNode.Attributes[_cUserWidth].Value = dicWidth[algoBlotterColumnNode.Attributes[_cName].Value.Substring(1)].ToString();
                            break;
                    }
                }
                // Marked dirty just before saving so that SaveSettings actually writes.
                _isDirty = true;
                
                // Writes the current document to _filePath, the path last given to LoadSettings.
                SaveSettings();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Fills sortList with VALUE-to-NAME pairs taken from the children of the sheet's node
        /// under QuerySortParameters, added in ascending ORDER starting from 0. A missing or empty
        /// sheet node adds nothing.
        /// </summary>
        public static void GetSortingOrderForClientQuery(string pstrsheet, ref Dictionary<string, string> sortList)
        {
            int iTotalSortCount = 0;
            try
            {
                // The leading "//" searches for AppSettings anywhere in the document, not only at
                // the root.
                XmlNode sortNode = _xml.SelectSingleNode("//" + _cSettings + "/" + "QuerySortParameters" + "/" + pstrsheet);
                if (sortNode != null && sortNode.HasChildNodes)
                {
                    // Runs one pass for each child node.
                    iTotalSortCount = sortNode.ChildNodes.Count;

                    int mCurCount = 0;
                    // Each pass looks for the node whose ORDER equals the next expected number.
                    // For example, nodes with ORDER 2, 0, 1 are added in the order 0, 1, 2. If a
                    // number is missing, such as 0 then 2, the pass for 1 finds nothing and every
                    // later pass adds nothing.
                    for (int mCurIdx = 0; mCurIdx < iTotalSortCount; mCurIdx++)
                    {
                        foreach (XmlNode mNode in sortNode.ChildNodes)
                        {
                            // ORDER is converted with ConvertToInt and compared with the running
                            // count.
                            if (clsBALCommon.gobjclsFunction.ConvertToInt(mNode.Attributes[_cORDER].Value.ToString()) == mCurCount)
                            {
                                // Dictionary.Add throws on a duplicate VALUE; the catch logs it
                                // and rethrows.
                                sortList.Add(mNode.Attributes["VALUE"].Value, mNode.Attributes["NAME"].Value);
                                mCurCount = mCurCount + 1;
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                // Logged as CRITICAL and rethrown to the caller.
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS, "SettingsManager", "GetSortingOrderForClientQuery(string pstrsheet, ref Dictionary<string, string> sortList)", Ex, string.Empty,
                              MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK,
                              "To be decided", MiraVex.clsConstantsEnums.EnumRequestType.METHOD);
                throw;
            }
        }

        /// <summary>
        /// Sets each sort node's ORDER to the position of the list item whose text equals the
        /// node's VALUE. For example, a list of "B", "A" gives B order 0 and A order 1. Nodes with
        /// no matching item keep their old ORDER, and the document is not marked dirty.
        /// </summary>
        public static void SetSortingOrderForClientQuery(string pstrsheet, ListBox lstbxSort)
        {
            try
            {
                // Uses the same descendant search as GetSortingOrderForClientQuery.
                XmlNode sortNode = _xml.SelectSingleNode("//" + _cSettings + "/" + "QuerySortParameters" + "/" + pstrsheet);
                if (sortNode != null && sortNode.HasChildNodes)
                {
                    foreach (XmlNode mNode in sortNode.ChildNodes)
                    {
                        // Only the first matching item counts, so a repeated list entry gets the
                        // index of its first occurrence.
                        for (int mCurCount = 0; mCurCount < lstbxSort.Items.Count; mCurCount++)
                        {
                            if (lstbxSort.Items[mCurCount].ToString() == mNode.Attributes["VALUE"].Value)
                            {
                                // Stored as plain digits, which the reader converts back with
                                // ConvertToInt.
                                mNode.Attributes[_cORDER].Value = Convert.ToString(mCurCount);
                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS, "SettingsManager", "SetSortingOrderForClientQuery(string pstrsheet, ListBox lstbxSort)", Ex, string.Empty,
                              MiraVex.clsConstantsEnums.EnumCriticality.CRITICAL, MiraVex.clsConstantsEnums.EnumRespOutputColor.BLACK,
                              "To be decided", MiraVex.clsConstantsEnums.EnumRequestType.METHOD);
                throw;
            }
        }

        /// <summary>
        /// Places a child form horizontally in the middle of the screen-width band that holds the
        /// centre of the active form, then sets its Top from the chosen position and the MDI form's
        /// height. Default leaves Top unchanged.
        /// </summary>
        public static void SetFormPosition(Form childForm, MiraVex.clsConstantsEnums.EnumFormPosition pEnumPostion)
        {
            // Eight pixels are added to the primary screen width to get the band width used below.
            const int _constpixel = 8;
            // For example, a primary screen 1920 wide gives a band of 1928.
            int mInt = Screen.PrimaryScreen.Bounds.Width + _constpixel;
            // Dividing by 2.0 keeps the centre fractional, and Ceiling then gives the 1-based band
            // number. For example, Left 2000 and Width 800 give a centre of 2400; 2400 / 1928 =
            // 1.24, which rounds up to band 2.
            double _temp = Math.Ceiling(((clsBALCommon.gobjclsVariable.ActiveForm.Left + (clsBALCommon.gobjclsVariable.ActiveForm.Width / 2.0)) / mInt));
            // Band start plus half the free space, using integer division. Continuing the example
            // with a child 600 wide: 1928 * (2 - 1) + (1928 - 600) / 2 = 1928 + 664 = 2592.
            childForm.Left = Convert.ToInt32((mInt * (_temp - 1)) + ((mInt - childForm.Width) / 2));
            // A result of zero or less, for example when the active form's centre is at or left of
            // 0, is replaced by centring in the first band.
            if (childForm.Left <= 0)
            {
                childForm.Left = (mInt - childForm.Width) / 2;
            }
            // When Left lies beyond the MDI width, it is shifted left by whole bands. For example,
            // with MDI width 2000 and Left 2592, 2000 / 1928 = 1 band, so Left becomes 664. With
            // an MDI narrower than one band the quotient is 0 and Left is unchanged.
            if ((clsMain.gobjFrmMdi.Width - childForm.Left) < 0)
            {
                childForm.Left = childForm.Left - (mInt * (clsMain.gobjFrmMdi.Width / mInt));
            }
            // Vertical placement works from the MDI form's height.
            switch (pEnumPostion)
            {
                // Centred: for example, MDI height 1000 and child height 400 give Top 300.
                case MiraVex.clsConstantsEnums.EnumFormPosition.CENTER:
                    childForm.Top = (clsMain.gobjFrmMdi.Height - childForm.Height) / 2;
                    break;
                // Sits a fixed offset above the MDI form's bottom edge, chosen by the child form's
                // Name.
                case MiraVex.clsConstantsEnums.EnumFormPosition.BOTTOM:
                    // Names are compared exactly against Form.Name. Offsets are 300 for
                    // frmOrderEntry, 280 for the two MFD and SIP/SWP entry forms, and 250 for any
                    // other form.
                    if (childForm.Name == "frmOrderEntry")
                    {
                        //adjustment for the order form
                        childForm.Top = clsMain.gobjFrmMdi.Height - 300;

                    }
                    else if (childForm.Name == "frmMFDOrderEntry")
                    {
                        childForm.Top = clsMain.gobjFrmMdi.Height - 280;
                    }
                    else if (childForm.Name == "frmSIPSWPOrderEntry")
                    {
                        childForm.Top = clsMain.gobjFrmMdi.Height - 280;
                    }
                    else
                    {
                        childForm.Top = clsMain.gobjFrmMdi.Height - 250;
                    }
                    break;
                // TOP places the form's top edge at half the MDI height.
                case MiraVex.clsConstantsEnums.EnumFormPosition.TOP:
                    childForm.Top = clsMain.gobjFrmMdi.Height / 2;
                    break;
                // Places the form's bottom edge 355 pixels above the MDI form's full height; for
                // example, height 1000 and child 300 give Top 345.
                case MiraVex.clsConstantsEnums.EnumFormPosition.ORDER_BOOK:
                    childForm.Top = clsMain.gobjFrmMdi.Height - 355 - childForm.Height;
                    break;
                // Any other position leaves Top as it was, so only the horizontal placement
                // applies.
                default:
                    break;
            }
        }
        #endregion
    }
}
