/*
 * Reads the list of downloadable update files from the DOWNLOAD section of the application
 * configuration XML into an in-memory table at construction, then loads the files of one named
 * update into their target tables on request. The constructor defines the columns and adds one row
 * per configuration entry that carries UpdateName. UpadteReq filters those rows by that name. For
 * each file that is inserted, it refreshes the history record and the matching global table. It
 * then refreshes the other global tables once and raises Update_Status.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Data;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer;

namespace RaldeVia.MiraVex
{
    public class clsUpdate
    {
        #region "Events"

        /// <summary>
        /// The first argument is false only for a manual update and true for any other update type.
        /// The second argument is the update name passed to UpadteReq.
        /// </summary>
        public delegate void Update_StatusEventHandler(bool pblAutoUpdate, string pstrMessage);
        public event Update_StatusEventHandler Update_Status;

        #endregion

        #region "Private Variables"

        /// <summary>
        /// Holds the rows that UpadteReq filters. The public property lets callers replace it, so
        /// UpadteReq uses whatever table is set when it runs. If it is null, the Select call
        /// throws, and the exception is logged.
        /// </summary>
        private DataTable _gdtDownloadFiles = null;

        #endregion

        #region "Constants"

        private const string _cSetting = "AppConfig";
        private const string _cDownload = "DOWNLOAD";

        #endregion

        #region "Properties"

        public System.Data.DataTable gdtDownloadFiles
        {
            get { return _gdtDownloadFiles; }
            set { _gdtDownloadFiles = value; }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Exceptions are logged and not rethrown, so a failure partway through leaves earlier
        /// inserts in place and raises no Update_Status.
        /// </summary>
        public void UpadteReq(string pstrDownloadTable, clsConstantsEnums.EnumUpdate pEnumUpdateType, bool pblnIncremental)
        {
            string strFile = string.Empty;
            string strType = string.Empty;
            string strMode = string.Empty;
            string strFlag = string.Empty;
            string strLocalName = string.Empty;
            string strTable = string.Empty;
            string strValue = string.Empty;
            try
            {
                // In FTP or SFTP mode, an empty server, login id or password makes the method
                // return silently, before any insert and without raising the event. Other modes
                // skip this check. The non-short-circuit | evaluates every operand but gives the
                // same result as ||.
                if ((clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP | clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP) && (clsBALCommon.gobjclsLogin.FTPServer == string.Empty | clsBALCommon.gobjclsLogin.FTPLoginId == string.Empty | clsBALCommon.gobjclsLogin.FTPPassword == string.Empty))
                    return;
                //using foreach loop
                foreach (DataRow objrowFile in gdtDownloadFiles.Select("UpdateName = '" + (pstrDownloadTable ?? string.Empty).Replace("'", "''") + "'"))
                {
                    // The rows come from a Select on UpdateName. Single quotes in the name are
                    // doubled so the filter stays valid: A'B becomes 'A''B'. A null name is
                    // treated as empty.
                    strFile = objrowFile["Name"].ToString();
                    strType = objrowFile["Type"].ToString();
                    strMode = objrowFile["Mode"].ToString();
                    strLocalName = objrowFile["LocalName"].ToString();
                    strFlag = objrowFile["Flag"].ToString();
                    strTable = objrowFile["Table"].ToString();
                    strValue = objrowFile["Value"].ToString();
                    // A full update (pblnIncremental false) always passes "0" as the flag,
                    // whatever the row holds. An incremental update passes the row's Flag. Only a
                    // true result triggers the two refreshes below.
                    if (clsBALCommon.gobjclsLogin.InsertFileToTable(strTable, strFile, strType, strMode, strLocalName, strValue, Convert.ToString(pblnIncremental == false ? "0" : strFlag), true) == true)
                    {
                        // Stamps the history for this table with CurrentCmDate converted to a
                        // string.
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable(strTable, true, 0, clsBALCommon.gobjclsLogin.CurrentCmDate.ToString());
                        clsBALCommon.gobjDT.SetGlobalDataTable(objrowFile["Table"].ToString());
                    }
                }
                // Runs once after the loop, even when no row matched or no insert succeeded.
                clsBALCommon.gobjDT.SetGlobalOtherDatatable();
                if (pEnumUpdateType == clsConstantsEnums.EnumUpdate.ManualUpdate)
                {
                    // The ?. operator skips the call when nothing is subscribed.
                    Update_Status?.Invoke(false, pstrDownloadTable);
                }
                else
                {
                    Update_Status?.Invoke(true, pstrDownloadTable);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }
        }

        #endregion

        #region "Constructors"

        /// <summary>
        /// Exceptions are rethrown, so a missing configuration file, a missing AppConfig/DOWNLOAD
        /// node (SelectSingleNode returns null) or a missing required attribute stops construction
        /// and yields no instance.
        /// </summary>
        public clsUpdate()
        {
            try
            {
                gdtDownloadFiles = new DataTable();
                // Invariant culture keeps the string comparisons in Select independent of the
                // machine's regional settings.
                gdtDownloadFiles.Locale = System.Globalization.CultureInfo.InvariantCulture;
                DataRow drNew = null;
                // Adding a column by name alone gives it string type, so every value is stored as
                // text.
                gdtDownloadFiles.Columns.Add("TableName");
                gdtDownloadFiles.Columns.Add("UpdateName");
                gdtDownloadFiles.Columns.Add("Name");
                gdtDownloadFiles.Columns.Add("FTPMode");
                gdtDownloadFiles.Columns.Add("Type");
                gdtDownloadFiles.Columns.Add("Mode");
                gdtDownloadFiles.Columns.Add("Table");
                gdtDownloadFiles.Columns.Add("Value");
                gdtDownloadFiles.Columns.Add("LocalName");
                gdtDownloadFiles.Columns.Add("Flag");
                gdtDownloadFiles.Columns.Add("NSE");
                gdtDownloadFiles.Columns.Add("NSEDrv");
                gdtDownloadFiles.Columns.Add("BSE");
                gdtDownloadFiles.Columns.Add("BSEDrv");
                gdtDownloadFiles.Columns.Add("NSECDX");
                gdtDownloadFiles.Columns.Add("BSECDX");
                gdtDownloadFiles.Columns.Add("MCX");
                gdtDownloadFiles.Columns.Add("NCDEX");
                gdtDownloadFiles.Columns.Add("IsNecessary");
                gdtDownloadFiles.Columns.Add("HTable");
                gdtDownloadFiles.Columns.Add("DateCheck");

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                string strXPath = string.Format("{0}/{1}", _cSetting, _cDownload);
                foreach (XmlNode childNode in xmldoc.SelectSingleNode(strXPath).ChildNodes)
                {
                    // Only entries that carry UpdateName become rows. For those entries every
                    // other attribute read below is required, apart from DisplayName, Name and
                    // LocalName, which only the entries of files to fetch carry. A missing one
                    // throws a NullReferenceException.
                    if (childNode.Attributes["UpdateName"] != null)
                    {
                        drNew = gdtDownloadFiles.NewRow();
                        // Note the renames: the DownloadMode attribute goes into the FTPMode
                        // column, and TransCode goes into Value.
                        drNew["FTPMode"] = childNode.Attributes["DownloadMode"].Value;
                        drNew["Type"] = childNode.Attributes["Type"].Value;
                        drNew["Mode"] = childNode.Attributes["Mode"].Value;
                        drNew["Table"] = childNode.Attributes["Table"].Value;
                        drNew["Value"] = childNode.Attributes["TransCode"].Value;
                        if (childNode.Attributes["UpdateName"] != null)
                            drNew["UpdateName"] = childNode.Attributes["UpdateName"].Value;
                        if (childNode.Attributes["DisplayName"] != null)
                            drNew["TableName"] = childNode.Attributes["DisplayName"].Value;
                        if (childNode.Attributes["Name"] != null)
                            drNew["Name"] = childNode.Attributes["Name"].Value;
                        if (childNode.Attributes["LocalName"] != null)
                            drNew["LocalName"] = childNode.Attributes["LocalName"].Value;
                        drNew["Flag"] = childNode.Attributes["Flag"].Value;
                        drNew["NSE"] = childNode.Attributes["NSE"].Value;
                        drNew["NSEDrv"] = childNode.Attributes["NSEDrv"].Value;
                        drNew["BSE"] = childNode.Attributes["BSE"].Value;
                        drNew["BSEDrv"] = childNode.Attributes["BSEDrv"].Value;
                        drNew["NSECDX"] = childNode.Attributes["NSECDX"].Value;
                        drNew["BSECDX"] = childNode.Attributes["BSECDX"].Value;
                        drNew["MCX"] = childNode.Attributes["MCX"].Value;
                        drNew["NCDEX"] = childNode.Attributes["NCDEX"].Value;
                        drNew["IsNecessary"] = childNode.Attributes["IsNecessary"].Value;
                        drNew["HTable"] = childNode.Attributes["HTable"].Value;
                        drNew["DateCheck"] = childNode.Attributes["DateCheck"].Value;
                        // Rows are added in document order, and UpadteReq processes matching files
                        // in that same order.
                        gdtDownloadFiles.Rows.Add(drNew);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

    }
}
