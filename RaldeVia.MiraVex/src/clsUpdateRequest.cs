/*
 * Fetches master, order, position and security files from an FTP or SFTP server named in the
 * application XML configuration and loads each pipe-delimited line into a local database table.
 * UpdateRequestSettings flushes the requested tables, opens SFTP and calls FtpDownloadFiles, which
 * walks the configured File nodes and passes each one to xmlExtractionForFTP for an exchange
 * check. InsertFileToTable then uses DownloadFile to build the names and fetch the file, and
 * SaveToDb copies it and calls ReadFTPFile. ReadFTPFile clears old rows through FlushTable and
 * sends each line to an insert or update routine chosen by table name. The integer constants are
 * field positions, and shared state lives on clsVariables and clsBALCommon.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Xml;
using System.Security.Permissions;
using Microsoft.VisualBasic;
using System.Data.OleDb;



namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Keeps very little state of its own: the download status, the refresh event, BrokerId,
    /// Dealer_Role and counter. Paths, credentials, exchange switches, selective order update
    /// flags, the logged-in entity and every database call come from the shared objects on
    /// clsBALCommon and clsVariables. Changing one of those globals therefore changes how every
    /// method here names, filters, deletes and inserts.
    /// </summary>
    public class clsUpdateRequest
    {
        #region constants
        // Update Conatct Master
        private const int CM_ENTITY_ID = 0;
        /// <summary>
        /// Positions 0 to 32 of a client row, in the same order in which both client master inserts
        /// write their columns. Before either insert runs, ReadFTPFile reads positions 0, 2 and 9
        /// to route the row. So those three positions must exist even for rows that are then
        /// dropped, or the row is logged as an exception and skipped.
        /// </summary>
        private const int CM_NAME = 1;
        private const int CM_CLIENT_TYPE = 2;
        private const int CM_VERIFICATION_CODE = 3;
        private const int ED_DP_AVAIL_STAT_FLG = 4;
        private const int cRoundTrimFlg = 5;
        /// <summary>
        /// iDiscQty, iDecimalPoints and ED_DP_HAIRCUT_PCT (positions 6, 7 and 8) go into the
        /// statement without quotes and without trimming, which is why both client inserts pass
        /// them to EnsureNumeric first. A value such as 2.5 or " 3 " is accepted, while NA or an
        /// empty field makes the row throw, be logged and be skipped.
        /// </summary>
        private const int iDiscQty = 6;
        private const int iDecimalPoints = 7;
        private const int ED_DP_HAIRCUT_PCT = 8;
        /// <summary>
        /// ReadFTPFile compares position 9, after trimming, with the logged-in entity id. The
        /// comparison is exact and case-sensitive, so an id that differs only in letter case sends
        /// the row to the remote table or drops it, and never to CLIENT_MASTER.
        /// </summary>
        private const int CM_CONTROLLER_ID = 9;
        private const int NSE_Eq_Custodian_Id = 10;
        private const int NSE_Drv_Custodian_Id = 11;
        private const int BSE_Eq_Custodian_Id = 12;
        private const int BSE_Drv_Custodian_Id = 13;
        private const int Default_Exch = 14;
        private const int cRetailFIFlg = 15;
        private const int EM_INSTRUMENT = 16;
        private const int MARGIN_CC_PRIV_FLAG = 17;
        private const int RP_LMT_STRATERGY = 18;
        private const int EM_FAMILY_ID = 19;
        private const int EM_ACC_TYPE = 20;
        private const int EM_EXCH_CLIENT_ID = 21;
        private const int EM_RLTN_MNGR = 22;
        private const int CM_CA_CLIENT_TYPE = 23;
        private const int CM_BANK_SET_Account = 24;
        private const int CM_DP_SET_Account = 25;
        /// <summary>
        /// EM_EXEC_TYPE and EM_EXEC_REPORT_INTERVAL (positions 26 and 27) are the other two client
        /// values written unquoted. They are checked together with iDiscQty, iDecimalPoints and the
        /// haircut before the statement is built.
        /// </summary>
        private const int EM_EXEC_TYPE = 26;
        private const int EM_EXEC_REPORT_INTERVAL = 27;
        private const int EM_EXCH_SPEC_DEC_PTS = 28;
        /// <summary>
        /// cRoundTrimFlag (29) is a separate position from cRoundTrimFlg (5). The two names differ
        /// by one letter, and both are written, to columns with the same two names, so renaming
        /// either constant needs care to keep the right position.
        /// </summary>
        private const int cRoundTrimFlag = 29;
        private const int KYC = 30;
        private const int ED_NSE_CDX_DEF_CUST = 31;
        /// <summary>
        /// The highest client position is 32, so a client row needs at least 33 fields. A shorter
        /// row throws IndexOutOfRangeException inside the insert, and the per-row handler in
        /// ReadFTPFile logs it and continues with the next line.
        /// </summary>
        private const int ED_BSE_CDX_DEF_CUST = 32;


        //Update Security Master
        //index 0 for Equity and 1 for Drv
        private const int SCM_SECURITY_ID1 = 0;
        /// <summary>
        /// Positions of a spread combination row. Suffix 1 names the first leg and suffix 2 the
        /// second. InsertIntoSpreadMaster writes each position to the column of the same name, so
        /// constants and columns line up one to one.
        /// </summary>
        private const int SCM_SECURITY_ID2 = 1;

        /// <summary>
        /// The first leg's descriptive fields run from 2 to 8. Its strike price (6) and CA level
        /// (8) are written unquoted and checked as numbers, while the instrument name, symbol,
        /// series, expiry date and option type are stored as quoted text.
        /// </summary>
        private const int SCM_INSTRUMENT_NAME1 = 2;
        private const int SCM_SYMBOL1 = 3;
        private const int SCM_SERIES1 = 4;
        private const int SCM_EXPIRY_DATE1 = 5;
        private const int SCM_STRIKE_PRICE1 = 6;
        private const int SCM_OPTION_TYPE1 = 7;
        private const int SCM_CA_LEVEL1 = 8;

        /// <summary>
        /// The second leg repeats the first leg's pattern at positions 9 to 15: strike price at 13
        /// and CA level at 15 are unquoted and checked, and the rest are quoted text.
        /// </summary>
        private const int SCM_INSTRUMENT_NAME2 = 9;
        private const int SCM_SYMBOL2 = 10;
        private const int SCM_SERIES2 = 11;
        private const int SCM_EXPIRY_DATE2 = 12;
        private const int SCM_STRIKE_PRICE2 = 13;
        private const int SCM_OPTION_TYPE2 = 14;
        private const int SCM_CA_LEVEL2 = 15;

        /// <summary>
        /// The reference price and the four price difference ranges at 16 to 20 are all written
        /// unquoted, so each must parse as an invariant-culture number or the whole spread row is
        /// skipped.
        /// </summary>
        private const int REFERNCE_PRICE = 16;
        private const int DAYLOW_PRICEDIFF_RANGE = 17;
        private const int DAYHIGH_PRICEDIFF_RANGE = 18;
        private const int OPLOW_PRICEDIFF_RANGE = 19;
        private const int OPHIGH_PRICEDIFF_RANGE = 20;

        /// <summary>
        /// Board lot, minimum lot and tick size for each leg sit at 21 to 23 and 24 to 26. All six
        /// are unquoted numeric values checked by EnsureNumeric.
        /// </summary>
        private const int SCM_BOARD_LOTQTY1 = 21;
        private const int SCM_MINIMUM_LOTQTY1 = 22;
        private const int SCM_TICKSIZE1 = 23;

        private const int SCM_BOARD_LOTQTY2 = 24;
        private const int SCM_MINIMUM_LOTQTY2 = 25;
        private const int SCM_TICKSIZE2 = 26;
        /// <summary>
        /// SCM_COMB_EXP (27) is stored as quoted text, so no date or number check is applied to it,
        /// and any text the file holds is written as it is.
        /// </summary>
        private const int SCM_COMB_EXP = 27;

        private const int SCM_EXCHANGE_ID = 28;
        private const int SCM_SEGMENT = 29;

        // Order instructions
        private const int OIB_INT_ORDINSTRUCT_ID = 0;
        /// <summary>
        /// Positions 0 to 64 of an order row. The order inserts read positions 0 to 37 by literal
        /// index, switch to these names from OIB_dAllVWAvgPrice (38) through OIB_AVG_PRICE2 (64),
        /// and go back to literal indexes from 65. Only the number of each constant matters there,
        /// so renumbering any of them moves data into different columns.
        /// </summary>
        private const int OIB_SL_NO = 1;
        private const int OIB_CLORD_ID = 2;
        private const int OIB_ORIGCLORD_ID = 3;
        private const int OIB_USER_ID = 4;
        private const int OIB_DEALER_ID = 5;
        private const int OIB_CLIENT_ID = 6;
        private const int OIB_TRANSCODE = 7;
        private const int OIB_STATUS = 8;
        private const int OIB_EXCHANGE_ID = 9;
        private const int OIB_SECURITY_ID = 10;
        private const int OIB_SYMBOL = 11;
        private const int OIB_INSTRUMENT = 12;
        private const int OIB_EXPDATE = 13;
        private const int OIB_OPTION_TYPE = 14;
        private const int OIB_STRIKE_PRICE = 15;
        private const int OIB_PRODUCT = 16;
        private const int OIB_SIDE = 17;
        private const int OIB_QUANTITY = 18;
        private const int OIB_PREV_EXEC_QTY = 19;
        private const int OIB_NSE_OUT_QTY = 20;
        private const int OIB_BSE_OUT_QTY = 21;
        private const int OIB_ORDER_TYPE = 22;
        private const int OIB_PRICE = 23;
        private const int OIB_CURRENCY = 24;
        private const int OIB_TIMEINFORCE = 25;
        private const int OIB_DEALING_INSTRUCTION = 26;
        private const int OIB_ERROR_CODE = 27;
        private const int OIB_ORDER_RECEIPT_TIME = 28;
        private const int OIB_INT_TRANSACTTIME = 29;
        private const int OIB_TRANSACTTIME = 30;
        private const int OIB_VWAP_TYPE = 31;
        private const int OIB_VWAP_START_DATE = 32;
        private const int OIB_VWAPST = 33;
        private const int OIB_VWAPET = 34;
        private const int OIB_SEQNO = 35;
        private const int OIB_dBseVWAvgPrice = 36;
        private const int OIB_dNseVWAvgPrice = 37;
        /// <summary>
        /// OIB_dAllVWAvgPrice (38) has a second use. ReadFTPFile compares a security master row's
        /// length with it, so a row of exactly 38 fields is treated as an equity retail security
        /// row.
        /// </summary>
        private const int OIB_dAllVWAvgPrice = 38;
        private const int OIB_NSEBASE_VOL = 39;
        private const int OIB_BSEBASE_VOL = 40;
        private const int OIB_CARRY_FORWARD = 41;
        private const int OIB_D2 = 42;
        private const int OIB_TOT_EXEC_QTY = 43;
        private const int OIB_AVG_PRICE = 44;
        private const int OIB_SOURCE_FLAG = 45;
        private const int OIB_SALESTRADER_ID = 46;
        private const int OIB_DSALESTRADER_ID = 47;
        private const int OIB_DISC_QTY = 48;
        private const int OIB_SETTLOR = 49;
        private const int OIB_EXECUTION_TIME = 50;
        private const int OIB_AUTO_FORWARD = 51;
        private const int OIB_NSEBASE_AVG_PRICE = 52;
        private const int OIB_BSEBASE_AVG_PRICE = 53;
        private const int OIB_TRIGGER_PRICE = 54;
        private const int OIB_SERIES_ID = 55;
        private const int OIB_NSE_STOP_VOL = 56;
        private const int OIB_BSE_STOP_VOL = 57;
        private const int OIB_SPREAD_IND = 58;
        private const int OIB_SECURITY_ID1 = 59;
        private const int OIB_EXPDATE1 = 60;
        /// <summary>
        /// OIB_COMB_EXPDATE (61) is parsed with Convert.ToDateTime in both equity order inserts to
        /// produce LAST_UPDT_TIME. A value that is not a date under the current culture therefore
        /// makes the whole equity row fail.
        /// </summary>
        private const int OIB_COMB_EXPDATE = 61;
        private const int OIB_TOT_EXEC_QTY1 = 62;
        private const int OIB_AVG_PRICE1 = 63;
        /// <summary>
        /// OIB_AVG_PRICE2 (64) is the position that the derivative, commodity and currency order
        /// inserts parse as a date for LAST_UPDT_TIME. It is also written as quoted text to its own
        /// column.
        /// </summary>
        private const int OIB_AVG_PRICE2 = 64;

        // Security master

        private const int SEM_SMST_SECURITY_ID = 0;
        /// <summary>
        /// Positions of a security master row. Positions 0 to 16 are shared by every segment
        /// layout. INSTRUMENT_NAME (1) is the key looked up in GetSegment to choose the derivative,
        /// commodity or currency column set, and the equity inserts are chosen by row length
        /// instead.
        /// </summary>
        private const int INSTRUMENT_NAME = 1;
        private const int SYMBOL = 2;
        private const int EXPIRY_DATE = 3;
        /// <summary>
        /// STRIKE_PRICE, MKT_LOT, SETTLEMENT_PRICE, SEM_ISSUED_CAPITAL and SEM_MW_TM_DRV_LIMIT are
        /// the shared positions written unquoted. Every security insert and update checks the ones
        /// it writes before building the statement.
        /// </summary>
        private const int STRIKE_PRICE = 4;
        private const int OPTION_TYPE = 5;
        /// <summary>
        /// Security id (0) and exchange id (6), together with the stored derivative flag, identify
        /// the row that a delta update changes. A delta row whose id or exchange is new therefore
        /// updates nothing.
        /// </summary>
        private const int SEM_EXM_EXCH_ID = 6;
        private const int SEM_EXCH_SECURITY_ID = 7;
        private const int SEM_DEMAT_FLG = 8;
        /// <summary>
        /// The delta updates match on the stored value of this flag: 'N' for equity, and 'Y', 'F'
        /// or 'C' for the other segments depending on the GetSegment code.
        /// </summary>
        private const int SEM_DERIVATIVE_FLG = 9;
        private const int SEM_ASSET_TOKEN = 10;
        private const int MKT_LOT = 11;
        private const int SETTLEMENT_PRICE = 12;
        private const int SERIES = 13;
        private const int SEM_PRICE_RANGE = 14;
        private const int SEM_ISSUED_CAPITAL = 15;
        private const int SEM_MW_TM_DRV_LIMIT = 16;
        /// <summary>
        /// Positions 17 to 28 below apply to the equity layouts only. Derivative, currency and
        /// commodity rows reuse position 15 onward under the _DRV, _CMD and _CDX names declared
        /// further down, so the same index means different data in different files.
        /// </summary>
        private const int ISIN = 17;
        private const int COLLATERAL_FLAG = 18;
        /// <summary>
        /// HAIRCUT, SEM_VOLATILITY and DIVIDEND (19, 21 and 22) are written unquoted in the equity
        /// inserts and the equity delta update, and are checked as numbers there.
        /// </summary>
        private const int HAIRCUT = 19;
        private const int SEM_EXCH_IDENT = 20;
        private const int SEM_VOLATILITY = 21;
        private const int DIVIDEND = 22;
        private const int SEM_REUTERS_CODE = 23;
        private const int SEM_BLOOMBERG_CODE = 24;
        private const int SEM_DIV_RECORD_DATE = 25;
        private const int SEM_DIV_EX_DATE = 26;
        private const int OPTION_SERIES = 27;
        private const int SMST_SECURITY_NAME = 28;
        private const int NSE_FREEZE_QUANTITY = 29;
        //only in retail server
        private const int SEM_SIP_FLAG = 29;
        private const int SEM_MAX_SIP_QTY_LMT = 30;
        private const int SEM_MAX_SIP_VALUE_LMT = 31;
        private const int SEM_MIN_SIP_QTY_LMT = 32;
        private const int SEM_MIN_SIP_VALUE_LMT = 33;
        private const int SEM_ETF_FLAG = 34;
        /// <summary>
        /// A 36-field equity delta row ends at this position. T2 and MTF at 36 and 37 exist only in
        /// the 38-field full row.
        /// </summary>
        private const int SEM_TICK_SIZE = 35;
        private const int SEM_T2ALLOWED_FLAG = 36;
        private const int SEM_MTF_FLAG = 37;

        //only for retail server
        private const int SMST_SECURITY_NAME_EQU = 27;
        /// <summary>
        /// Equity rows put the security name at 27 and the illiquid status at 28. All equity
        /// inserts and the equity delta read these two names, not OPTION_SERIES and
        /// SMST_SECURITY_NAME.
        /// </summary>
        private const int SEM_ILIQUID_STATUS_EQU = 28;

        /// <summary>
        /// Derivative and currency rows put option series, freeze quantity and illiquid status at
        /// 17 to 19, all written as quoted text.
        /// </summary>
        private const int OPTION_SERIES_DRV = 17;
        private const int NSE_FREEZE_QUANTITY_DRV = 18;
        private const int SEM_ILIQUID_STATUS_DRV = 19;

        /// <summary>
        /// Commodity rows are shorter. Option series, illiquid status and tick size sit at 15 to
        /// 17, so the commodity insert writes no issued capital, limit, freeze quantity or
        /// multiplier column.
        /// </summary>
        private const int OPTION_SERIES_CMD = 15;
        private const int SEM_ILIQUID_STATUS_CMD = 16;
        private const int SEM_TICK_SIZE_CMD = 17;

        /// <summary>
        /// Derivative rows end with tick size at 20 and multiplier at 21, while currency rows swap
        /// them: multiplier at 20 and tick size at 21. The inserts and updates pick the pair that
        /// matches the segment code.
        /// </summary>
        private const int SEM_TICK_SIZE_DRV = 20;
        private const int MULTIPLIER_FACTOR_DRV = 21;
        private const int MULTIPLIER_FACTOR_CDX = 20;
        private const int SEM_TICK_SIZE_CDX = 21;



        // Update Positions

        private const int POS_ENTITY_ID = 0;
        /// <summary>
        /// Positions of a position row. Positions 0 to 2 (entity, contract or security, exchange)
        /// are quoted text and 3 to 7 are unquoted numbers, so every position insert needs eight
        /// fields.
        /// </summary>
        private const int POS_CONTRACT_ID = 1;
        private const int POS_EXCH_ID = 2;
        private const int POS_CUM_BUY_QTY = 3;
        private const int POS_CUM_SELL_QTY = 4;
        private const int POS_CUM_BUY_VALUE = 5;
        private const int POS_CUM_SELL_VALUE = 6;
        private const int POS_ACC_TYPE = 7;
        private const int POS_SEM_SMT_SECURITY_ID = 1;

        // Update Portfolio Master

        private const int PM_PORTFOLIO_NAME = 0;
        /// <summary>
        /// Positions of a portfolio row. Positions 0 to 5 map in order to the six portfolio
        /// columns, so a row needs six fields.
        /// </summary>
        private const int PM_EXCHANGE_ID = 1;
        private const int PM_SEM_SMST_SECURITY_ID = 2;
        private const int PM_DERIVATIVE_FLAG = 3;
        private const int PM_ISSUE_SIZE = 4;
        private const int PM_PORTFOLIO_TYPE = 5;


        /// <summary>
        /// Table names double as the Table attribute values of File nodes, as the switch keys in
        /// ReadFTPFile and as the comparisons in FlushTable. They must match the configuration XML
        /// exactly, because the XPath selection is case-sensitive.
        /// </summary>
        private const string _clientMaster = "CLIENT_MASTER";
        /// <summary>
        /// Filled from the same file as CLIENT_MASTER. ReadFTPFile's switch has a case only for
        /// CLIENT_MASTER, so a file loaded under this table name goes to the default case and is
        /// only logged.
        /// </summary>
        private const string _remoteClientMaster = "REMOTE_CLIENT_MASTER";
        private const string _ordersTradesE = "ORDERS";
        private const string _ordersTradesD = "DRV_ORDERS";
        /// <summary>
        /// SECURITY_EXCH_MAP holds the equity, derivative, currency and commodity instruments in
        /// one table. Every group-specific delete here tells them apart only by INSTRUMENT_NAME.
        /// </summary>
        private const string _securityMaster = "SECURITY_EXCH_MAP";
        private const string _spreadMaster = "SPREAD_CMB_MASTER";
        private const string _clientOrderBook = "ORDER_INSTRUCTION";
        private const string _tradeAllocs = "TRD_ALLOC";
        /// <summary>
        /// Position tables have no branch in this class's FlushTable. Their old rows are removed by
        /// the shared FlushTable that UpdateRequestSettings calls, and a load through SaveToDb
        /// without that step adds to whatever is already there.
        /// </summary>
        private const string _drvPositions = "DRV_POSITIONS";
        private const string _MLBPositions = "MLB_POSITIONS";
        private const string _CDXPositions = "CDX_POSITIONS";
        private const string _CMDPositions = "CMD_POSITIONS";
        private const string _portfolioMaster = "PORTFOLIO_MASTER";
        /// <summary>
        /// _equSecurityMaster, _drvSecurityMaster, _cdxSecurityMaster and _cmdSecurityMaster are
        /// File Name attribute values, not table names. FtpDownloadFiles switches on them, and
        /// FlushTable and ReadFTPFile search the loaded file's path for some of them.
        /// </summary>
        private const string _equSecurityMaster = "EquSecurityMaster";
        private const string _drvSecurityMaster = "DrvSecurityMaster";
        /// <summary>
        /// Pending order tables are not loaded from files by this class. FlushTable deletes from
        /// them, under literal names, whenever it deletes from the matching order table.
        /// </summary>
        private const string _pendingDrvOrders = "PENDING_DRV_ORDERS";
        private const string _pendingOrders = "PENDING_ORDERS";
        private const string _systemMessages = "SYSTEM_MESSAGES";
        /// <summary>
        /// GRAB_OI rows are handed, after quote and NUL stripping, to the OI grabbing object, and
        /// no numeric check is applied in this class.
        /// </summary>
        private const string _GrabOI = "GRAB_OI";
        /// <summary>
        /// Delta tables are left out of the bulk flush in UpdateRequestSettings. ReadFTPFile
        /// applies their rows as UPDATE statements against SECURITY_EXCH_MAP, not as inserts into
        /// tables of these names.
        /// </summary>
        private const string _EquSecurityDelta = "EquSecurityDelta";
        private const string _DrvSecurityDelta = "DrvSecurityDelta";
        /// <summary>
        /// Currency orders have no old-layout variant and no delete branch in FlushTable. Reloading
        /// CDX_ORDERS through SaveToDb therefore adds rows unless the shared flush in
        /// UpdateRequestSettings ran first.
        /// </summary>
        private const string _ordersTradesCDX = "CDX_ORDERS";
        private const string _ordersTradesCMD = "CMD_ORDERS";
        private const string _cdxSecurityMaster = "CDXSecurityMaster";
        private const string _cmdSecurityMaster = "CMDSecurityMaster";
        /// <summary>
        /// With flags 0 and 1, InsertFileToTable loads OBLIGATIONS and the mutual fund masters
        /// through the login object's SaveToDb instead of this class's line reader.
        /// </summary>
        private const string _obligations = "OBLIGATIONS";
        private const string _mfSchemeMaster = "MF_SCHEME_MASTER";
        private const string _mfSIPmaster = "MFE_SIP_MASTER";
        private const string _CDXSecurityDelta = "CDXSecurityDelta";
        private const string _CMDSecurityDelta = "CMDSecurityDelta";
        private const string _AMCMaster = "AMC_MASTER";
        private const string _mfExchOpTime = "MF_EXCH_SERIES_OPERATION_TIME";
        private const string _ofbSecurityMaster = "OFB_SECURITY_MASTER";
        private const string _preOpenMaster = "PRE_OPEN_SECURITY_MASTER";
        private const string _mfSIPParameters = "SIP_MASTER";
        private const string _mfdSIPMaster = "MFD_SIP_MASTER";
        private const string _MFDSSM = "MFD_SCHEME_SWITCH_MASTER";
        private const string _MFESSM = "MFE_SCHEME_SWITCH_MASTER";
        private const string _quickSIPMaster = "QUICK_SIP_TEMPLATE_MASTER";
        private const string _quickSIPDetailsMaster = "QUICK_SIP_TEMPLATE_DETAILS";
        /// <summary>
        /// ReadFTPFile sends equity, derivative and currency participant rows to
        /// InsertIntoParticipant with the table name, and commodity participant rows to
        /// InsertIntoCmdParticipant.
        /// </summary>
        private const string _EquParticipantMaster = "PARTICIPANT_MASTER";
        private const string _DrvParticipantMaster = "DRV_PARTICIPANT_MASTER";
        private const string _CdxParticipantMaster = "CDX_PARTICIPANT_MASTER";
        private const string _CmdParticipantMaster = "CMD_PARTICIPANT_MASTER";
        #endregion 

        #region Mofd Constants

        /// <summary>
        /// Positions for AMC rows (id 0, name 1) and for exchange series operating time rows
        /// (exchange 0, series 1, start 2, end 3). Both inserts write every value quoted, so no
        /// numeric check is made.
        /// </summary>
        private const int AMC_ID = 0;
        private const int AMC_NAME = 1;
        private const int MEST_EXCH_ID = 0;
        private const int MEST_SERIES = 1;
        private const int MEST_START_TIME = 2;
        private const int MEST_END_TIME = 3;
        #endregion // Mofd Constants
        #region enum
        
        /// <summary>
        /// UpdateRequestSettings assigns only REQUESTED and DONE. NONE is the value a new
        /// instance's field starts with, because it is the enum's zero.
        /// </summary>
        public enum DownladStatus
        {
            NONE = 0,
            REQUESTED,
            HDR_RECEIVED,
            DATA_RECEIVED,
            DONE,
        }

        /// <summary>
        /// Being public, it can be read after UpdateRequestSettings returns. DONE means at least
        /// one file loaded, and REQUESTED after the call means nothing loaded or an exception
        /// occurred.
        /// </summary>
        public DownladStatus mblnOnlyFTPDownloadFiles;

        /// <summary>
        /// Substituted for the BROKERID token in remote and local file names. It starts as an empty
        /// string, which then adds nothing to the name.
        /// </summary>
        private string BrokerId = string.Empty;
        #endregion

        #region Properties

        /// <summary>
        /// Substituted, converted to text, for the ROLEID token in file names. As an int field it
        /// starts at 0, so the token yields "0" until it is set.
        /// </summary>
        private int Dealer_Role;
        #endregion

        /// <summary>
        /// Raised by ReadFTPFile after a security master load or an equity, derivative or currency
        /// delta load, once GetSemMasterData has reloaded the cached security data. Subscribers
        /// therefore see the new rows.
        /// </summary>
        public event RefreshSecurityList refreshSecList;
        /// <summary>
        /// Parameterless, so subscribers learn only that the security list changed and must read
        /// the refreshed data themselves.
        /// </summary>
        public delegate void RefreshSecurityList();
        /// <summary>
        /// Chooses the name prefixes in DownloadFile. Incremental adds DELTA, InterDay adds IDAY
        /// plus a date, and Full and IncrementalSecurity leave both names unchanged.
        /// </summary>
        public enum FileDownloadMode
        {
            Full = 1,
            Incremental,
            InterDay,
            IncrementalSecurity
        }
        private int counter;

        #region FTP

        /// <summary>
        /// Entry point for a manual update. It first flushes every requested table except the
        /// security master and the security delta tables. It then connects over SFTP, downloads and
        /// loads each configured file, and always closes the SFTP connection if SFTP mode is
        /// active. It returns true only if at least one file was loaded. Without an FTP node in the
        /// configuration XML, it returns false and flushes nothing.
        /// </summary>
        public bool UpdateRequestSettings(List<string> listOfTablesForUpdate,bool[] secMastExch)//Individual table(Contact,Order,Positions,Trades)
        {
            // The status stays REQUESTED unless the download loop reports success. It becomes DONE
            // only then, and it is not reset on failure.
            mblnOnlyFTPDownloadFiles = DownladStatus.REQUESTED;
            XmlDocument lobjxmlApplicationSettings = null;
            // Starts false and becomes true only when FtpDownloadFiles reports at least one loaded
            // file. The catch below forces it back to false.
            bool blnUpdateRequest = false;

            lobjxmlApplicationSettings = new XmlDocument();
            try
            {
                // A missing or malformed configuration file throws here. The catch logs it,
                // nothing has been flushed yet, and the method returns false.
                lobjxmlApplicationSettings.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);

                //For FTP

                XmlNode nodeFtpFile = lobjxmlApplicationSettings.SelectSingleNode("//AppConfig/FTP");
                // FtpDownloadFiles receives this node. Its File children carry the Name, Type,
                // Mode, LocalName, Flag, Table, Value and exchange attributes used through the
                // rest of the chain.
                if (nodeFtpFile != null)
                {
                    // Every requested table is flushed before any download starts. A download or
                    // load that fails later therefore leaves that table empty rather than holding
                    // yesterday's rows.
                    for (int i1 = 0; i1 <= listOfTablesForUpdate.Count - 1; i1++)
                    {
                        if (i1 > int.MaxValue)
                            break;
                        // Security master and delta tables are excluded from this bulk flush. They
                        // are cleared per instrument group further on, only after the user
                        // confirms.
                        if (listOfTablesForUpdate[i1].ToString() != _securityMaster && listOfTablesForUpdate[i1].ToString() != _EquSecurityDelta && listOfTablesForUpdate[i1].ToString()!= _DrvSecurityDelta && listOfTablesForUpdate[i1].ToString() != _CDXSecurityDelta && listOfTablesForUpdate[i1].ToString() != _CMDSecurityDelta)
                        {
                            // This is the shared function object's FlushTable, which takes only a
                            // table name. It is a different method from this class's FlushTable,
                            // which ReadFTPFile later calls with the exchange and path rules.
                            clsBALCommon.gobjclsFunction.FlushTable(listOfTablesForUpdate[i1].ToString());
                            // Replacing the client master also clears bank and DP details, except
                            // for the operator user type, which keeps them.
                            if (listOfTablesForUpdate[i1].ToString() == _clientMaster)
                                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                    // Both detail tables are emptied entirely, for every client,
                                    // before the new client master is loaded.
                                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("DELETE FROM ENTITY_BANK_DETAILS");
                                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("DELETE FROM ENTITY_DP_DETAILS");
                                }

                        }
                    }

                    // SftpConnect is called whatever the FTP mode is, while the close in finally
                    // runs only in SFTP mode.
                    clsBALCommon.gobjclsFunction.SftpConnect(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword);
                    // FtpDownloadFiles returns true if any file loaded, so a run where some files
                    // failed still sets DONE and returns true.
                    if (FtpDownloadFiles(nodeFtpFile, listOfTablesForUpdate,secMastExch))
                    {
                        blnUpdateRequest=true;
                        mblnOnlyFTPDownloadFiles = DownladStatus.DONE;
                    }
                }
            }
            catch (Exception ex)
            {
                blnUpdateRequest = false;
                // The exception is logged and not rethrown, so callers see only the false return
                // and the status left at REQUESTED.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsUpdReq", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            finally
            {
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
            return blnUpdateRequest;
        }
        /// <summary>
        /// For each requested table, this processes every File node in the FTP configuration whose
        /// Table attribute matches. Security master files are gated by secMastExch and by a Yes/No
        /// prompt. The return value is true if any file loaded. Choosing No on a prompt returns at
        /// once with the result so far, so files later in the list are skipped.
        /// </summary>
        private bool FtpDownloadFiles(XmlNode pxmlFtpNode, List<string> listOfTablesForUpdate,bool[] secMastExch)
        {
            string lstrFileName = string.Empty;
            // Holds the delete statement for the security group being replaced. It is reassigned
            // in each security master case before use.
            string msgHeader = string.Empty;

            // Stays false until some file loads. A later failure never clears it, but an exception
            // does, because the catch sets it to false.
            bool blnRetVal = false;

            try
            {
                // A node with no children returns false without touching any table or showing any
                // prompt.
                if (pxmlFtpNode.HasChildNodes)
                {
                    // The outer order follows the caller's list, so files load table by table in
                    // the order of listOfTablesForUpdate. Within one table they load in document
                    // order.
                    for (int k = 0; k <= listOfTablesForUpdate.Count - 1; k++)
                    {
                        if (k > int.MaxValue)
                            break;
                        // The XPath starts with "//", so it searches the whole document, not just
                        // under pxmlFtpNode. The table name is inserted into the XPath unescaped,
                        // so a name containing a quote breaks the expression.
                        foreach (XmlNode lobjxmlFtpNode in pxmlFtpNode.SelectNodes("//FTP//File[@Table='" + listOfTablesForUpdate[k].ToString() + "']"))
                        {
                            // Name must exist on every matching node. If it is missing, the
                            // NullReferenceException is caught below, the remaining nodes and
                            // tables are skipped, and false is returned even after earlier
                            // successes.
                            lstrFileName = lobjxmlFtpNode.Attributes["Name"].Value.ToString();

                            // Name decides how the file is gated. The four security master names
                            // need an enabled secMastExch flag and a Yes answer, and every other
                            // name goes straight to xmlExtractionForFTP.
                            switch (lstrFileName)
                            {
                                // Each security master case below follows the same four steps:
                                // check its secMastExch indexes, ask the user, delete its
                                // instrument group, then load. Only the flags, the prompt text and
                                // the deleted names differ.
                                case _equSecurityMaster:

                                    // secMastExch indexes 0, 3 and 8 enable the equity master;
                                    // indexes 1, 4 and 8 the derivative master; 2, 5 and 8
                                    // currency; 6, 7 and 8 commodity. Index 8 enables all four.
                                    // The array must have at least 9 elements.
                                    if (false == secMastExch[0] && false == secMastExch[3] && false == secMastExch[8])
                                        continue;
                                    else if (MessageBox.Show("Updation of Equities may take some time. Would you like to continue ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo)
                                      == DialogResult.No)
                                        return (blnRetVal);
                                    // Existing EQUITY rows are deleted before the download. If the
                                    // download then fails, the map is left without equity rows.
                                    msgHeader = "delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME= 'EQUITY'";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(msgHeader);

                                    // continue here moves on to the next File node. A failed
                                    // equity load is therefore passed over without setting the
                                    // result, and its rows stay deleted.
                                    if (false == xmlExtractionForFTP(lobjxmlFtpNode))
                                        continue;
                                    blnRetVal = true;
                                    break;

                                case _drvSecurityMaster:

                                    if (false == secMastExch[1] && false == secMastExch[4] && false == secMastExch[8])
                                        continue;
                                    else if (MessageBox.Show("Updation of Derivatives may take some time. Would you like to continue ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo)
                                      == DialogResult.No)
                                        return (blnRetVal);
                                    // Deletes the derivative instrument names listed; rows with
                                    // other names stay.
                                    msgHeader = "delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME in ('FUTIDX','FUTSTK','OPTIDX','OPTSTK','FUTIVX')";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(msgHeader);

                                    if (false == xmlExtractionForFTP(lobjxmlFtpNode))
                                        continue;
                                    blnRetVal = true;
                                    break;

                                case _cdxSecurityMaster:

                                    if (false == secMastExch[2] && false == secMastExch[5] && false == secMastExch[8])
                                        continue;
                                    else if (MessageBox.Show("Updation of Currency may take some time. Would you like to continue ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo)
                                      == DialogResult.No)
                                        return (blnRetVal);
                                    // Deletes the currency instrument names listed, including
                                    // INDEX rows.
                                    msgHeader = "delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME in ('OPTCUR','FUTCUR','FUTIRD','FUTIRC','UNDIRC','UNDCUR','UNDIRT','UNDIRD','INDEX','FUTIRT')";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(msgHeader);

                                    if (false == xmlExtractionForFTP(lobjxmlFtpNode))
                                        continue;
                                    blnRetVal = true;
                                    break;

                                case _cmdSecurityMaster:

                                    if (false == secMastExch[6] && false == secMastExch[7] && false == secMastExch[8])
                                        continue;
                                    else if (MessageBox.Show("Updation of Commodity may take some time. Would you like to continue ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo)
                                      == DialogResult.No)
                                        return (blnRetVal);
                                    // Deletes the commodity instrument names listed.
                                    msgHeader = "delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME in ('OPTFUT','FUTCOM','AUCSO')";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(msgHeader);

                                    if (false == xmlExtractionForFTP(lobjxmlFtpNode))
                                        continue;
                                    blnRetVal = true;

                                    break;

                                default:
                                    // Other file names need no confirmation. The result only
                                    // raises blnRetVal, so one failure does not cancel earlier
                                    // successes.
                                    if (xmlExtractionForFTP(lobjxmlFtpNode))
                                        blnRetVal = true;

                                    break;
                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with Information criticality under the UpdateRequest source, even though
                // the result turns false and the remaining files are skipped.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "UpdateRequest", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                blnRetVal = false;
            }
            return blnRetVal;
        }
       
        /// <summary>
        /// Reads the attributes of one File node and loads the file if it is enabled for at least
        /// one exchange that this terminal has turned on. Every attribute read here except Value
        /// must exist, or a NullReferenceException is thrown. The exchange attributes must parse as
        /// booleans ("True" or "False").
        /// </summary>
        private bool xmlExtractionForFTP(XmlNode lobjxmlFtpNode)
        {
            string lstrFilename = string.Empty;
            string lstrFileExtn = string.Empty;                   
            string lstrValue = string.Empty;           
            string lstrMode = string.Empty;
            string lstrLocalFileName = string.Empty;
            string lstrTableName = string.Empty;
            string lstrFlag = string.Empty;
            // Records whether any exchange enables this file. It alone decides whether
            // InsertFileToTable is called.
            bool blnExchFiles = false;          
            // Returned to FtpDownloadFiles. It becomes true only after InsertFileToTable succeeds.
            bool retVal = false;
            string lstrnse = string.Empty;
            string lstrbse = string.Empty;
            string lstrnseCdx = string.Empty;
            string lstrbseCdx = string.Empty;
            string lstrncdex = string.Empty;
            string lstrmcx = string.Empty;
            string lstrnsemf = string.Empty;
            string lstrbsemf = string.Empty;

            // Each read below throws if its attribute is absent, before any download starts. The
            // exception is not caught here, so it ends FtpDownloadFiles' loop through its catch.
            lstrFilename = lobjxmlFtpNode.Attributes["Name"].Value.ToString();               
            lstrFileExtn = lobjxmlFtpNode.Attributes["Type"].Value.ToString();
            lstrMode = lobjxmlFtpNode.Attributes["Mode"].Value.ToString();
            lstrLocalFileName = lobjxmlFtpNode.Attributes["LocalName"].Value.ToString();
            lstrFlag = lobjxmlFtpNode.Attributes["Flag"].Value.ToString();
            lstrTableName = lobjxmlFtpNode.Attributes["Table"].Value.ToString();
            lstrnse = lobjxmlFtpNode.Attributes["NSE"].Value.ToString();
            lstrbse = lobjxmlFtpNode.Attributes["BSE"].Value.ToString();
            string lstrDrvNse = lobjxmlFtpNode.Attributes["NSEDrv"].Value.ToString();
            string lstrDrvBse = lobjxmlFtpNode.Attributes["BSEDrv"].Value.ToString();

            lstrnseCdx = lobjxmlFtpNode.Attributes["NSECDX"].Value.ToString();
            lstrbseCdx = lobjxmlFtpNode.Attributes["BSECDX"].Value.ToString();

            lstrmcx = lobjxmlFtpNode.Attributes["MCX"].Value.ToString();
            lstrncdex = lobjxmlFtpNode.Attributes["NCDEX"].Value.ToString();

            lstrbsemf = lobjxmlFtpNode.Attributes["BSEMF"].Value.ToString();
            lstrnsemf = lobjxmlFtpNode.Attributes["NSEMF"].Value.ToString();                      

            // Value only matters in mode 1, where it names the runtime value appended to the
            // remote file name.
            if (lobjxmlFtpNode.Attributes["Value"] != null)    // Value Tag is necessary for mode 2 and 4 otherwise ignored
            {
                lstrValue = lobjxmlFtpNode.Attributes["Value"].Value.ToString();
            }
            else
            {
                lstrValue = string.Empty;
            }

            blnExchFiles = false;

            // A file qualifies when an exchange is enabled both on the terminal and in the node. A
            // node attribute of False never disqualifies a file that another exchange already
            // qualified.
            if (clsVariables.gblnNSE && clsVariables.gblnNSE == Convert.ToBoolean(lstrnse))
                blnExchFiles = true;
            // Because && short-circuits, an attribute value that Convert.ToBoolean rejects, such
            // as yes, throws only on terminals where that exchange is turned on. Elsewhere the
            // value is never parsed.
            if (clsVariables.gblnNSEDrv && clsVariables.gblnNSEDrv == Convert.ToBoolean(lstrDrvNse))
                blnExchFiles = true;

            if (clsVariables.gblnBSE && clsVariables.gblnBSE == Convert.ToBoolean(lstrbse))
                blnExchFiles = true;
            if (clsVariables.gblnBSEDrv && clsVariables.gblnBSEDrv == Convert.ToBoolean(lstrDrvBse))
                blnExchFiles = true;
            // Mutual fund files are matched through the BSEMF and NSEMF attributes against the
            // terminal's two mutual fund switches, in the same way.
            if (clsVariables.gblnBSEMF && clsVariables.gblnBSEMF == Convert.ToBoolean(lstrbsemf))
                blnExchFiles = true;
            if (clsVariables.gblnNSEMF && clsVariables.gblnNSEMF == Convert.ToBoolean(lstrnsemf))
                blnExchFiles = true;
            if (clsVariables.gblnNSECdx && clsVariables.gblnNSECdx == Convert.ToBoolean(lstrnseCdx))
                blnExchFiles = true;

            if (clsVariables.gblnBSECdx && clsVariables.gblnBSECdx == Convert.ToBoolean(lstrbseCdx))
                blnExchFiles = true;

            // Commodity files are matched through the MCX and NCDEX attributes against the
            // terminal's commodity switches.
            if (clsVariables.gblnMCXCmd && clsVariables.gblnMCXCmd == Convert.ToBoolean(lstrmcx))
                blnExchFiles = true;
            if (clsVariables.gblnNCDEXCmd && clsVariables.gblnNCDEXCmd == Convert.ToBoolean(lstrncdex))
                blnExchFiles = true;

            // With MFD enabled, every file qualifies regardless of its exchange attributes.
            if (clsVariables.gblnMFD)
                blnExchFiles = true;


            // With no qualifying exchange, the file is neither downloaded nor loaded, counter is
            // unchanged and the method returns false.
            if (blnExchFiles)
            {
                // pblnManualUpdate is passed as false, so for flag 1 this path always downloads
                // the full file before the delta.
                if (InsertFileToTable(lstrTableName, lstrFilename, lstrFileExtn, lstrMode, lstrLocalFileName, lstrValue, lstrFlag, false))
                {
                    retVal = true;
                    // counter counts successful loads over the life of this instance and is never
                    // reset here.
                    counter++;
                }


            }

            return retVal;
        }
        /// <summary>
        /// Flag "0" downloads and loads today's full file on top of the existing rows. "1" does the
        /// same, then also loads the delta file into DELTA_&lt;table&gt;; with a manual update it
        /// skips the full download. "4" loads only the incremental security file, without flushing.
        /// "2" loads delta files into DELTA_&lt;table&gt;. The method returns true even when a
        /// download inside failed; false comes only from an exception.
        /// </summary>
        private bool InsertFileToTable(string pstrTableName, string pstrFileName, string pstrFileExtn,
                                       string pstrMode, string pstrLocalFileName, string pstrValue, string pstrFlag, bool pblnManualUpdate)
        {
            //Flag = 1 then Flush the table & Insert all the records for today and also last days delta file
            //Flag = 2 then InterDay Mode
            //Flag = 0 then Insert all the records for today on Top of existing Records
            //Flag = 4 Incremental Security

            try
            {
                long i;
                string lstrTempName = null;
                //Same as EOD
                if (pstrFlag == "0" || pstrFlag == "1" || pstrFlag == "4")
                {
                    // For a manual update with flag 1, the full file is already on disk, so only
                    // the delta step below runs.
                    if (pstrFlag == "1" && pblnManualUpdate == true)  // Manual File is already downloaded by Download Manager
                    {
                        //Do Nothing
                    }
                    else
                    {
                        // Flag 4 skips the full download here and fetches only the incremental
                        // security file in the block further on.
                        if (pstrFlag != "4")
                        {
                            // DownloadFile takes this by ref and rewrites it to the full local
                            // path of the usable file. So every download step starts again from
                            // pstrLocalFileName, the LocalName pattern.
                            lstrTempName = pstrLocalFileName;

                            // Mode Full leaves both names unprefixed. If this download fails,
                            // nothing is loaded, no exception is raised and, for flag 1, the delta
                            // step below still runs.
                            if (DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref lstrTempName,
                                                pstrValue,FileDownloadMode.Full,string.Empty))
                            {
                                // Obligations and the mutual fund masters are loaded through the
                                // login object's SaveToDb, not through this class's line parser.
                                if (pstrTableName == _obligations)
                                {
                                    clsBALCommon.gobjclsLogin.SaveToDb(lstrTempName, pstrTableName);
                                }
                                else if (pstrTableName == _mfSchemeMaster || pstrTableName == _AMCMaster || pstrTableName == _mfSIPParameters
                                    || pstrTableName == _mfdSIPMaster || pstrTableName == _MFDSSM || pstrTableName == _MFESSM || pstrTableName == _mfSIPmaster)
                                {
                                    clsBALCommon.gobjclsLogin.SaveToDb(lstrTempName, pstrTableName);
                                    if (pstrTableName == _mfSchemeMaster || pstrTableName == _AMCMaster || pstrTableName == _mfSIPParameters
                                        || pstrTableName == _mfdSIPMaster || pstrTableName == _MFDSSM || pstrTableName == _MFESSM || pstrTableName == _mfSIPmaster)
                                    {
                                        // The mutual fund temporary tables are rebuilt after each
                                        // of these masters is loaded.
                                        clsBALCommon.gobjclsFunction.UpdateMFTempTables();
                                    }
                                }
                                else
                                {
                                    // Participant master files have their quotes escaped on disk
                                    // before loading, because the line parser would otherwise
                                    // strip them.
                                    if(pstrTableName == _EquParticipantMaster || pstrTableName == _DrvParticipantMaster || pstrTableName == _CdxParticipantMaster || pstrTableName == _CmdParticipantMaster)
                                    {
                                        clsBALCommon.gobjclsFunction.ReplaceQuoteByEscapeChar(lstrTempName);
                                    }
                                    // Passing true lets ReadFTPFile clear the old rows per
                                    // exchange or instrument group through FlushTable before
                                    // inserting.
                                    SaveToDb(lstrTempName, pstrTableName, true);
                                    if (pstrTableName == _mfExchOpTime)
                                    {
                                        // After the exchange series operating times reload, the
                                        // cached NSE and BSE series tables are rebuilt from the
                                        // database.
                                        clsVariables.tblNseExchSeriesOpTime = clsBALCommon.gobjclsFunction.PopulatetblNseExchSeriesOpTime();
                                        clsVariables.tblBseExchSeriesOpTime = clsBALCommon.gobjclsFunction.PopulatetblBseExchSeriesOpTime();
                                    }
                                    if (pstrTableName == _ofbSecurityMaster)
                                    {
                                        // The cached OFB security master table is rebuilt from the
                                        // database once the new rows are in.
                                        clsVariables.tblofbSecurityMaster = clsBALCommon.gobjclsFunction.PopulatetblOfbSecurityMaster();
                                    }
                                }
                                if (pstrTableName == _clientMaster || pstrTableName == _remoteClientMaster)
                                {
                                    // The downloaded client master file is deleted from the FTP
                                    // directory. gstrFTPUpdateFileName is rewritten here to a full
                                    // path, so a second pass would prefix the directory again.
                                    clsBALCommon.gobjclsVariable.gstrFTPUpdateFileName = Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(clsBALCommon.gobjclsVariable.gstrFTPUpdateFileName));
                                    // For a .gz download this name is the compressed file, because
                                    // DownloadFile set it before Decompress ran. The archive is
                                    // deleted here, after SaveToDb has already deleted the
                                    // unpacked file and its copy.
                                    if (System.IO.File.Exists(clsBALCommon.gobjclsVariable.gstrFTPUpdateFileName))
                                        System.IO.File.Delete(clsBALCommon.gobjclsVariable.gstrFTPUpdateFileName);
                                }
                            }
                        }
                    }

                    // Runs after the full-file step whether or not that step succeeded. For a
                    // manual update it is the only step.
                    if (pstrFlag == "1")
                    {
                        // Resetting to LocalName matters because the full-file step replaced
                        // lstrTempName with a path. Without this, DownloadFile would build names
                        // from that path.
                        lstrTempName = string.Empty;                       
                        lstrTempName = pstrLocalFileName;
                        

                        // A missing delta file only skips this load, and the method still returns
                        // true.
                        if (DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref lstrTempName,
                                            pstrValue, FileDownloadMode.Incremental,string.Empty))
                        {
                            
                            // The delta file is loaded into a separate DELTA_ table, so the main
                            // table keeps the full-file rows.
                            SaveToDb(lstrTempName, "DELTA_" + pstrTableName, true);
                        }
                    }
                    // Flag 4 reaches here with no flush and no full download.
                    if (pstrFlag == "4")
                    {
                        lstrTempName = string.Empty;
                        lstrTempName = pstrLocalFileName;
                        // IncrementalSecurity adds no prefix, so the same remote and local names
                        // as a full download are used. Loading with false then adds rows to those
                        // already in the table.
                        if (DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref lstrTempName,
                                            pstrValue, FileDownloadMode.IncrementalSecurity,string.Empty))
                        {
                            // The incremental security file is loaded without a flush, so its rows
                            // update or add to those already present.
                            SaveToDb(lstrTempName, pstrTableName, false);
                        }
                    }
                }   //Version 3.5.0 Start            
                else if (pstrFlag == "2")
                {

                    long i1 = 0;  // for last 3 days delta files
                    string temp = null;
                    for (i = i1; i >= 1; i += -1)
                    {
                        lstrTempName = string.Empty;                        
                        lstrTempName = pstrLocalFileName;
                       

                        if (DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref lstrTempName,
                                            pstrValue,FileDownloadMode.InterDay,temp))
                        {
                            SaveToDb(lstrTempName, "DELTA_" + pstrTableName, true);

                        }


                    }
                    // For flag 2 the current delta file is fetched under the DELTA names and
                    // loaded into DELTA_<table>, in the same way as the delta step of flag 1.
                    lstrTempName = string.Empty;
                    lstrTempName = pstrLocalFileName;
                        

                    if (DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref lstrTempName,
                                        pstrValue,FileDownloadMode.Incremental,string.Empty))
                    {
                        SaveToDb(lstrTempName, "DELTA_" + pstrTableName, true);
                    }


                }

                // Reached for any flag, including an unrecognised one such as "3", which downloads
                // nothing and still returns true.
                return true;
                //Version 3.5.0 End
            }
            catch
            {
              
                // The log text names the local file and the table. The exception object itself is
                // not passed to the logger, so its message and stack are lost.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsUpdateRequest.FtpDownloadFiles", "Insert into Table Failed " + pstrLocalFileName + " to Table " + pstrTableName, null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Others);
                return false;
            }
        }
        /// <summary>
        /// Builds the remote and local file names from the node attributes, downloads over FTP or
        /// SFTP as set in the registry mode, and unpacks .gz files. On success, pstrLocalFileName
        /// is replaced by the full local path of the usable file. Mode "1" appends a runtime value
        /// to the remote name, and mode "0" uses the name as given. Any other mode leaves the
        /// remote name empty.
        /// </summary>
        internal bool DownloadFile(string pstrFileName, string pstrFileExtn,
                                  string pstrMode, ref string pstrLocalFileName,
                                  string pstrValue, FileDownloadMode penumDownloadMode,
                                  string pstrInterDayDate)
        {
            // strTemp becomes the remote file name, strFileName the local name being assembled,
            // and strPart one piece of LocalName as it is substituted.
            string strTemp = string.Empty;
            string strPart = string.Empty;
            string strFileName = string.Empty;

            // Timestamps with four fractional digits let the start, the end of the transfer and
            // the end of extraction be compared in the service log.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DownloadFile", "Download Started:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);

            try
            {
                switch (pstrMode)
                {
                    case "1":
                        // For example, FileName "CM_", Value "BRANCHID", branch "01" and extension
                        // "txt" give the remote name "CM_01.txt". An unknown Value adds nothing.
                        switch (pstrValue)// changes for ENT version (applicable for others also)
                        {
                            // Tokens are compared case-sensitively, so branchid in lower case is
                            // unknown and leaves strTemp empty, and only FileName and the
                            // extension remain.
                            case "BROKERID":
                                strTemp = BrokerId;
                                break;
                            case "CURRENTVERSIONNO":
                                strTemp = clsBALCommon.gobjclsVariable.CurrentVersionNumber;
                                break;
                            case "BRANCHID":
                                strTemp = clsVariables.gblBranchId;
                                break;
                            case "ROLEID":
                                strTemp = Convert.ToString(Dealer_Role);
                                break;
                            case "ENTITYID":
                                strTemp = clsVariables.gstrEntityID;
                                break;
                        }
                        // A FileName of "NOTHING" means the remote name is the runtime value
                        // alone, for example "01.txt".
                        if (pstrFileName == "NOTHING")
                            strTemp = Convert.ToString(strTemp + "." + pstrFileExtn).Trim();
                        else
                            strTemp = Convert.ToString(pstrFileName + strTemp + "." + pstrFileExtn).Trim();
                        break;
                    case "0":
                        // For example, FileName "CM" with extension "txt" gives "CM.txt". Value is
                        // ignored in this mode.
                        strTemp = Convert.ToString(pstrFileName + "." + pstrFileExtn).Trim();
                        break;
                }

                if (pstrLocalFileName.Split(Convert.ToChar("1"))[0] != "NOTHING")
                {
                    // LocalName is split on "|". The first part is kept as is, and each later part
                    // that is a known key (BROKERID, CURRENTVERSIONNO, BRANCHID, ROLEID) is
                    // replaced by its value. Other parts are appended literally. For example,
                    // "CLIENT|BRANCHID" with branch 01 gives "CLIENT01".
                    strFileName = pstrLocalFileName.Split(Convert.ToChar("|"))[0];
                    // Starts at 1 because part 0 is the literal prefix already taken above.
                    // LocalName is split again for every count and index.
                    for (short i1 = 1; i1 <= pstrLocalFileName.Split(Convert.ToChar("|")).Length - 1; i1++)
                    {
                        strPart = pstrLocalFileName.Split(Convert.ToChar("|"))[i1];
                        // ENTITYID is recognised for the remote name only. In LocalName it is not
                        // a key, so a part "ENTITYID" is appended as that literal text.
                        switch (strPart)
                        {
                            case "BROKERID":
                                // Only an exact "BROKERID" part reaches this case, so the
                                // case-insensitive replace always yields BrokerId itself.
                                strPart = Strings.Replace(pstrLocalFileName.Split(Convert.ToChar("|"))[i1].ToString(), "BROKERID", BrokerId, 1, -1, Constants.vbTextCompare);
                                break;
                            case "CURRENTVERSIONNO":
                                strPart = clsBALCommon.gobjclsVariable.CurrentVersionNumber;
                                break;
                            case "BRANCHID":
                                strPart = clsVariables.gblBranchId;
                                break;
                            case "ROLEID":
                                strPart = Convert.ToString(Dealer_Role);
                                break;
                        }

                        strFileName = strFileName + strPart;
                    }
                }
                if (strFileName.Contains("NOTHING"))
                {
                    // "NOTHING" is replaced by a single space, and the name is trimmed only at its
                    // ends, so a NOTHING in the middle leaves a space inside the name.
                    strFileName = Strings.Replace(strFileName, "NOTHING", Strings.Space(1), 1, -1, Constants.vbTextCompare);
                    pstrLocalFileName = Strings.Trim(strFileName + "." + pstrFileExtn);
                }
                else
                    pstrLocalFileName = Strings.Trim(strFileName + "." + pstrFileExtn);

                // Incremental downloads fetch "DELTA<remote>" and save "DELTA_<local>". For
                // example, CM_01.txt becomes DELTACM_01.txt remotely and DELTA_CLIENT01.txt
                // locally.
                if (penumDownloadMode == FileDownloadMode.Incremental)
                {
                    strTemp = "DELTA" + strTemp;
                    pstrLocalFileName = "DELTA_" + pstrLocalFileName;
                }
                else if (penumDownloadMode == FileDownloadMode.InterDay)
                {
                    // Inter-day downloads put "IDAY" and the date in front of both names.
                    strTemp = "IDAY" + pstrInterDayDate + strTemp;
                    pstrLocalFileName = "IDAY" + pstrInterDayDate + pstrLocalFileName;
                }

                bool FileDownloadFlag = false;
                // If the registry mode is neither FTP nor SFTP, nothing is downloaded and the
                // method returns false.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP)
                {
                    // The remote path is FilePathToFtp, a slash and the remote name. The local
                    // target is ApplicationFTPDirectory, a backslash and the trimmed local name.
                    FileDownloadFlag = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer,
                                                                clsBALCommon.gobjclsLogin.FTPLoginId,
                                                                clsBALCommon.gobjclsLogin.FTPPassword, clsBALCommon.gobjclsVariable.FilePathToFtp + "/" + strTemp,
                                                                Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(pstrLocalFileName)));
                }
                else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                {
                    // The SFTP variant receives the same credentials and the same remote and local
                    // paths as the FTP call.
                    FileDownloadFlag = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer,
                                                                                    clsBALCommon.gobjclsLogin.FTPLoginId,
                                                                                    clsBALCommon.gobjclsLogin.FTPPassword,
                                                                                    clsBALCommon.gobjclsVariable.FilePathToFtp + "/" + strTemp,
                                                                                    Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(pstrLocalFileName)));

                }




                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DownloadFile", "Download Finished: Extracting started:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);

                if (FileDownloadFlag)
                {
                    // gstrFTPUpdateFileName holds the bare local name here; the client master path
                    // rebuilds the full path from it.
                    clsBALCommon.gobjclsVariable.gstrFTPUpdateFileName = pstrLocalFileName;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsUpdateRequest.FtpDownloadFiles", "File Downloaded from Server " + strTemp + " to Local Machine " + pstrLocalFileName, null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Others);
                    // Only "gz" and "txt" are resolved to a full path. Any other extension leaves
                    // pstrLocalFileName as the bare name, which later file access resolves against
                    // the working directory.
                    switch (pstrFileExtn)
                    {
                        case "gz":
                            // Decompress returns a path, and that path is what the caller loads,
                            // so the loaded file may differ in name from the downloaded archive.
                            pstrLocalFileName = clsFunctions.Decompress(Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(pstrLocalFileName)));
                            break;
                        case "txt":
                            pstrLocalFileName = Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(pstrLocalFileName));
                            break;
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DownloadFile", "DownloadFinished:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);

                    // true means the file is on disk. Whether it is loaded is up to the caller.
                    return true;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsUpdateRequest.FtpDownloadFiles", "File Downloaded Failed from Server " + strTemp + " to Local Machine " + pstrLocalFileName, null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Others);
                    // pstrLocalFileName has already been rewritten with any prefix even on
                    // failure. That is why InsertFileToTable resets its copy before each download.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Logged as Critical, unlike the ordinary failure above, which is logged as
                // Information.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsUpdateRequest.FtpDownloadFiles", "File Downloaded Failed from Server " + strTemp + " to Local Machine " + pstrLocalFileName + "Error occured :" + ex.Message, null, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Others);
                return false;
            }
        }
        /// <summary>
        /// Deletes the existing rows that the file about to be loaded will replace. When
        /// UpdateOrdersAndTrades is set, order tables are cleared only for the selected exchanges.
        /// Otherwise the exchange is chosen by matching serverFilename. Pending orders are deleted
        /// together with their order table. Errors are logged and swallowed, so loading continues
        /// on top of whatever rows remain.
        /// </summary>
        public void FlushTable(string pstrTableName, string serverFilename, bool isFlushingToBeDone)
        {
            string lstrQuery = null;
            // Upper-cased copy of the path, used only by the equity branch when no selective order
            // update is set.
            string lExch = "";

            try
            {
                // With false the method does nothing. The incremental security load relies on this
                // to add to existing rows.
                if (isFlushingToBeDone == true)
                {
                    #region DataBase operation
                    // Selective mode handles only the equity, derivative and commodity order
                    // tables. Any other table, security master included, gets no delete here while
                    // UpdateOrdersAndTrades is set.
                    if (clsVariables.UpdateOrdersAndTrades == true)
                    {
                        // ToUpper lets a table name in another case still match. The constants are
                        // all upper case.
                        if(pstrTableName.ToUpper() == _ordersTradesE)
                        {
                            if (clsVariables.UpdateALLOrdersAndTrades == true ||
                                (clsVariables.UpdateNSEOrdersAndTrades == true && clsVariables.UpdateBSEOrdersAndTrades == true))
                            {
                                // With both exchanges selected, only the exchange named in the
                                // file path is cleared. "NSE" is tested first, so a path
                                // containing both strings clears NSE only.
                                if (serverFilename.Contains("NSE"))
                                {
                                    // In this branch order rows are deleted before pending orders.
                                    // The non-selective branch below deletes pending orders first.
                                    lstrQuery = " delete from " + pstrTableName + " where ORD_EXCH_ID = 'NSE' ";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                    lstrQuery = " delete from PENDING_ORDERS where ORD_EXCH_ID = 'NSE' ";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                                }
                                else if (serverFilename.Contains("BSE"))
                                {
                                    lstrQuery = " delete from " + pstrTableName + " where ORD_EXCH_ID = 'BSE' ";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                    lstrQuery = " delete from PENDING_ORDERS where ORD_EXCH_ID = 'BSE' ";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                                }
                            }
                            else if (clsVariables.UpdateNSEOrdersAndTrades == true &&
                                     clsVariables.UpdateBSEOrdersAndTrades == false)
                            {
                                // With only NSE selected, the file path is not consulted, and NSE
                                // rows are deleted whatever file is being loaded.
                                lstrQuery = " delete from " + pstrTableName + " where ORD_EXCH_ID = 'NSE' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                lstrQuery = " delete from PENDING_ORDERS where ORD_EXCH_ID = 'NSE' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (clsVariables.UpdateBSEOrdersAndTrades == true &&
                                    clsVariables.UpdateNSEOrdersAndTrades == false)
                            {
                                lstrQuery = " delete from " + pstrTableName + " where ORD_EXCH_ID = 'BSE' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                                lstrQuery = " delete from PENDING_ORDERS where ORD_EXCH_ID = 'BSE' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                        }
                        else if (pstrTableName.ToUpper() == _ordersTradesD)
                        {
                            if (clsVariables.UpdateALLOrdersAndTrades == true ||
                                (clsVariables.UpdateNSEDRVOrdersAndTrades == true && clsVariables.UpdateBSEDRVOrdersAndTrades == true))
                            {
                                // For derivative orders with both exchanges selected, the whole
                                // table is cleared regardless of file name, unlike the equity
                                // branch above.
                                lstrQuery = " delete  from " + pstrTableName;
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                lstrQuery = " delete  from PENDING_DRV_ORDERS";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                            }
                            else if (clsVariables.UpdateNSEDRVOrdersAndTrades == true &&
                                     clsVariables.UpdateBSEDRVOrdersAndTrades == false)
                            {
                                lstrQuery = " delete from " + pstrTableName + " where ORD_EXCH_ID = 'NSE' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                lstrQuery = " delete from PENDING_DRV_ORDERS where ORD_EXCH_ID = 'NSE' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (clsVariables.UpdateBSEDRVOrdersAndTrades == true &&
                                    clsVariables.UpdateNSEDRVOrdersAndTrades == false)
                            {
                                lstrQuery = " delete from " + pstrTableName + " where ORD_EXCH_ID = 'BSE' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                                lstrQuery = " delete from PENDING_DRV_ORDERS where ORD_EXCH_ID = 'BSE' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                        }
                        else if (pstrTableName.ToUpper() == _ordersTradesCMD)
                        {
                            // Commodity orders follow the derivative pattern, with MCX and NCDEX
                            // in place of NSE and BSE and PENDING_CMD_ORDERS as the pending table.
                            if (clsVariables.UpdateALLOrdersAndTrades == true ||
                               (clsVariables.UpdateMCXCMDOrdersAndTrades == true && clsVariables.UpdateNCDEXCMDOrdersAndTrades == true))
                            {
                                lstrQuery = " delete from " + pstrTableName;
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                lstrQuery = " delete from PENDING_CMD_ORDERS";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (clsVariables.UpdateMCXCMDOrdersAndTrades == true && clsVariables.UpdateNCDEXCMDOrdersAndTrades == false)
                            {
                                lstrQuery = " delete from " + pstrTableName + " where ORD_EXCH_ID = 'MCX' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                lstrQuery = " delete from PENDING_CMD_ORDERS where ORD_EXCH_ID = 'MCX' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (clsVariables.UpdateNCDEXCMDOrdersAndTrades == true && clsVariables.UpdateMCXCMDOrdersAndTrades == false)
                            {
                                lstrQuery = " delete from " + pstrTableName + " where ORD_EXCH_ID = 'NCDEX' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                lstrQuery = " delete from PENDING_CMD_ORDERS where ORD_EXCH_ID = 'NCDEX' ";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                        }
                    }
                    else
                    {
                        // Without a selective order update, the security master is cleared only
                        // for the instrument group named in the file path. The name matching is
                        // case-sensitive.
                        if (pstrTableName.ToUpper() == _securityMaster)
                        {
                            //Delete query should also exectute for securitymaster depending upon server response
                            if (pstrTableName.ToUpper() == _securityMaster && serverFilename.Contains(_equSecurityMaster))
                            {
                                // Only the group named in the path is cleared, so loading the
                                // equity file leaves derivative, currency and commodity rows in
                                // place.
                                lstrQuery = "delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME = 'EQUITY'";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (pstrTableName.ToUpper() == _securityMaster && serverFilename.Contains(_drvSecurityMaster))
                            {
                                lstrQuery = "delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME in ('FUTIDX','FUTSTK','OPTIDX','OPTSTK','FUTIVX')";

                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (pstrTableName.ToUpper() == _securityMaster && serverFilename.Contains(_cdxSecurityMaster))
                            {
                                lstrQuery = "delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME in ('OPTCUR','FUTCUR','FUTIRD','FUTIRC','UNDIRC','UNDCUR','UNDIRT','UNDIRD','INDEX','FUTIRT')";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (pstrTableName.ToUpper() == _securityMaster && serverFilename.Contains("CmdSecurityMaster"))
                            {
                                lstrQuery = "delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME in ('OPTFUT','FUTCOM','AUCSO')";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                        }
                        else
                        {
                            if (pstrTableName.ToUpper() == _ordersTradesE)
                            {
                                // The path is upper-cased before matching here, so "nse" also
                                // matches, unlike the selective branch above.
                                lExch = serverFilename.ToUpper();

                                // A path with neither NSE nor BSE clears nothing, and the new rows
                                // are added on top of the old ones.
                                if (lExch.Contains("NSE"))
                                {
                                    lstrQuery = " delete  from PENDING_ORDERS where ORD_EXCH_ID = 'NSE' ";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                          clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                          clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                    lstrQuery = " delete  from " + pstrTableName + " where ORD_EXCH_ID = 'NSE' ";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                }
                                else if (lExch.Contains("BSE"))
                                {
                                    lstrQuery = " delete from PENDING_ORDERS where ORD_EXCH_ID = 'BSE' ";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                                    lstrQuery = " delete from " + pstrTableName + " where ORD_EXCH_ID = 'BSE' ";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                      clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                      clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                }
                            }
                            else if (pstrTableName.ToUpper() == _ordersTradesD)
                            {
                                // Derivative and commodity orders are cleared in full on this
                                // path, whatever exchange the file is for.
                                lstrQuery = "  delete from PENDING_DRV_ORDERS";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                lstrQuery = " delete from " + pstrTableName;
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (pstrTableName.ToUpper() == _ordersTradesCMD)
                            {
                                lstrQuery = "  delete from PENDING_CMD_ORDERS";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                lstrQuery = " delete from " + pstrTableName;
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (pstrTableName.ToUpper()== _clientOrderBook)
                            {

                                // Order slicing rows are cleared together with the order
                                // instruction table.
                                lstrQuery = " delete from ORDER_SLICING";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                                lstrQuery = " delete from " + pstrTableName;
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                  clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                  clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }
                            else if (pstrTableName.ToUpper()== _clientMaster)
                            {
                                // Clearing the client master also clears the remote client master,
                                // because one file fills both tables.
                                lstrQuery = " DELETE FROM " + pstrTableName;
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                 clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                 clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);

                                lstrQuery = " DELETE FROM " + _remoteClientMaster;
                                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery, Strings.Space(1),
                                                                                 clsConstantsEnums.EnumGetConnectionString.ClientMdb,
                                                                                 clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger);
                            }

                        }
                    }
                    #endregion // DataBase operation
                }
            }
            catch (Exception ex)
            {
                // LogException receives only the exception, so the table name and path are not
                // recorded.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }
        }
        /// <summary>
        /// Copies the downloaded file to "&lt;table&gt;.txt" in the same directory, replacing any
        /// earlier copy, and loads that copy. For example, C:\ftp\x.txt with table ORDERS is loaded
        /// from C:\ftp\ORDERS.txt. serverFilename, passed on to the reader, is the original path,
        /// and the flush rules match substrings such as "NSE" against it.
        /// </summary>
        public void SaveToDb(string pstrFilename, string pstrTableName, bool isFlushingToBeDone)
        {
            try
            {
                //Copying the file to the delta_'TableName'
                FileInfo lobjFileInfo = new FileInfo(pstrFilename);
                // The copy goes beside the original, so for a delta load it is named
                // DELTA_<table>.txt.
                string strFilename = lobjFileInfo.DirectoryName + "\\" + pstrTableName + ".txt";
                if (File.Exists(strFilename))
                {
                    // File.Copy with two arguments throws if the target exists, so an earlier copy
                    // is deleted first.
                    File.Delete(strFilename);
                }
                File.Copy(pstrFilename, strFilename);

                // Errors inside ReadFTPFile are caught there. Only copy or delete errors escape
                // SaveToDb, and InsertFileToTable then returns false.
                ReadFTPFile(strFilename, pstrTableName, pstrFilename, isFlushingToBeDone);

                // Client master files, both the copy and the original, are deleted after loading.
                // Other tables keep their files on disk.
                if (pstrTableName == _clientMaster || pstrTableName == _remoteClientMaster)
                {
                    if (File.Exists(strFilename))
                        File.Delete(strFilename);
                    if (File.Exists(pstrFilename))
                        File.Delete(pstrFilename);
                }
                // This completion entry is written even when ReadFTPFile stopped partway, because
                // its failures never reach this method.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "SaveToDb", pstrTableName + "---Insertion Completed:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
            }
            catch (Exception ex)
            {
                // Rethrowing this way resets the stack trace to this frame.
                throw ex;
            }
        }
        
        /// <summary>
        /// Demands full trust from callers on runtimes that enforce code access security. This
        /// overload bulk-inserts instead of reading line by line, so no flush, quote stripping,
        /// routing or cache refresh happens.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public void SaveToDb(string pstrFilename, string pstrTableName, bool isFlushingToBeDone, string linkfilename,string exch)
        {

            try
            {
                //Copying the file to the delta_'TableName'
                FileInfo lobjFileInfo = new FileInfo(pstrFilename);
                string dir = lobjFileInfo.DirectoryName;
                // The copy is named <table>_<linkfilename>.txt, so several files for one table can
                // sit side by side without replacing each other.
                string strFilename = dir + "\\" + pstrTableName+ "_"+ linkfilename + ".txt";
                if (File.Exists(strFilename))
                {
                    File.Delete(strFilename);
                }
                // As in the other overload, the delete above lets this copy succeed when an older
                // copy exists.
                File.Copy(pstrFilename, strFilename);
                // Only BulkInsert falls between start and end, so copy time is excluded. The
                // original path, not the copy, is handed to BulkInsert.
                var start = DateTime.Now;
                // Only the bulk insert is timed; the elapsed milliseconds are written to the algo
                // log.
                clsBALCommon.gobjclsLogin.BulkInsert(pstrFilename, pstrTableName);

                var end = DateTime.Now;
                var timediff = (end - start).TotalMilliseconds;
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.SINGLE_LEG_ALGO, clsConstantsEnums.EnumAlgoMessageType.MODIFY_REQ, "readStart : " + start.ToString() + ":readEnd :" + end.ToString() + ":timediff:" + timediff.ToString() + " : pstrFilename : " + pstrFilename);

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "SaveToDb", pstrTableName + "---Insertion Completed:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads a pipe-delimited file line by line and inserts each row into the table named by
        /// pstrTableName. When isFlushingToBeDone is set, old rows are first cleared per exchange
        /// or segment. Affected caches are refreshed afterwards. If the file does not exist,
        /// nothing happens.
        /// </summary>
        public void ReadFTPFile(string filename, string pstrTableName, string serverFilename, bool isFlushingToBeDone)
        {
            if (File.Exists(filename))
            {
                string line;
                StreamReader r = null;
                string[] fields;
                // Only the pipe separates fields, and there is no quoting or escaping, so a value
                // cannot contain a pipe.
                char[] splitter = { '|' };
                // The flush runs before the file is opened. If opening or reading then fails, the
                // old rows are already gone.
                try
                {
                    //For update only of contact the standard file will be deleted dynamically
                    FlushTable(pstrTableName, serverFilename, isFlushingToBeDone);

                    //Read the file
                    r = new StreamReader(filename);
                    // The reader uses the StreamReader default of UTF-8 with byte-order-mark
                    // detection. ReadLine accepts CR, LF or CRLF endings and returns no extra
                    // empty line for a final newline.
                    while ((line = r.ReadLine()) != null)
                    {
                        // System message lines keep their quotes and NUL characters. For every
                        // other table both are stripped first, because the insert statements wrap
                        // values in single quotes.
                        if (pstrTableName != _systemMessages)
                        {
                            // Removing the quotes changes the field text itself, so a value such
                            // as O'Neil is stored as ONeil.
                            if (line.Contains("'"))
                                line = line.Replace("'", "");
                            if (line.Contains("\0"))
                                line = line.Replace("\0", "");
                        }
                        // Split keeps empty fields, so a||b gives three fields with an empty
                        // middle one, and an empty line gives one empty field.
                        fields = line.Split(splitter);

                        // A line whose first field contains "*" is skipped. Every other line,
                        // including an empty one (one empty field), is handed to the table's
                        // insert routine.
                        if (!fields[0].Contains("*"))
                        {
                            // A failing row is logged with its raw text and skipped, so one bad
                            // line does not stop the rest of the file. Exceptions outside this
                            // inner try abort the whole file.
                            try
                            {

                                switch (pstrTableName)
                                {
                                    case _clientMaster:
                                        // When gstrAFI is set, client master rows are read but
                                        // never inserted.
                                        if (clsVariables.gstrAFI == true)
                                            break;

                                        // Routing depends on field 9 (the controller id) and field
                                        // 0 (the entity id), compared with the logged-in entity.
                                        // Rows whose field 2 is "DL" are never inserted. Rows
                                        // controlled by someone else, for a different entity, go
                                        // to the remote client master. Rows controlled by this
                                        // entity go to the local client master. A row where field
                                        // 0 equals the entity but field 9 does not is dropped.
                                        if (fields[9].Trim() != clsBALCommon.gobjclsLogin.EntityId && fields[0].Trim() != clsBALCommon.gobjclsLogin.EntityId && fields[2].Trim() != "DL")
                                        {
                                            // For example, with logged-in entity E1: a row with
                                            // field 0 C7 and field 9 E2 goes to the remote table;
                                            // a row with field 9 E1 goes to CLIENT_MASTER; a row
                                            // with field 0 E1 and field 9 E2 is dropped.
                                            InsertIntoRemoteClientMaster(fields);

                                        }
                                        else if (fields[9].Trim() == clsBALCommon.gobjclsLogin.EntityId && fields[2].Trim() != "DL")
                                        {
                                            InsertIntoClientMaster(fields);
                                        }
                                        break;

                                    // The current equity layout reads up to field 78 and the old
                                    // one up to 71. A 72-field row therefore loads only when
                                    // oldORS is 1.
                                    case _ordersTradesE:

                                        // oldORS == 1 selects the older insert layout, which
                                        // writes constant '0' and 'N' into the trailing
                                        // trailing-order columns instead of reading fields 71 to
                                        // 78.
                                        if (clsVariables.oldORS == 1)
                                        {
                                            // Selective mode filters rows here by the same
                                            // exchange choice that FlushTable used to delete, so
                                            // only the rows just cleared are replaced.
                                            if (clsVariables.UpdateOrdersAndTrades == true)
                                            {
                                                if (pstrTableName.ToUpper() == _ordersTradesE)
                                                {
                                                    // With all exchanges selected, or both NSE and BSE
                                                    // selected, every row is inserted. With only one
                                                    // selected, field 5 (the exchange id in the equity
                                                    // layout) filters the rows. If neither is selected,
                                                    // nothing is inserted.
                                                    if (clsVariables.UpdateALLOrdersAndTrades == true ||
                                                        (clsVariables.UpdateNSEOrdersAndTrades == true && clsVariables.UpdateBSEOrdersAndTrades == true))
                                                        InsertIntoOrdersTradesEOld(fields);
                                                    else if (clsVariables.UpdateNSEOrdersAndTrades == true &&
                                                             clsVariables.UpdateBSEOrdersAndTrades == false)
                                                    {
                                                        // The equity order layout carries the exchange in
                                                        // field 5, while the derivative, currency and
                                                        // commodity layouts carry it in field 9.
                                                        if (fields[5].Trim() == "NSE")
                                                            InsertIntoOrdersTradesEOld(fields);
                                                    }
                                                    else if (clsVariables.UpdateBSEOrdersAndTrades == true &&
                                                            clsVariables.UpdateNSEOrdersAndTrades == false)
                                                    {
                                                        if (fields[5].Trim() == "BSE")
                                                            InsertIntoOrdersTradesEOld(fields);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                InsertIntoOrdersTradesEOld(fields);
                                            }
                                        }
                                        else
                                        {
                                            if (clsVariables.UpdateOrdersAndTrades == true)
                                            {
                                                if (pstrTableName.ToUpper() == _ordersTradesE)
                                                {
                                                    if (clsVariables.UpdateALLOrdersAndTrades == true ||
                                                        (clsVariables.UpdateNSEOrdersAndTrades == true && clsVariables.UpdateBSEOrdersAndTrades == true))
                                                        InsertIntoOrdersTradesE(fields);
                                                    else if (clsVariables.UpdateNSEOrdersAndTrades == true &&
                                                             clsVariables.UpdateBSEOrdersAndTrades == false)
                                                    {
                                                        if (fields[5].Trim() == "NSE")
                                                            InsertIntoOrdersTradesE(fields);
                                                    }
                                                    else if (clsVariables.UpdateBSEOrdersAndTrades == true &&
                                                            clsVariables.UpdateNSEOrdersAndTrades == false)
                                                    {
                                                        if (fields[5].Trim() == "BSE")
                                                            InsertIntoOrdersTradesE(fields);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                InsertIntoOrdersTradesE(fields);
                                            }
                                        }
                                        break;

                                    case _ordersTradesD:

                                        // With oldORS 1, fields 71 to 77 of a current-layout row
                                        // are ignored and constants are stored instead. Without
                                        // it, a 71-field old row throws at index 71 and is logged
                                        // and skipped.
                                        if (clsVariables.oldORS == 1)
                                        {
                                            if (clsVariables.UpdateOrdersAndTrades == true)
                                            {
                                                if (pstrTableName.ToUpper() == _ordersTradesD)
                                                {
                                                    if (clsVariables.UpdateALLOrdersAndTrades == true ||
                                                        (clsVariables.UpdateNSEDRVOrdersAndTrades == true && clsVariables.UpdateBSEDRVOrdersAndTrades == true))
                                                        InsertIntoOrdersTradesDOld(fields);
                                                    else if (clsVariables.UpdateNSEDRVOrdersAndTrades == true &&
                                                             clsVariables.UpdateBSEDRVOrdersAndTrades == false)
                                                    {
                                                        // This derivative filter reads the exchange from
                                                        // field 9, unlike the equity filter above.
                                                        if (fields[9].Trim() == "NSE")
                                                            InsertIntoOrdersTradesDOld(fields);
                                                    }
                                                    else if (clsVariables.UpdateBSEDRVOrdersAndTrades == true &&
                                                            clsVariables.UpdateNSEDRVOrdersAndTrades == false)
                                                    {
                                                        if (fields[9].Trim() == "BSE")
                                                            InsertIntoOrdersTradesDOld(fields);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                InsertIntoOrdersTradesDOld(fields);
                                            }
                                        }
                                        else
                                        {
                                            if (clsVariables.UpdateOrdersAndTrades == true)
                                            {
                                                if (pstrTableName.ToUpper() == _ordersTradesD)
                                                {
                                                    if (clsVariables.UpdateALLOrdersAndTrades == true ||
                                                        (clsVariables.UpdateNSEDRVOrdersAndTrades == true && clsVariables.UpdateBSEDRVOrdersAndTrades == true))
                                                        InsertIntoOrdersTradesD(fields);
                                                    else if (clsVariables.UpdateNSEDRVOrdersAndTrades == true &&
                                                             clsVariables.UpdateBSEDRVOrdersAndTrades == false)
                                                    {
                                                        if (fields[9].Trim() == "NSE")
                                                            InsertIntoOrdersTradesD(fields);
                                                    }
                                                    else if (clsVariables.UpdateBSEDRVOrdersAndTrades == true &&
                                                            clsVariables.UpdateNSEDRVOrdersAndTrades == false)
                                                    {
                                                        if (fields[9].Trim() == "BSE")
                                                            InsertIntoOrdersTradesD(fields);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                InsertIntoOrdersTradesD(fields);
                                            }
                                        }
                                        break;

                                    case _ordersTradesCDX:

                                        // Currency orders have no old/new layout split; only the
                                        // exchange selection applies.
                                        if (clsVariables.UpdateOrdersAndTrades == true)
                                        {
                                            if (pstrTableName.ToUpper() == _ordersTradesCDX)
                                            {
                                                if (clsVariables.UpdateALLOrdersAndTrades == true ||
                                                    (clsVariables.UpdateNSECDXOrdersAndTrades == true && clsVariables.UpdateBSECDXOrdersAndTrades == true))
                                                    InsertIntoOrdersTradesCDX(fields);
                                                else if (clsVariables.UpdateNSECDXOrdersAndTrades == true &&
                                                         clsVariables.UpdateBSECDXOrdersAndTrades == false)
                                                {
                                                    if (fields[9].Trim() == "NSE")
                                                        InsertIntoOrdersTradesCDX(fields);
                                                }
                                                else if (clsVariables.UpdateBSECDXOrdersAndTrades == true &&
                                                        clsVariables.UpdateNSECDXOrdersAndTrades == false)
                                                {
                                                    if (fields[9].Trim() == "BSE")
                                                        InsertIntoOrdersTradesCDX(fields);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            InsertIntoOrdersTradesCDX(fields);
                                        }
                                        break;

                                    case _ordersTradesCMD:

                                        if (clsVariables.oldORS == 1)
                                        {
                                            if (clsVariables.UpdateOrdersAndTrades == true)
                                            {
                                                if (pstrTableName.ToUpper() == _ordersTradesCMD)
                                                {
                                                    if (clsVariables.UpdateALLOrdersAndTrades == true ||
                                                        (clsVariables.UpdateMCXCMDOrdersAndTrades == true && clsVariables.UpdateNCDEXCMDOrdersAndTrades == true))
                                                        InsertIntoOrdersTradesCmdOld(fields);
                                                    else if (clsVariables.UpdateMCXCMDOrdersAndTrades == true &&
                                                             clsVariables.UpdateNCDEXCMDOrdersAndTrades == false)
                                                    {
                                                        if (fields[9].Trim() == "MCX")
                                                            InsertIntoOrdersTradesCmdOld(fields);
                                                    }
                                                    else if (clsVariables.UpdateNCDEXCMDOrdersAndTrades == true &&
                                                            clsVariables.UpdateMCXCMDOrdersAndTrades == false)
                                                    {
                                                        if (fields[9].Trim() == "NCDEX")
                                                            InsertIntoOrdersTradesCmdOld(fields);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                InsertIntoOrdersTradesCmdOld(fields);
                                            }
                                        }
                                        else
                                        {
                                            if (clsVariables.UpdateOrdersAndTrades == true)
                                            {
                                                if (pstrTableName.ToUpper() == _ordersTradesCMD)
                                                {
                                                    if (clsVariables.UpdateALLOrdersAndTrades == true ||
                                                        (clsVariables.UpdateMCXCMDOrdersAndTrades == true && clsVariables.UpdateNCDEXCMDOrdersAndTrades == true))
                                                        InsertIntoOrdersTradesCmd(fields);
                                                    else if (clsVariables.UpdateMCXCMDOrdersAndTrades == true &&
                                                             clsVariables.UpdateNCDEXCMDOrdersAndTrades == false)
                                                    {
                                                        if (fields[9].Trim() == "MCX")
                                                            InsertIntoOrdersTradesCmd(fields);
                                                    }
                                                    else if (clsVariables.UpdateNCDEXCMDOrdersAndTrades == true &&
                                                            clsVariables.UpdateMCXCMDOrdersAndTrades == false)
                                                    {
                                                        if (fields[9].Trim() == "NCDEX")
                                                            InsertIntoOrdersTradesCmd(fields);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                InsertIntoOrdersTradesCmd(fields);
                                            }
                                        }
                                        break;

                                    case _securityMaster:
                                        // A row with exactly 38 fields (the value of
                                        // OIB_dAllVWAvgPrice) is treated as an equity retail
                                        // security row and goes to
                                        // InsertIntoSecurityMasterEquRetail. Any other length is
                                        // treated as a derivative, currency or commodity row. The
                                        // constant is used here only for its number, so
                                        // renumbering the order-instruction constants would change
                                        // this routing.
                                        if (fields.Length == OIB_dAllVWAvgPrice)
                                        {
                                            InsertIntoSecurityMasterEquRetail(fields);
                                        }
                                        else
                                        {
                                            // A 21-field derivative row lacks the last column. The
                                            // array is grown to 22 and index 21
                                            // (MULTIPLIER_FACTOR_DRV) is set to "1". For example,
                                            // a row "a|b|...|u" with 21 parts becomes 22 parts
                                            // ending in "1", so the D-segment insert never reads
                                            // past the end.
                                            if (fields.Length == 21)
                                            {
                                                Array.Resize(ref fields, 22);
                                                fields[fields.Length - 1] = "1";
                                            }
                                            InsertIntoSecurityMasterDrv(fields);
                                        }
                                        break;

                                    case _spreadMaster:
                                        // Spread, position and portfolio rows each go to a
                                        // fixed-layout insert. A short or non-numeric row throws
                                        // there and is logged and skipped.
                                        InsertIntoSpreadMaster(fields);
                                        break;

                                    case _clientOrderBook:
                                        InsertIntoClientOrderBook(fields);
                                        break;

                                    case _tradeAllocs:
                                        InsertIntoTradeAllocs(fields);
                                        break;

                                    case _drvPositions:
                                        InsertIntoDrvPositions(fields);
                                        break;

                                    case _MLBPositions:
                                        InsertIntoMLBPositions(fields);
                                        break;

                                    case _CDXPositions:
                                        InsertIntoCdxPositions(fields);
                                        break;

                                    case _CMDPositions:
                                        InsertIntoCmdPositions(fields);
                                        break;

                                    case _portfolioMaster:
                                        InsertIntoPortfolioMaster(fields);
                                        break;

                                    case _systemMessages:
                                        clsBALCommon.gobjclsSystemMessages.InsertIntoSystemMessages(fields);
                                        break;

                                    case _GrabOI:
                                        clsBALCommon.gobjclsOIGrabbing.InsertIntoGrabOITable(fields);
                                        break;

                                    case _EquSecurityDelta:
                                        // Equity delta rows must have exactly 36 fields. Rows of
                                        // any other length are skipped silently, before any index
                                        // up to SEM_TICK_SIZE (35) is read.
                                        if (fields.Length != 36)
                                            break;
                                        else
                                            UpdateSecurityDeltaEquRetail(fields);
                                        break;

                                    case _DrvSecurityDelta:
                                    case _CDXSecurityDelta:
                                    case _CMDSecurityDelta:
                                        // Derivative, currency and commodity deltas share one
                                        // routine, which picks the columns and the flag to match
                                        // from the instrument name.
                                        UpdateSecurityDeltaDrvRetail(fields);
                                        break;

                                    case _AMCMaster:
                                        InsertIntoAmcMaster(fields);
                                        break;
                                    case _mfExchOpTime:
                                        // Loading series times here does not refresh the cached
                                        // NSE and BSE tables. InsertFileToTable does that after
                                        // SaveToDb returns.
                                        InsertIntoExchSeriesOpTime(fields);
                                        break;
                                    case _ofbSecurityMaster:
                                        // The OFB cache is likewise rebuilt by InsertFileToTable,
                                        // not by this reader.
                                        InsertIntoOFBMaster(fields);
                                        break;
                                    case _preOpenMaster:
                                        InsertIntoPreOpenMaster(fields);
                                        break;
                                    case _MFESSM:
                                        InsertIntoMFESSMaster(fields);
                                        break;
                                    case _MFDSSM:
                                        InsertIntoMFDSSMaster(fields);
                                        break;
                                    case _quickSIPMaster:
                                        // Template header and detail rows arrive in separate files
                                        // and are inserted independently. Nothing here links a
                                        // detail row to its header.
                                        InsertIntoQuickSIPMaster(fields);
                                        break;
                                    case _quickSIPDetailsMaster:
                                        InsertIntoQuickSIPDetailMaster(fields);
                                        break;
                                    case _CmdParticipantMaster:
                                        InsertIntoCmdParticipant(fields);
                                        break;
                                    case _EquParticipantMaster:
                                    case _DrvParticipantMaster:
                                    case _CdxParticipantMaster:
                                        // The table name is passed through, so one insert serves
                                        // all three participant tables.
                                        InsertIntoParticipant(pstrTableName, fields);
                                        break;

                                    default:
                                        // Unknown table names are logged once per line, not once
                                        // per file, so a large file under an unknown name writes
                                        // many entries.
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "UpdateRequest", "default case: " + pstrTableName);
                                        break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Quotes and NUL characters have already been stripped, so the
                                // logged line can differ from the text in the file.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "UpdateRequest", "Data: " + line, ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                            }
                        }
                    }

                    // After the client master load, the cached client list is rebuilt from the
                    // table so that the new rows take effect.
                    if (pstrTableName == _clientMaster)
                    {
                        clsLogin.GetClientMaster();
                    }
                    if (pstrTableName == _securityMaster)
                    {
                        // For the equity master, SYMBOL is overwritten with the security id for
                        // every EQUITY row after loading.
                        if (serverFilename.Contains(_equSecurityMaster))
                        {
                            object[] msg =null;
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdateSymbForEq", "UPDATE SECURITY_EXCH_MAP  SET SYMBOL = SEM_SMST_SECURITY_ID  Where INSTRUMENT_NAME = 'EQUITY'", ref msg);
                        }
                        // The cached security data is reloaded, and listeners of refreshSecList
                        // are notified only after all rows are in.
                        clsLogin.GetSemMasterData();
                        //Version 1.4.0 Start
                        if (refreshSecList != null)
                            refreshSecList();
                        //Version 1.4.0 End
                    }

                    // The commodity delta is not part of this refresh check, so a commodity-only
                    // delta does not reload the security cache here.
                    if (pstrTableName == _EquSecurityDelta || pstrTableName == _DrvSecurityDelta || pstrTableName == _CDXSecurityDelta)//qbid added
                    {
                        clsLogin.GetSemMasterData();
                        //Version 1.4.0 Start
                        if (refreshSecList != null)
                            refreshSecList();
                        //Version 1.4.0 End
                    }
                    // The reader is closed only on the normal path and in the catch block, so an
                    // exception thrown before the reader is created leaves nothing to close.
                    r.Close();
                    r.Dispose();
                }
                catch (Exception ex)
                {
                    if (r != null)
                    {
                        r.Close();
                        r.Dispose();
                    }

                    // Only the exception is logged. The file name and table are not included.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "UpdateRequest", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
        }

        #region Equ & Drv Security Master

        /// <summary>
        /// Inserts one security row into the map, with the column set chosen by the segment code
        /// that GetSegment returns for the instrument name. "D" uses the derivative layout (tick
        /// size at 20, multiplier at 21). "G" uses the commodity layout (indexes 15 to 17). Every
        /// other code uses the currency layout (multiplier at 20, tick size at 21). An instrument
        /// name missing from GetSegment leaves the query empty.
        /// </summary>
        private void InsertIntoSecurityMasterDrv(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // The lookup key is trimmed here, but the indexer calls below use the untrimmed
                // value, so a padded name passes this check and then fails the lookup.
                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(fields[INSTRUMENT_NAME].Trim()))
                {
                    if (clsBALCommon.gobjclsVariable.GetSegment[fields[INSTRUMENT_NAME]] == "D")
                    {
                        // The fields below are written without quotes, so they are checked as
                        // numbers first. A non-numeric value throws, and the row is logged and
                        // skipped by the caller.
                        EnsureNumeric(fields, STRIKE_PRICE, MKT_LOT, SETTLEMENT_PRICE, SEM_ISSUED_CAPITAL, SEM_MW_TM_DRV_LIMIT);
                        // For example, a 21-field derivative row padded by ReadFTPFile stores
                        // MULTIPLIER_FACTOR '1'. Positions 17 to 21 are all written quoted, so
                        // they are not checked as numbers.
                        lstrQuery = "Insert into SECURITY_EXCH_MAP( " +
                                   "SEM_SMST_SECURITY_ID ,INSTRUMENT_NAME ,SYMBOL ,EXPIRY_DATE ," +
                                   "STRIKE_PRICE ,OPTION_TYPE ,SEM_EXM_EXCH_ID ,SEM_EXCH_SECURITY_ID ,SEM_DEMAT_FLG ," +
                                   "SEM_DERIVATIVE_FLG ,SEM_ASSET_TOKEN ,MKT_LOT ,SETTLEMENT_PRICE ,SERIES ,SEM_PRICE_RANGE ," +
                                   "SEM_ISSUED_CAPITAL ,SEM_MW_TM_DRV_LIMIT ,OPTION_SERIES ," +
                                   "NSE_FREEZE_QUANTITY ,SEM_ILIQUID_STATUS ,SEM_TICK_SIZE, MULTIPLIER_FACTOR ) values( " +
                                       "'" + fields[SEM_SMST_SECURITY_ID] + "' ,'" + fields[INSTRUMENT_NAME] + "' ,'" + fields[SYMBOL] + "' ,'" + fields[EXPIRY_DATE] + "' ," +
                                       "" + fields[STRIKE_PRICE] + " ,'" + fields[OPTION_TYPE] + "' ,'" + fields[SEM_EXM_EXCH_ID] + "' ,'" + fields[SEM_EXCH_SECURITY_ID] + "' ,'" + fields[SEM_DEMAT_FLG] + "' ,'" +
                                       "" + fields[SEM_DERIVATIVE_FLG] + "' ,'" + fields[SEM_ASSET_TOKEN] + "' ," + fields[MKT_LOT] + " ," + fields[SETTLEMENT_PRICE] + " ," +
                                       "  '" + fields[SERIES] + "' ,'" + fields[SEM_PRICE_RANGE] + "' ," + fields[SEM_ISSUED_CAPITAL] + " ," + fields[SEM_MW_TM_DRV_LIMIT] + " ," +
                                       "  '" + fields[OPTION_SERIES_DRV] + "' ,  '" + fields[NSE_FREEZE_QUANTITY_DRV] + "' , '" + fields[SEM_ILIQUID_STATUS_DRV] + "' , '" + fields[SEM_TICK_SIZE_DRV] + "' , '" + fields[MULTIPLIER_FACTOR_DRV] + "')";
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[fields[INSTRUMENT_NAME]] == "G")
                    {
                        // Commodity rows check only strike, lot and settlement price, because the
                        // commodity statement writes no issued capital or limit column.
                        EnsureNumeric(fields, STRIKE_PRICE, MKT_LOT, SETTLEMENT_PRICE);
                        // This statement reads positions 0 to 17, so a commodity row needs at
                        // least 18 fields.
                        lstrQuery = "Insert into SECURITY_EXCH_MAP( " +
                                   "SEM_SMST_SECURITY_ID ,INSTRUMENT_NAME ,SYMBOL ,EXPIRY_DATE ," +
                                   "STRIKE_PRICE ,OPTION_TYPE ,SEM_EXM_EXCH_ID ,SEM_EXCH_SECURITY_ID ,SEM_DEMAT_FLG ," +
                                   "SEM_DERIVATIVE_FLG ,SEM_ASSET_TOKEN ,MKT_LOT ,SETTLEMENT_PRICE ,SERIES ,SEM_PRICE_RANGE ," +
                                    "OPTION_SERIES ,SEM_ILIQUID_STATUS ,SEM_TICK_SIZE ) values( " +
                                       "'" + fields[SEM_SMST_SECURITY_ID] + "' ,'" + fields[INSTRUMENT_NAME] + "' ,'" + fields[SYMBOL] + "' ,'" + fields[EXPIRY_DATE] + "' ," +
                                       "" + fields[STRIKE_PRICE] + " ,'" + fields[OPTION_TYPE] + "' ,'" + fields[SEM_EXM_EXCH_ID] + "' ,'" + fields[SEM_EXCH_SECURITY_ID] + "' ,'" + fields[SEM_DEMAT_FLG] + "' ,'" +
                                       "" + fields[SEM_DERIVATIVE_FLG] + "' ,'" + fields[SEM_ASSET_TOKEN] + "' ," + fields[MKT_LOT] + " ," + fields[SETTLEMENT_PRICE] + " ," +
                                       "  '" + fields[SERIES] + "' ,'" + fields[SEM_PRICE_RANGE] + "' ," +                                        
                                       "  '" + fields[OPTION_SERIES_CMD] + "' , '" + fields[SEM_ILIQUID_STATUS_CMD] + "' , '" + fields[SEM_TICK_SIZE_CMD] + "')";
                    }
                    else
                    {
                        EnsureNumeric(fields, STRIKE_PRICE, MKT_LOT, SETTLEMENT_PRICE, SEM_ISSUED_CAPITAL, SEM_MW_TM_DRV_LIMIT);
                        // Only the last two columns are swapped compared with the derivative
                        // insert, so the currency file's positions 20 and 21 land in
                        // MULTIPLIER_FACTOR and SEM_TICK_SIZE.
                        lstrQuery = "Insert into SECURITY_EXCH_MAP( " +
                                   "SEM_SMST_SECURITY_ID ,INSTRUMENT_NAME ,SYMBOL ,EXPIRY_DATE ," +
                                   "STRIKE_PRICE ,OPTION_TYPE ,SEM_EXM_EXCH_ID ,SEM_EXCH_SECURITY_ID ,SEM_DEMAT_FLG ," +
                                   "SEM_DERIVATIVE_FLG ,SEM_ASSET_TOKEN ,MKT_LOT ,SETTLEMENT_PRICE ,SERIES ,SEM_PRICE_RANGE ," +
                                   "SEM_ISSUED_CAPITAL ,SEM_MW_TM_DRV_LIMIT ,OPTION_SERIES ," +
                                   "NSE_FREEZE_QUANTITY ,SEM_ILIQUID_STATUS ,MULTIPLIER_FACTOR,SEM_TICK_SIZE ) values( " +
                                       "'" + fields[SEM_SMST_SECURITY_ID] + "' ,'" + fields[INSTRUMENT_NAME] + "' ,'" + fields[SYMBOL] + "' ,'" + fields[EXPIRY_DATE] + "' ," +
                                       "" + fields[STRIKE_PRICE] + " ,'" + fields[OPTION_TYPE] + "' ,'" + fields[SEM_EXM_EXCH_ID] + "' ,'" + fields[SEM_EXCH_SECURITY_ID] + "' ,'" + fields[SEM_DEMAT_FLG] + "' ,'" +
                                       "" + fields[SEM_DERIVATIVE_FLG] + "' ,'" + fields[SEM_ASSET_TOKEN] + "' ," + fields[MKT_LOT] + " ," + fields[SETTLEMENT_PRICE] + " ," +
                                       "  '" + fields[SERIES] + "' ,'" + fields[SEM_PRICE_RANGE] + "' ," + fields[SEM_ISSUED_CAPITAL] + " ," + fields[SEM_MW_TM_DRV_LIMIT] + " ," +
                                       "  '" + fields[OPTION_SERIES_DRV] + "' ,  '" + fields[NSE_FREEZE_QUANTITY_DRV] + "' , '" + fields[SEM_ILIQUID_STATUS_DRV] + "' , '" + fields[MULTIPLIER_FACTOR_CDX] + "' , '" + fields[SEM_TICK_SIZE_CDX] + "')";
                    }
                }

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                // throw; rethrows with the original stack. ReadFTPFile's per-row catch receives
                // it, and the same holds for the other insert routines.
                throw;
            }
        }

        /// <summary>
        /// Inserts one portfolio row; only PM_ISSUE_SIZE is written unquoted and checked as
        /// numeric.
        /// </summary>
        private void InsertIntoPortfolioMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                EnsureNumeric(fields, PM_ISSUE_SIZE);
                // PM_ISSUE_SIZE is the only unquoted value. A value that passes the check, such as
                // 1e6, is written into the statement as it is.
                lstrQuery = "Insert into PORTFOLIO_MASTER( " +
                            "PM_PORTFOLIO_NAME ,PM_EXCHANGE_ID ,PM_SEM_SMST_SECURITY_ID ,PM_DERIVATIVE_FLAG ," +
                            "PM_ISSUE_SIZE ,PM_PORTFOLIO_TYPE ) values( " +
                                "'" + fields[PM_PORTFOLIO_NAME] + "' ,'" + fields[PM_EXCHANGE_ID] + "' ,'" + fields[PM_SEM_SMST_SECURITY_ID] + "' ,'" + fields[PM_DERIVATIVE_FLAG] + "' ," +
                                "" + fields[PM_ISSUE_SIZE] + " , '" + fields[PM_PORTFOLIO_TYPE] + "' )";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Position Masters

        /// <summary>
        /// The MLB layout stores field 1 as the security id, while the other position tables store
        /// it as the contract id. Both constants are 1.
        /// </summary>
        private void InsertIntoMLBPositions(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // The quantity, value and account type fields are written unquoted, so they must
                // parse as numbers.
                EnsureNumeric(fields, POS_CUM_BUY_QTY, POS_CUM_SELL_QTY, POS_CUM_BUY_VALUE, POS_CUM_SELL_VALUE, POS_ACC_TYPE);
                lstrQuery = "Insert into MLB_POSITIONS( " +
                            "POS_ENTITY_ID ,POS_SEM_SMT_SECURITY_ID ,POS_EXCH_ID ,POS_CUM_BUY_QTY ," +
                            "POS_CUM_SELL_QTY ,POS_CUM_BUY_VALUE ,POS_CUM_SELL_VALUE ,POS_ACC_TYPE ) values( " +
                                "'" + fields[POS_ENTITY_ID] + "' ,'" + fields[POS_SEM_SMT_SECURITY_ID] + "' ,'" + fields[POS_EXCH_ID] + "' ," + fields[POS_CUM_BUY_QTY] + " ," +
                                "" + fields[POS_CUM_SELL_QTY] + " ," + fields[POS_CUM_BUY_VALUE] + " ," + fields[POS_CUM_SELL_VALUE] + " ," + fields[POS_ACC_TYPE] + ")";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        private void InsertIntoDrvPositions(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                EnsureNumeric(fields, POS_CUM_BUY_QTY, POS_CUM_SELL_QTY, POS_CUM_BUY_VALUE, POS_CUM_SELL_VALUE, POS_ACC_TYPE);
                // Positions 0 to 2 are quoted text and 3 to 7 are numbers, so a row needs eight
                // fields.
                lstrQuery = "Insert into DRV_POSITIONS( " +
                            "POS_ENTITY_ID ,POS_CONTRACT_ID ,POS_EXCH_ID ,POS_CUM_BUY_QTY ," +
                            "POS_CUM_SELL_QTY ,POS_CUM_BUY_VALUE ,POS_CUM_SELL_VALUE ,POS_ACC_TYPE ) values( " +
                                "'" + fields[POS_ENTITY_ID] + "' ,'" + fields[POS_CONTRACT_ID] + "' ,'" + fields[POS_EXCH_ID] + "' ," + fields[POS_CUM_BUY_QTY] + " ," +
                                "" + fields[POS_CUM_SELL_QTY] + " ," + fields[POS_CUM_BUY_VALUE] + " ," + fields[POS_CUM_SELL_VALUE] + " ," + fields[POS_ACC_TYPE] + " )";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        private void InsertIntoCdxPositions(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                EnsureNumeric(fields, POS_CUM_BUY_QTY, POS_CUM_SELL_QTY, POS_CUM_BUY_VALUE, POS_CUM_SELL_VALUE, POS_ACC_TYPE);
                lstrQuery = "Insert into CDX_POSITIONS( " +
                            "POS_ENTITY_ID ,POS_CONTRACT_ID ,POS_EXCH_ID ,POS_CUM_BUY_QTY ," +
                            "POS_CUM_SELL_QTY ,POS_CUM_BUY_VALUE ,POS_CUM_SELL_VALUE ,POS_ACC_TYPE ) values( " +
                                "'" + fields[POS_ENTITY_ID] + "' ,'" + fields[POS_CONTRACT_ID] + "' ,'" + fields[POS_EXCH_ID] + "' ," + fields[POS_CUM_BUY_QTY] + " ," +
                                "" + fields[POS_CUM_SELL_QTY] + " ," + fields[POS_CUM_BUY_VALUE] + " ," + fields[POS_CUM_SELL_VALUE] + " ," + fields[POS_ACC_TYPE] + " )";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        private void InsertIntoCmdPositions(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                EnsureNumeric(fields, POS_CUM_BUY_QTY, POS_CUM_SELL_QTY, POS_CUM_BUY_VALUE, POS_CUM_SELL_VALUE, POS_ACC_TYPE);
                lstrQuery = "Insert into CMD_POSITIONS( " +
                            "POS_ENTITY_ID ,POS_CONTRACT_ID ,POS_EXCH_ID ,POS_CUM_BUY_QTY ," +
                            "POS_CUM_SELL_QTY ,POS_CUM_BUY_VALUE ,POS_CUM_SELL_VALUE ,POS_ACC_TYPE ) values( " +
                                "'" + fields[POS_ENTITY_ID] + "' ,'" + fields[POS_CONTRACT_ID] + "' ,'" + fields[POS_EXCH_ID] + "' ," + fields[POS_CUM_BUY_QTY] + " ," +
                                "" + fields[POS_CUM_SELL_QTY] + " ," + fields[POS_CUM_BUY_VALUE] + " ," + fields[POS_CUM_SELL_VALUE] + " ," + fields[POS_ACC_TYPE] + " )";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        private void InsertIntoTradeAllocs(string[] fields)
        {

        }

        private void InsertIntoClientOrderBook(string[] fields)
        {

        }
        
        #region Spread master

        /// <summary>
        /// Inserts one spread combination row. The security ids are at 0 and 1. Leg 1 fields are at
        /// 2 to 8 and 21 to 23, leg 2 fields at 9 to 15 and 24 to 26. Price ranges are at 16 to 20,
        /// and the expiry, exchange and segment at 27 to 29. So a row needs at least 30 fields.
        /// </summary>
        private void InsertIntoSpreadMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // The checked positions are exactly the unquoted values in the statement: strikes,
                // CA levels, reference price, ranges, lots and tick sizes.
                EnsureNumeric(fields, SCM_STRIKE_PRICE1, SCM_CA_LEVEL1, SCM_STRIKE_PRICE2, SCM_CA_LEVEL2, REFERNCE_PRICE,
                              DAYLOW_PRICEDIFF_RANGE, DAYHIGH_PRICEDIFF_RANGE, OPLOW_PRICEDIFF_RANGE, OPHIGH_PRICEDIFF_RANGE,
                              SCM_BOARD_LOTQTY1, SCM_MINIMUM_LOTQTY1, SCM_TICKSIZE1, SCM_BOARD_LOTQTY2, SCM_MINIMUM_LOTQTY2, SCM_TICKSIZE2);
                // Positions 2 to 8 fill the _1 columns and 9 to 15 the _2 columns. The lots and
                // tick sizes follow the price ranges in the same order as the constants.
                lstrQuery = "Insert into SPREAD_CMB_MASTER( " +
                                "SCM_SECURITY_ID1 ,SCM_SECURITY_ID2 ,SCM_INSTRUMENT_NAME1 ,SCM_SYMBOL1 ,SCM_SERIES1 ," +
                                "SCM_EXPIRY_DATE1 ,SCM_STRIKE_PRICE1 ,SCM_OPTION_TYPE1 ,SCM_CA_LEVEL1 ,SCM_INSTRUMENT_NAME2 ," +
                                "SCM_SYMBOL2 ,SCM_SERIES2 ,SCM_EXPIRY_DATE2 ,SCM_STRIKE_PRICE2 ,SCM_OPTION_TYPE2 ,SCM_CA_LEVEL2 ," +
                                "REFERNCE_PRICE ,DAYLOW_PRICEDIFF_RANGE ,DAYHIGH_PRICEDIFF_RANGE ,OPLOW_PRICEDIFF_RANGE ,OPHIGH_PRICEDIFF_RANGE ," +
                                "SCM_BOARD_LOTQTY1 ,SCM_MINIMUM_LOTQTY1 ,SCM_TICKSIZE1 ,SCM_BOARD_LOTQTY2 ,SCM_MINIMUM_LOTQTY2 ,SCM_TICKSIZE2 ,SCM_COMB_EXP ,SCM_EXCHANGE_ID ,SCM_SEGMENT) values( " +
                                    "'" + fields[SCM_SECURITY_ID1] + "' ,'" + fields[SCM_SECURITY_ID2] + "' ,'" + fields[SCM_INSTRUMENT_NAME1] + "' ,'" + fields[SCM_SYMBOL1] + "' ,'" + fields[SCM_SERIES1] + "' ,'" + fields[SCM_EXPIRY_DATE1] + "' ," +
                                    "" + fields[SCM_STRIKE_PRICE1] + " ,'" + fields[SCM_OPTION_TYPE1] + "' ," + fields[SCM_CA_LEVEL1] + " ,'" + fields[SCM_INSTRUMENT_NAME2] + "' ,'" + fields[SCM_SYMBOL2] + "' ,'" + fields[SCM_SERIES2] + "' ,'" + fields[SCM_EXPIRY_DATE2] + "'" +
                                    " , " + fields[SCM_STRIKE_PRICE2] + " ,'" + fields[SCM_OPTION_TYPE2] + "' ," + fields[SCM_CA_LEVEL2] + " ," + fields[REFERNCE_PRICE] + "" +
                                    " ," + fields[DAYLOW_PRICEDIFF_RANGE] + " ," + fields[DAYHIGH_PRICEDIFF_RANGE] + " ," + fields[OPLOW_PRICEDIFF_RANGE] + " ," + fields[OPHIGH_PRICEDIFF_RANGE] + " ," + fields[SCM_BOARD_LOTQTY1] + "" +
                                    " ," + fields[SCM_MINIMUM_LOTQTY1] + " ," + fields[SCM_TICKSIZE1] + " ," + fields[SCM_BOARD_LOTQTY2] + " ," + fields[SCM_MINIMUM_LOTQTY2] + " ," + fields[SCM_TICKSIZE2] + " ,'" + fields[SCM_COMB_EXP] + "' ,'" + fields[SCM_EXCHANGE_ID] + "' ,'" + fields[SCM_SEGMENT] + "' )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Insert into Sec Master Equity

        /// <summary>
        /// Writes the legacy equity column set, ending with the name and illiquid status from
        /// positions 27 and 28, so a row needs 29 fields. None of the SIP, ETF, tick size, T2 or
        /// MTF columns is written.
        /// </summary>
        private void InsertIntoSecurityMasterEqu(string[] fields)//Equity File not in AT
        {
            string lstrQuery = string.Empty;

            try
            {
                // Eight positions are checked, three more than the derivative insert: haircut,
                // volatility and dividend, which are also written unquoted.
                EnsureNumeric(fields, STRIKE_PRICE, MKT_LOT, SETTLEMENT_PRICE, SEM_ISSUED_CAPITAL, SEM_MW_TM_DRV_LIMIT, HAIRCUT, SEM_VOLATILITY, DIVIDEND);
                lstrQuery = "Insert into SECURITY_EXCH_MAP( " +
                            "SEM_SMST_SECURITY_ID ,INSTRUMENT_NAME ,SYMBOL ,EXPIRY_DATE ," +
                            "STRIKE_PRICE ,OPTION_TYPE ,SEM_EXM_EXCH_ID ,SEM_EXCH_SECURITY_ID ,SEM_DEMAT_FLG ," +
                            "SEM_DERIVATIVE_FLG ,SEM_ASSET_TOKEN ,MKT_LOT ,SETTLEMENT_PRICE ,SERIES ,SEM_PRICE_RANGE ," +
                            "SEM_ISSUED_CAPITAL ,SEM_MW_TM_DRV_LIMIT ,ISIN ,COLLATERAL_FLAG ,HAIRCUT ,SEM_EXCH_IDENT ," +
                            "SEM_VOLATILITY ,DIVIDEND ,SEM_REUTERS_CODE ,SEM_BLOOMBERG_CODE ,SEM_DIV_RECORD_DATE ," +
                            "SEM_DIV_EX_DATE ,SMST_SECURITY_NAME ,SEM_ILIQUID_STATUS ) values( " +
                                "'" + fields[SEM_SMST_SECURITY_ID] + "' ,'" + fields[INSTRUMENT_NAME] + "' ,'" + fields[SYMBOL] + "' ,'" + fields[EXPIRY_DATE] + "' ," +
                                "" + fields[STRIKE_PRICE] + " ,'" + fields[OPTION_TYPE] + "' ,'" + fields[SEM_EXM_EXCH_ID] + "' ,'" + fields[SEM_EXCH_SECURITY_ID] + "' ,'" + fields[SEM_DEMAT_FLG] + "' ,'" +
                                "" + fields[SEM_DERIVATIVE_FLG] + "' ,'" + fields[SEM_ASSET_TOKEN] + "' ," + fields[MKT_LOT] + " ," + fields[SETTLEMENT_PRICE] + " ," +
                                "  '" + fields[SERIES] + "' ,'" + fields[SEM_PRICE_RANGE] + "' ," + fields[SEM_ISSUED_CAPITAL] + " ," + fields[SEM_MW_TM_DRV_LIMIT] + " ," +
                                "  '" + fields[ISIN] + "' ,  '" + fields[COLLATERAL_FLAG] + "' ," + fields[HAIRCUT] + ",  '" + fields[SEM_EXCH_IDENT] + "' ," + fields[SEM_VOLATILITY] + "," + fields[DIVIDEND] + " ," +
                                "  '" + fields[SEM_REUTERS_CODE] + "' ,  '" + fields[SEM_BLOOMBERG_CODE] + "' ,  '" + fields[SEM_DIV_RECORD_DATE] + "' ,  '" + fields[SEM_DIV_EX_DATE] + "' ," +
                                "  '" + fields[SMST_SECURITY_NAME_EQU] + "' ,  '" + fields[SEM_ILIQUID_STATUS_EQU] + "' )";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Retail equity insert: the legacy equity columns plus SIP, ETF, tick size, T2 and MTF
        /// flags from indexes 29 to 37. The caller sends it only rows of exactly 38 fields. The
        /// name and illiquid status come from 27 and 28, not from OPTION_SERIES and
        /// SMST_SECURITY_NAME, which share those positions.
        /// </summary>
        private void InsertIntoSecurityMasterEquRetail(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // SEM_ISSUED_CAPITAL is checked because it is written unquoted. The nine retail
                // values at the end are quoted and are not checked.
                EnsureNumeric(fields, STRIKE_PRICE, MKT_LOT, SETTLEMENT_PRICE, SEM_ISSUED_CAPITAL, SEM_MW_TM_DRV_LIMIT, HAIRCUT, SEM_VOLATILITY, DIVIDEND);
                // Columns and values run in file order, one for each position from 0 to 37.
                lstrQuery = "Insert into SECURITY_EXCH_MAP( " +
                            "SEM_SMST_SECURITY_ID ,INSTRUMENT_NAME ,SYMBOL ,EXPIRY_DATE ," +
                            "STRIKE_PRICE ,OPTION_TYPE ,SEM_EXM_EXCH_ID ,SEM_EXCH_SECURITY_ID ,SEM_DEMAT_FLG ," +
                            "SEM_DERIVATIVE_FLG ,SEM_ASSET_TOKEN ,MKT_LOT ,SETTLEMENT_PRICE ,SERIES ,SEM_PRICE_RANGE ," +
                            "SEM_ISSUED_CAPITAL ,SEM_MW_TM_DRV_LIMIT ,ISIN ,COLLATERAL_FLAG ,HAIRCUT ,SEM_EXCH_IDENT ," +
                            "SEM_VOLATILITY ,DIVIDEND ,SEM_REUTERS_CODE ,SEM_BLOOMBERG_CODE ,SEM_DIV_RECORD_DATE ," +
                            "SEM_DIV_EX_DATE ,SMST_SECURITY_NAME ,SEM_ILIQUID_STATUS ," +
                            "SEM_SIP_FLAG ,SEM_MAX_SIP_QTY_LMT ,SEM_MAX_SIP_VALUE_LMT ,SEM_MIN_SIP_QTY_LMT ,SEM_MIN_SIP_VALUE_LMT ,SEM_ETF_FLAG ,SEM_TICK_SIZE, SEM_T2ALLOWED_FLAG ,SEM_MTF_FLAG) values( " +
                                "'" + fields[SEM_SMST_SECURITY_ID] + "' ,'" + fields[INSTRUMENT_NAME] + "' ,'" + fields[SYMBOL] + "' ,'" + fields[EXPIRY_DATE] + "' ," +
                                "" + fields[STRIKE_PRICE] + " ,'" + fields[OPTION_TYPE] + "' ,'" + fields[SEM_EXM_EXCH_ID] + "' ,'" + fields[SEM_EXCH_SECURITY_ID] + "' ,'" + fields[SEM_DEMAT_FLG] + "' ,'" +
                                "" + fields[SEM_DERIVATIVE_FLG] + "' ,'" + fields[SEM_ASSET_TOKEN] + "' ," + fields[MKT_LOT] + " ," + fields[SETTLEMENT_PRICE] + " ," +
                                "  '" + fields[SERIES] + "' ,'" + fields[SEM_PRICE_RANGE] + "' ," + fields[SEM_ISSUED_CAPITAL] + " ," + fields[SEM_MW_TM_DRV_LIMIT] + " ," +
                                "  '" + fields[ISIN] + "' ,  '" + fields[COLLATERAL_FLAG] + "' ," + fields[HAIRCUT] + ",  '" + fields[SEM_EXCH_IDENT] + "' ," + fields[SEM_VOLATILITY] + "," + fields[DIVIDEND] + " ," +
                                "  '" + fields[SEM_REUTERS_CODE] + "' ,  '" + fields[SEM_BLOOMBERG_CODE] + "' ,  '" + fields[SEM_DIV_RECORD_DATE] + "' ,  '" + fields[SEM_DIV_EX_DATE] + "' ," +
                                "  '" + fields[SMST_SECURITY_NAME_EQU] + "' ,  '" + fields[SEM_ILIQUID_STATUS_EQU] + "'," +
                                "  '" + fields[SEM_SIP_FLAG] + "' ,  '" + fields[SEM_MAX_SIP_QTY_LMT] + "' ,  '" + fields[SEM_MAX_SIP_VALUE_LMT] + "' ,  '" + fields[SEM_MIN_SIP_QTY_LMT] + "' ,  '" + fields[SEM_MIN_SIP_VALUE_LMT] + "' ,  '" + fields[SEM_ETF_FLAG] + "' ,  '" + fields[SEM_TICK_SIZE] + "' ,  '" + fields[SEM_T2ALLOWED_FLAG] + "' ,  '" + fields[SEM_MTF_FLAG] + "')";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Updates an existing non-derivative row, matched by security id and exchange with
        /// SEM_DERIVATIVE_FLG = 'N'. If no row matches, nothing is inserted. SEM_ISSUED_CAPITAL, T2
        /// and MTF are not updated.
        /// </summary>
        private void UpdateSecurityDeltaEquRetail(string[] fields)
        {
            string lstrQuery = string.Empty;
            string lstrWhere = string.Empty;

            try
            {
                // SEM_ISSUED_CAPITAL is not checked because this update does not write it. Every
                // other unquoted value is checked.
                EnsureNumeric(fields, STRIKE_PRICE, MKT_LOT, SETTLEMENT_PRICE, SEM_MW_TM_DRV_LIMIT, HAIRCUT, SEM_VOLATILITY, DIVIDEND);

                // The WHERE uses the row's own id and exchange. The SET of SEM_SMST_SECURITY_ID
                // and SEM_EXM_EXCH_ID therefore leaves those columns as they were.
                lstrWhere = " WHERE SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID]
                                     + "'AND SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID]
                                     + "' AND SEM_DERIVATIVE_FLG = 'N'";

                // Every matching non-derivative row is updated, so if the id and exchange match
                // several rows, all of them change.
                lstrQuery = "UPDATE SECURITY_EXCH_MAP " +
                            "SET SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID] +
                            "' ,INSTRUMENT_NAME = '" + fields[INSTRUMENT_NAME] +
                            "' ,SYMBOL = '" + fields[SYMBOL] +
                            "' ,EXPIRY_DATE = '" + fields[EXPIRY_DATE] +
                            "' ,STRIKE_PRICE = " + fields[STRIKE_PRICE] +
                            " ,OPTION_TYPE = '" + fields[OPTION_TYPE] +
                            "' ,SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID] +
                            "' ,SEM_EXCH_SECURITY_ID = '" + fields[SEM_EXCH_SECURITY_ID] +
                            "' ,SEM_DEMAT_FLG = '" + fields[SEM_DEMAT_FLG] +
                            "' ,SEM_DERIVATIVE_FLG = '" + fields[SEM_DERIVATIVE_FLG] +
                            "' ,SEM_ASSET_TOKEN = '" + fields[SEM_ASSET_TOKEN] +
                            "' ,MKT_LOT = " + fields[MKT_LOT] +
                            " ,SETTLEMENT_PRICE = " + fields[SETTLEMENT_PRICE] + " , " +
                            "SERIES =  '" + fields[SERIES] +
                            "' ,SEM_PRICE_RANGE = '" + fields[SEM_PRICE_RANGE] +
                            "' ,SEM_MW_TM_DRV_LIMIT = " + fields[SEM_MW_TM_DRV_LIMIT] +
                            " ,ISIN =   '" + fields[ISIN] +
                            "' ,COLLATERAL_FLAG =   '" + fields[COLLATERAL_FLAG] +
                            "' ,HAIRCUT = " + fields[HAIRCUT] +
                            " ,SEM_EXCH_IDENT =   '" + fields[SEM_EXCH_IDENT] +
                            "' ,SEM_VOLATILITY = " + fields[SEM_VOLATILITY] +
                            " ,DIVIDEND = " + fields[DIVIDEND] +
                            " ,SEM_REUTERS_CODE =   '" + fields[SEM_REUTERS_CODE] +
                            "' ,SEM_BLOOMBERG_CODE =   '" + fields[SEM_BLOOMBERG_CODE] +
                            "' ,SEM_DIV_RECORD_DATE =   '" + fields[SEM_DIV_RECORD_DATE] +
                            "' ,SEM_DIV_EX_DATE =   '" + fields[SEM_DIV_EX_DATE] +
                            "' ,SMST_SECURITY_NAME =   '" + fields[SMST_SECURITY_NAME_EQU] +
                            "' ,SEM_ILIQUID_STATUS =   '" + fields[SEM_ILIQUID_STATUS_EQU] +
                            "' ,SEM_SIP_FLAG =   '" + fields[SEM_SIP_FLAG] +
                            "' ,SEM_MAX_SIP_QTY_LMT =   '" + fields[SEM_MAX_SIP_QTY_LMT] +
                            "' ,SEM_MAX_SIP_VALUE_LMT =   '" + fields[SEM_MAX_SIP_VALUE_LMT] +
                            "' ,SEM_MIN_SIP_QTY_LMT =   '" + fields[SEM_MIN_SIP_QTY_LMT] +
                            "' ,SEM_MIN_SIP_VALUE_LMT =   '" + fields[SEM_MIN_SIP_VALUE_LMT] +
                            "' ,SEM_ETF_FLAG =   '" + fields[SEM_ETF_FLAG] +
                            "' ,SEM_TICK_SIZE = '" + fields[SEM_TICK_SIZE] +
                             "'" + lstrWhere;



                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region Update Security Master(common for Drv and Cdx)

        /// <summary>
        /// Updates an existing row from a derivative, currency or commodity delta, matched by
        /// security id, exchange and the derivative flag for its segment: "D" and "G" match 'Y',
        /// "F" matches 'F', "C" matches 'C'. An unknown segment or instrument name leaves the query
        /// empty. A row with no match is not inserted.
        /// </summary>
        private void UpdateSecurityDeltaDrvRetail(string[] fields)
        {
            string lstrQuery = string.Empty;
            string lstrWhere = string.Empty;

            try
            {
                // Rows with a name that GetSegment does not know skip the numeric check entirely.
                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(fields[INSTRUMENT_NAME].Trim()))
                {
                    EnsureNumeric(fields, STRIKE_PRICE, MKT_LOT, SETTLEMENT_PRICE, SEM_ISSUED_CAPITAL, SEM_MW_TM_DRV_LIMIT);

                    // "D" and "G" write tick size from index 20 and no multiplier; "F" and "C"
                    // write the multiplier from 20 and tick size from 21.
                    if (clsBALCommon.gobjclsVariable.GetSegment[fields[INSTRUMENT_NAME]] == "D")
                    {
                        // Matching on the stored derivative flag keeps a derivative delta from
                        // changing an equity row with the same id and exchange.
                        lstrWhere = " WHERE SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID]
                                + "'AND SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID]
                                + "' AND SEM_DERIVATIVE_FLG = 'Y'";

                        // No segment branch updates SEM_ASSET_TOKEN, unlike the equity delta, so
                        // the asset token keeps the value from the last full load.
                        lstrQuery = "UPDATE SECURITY_EXCH_MAP SET SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID] +
                                    "' ,INSTRUMENT_NAME = '" + fields[INSTRUMENT_NAME] +
                                    "' ,SYMBOL = '" + fields[SYMBOL] +
                                    "' ,EXPIRY_DATE = '" + fields[EXPIRY_DATE] +
                                    "' ,STRIKE_PRICE = " + fields[STRIKE_PRICE] +
                                    " ,OPTION_TYPE = '" + fields[OPTION_TYPE] +
                                     "' ,SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID] +
                                     "' ,SEM_EXCH_SECURITY_ID = '" + fields[SEM_EXCH_SECURITY_ID] +
                                     "' ,SEM_DEMAT_FLG = '" + fields[SEM_DEMAT_FLG] +
                                     "' ,SEM_DERIVATIVE_FLG = '" + fields[SEM_DERIVATIVE_FLG] +
                                     "' ,MKT_LOT = " + fields[MKT_LOT] +
                                     " ,SETTLEMENT_PRICE = " + fields[SETTLEMENT_PRICE] + " , " +
                                     "SERIES =  '" + fields[SERIES] +
                                     "' ,SEM_PRICE_RANGE = '" + fields[SEM_PRICE_RANGE] +
                                     "' ,SEM_ISSUED_CAPITAL = " + fields[SEM_ISSUED_CAPITAL] + //Drv changed for spanflag
                                     " ,SEM_MW_TM_DRV_LIMIT = " + fields[SEM_MW_TM_DRV_LIMIT] +
                                     " ,OPTION_SERIES = '" + fields[OPTION_SERIES_DRV] +
                                     "' ,NSE_FREEZE_QUANTITY = '" + fields[NSE_FREEZE_QUANTITY_DRV] +
                                     "' ,SEM_ILIQUID_STATUS =  '" + fields[SEM_ILIQUID_STATUS_DRV] +
                                     "' ,SEM_TICK_SIZE = '" + fields[SEM_TICK_SIZE_DRV] +
                                     "'" + lstrWhere;

                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[fields[INSTRUMENT_NAME]] == "F")
                    {
                        // F and C rows use the same columns and differ only in the stored flag
                        // they match.
                        lstrWhere = " WHERE SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID]
                                               + "'AND SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID]
                                               + "' AND SEM_DERIVATIVE_FLG = 'F'";

                        lstrQuery = "UPDATE SECURITY_EXCH_MAP SET SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID] +
                                    "' ,INSTRUMENT_NAME = '" + fields[INSTRUMENT_NAME] +
                                    "' ,SYMBOL = '" + fields[SYMBOL] +
                                    "' ,EXPIRY_DATE = '" + fields[EXPIRY_DATE] +
                                    "' ,STRIKE_PRICE = " + fields[STRIKE_PRICE] +
                                    " ,OPTION_TYPE = '" + fields[OPTION_TYPE] +
                                     "' ,SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID] +
                                     "' ,SEM_EXCH_SECURITY_ID = '" + fields[SEM_EXCH_SECURITY_ID] +
                                     "' ,SEM_DEMAT_FLG = '" + fields[SEM_DEMAT_FLG] +
                                     "' ,SEM_DERIVATIVE_FLG = '" + fields[SEM_DERIVATIVE_FLG] +
                                     "' ,MKT_LOT = " + fields[MKT_LOT] +
                                     " ,SETTLEMENT_PRICE = " + fields[SETTLEMENT_PRICE] + " , " +
                                     "SERIES =  '" + fields[SERIES] +
                                     "' ,SEM_PRICE_RANGE = '" + fields[SEM_PRICE_RANGE] +
                                     "' ,SEM_ISSUED_CAPITAL = " + fields[SEM_ISSUED_CAPITAL] + //Drv changed for spanflag
                                     " ,SEM_MW_TM_DRV_LIMIT = " + fields[SEM_MW_TM_DRV_LIMIT] +
                                     " ,OPTION_SERIES = '" + fields[OPTION_SERIES_DRV] +
                                     "' ,NSE_FREEZE_QUANTITY = '" + fields[NSE_FREEZE_QUANTITY_DRV] +
                                     "' ,SEM_ILIQUID_STATUS =  '" + fields[SEM_ILIQUID_STATUS_DRV] +
                                     "' ,MULTIPLIER_FACTOR =  '" + fields[MULTIPLIER_FACTOR_CDX] +
                                     "' ,SEM_TICK_SIZE = '" + fields[SEM_TICK_SIZE_CDX] +
                                     "'" + lstrWhere;

                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[fields[INSTRUMENT_NAME]] == "G")
                    {
                        lstrWhere = " WHERE SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID]
                                + "'AND SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID]
                                + "' AND SEM_DERIVATIVE_FLG = 'Y'";

                        lstrQuery = "UPDATE SECURITY_EXCH_MAP SET SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID] +
                                    "' ,INSTRUMENT_NAME = '" + fields[INSTRUMENT_NAME] +
                                    "' ,SYMBOL = '" + fields[SYMBOL] +
                                    "' ,EXPIRY_DATE = '" + fields[EXPIRY_DATE] +
                                    "' ,STRIKE_PRICE = " + fields[STRIKE_PRICE] +
                                    " ,OPTION_TYPE = '" + fields[OPTION_TYPE] +
                                     "' ,SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID] +
                                     "' ,SEM_EXCH_SECURITY_ID = '" + fields[SEM_EXCH_SECURITY_ID] +
                                     "' ,SEM_DEMAT_FLG = '" + fields[SEM_DEMAT_FLG] +
                                     "' ,SEM_DERIVATIVE_FLG = '" + fields[SEM_DERIVATIVE_FLG] +
                                     "' ,MKT_LOT = " + fields[MKT_LOT] +
                                     " ,SETTLEMENT_PRICE = " + fields[SETTLEMENT_PRICE] + " , " +
                                     "SERIES =  '" + fields[SERIES] +
                                     "' ,SEM_PRICE_RANGE = '" + fields[SEM_PRICE_RANGE] +
                                     "' ,SEM_ISSUED_CAPITAL = " + fields[SEM_ISSUED_CAPITAL] + //Drv changed for spanflag
                                     " ,SEM_MW_TM_DRV_LIMIT = " + fields[SEM_MW_TM_DRV_LIMIT] +
                                     " ,OPTION_SERIES = '" + fields[OPTION_SERIES_DRV] +
                                     "' ,NSE_FREEZE_QUANTITY = '" + fields[NSE_FREEZE_QUANTITY_DRV] +
                                     "' ,SEM_ILIQUID_STATUS =  '" + fields[SEM_ILIQUID_STATUS_DRV] +
                                     "' ,SEM_TICK_SIZE = '" + fields[SEM_TICK_SIZE_DRV] +
                                     "'" + lstrWhere;

                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[fields[INSTRUMENT_NAME]] == "C")
                    {
                        lstrWhere = " WHERE SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID]
                                + "' AND SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID]
                                + "' AND SEM_DERIVATIVE_FLG = 'C'";

                        lstrQuery = "UPDATE SECURITY_EXCH_MAP SET SEM_SMST_SECURITY_ID = '" + fields[SEM_SMST_SECURITY_ID] +
                                    "' ,INSTRUMENT_NAME = '" + fields[INSTRUMENT_NAME] +
                                    "' ,SYMBOL = '" + fields[SYMBOL] +
                                    "' ,EXPIRY_DATE = '" + fields[EXPIRY_DATE] +
                                    "' ,STRIKE_PRICE = " + fields[STRIKE_PRICE] +
                                    " ,OPTION_TYPE = '" + fields[OPTION_TYPE] +
                                     "' ,SEM_EXM_EXCH_ID = '" + fields[SEM_EXM_EXCH_ID] +
                                     "' ,SEM_EXCH_SECURITY_ID = '" + fields[SEM_EXCH_SECURITY_ID] +
                                     "' ,SEM_DEMAT_FLG = '" + fields[SEM_DEMAT_FLG] +
                                     "' ,SEM_DERIVATIVE_FLG = '" + fields[SEM_DERIVATIVE_FLG] +
                                     "' ,MKT_LOT = " + fields[MKT_LOT] +
                                     " ,SETTLEMENT_PRICE = " + fields[SETTLEMENT_PRICE] + " , " +
                                     "SERIES =  '" + fields[SERIES] +
                                     "' ,SEM_PRICE_RANGE = '" + fields[SEM_PRICE_RANGE] +
                                     "' ,SEM_ISSUED_CAPITAL = " + fields[SEM_ISSUED_CAPITAL] + //Drv changed for spanflag
                                     " ,SEM_MW_TM_DRV_LIMIT = " + fields[SEM_MW_TM_DRV_LIMIT] +
                                     " ,OPTION_SERIES = '" + fields[OPTION_SERIES_DRV] +
                                     "' ,NSE_FREEZE_QUANTITY = '" + fields[NSE_FREEZE_QUANTITY_DRV] +
                                     "' ,SEM_ILIQUID_STATUS =  '" + fields[SEM_ILIQUID_STATUS_DRV] +
                                     "' ,MULTIPLIER_FACTOR =  '" + fields[MULTIPLIER_FACTOR_CDX] +
                                     "' ,SEM_TICK_SIZE = '" + fields[SEM_TICK_SIZE_CDX] +
                                     "'" + lstrWhere;

                    }

                }

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }
        #endregion Update Security Master(common for Drv and Cdx)

        #region Orders/Trades

        /// <summary>
        /// Inserts one derivative order or trade row in the current layout (78 or more fields).
        /// Symbol, instrument, expiry, strike and option type come from the contract lookup on
        /// exchange field 9 and security field 6, not from the file. If the lookup finds nothing,
        /// they stay empty with strike -0.01.
        /// </summary>
        private void InsertIntoOrdersTradesD(string[] fields)
        {
            string lstrQuery = string.Empty;
            DataTable dtContractDetails = new DataTable();
            string strSymbol = string.Empty;
            string strInstrumentName = string.Empty;
            string strExpiryDate = string.Empty;
            string strOptionType = string.Empty;
            // -0.01 is the strike stored both for non-option contracts and when the lookup finds
            // no contract.
            double dStrikePrice = -0.01;

            try
            {
                // The order fields written unquoted are listed in DrvOrderNumericFields; they are
                // checked so that a bad value throws before the statement is built.
                EnsureNumeric(fields, DrvOrderNumericFields);
                // Field 9 is the exchange and field 6 the security id, the same fields written to
                // ORD_EXCH_ID and ORD_SEM_SMST_SECURITY_ID below.
                dtContractDetails = clsBALCommon.gobjclsFunction.GETContractDetails(fields[9].Trim(), fields[6].Trim());

                if (dtContractDetails != null && dtContractDetails.Rows.Count > 0)
                {
                    // Only the first returned row is used, even if the lookup returns more than
                    // one.
                    strInstrumentName = dtContractDetails.Rows[0]["INSTRUMENT_NAME"].ToString();
                    // coll_OPTIONS is indexed directly, so an instrument name missing from it
                    // throws and the row is skipped.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrumentName.Trim()])
                    {
                        strOptionType = dtContractDetails.Rows[0]["OPTION_TYPE"].ToString();
                        dStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtContractDetails.Rows[0]["STRIKE_PRICE"].ToString());
                    }
                    else
                    {
                        // Non-option contracts store option type "XX" and strike -0.01.
                        strOptionType = "XX";
                        dStrikePrice = -0.01;
                    }
                    strSymbol = dtContractDetails.Rows[0]["SYMBOL"].ToString();
                    strExpiryDate = dtContractDetails.Rows[0]["EXPIRY_DATE"].ToString();
                }


                // Field 69 fills two columns, and LAST_UPDT_TIME is the Unix time of field 64
                // (OIB_AVG_PRICE2) parsed as a date. The file's column order therefore has to
                // match this fixed position list exactly.
                lstrQuery = "Insert into DRV_ORDERS( ORD_ORDER_NO ,ORD_SERIAL_NO ,ORD_ORDER_TYPE,ORD_OPEN_CLOSE,ORD_COVER_UNCOVER,ORD_LEG_NO,ORD_SEM_SMST_SECURITY_ID ,SYMBOL," +
                            "INSTRUMENT,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE,ORD_BTM_EMM_MKT_TYPE ,ORD_BTM_BOOK_TYPE ,ORD_EXCH_ID ,ORD_EPM_EM_ENTITY_ID ,ORD_EXCH_ORDER_NO ," +
                            "ORD_CLIENT_ID ,ORD_BUY_SELL_IND ,ORD_TRANS_CODE ,ORD_STATUS ,ORD_ENTRY_DATE ,ORD_ORDER_TIME ,ORD_QTY_ORIGINAL ,ORD_QTY_REMAINING ,ORD_QTY_DISC ,ORD_QTY_DISC_REMAINING " +
                            ",ORD_QTY_FILLED_TODAY ,ORD_ORDER_PRICE ,ORD_TRIGGER_PRICE " +
                            " ,ORD_SPREAD_PRICE_DIFF" +
                            " ,ORD_DISC_QTY_FLG ,ORD_GTC_FLG ,ORD_DAY_FLG ,ORD_IOC_FLG ,ORD_MIN_FILL_FLG ,ORD_MKT_FLG ,ORD_STOP_LOSS_FLG ,ORD_MIT_FLG" +
                            " ,ORD_AON_FLG ,ORD_GOOD_TILL_DAYS ,ORD_GOOD_TILL_DATE ,ORD_ACC_CODE ,ORD_UM_USER_ID ,ORD_MIN_FILL_QTY ,ORD_SETTLEMENT_DAYS ,ORD_COMPETITOR_PERIOD ,ORD_SOLICITOR_PERIOD " +
                            ",ORD_PRO_CLIENT ,ORD_PARTICIPANT_TYPE ,ORD_PARTICIPANT_CODE ,ORD_COUNTER_BROKER_CODE ,ORD_CUSTODIAN_CODE ,ORD_SETTLER ,ORD_REMARKS ,ORD_ERROR_CODE" +
                            " ,ORD_SOURCE_FLG ,ORD_GIVE_UP_FLG" +
                            " ,ORD_D2C1FLAG ,ORD_RETAILFIFLAG " +
                            " ,ORD_INTERNALREFID ,ORD_PRODUCTID ,ORD_ORIGIN" +
                            " ,ORD_TRD_EXCH_TRADE_NO ,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE,ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME," +
                            "ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID,ORD_TRD_SEQ_NO" +
                            ",ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE,ORD_CLIENT_SETTLEMENT_TYPE " +
                            ",ORD_Reserved " +
                            ",LAST_UPDT_TIME" +
                            ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                            ") values( " +
                            "" + fields[0].Trim() + "," + fields[1].Trim() + ",'" + fields[2].Trim() + "','" + fields[3].Trim() + "','" + fields[4].Trim() + "','" + fields[5].Trim() + "','" + fields[6].Trim() + "'," +
                            "'" + strSymbol + "','" + strInstrumentName + "','" + strExpiryDate + "'," + dStrikePrice.ToString() + ",'" + strOptionType + "'," +
                            "'" + fields[7].Trim() + "','" + fields[8].Trim() + "','" + fields[9].Trim() + "','" + fields[10].Trim() + "','" + fields[11].Trim() + "','" + fields[12].Trim() + "','" + fields[13].Trim() + "'," +
                            "" + fields[14].Trim() + ",'" + fields[15].Trim() + "','" + fields[16].Trim() + "','" + fields[17].Trim() + "'," +
                            "" + fields[18].Trim() + "," + fields[19].Trim() + "," + fields[20].Trim() + "," + fields[21].Trim() + "," + fields[22].Trim() + "," + fields[23].Trim() + "," + fields[24].Trim() + "," + fields[25].Trim() + "," + fields[26].Trim() + "," +
                            "" + fields[27].Trim() + "," + fields[28].Trim() + "," + fields[29].Trim() + "," + fields[30].Trim() + "," + fields[31].Trim() + "," + fields[32].Trim() + "," + fields[33].Trim() + "," + fields[34].Trim() + "," + fields[35].Trim() + "," +
                            "'" + fields[36].Trim() + "','" + fields[37].Trim() + "','" + fields[OIB_dAllVWAvgPrice].Trim() + "'," + fields[OIB_NSEBASE_VOL].Trim() + "," + fields[OIB_BSEBASE_VOL].Trim() + "," +
                            "" + fields[OIB_CARRY_FORWARD].Trim() + "," + fields[OIB_D2].Trim() + ",'" + fields[OIB_TOT_EXEC_QTY].Trim() + "','" + fields[OIB_AVG_PRICE].Trim() + "','" + fields[OIB_SOURCE_FLAG].Trim() + "','" + fields[OIB_SALESTRADER_ID].Trim() + "','" + fields[OIB_DSALESTRADER_ID].Trim() + "','" + fields[OIB_DISC_QTY].Trim() + "'," +
                            "'" + fields[OIB_SETTLOR].Trim() + "'," + fields[OIB_EXECUTION_TIME].Trim() + ",'" + fields[OIB_AUTO_FORWARD].Trim() + "','" + fields[OIB_NSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_BSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_TRIGGER_PRICE].Trim() + "'," +
                            "" + fields[OIB_SERIES_ID].Trim() + ",'" + fields[OIB_NSE_STOP_VOL].Trim() + "','" + fields[OIB_BSE_STOP_VOL].Trim() + "','" + fields[OIB_SPREAD_IND].Trim() + "','" + fields[OIB_SECURITY_ID1].Trim() + "'," +
                            "" + fields[OIB_EXPDATE1].Trim() + ",'" + fields[OIB_COMB_EXPDATE].Trim() + "'," + fields[OIB_TOT_EXEC_QTY1].Trim() + "," + fields[OIB_AVG_PRICE1].Trim() + ",'" + fields[OIB_AVG_PRICE2].Trim() + "'," +
                            "'" + fields[65].Trim() + "','" + fields[66].Trim() + "'," +
                            "'" + fields[67].Trim() + "'," + fields[68].Trim() + "," +
                            "'" + fields[69].Trim() + "','" + fields[70].Trim() + "','" + fields[69].Trim() + "'," +
                            "'" + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(fields[OIB_AVG_PRICE2].Trim())).ToString() + "','" + fields[71].Trim() + "'" +
                            " ,'" + fields[72].Trim() + "'" +
                            " ,'" + fields[73].Trim() + "'" +
                            " ,'" + fields[74].Trim() + "'" +
                            " ,'" + fields[75].Trim() + "'" +
                            " ,'" + fields[76].Trim() + "'" +
                            " ,'" + fields[77].Trim() + "')";

                // Order rows are written through gobjSqlLiteDB, while masters and positions go
                // through CommonDatabaseQuery.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same layout and contract lookup as the derivative insert, written to CMD_ORDERS.
        /// </summary>
        private void InsertIntoOrdersTradesCmd(string[] fields)
        {
            string lstrQuery = string.Empty;
            DataTable dtContractDetails = new DataTable();
            string strSymbol = string.Empty;
            string strInstrumentName = string.Empty;
            string strExpiryDate = string.Empty;
            string strOptionType = string.Empty;
            double dStrikePrice = -0.01;

            try
            {
                EnsureNumeric(fields, DrvOrderNumericFields);
                dtContractDetails = clsBALCommon.gobjclsFunction.GETContractDetails(fields[9].Trim(), fields[6].Trim());

                if (dtContractDetails != null && dtContractDetails.Rows.Count > 0)
                {
                    strInstrumentName = dtContractDetails.Rows[0]["INSTRUMENT_NAME"].ToString();
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrumentName.Trim()])
                    {
                        strOptionType = dtContractDetails.Rows[0]["OPTION_TYPE"].ToString();
                        dStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtContractDetails.Rows[0]["STRIKE_PRICE"].ToString());
                    }
                    else
                    {
                        strOptionType = "XX";
                        dStrikePrice = -0.01;
                    }
                    strSymbol = dtContractDetails.Rows[0]["SYMBOL"].ToString();
                    strExpiryDate = dtContractDetails.Rows[0]["EXPIRY_DATE"].ToString();
                }


                // The column list and the value order are the same as in the DRV_ORDERS insert, so
                // the two must change together.
                lstrQuery = "Insert into CMD_ORDERS( ORD_ORDER_NO ,ORD_SERIAL_NO ,ORD_ORDER_TYPE,ORD_OPEN_CLOSE,ORD_COVER_UNCOVER,ORD_LEG_NO,ORD_SEM_SMST_SECURITY_ID ,SYMBOL," +
                            "INSTRUMENT,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE,ORD_BTM_EMM_MKT_TYPE ,ORD_BTM_BOOK_TYPE ,ORD_EXCH_ID ,ORD_EPM_EM_ENTITY_ID ,ORD_EXCH_ORDER_NO ," +
                            "ORD_CLIENT_ID ,ORD_BUY_SELL_IND ,ORD_TRANS_CODE ,ORD_STATUS ,ORD_ENTRY_DATE ,ORD_ORDER_TIME ,ORD_QTY_ORIGINAL ,ORD_QTY_REMAINING ,ORD_QTY_DISC ,ORD_QTY_DISC_REMAINING " +
                            ",ORD_QTY_FILLED_TODAY ,ORD_ORDER_PRICE ,ORD_TRIGGER_PRICE " +
                            " ,ORD_SPREAD_PRICE_DIFF" +
                            " ,ORD_DISC_QTY_FLG ,ORD_GTC_FLG ,ORD_DAY_FLG ,ORD_IOC_FLG ,ORD_MIN_FILL_FLG ,ORD_MKT_FLG ,ORD_STOP_LOSS_FLG ,ORD_MIT_FLG" +
                            " ,ORD_AON_FLG ,ORD_GOOD_TILL_DAYS ,ORD_GOOD_TILL_DATE ,ORD_ACC_CODE ,ORD_UM_USER_ID ,ORD_MIN_FILL_QTY ,ORD_SETTLEMENT_DAYS ,ORD_COMPETITOR_PERIOD ,ORD_SOLICITOR_PERIOD " +
                            ",ORD_PRO_CLIENT ,ORD_PARTICIPANT_TYPE ,ORD_PARTICIPANT_CODE ,ORD_COUNTER_BROKER_CODE ,ORD_CUSTODIAN_CODE ,ORD_SETTLER ,ORD_REMARKS ,ORD_ERROR_CODE" +
                            " ,ORD_SOURCE_FLG ,ORD_GIVE_UP_FLG" +
                            " ,ORD_D2C1FLAG ,ORD_RETAILFIFLAG " +
                            " ,ORD_INTERNALREFID ,ORD_PRODUCTID ,ORD_ORIGIN" +
                            " ,ORD_TRD_EXCH_TRADE_NO ,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE,ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME," +
                            "ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID,ORD_TRD_SEQ_NO" +
                            ",ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE,ORD_CLIENT_SETTLEMENT_TYPE " +
                            ",ORD_Reserved " +
                            ",LAST_UPDT_TIME" +
                            ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) values( " +
                            "" + fields[0].Trim() + "," + fields[1].Trim() + ",'" + fields[2].Trim() + "','" + fields[3].Trim() + "','" + fields[4].Trim() + "','" + fields[5].Trim() + "','" + fields[6].Trim() + "'," +
                            "'" + strSymbol + "','" + strInstrumentName + "','" + strExpiryDate + "'," + dStrikePrice.ToString() + ",'" + strOptionType + "'," +
                            "'" + fields[7].Trim() + "','" + fields[8].Trim() + "','" + fields[9].Trim() + "','" + fields[10].Trim() + "','" + fields[11].Trim() + "','" + fields[12].Trim() + "','" + fields[13].Trim() + "'," +
                            "" + fields[14].Trim() + ",'" + fields[15].Trim() + "','" + fields[16].Trim() + "','" + fields[17].Trim() + "'," +
                            "" + fields[18].Trim() + "," + fields[19].Trim() + "," + fields[20].Trim() + "," + fields[21].Trim() + "," + fields[22].Trim() + "," + fields[23].Trim() + "," + fields[24].Trim() + "," + fields[25].Trim() + "," + fields[26].Trim() + "," +
                            "" + fields[27].Trim() + "," + fields[28].Trim() + "," + fields[29].Trim() + "," + fields[30].Trim() + "," + fields[31].Trim() + "," + fields[32].Trim() + "," + fields[33].Trim() + "," + fields[34].Trim() + "," + fields[35].Trim() + "," +
                            "'" + fields[36].Trim() + "','" + fields[37].Trim() + "','" + fields[OIB_dAllVWAvgPrice].Trim() + "'," + fields[OIB_NSEBASE_VOL].Trim() + "," + fields[OIB_BSEBASE_VOL].Trim() + "," +
                            "" + fields[OIB_CARRY_FORWARD].Trim() + "," + fields[OIB_D2].Trim() + ",'" + fields[OIB_TOT_EXEC_QTY].Trim() + "','" + fields[OIB_AVG_PRICE].Trim() + "','" + fields[OIB_SOURCE_FLAG].Trim() + "','" + fields[OIB_SALESTRADER_ID].Trim() + "','" + fields[OIB_DSALESTRADER_ID].Trim() + "','" + fields[OIB_DISC_QTY].Trim() + "'," +
                            "'" + fields[OIB_SETTLOR].Trim() + "'," + fields[OIB_EXECUTION_TIME].Trim() + ",'" + fields[OIB_AUTO_FORWARD].Trim() + "','" + fields[OIB_NSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_BSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_TRIGGER_PRICE].Trim() + "'," +
                            "" + fields[OIB_SERIES_ID].Trim() + ",'" + fields[OIB_NSE_STOP_VOL].Trim() + "','" + fields[OIB_BSE_STOP_VOL].Trim() + "','" + fields[OIB_SPREAD_IND].Trim() + "','" + fields[OIB_SECURITY_ID1].Trim() + "'," +
                            "" + fields[OIB_EXPDATE1].Trim() + ",'" + fields[OIB_COMB_EXPDATE].Trim() + "'," + fields[OIB_TOT_EXEC_QTY1].Trim() + "," + fields[OIB_AVG_PRICE1].Trim() + ",'" + fields[OIB_AVG_PRICE2].Trim() + "'," +
                            "'" + fields[65].Trim() + "','" + fields[66].Trim() + "'," +
                            "'" + fields[67].Trim() + "'," + fields[68].Trim() + "," +
                            "'" + fields[69].Trim() + "','" + fields[70].Trim() + "','" + fields[69].Trim() + "'," +
                            "'" + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(fields[OIB_AVG_PRICE2].Trim())).ToString() + "','" + fields[71].Trim() + "'" +
                            " ,'" + fields[72].Trim() + "'" +
                            " ,'" + fields[73].Trim() + "'" +
                            " ,'" + fields[74].Trim() + "'" +
                            " ,'" + fields[75].Trim() + "'" +
                            " ,'" + fields[76].Trim() + "'" +
                            " ,'" + fields[77].Trim() + "')";

                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Old-layout derivative insert: identical up to LAST_UPDT_TIME. The trailing-order columns
        /// are filled with '0' and 'N' instead of being read, so rows need only 71 fields.
        /// </summary>
        private void InsertIntoOrdersTradesDOld(string[] fields)
        {
            string lstrQuery = string.Empty;
            DataTable dtContractDetails = new DataTable();
            string strSymbol = string.Empty;
            string strInstrumentName = string.Empty;
            string strExpiryDate = string.Empty;
            string strOptionType = string.Empty;
            double dStrikePrice = -0.01;

            try
            {
                EnsureNumeric(fields, DrvOrderNumericFields);
                dtContractDetails = clsBALCommon.gobjclsFunction.GETContractDetails(fields[9].Trim(), fields[6].Trim());

                if (dtContractDetails != null && dtContractDetails.Rows.Count > 0)
                {
                    strInstrumentName = dtContractDetails.Rows[0]["INSTRUMENT_NAME"].ToString();
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrumentName.Trim()])
                    {
                        strOptionType = dtContractDetails.Rows[0]["OPTION_TYPE"].ToString();
                        dStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtContractDetails.Rows[0]["STRIKE_PRICE"].ToString());
                    }
                    else
                    {
                        strOptionType = "XX";
                        dStrikePrice = -0.01;
                    }
                    strSymbol = dtContractDetails.Rows[0]["SYMBOL"].ToString();
                    strExpiryDate = dtContractDetails.Rows[0]["EXPIRY_DATE"].ToString();
                }


                // The seven trailing columns receive six '0' literals and a final 'N', where the
                // current layout reads fields 71 to 77.
                lstrQuery = "Insert into DRV_ORDERS( ORD_ORDER_NO ,ORD_SERIAL_NO ,ORD_ORDER_TYPE,ORD_OPEN_CLOSE,ORD_COVER_UNCOVER,ORD_LEG_NO,ORD_SEM_SMST_SECURITY_ID ,SYMBOL," +
                            "INSTRUMENT,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE,ORD_BTM_EMM_MKT_TYPE ,ORD_BTM_BOOK_TYPE ,ORD_EXCH_ID ,ORD_EPM_EM_ENTITY_ID ,ORD_EXCH_ORDER_NO ," +
                            "ORD_CLIENT_ID ,ORD_BUY_SELL_IND ,ORD_TRANS_CODE ,ORD_STATUS ,ORD_ENTRY_DATE ,ORD_ORDER_TIME ,ORD_QTY_ORIGINAL ,ORD_QTY_REMAINING ,ORD_QTY_DISC ,ORD_QTY_DISC_REMAINING " +
                            ",ORD_QTY_FILLED_TODAY ,ORD_ORDER_PRICE ,ORD_TRIGGER_PRICE " +
                            " ,ORD_SPREAD_PRICE_DIFF" +
                            " ,ORD_DISC_QTY_FLG ,ORD_GTC_FLG ,ORD_DAY_FLG ,ORD_IOC_FLG ,ORD_MIN_FILL_FLG ,ORD_MKT_FLG ,ORD_STOP_LOSS_FLG ,ORD_MIT_FLG" +
                            " ,ORD_AON_FLG ,ORD_GOOD_TILL_DAYS ,ORD_GOOD_TILL_DATE ,ORD_ACC_CODE ,ORD_UM_USER_ID ,ORD_MIN_FILL_QTY ,ORD_SETTLEMENT_DAYS ,ORD_COMPETITOR_PERIOD ,ORD_SOLICITOR_PERIOD " +
                            ",ORD_PRO_CLIENT ,ORD_PARTICIPANT_TYPE ,ORD_PARTICIPANT_CODE ,ORD_COUNTER_BROKER_CODE ,ORD_CUSTODIAN_CODE ,ORD_SETTLER ,ORD_REMARKS ,ORD_ERROR_CODE" +
                            " ,ORD_SOURCE_FLG ,ORD_GIVE_UP_FLG" +
                            " ,ORD_D2C1FLAG ,ORD_RETAILFIFLAG " +
                            " ,ORD_INTERNALREFID ,ORD_PRODUCTID ,ORD_ORIGIN" +
                            " ,ORD_TRD_EXCH_TRADE_NO ,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE,ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME," +
                            "ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID,ORD_TRD_SEQ_NO" +
                            ",ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE,ORD_CLIENT_SETTLEMENT_TYPE " +
                            ",ORD_Reserved " +
                            ",LAST_UPDT_TIME" +
                            ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                            ") values( " +
                            "" + fields[0].Trim() + "," + fields[1].Trim() + ",'" + fields[2].Trim() + "','" + fields[3].Trim() + "','" + fields[4].Trim() + "','" + fields[5].Trim() + "','" + fields[6].Trim() + "'," +
                            "'" + strSymbol + "','" + strInstrumentName + "','" + strExpiryDate + "'," + dStrikePrice.ToString() + ",'" + strOptionType + "'," +
                            "'" + fields[7].Trim() + "','" + fields[8].Trim() + "','" + fields[9].Trim() + "','" + fields[10].Trim() + "','" + fields[11].Trim() + "','" + fields[12].Trim() + "','" + fields[13].Trim() + "'," +
                            "" + fields[14].Trim() + ",'" + fields[15].Trim() + "','" + fields[16].Trim() + "','" + fields[17].Trim() + "'," +
                            "" + fields[18].Trim() + "," + fields[19].Trim() + "," + fields[20].Trim() + "," + fields[21].Trim() + "," + fields[22].Trim() + "," + fields[23].Trim() + "," + fields[24].Trim() + "," + fields[25].Trim() + "," + fields[26].Trim() + "," +
                            "" + fields[27].Trim() + "," + fields[28].Trim() + "," + fields[29].Trim() + "," + fields[30].Trim() + "," + fields[31].Trim() + "," + fields[32].Trim() + "," + fields[33].Trim() + "," + fields[34].Trim() + "," + fields[35].Trim() + "," +
                            "'" + fields[36].Trim() + "','" + fields[37].Trim() + "','" + fields[OIB_dAllVWAvgPrice].Trim() + "'," + fields[OIB_NSEBASE_VOL].Trim() + "," + fields[OIB_BSEBASE_VOL].Trim() + "," +
                            "" + fields[OIB_CARRY_FORWARD].Trim() + "," + fields[OIB_D2].Trim() + ",'" + fields[OIB_TOT_EXEC_QTY].Trim() + "','" + fields[OIB_AVG_PRICE].Trim() + "','" + fields[OIB_SOURCE_FLAG].Trim() + "','" + fields[OIB_SALESTRADER_ID].Trim() + "','" + fields[OIB_DSALESTRADER_ID].Trim() + "','" + fields[OIB_DISC_QTY].Trim() + "'," +
                            "'" + fields[OIB_SETTLOR].Trim() + "'," + fields[OIB_EXECUTION_TIME].Trim() + ",'" + fields[OIB_AUTO_FORWARD].Trim() + "','" + fields[OIB_NSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_BSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_TRIGGER_PRICE].Trim() + "'," +
                            "" + fields[OIB_SERIES_ID].Trim() + ",'" + fields[OIB_NSE_STOP_VOL].Trim() + "','" + fields[OIB_BSE_STOP_VOL].Trim() + "','" + fields[OIB_SPREAD_IND].Trim() + "','" + fields[OIB_SECURITY_ID1].Trim() + "'," +
                            "" + fields[OIB_EXPDATE1].Trim() + ",'" + fields[OIB_COMB_EXPDATE].Trim() + "'," + fields[OIB_TOT_EXEC_QTY1].Trim() + "," + fields[OIB_AVG_PRICE1].Trim() + ",'" + fields[OIB_AVG_PRICE2].Trim() + "'," +
                            "'" + fields[65].Trim() + "','" + fields[66].Trim() + "'," +
                            "'" + fields[67].Trim() + "'," + fields[68].Trim() + "," +
                            "'" + fields[69].Trim() + "','" + fields[70].Trim() + "','" + fields[69].Trim() + "'," +
                            "'" + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(fields[OIB_AVG_PRICE2].Trim())).ToString() + "'," + "'0'" + "," + "'0'" + "," + "'0'" + "," + "'0'" + "," + "'0'" + "," + "'0'" +
 ",'N')";

                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Old-layout commodity insert, with the same constants as the old derivative layout.
        /// </summary>
        private void InsertIntoOrdersTradesCmdOld(string[] fields)
        {
            string lstrQuery = string.Empty;
            DataTable dtContractDetails = new DataTable();
            string strSymbol = string.Empty;
            string strInstrumentName = string.Empty;
            string strExpiryDate = string.Empty;
            string strOptionType = string.Empty;
            double dStrikePrice = -0.01;

            try
            {
                EnsureNumeric(fields, DrvOrderNumericFields);
                dtContractDetails = clsBALCommon.gobjclsFunction.GETContractDetails(fields[9].Trim(), fields[6].Trim());

                if (dtContractDetails != null && dtContractDetails.Rows.Count > 0)
                {
                    strInstrumentName = dtContractDetails.Rows[0]["INSTRUMENT_NAME"].ToString();
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrumentName.Trim()])
                    {
                        strOptionType = dtContractDetails.Rows[0]["OPTION_TYPE"].ToString();
                        dStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtContractDetails.Rows[0]["STRIKE_PRICE"].ToString());
                    }
                    else
                    {
                        strOptionType = "XX";
                        dStrikePrice = -0.01;
                    }
                    strSymbol = dtContractDetails.Rows[0]["SYMBOL"].ToString();
                    strExpiryDate = dtContractDetails.Rows[0]["EXPIRY_DATE"].ToString();
                }


                lstrQuery = "Insert into CMD_ORDERS( ORD_ORDER_NO ,ORD_SERIAL_NO ,ORD_ORDER_TYPE,ORD_OPEN_CLOSE,ORD_COVER_UNCOVER,ORD_LEG_NO,ORD_SEM_SMST_SECURITY_ID ,SYMBOL," +
                            "INSTRUMENT,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE,ORD_BTM_EMM_MKT_TYPE ,ORD_BTM_BOOK_TYPE ,ORD_EXCH_ID ,ORD_EPM_EM_ENTITY_ID ,ORD_EXCH_ORDER_NO ," +
                            "ORD_CLIENT_ID ,ORD_BUY_SELL_IND ,ORD_TRANS_CODE ,ORD_STATUS ,ORD_ENTRY_DATE ,ORD_ORDER_TIME ,ORD_QTY_ORIGINAL ,ORD_QTY_REMAINING ,ORD_QTY_DISC ,ORD_QTY_DISC_REMAINING " +
                            ",ORD_QTY_FILLED_TODAY ,ORD_ORDER_PRICE ,ORD_TRIGGER_PRICE " +
                            " ,ORD_SPREAD_PRICE_DIFF" +
                            " ,ORD_DISC_QTY_FLG ,ORD_GTC_FLG ,ORD_DAY_FLG ,ORD_IOC_FLG ,ORD_MIN_FILL_FLG ,ORD_MKT_FLG ,ORD_STOP_LOSS_FLG ,ORD_MIT_FLG" +
                            " ,ORD_AON_FLG ,ORD_GOOD_TILL_DAYS ,ORD_GOOD_TILL_DATE ,ORD_ACC_CODE ,ORD_UM_USER_ID ,ORD_MIN_FILL_QTY ,ORD_SETTLEMENT_DAYS ,ORD_COMPETITOR_PERIOD ,ORD_SOLICITOR_PERIOD " +
                            ",ORD_PRO_CLIENT ,ORD_PARTICIPANT_TYPE ,ORD_PARTICIPANT_CODE ,ORD_COUNTER_BROKER_CODE ,ORD_CUSTODIAN_CODE ,ORD_SETTLER ,ORD_REMARKS ,ORD_ERROR_CODE" +
                            " ,ORD_SOURCE_FLG ,ORD_GIVE_UP_FLG" +
                            " ,ORD_D2C1FLAG ,ORD_RETAILFIFLAG " +
                            " ,ORD_INTERNALREFID ,ORD_PRODUCTID ,ORD_ORIGIN" +
                            " ,ORD_TRD_EXCH_TRADE_NO ,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE,ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME," +
                            "ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID,ORD_TRD_SEQ_NO" +
                            ",ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE,ORD_CLIENT_SETTLEMENT_TYPE " +
                            ",ORD_Reserved " +
                            ",LAST_UPDT_TIME" +
                            ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG) values( " +
                            "" + fields[0].Trim() + "," + fields[1].Trim() + ",'" + fields[2].Trim() + "','" + fields[3].Trim() + "','" + fields[4].Trim() + "','" + fields[5].Trim() + "','" + fields[6].Trim() + "'," +
                            "'" + strSymbol + "','" + strInstrumentName + "','" + strExpiryDate + "'," + dStrikePrice.ToString() + ",'" + strOptionType + "'," +
                            "'" + fields[7].Trim() + "','" + fields[8].Trim() + "','" + fields[9].Trim() + "','" + fields[10].Trim() + "','" + fields[11].Trim() + "','" + fields[12].Trim() + "','" + fields[13].Trim() + "'," +
                            "" + fields[14].Trim() + ",'" + fields[15].Trim() + "','" + fields[16].Trim() + "','" + fields[17].Trim() + "'," +
                            "" + fields[18].Trim() + "," + fields[19].Trim() + "," + fields[20].Trim() + "," + fields[21].Trim() + "," + fields[22].Trim() + "," + fields[23].Trim() + "," + fields[24].Trim() + "," + fields[25].Trim() + "," + fields[26].Trim() + "," +
                            "" + fields[27].Trim() + "," + fields[28].Trim() + "," + fields[29].Trim() + "," + fields[30].Trim() + "," + fields[31].Trim() + "," + fields[32].Trim() + "," + fields[33].Trim() + "," + fields[34].Trim() + "," + fields[35].Trim() + "," +
                            "'" + fields[36].Trim() + "','" + fields[37].Trim() + "','" + fields[OIB_dAllVWAvgPrice].Trim() + "'," + fields[OIB_NSEBASE_VOL].Trim() + "," + fields[OIB_BSEBASE_VOL].Trim() + "," +
                            "" + fields[OIB_CARRY_FORWARD].Trim() + "," + fields[OIB_D2].Trim() + ",'" + fields[OIB_TOT_EXEC_QTY].Trim() + "','" + fields[OIB_AVG_PRICE].Trim() + "','" + fields[OIB_SOURCE_FLAG].Trim() + "','" + fields[OIB_SALESTRADER_ID].Trim() + "','" + fields[OIB_DSALESTRADER_ID].Trim() + "','" + fields[OIB_DISC_QTY].Trim() + "'," +
                            "'" + fields[OIB_SETTLOR].Trim() + "'," + fields[OIB_EXECUTION_TIME].Trim() + ",'" + fields[OIB_AUTO_FORWARD].Trim() + "','" + fields[OIB_NSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_BSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_TRIGGER_PRICE].Trim() + "'," +
                            "" + fields[OIB_SERIES_ID].Trim() + ",'" + fields[OIB_NSE_STOP_VOL].Trim() + "','" + fields[OIB_BSE_STOP_VOL].Trim() + "','" + fields[OIB_SPREAD_IND].Trim() + "','" + fields[OIB_SECURITY_ID1].Trim() + "'," +
                            "" + fields[OIB_EXPDATE1].Trim() + ",'" + fields[OIB_COMB_EXPDATE].Trim() + "'," + fields[OIB_TOT_EXEC_QTY1].Trim() + "," + fields[OIB_AVG_PRICE1].Trim() + ",'" + fields[OIB_AVG_PRICE2].Trim() + "'," +
                            "'" + fields[65].Trim() + "','" + fields[66].Trim() + "'," +
                            "'" + fields[67].Trim() + "'," + fields[68].Trim() + "," +
                            "'" + fields[69].Trim() + "','" + fields[70].Trim() + "','" + fields[69].Trim() + "'," +
                            "'" + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(fields[OIB_AVG_PRICE2].Trim())).ToString() + "'," + "'0'" + "," + "'0'" + "," + "'0'" + "," + "'0'" + "," + "'0'" + "," + "'0'" +
 ",'N')";

                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts one equity order or trade row in the current layout (79 or more fields). No
        /// contract lookup is made. LAST_UPDT_TIME is the Unix time of field 61 (OIB_COMB_EXPDATE)
        /// parsed as a date, and field 68 fills two columns.
        /// </summary>
        private void InsertIntoOrdersTradesE(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // The unquoted equity positions are listed in EquOrderNumericFields and checked
                // before the statement is built.
                EnsureNumeric(fields, EquOrderNumericFields);
                // Unlike the derivative inserts, field 1 is quoted and field 10 unquoted here.
                // EquOrderNumericFields follows this statement, not the derivative list.
                lstrQuery = "Insert into ORDERS( ORD_ORDER_NO ,ORD_SERIAL_NO ,ORD_SEM_SMST_SECURITY_ID ,ORD_BTM_EMM_MKT_TYPE ,ORD_BTM_BOOK_TYPE " +
                        ",ORD_EXCH_ID ,ORD_EPM_EM_ENTITY_ID ,ORD_EXCH_ORDER_NO ,ORD_CLIENT_ID ,ORD_BUY_SELL_IND ,ORD_TRANS_CODE ,ORD_STATUS " +
                        ",ORD_ENTRY_DATE ,ORD_ORDER_TIME ,ORD_QTY_ORIGINAL ,ORD_QTY_REMAINING ,ORD_QTY_DISC ,ORD_QTY_DISC_REMAINING ,ORD_QTY_FILLED_TODAY " +
                        ",ORD_ORDER_PRICE ,ORD_TRIGGER_PRICE ,ORD_DISC_QTY_FLG ,ORD_GTC_FLG ,ORD_DAY_FLG ,ORD_IOC_FLG ,ORD_MIN_FILL_FLG ,ORD_MKT_FLG " +
                        ",ORD_STOP_LOSS_FLG ,ORD_AON_FLG ,ORD_GOOD_TILL_DAYS ,ORD_GOOD_TILL_DATE ,ORD_AUCTION_NO ,ORD_ACC_CODE ,ORD_UM_USER_ID " +
                        ",ORD_MIN_FILL_QTY ,ORD_SETTLEMENT_DAYS ,ORD_COMPETITOR_PERIOD ,ORD_SOLICITOR_PERIOD ,ORD_PRO_CLIENT ,ORD_PARTICIPANT_TYPE " +
                        ",ORD_PARTICIPANT_CODE ,ORD_COUNTER_BROKER_CODE ,ORD_CUSTODIAN_CODE ,ORD_SETTLER ,ORD_REMARKS ,ORD_BSE_DELV_FLAG " +
                        ",ORD_BSE_NOTICE_NUM ,ORD_EXT_CLIENT_ID ,ORD_SOURCE_FLG ,ORD_BUY_BACK_FLG ,ORD_CARRY_FORWARD_FLAG ,ORD_D2C1FLAG ,ORD_RETAILFIFLAG " +
                        ",ORD_INTERNALREFID ,ORD_BOB_BASKET_ORD_NO ,ORD_PRODUCTID ,ORD_ORIGIN" +
                        ",ORD_SERIES ,ORD_TRD_EXCH_TRADE_NO ,ORD_TRADE_QTY ,ORD_TRADE_PRICE ,ORD_TRADE_TIME ,ORD_TRD_MODIFYING_CLIENT_ID" +
                        ",ORD_TRADE_TRANSCODE ,ORD_TRADE_STATUS ,ORD_TRD_SEQ_NO ,ORD_TRD_SERIAL_NO ,ORD_TRD_LAST_MODIFYING_TIME " +
                        ",ORD_BOB_BASKET_TYPE ,ORD_MKT_PROTECT_PER ,ORD_CA_CLIENT_TYPE,ORD_CLIENT_SETTLEMENT_TYPE " +
                        ",ORD_Reserved " +
                        ",LAST_UPDT_TIME" +
                        ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                        ") values( " +
                            "" + fields[0].Trim() + ",'" + fields[1].Trim() + "' ,'" + fields[2].Trim() + "' ,'" + fields[3].Trim() + "' ,'" + fields[4].Trim() + "' ,'" + fields[5].Trim() + "' ," +
                            "'" + fields[6].Trim() + "' ,'" + fields[7].Trim() + "' ,'" + fields[8].Trim() + "' ,'" + fields[9].Trim() + "' ," + fields[10].Trim() + "," +
                            "'" + fields[11].Trim() + "' ,'" + fields[12].Trim() + "' , '" + fields[13].Trim() + "' ," + fields[14].Trim() + "," + fields[15].Trim() + "," +
                            "" + fields[16].Trim() + "," + fields[17].Trim() + "," + fields[18].Trim() + "," + fields[19].Trim() + "," + fields[20].Trim() + "," +
                            "" + fields[21].Trim() + "," + fields[22].Trim() + "," + fields[23].Trim() + "," + fields[24].Trim() + "," + fields[25].Trim() + "," + fields[26].Trim() + "," +
                            "" + fields[27].Trim() + "," + fields[28].Trim() + "," + fields[29].Trim() + ", '" + fields[30].Trim() + "','" + fields[31].Trim() + "' ,'" + fields[32].Trim() + "' ,'" + fields[33].Trim() + "' ," +
                            "" + fields[34].Trim() + "," + fields[35].Trim() + "," + fields[36].Trim() + "," + fields[37].Trim() + ", '" + fields[OIB_dAllVWAvgPrice].Trim() + "' , '" + fields[OIB_NSEBASE_VOL].Trim() + "'," +
                            "  '" + fields[OIB_BSEBASE_VOL].Trim() + "' ,'" + fields[OIB_CARRY_FORWARD].Trim() + "' ,  '" + fields[OIB_D2].Trim() + "' ,  '" + fields[OIB_TOT_EXEC_QTY].Trim() + "' ,  '" + fields[OIB_AVG_PRICE].Trim() + "' ," +
                            "  '" + fields[OIB_SOURCE_FLAG].Trim() + "' ,'" + fields[OIB_SALESTRADER_ID].Trim() + "',  '" + fields[OIB_DSALESTRADER_ID].Trim() + "' ,'" + fields[OIB_DISC_QTY].ToString() + "' ,'" + fields[OIB_SETTLOR].Trim() + "' ,  '" + fields[OIB_EXECUTION_TIME].Trim() + "' ,  '" + fields[OIB_AUTO_FORWARD].Trim() + "' , " +
                            "  '" + fields[OIB_NSEBASE_AVG_PRICE].Trim() + "' ," + fields[OIB_BSEBASE_AVG_PRICE].Trim() + "," + fields[OIB_TRIGGER_PRICE].Trim() + ",'" + fields[OIB_SERIES_ID].Trim() + "' ,  '" + fields[OIB_NSE_STOP_VOL].Trim() + "',  '" + fields[OIB_BSE_STOP_VOL].Trim() + "' , " +
                            "" + fields[OIB_SPREAD_IND].Trim() + "," + fields[OIB_SECURITY_ID1].Trim() + "," + fields[OIB_EXPDATE1].Trim() + ",  '" + fields[OIB_COMB_EXPDATE].Trim() + "' ,  '" + fields[OIB_TOT_EXEC_QTY1].Trim() + "'," +
                            "" + fields[OIB_AVG_PRICE1].Trim() + ",  '" + fields[OIB_AVG_PRICE2].Trim() + "'," + fields[65].Trim() + "," + fields[66].Trim() + ",  '" + fields[67].ToString() + "' ,  '" + fields[68].Trim() + "'," +
                            "" + fields[69].Trim() + ",  '" + fields[70].Trim() + "' ," + fields[71].Trim() + ",  '" + fields[68].Trim() + "' ," + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(fields[OIB_COMB_EXPDATE].Trim())).ToString() + "," +
                            "'" + fields[72].Trim() + "' ,'" + fields[73].Trim() + "' ,'" + fields[74].Trim() + "' ,'" + fields[75].Trim() + "' ,'" + fields[76].Trim() + "' ,'" + fields[77].Trim() + "' ,'" + fields[78].Trim() + "')";

                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Old-layout equity insert: the trailing-order columns are filled with '0' and 'N', so
        /// rows need only 72 fields.
        /// </summary>
        private void InsertIntoOrdersTradesEOld(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                EnsureNumeric(fields, EquOrderNumericFields);
                // Positions 0 to 71 feed this statement, so a 72-field row is enough. With a
                // current-layout row, fields 72 to 78 are ignored.
                lstrQuery = "Insert into ORDERS( ORD_ORDER_NO ,ORD_SERIAL_NO ,ORD_SEM_SMST_SECURITY_ID ,ORD_BTM_EMM_MKT_TYPE ,ORD_BTM_BOOK_TYPE " +
                        ",ORD_EXCH_ID ,ORD_EPM_EM_ENTITY_ID ,ORD_EXCH_ORDER_NO ,ORD_CLIENT_ID ,ORD_BUY_SELL_IND ,ORD_TRANS_CODE ,ORD_STATUS " +
                        ",ORD_ENTRY_DATE ,ORD_ORDER_TIME ,ORD_QTY_ORIGINAL ,ORD_QTY_REMAINING ,ORD_QTY_DISC ,ORD_QTY_DISC_REMAINING ,ORD_QTY_FILLED_TODAY " +
                        ",ORD_ORDER_PRICE ,ORD_TRIGGER_PRICE ,ORD_DISC_QTY_FLG ,ORD_GTC_FLG ,ORD_DAY_FLG ,ORD_IOC_FLG ,ORD_MIN_FILL_FLG ,ORD_MKT_FLG " +
                        ",ORD_STOP_LOSS_FLG ,ORD_AON_FLG ,ORD_GOOD_TILL_DAYS ,ORD_GOOD_TILL_DATE ,ORD_AUCTION_NO ,ORD_ACC_CODE ,ORD_UM_USER_ID " +
                        ",ORD_MIN_FILL_QTY ,ORD_SETTLEMENT_DAYS ,ORD_COMPETITOR_PERIOD ,ORD_SOLICITOR_PERIOD ,ORD_PRO_CLIENT ,ORD_PARTICIPANT_TYPE " +
                        ",ORD_PARTICIPANT_CODE ,ORD_COUNTER_BROKER_CODE ,ORD_CUSTODIAN_CODE ,ORD_SETTLER ,ORD_REMARKS ,ORD_BSE_DELV_FLAG " +
                        ",ORD_BSE_NOTICE_NUM ,ORD_EXT_CLIENT_ID ,ORD_SOURCE_FLG ,ORD_BUY_BACK_FLG ,ORD_CARRY_FORWARD_FLAG ,ORD_D2C1FLAG ,ORD_RETAILFIFLAG " +
                        ",ORD_INTERNALREFID ,ORD_BOB_BASKET_ORD_NO ,ORD_PRODUCTID ,ORD_ORIGIN" +
                        ",ORD_SERIES ,ORD_TRD_EXCH_TRADE_NO ,ORD_TRADE_QTY ,ORD_TRADE_PRICE ,ORD_TRADE_TIME ,ORD_TRD_MODIFYING_CLIENT_ID" +
                        ",ORD_TRADE_TRANSCODE ,ORD_TRADE_STATUS ,ORD_TRD_SEQ_NO ,ORD_TRD_SERIAL_NO ,ORD_TRD_LAST_MODIFYING_TIME " +
                        ",ORD_BOB_BASKET_TYPE ,ORD_MKT_PROTECT_PER ,ORD_CA_CLIENT_TYPE,ORD_CLIENT_SETTLEMENT_TYPE " +
                        ",ORD_Reserved " +
                        ",LAST_UPDT_TIME" +
                        ", ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG" +
                        ") values( " +
                            "" + fields[0].Trim() + ",'" + fields[1].Trim() + "' ,'" + fields[2].Trim() + "' ,'" + fields[3].Trim() + "' ,'" + fields[4].Trim() + "' ,'" + fields[5].Trim() + "' ," +
                            "'" + fields[6].Trim() + "' ,'" + fields[7].Trim() + "' ,'" + fields[8].Trim() + "' ,'" + fields[9].Trim() + "' ," + fields[10].Trim() + "," +
                            "'" + fields[11].Trim() + "' ,'" + fields[12].Trim() + "' , '" + fields[13].Trim() + "' ," + fields[14].Trim() + "," + fields[15].Trim() + "," +
                            "" + fields[16].Trim() + "," + fields[17].Trim() + "," + fields[18].Trim() + "," + fields[19].Trim() + "," + fields[20].Trim() + "," +
                            "" + fields[21].Trim() + "," + fields[22].Trim() + "," + fields[23].Trim() + "," + fields[24].Trim() + "," + fields[25].Trim() + "," + fields[26].Trim() + "," +
                            "" + fields[27].Trim() + "," + fields[28].Trim() + "," + fields[29].Trim() + ", '" + fields[30].Trim() + "','" + fields[31].Trim() + "' ,'" + fields[32].Trim() + "' ,'" + fields[33].Trim() + "' ," +
                            "" + fields[34].Trim() + "," + fields[35].Trim() + "," + fields[36].Trim() + "," + fields[37].Trim() + ", '" + fields[OIB_dAllVWAvgPrice].Trim() + "' , '" + fields[OIB_NSEBASE_VOL].Trim() + "'," +
                            "  '" + fields[OIB_BSEBASE_VOL].Trim() + "' ,'" + fields[OIB_CARRY_FORWARD].Trim() + "' ,  '" + fields[OIB_D2].Trim() + "' ,  '" + fields[OIB_TOT_EXEC_QTY].Trim() + "' ,  '" + fields[OIB_AVG_PRICE].Trim() + "' ," +
                            "  '" + fields[OIB_SOURCE_FLAG].Trim() + "' ,'" + fields[OIB_SALESTRADER_ID].Trim() + "',  '" + fields[OIB_DSALESTRADER_ID].Trim() + "' ,'" + fields[OIB_DISC_QTY].ToString() + "' ,'" + fields[OIB_SETTLOR].Trim() + "' ,  '" + fields[OIB_EXECUTION_TIME].Trim() + "' ,  '" + fields[OIB_AUTO_FORWARD].Trim() + "' , " +
                            "  '" + fields[OIB_NSEBASE_AVG_PRICE].Trim() + "' ," + fields[OIB_BSEBASE_AVG_PRICE].Trim() + "," + fields[OIB_TRIGGER_PRICE].Trim() + ",'" + fields[OIB_SERIES_ID].Trim() + "' ,  '" + fields[OIB_NSE_STOP_VOL].Trim() + "',  '" + fields[OIB_BSE_STOP_VOL].Trim() + "' , " +
                            "" + fields[OIB_SPREAD_IND].Trim() + "," + fields[OIB_SECURITY_ID1].Trim() + "," + fields[OIB_EXPDATE1].Trim() + ",  '" + fields[OIB_COMB_EXPDATE].Trim() + "' ,  '" + fields[OIB_TOT_EXEC_QTY1].Trim() + "'," +
                            "" + fields[OIB_AVG_PRICE1].Trim() + ",  '" + fields[OIB_AVG_PRICE2].Trim() + "'," + fields[65].Trim() + "," + fields[66].Trim() + ",  '" + fields[67].ToString() + "' ,  '" + fields[68].Trim() + "'," +
                            "" + fields[69].Trim() + ",  '" + fields[70].Trim() + "' ," + fields[71].Trim() + ",  '" + fields[68].Trim() + "' ," + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(fields[OIB_COMB_EXPDATE].Trim())).ToString() + "," + "'0'" + "," + "'0'" + "," + "'0'" + "," + "'0'" + "," + "'0'" + "," + "'0'" +
 ",'N')";

                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }
        //CDX Orders to be Inserted Again
        private void InsertIntoOrdersTradesCDX(string[] fields)
        {
            string lstrQuery = string.Empty;
            DataTable dtContractDetails = new DataTable();
            string strSymbol = string.Empty;
            string strInstrumentName = string.Empty;
            string strExpiryDate = string.Empty;
            string strOptionType = string.Empty;
            double dStrikePrice = -0.01;

            try
            {
                EnsureNumeric(fields, DrvOrderNumericFields);
                dtContractDetails = clsBALCommon.gobjclsFunction.GETContractDetails(fields[9].Trim(), fields[6].Trim());

                if (dtContractDetails != null && dtContractDetails.Rows.Count > 0)
                {
                    strInstrumentName = dtContractDetails.Rows[0]["INSTRUMENT_NAME"].ToString();
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrumentName.Trim()])
                    {
                        strOptionType = dtContractDetails.Rows[0]["OPTION_TYPE"].ToString();
                        dStrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtContractDetails.Rows[0]["STRIKE_PRICE"].ToString());
                    }
                    else
                    {
                        strOptionType = "XX";
                        dStrikePrice = -0.01;
                    }
                    strSymbol = dtContractDetails.Rows[0]["SYMBOL"].ToString();
                    strExpiryDate = dtContractDetails.Rows[0]["EXPIRY_DATE"].ToString();
                }


                // CDX_ORDERS has no trailing columns, so the last value read is field 70 and a row
                // needs 71 fields. LAST_UPDT_TIME is unquoted here.
                lstrQuery = "Insert into CDX_ORDERS( ORD_ORDER_NO ,ORD_SERIAL_NO ,ORD_ORDER_TYPE,ORD_OPEN_CLOSE,ORD_COVER_UNCOVER,ORD_LEG_NO,ORD_SEM_SMST_SECURITY_ID ,SYMBOL," +
                            "INSTRUMENT,EXPIRY_DATE,STRIKE_PRICE,OPTION_TYPE,ORD_BTM_EMM_MKT_TYPE ,ORD_BTM_BOOK_TYPE ,ORD_EXCH_ID ,ORD_EPM_EM_ENTITY_ID ,ORD_EXCH_ORDER_NO ," +
                            "ORD_CLIENT_ID ,ORD_BUY_SELL_IND ,ORD_TRANS_CODE ,ORD_STATUS ,ORD_ENTRY_DATE ,ORD_ORDER_TIME ,ORD_QTY_ORIGINAL ,ORD_QTY_REMAINING ,ORD_QTY_DISC ,ORD_QTY_DISC_REMAINING " +
                            ",ORD_QTY_FILLED_TODAY ,ORD_ORDER_PRICE ,ORD_TRIGGER_PRICE " +
                            " ,ORD_SPREAD_PRICE_DIFF" +
                            " ,ORD_DISC_QTY_FLG ,ORD_GTC_FLG ,ORD_DAY_FLG ,ORD_IOC_FLG ,ORD_MIN_FILL_FLG ,ORD_MKT_FLG ,ORD_STOP_LOSS_FLG ,ORD_MIT_FLG" +
                            " ,ORD_AON_FLG ,ORD_GOOD_TILL_DAYS ,ORD_GOOD_TILL_DATE ,ORD_ACC_CODE ,ORD_UM_USER_ID ,ORD_MIN_FILL_QTY ,ORD_SETTLEMENT_DAYS ,ORD_COMPETITOR_PERIOD ,ORD_SOLICITOR_PERIOD " +
                            ",ORD_PRO_CLIENT ,ORD_PARTICIPANT_TYPE ,ORD_PARTICIPANT_CODE ,ORD_COUNTER_BROKER_CODE ,ORD_CUSTODIAN_CODE ,ORD_SETTLER ,ORD_REMARKS ,ORD_ERROR_CODE" +
                            " ,ORD_SOURCE_FLG ,ORD_GIVE_UP_FLG" +
                            " ,ORD_D2C1FLAG ,ORD_RETAILFIFLAG " +
                            " ,ORD_INTERNALREFID ,ORD_PRODUCTID ,ORD_ORIGIN" +
                            " ,ORD_TRD_EXCH_TRADE_NO ,ORD_TRD_SERIAL_NO,ORD_TRD_TRANS_CODE,ORD_TRD_STATUS,ORD_TRD_TRADE_QTY,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_TIME," +
                            "ORD_TRD_LAST_MODIFY_TIME,ORD_TRD_MODIFYING_CLIENT_ID,ORD_TRD_SEQ_NO" +
                            ",ORD_BOB_BASKET_ORD_NO,ORD_BOB_BASKET_TYPE,ORD_CLIENT_SETTLEMENT_TYPE " +
                            ",ORD_Reserved " +
                            ",LAST_UPDT_TIME" +
                            ") values( " +
                            "" + fields[0].Trim() + "," + fields[1].Trim() + ",'" + fields[2].Trim() + "','" + fields[3].Trim() + "','" + fields[4].Trim() + "','" + fields[5].Trim() + "','" + fields[6].Trim() + "'," +
                            "'" + strSymbol + "','" + strInstrumentName + "','" + strExpiryDate + "'," + dStrikePrice.ToString() + ",'" + strOptionType + "'," +
                            "'" + fields[7].Trim() + "','" + fields[8].Trim() + "','" + fields[9].Trim() + "','" + fields[10].Trim() + "','" + fields[11].Trim() + "','" + fields[12].Trim() + "','" + fields[13].Trim() + "'," +
                            "" + fields[14].Trim() + ",'" + fields[15].Trim() + "','" + fields[16].Trim() + "','" + fields[17].Trim() + "'," +
                            "" + fields[18].Trim() + "," + fields[19].Trim() + "," + fields[20].Trim() + "," + fields[21].Trim() + "," + fields[22].Trim() + "," + fields[23].Trim() + "," + fields[24].Trim() + "," + fields[25].Trim() + "," + fields[26].Trim() + "," +
                            "" + fields[27].Trim() + "," + fields[28].Trim() + "," + fields[29].Trim() + "," + fields[30].Trim() + "," + fields[31].Trim() + "," + fields[32].Trim() + "," + fields[33].Trim() + "," + fields[34].Trim() + "," + fields[35].Trim() + "," +
                            "'" + fields[36].Trim() + "','" + fields[37].Trim() + "','" + fields[OIB_dAllVWAvgPrice].Trim() + "'," + fields[OIB_NSEBASE_VOL].Trim() + "," + fields[OIB_BSEBASE_VOL].Trim() + "," +
                            "" + fields[OIB_CARRY_FORWARD].Trim() + "," + fields[OIB_D2].Trim() + ",'" + fields[OIB_TOT_EXEC_QTY].Trim() + "','" + fields[OIB_AVG_PRICE].Trim() + "','" + fields[OIB_SOURCE_FLAG].Trim() + "','" + fields[OIB_SALESTRADER_ID].Trim() + "','" + fields[OIB_DSALESTRADER_ID].Trim() + "','" + fields[OIB_DISC_QTY].Trim() + "'," +
                            "'" + fields[OIB_SETTLOR].Trim() + "'," + fields[OIB_EXECUTION_TIME].Trim() + ",'" + fields[OIB_AUTO_FORWARD].Trim() + "','" + fields[OIB_NSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_BSEBASE_AVG_PRICE].Trim() + "','" + fields[OIB_TRIGGER_PRICE].Trim() + "'," +
                            "" + fields[OIB_SERIES_ID].Trim() + ",'" + fields[OIB_NSE_STOP_VOL].Trim() + "','" + fields[OIB_BSE_STOP_VOL].Trim() + "','" + fields[OIB_SPREAD_IND].Trim() + "','" + fields[OIB_SECURITY_ID1].Trim() + "'," +
                            "" + fields[OIB_EXPDATE1].Trim() + ",'" + fields[OIB_COMB_EXPDATE].Trim() + "'," + fields[OIB_TOT_EXEC_QTY1].Trim() + "," + fields[OIB_AVG_PRICE1].Trim() + ",'" + fields[OIB_AVG_PRICE2].Trim() + "'," +
                            "'" + fields[65].Trim() + "','" + fields[66].Trim() + "'," +
                            "'" + fields[67].Trim() + "'," + fields[68].Trim() + "," +
                            "'" + fields[69].Trim() + "','" + fields[70].Trim() + "','" + fields[69].Trim() + "'," +
                            "" + clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(fields[OIB_AVG_PRICE2].Trim())).ToString() + ")";

                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }
        
        /// <summary>
        /// Inserts a client controlled by the logged-in entity. Fields 0 to 32 map one to one to
        /// the columns. iDiscQty, iDecimalPoints, the haircut, exec type and report interval are
        /// written unquoted and must be numeric.
        /// </summary>
        private void InsertIntoClientMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                EnsureNumeric(fields, iDiscQty, iDecimalPoints, ED_DP_HAIRCUT_PCT, EM_EXEC_TYPE, EM_EXEC_REPORT_INTERVAL);
                // Text values are trimmed, but the five unquoted numbers are written as read.
                // NumberStyles.Float in EnsureNumeric accepts leading and trailing spaces.
                lstrQuery = "Insert into client_master( " +
                           "CM_ENTITY_ID ,CM_NAME ,CM_CLIENT_TYPE ,CM_VERIFICATION_CODE ,ED_DP_AVAIL_STAT_FLG ,cRoundTrimFlg ,iDiscQty ,iDecimalPoints ," +
                           "ED_DP_HAIRCUT_PCT ,CM_CONTROLLER_ID ,NSE_Eq_Custodian_Id ,NSE_Drv_Custodian_Id ,BSE_Eq_Custodian_Id ,BSE_Drv_Custodian_Id ,Default_Exch ," +
                           "cRetailFIFlg ,EM_INSTRUMENT ,MARGIN_CC_PRIV_FLAG ,RP_LMT_STRATERGY ,EM_FAMILY_ID ,EM_ACC_TYPE ,EM_EXCH_CLIENT_ID ,EM_RLTN_MNGR ,CM_CA_CLIENT_TYPE ," +
                           "CM_BANK_SET_Account ,CM_DP_SET_Account ,EM_EXEC_TYPE ,EM_EXEC_REPORT_INTERVAL ,EM_EXCH_SPEC_DEC_PTS ,cRoundTrimFlag,KYC,ED_NSE_CDX_DEF_CUST,ED_BSE_CDX_DEF_CUST ) values ( " +
                           "'" + fields[CM_ENTITY_ID].Trim() + "' ,'" + fields[CM_NAME].Trim() + "' ,'" + fields[CM_CLIENT_TYPE].Trim() + "' ,'" + fields[CM_VERIFICATION_CODE].Trim() + "' ,'" + fields[ED_DP_AVAIL_STAT_FLG].Trim() + "' ,'" + fields[cRoundTrimFlg].Trim() + "' ," +
                           "" + fields[iDiscQty] + " ," + fields[iDecimalPoints] + " ," + fields[ED_DP_HAIRCUT_PCT] + " ,'" + fields[CM_CONTROLLER_ID].Trim() + "' ," +
                           "'" + fields[NSE_Eq_Custodian_Id].Trim() + "' ,'" + fields[NSE_Drv_Custodian_Id].Trim() + "' ,'" + fields[BSE_Eq_Custodian_Id].Trim() + "' ,'" + fields[BSE_Drv_Custodian_Id].Trim() + "' ," +
                           "'" + fields[Default_Exch].Trim() + "' ," + "'" + fields[cRetailFIFlg].Trim() + "' ,'" + fields[EM_INSTRUMENT].Trim() + "' ,'" + fields[MARGIN_CC_PRIV_FLAG].Trim() + "' ," +
                           "'" + fields[RP_LMT_STRATERGY].Trim() + "' ,'" + fields[EM_FAMILY_ID].Trim() + "' ,'" + fields[EM_ACC_TYPE].Trim() + "' ,'" + fields[EM_EXCH_CLIENT_ID].Trim() + "' ," +
                           "'" + fields[EM_RLTN_MNGR].Trim() + "' ,'" + fields[CM_CA_CLIENT_TYPE].Trim() + "' ,'" + fields[CM_BANK_SET_Account].Trim() + "' ,'" + fields[CM_DP_SET_Account].Trim() + "', " +
                           "" + fields[EM_EXEC_TYPE] + " ," + fields[EM_EXEC_REPORT_INTERVAL] + " ," +
                           "'" + fields[EM_EXCH_SPEC_DEC_PTS].Trim() + "', '" + fields[cRoundTrimFlag].Trim() + "' ,'" + fields[KYC].Trim() + "' ,'" + fields[ED_NSE_CDX_DEF_CUST].Trim() + "', '" + fields[ED_BSE_CDX_DEF_CUST].Trim() + "'  )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same layout as the client master, written to the remote client table for clients of
        /// other controllers.
        /// </summary>
        private void InsertIntoRemoteClientMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                EnsureNumeric(fields, iDiscQty, iDecimalPoints, ED_DP_HAIRCUT_PCT, EM_EXEC_TYPE, EM_EXEC_REPORT_INTERVAL);
                lstrQuery = "Insert into Remote_Client_Master( " +
                           "CM_ENTITY_ID ,CM_NAME ,CM_CLIENT_TYPE ,CM_VERIFICATION_CODE ,ED_DP_AVAIL_STAT_FLG ,cRoundTrimFlg ,iDiscQty ,iDecimalPoints ," +
                           "ED_DP_HAIRCUT_PCT ,CM_CONTROLLER_ID ,NSE_Eq_Custodian_Id ,NSE_Drv_Custodian_Id ,BSE_Eq_Custodian_Id ,BSE_Drv_Custodian_Id ,Default_Exch ," +
                           "cRetailFIFlg ,EM_INSTRUMENT ,MARGIN_CC_PRIV_FLAG ,RP_LMT_STRATERGY ,EM_FAMILY_ID ,EM_ACC_TYPE ,EM_EXCH_CLIENT_ID ,EM_RLTN_MNGR ,CM_CA_CLIENT_TYPE ," +
                           "CM_BANK_SET_Account ,CM_DP_SET_Account ,EM_EXEC_TYPE ,EM_EXEC_REPORT_INTERVAL ,EM_EXCH_SPEC_DEC_PTS ,cRoundTrimFlag,KYC,ED_NSE_CDX_DEF_CUST,ED_BSE_CDX_DEF_CUST ) values ( " +
                           "'" + fields[CM_ENTITY_ID].Trim() + "' ,'" + fields[CM_NAME].Trim() + "' ,'" + fields[CM_CLIENT_TYPE].Trim() + "' ,'" + fields[CM_VERIFICATION_CODE].Trim() + "' ,'" + fields[ED_DP_AVAIL_STAT_FLG].Trim() + "' ,'" + fields[cRoundTrimFlg].Trim() + "' ," +
                           "" + fields[iDiscQty] + " ," + fields[iDecimalPoints] + " ," + fields[ED_DP_HAIRCUT_PCT] + " ,'" + fields[CM_CONTROLLER_ID].Trim() + "' ," +
                           "'" + fields[NSE_Eq_Custodian_Id].Trim() + "' ,'" + fields[NSE_Drv_Custodian_Id].Trim() + "' ,'" + fields[BSE_Eq_Custodian_Id].Trim() + "' ,'" + fields[BSE_Drv_Custodian_Id].Trim() + "' ," +
                           "'" + fields[Default_Exch].Trim() + "' ," + "'" + fields[cRetailFIFlg].Trim() + "' ,'" + fields[EM_INSTRUMENT].Trim() + "' ,'" + fields[MARGIN_CC_PRIV_FLAG].Trim() + "' ," +
                           "'" + fields[RP_LMT_STRATERGY].Trim() + "' ,'" + fields[EM_FAMILY_ID].Trim() + "' ,'" + fields[EM_ACC_TYPE].Trim() + "' ,'" + fields[EM_EXCH_CLIENT_ID].Trim() + "' ," +
                           "'" + fields[EM_RLTN_MNGR].Trim() + "' ,'" + fields[CM_CA_CLIENT_TYPE].Trim() + "' ,'" + fields[CM_BANK_SET_Account].Trim() + "' ,'" + fields[CM_DP_SET_Account].Trim() + "', " +
                           "" + fields[EM_EXEC_TYPE] + " ," + fields[EM_EXEC_REPORT_INTERVAL] + " ," +
                           "'" + fields[EM_EXCH_SPEC_DEC_PTS].Trim() + "', '" + fields[cRoundTrimFlag].Trim() + "' ,'" + fields[KYC].Trim() + "' ,'" + fields[ED_NSE_CDX_DEF_CUST].Trim() + "', '" + fields[ED_BSE_CDX_DEF_CUST].Trim() + "'  )";

                
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        #region QBID(Sep 2014)
        private void InsertIntoAmcMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // Both values are quoted, so no numeric check is needed. A row needs two fields.
                lstrQuery = "Insert into AMC_MASTER(AMC_ID ,AMC_NAME ) values( '" + fields[AMC_ID] + "' ,'" +
                            fields[AMC_NAME] + "' )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }
        //MOFD(Aug-2015)
        private void InsertIntoExchSeriesOpTime(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // All four values are quoted, so start and end times are stored exactly as the
                // file gives them.
                lstrQuery = "Insert into MF_EXCH_SERIES_OPERATION_TIME(MEST_EXCH_ID ,MEST_SERIES ,MEST_START_TIME ,MEST_END_TIME" +
                            ") values( '" + fields[MEST_EXCH_ID] + "' ,'" + fields[MEST_SERIES] + "' ,'" + fields[MEST_START_TIME] + "' ,'" + fields[MEST_END_TIME] + "' )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        //OFB (SecurityMaster)
        private void InsertIntoOFBMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // Fields 5, 6 and 16 to 19 are written unquoted. The row needs at least 29 fields.
                EnsureNumeric(fields, 5, 6, 16, 17, 18, 19);
                // Positions map in order to the 29 columns, so field 5 is the floor price and
                // field 6 the lot size.
                lstrQuery = "Insert into OFB_SECURITY_MASTER( OSM_SYMBOL ,OSM_ISIN ,OSM_SECURITY_NAME ,OSM_START_DATE ,OSM_END_DATE ,OSM_FLOOR_PRICE " +
                          ",OSM_LOT_SIZE ,OSM_DAILY_CUT_OFF_TIME ,OSM_LAST_DAY_CUT_OFF_TIME ,OSM_MOD_ALLWD_LOW_QTY_FLG ,OSM_MOD_ALLWD_UPPER_QTY_FLG " +
                          ",OSM_CANCEL_ALLWD_FLG ,OSM_OFB_TYPE ,OSM_COMPANY_NAME ,OSM_ACQUIRER_NAME ,OSM_EXCH_ID ,OSM_MIN_INVESTMENT_VAL " +
                          ",OSM_MAX_INVESTMENT_VAL ,OSM_TICK_SIZE ,OSM_MIN_SHARES ,OSM_NRI_ALLOWED ,OSM_ISSUE_TYPE ,OSM_STATUS,OSM_SETTLEMENT_DATE,OSM_LAST_DAY_MOD_FLG,OSM_LAST_DAY_CAN_FLG ,OSM_MOD_ALLWD_LOW_PRCE_FLG" +
                          ",OSM_MOD_ALLWD_UPPER_PRCE_FLG ,OSM_RECORD_DATE" +
                          ") values( '" + fields[0] + "' ,'" + fields[1] + "' ,'" + fields[2] + "' ,'" + fields[3] + "' ,'" + fields[4] + "' ," + fields[5] + " ," +
                          "" + fields[6] + " ,'" + fields[7] + "' ,'" + fields[8] + "' ,'" + fields[9] + "' ,'" + fields[10] + "' ,'" + fields[11] + "' ," +
                          "'" + fields[12] + "' ,'" + fields[13] + "' ,'" + fields[14] + "' ,'" + fields[15] + "' ," + fields[16] + " ," +
                          "" + fields[17] + " ," + fields[18] + " ," + fields[19] + " ,'" + fields[20] + "' ,'" + fields[21] + "' " +
                          ",'" + fields[22] + "' ,'" + fields[23] + "' ,'" + fields[24] + "' ,'" + fields[25] + "' ,'" + fields[26] + "' ,'" + fields[27] + "' ,'" + fields[28] + "' )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }
        //OFB (PreOpenMaster)
        private void InsertIntoPreOpenMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // Three quoted values in column order and no numeric check. A row needs three
                // fields.
                lstrQuery = "Insert into PRE_OPEN_SECURITY_MASTER(PE_SEM_EXCHID ,PE_SEM_SMST_SECURITYID ,PE_SEM_STATUS) values( '" + fields[0] + "' ,'" + fields[1] + "' ,'" + fields[2] + "' )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }
        //CMD Participant
        private void InsertIntoCmdParticipant(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // Five quoted values in file order, so a row needs five fields.
                lstrQuery = "Insert into CMD_PARTICIPANT_MASTER(PM_EXM_EXCH_ID,PM_PARTICIPANT_ID ,PM_PARTICIPANT_NAME,PM_STATUS,PM_DELETE_FLG) values( '" + fields[0] + "' ,'" + fields[1] + "' ,'" + fields[2] + "' ,'" + fields[3] + "' ,'" + fields[4] + "' )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        // Equity, derivative and currency participants share the commodity participant layout
        private void InsertIntoParticipant(string pstrTableName, string[] fields)
        {
            // The table name goes straight into the statement. ReadFTPFile passes only the three
            // participant names that reach this case.
            string lstrQuery = "Insert into " + pstrTableName + "(PM_EXM_EXCH_ID,PM_PARTICIPANT_ID ,PM_PARTICIPANT_NAME,PM_STATUS,PM_DELETE_FLG) values( '" + fields[0] + "' ,'" + fields[1] + "' ,'" + fields[2] + "' ,'" + fields[3] + "' ,'" + fields[4] + "' )";
            // There is no try/rethrow wrapper here, but an exception still reaches ReadFTPFile's
            // per-row catch.
            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
        }

        private void InsertIntoMFESSMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // MFE rows carry an exchange id at position 6, which the MFD variant lacks. A row
                // needs seven fields.
                lstrQuery = "Insert into MFE_SCHEME_SWITCH_MASTER(MSS_SCHEME_ID, MSS_ALLOWED_SWITCH_SCHEME_ID ," +
                                        "MSS_FROM_DATE, MSS_TO_DATE, MSS_STATUS, MSS_RECORD_STATUS,MSS_EXCHANGE_ID" +
                                        ") values( '" + fields[0] + "' ,'" + fields[1] + "' ,'" + fields[2] + "' ,'" + fields[3] + "' ,'" + fields[4] + "' ,'" + fields[5] + "' ,'" + fields[6] + "' )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }
        
        private void InsertIntoQuickSIPMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // Fields 0, 5, 8, 11, 12 and 13 are written unquoted and checked as numbers.
                EnsureNumeric(fields, 0, 5, 8, 11, 12, 13);
                // Fields 0, 5, 8, 11, 12 and 13 are the ref id, valid period, number of
                // securities, minimum value, minimum tenure and step-up.
                lstrQuery = "Insert into QUICK_SIP_TEMPLATE_MASTER(qstm_sip_order_ref_id ,qstm_template_name ,qstm_sip_type, qstm_start_date" +
                                        ",qstm_frequency_type,qstm_valid_period,qstm_status,qstm_remarks,qstm_number_of_securities" +
                                        ",qstm_basket_type ,qstm_template_type ,qstm_minimum_value ,qstm_minimum_tenure ,qstm_step_up) values( " +
                                        "" + fields[0] + " ,'" + fields[1] + "' ,'" + fields[2] + "' ,'" + fields[3] + "' ,'" + fields[4] + "' ," + fields[5] + " ,'" + fields[6] + "' ,'" + fields[7] + "' ," + fields[8] + " ,'" + fields[9] + "' ,'" + fields[10] + "' ," + fields[11] +
                                        " ," + fields[12] + " ," + fields[13] + " )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        private void InsertIntoQuickSIPDetailMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // Fields 0, 1, 6 and 7 are written unquoted and checked as numbers.
                EnsureNumeric(fields, 0, 1, 6, 7);
                // Fields 0, 1, 6 and 7 are the ref id, sort serial, amount and quantity. A row
                // needs 12 fields.
                lstrQuery = "Insert into QUICK_SIP_TEMPLATE_DETAILS(qstd_order_ref_id ,qstd_sort_serial_no ,qstd_exch_id ,qstd_security_id ,qstd_template_name" +
                                        ",qstd_sip_type ,qstd_amount ,qstd_qty ,qstd_grp_series_id ,qstd_isin_code ,qstd_action_flg ,qstd_sequence_no" +
                                        ") values( " +
                                        "" + fields[0] + " ," + fields[1] + " ,'" + fields[2] + "' ,'" + fields[3] + "' ,'" + fields[4] + "' ,'" + fields[5] + "' ," + fields[6] + " ," + fields[7] + " ,'" + fields[8] +
                                        "','" + fields[9] + "','" + fields[10] + "','" + fields[11] + "'  )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        private void InsertIntoMFDSSMaster(string[] fields)
        {
            string lstrQuery = string.Empty;

            try
            {
                // Six quoted values with no exchange column, so a row needs six fields.
                lstrQuery = "Insert into MFD_SCHEME_SWITCH_MASTER(MSS_SCHEME_ID, MSS_ALLOWED_SWITCH_SCHEME_ID ," +
                                        "MSS_FROM_DATE, MSS_TO_DATE, MSS_STATUS, MSS_RECORD_STATUS" +
                                        ") values( '" + fields[0] + "' ,'" + fields[1] + "' ,'" + fields[2] + "' ,'" + fields[3] + "' ,'" + fields[4] + "' ,'" + fields[5] + "' )";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrQuery);
            }
            catch
            {
                throw;
            }
        }

        // Field positions written into the order statements as numeric literals
        private static readonly int[] DrvOrderNumericFields = { 0, 1, 14, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 39, 40, 41, 42, 50, 55, 60, 62, 63, 68 };
        /// <summary>
        /// The equity list differs because ORDERS quotes other positions; for example, field 1 is
        /// quoted there and field 10 is not. Adding or quoting a value in an insert means updating
        /// its list.
        /// </summary>
        private static readonly int[] EquOrderNumericFields = { 0, 10, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 34, 35, 36, 37, 53, 54, 58, 59, 60, 63, 65, 66, 69, 71 };

        /// <summary>
        /// Throws FormatException for the first listed field that does not parse as an
        /// invariant-culture number, for example "12,5" or an empty string. An index past the end
        /// of the row throws IndexOutOfRangeException instead. Either way the caller's per-row
        /// handler logs and skips the row.
        /// </summary>
        private static void EnsureNumeric(string[] fields, params int[] indexes)
        {
            foreach (int index in indexes)
            {
                double value;
                // NumberStyles.Float accepts surrounding spaces, a sign, a decimal point and an
                // exponent, but no thousands separator, so 1e3 passes while 1,000 fails.
                if (!double.TryParse(fields[index], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    throw new FormatException("Field " + index + " is not numeric: " + fields[index]);
            }
        }
        #endregion Orders/Trades
        #endregion
      
    }
}
