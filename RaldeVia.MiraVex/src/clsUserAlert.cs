using System;
using System.Linq;
using System.Data;
using RaldeVia;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// It defines User set Alerts.
    /// </summary>
    public class clsUserAlert
    {
        private string _ID;
        private int _SecurityID;
        private int _ExchangeID;
        private string _SecurityName;
        private string _ExchangeName;
        private clsConstantsEnums.DeltaType _DeltaType;
        private clsConstantsEnums.DeltaTypeValue _DeltaTypeValue;
        private clsConstantsEnums.AlertType _AlertType;
        private string _AlertTypeValue;
        private double _RefPrice;
        private double _DeltaPrice;
        private string _Remarks;
        private string _RepeatAlert;
        private double _LTP;
        private double _PTP;
        private double _LTQ;
        private double _PTQ;
        private double _TTQ;

        private string _CurrentValue;

        private Int64 DrvcontrctSeriesId;
        private int IncDec;
        private int InstType;
        private string instrumentName;
        private string _marketType;
        private string _expiryDate;
        private string _strikePrice;
        private string _optionType;
        private char _alertSpecification;
        private int _getIndexAlertFlag;
        private double _increment;
        private double _decrement;

        /// <summary>
        /// For initializing the objects and variables.
        /// </summary>
        public clsUserAlert()
        {
        }
        #region Properties
        /// <summary>
        /// Getting InstrumentName
        /// </summary>
        public string InstrumentName 
        {
            get
            {
                return instrumentName;               
            }
            set
            {
                instrumentName = value;
            }
        }
        /// <summary>
        /// Getting CurrentVlaue
        /// </summary>
        public string CurrentValue
        {
            get
            {
                return _CurrentValue;
            }
            set
            {
                _CurrentValue = value;
            }
        }
        /// <summary>
        /// Getting & putting values for  DeltaTypeValue
        /// </summary>
        public clsConstantsEnums.DeltaTypeValue DeltaTypeValue
        {
            set
            {
                _DeltaTypeValue = value;
            }
            get
            {
                return _DeltaTypeValue;
            }
        }
        /// <summary>
        /// Getting & putting values for  RepeatAlert
        /// </summary>
        public string RepeatAlert
        {
            set
            {
                _RepeatAlert = value;
            }
            get
            {
                return _RepeatAlert;
            }
        }
        /// <summary>
        /// Getting & putting values for  ID
        /// </summary>
        public string ID
        {
            set
            {
                _ID = value;
            }
            get
            {
                return _ID;
            }
        }
        /// <summary>
        /// Getting & setting the Exchange Name.
        /// </summary>
        public string ExchangeName
        {
            set
            {
                _ExchangeName = value;
            }
            get
            {
                return _ExchangeName;
            }
        }
        
        /// <summary>
        /// Getting & setting the Market Type.        
        /// </summary>
        public string MarketType
        {
            get
            {
                return _marketType;
            }
            set
            {
                _marketType = value;
            }
        }
        /// <summary>
        /// Getting & setting the SecurityName.
        /// </summary>
        public string SecurityName
        {
            set
            {
                _SecurityName = value;
            }
            get
            {
                return _SecurityName;
            }
        }
        
        /// <summary>
        /// Getting & setting the ExpiryDate.
        /// </summary>
        public string ExpiryDate
        {
            get
            {
                return _expiryDate;
            }
            set
            {
                _expiryDate = value;
            }
        }
        /// <summary>
        /// Getting & setting the StrikePrice.
        /// </summary>
        public string StrikePrice
        {
            get
            {
                return _strikePrice;
            }
            set
            {
                _strikePrice = value;
            }
        }
        /// <summary>
        /// Getting & setting the OptionType.
        /// </summary>
        public string OptionType
        {
            get
            {
                return _optionType;
            }
            set
            {
                _optionType = value;
            }
        }

        /// <summary>
        ///  Getting & setting the AlertSpecification.
        /// </summary>
        public char AlertSpecification
        {
            get
            {
                return _alertSpecification;
            }
            set
            {
                _alertSpecification = value;
            }
        }
        /// <summary>
        /// Getting & setting the Remarks.
        /// </summary>
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                _Remarks = value;
            }
        }
        /// <summary>
        ///  Getting & setting the GetIndexAlertFlag.
        /// </summary>
        public int GetIndexAlertFlag
        {
            set
            {
                _getIndexAlertFlag = value;
            }
            get
            {
                return _getIndexAlertFlag;
            }
        }

        /// <summary>
        /// Getting & setting the ExchangeID.
        /// </summary>
        public int ExchangeID
        {
            set
            {
                _ExchangeID = value;
            }
            get
            {
                return _ExchangeID;
            }
        }
        /// <summary>
        /// Getting & setting the SecurityID.
        /// </summary>
        public int SecurityID
        {
            set
            {
                _SecurityID = value;
            }
            get
            {
                return _SecurityID;
            }
        }
        /// <summary>
        ///  Getting & setting the DeltaType.
        /// </summary>
        public clsConstantsEnums.DeltaType DeltaType
        {
            set
            {
                _DeltaType = value;
            }
            get
            {
                return _DeltaType;
            }
        }
        /// <summary>
        /// Getting & setting the AlertType.
        /// </summary>
        public clsConstantsEnums.AlertType AlertType
        {
            set
            {
                _AlertType = value;
            }
            get
            {
                return _AlertType;
            }
        }
        /// <summary>
        ///  Getting & setting the Reference.
        /// </summary>
        public double ReferencePrice
        {
            set
            {
                _RefPrice = value;
            }
            get
            {
                return _RefPrice;
            }
        }
        /// <summary>
        ///  Getting & setting the Increment.
        /// </summary>
        public double Increment
        {
            set
            {
                _increment = value;
            }
            get
            {
                return _increment;
            }
        }

        /// <summary>
        /// Getting & setting the Decrement.
        /// </summary>
        public double Decrement
        {
            set
            {
                _decrement = value;
            }
            get
            {
                return _decrement;
            }
        }
        /// <summary>
        /// Getting & setting the delta price.
        /// </summary>
        public double DeltaPrice
        {
            set
            {
                _DeltaPrice = value;
            }
            get
            {
                return _DeltaPrice;
            }
        }
        /// <summary>
        /// Getting & setting the Lasttrade price.
        /// </summary>
        public double LTP
        {
            set
            {
                _LTP = value;
            }
            get
            {
                return _LTP;
            }
        }
        /// <summary>
        ///  Getting & setting the LTQ.
        /// </summary>
        public double LTQ
        {
            set
            {
                _LTQ = value;
            }
            get
            {
                return _LTQ;
            }
        }
        /// <summary>
        ///  Getting & setting the AlertTypeValue.
        /// </summary>
        public string AlertTypeValue
        {
            set
            {
                _AlertTypeValue = value;
            }
            get
            {
                return _AlertTypeValue;
            }
        }
        /// <summary>
        /// Getting & setting the PTP.
        /// </summary>
        public double PTP
        {
            set
            {
                _PTP = value;
            }
            get
            {
                return _PTP;
            }
        }
        /// <summary>
        ///  Getting & setting the TTQ.
        /// </summary>
        public double TTQ
        {
            set
            {
                _TTQ = value;
            }
            get
            {
                return _TTQ;
            }
        }
        /// <summary>
        /// Getting & setting the PTQ.
        /// </summary>
        public double PTQ
        {
            set
            {
                _PTQ = value;
            }
            get
            {
                return _PTQ;
            }
        }

        /// <summary>
        /// Gettig and setting the derivative contract series Id.
        /// </summary>
        public Int64 DrvContractSeriesId
        {
            set
            {
                DrvcontrctSeriesId = value;
            }
            get
            {
                return DrvcontrctSeriesId;
            }
        }

        /// <summary>
        /// Instrument Type of the selected security.
        /// </summary>
        public int InstrumentType
        {
            set
            {
                InstType = value;
            }
            get
            {
                return InstType;
            }
        }

        /// <summary>
        /// Inc or Dec
        /// </summary>
        public int IncDecValue
        {
            set
            {
                IncDec = value;
            }
            get
            {
                return IncDec;
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted literal.
        /// </summary>
        /// <param name="value">Value to escape.</param>
        /// <returns>Escaped value, or null when the value is null.</returns>
        private static string EscapeQuotes(string value)
        {
            // Doubling quotes keeps a value such as O'Neil (stored as O''Neil) inside one quoted
            // literal, both in Select filters and in the SQL text below.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Get the securities details from SEM master file.
        /// </summary>
        /// <param name="Exchange">Gets the Exchange.</param>
        /// <param name="secID">Gets the Security Id.</param>
        /// <param name="InstrumentType">Gets the Instrument Type.</param>
        /// <param name="penumBy">Setting ID or Name.</param>
        /// <returns>returns Datatable with security details.</returns>        
        public DataRow[] GetSecurityDetails(string Exchange, string secID, string InstrumentType, clsConstantsEnums.EnumGet penumBy)
        {
            DataRow[] FileRows = null;
            string lstrFilter = string.Empty;
            try
            {
                if (Exchange != null)
                {
                    // The filter is built for DataTable.Select, not for the database, so values
                    // sit in single quotes and any quote inside them is doubled. With Exchange
                    // "NSE" and secID "500325" the finished filter reads "SEM_EXM_EXCH_ID ='NSE'
                    // AND SEM_SMST_SECURITY_ID ='500325' ".
                    lstrFilter = lstrFilter + "SEM_EXM_EXCH_ID ='" + EscapeQuotes(Exchange) + "' ";
                }
                if (secID  != null)
                {
                    if (penumBy == clsConstantsEnums.EnumGet.ByID)
                    {
                        // Only the exact text "EQUITY" matches on the security ID column. Any
                        // other instrument type, null included, matches on SYMBOL instead.
                        if (InstrumentType == "EQUITY")
                        {                     
                            // The " AND " is added only when an exchange clause already exists, so
                            // a call without an exchange still gives a valid filter.
                            lstrFilter = lstrFilter + (lstrFilter.Length == 0 ? string.Empty : " AND ").ToString() + "SEM_SMST_SECURITY_ID ='" + EscapeQuotes(secID) + "' ";
                        }
                        else if (InstrumentType != "EQUITY")
                        {
                            lstrFilter = lstrFilter + (lstrFilter.Length == 0 ? string.Empty : " AND ").ToString() + "SYMBOL ='" + EscapeQuotes(secID) + "' ";                                                             
                        }

                    }
                    else if (penumBy == clsConstantsEnums.EnumGet.ByName)
                    {
                        if (InstrumentType == "EQUITY")
                        {
                            lstrFilter = lstrFilter + (lstrFilter.Length == 0 ? string.Empty : " AND ").ToString() + "SEM_SMST_SECURITY_ID='" + EscapeQuotes(secID) + "' ";
                        }
                        else if (InstrumentType != "EQUITY")
                        {
                            lstrFilter = lstrFilter + (lstrFilter.Length == 0 ? string.Empty : " AND ").ToString() + "SYMBOL='" + EscapeQuotes(secID) + "' ";
                        }
                    }
                }
                // Only ByID and ByName run the lookup. Any other EnumGet value leaves FileRows
                // null, and callers must handle that.
                if (penumBy != clsConstantsEnums.EnumGet.ByName)
                {
                    if (penumBy == clsConstantsEnums.EnumGet.ByID)
                    {
                        // If both Exchange and secID are null the filter is empty, and Select then
                        // returns every row of the master table.
                        FileRows = clsVariables.gdtSEMMaster.Select(lstrFilter);
                    }
                }
                else
                {
                    FileRows = clsVariables.gdtSEMMaster.Select(lstrFilter);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. A bad filter or an unloaded master table
                // gives null here, not an empty array.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }

            return FileRows;
        }

        /// <summary>
        /// Method to delete the unwanted alert. 
        /// </summary>
        /// <param name="id">Gets the Alert ID.</param>
        public void DeleteAlert(string id)
        {

            string lsQuery2 = null;
            // Removes exactly one alert, matched on its string ID.
            lsQuery2 = "Delete From ALERT_PORTFOLIO Where ALTP_ID ='" + EscapeQuotes(id) + "'";

            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lsQuery2, "ALERT_PORTFOLIO", clsConstantsEnums.EnumGetConnectionString.ClientMdb, clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
            // This overload commits and restarts the shared transaction right away, so the delete
            // is made durable here. The overload that takes an alert object leaves committing to
            // its caller.
            clsBALCommon.gobjclsFunction.CommitRestartTranscation();
        }

        /// <summary>
        /// Method to delete the unwanted alert. 
        /// </summary>
        /// <param name="_lobjUserAlert">Alert whose exchange, security, market type and flag identify the rows.</param>
        public void DeleteAlert(clsUserAlert _lobjUserAlert)
        {

            string lsQuery2 = null;
            // The key is the same four fields that UpdateSetAlerts matches on. Every alert sharing
            // exchange, security, market type and flag is removed, not only one ID.
            lsQuery2 = "DELETE  FROM ALERT_PORTFOLIO  where ALTP_EXCH_ID = '"
                      + EscapeQuotes(_lobjUserAlert.ExchangeName) + "'  AND ALTP_SEM_EXCH_SECURITY_ID = '"
                      + _lobjUserAlert.SecurityID.ToString() + "' AND ALTP_MKT_TYPE ='"
                      + EscapeQuotes(_lobjUserAlert.MarketType) + "'  AND ALTP_ALERT_FLAG = "
                      + _lobjUserAlert.GetIndexAlertFlag.ToString();

            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lsQuery2, "ALERT_PORTFOLIO", clsConstantsEnums.EnumGetConnectionString.ClientMdb, clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
        }

        /// <summary>
        /// Update on Set Alert window where alert exists in database.
        /// </summary>
        /// <param name="_lobjUserAlert"> Object for clsUserAlert.</param>
        /// <param name="_AlertId"> AlertId.</param>
        public void UpdateSetAlerts(clsUserAlert _lobjUserAlert, string _AlertId)
        {
            string lsQuery = "";

            // Numbers go into the SQL text through ToString() on the current culture, so the
            // result depends on the decimal separator of that culture. For example, 1250.5 becomes
            // the literal 1250.5.
            lsQuery = "update Alert_portfolio set ALTP_VALUE=" + _lobjUserAlert.ReferencePrice.ToString() +
                ", ALTP_INCREMENT_VAL=" + _lobjUserAlert.Increment.ToString() +
                ", ALTP_DECREMENT_VAL= " + _lobjUserAlert.Decrement.ToString() +
                ", ALTP_REMARKS = '" + EscapeQuotes(_lobjUserAlert.Remarks) +
                    "' where altp_exch_id = '" + EscapeQuotes(_lobjUserAlert.ExchangeName) +
                        "' and ALTP_SEM_EXCH_SECURITY_ID = '" + _lobjUserAlert.SecurityID.ToString() +
                            "'  and altp_mkt_type = '" + EscapeQuotes(_lobjUserAlert.MarketType) +
                                "'  and altp_alert_flag = " + _lobjUserAlert.GetIndexAlertFlag.ToString();

            // The statement runs through ExecuteReader even though it returns no rows. No commit
            // is issued here.
            clsBALCommon.gobjclsFunction.ExecuteReader(lsQuery);
            
        }
        
        /// <summary>
        /// Insert into alert_portfolio.
        /// </summary>
        /// <param name="alert">Clsuseralert or set alert for delta.</param>
        public void InsertSetAlerts(clsUserAlert alert)
        {
            string lsQuery = "";

            // The fourteen columns and the fourteen values must stay in the same order, because
            // they are matched by position. The instrument name goes to ALTP_INSTRUMENT_TYPE and
            // the security name goes to ALTP_SYMBOL_TYPE.
            lsQuery = "INSERT INTO alert_portfolio " +
                "(ALTP_VALUE,ALTP_INCREMENT_VAL,ALTP_DECREMENT_VAL,ALTP_EXCH_ID,ALTP_MKT_TYPE,ALTP_INSTRUMENT_TYPE,ALTP_SYMBOL_TYPE,ALTP_EXPIRY_DATE,ALTP_STRIKE_PRICE,ALTP_OPTION_TYPE, ALTP_REMARKS,ALTP_ALERT_FLAG, ALTP_SEM_EXCH_SECURITY_ID,ALTP_ID) " +
                " values(" + alert.ReferencePrice.ToString() + "," + alert.Increment.ToString() + ", " + alert.Decrement.ToString() + "" +
                ",  '" + EscapeQuotes(alert.ExchangeName) + "','" + EscapeQuotes(alert.MarketType) + "','" + EscapeQuotes(alert.InstrumentName) + "','" + EscapeQuotes(alert.SecurityName) + "','" + EscapeQuotes(alert.ExpiryDate) + "'," +
                "'" + EscapeQuotes(alert.StrikePrice) + "','" + EscapeQuotes(alert.OptionType) + "','" + EscapeQuotes(alert.Remarks) + "'," + alert.GetIndexAlertFlag.ToString() + ",'" + alert.SecurityID.ToString() +
                "','" + EscapeQuotes(alert.ID) + "') ";

            // As with the update, nothing is committed here. The row persists only when the
            // caller's transaction is later committed.
            clsBALCommon.gobjclsFunction.ExecuteReader(lsQuery);
        }
        /// <summary>
        /// To Get Bhav Copy of  Particular Security
        /// If user selected EQU then show Bhav Copy of EQU
        /// </summary>
        /// <param name="lsIntSecId"> Internal Security Id  </param>
        /// <param name="lsExchID"> Exchange Id</param>
        /// <returns> Bhav Copy.</returns>
        public DataRow[] GetEquBhavCopy(string lsIntSecId, string lsExchID)
        {
            string lsFilter = string.Empty;
            // The filter is applied in memory to the loaded table. It matches both the internal
            // security ID and the exchange, so a security listed on two exchanges returns only
            // this exchange's rows.
            lsFilter = " BC_SEM_SMST_SECURITY_ID = '" + EscapeQuotes(lsIntSecId) + "' and BC_EXCH_ID = '" + EscapeQuotes(lsExchID) + "' ";
            string query;

            // The whole EQU_BHAVCOPY table is read on every call and then filtered in memory.
            query = "Select * from EQU_BHAVCOPY";
            clsVariables.gdtEquBhavCopy = new DataTable();
            // The shared global table is replaced on each call. Other code reading
            // clsVariables.gdtEquBhavCopy sees the latest full load, and the DataTable created
            // just above is discarded.
            clsVariables.gdtEquBhavCopy = clsBALCommon.gobjSqlLiteDB.ExecuteReader(query);
            // An empty array means the security has no row for that exchange. It does not signal
            // an error.
            return clsVariables.gdtEquBhavCopy.Select(lsFilter);
        }


        /// <summary>
        /// <<To Get Bhav Copy of  Particular Security
        /// If user selected DRV the show Bhav Copy of Futures or options>>
        /// </summary>
        /// <param name="instrType"> Type of Selected DRV Instrument</param>
        /// <param name="lsIntSecId"> Internal Security Id  </param>
        /// <param name="lsExchID"> Exchange Id</param>
        /// <returns> Bhav Copy.</returns>
        public DataRow[] GetDrvBhavCopy(string instrType, string lsIntSecId, string lsExchID)
        {
            string lsFilter = string.Empty;
            // Derivatives also match on the instrument type text, so futures and options rows of
            // the same security are kept apart.
            lsFilter = " BC_INSTRUMENT = '" + EscapeQuotes(instrType) + "' and BC_SEM_SMST_SECURITY_ID = '" + EscapeQuotes(lsIntSecId) + "' and BC_EXCH_ID = '" + EscapeQuotes(lsExchID) + "' ";
            string query;

            // The whole DRV_BHAVCOPY table is read on every call and then filtered in memory.
            query = "Select * from DRV_BHAVCOPY";
            clsVariables.gdtDrvBhavCopy = new DataTable();
            // This replaces the shared global derivative table each time, the same way
            // GetEquBhavCopy replaces the equity table.
            clsVariables.gdtDrvBhavCopy = clsBALCommon.gobjSqlLiteDB.ExecuteReader(query);
            return clsVariables.gdtDrvBhavCopy.Select(lsFilter);
        }
        #endregion
    }
}
