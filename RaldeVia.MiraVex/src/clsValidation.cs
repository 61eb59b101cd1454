/*
 * Checks and looks up trading reference data: clients, securities, custodian ids, dealers, lot
 * sizes, freeze and disclosed quantities, and quantity and price limits. Client and security
 * checks mostly run DataTable.Select filters against tables already loaded into clsVariables
 * (client master, remote client master, SEM master), so those tables must be filled before these
 * methods are called. Other lookups send SQL text or parameterised queries through the helpers on
 * clsBALCommon. Many client lookups try the local client master first and fall back to the remote
 * one. Some methods read or fill caches in clsConstantsEnums, and Client_Validation and
 * ValidateClientD2C1 write client type and local/remote status flags that other code reads
 * afterwards.
 */
using System;
using System.Data;
using RaldeVia.MiraVex;

namespace RaldeVia.MiraVex
{
    public class clsValidation
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL string
        /// literal, and passes null through as null. For example, O'Neil becomes O''Neil. The
        /// SQL-text queries below wrap their arguments with this.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// True when the in-memory local client master has at least one row whose CM_ENTITY_ID
        /// equals clientid. The remote client master is not consulted here.
        /// </summary>
        public bool ValidateClient(string clientid)
        {
            if (clsVariables.gdtClientMaster.Select("CM_ENTITY_ID ='" + clientid + "'").Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same existence check as ValidateClient, run only against the in-memory remote client
        /// master.
        /// </summary>
        public bool ValidateRemoteClient(string clientid)
        {
            if (clsVariables.gdtRemoteClientMaster.Select("CM_ENTITY_ID ='" + clientid + "'").Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Overload that also requires the row's CM_CLIENT_TYPE to equal cliType. Only the local
        /// client master is searched.
        /// </summary>
        public bool ValidateClient(string clientid, string cliType)
        {
            // The indicator "CLI", in any letter case, is translated to the stored type "NC"
            // before matching, so ("X1", "cli") looks for an NC row. Any other value is compared
            // exactly as passed.
            if (cliType.ToUpper() == "CLI")
                cliType = "NC";

            if (clsVariables.gdtClientMaster.Select("CM_ENTITY_ID ='" + clientid + "' and CM_CLIENT_TYPE = '" + cliType + "' ").Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the first matching row from the local client master, or from the remote master
        /// when the local one has none. Returns null when neither table holds the id.
        /// </summary>
        public DataRow GetClientDtls(string clientid)
        {
            DataRow[] drow = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID ='" + clientid + "'");
            // The remote table is searched only when the local search produced no rows; a local
            // hit is returned even if the remote table also has the id.
            if (drow.Length == 0 || drow == null)
            {
                drow = clsVariables.gdtRemoteClientMaster.Select("CM_ENTITY_ID ='" + clientid + "'");
            }

            if (drow != null && drow.Length > 0)
                return drow[0];
            else
                return null;
        }

        /// <summary>
        /// Resolves the market lot for a security id. It reads the LotSizeCollection cache first
        /// and, on a miss, reads MKT_LOT from the first SEM master row returned by
        /// GetDataTableResult. A value found in the table is not written back to the cache here, so
        /// a repeated miss queries the table again.
        /// </summary>
        public int GetLotSize(string securityId)
        {
            // 1 is the result when the cache and the SEM master have no entry, when the lookup
            // returns null, and when an exception is caught.
            int rowCount = 1;
            try
            {
                if (clsConstantsEnums.LotSizeCollection.ContainsKey(securityId))
                {
                    rowCount = clsConstantsEnums.LotSizeCollection[securityId];
                    return rowCount;
                }
                DataRow[] drow;
                string strFilter = "SEM_SMST_SECURITY_ID='" + securityId + "'";
                drow = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, strFilter);

                if (drow == null)
                    return rowCount;


                if (drow.Length > 0)
                {
                    // Only the first matching row is used. If MKT_LOT cannot be converted,
                    // Convert.ToInt32 throws before the assignment, the catch below logs it, and
                    // the method returns 1.
                    rowCount = Convert.ToInt32(drow[0]["MKT_LOT"]);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged as critical and not rethrown, so callers only see the
                // fallback value.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "GetLotSize", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return rowCount;
        }

        /// <summary>
        /// Maps an internal security id plus exchange id to the exchange's own security id
        /// (SEM_EXCH_SECURITY_ID) taken from the first SEM master row. Returns an empty string when
        /// the lookup returns null or no rows.
        /// </summary>
        public string GetExchSecurityId(string tokenId, string exchange)
        {
            string str = string.Empty;
            string strFilter = "SEM_SMST_SECURITY_ID='" + tokenId + "' AND SEM_EXM_EXCH_ID='" + exchange + "'";
            DataRow[] drow = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, strFilter);
            if (drow != null)
            {
                if (drow.Length > 0)
                {
                    // The direct cast requires the column to hold a string. Any exception here is
                    // not caught and reaches the caller.
                    str = (string)drow[0]["SEM_EXCH_SECURITY_ID"];
                }
            }
            return str;
        }

        /// <summary>
        /// Reads CM_NAME through GetDataTableResult from the ClientList table, and from
        /// RemoteClientList only when the first lookup returns null or no rows. Returns an empty
        /// string when neither has the id.
        /// </summary>
        public string GetClientname(string clientID)
        {
            string strFilter;
            string str = string.Empty;
            strFilter = "CM_ENTITY_ID='" + clientID + "'";
            DataRow[] drow = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.ClientList, strFilter);
            if (drow != null && drow.Length > 0)
            {
                // The null test compares the stored object with null. A DBNull name passes it, and
                // DBNull.ToString gives an empty string, so the result is empty either way.
                if (drow[0]["CM_NAME"] != null)
                {
                    str = drow[0]["CM_NAME"].ToString();
                }
            }
            else
            {
                // The same filter text is reused for the remote list, so both lists must name the
                // id column CM_ENTITY_ID.
                drow = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.RemoteClientList, strFilter);
                if (drow != null && drow.Length > 0)
                {
                    if (drow[0]["CM_NAME"] != null)
                    {
                        str = drow[0]["CM_NAME"].ToString();
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns CM_NAME from the in-memory local client master only, with no remote fallback.
        /// Returns an empty string when the id is absent.
        /// </summary>
        public string GetClientName(string clientID)
        {
            string str = string.Empty;
            DataRow[] drow = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID ='" + clientID + "'");
            if (drow != null && drow.Length > 0)
            {
                if (drow[0]["CM_NAME"] != null)
                {
                    str = drow[0]["CM_NAME"].ToString();
                }
            }

            return str;
        }

        public string GetSymbol(string TokenId)
        {
            return string.Empty;
        }

        /// <summary>
        /// Picks one exchange and segment pair for a download. A pair qualifies only when both its
        /// global privilege flag in clsVariables and the caller's matching flag are true. The first
        /// qualifying pair wins, in this order: NSE E, BSE E, NSE D, BSE D, NSE F, BSE F, MCX G,
        /// NCDEX G. For example, blnBSE and blnNSEDrv both true, with both privileges held, gives
        /// "BSE" and "E", because BSE equity is tested before NSE derivatives.
        /// </summary>
        public void GetDownloadExchSegmentPriv(bool blnNSE, bool blnNSEDrv, bool blnBSE, bool blnBSEDrv, bool blnNSECDX, bool blnBSECDX, bool blnMCXCmd, bool blnNcdexCmd, out string exch, out string segment)
        {
            // Both outputs start empty and stay empty when no pair qualifies.
            exch = string.Empty;
            segment = string.Empty;
            if (clsVariables.gblnNSE && blnNSE)
            {
                segment = "E";
                exch = "NSE";
            }
            else if (clsVariables.gblnBSE && blnBSE)
            {
                segment = "E";
                exch = "BSE";
            }
            else if (clsVariables.gblnNSEDrv && blnNSEDrv)
            {
                segment = "D";
                exch = "NSE";
            }
            else if (clsVariables.gblnBSEDrv && blnBSEDrv)
            {
                segment = "D";
                exch = "BSE";
            }
            else if (clsVariables.gblnNSECdx && blnNSECDX)
            {
                segment = "F";
                exch = "NSE";
            }
            else if (clsVariables.gblnBSECdx && blnBSECDX)
            {
                segment = "F";
                exch = "BSE";
            }
            else if (clsVariables.gblnMCXCmd && blnMCXCmd)
            {
                segment = "G";
                exch = "MCX";
            }
            else if (clsVariables.gblnNCDEXCmd && blnNcdexCmd)
            {
                segment = "G";
                exch = "NCDEX";
            }

            // The "M" fallback applies only when gstrAFI is false and the caller passed no flag at
            // all. BSE is preferred over NSE. If any caller flag was true but its privilege was
            // missing, the outputs stay empty rather than falling back.
            if (!clsVariables.gstrAFI)
            {
                if (!blnNSE && !blnBSE && !blnNSEDrv && !blnBSEDrv && !blnNSECDX && !blnBSECDX && !blnMCXCmd && !blnNcdexCmd)
                {
                    if (clsVariables.gblnBSEMF)
                    {
                        segment = "M";
                        exch = "BSE";
                    }
                    else if (clsVariables.gblnNSEMF)
                    {
                        segment = "M";
                        exch = "NSE";
                    }
                }
            }
        }

        /// <summary>
        /// Fetches DM_EM_OMS_ENTITY_ID for a dealer id and dealer type from DEALER_MASTER through
        /// ExecuteScalarMasters. Returns an empty string when the scalar is null.
        /// </summary>
        public string GetOmsEntityId(string pdealerId, string pdealerType)
        {
            string returnValue = string.Empty;
            object objreturnValue;

            // The array holds the values for @DealerId and @DealerType in that order. It is passed
            // by ref to the helper.
            object[] paramValues = new object[2];
            paramValues[0] = pdealerId;
            paramValues[1] = pdealerType;

            objreturnValue = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("mstrGetOmsEntityId", "select DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = @DealerId and DM_UM_USER_TYPE = @DealerType ", ref paramValues);

            if (objreturnValue != null)
            {
                // Convert.ToString turns a DBNull scalar into an empty string, so a null column
                // also yields "".
                returnValue = Convert.ToString(objreturnValue);
            }
            return returnValue;
        }

        /// <summary>
        /// Overload that matches on the dealer id alone, whatever the user type. It passes the same
        /// key "mstrGetOmsEntityId" to the helper as the two-argument version, but with different
        /// SQL text.
        /// </summary>
        public string GetOmsEntityId(string pdealerId)
        {
            string returnValue = string.Empty;
            object objreturnValue;

            object[] paramValues = new object[1];
            paramValues[0] = pdealerId;

            objreturnValue = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("mstrGetOmsEntityId", "select DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = @DealerId ", ref paramValues);

            if (objreturnValue != null)
            {
                returnValue = Convert.ToString(objreturnValue);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns CM_CLIENT_TYPE from the local client master, or from the remote master when the
        /// local one has no row for the id. Returns an empty string when neither has it.
        /// </summary>
        public string GetClientType(string clientID)
        {
            string returnValue = string.Empty;
            DataRow[] drow = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID ='" + clientID + "'");
            if (drow != null && drow.Length == 0)
            {
                drow = clsVariables.gdtRemoteClientMaster.Select("CM_ENTITY_ID ='" + clientID + "'");
            }
            if (drow != null && drow.Length > 0)
            {
                returnValue = drow[0]["CM_CLIENT_TYPE"].ToString();
            }
            return returnValue;
        }

        /// <summary>
        /// Reads EM_EXCH_CLIENT_ID with SQL queries rather than the in-memory tables. It tries
        /// CLIENT_MASTER and then REMOTE_CLIENT_MASTER. Returns an empty string when the id is not
        /// found or when an exception is caught and logged.
        /// </summary>
        public string GetAccCode(string clientID)
        {
            DataTable dtData = new DataTable();
            string returnValue = string.Empty;
            try
            {
                string Sql = "select cm.EM_EXCH_CLIENT_ID from  CLIENT_MASTER cm where cm.CM_ENTITY_ID='" + EscapeSql(clientID) + "'";
                dtData = clsBALCommon.gobjSqlLiteDB.ExecuteReader(Sql);
                // A null result and an empty result both lead to the same remote query, so the
                // remote table is tried whenever the local query gives nothing usable.
                if (dtData == null)
                {
                    Sql = "select cm.EM_EXCH_CLIENT_ID from  REMOTE_CLIENT_MASTER cm where cm.CM_ENTITY_ID='" + EscapeSql(clientID) + "'";
                    dtData = clsBALCommon.gobjSqlLiteDB.ExecuteReader(Sql);
                }
                else if (dtData.Rows.Count == 0)
                {
                    Sql = "select cm.EM_EXCH_CLIENT_ID from  REMOTE_CLIENT_MASTER cm where cm.CM_ENTITY_ID='" + EscapeSql(clientID) + "'";
                    dtData = clsBALCommon.gobjSqlLiteDB.ExecuteReader(Sql);
                }

                if (dtData != null && dtData.Rows.Count > 0)
                {
                    returnValue = dtData.Rows[0]["EM_EXCH_CLIENT_ID"].ToString();
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, " GetAccCodes", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns EM_FAMILY_ID from the in-memory local client master only. Returns an empty
        /// string when the id is absent.
        /// </summary>
        public string GetFamilyID(string clientID)
        {
            string returnValue = string.Empty;
            DataRow[] drow = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID ='" + clientID + "'");

            if (drow.Length > 0)
            {
                returnValue = drow[0]["EM_FAMILY_ID"].ToString();
            }

            return returnValue;
        }

        /// <summary>
        /// Same lookup as GetClientName: CM_NAME from the local in-memory client master, with an
        /// empty string when the id is absent.
        /// </summary>
        public string iGetClientName(string clientID)
        {
            string returnValue = string.Empty;
            DataRow[] drow = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID ='" + clientID + "'");
            if (drow != null && drow.Length > 0)
            {
                if (drow[0]["CM_NAME"] != null)
                {
                    returnValue = drow[0]["CM_NAME"].ToString();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Resolves a client's CA client type to an integer index. The literal id "Dealer" maps to
        /// the "OWN" index. Otherwise it checks the ClientTypeCA cache, then queries
        /// CM_CA_CLIENT_TYPE from CLIENT_MASTER, then from REMOTE_CLIENT_MASTER. The upper-cased
        /// value is mapped through CAClientType.
        /// </summary>
        public int GetCAClientType(string clientID)
        {
            int returnValue = clsBALCommon.gobjclsVariable.ClientTypeIndex["OWN"];

            if (clientID == "Dealer")
            {
                returnValue = clsBALCommon.gobjclsVariable.ClientTypeIndex["OWN"];
                return returnValue;
            }
            // Cache hits skip the database entirely. Entries are added only at the end of the
            // method after a successful mapping.
            if (clsConstantsEnums.ClientTypeCA.ContainsKey(clientID))
            {
                returnValue = clsConstantsEnums.ClientTypeCA[clientID];
                return returnValue;
            }
            string strsql = "select CM_CA_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID= '" + EscapeSql(clientID) + "'";
            object obj = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("", strsql);
            // The remote table is queried only when the local query returns null.
            if (obj == null)
            {
                strsql = "select CM_CA_CLIENT_TYPE from REMOTE_CLIENT_MASTER where CM_ENTITY_ID= '" + EscapeSql(clientID) + "'";
                obj = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("", strsql);
            }
            if (obj != null)
            {
                // Upper-casing lets stored values in any case match the CAClientType keys. For
                // example, "own" becomes "OWN".
                string str = Convert.ToString(obj).ToUpper();
                if (clsConstantsEnums.CAClientType.ContainsKey(str))
                {
                    returnValue = clsConstantsEnums.CAClientType[str];
                    // Only mapped results are cached, so an id whose stored value is unknown is
                    // queried again on every call.
                    clsConstantsEnums.ClientTypeCA[clientID] = returnValue;
                }
                else
                    returnValue = 0;
            }
            else
                returnValue = 0;

            // Not found and unmapped both return 0, not the "OWN" index the method started with.
            // Callers therefore see 0 for unknown clients but the OWN index for "Dealer".
            return returnValue;
        }

        /// <summary>
        /// Reads NSE_FREEZE_QUANTITY from SECURITY_EXCH_MAP for an instrument, symbol, expiry and
        /// exchange. Returns 0 when there is no row, or when any step throws; the exception is
        /// logged.
        /// </summary>
        public double GetFreezeQuantity(string instument, string symbol, string expirydate, string exchange)
        {
            double returnvalue = 0;
            DateTime dt = System.DateTime.Now;
            try
            {

                // An empty expiry leaves dt at today's date, so the lookup uses today as the
                // expiry. A null expirydate throws here, and the catch returns 0.
                if (expirydate.Length > 0)
                {
                    dt = System.Convert.ToDateTime(expirydate).Date;
                }

                // Builds the expiry as two-digit day, two-digit month and four-digit year
                // separated by slashes, matching how EXPIRY_DATE is compared as text. For example,
                // day 5 of month 3 becomes "05/03/" followed by the year.
                string exp = dt.Day.ToString("00") + "/" + dt.Month.ToString("00") + "/" + dt.Year.ToString();
                string strSql = "Select NSE_FREEZE_QUANTITY from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSql(instument) + "' and SYMBOL= '" + EscapeSql(symbol) + "' and EXPIRY_DATE ='" + exp + "' and SEM_EXM_EXCH_ID = '" + EscapeSql(exchange) + "'";
                object value = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("", strSql);
                if (value != null)
                {
                    returnvalue = Convert.ToDouble(value);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, "GetFreezeQuantity", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return returnvalue;
        }

        /// <summary>
        /// Overload keyed by security id instead of symbol and expiry. It returns 0 for a null or
        /// DBNull scalar without raising an exception.
        /// </summary>
        public double GetFreezeQuantity(string instument, string securityID, string exchange)
        {
            double returnvalue = 0;
            try
            {
                string strSql = "Select NSE_FREEZE_QUANTITY from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSql(instument) + "' and SEM_SMST_SECURITY_ID= '" + EscapeSql(securityID) + "'  and SEM_EXM_EXCH_ID = '" + EscapeSql(exchange) + "'";
                object value = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("", strSql);
                if (value != null && !System.Convert.IsDBNull(value))
                {
                    returnvalue = Convert.ToDouble(value);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, "GetFreezeQuantity", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return returnvalue;
        }

        /// <summary>
        /// Turns a client's iDiscQty percentage into a disclosed quantity for the given order
        /// quantity. The product percentage × quantity / 100 is set to 0 when below 1 and rounded
        /// up otherwise. For example, 10 and 25 give 2.5, rounded up to 3; 10 and 5 give 0.5, which
        /// becomes 0.
        /// </summary>
        public int GetDisclosedQuantity(string clientID, int quantity)
        {
            int value = 0;
            try
            {
                string sqlstr = "select iDiscQty from CLIENT_MASTER where CM_ENTITY_ID='" + EscapeSql(clientID) + "'";
                Object obj = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("", sqlstr);
                // When the client has no row, value stays 0. When the stored percentage is 0 or
                // negative, the else branch also returns 0.
                if (obj != null)
                {
                    value = System.Convert.ToInt32(obj);
                    double dblDiskQuan = clsBALCommon.gobjclsFunction.ConvertToDouble(value.ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(quantity.ToString()) / 100;
                    if (dblDiskQuan > 0)
                    {
                        dblDiskQuan = clsBALCommon.gobjclsFunction.ConvertToDouble(value.ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(quantity.ToString()) / 100;
                        // Fractions under one unit are dropped instead of being rounded up to 1,
                        // so small orders disclose nothing.
                        if (dblDiskQuan < 1)
                            dblDiskQuan = 0;
                        else
                            dblDiskQuan = Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(dblDiskQuan.ToString()));
                        value = clsBALCommon.gobjclsFunction.ConvertToInt(dblDiskQuan.ToString());
                    }
                    else
                    {
                        value = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, " GetDisclosedQuantity", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return value;
        }

        /// <summary>
        /// Returns the raw iDiscQty value for the client without applying it to a quantity. Returns
        /// 0 when there is no row or the query throws; the exception is logged.
        /// </summary>
        public int GetDisclosedQuantity(string clientID)
        {
            int value = 0;
            try
            {
                string sqlstr = "select iDiscQty from CLIENT_MASTER where CM_ENTITY_ID='" + EscapeSql(clientID) + "'";
                Object obj = clsBALCommon.gobjSqlLiteDB.ExecuteScalarMasters("", sqlstr);
                if (obj != null)
                {
                    value = System.Convert.ToInt32(obj);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, string.Empty, " GetDisclosedQuantity", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return value;
        }

        /// <summary>
        /// Lists the distinct EXPIRY_DATE values in SECURITY_EXCH_MAP for a symbol and instrument
        /// across every exchange. Exceptions go back to the caller.
        /// </summary>
        public DataTable GetSpreadExpiryDate(string symbol, string instrument)
        {
            try
            {
                string sqlstr = "Select Distinct(EXPIRY_DATE) from SECURITY_EXCH_MAP where SYMBOL='" + EscapeSql(symbol) + "' and INSTRUMENT_NAME='" + EscapeSql(instrument) + "'";
                return clsBALCommon.gobjSqlLiteDB.ExecuteDBReader(sqlstr);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends EQUITY requests to ValidateEqSecurity, with symbl as the security id, and every
        /// other instrument to ValidateDrvSecurity with an empty security id. isValid and msg come
        /// from whichever method is called.
        /// </summary>
        public DataRow ValidateSecurity(string clientID, string exchange, string symbl, string instrument, string expdt, string opttype, double stkprc, long oiNum, out bool isValid, out string msg)
        {
            try
            {
                if (instrument == "EQUITY")
                {
                    // For the organisations "HSL" and "SBI", the exchange "ALL" is narrowed to NSE
                    // before the lookup. For other organisations "ALL" is looked up as given.
                    if ("ALL".Equals(exchange))
                    {
                        if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                            exchange = "NSE";
                    }

                    return ValidateEqSecurity(symbl, exchange, oiNum, clientID, out isValid, out msg);
                }
                else
                {
                    return ValidateDrvSecurity("", exchange, symbl, instrument, expdt, opttype, stkprc, out isValid, out msg);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Finds the first non-derivative SEM master row (SEM_DERIVATIVE_FLG 'N') for the security
        /// id and exchange. It sets isValid and msg, returning null with "Invalid Security" when
        /// there is no match.
        /// </summary>
        public DataRow ValidateEqSecurity(string securityID, string exchange, long OINo, string clientID, out bool isValid, out string msg)
        {
            try
            {
                // For "HSL" and "SBI", the exchange "SOR" is replaced by NSE before the lookup, in
                // the same way ValidateSecurity treats "ALL".
                if (exchange == "SOR")
                {
                    if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                        exchange = "NSE";
                }

                DataRow[] drow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + securityID + "' and SEM_EXM_EXCH_ID = '" + exchange + "' and SEM_DERIVATIVE_FLG = 'N'");
                if (drow.Length == 0)
                {
                    msg = "Invalid Security";
                    isValid = false;
                    return null;
                }
                else
                {
                    msg = "";
                    isValid = true;
                    return drow[0];
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Builds a SEM master filter for a derivative contract from instrument, symbol, expiry
        /// and, for options, strike and option type. It returns the first matching row, or null
        /// with "Contract descriptor is invalid". If a required field is empty, no filter is built
        /// and the method reports invalid without searching.
        /// </summary>
        public DataRow ValidateDrvSecurity(string securityID, string exchange, string symbl, string instrument, string expdt, string opttype, double stkprc, out bool isValid, out string msg)
        {
            try
            {
                DataRow[] drow = null;
                DateTime expdate = System.DateTime.Now;
                // An empty expdt keeps today's date. Each filter below is built only when expdt is
                // non-empty, so that default never reaches a filter.
                if (expdt.Length != 0 && expdt != string.Empty)
                {
                    expdate = System.Convert.ToDateTime(expdt).Date;
                }
                string filter = "";
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[instrument.Trim()])
                {
                    if (symbl.Length != 0 && expdt.Length != 0)
                    {
                        // SEM_DERIVATIVE_FLG must be 'F' when GetSegment maps the upper-cased
                        // instrument to "F", and 'Y' otherwise. Futures match on instrument,
                        // symbol, expiry and exchange.
                        filter = "INSTRUMENT_NAME = '" + instrument + "' and SYMBOL = '" + symbl + "' and EXPIRY_DATE = '" + expdate.Day.ToString("00") + "/" + expdate.Month.ToString("00") + "/" + expdate.Year.ToString() + "' and SEM_EXM_EXCH_ID = '" + exchange + "' and SEM_DERIVATIVE_FLG = '" + (clsBALCommon.gobjclsVariable.GetSegment[instrument.ToUpper()] == "F" ? "F" : "Y") + "'";
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[instrument.Trim()])
                {
                    if (symbl.Length != 0 && expdt.Length != 0 && opttype.Length != 0)
                    {
                        // Options also require STRIKE_PRICE, written as an unquoted number from
                        // stkprc, and OPTION_TYPE. They are built only when opttype is non-empty.
                        filter = "INSTRUMENT_NAME = '" + instrument + "' and SYMBOL = '" + symbl + "' and EXPIRY_DATE = '" + expdate.Day.ToString("00") + "/" + expdate.Month.ToString("00") + "/" + expdate.Year.ToString() + "' and STRIKE_PRICE = " + stkprc.ToString() + " and OPTION_TYPE = '" + opttype + "' and SEM_EXM_EXCH_ID = '" + exchange + "' and SEM_DERIVATIVE_FLG = '" + (clsBALCommon.gobjclsVariable.GetSegment[instrument.ToUpper()] == "F" ? "F" : "Y") + "'";
                    }
                }
                else if (instrument.StartsWith("ALL"))
                {
                    if (symbl.Length != 0 && expdt.Length != 0)
                    {
                        // An instrument starting with "ALL" drops the INSTRUMENT_NAME condition
                        // and accepts either derivative flag. It still compares strike and option
                        // type, even when opttype is empty.
                        filter = "SYMBOL = '" + symbl + "' and EXPIRY_DATE = '" + expdate.Day.ToString("00") + "/" + expdate.Month.ToString("00") + "/" + expdate.Year.ToString() + "' and STRIKE_PRICE = " + stkprc.ToString() + " and OPTION_TYPE = '" + opttype + "' and SEM_EXM_EXCH_ID = '" + exchange + "' and SEM_DERIVATIVE_FLG in ('Y','F')";
                    }
                }

                if (filter == null || filter == "")
                {
                    msg = "Contract descriptor is invalid";
                    isValid = false;
                    return null;
                }
                drow = clsVariables.gdtSEMMaster.Select(filter);
                if (drow.Length == 0)
                {
                    msg = "Contract descriptor is invalid";
                    isValid = false;
                    return null;
                }
                else
                {
                    msg = "";
                    isValid = true;
                    return drow[0];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Validates a custodian id for a segment and exchange by calling the per-segment method.
        /// An empty custodian id on BSE is accepted at once. Errors are logged and then rethrown.
        /// </summary>
        public bool ValidateCustID(string segment, string clientID, string custid, string exch, out string msg)
        {
            bool returnValue = false;
            msg = string.Empty;

            try
            {
                if (exch == "BSE" && custid == string.Empty)
                {
                    returnValue = true;
                    return returnValue;
                }

                // The segment can arrive as an instrument name. When GetSegment knows it, it is
                // replaced by its code before the choice below. For example, a name mapped to "D"
                // goes to ValidateDrvCustID.
                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(segment))
                {
                    segment = clsBALCommon.gobjclsVariable.GetSegment[segment];
                }
                if (segment == "EQUITY" || segment == "E")
                {
                    returnValue = ValidateEqCustID(segment, clientID, custid, exch, out msg);
                }
                else if (segment == "DERIVATIVE" || segment == "D")
                {
                    returnValue = ValidateDrvCustID(segment, clientID, custid, exch, out msg);
                }
                else if (segment == "CDX" || segment == "F")
                {
                    returnValue = ValidateCdxCustID(segment, clientID, custid, exch, out msg);
                }
                else if (segment == "COMMODITY" || segment == "G")
                {
                    returnValue = ValidateCmdCustID(segment, clientID, custid, exch, out msg);
                }
                else
                {
                    // An unrecognised segment returns false with msg left empty.
                    returnValue = false;
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions", "ValidateCustID", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw ex;
            }
            return returnValue;
        }

        /// <summary>
        /// Accepts "INST" in any case without a lookup. Otherwise it checks PARTICIPANT_MASTER with
        /// a parameterised query for an exchange row that is not in status 'S' and not flagged
        /// deleted. Unlike the other segment checks, the id is not upper-cased.
        /// </summary>
        public bool ValidateEqCustID(string segment, string clientID, string custid, string exch, out string msg)
        {
            DataTable dt = new DataTable();
            msg = string.Empty;
            try
            {
                // The array holds the values for @CUST_ID and @EXCH in that order and is passed by
                // ref to the helper.
                object[] paramValues = new object[2];
                paramValues[0] = custid;
                paramValues[1] = exch;
                if (custid.ToUpper() == "INST")
                    return true;
                dt = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrValidateEqCustID", "SELECT PM_PARTICIPANT_ID FROM PARTICIPANT_MASTER WHERE PM_PARTICIPANT_ID = @CUST_ID and PM_EXM_EXCH_ID = @EXCH and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'", ref paramValues);
                if (dt.Rows.Count == 0)
                {
                    msg = "Enter valid custodian id";
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks CMD_PARTICIPANT_MASTER for the upper-cased id on the exchange, excluding status
        /// 'S'. Unlike the derivative and CDX checks, it has no delete-flag condition.
        /// </summary>
        public bool ValidateCmdCustID(string segment, string clientID, string custid, string exch, out string msg)
        {
            msg = string.Empty;
            string strsql = string.Empty;
            try
            {
                strsql = "Select PM_PARTICIPANT_ID from CMD_PARTICIPANT_MASTER where PM_PARTICIPANT_ID = '" + EscapeSql(custid.ToUpper()) + "' and PM_EXM_EXCH_ID = '" + EscapeSql(exch) + "'and PM_STATUS <>'S'";
                if (clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strsql).Rows.Count == 0)
                {
                    msg = "Enter valid custodian id";
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks DRV_PARTICIPANT_MASTER for the upper-cased id on the exchange, excluding status
        /// 'S' and deleted rows. A null custid throws, and the exception is rethrown.
        /// </summary>
        public bool ValidateDrvCustID(string segment, string clientID, string custid, string exch, out string msg)
        {
            msg = string.Empty;
            string strsql = string.Empty;
            try
            {
                strsql = "Select PM_PARTICIPANT_ID from DRV_PARTICIPANT_MASTER where PM_PARTICIPANT_ID = '" + EscapeSql(custid.ToUpper()) + "' and PM_EXM_EXCH_ID = '" + EscapeSql(exch) + "'and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                if (clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strsql).Rows.Count == 0)
                {
                    msg = "Enter valid custodian id";
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same check as the derivative version, run against CDX_PARTICIPANT_MASTER.
        /// </summary>
        public bool ValidateCdxCustID(string segment, string clientID, string custid, string exch, out string msg)
        {
            msg = string.Empty;
            string strsql = string.Empty;
            try
            {
                strsql = "Select PM_PARTICIPANT_ID from CDX_PARTICIPANT_MASTER where PM_PARTICIPANT_ID = '" + EscapeSql(custid.ToUpper()) + "' and PM_EXM_EXCH_ID = '" + EscapeSql(exch) + "'and PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                if (clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strsql).Rows.Count == 0)
                {
                    msg = "Enter valid custodian id";
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rejects quantities above 2147483647, the largest Int32, so an accepted quantity fits in
        /// an int. Zero and negative values pass.
        /// </summary>
        public bool ValidateQty(double qty, out string msg)
        { 
            try
            {
                msg = string.Empty;
                if (qty > 2147483647)
                {
                    msg = "Quantity Entered is too large. ";
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rejects prices above 1,000,000,000,000,000. The first comparison covers values beyond
        /// roughly the single-precision maximum, and both give the same message. Zero and negative
        /// prices pass.
        /// </summary>
        public bool ValidatePrice(double price, out string msg)
        {
            try
            {
                msg = string.Empty;
                if (price > 3.402823E+38)
                {
                    msg = "Price Entered is too large. ";
                    return false;
                }
                else if (price > 1000000000000000)
                {
                    msg = "Price Entered is too large. ";
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks that a dealer id exists in DEALER_MASTER, with the required user type depending
        /// on the logged-in user type and the current OIValues operation. Returns true when the
        /// query returns at least one row.
        /// </summary>
        public bool ValidateDealerId(string dId)
        {
            DataTable dtData = null;
            string sqlstr = string.Empty;
            try
            {

                // An empty id, or a login user type other than "H" or "T", leaves sqlstr empty,
                // and it is still passed to CommonDatabaseQueryMasters below.
                if (dId != string.Empty)
                {
                    if (clsVariables.gstrUserType == char.Parse("H").ToString())
                    {
                        // For an "H" user acting on their own login id during new, modify, cancel
                        // or reopen-reported operations, any user type is accepted. Delegate and
                        // redelegate require type "H", and every other operation requires type
                        // "T".
                        if ((clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.CONST_NEW_OI ||
                          clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.CONST_MODIFY_OI ||
                         clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.CONST_CANCEL_OI ||
                          clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.CONST_REOPEN_REPORTED_OI) &&
                          dId == clsBALCommon.gobjclsVariable.LoginID)
                        {
                            sqlstr = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + EscapeSql(dId.Trim()) + "' ";
                        }

                        else if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.CONST_DELEGATE_OI ||
                        clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.CONST_REDELEGATE_OI)
                        {
                            sqlstr = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + EscapeSql(dId.Trim()) + "' and DM_UM_USER_TYPE = '" + char.Parse("H").ToString() + "'"; ;
                        }
                        else
                        {
                            sqlstr = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + EscapeSql(dId.Trim()) + "' and DM_UM_USER_TYPE = '" + char.Parse("T").ToString() + "'";
                        }

                        // A reassign on the user's own login id overrides the query to require
                        // type "H". A reassign for another id keeps the type "T" query chosen
                        // above.
                        if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.CONST_REASSIGN_OI)
                        {
                            if (dId == clsBALCommon.gobjclsVariable.LoginID)
                            {
                                if (clsVariables.gstrUserType == char.Parse("H").ToString())
                                {
                                    sqlstr = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + EscapeSql(dId.Trim()) + "' and DM_UM_USER_TYPE = '" + char.Parse("H").ToString() + "'";
                                }
                            }
                        }
                    }
                    else if (clsVariables.gstrUserType == char.Parse("T").ToString())
                    {
                        // For a "T" user, assign-to-ST requires the target to be type "H". Every
                        // other operation accepts any type.
                        if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.CONST_ASSIGN_TO_ST_OI)
                        {
                            sqlstr = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + EscapeSql(dId.Trim()) + "' and DM_UM_USER_TYPE = '" + char.Parse("H").ToString() + "'";
                        }
                        else
                        {
                            sqlstr = " select DM_UM_USER_ID,DM_EM_OMS_ENTITY_ID from DEALER_MASTER where DM_UM_USER_ID = '" + EscapeSql(dId.Trim()) + "' ";
                        }
                    }
                }

                dtData = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlstr);
                if (dtData != null)
                {
                    if (dtData.Rows.Count > 0)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions", "ValidateDealerId", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Checks a client id against a PRO/CLI indicator. It searches the local client master and,
        /// when the local search finds nothing and gstrAFI is false, the remote master; both
        /// searches require em_acc_type 'N'. It records the matched CM_CLIENT_TYPE in
        /// gsD2C1ClientType and sets the local or remote status flag. It also returns a message in
        /// returnStrMessage.
        /// </summary>
        public bool Client_Validation(string clientID, string ProCliIndicator, ref string returnStrMessage)
        {
            bool returnValue = false;
            DataRow[] drowArr;
            string strSql2 = string.Empty;
            returnStrMessage = string.Empty;
            // Both status flags are cleared up front, so a client that is not found leaves both
            // false.
            clsBALCommon.gobjclsVariable.LocalClientStatus = false;
            clsBALCommon.gobjclsVariable.RemoteClientStatus = false;
            try
            {
                if (ProCliIndicator == string.Empty)
                {
                    ProCliIndicator = "CLI";
                }

                // "CLI" keeps every type except FI. Any other indicator requires CM_CLIENT_TYPE to
                // equal it. The fragment leaves its quote open on purpose, and the filter below
                // appends the closing quote.
                if (ProCliIndicator == "CLI")
                {
                    strSql2 = "and CM_CLIENT_TYPE <>'FI";
                }
                else
                {
                    strSql2 = "and CM_CLIENT_TYPE ='" + ProCliIndicator.Trim();
                }

                drowArr = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID='" + clientID + "'" + strSql2 + "' and em_acc_type = 'N'");
                if (drowArr.Length > 0)
                {
                    clsVariables.gsD2C1ClientType = drowArr[0]["CM_CLIENT_TYPE"].ToString();
                    clsBALCommon.gobjclsVariable.LocalClientStatus = true;
                    clsBALCommon.gobjclsVariable.RemoteClientStatus = false;
                    // The first letter of the indicator must agree with the stored type: "F" for
                    // FI, and "C" for IC, NR, NC, CC and FC. For example, "CLI" with a local NC
                    // row passes because "C" equals "C". Any other type, including empty, gets the
                    // combination message.
                    switch (clsVariables.gsD2C1ClientType)
                    {
                        case "FI":
                            if (ProCliIndicator.Substring(0, 1) != "F")
                            {
                                returnStrMessage = "Invalid Combination of PRO/CLI and ClientId";
                            }
                            break;
                        case "IC":
                        case "NR":
                        case "NC":
                        case "CC":
                        case "FC":
                            if (ProCliIndicator.Substring(0, 1) != "C")
                            {
                                returnStrMessage = "Invalid Combination of PRO/CLI and ClientId";
                            }
                            break;
                        case "":
                            returnStrMessage = "Invalid Combination of PRO/CLI and ClientId";
                            break;
                        default:
                            returnStrMessage = "Invalid Combination of PRO/CLI and ClientId";
                            break;

                    }
                    // When the message is set and the user is not the OPERATOR_SPEEDEX_USER type,
                    // execution falls through. The remote block is skipped because rows were
                    // found, and the method returns false with LocalClientStatus still true.
                    if (returnStrMessage == string.Empty)
                    {
                        returnValue = true;
                        return returnValue;
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            returnValue = false;
                            return returnValue;
                        }
                    }
                }
                if (drowArr.Length == 0)
                {
                    if (!clsVariables.gstrAFI)
                    {
                        // The remote master is searched only when the local search found nothing
                        // and gstrAFI is false.
                        drowArr = clsVariables.gdtRemoteClientMaster.Select("CM_ENTITY_ID='" + clientID + "'" + strSql2 + "'  and em_acc_type = 'N'");
                        if (drowArr.Length > 0)
                        {
                            string Test = string.Empty;
                            clsVariables.gsD2C1ClientType = drowArr[0]["CM_CLIENT_TYPE"].ToString();

                            // Turns the stored type into the label used in the message: CC, NRI,
                            // Internet, Normal or Fungible. Types outside these leave the label
                            // empty.
                            if (clsVariables.gsD2C1ClientType == "CC")
                            {
                                Test = "CC";
                            }
                            else if (clsVariables.gsD2C1ClientType == "NR")
                            {
                                Test = "NRI";
                            }
                            else if (clsVariables.gsD2C1ClientType == "IC")
                            {
                                Test = "Internet";
                            }
                            else if (clsVariables.gsD2C1ClientType == "NC")
                            {
                                Test = "Normal";
                            }
                            else if (clsVariables.gsD2C1ClientType == "FC")
                            {
                                Test = "Fungible";
                            }

                            if (clsVariables.gsD2C1ClientType == "FI")
                            {
                                if (ProCliIndicator == "CLI")
                                {
                                    returnValue = false;
                                    return returnValue;
                                }
                                else
                                {
                                    returnStrMessage = "The FI Client " + drowArr[0]["CM_ENTITY_ID"].ToString() + " is mapped under the Dealer " + drowArr[0]["CM_CONTROLLER_ID"].ToString();
                                }
                            }
                            // An "FI" indicator always ends with false here. For any other
                            // indicator, the message is overwritten with the mapping text, the
                            // remote flag is set and true is returned. For example, a remote NR
                            // row under "CLI" gives "The NRI Client X is mapped under the Dealer
                            // Y".
                            if (ProCliIndicator == "FI")
                            {
                                returnValue = false;
                                return returnValue;
                            }
                            else
                            {
                                returnStrMessage = "The " + Test + " Client " + drowArr[0]["CM_ENTITY_ID"].ToString() + " is mapped under the Dealer " + drowArr[0]["CM_CONTROLLER_ID"].ToString();
                            }
                            clsBALCommon.gobjclsVariable.RemoteClientStatus = true;
                            clsBALCommon.gobjclsVariable.LocalClientStatus = false;
                            returnValue = true;
                            return returnValue;
                        }
                        // No remote match returns false. If gstrAFI is true, the remote master is
                        // never searched and the method returns false.
                        returnValue = false;
                        clsBALCommon.gobjclsVariable.LocalClientStatus = false;
                        return returnValue;
                    }
                    returnValue = false;
                    return returnValue;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnValue;
        }

        /// <summary>
        /// Checks the remote client master only. On a match it stores the row's CM_CLIENT_TYPE in
        /// gsD2C1ClientType and returns true. On no match it returns false and leaves that value
        /// unchanged.
        /// </summary>
        public bool ValidateClientD2C1(string clientid)
        {
            DataRow[] myRows = clsVariables.gdtRemoteClientMaster.Select("CM_ENTITY_ID ='" + clientid + "'");
            if (myRows.Length > 0)
            {
                clsVariables.gsD2C1ClientType = myRows[0]["CM_CLIENT_TYPE"].ToString();
                return true;
            }
            else
                return false;
        }

    }
}
