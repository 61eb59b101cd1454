using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex.Classess;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// The shared hub of the business layer: one object of each working class, created once when
    /// the class is first touched, plus the helpers that turn wire structures into bytes and back.
    /// The database managers are made later, when their paths are known (CreateLogUserLocalDB,
    /// SetOracleDBConn).
    /// </summary>
    public static class clsBALCommon
    {
        #region "Global objects"
        // The variables come first: the constructors below may read them.
        public static clsVariables gobjclsVariable = new clsVariables();
        public static clsFunctions gobjclsFunction = new clsFunctions();
        public static clsLogin gobjclsLogin = new clsLogin();
        public static clsValidation gobjclsValidation = new clsValidation();
        public static clsSystemMessages gobjclsSystemMessages = new clsSystemMessages();
        public static clsOrderBlotter gobjclsorderBlotter = new clsOrderBlotter();
        public static clsTrdModify gobjclsTrdModify = new clsTrdModify();
        public static clsAlgo gobjclsAlgo = new clsAlgo();
        public static clsChangePassword gobjclsChangePassword = new clsChangePassword();
        public static clsDownloads gobjclsDownloads = new clsDownloads();
        public static clsClientQueries gobjclsClientQueries = new clsClientQueries();
        public static clsSpreadClientQuery gobjclsSpreadClientQueries = new clsSpreadClientQuery();
        public static clsUpdateRequest gobjclsUpdateRequest = new clsUpdateRequest();
        public static DbUpdate gobjclsDbUpdate = new DbUpdate();
        public static clsBasketBackout gobjclsBasketBackout = new clsBasketBackout();
        public static clsBasketDetails gobjclsBasketDetails = new clsBasketDetails();
        public static clsBasketOrder gobjclsBasketOrder = new clsBasketOrder();
        public static clsCurrencyConverter gobjclsCurrencyConverter = new clsCurrencyConverter();
        public static clsUserAlert gobjclsUserAlert = new clsUserAlert();
        public static clsSIPOrders gobjclsSipOrders = new clsSIPOrders();
        public static clsQuickSIP gobjclsQuickSip = new clsQuickSIP();
        public static clsBulkClientCodeCorr gobjclsBulkClientCodeCorr = new clsBulkClientCodeCorr();
        public static clsUnreadMessages gobjclsUnreadMessages = new clsUnreadMessages();
        public static clsClientAuthentication gobjclsClientAuthentication = new clsClientAuthentication();
        public static clsOracleFunctions gobjclsOracleFunction = new clsOracleFunctions();
        public static clsCoverOrders gobjclsCoverOrders = new clsCoverOrders();
        public static clsPreferences gobjclsPreferences = new clsPreferences();
        public static clsOIGrabbing gobjclsOIGrabbing = new clsOIGrabbing();
        public static clsDataTableObjects gobjDT = new clsDataTableObjects();
        public static clsILSeries gobjclsILSeries = new clsILSeries();
        public static clsBrokerageDetails gobjclsBrokerageDetails = new clsBrokerageDetails();
        public static clsPortfolioOrderEntry gobjclsPortfolioOrderEntry = new clsPortfolioOrderEntry();
        /// <summary>
        /// The logon request and the session keys sent in it, filled by clsLogin before sending.
        /// </summary>
        public static LOGON_REQ gobjStructLogonRequest = new LOGON_REQ();
        public static DESSTRUCT gobjStructureDesstruct = new DESSTRUCT();
        /// <summary>
        /// The local client database; null until CreateLogUserLocalDB has opened it.
        /// </summary>
        public static clsSQLLiteDBManager gobjSqlLiteDB;
        /// <summary>
        /// The start-up parameter database that clsInitPara reads; nothing opens it yet.
        /// </summary>
        public static clsSQLLiteDBManager gobjInitDB;
        /// <summary>
        /// The Oracle connection of the FIX direct screen; null until SetOracleDBConn.
        /// </summary>
        public static clsDBManager gobjOracleDB;
        #endregion

        #region "Shared grid cell types"
        // SettingsManager sets their formats from the user's settings and may replace them.
        public static NumberCellType numberCellType = new NumberCellType();
        public static NumberCellType integerCellType = new NumberCellType();
        public static NumberCellType integerCellTypeQty = new NumberCellType();
        public static NumberCellType doubleCellType = new NumberCellType();
        public static NumberCellType doubleCellTypeForBlotter = new NumberCellType();
        public static NumberCellType doubleCellTypeWith4dec = new NumberCellType();
        public static NumberCellType doubleCellTypeForCdx = new NumberCellType();
        public static NumberCellType doubleCellTypeWithUserPrefDec = new NumberCellType();
        public static NumberCellType doubleCellTypeNS = new NumberCellType();
        public static TextCellType textCellType = new TextCellType();
        public static CheckBoxCellType checkBoxCellType = new CheckBoxCellType();
        public static DateTimeCellType dateTimeCellType = new DateTimeCellType();
        public static ImageCellType imageCellType = new ImageCellType();
        public static ColorPickerCellType colorPickerCellType = new ColorPickerCellType();
        #endregion

        #region "Nested types"
        /// <summary>
        /// Order and trade transaction codes as stored in ORD_TRANS_CODE / ORD_TRD_TRANS_CODE /
        /// ORD_TRADE_TRANSCODE (the same codes the client queries write as numbers).
        /// </summary>
        public enum Orders
        {
            TRANS = 2000,
            MODTRANS = 2040,
            MODTRANS1 = 2041,
            MOD_ORD_REJ = 2042,
            CXLTRANS = 2070,
            CXLTRANS1 = 2071,
            RET = 2072,
            NEW = 2073,
            MODIFIED = 2074,
            CXL = 2075,
            FREEZE = 2170,
            NEW_TRD = 2222,
            RET_TRD = 2223,
            ORD_ADD_ODR_PROC = 2231,
            MOD_TRD = 2287,
            RET_EXCH = 3037,
            EXPIRE_EXCH = 3047,
            CLI_MOD_TRD = 1193,
            ORD_REJ_DEL = 1531,
            DEL_ORD_REJ_ORD = 2071,
            CXLTRANS_TRD = 5440,
            MODTRANS_TRADE = 5445,
            MODTRANS_TRD = 5463,
            EXPIRE = 9002
        }

        /// <summary>
        /// Market segment of an order instruction; SS is the spread segment.
        /// </summary>
        public enum exchangeSegmentType
        {
            SS
        }

        #endregion

        #region "Structures and bytes"
        /// <summary>
        /// The bytes of a sequential structure as the socket sends them: exactly Marshal.SizeOf
        /// bytes, char arrays written one byte per char.
        /// </summary>
        public static byte[] RawSerialize(object anything)
        {
            int rawSize = Marshal.SizeOf(anything);
            byte[] rawData = new byte[rawSize];
            IntPtr buffer = Marshal.AllocHGlobal(rawSize);
            try
            {
                // Zeros first: a text shorter than its field leaves the rest of the field as zeros.
                Marshal.Copy(rawData, 0, buffer, rawSize);
                Marshal.StructureToPtr(anything, buffer, false);
                Marshal.Copy(buffer, rawData, 0, rawSize);
                Marshal.DestroyStructure(buffer, anything.GetType());
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return rawData;
        }

        /// <summary>
        /// Reads a structure of the given type from the start of a received buffer. A buffer
        /// shorter than the structure is padded with zeros; extra bytes are ignored.
        /// </summary>
        public static object ConvertByteTOStructure(byte[] bytes, Type structureType)
        {
            int size = Marshal.SizeOf(structureType);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                byte[] data = bytes;
                if (data.Length < size)
                {
                    data = new byte[size];
                    Array.Copy(bytes, data, bytes.Length);
                }
                Marshal.Copy(data, 0, buffer, size);
                return Marshal.PtrToStructure(buffer, structureType);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
        #endregion

        #region "Dates"
        /// <summary>
        /// Turns an INT_TIMESTAMP (each char holds the number itself: century 20, year 24 ...) into
        /// a DateTime. An empty or impossible stamp gives DateTime.MinValue.
        /// </summary>
        public static DateTime ConvertToDateTime(INT_TIMESTAMP timeStamp)
        {
            try
            {
                int year = timeStamp.Century * 100 + timeStamp.Year;
                if (year == 0)
                {
                    return DateTime.MinValue;
                }
                return new DateTime(year, timeStamp.month, timeStamp.Day, timeStamp.Hour, timeStamp.Minute, timeStamp.second);
            }
            catch (ArgumentOutOfRangeException)
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Sets the machine clock to the server time of the logon reply. Where the system refuses
        /// (no right, or no kernel32 under Mono) the failure is logged and the clock is left as it is.
        /// </summary>
        public static void SystemDateTimeSettings(INT_TIMESTAMP serverTime)
        {
            try
            {
                DateTime dtServer = ConvertToDateTime(serverTime);
                if (dtServer == DateTime.MinValue)
                {
                    return;
                }
                clsLogin.SystemTime sysTime = new clsLogin.SystemTime();
                sysTime.wYear = (short)dtServer.Year;
                sysTime.wMonth = (short)dtServer.Month;
                sysTime.wDayOfWeek = (short)dtServer.DayOfWeek;
                sysTime.wDay = (short)dtServer.Day;
                sysTime.wHour = (short)dtServer.Hour;
                sysTime.wMinute = (short)dtServer.Minute;
                sysTime.wSecond = (short)dtServer.Second;
                sysTime.wMilliseconds = 0;
                if (clsLogin.SetLocalTime(ref sysTime) == 0)
                {
                    gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsBALCommon", "SystemDateTimeSettings: clock not set, error " + Marshal.GetLastWin32Error());
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsBALCommon", "SystemDateTimeSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion

        #region "Files and tables"
        /// <summary>
        /// Reads a downloaded master file into a table, one row a line. The delimiter is the one
        /// Schema.ini names for the file (CreateSchemaFile writes it), '|' when it names none. With
        /// pblnHeader the first line gives the column names, otherwise the columns are F1, F2 ...
        /// </summary>
        public static DataTable GetFileData(string pstrFileName, bool pblnHeader)
        {
            DataTable dtFile = new DataTable();
            dtFile.Locale = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                char delimiter = GetSchemaDelimiter(pstrFileName);
                bool firstLine = true;
                foreach (string rawLine in File.ReadLines(pstrFileName, Encoding.Default))
                {
                    string line = rawLine.Replace("\0", "");
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    string[] fields = line.Split(delimiter);
                    if (firstLine && pblnHeader)
                    {
                        foreach (string name in fields)
                        {
                            dtFile.Columns.Add(name.Trim());
                        }
                        firstLine = false;
                        continue;
                    }
                    firstLine = false;
                    while (dtFile.Columns.Count < fields.Length)
                    {
                        dtFile.Columns.Add("F" + (dtFile.Columns.Count + 1));
                    }
                    DataRow row = dtFile.NewRow();
                    for (int i = 0; i < fields.Length; i++)
                    {
                        row[i] = fields[i].Trim();
                    }
                    dtFile.Rows.Add(row);
                }
                return dtFile;
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "clsBALCommon", "GetFileData " + pstrFileName, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                return null;
            }
        }

        private static char GetSchemaDelimiter(string pstrFileName)
        {
            string schemaFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(pstrFileName)), "Schema.ini");
            if (!File.Exists(schemaFile))
            {
                return '|';
            }
            string section = "[" + Path.GetFileName(pstrFileName) + "]";
            bool inSection = false;
            foreach (string line in File.ReadAllLines(schemaFile))
            {
                string text = line.Trim();
                if (text.StartsWith("["))
                {
                    inSection = string.Equals(text, section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && text.StartsWith("Format=Delimited(", StringComparison.OrdinalIgnoreCase) && text.Length > 17)
                {
                    return text[17];
                }
            }
            return '|';
        }

        /// <summary>
        /// Loads the rows of a file table into a master table of the local database (the
        /// database manager leaves out the file's last row, its trailer).
        /// </summary>
        public static void UploadMaster(string pstrTableName, DataTable pdtData, string pstrFieldList = "")
        {
            if (pdtData == null || pdtData.Rows.Count == 0)
            {
                return;
            }
            gobjSqlLiteDB.UploadCSVFile(pstrTableName, pdtData, pstrFieldList);
        }

        /// <summary>
        /// The whole of a local table.
        /// </summary>
        public static DataTable GetTable(string pstrTableName)
        {
            return gobjSqlLiteDB.ExecuteReaderMasters("GetTable", "select * from " + pstrTableName);
        }

        /// <summary>
        /// Points gobjOracleDB at the Oracle source that the application configuration names.
        /// </summary>
        public static void SetOracleDBConn(string pstrDataSource, string pstrUserId, string pstrPassword)
        {
            gobjOracleDB = new clsDBManager(pstrDataSource, pstrUserId, pstrPassword);
        }
        #endregion
    }
}
