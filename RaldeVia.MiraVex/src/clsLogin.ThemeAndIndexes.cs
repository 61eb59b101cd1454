/*
 * Runs setup work for a login session: it loads UI themes from an XML file into shared variables,
 * counts traded orders in three order tables, writes a login-details file and two port files to
 * disk, rebuilds database indexes, and reloads the instrument master from a pipe-separated file.
 * Shared state is reached through clsBALCommon, mainly gobjclsVariable for paths, version and
 * themes, and gobjclsFunction for SQL execution and logging. DropIndexesOrders must run before
 * CreateIndexesOrders, because the create statements have no existence guard. Most methods catch
 * and log their own exceptions; the three count queries and the instrument insert let exceptions
 * reach the caller.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace RaldeVia.MiraVex
{
    public partial class clsLogin
    {
        #region ReadUserThemeSetting
        /// <summary>
        /// Parses the theme XML and looks two levels down for a ThemesSettings element. Each of its
        /// children is one theme with Name and Value attributes and optional Form and Spread
        /// children. The method fills mdtThemes with one Name/Value row per theme, builds a
        /// dictionary keyed by the integer Value, and picks the theme whose Name equals the
        /// ActiveTheme attribute. Any exception ends the load and is only logged, so the table
        /// keeps the rows added so far and the dictionary is never passed on.
        /// </summary>
        private void ReadUserThemeSetting(string pstrUserApplicationPath)
        {
            XmlDocument xmldoc = null;

            try
            {
                xmldoc = new XmlDocument();
                // Load throws on a missing file or malformed XML. The catch below logs it, and the
                // shared theme variables are left untouched.
                xmldoc.Load(pstrUserApplicationPath);
                if (xmldoc.HasChildNodes == true)
                {
                    //Loop through the main node
                    foreach (XmlNode node in xmldoc.ChildNodes)
                    {
                        //Loop for the child of the main node
                        foreach (XmlNode nodeChild in node.ChildNodes)
                        {
                            // Only this element name is read and its siblings are ignored. If more
                            // than one ThemesSettings element exists, each match rebuilds the
                            // table and resets ActiveTheme, so the last one wins.
                            if (nodeChild.Name == "ThemesSettings")
                            {
                                //Create an instance of datatble object
                                clsBALCommon.gobjclsVariable.mdtThemes = new DataTable();
                                // Invariant culture keeps sorting and filtering on this table the
                                // same on every machine locale.
                                clsBALCommon.gobjclsVariable.mdtThemes.Locale = CultureInfo.InvariantCulture;

                                DataRow drTheme = null;

                                // ActiveTheme starts as a default UISettings. If no theme name
                                // matches the ActiveTheme attribute, it stays default, and
                                // ActiveThemeMktWatch keeps whatever value it held before.
                                clsBALCommon.gobjclsVariable.ActiveTheme = new clsVariables.UISettings();

                                //Create the columns
                                clsBALCommon.gobjclsVariable.mdtThemes.Columns.Add("Name", typeof(System.String));
                                clsBALCommon.gobjclsVariable.mdtThemes.Columns.Add("Value", typeof(System.String));

                                // Keys come from each theme's Value attribute, so Value must be a
                                // unique integer across the themes.
                                Dictionary<int, clsVariables.UISettings> udtTheme = new Dictionary<int, clsVariables.UISettings>();

                                //Create the values for the columns
                                foreach (XmlNode tempNode in nodeChild.ChildNodes)
                                {
                                    drTheme = clsBALCommon.gobjclsVariable.mdtThemes.NewRow();

                                    // A theme node without a Name or Value attribute makes the
                                    // indexer return null and throws here. This includes any child
                                    // with no attributes at all, such as an XML comment. The load
                                    // then aborts.
                                    drTheme["Name"] = tempNode.Attributes["Name"].Value;
                                    drTheme["Value"] = tempNode.Attributes["Value"].Value;

                                    // Each theme gets its own settings object, so the dictionary
                                    // entries and ActiveTheme hold separate values per theme.
                                    clsVariables.UISettings udtUISettings = new clsVariables.UISettings();

                                    foreach (XmlNode tempchildNode in tempNode.ChildNodes)
                                    {
                                        // Children other than Form and Spread are ignored. A
                                        // missing Form or Spread leaves those colour fields at
                                        // their defaults. Colours are kept as the attribute
                                        // strings and are not parsed here.
                                        switch (tempchildNode.Name)
                                        {
                                            case "Form":
                                                // All three attributes are required once a Form
                                                // child exists; a missing one throws and ends the
                                                // whole load.
                                                udtUISettings.FormUIBackColor = tempchildNode.Attributes["BackColor"].Value;
                                                udtUISettings.FormUIForeColor = tempchildNode.Attributes["ForeColor"].Value;
                                                udtUISettings.FormMdiMenuBackColor = tempchildNode.Attributes["MdiMenuColor"].Value;
                                                break;
                                            case "Spread":
                                                // Likewise, a Spread child must carry all three
                                                // colour attributes.
                                                udtUISettings.SpreadAlternateColor = tempchildNode.Attributes["AlternatingColor"].Value;
                                                udtUISettings.SpreadHeaderBackColor = tempchildNode.Attributes["HeaderBackColor"].Value;
                                                udtUISettings.SpreadHeaderForeColor = tempchildNode.Attributes["HeaderForeColor"].Value;
                                                break;
                                        }
                                    }

                                    // Value="2" becomes key 2. A non-numeric Value throws
                                    // FormatException and a repeated Value throws
                                    // ArgumentException. Because this runs before Rows.Add, the
                                    // failing theme never reaches the table.
                                    udtTheme.Add(Convert.ToInt32(tempNode.Attributes["Value"].Value), udtUISettings);

                                    clsBALCommon.gobjclsVariable.mdtThemes.Rows.Add(drTheme);

                                    //Check for the active theme
                                    if (nodeChild.Attributes["ActiveTheme"].Value == tempNode.Attributes["Name"].Value)
                                    {
                                        clsBALCommon.gobjclsVariable.ActiveTheme = udtUISettings;

                                        // The market-watch copy is updated only here, in step with
                                        // ActiveTheme.
                                        clsVariables.ActiveThemeMktWatch = clsBALCommon.gobjclsVariable.ActiveTheme;
                                    }
                                }

                                // The dictionary is handed over only after every theme has parsed
                                // without error.
                                clsBALCommon.gobjclsVariable.SetThemesDictionary(udtTheme);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures are logged and not rethrown, so the caller cannot tell whether themes
                // were loaded.
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.LOGTWS, exc);
            }

        }
        #endregion

        /// <summary>
        /// Counts ORDERS rows with a positive trade serial number and returns ExecuteScalar's
        /// result unconverted. The caller must cast it. A NULL serial already fails the &gt; 0
        /// test, so only positive values are counted. There is no try block, so errors propagate.
        /// </summary>
        public object getSetTradeModflagEqty()
        {
            object lobj = null;

            lobj = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("SetTradeModflagEqty",
                                                              "SELECT  count(*)  FROM orders where ORD_TRD_SERIAL_NO > 0   and  ORD_TRD_SERIAL_NO is not null");
            return lobj;
        }

        /// <summary>
        /// Same count as the equity version, run against DRV_ORDERS.
        /// </summary>
        public object getSetTradeModflagDrv()
       {
            object lobj = null;

            lobj = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("SetTradeModflagDrv",
                                                              "SELECT  count(*)  FROM DRV_ORDERS where   ORD_TRD_SERIAL_NO > 0   and  ORD_TRD_SERIAL_NO is not null");
            return lobj;
       }

       /// <summary>
       /// Same count again, run against CDX_ORDERS.
       /// </summary>
       public object getSetTradeModflagCdx()
       {
            object lobj = null;

            lobj = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("SetTradeModflagDrv",
                                                              "SELECT  count(*)  FROM CDX_ORDERS where   ORD_TRD_SERIAL_NO > 0   and  ORD_TRD_SERIAL_NO is not null");
            return lobj;
       }



        /// <summary>
        /// Writes LoginDetails&lt;version&gt;.txt into DefaultDirectory\TWS, replacing any existing
        /// file. The lines are: database name, four exchange flags each wrapped in '#', user id,
        /// and the negated multicast flag.
        /// </summary>
        public void CreateLoginDetailsFile()
        {
            try
            {
                // For CurrentVersionNumber "7" the file name is LoginDetails7.txt.
                string lstrFilename = "LoginDetails" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + ".txt";
                // Trim strips only leading and trailing spaces from the whole path. The TWS folder
                // must already exist, or the constructor throws and the catch logs it.
                StreamWriter lsrFileStream = new StreamWriter(Strings.Trim(clsBALCommon.gobjclsVariable.DefaultDirectory + "\\TWS\\" + lstrFilename));
                StringBuilder lstrBroadcastpath = new StringBuilder();
                lstrBroadcastpath.Append(clsBALCommon.gobjclsLogin.DB_Name + Environment.NewLine);
                // A flag that is true is written as "#True#"; false is written as "#False#".
                lstrBroadcastpath.Append("#" + clsVariables.gblnBSEDrv.ToString() + "#" + Environment.NewLine);
                lstrBroadcastpath.Append("#" + clsVariables.gblnBSE.ToString() + "#" + Environment.NewLine);
                lstrBroadcastpath.Append("#" + clsVariables.gblnNSEDrv.ToString() + "#" + Environment.NewLine);
                lstrBroadcastpath.Append("#" + clsVariables.gblnNSE.ToString() + "#" + Environment.NewLine);
                lstrBroadcastpath.Append(clsBALCommon.gobjclsLogin.UserId + Environment.NewLine);
                // This writes the inverse of isMultiCast. When isMultiCast is false, the line
                // reads "True", because bool + string concatenation uses bool.ToString.
                lstrBroadcastpath.Append(!clsVariables.isMultiCast + Environment.NewLine);
       

                // WriteLine adds one more newline after the builder's text, which already ends in
                // a newline, so the file ends with an empty line.
                lsrFileStream.WriteLine(lstrBroadcastpath);
                lsrFileStream.Close();

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin", "CreateLoginDetailsFile", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "Relogin after deleting the local database.", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Writes two port files in DefaultDirectory\Common: one of broadcast ports and one of
        /// multicast ports. Both have eight lines in the same fixed order, which readers of these
        /// files depend on.
        /// </summary>
        public void CreateBroadcastFileDetails()
        {
            try
            {

                string lstrFilename = Strings.Trim(clsBALCommon.gobjclsVariable.DefaultDirectory + "\\Common\\Bcast035000.txt");
                string MstrFilename = Strings.Trim(clsBALCommon.gobjclsVariable.DefaultDirectory + "\\Common\\Mcast035000.txt");

                // Both writers are opened before anything is written, so both files are created or
                // truncated up front. If the second open fails, the first file is left empty.
                StreamWriter lsrFileStream = new StreamWriter(lstrFilename);
                StreamWriter MsrFileStream = new StreamWriter(MstrFilename);

                StringBuilder lstrBroadcastpath = new StringBuilder();

                // Line order: NSE equity, BSE equity, NSE derivatives, BSE derivatives, CDX, MCX
                // commodity, NCDEX commodity, then the common port.
                lstrBroadcastpath.Append(NseEqBroadcastPort.ToString() + Environment.NewLine);
                lstrBroadcastpath.Append(BseEqBroadcastPort.ToString() + Environment.NewLine);
                lstrBroadcastpath.Append(NseDrvBroadcastPort.ToString() + Environment.NewLine);
                lstrBroadcastpath.Append(BseDrvBroadcastPort.ToString() + Environment.NewLine);
                lstrBroadcastpath.Append(CdxBroadcastPort.ToString() + Environment.NewLine);
                lstrBroadcastpath.Append(McxCmdBroadcastPort.ToString() + Environment.NewLine);
                lstrBroadcastpath.Append(NCDEXCmdBroadcastPort.ToString() + Environment.NewLine);
                lstrBroadcastpath.Append(CommonBroadcastPort.ToString() + Environment.NewLine);

                lsrFileStream.WriteLine(lstrBroadcastpath);
                lsrFileStream.Close();

                // Clears the builder so it can be reused for the multicast file.
                lstrBroadcastpath.Remove(0, lstrBroadcastpath.Length);

                // Each multicast port is its broadcast port plus 100. A broadcast port of 5000,
                // for example, is written as 5100 here.
                lstrBroadcastpath.Append((NseEqBroadcastPort + 100).ToString() + Environment.NewLine);
                lstrBroadcastpath.Append((BseEqBroadcastPort + 100).ToString() + Environment.NewLine);
                lstrBroadcastpath.Append((NseDrvBroadcastPort + 100).ToString() + Environment.NewLine);
                lstrBroadcastpath.Append((BseDrvBroadcastPort + 100).ToString() + Environment.NewLine);
                lstrBroadcastpath.Append((CdxBroadcastPort + 100).ToString() + Environment.NewLine);
                lstrBroadcastpath.Append((McxCmdBroadcastPort + 100).ToString() + Environment.NewLine);
                lstrBroadcastpath.Append((NCDEXCmdBroadcastPort + 100).ToString() + Environment.NewLine);
                // The common port is written without the +100 offset, so it is identical in both
                // files.
                lstrBroadcastpath.Append(CommonBroadcastPort.ToString() + Environment.NewLine);

                MsrFileStream.WriteLine(lstrBroadcastpath);
                MsrFileStream.Close();

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin", "CreateBroadcastFileDetails", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "Relogin after deleting the local database.", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }


        /// <summary>
        /// Rebuilds the general lookup indexes. Each one is dropped by name if present and then
        /// created again, so the method can run on a fresh or an existing database. If an execution
        /// call throws, the remaining statements are skipped: indexes before it are rebuilt, the
        /// current one may be dropped but not recreated, and the later ones are untouched. The
        /// error is logged rather than raised.
        /// </summary>
        public void CreateIndexes()
        {
            try
            {
                string lstrQuery = string.Empty;
                // DROP INDEX takes only the index name, so names must be unique across the whole
                // database, not just per table.
                lstrQuery = "drop index if exists VWAP_ID";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                // The drop just above is required because a plain CREATE INDEX fails when the name
                // already exists.
                lstrQuery = "CREATE INDEX VWAP_ID ON VWAP_OIB ( VWAP_OIB_INT_ORDINSTRUCT_ID )";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists SEC_EXCH_MAP_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                // Composite indexes serve queries that filter on their leading columns. This one
                // helps lookups by security id alone, or by security id and exchange, but not by
                // exchange alone.
                lstrQuery = "CREATE INDEX SEC_EXCH_MAP_INX ON SECURITY_EXCH_MAP ( SEM_SMST_SECURITY_ID,SEM_EXM_EXCH_ID)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists PORTFOLIO_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                // Column order matters for prefix lookups: portfolio name first, then exchange,
                // security and derivative flag.
                lstrQuery = "CREATE INDEX PORTFOLIO_MASTER_INX ON PORTFOLIO_MASTER ( PM_PORTFOLIO_NAME,PM_EXCHANGE_ID,PM_SEM_SMST_SECURITY_ID,PM_DERIVATIVE_FLAG)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists PORTFOLIO_LDB_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX PORTFOLIO_LDB_INX ON PORTFOLIO_LDB ( PL_INDEX_NAME,PL_EXCH_ID,PL_SEM_SMST_SECURITY_ID)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists PARTICIPANT_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX PARTICIPANT_MASTER_INX ON PARTICIPANT_MASTER (PM_EXM_EXCH_ID,PM_PARTICIPANT_ID)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists ORDERS_OFFLINE_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                // The same order-number plus serial-number layout is used for the CDX, equity and
                // BSO offline order tables below.
                lstrQuery = "CREATE INDEX ORDERS_OFFLINE_INX ON ORDERS_OFFLINE (ORDO_ORDER_NO,ORDO_SERIAL_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists CDX_ORDERS_OFFLINE_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX CDX_ORDERS_OFFLINE_INX ON CDX_ORDERS_OFFLINE (ORDO_ORDER_NO,ORDO_SERIAL_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists ORDER_INSTRUCTION_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX ORDER_INSTRUCTION_INX ON ORDER_INSTRUCTION (OIB_INT_ORDINSTRUCT_ID,OIB_SL_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists INSTRUMENT_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX INSTRUMENT_MASTER_INX ON INSTRUMENT_MASTER (INS_INSTRUMENT_ID,INS_EXCH_ID)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists INDEX_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX INDEX_MASTER_INX ON INDEX_MASTER (IM_INDEX_NAME)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists EXCH_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX EXCH_MASTER_INX ON EXCH_MASTER(EXM_EXCH_ID)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists  EQUITY_BOOK_TYPE_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX EQUITY_BOOK_TYPE_MASTER_INX ON EQUITY_BOOK_TYPE_MASTER(BTM_EMM_EXM_EXCH_ID,BTM_EMM_MKT_TYPE,BTM_BOOK_TYPE)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists EQU_BHAVCOPY_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                // Security, market type, exchange and date allow a date range lookup once the
                // first three are fixed. The derivative and CDX bhavcopy indexes use the same
                // layout.
                lstrQuery = "CREATE INDEX EQU_BHAVCOPY_INX ON EQU_BHAVCOPY(BC_SEM_SMST_SECURITY_ID,BC_EMM_MKT_TYPE,BC_EXCH_ID,BC_DATE)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists  DRV_PARTICIPANT_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX DRV_PARTICIPANT_MASTER_INX ON DRV_PARTICIPANT_MASTER(PM_EXM_EXCH_ID,PM_PARTICIPANT_ID)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists DRV_BOOK_TYPE_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX DRV_BOOK_TYPE_MASTER_INX ON DRV_BOOK_TYPE_MASTER(BTM_EMM_EXM_EXCH_ID,BTM_EMM_MKT_TYPE,BTM_BOOK_TYPE)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists DRV_BHAVCOPY_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX DRV_BHAVCOPY_INX ON DRV_BHAVCOPY(BC_SEM_SMST_SECURITY_ID,BC_EMM_MKT_TYPE,BC_EXCH_ID,BC_DATE)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists DEALER_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX DEALER_MASTER_INX ON DEALER_MASTER(DM_UM_USER_ID)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists CLIENT_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX CLIENT_MASTER_INX ON CLIENT_MASTER(CM_ENTITY_ID,CM_CLIENT_TYPE)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists REMOTE_CLIENT_MASTER_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX REMOTE_CLIENT_MASTER_INX ON REMOTE_CLIENT_MASTER(CM_ENTITY_ID,CM_CLIENT_TYPE)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists TRD_ALLOC_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                // Trade allocations are looked up by order number and then serial number.
                lstrQuery = "CREATE INDEX TRD_ALLOC_INX ON TRD_ALLOC ( TRD_ALLOC_ORDER_NO,TRD_ALLOC_SERIAL_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists EQUITY_ORDERS_OFFLINE_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX EQUITY_ORDERS_OFFLINE_INX ON EQUITY_ORDERS_OFFLINE(ORDO_ORDER_NO,ORDO_SERIAL_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists BSO_EQUITY_ORDERS_OFFLINE_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX BSO_EQUITY_ORDERS_OFFLINE_INX ON BSO_EQUITY_ORDERS_OFFLINE(ORDO_ORDER_NO,ORDO_SERIAL_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists BASKET_ORDERS_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX BASKET_ORDERS_INX ON BASKET_ORDERS(BO_ORDER_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists BM_BASKET_ID_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX BM_BASKET_ID_INX ON BASKET_MASTER(BM_BASKET_ID)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists ALERT_PORTFOLIO_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                // Alert lookups match on security, market type, exchange and alert flag, in that
                // order.
                lstrQuery = "CREATE INDEX ALERT_PORTFOLIO_INX ON ALERT_PORTFOLIO(ALTP_SEM_EXCH_SECURITY_ID,ALTP_MKT_TYPE,ALTP_EXCH_ID,ALTP_ALERT_FLAG)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists CDX_BHAV_COPY_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX CDX_BHAV_COPY_INX ON CDX_BHAV_COPY(BC_SEM_SMST_SECURITY_ID,BC_EMM_MKT_TYPE,BC_EXCH_ID,BC_DATE)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);


            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin", "CreateIndexes", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "Relogin after deleting the local database.", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }




        }


        /// <summary>
        /// Drops the four order-table indexes that CreateIndexesOrders builds. Because each drop is
        /// guarded with IF EXISTS, running it twice, or on a new database, does no harm.
        /// </summary>
        public void DropIndexesOrders()
        {
            try
            {
                string lstrQuery = string.Empty;
                lstrQuery = "drop index if exists UNQ_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists PENDING_ORDERS_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists DRV_ORDERS_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "drop index if exists PENDING_DRV_ORDERS_INX";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin", "DropIndexesOrders", exc, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, "Relogin after deleting the local database.", EnumRequestType.EXCEPTION);
            }
        }




        /// <summary>
        /// Creates the order-table indexes with no existence check, so DropIndexesOrders must run
        /// first. If an index already exists and its statement throws, the later indexes are not
        /// created and the error is only logged. UNQ_INX is created as an ordinary, non-unique
        /// index.
        /// </summary>
        public void CreateIndexesOrders()
        {
            try
            {
                string lstrQuery = string.Empty;
                lstrQuery = "CREATE INDEX PENDING_ORDERS_INX ON PENDING_ORDERS (ORD_ORDER_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                // Pending derivative orders add the leg number, so rows for different legs of one
                // order can be told apart.
                lstrQuery = "CREATE INDEX PENDING_DRV_ORDERS_INX ON PENDING_DRV_ORDERS (ORD_ORDER_NO,ORD_LEG_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                lstrQuery = "CREATE INDEX UNQ_INX ON ORDERS ( ORD_ORDER_NO, ORD_TRD_EXCH_TRADE_NO )";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);

                // Derivative orders are keyed by order, serial and leg number, in that order.
                lstrQuery = "CREATE INDEX DRV_ORDERS_INX ON DRV_ORDERS(ORD_ORDER_NO,ORD_SERIAL_NO,ORD_LEG_NO)";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lstrQuery);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin", "CreateIndexesOrders", exc, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, "Relogin after deleting the local database.", EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Rebuilds the ORDER_SLICING index through the order blotter's UpdateSliceData, not the
        /// common executor, so it runs wherever that method sends its SQL.
        /// </summary>
        public void CreateIndexSlicing()
        {
            try
            {
                string lstrQuery = string.Empty;
                lstrQuery = "drop index if exists ORDEROFF_INDEX";
                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(lstrQuery);

                lstrQuery = "CREATE INDEX ORDEROFF_INDEX ON ORDER_SLICING (OS_SERIAL_NO)";
                clsBALCommon.gobjclsorderBlotter.UpdateSliceData(lstrQuery);

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin", "CreateIndexSlicing", exc, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, "Relogin after deleting the local database.", EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Loads instrument rows from a pipe-separated file, one insert per line. A missing file is
        /// silently skipped. The table is emptied first only when the file's name is exactly
        /// InstrumentMaster&lt;version&gt;.txt. Any other name appends to the existing rows.
        /// </summary>
        public void ReadFTPFileForInstrumentMaster(string fileName, string tableName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    StreamReader lsrFile = null;
                    string lstrData = string.Empty;
                    string[] fieldValue;
                    char[] fieldSeparator = new char[1] { '|' };

                    try
                    {
                        // FileInfo.Name drops the directory, so the full path can point anywhere.
                        // With version "7", only InstrumentMaster7.txt triggers the delete.
                        if (new FileInfo(fileName).Name == ("InstrumentMaster" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + ".txt"))
                        {
                            // The delete runs before reading starts. A failure partway through the
                            // file leaves the table partly reloaded.
                            clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from INSTRUMENT_MASTER");
                        }

                        lsrFile = new StreamReader(fileName);
                        int lintRowCount = 0;

                        while ((lstrData = lsrFile.ReadLine()) != null)
                        {
                            // Single quotes are removed because each field is later placed inside
                            // quoted SQL literals, where an apostrophe would end the string.
                            // O'Neil is stored as ONeil.
                            if (lstrData.Contains("'"))
                            {
                                lstrData = lstrData.Replace("'", "");
                            }


                            //Added to remove the NULL character \0 before reading the message
                            if (lstrData.Contains("\0"))
                            {
                                lstrData = lstrData.Replace("\0", "");
                            }

                            // Split keeps empty fields, so "A|B||C" gives four elements. A line
                            // with fewer fields than the highest INS_ position fails inside the
                            // insert and is logged for that row only.
                            fieldValue = lstrData.Split(fieldSeparator);
                            lintRowCount++;
                            //For each row of data insert one row
                            if (!fieldValue[0].Contains("*"))
                            {
                                try
                                {
                                    InsertIntoInstrumentMaster(fieldValue);
                                }
                                catch (Exception exc)
                                {
                                    // Per-line failures are logged at Information level together
                                    // with the offending text, and reading moves on to the next
                                    // line.
                                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "UpdateRequest", "Data: " + lstrData, exc, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
                                }
                            }

                        }
                        // On the normal path the reader is closed here; the catch below closes it
                        // if reading or the delete throws.
                        lsrFile.Close();
                        lsrFile.Dispose();

                    }
                    catch (Exception exc)
                    {
                        if (lsrFile != null)
                        {
                            lsrFile.Close();
                            lsrFile.Dispose();
                        }
                        // File-level failures are logged as Critical. The table keeps whatever
                        // rows were inserted before the failure.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin", "ReadFTPFileForInstrumentMaster", exc, "Exception in reading the file.", EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsLogin", "ReadFTPFileForInstrumentMaster", exc, "", EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }

        }

        /// <summary>      
        /// Insert data into instrument master
        /// </summary>
        /// <param name="fields"> string of data to insert into instrument master</param>        
        private void InsertIntoInstrumentMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {

                // Column positions come from the INS_* constants imported from clsConstantsEnums;
                // the + 0 does not change them. Every value is wrapped in single quotes, so all
                // ten columns are inserted as text literals in the order listed.
                lstrQuery = "Insert into INSTRUMENT_MASTER( INS_SEGMENT ,INS_SUBSEGMENT ,INS_INSTRUMENT_ID ,INS_INSTRUMENT_NAME ,INS_EXCH_ID ,INS_STRIKE_PRICE_ALLOWED ,INS_OPTION_TYPE_ALLOWED ,INS_OPTION_TYPE1 ,INS_OPTION_TYPE2 ,INS_INSTRUMENT_KEY ) values(" +
                    " '" + fields[INS_SEGMENT + 0] + "'" +
                    " ,'" + fields[INS_SUBSEGMENT + 0] + "'" +
                    " ,'" + fields[INS_INSTRUMENT_ID + 0] + "'" +
                    " ,'" + fields[INS_INSTRUMENT_NAME + 0] + "'" +
                    " ,'" + fields[INS_EXCH_ID + 0] + "'" +
                    " ,'" + fields[INS_STRIKE_PRICE_ALLOWED + 0] + "'" +
                    " ,'" + fields[INS_OPTION_TYPE_ALLOWED + 0] + "'" +
                    " ,'" + fields[INS_OPTION_TYPE1 + 0] + "'" +
                    " ,'" + fields[INS_OPTION_TYPE2 + 0] + "'" +
                    " ,  '" + fields[INS_INSTRUMENT_KEY + 0] + "'" +
                    ")";
                // Runs through CommonDatabaseQuery, not the ExecuteNonQuery used by the index
                // methods.
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);


            }
            catch
            {
                // Rethrown unchanged so the caller's per-line handler can log it along with the
                // source line.
                throw;
            }
        }

    }
}
