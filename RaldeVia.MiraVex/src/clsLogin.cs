/*
 * Holds the signed-in user's session and settings in one partial class. This includes server and
 * broadcast ports, business dates per segment, service endpoint strings and credentials, password
 * rule switches, feature rights and FTP settings. Nearly every member is a plain field with a
 * get/set property that passes the value through unchanged; DaysAllowed is the one property that
 * converts, narrowing a stored long to int. Constants supply table keys for the master data sets
 * and zero-based column positions for reason, security and instrument master rows, so any reader
 * of those rows must follow the same column order. No call order is enforced: a property read
 * before it is set returns its type's default, and SetLocalTime is a static import that needs no
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib;
using TormeDex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace RaldeVia.MiraVex
{
    public partial class clsLogin
    {
        #region "Class vars"
        /// <summary>
        /// Table names used as keys for the master data sets. They are kept as constants so every
        /// lookup spells a table the same way. Renaming a value here changes which table or cache
        /// entry is read.
        /// </summary>
        private const string _securityMaster = "SECURITY_EXCH_MAP";
        /// <summary>
        /// The Equ, Drv, Cdx and Cmd prefixes each name a separate security map table, while
        /// _securityMaster above has no prefix. Code that chooses a table by segment must pick the
        /// matching constant, or it reads another segment's rows.
        /// </summary>
        private const string _EqusecurityMaster = "EQU_SECURITY_EXCH_MAP";
        private const string _DrvsecurityMaster = "DRV_SECURITY_EXCH_MAP";
        private const string _CdxsecurityMaster = "CDX_SECURITY_EXCH_MAP";
        private const string _CmdsecurityMaster = "CMD_SECURITY_EXCH_MAP";
        /// <summary>
        /// This is the unprefixed reason table and its Cmd form. With _EquReasonMaster and
        /// _DrvReasonMaster below, the class declares four reason table keys, one to choose per
        /// segment.
        /// </summary>
        private const string _reasonMaster = "EXCH_REASON_MASTER";
        private const string _reasonMasterCmd = "CMD_EXCH_REASON_MASTER";
        /// <summary>
        /// Key for the portfolio master set. It has only one form, with no per-segment variants.
        /// </summary>
        private const string _portfolioMaster = "PORTFOLIO_MASTER";
        /// <summary>
        /// Only an Equ form of the bhav copy key is declared, so a lookup for it has no segment
        /// choice to make.
        /// </summary>
        private const string _EquBhavCopy = "EQU_BHAVCOPY";
        private const string _EquReasonMaster = "EQU_EXCH_REASON_MASTER";
        private const string _DrvReasonMaster = "DRV_EXCH_REASON_MASTER";
        /// <summary>
        /// The client master names are public, unlike the other master names, so code outside this
        /// class can name the same tables.
        /// </summary>
        public const string _clientMaster = "CLIENT_MASTER";
        /// <summary>
        /// Public like _clientMaster, so outside code can name the local and the remote client
        /// tables with the same spelling used here.
        /// </summary>
        public const string _remoteClientMaster = "REMOTE_CLIENT_MASTER";
        /// <summary>
        /// These two keys stay private, so code outside this class cannot refer to them by
        /// constant.
        /// </summary>
        private const string _rdaMaster = "RDAMASTER";
        private const string _instrumentMaster = "INSTRUMENT_MASTER";
        /// <summary>
        /// The mutual fund scheme, switch and SIP master keys are public, while the registered
        /// holders key two lines down stays private.
        /// </summary>
        public const string _mfSchemeMaster = "MF_SCHEME_MASTER";
        public const string _mfdSwitchMaster = "MFD_SCHEME_SWITCH_MASTER";
        public const string _mfdSIPMaster = "MFD_SIP_MASTER";
        private const string _mfdRegisteredHolders = "REGISTERED_HOLDERS_DETAILS";
        /// <summary>
        /// This value is in mixed case, unlike the upper-case keys around it, so any case-sensitive
        /// lookup must match it exactly as written.
        /// </summary>
        private const string _ILSementSecurity = "ILSementSecurity";
        /// <summary>
        /// Key for the spread combination master.
        /// </summary>
        private const string _spreadMaster = "SPREAD_CMB_MASTER";
        /// <summary>
        /// Positions keys exist for three segments, DRV, CDX and CMD. No equity positions key
        /// appears among these constants.
        /// </summary>
        private const string _DRV_POSITIONS = "DRV_POSITIONS";
        private const string _CDXPositions = "CDX_POSITIONS";
        private const string _CMDPositions = "CMD_POSITIONS";

        /// <summary>
        /// The equity participant key has no prefix in its value, while the other three carry DRV,
        /// CDX or CMD. A caller choosing by segment maps equity to the plain PARTICIPANT_MASTER.
        /// </summary>
        private const string _EquParticipantMaster = "PARTICIPANT_MASTER";
        private const string _DrvParticipantMaster = "DRV_PARTICIPANT_MASTER";
        private const string _CdxParticipantMaster = "CDX_PARTICIPANT_MASTER";
        private const string _CmdParticipantMaster = "CMD_PARTICIPANT_MASTER";
        #endregion "Master Tables"
        #region "FromDB"
        /// <summary>
        /// Static event, so it is shared by every instance of this class. A handler attached once
        /// stays attached until it is removed.
        /// </summary>
        public static event  UploadFile UploadSingleFileEvent;

        /// <summary>
        /// Update markers for the security exchange map and the reason master. Both start false
        /// when an instance is created.
        /// </summary>
        private bool mblnSecExchMapUpdated;
        private bool mblnReasonMasterUpdated;
        /// <summary>
        /// Stored as a long but exposed through DaysAllowed as an int. See the cast there.
        /// </summary>
        private long mlngDaysAllowed;
        /// <summary>
        /// Ports for the common, broadcast, RMI and algo RMI channels. Each is zero until set, and
        /// no range check is made, so a negative value or one above 65535 is kept as given.
        /// </summary>
        private int mintCommonPort;
        private int mintBcastPort;
        private int mintRmiPort;
        private int mintAlgoRmiPort;
        /// <summary>
        /// Held as text, so comparing two versions means comparing strings or parsing them outside
        /// this class.
        /// </summary>
        private string mstrCurrentVersion;
        /// <summary>
        /// A char defaults to '\0', so UserType reads '\0' until a value is assigned.
        /// </summary>
        private char mchrUserType;
        /// <summary>
        /// Public field of type int despite the string-style prefix. MstrSftpPort reads and writes
        /// this same field, so both ways of access see one value.
        /// </summary>
        public int mstrSftpPort;

        /// <summary>
        /// Single-precision floats keep about seven significant digits. For example, 0.1 is stored
        /// as roughly 0.100000001.
        /// </summary>
        private float msngCmInterestRate;
        private float msngglobalvolatility;
        /// <summary>
        /// Exposed unchanged by BosUserId. It is 0 until assigned.
        /// </summary>
        private long mlngBosUserId;
        /// <summary>
        /// These derivative and equity rates are separate from the futures and options rates
        /// further down. Setting BrokForDrvBuy does not change BrokForFutBuy or BrokForOptBuy.
        /// </summary>
        private double mdblBrokForDrvBuy;
        private double mdblBrokForDrvSell;
        private double mdblBrokForEquBuy;
        private double mdblBrokForEquSell;
        /// <summary>
        /// Initial margin as a double, returned exactly as stored with no scaling.
        /// </summary>
        private double mdblInitialMargin;
        /// <summary>
        /// Op_Type's char is kept apart from mchrSTOpType further down, so the two operation types
        /// can differ.
        /// </summary>
        private char mchrOp_Type;
        /// <summary>
        /// Backs isDailUp and defaults to false.
        /// </summary>
        private bool mbIsDailup;
        /// <summary>
        /// Count of failed sign-in attempts, held as given. Nothing in this class checks it against
        /// a limit.
        /// </summary>
        private int mintUnSucessfullAttempts;
        /// <summary>
        /// Backs PasswordResetFlag. As with the other char flags, '\0' is what an unset flag
        /// returns.
        /// </summary>
        private char mchrPasswordResetFlag;
        /// <summary>
        /// Role held as an int, exposed through Dealer_Role with no mapping to named roles.
        /// </summary>
        private int mintDealer_Role;
        /// <summary>
        /// Stored with no scaling, so the unit of the percentage is whatever the writer used.
        /// </summary>
        private double mdblLimitMarkupPercentage;
        /// <summary>
        /// Backs DUMMY_CORRESPONDENT_BROKER_ID, a long that starts at 0.
        /// </summary>
        private long mlngDUMMY_CORRESPONDENT_BROKER_ID;
        /// <summary>
        /// The field is spelled mchrPwrdFirstLetterAlphabet while its property is
        /// PwdFirstLetterAlphabet. Search by the property name when tracing where it is set.
        /// </summary>
        private char mchrPwrdFirstLetterAlphabet;
        private char mchrPwdOneLwrCaseChar;
        private char mchrPwdOneUpperCaseChar;
        private char mchrPwdOneNumeric;
        private char mchrPwdOneSpecialChar;
        /// <summary>
        /// Minimum length is a long while the maximum is a double. A check comparing a password
        /// length with both mixes integer and floating comparison.
        /// </summary>
        private long mlngPwdMinLength = 8L;
        /// <summary>
        /// With the minimum of 8 above, a new instance allows lengths 8 through 15 when both limits
        /// are read as inclusive. Changing either default changes that range for every new
        /// instance.
        /// </summary>
        private double mdblPwdMaxLength = 15.0;
        /// <summary>
        /// Switches for the reserved-word and three-character-difference rules. Each is '\0' until
        /// set.
        /// </summary>
        private char mchrPwdCheckReserveWord;
        private char mchrPwdThreeCharDiff;
        /// <summary>
        /// DP flags as single chars, read back unchanged through DP_DBLINK_FLG and DP_FLG.
        /// </summary>
        private char mchrDP_DBLINK_FLG;
        private char mchrDP_FLG;
        /// <summary>
        /// Relay port, kept apart from the other ports and zero until set.
        /// </summary>
        private int mintRelayPort;

        /// <summary>
        /// Business dates per segment. Each is independent, so setting one never moves another.
        /// </summary>
        private System.DateTime mdtCurrentCmDate;
        /// <summary>
        /// Each date defaults to DateTime.MinValue until assigned, so a reader can test for
        /// MinValue to see whether a date was ever set.
        /// </summary>
        private System.DateTime mdtCurrentMFDate;
        private System.DateTime mdtCurrentTradeDate;
        private System.DateTime mdtCurrentDrvDate;
        /// <summary>
        /// These fields say DMD while their properties say CMD: CurrentMCXCMDDate reads
        /// mdtCurrentMCXDMDDate and CurrentNCDEXCMDDate reads mdtCurrentNCDEXDMDDate.
        /// </summary>
        private System.DateTime mdtCurrentMCXDMDDate;
        private System.DateTime mdtCurrentNCDEXDMDDate;
        /// <summary>
        /// Backs UpdateBy. It is null until set.
        /// </summary>
        private string mstrUpdateBy;
        /// <summary>
        /// Backs branch_client_dload, which keeps the same lower-case spelling as this field.
        /// </summary>
        private string mstrbranch_client_dload;

        /// <summary>
        /// Dealer id held as a string, so leading zeros or letters are kept.
        /// </summary>
        private string mstrDealerId;

        /// <summary>
        /// Funds transfer and release switches are independent chars, so one can be set without the
        /// other.
        /// </summary>
        private char mchrFundsTransfer;
        private char mchrFundsRelease;
        /// <summary>
        /// Public field that also backs the tholdtime property. A write through either one is seen
        /// by the other.
        /// </summary>
        public bool mtholdtime;
        /// <summary>
        /// Backs HistoryRepDays and starts at 0.
        /// </summary>
        private int mshtHistoryRepDays;
        /// <summary>
        /// Backs NoOfIncrFiles, a count that starts at 0.
        /// </summary>
        private int mintNoOfIncrFiles;
        /// <summary>
        /// Three FTP paths, one each for tick, trade and order files. Each is set on its own.
        /// </summary>
        private string mstrTickFtpPath;
        private string mstrTradesFtpPath;
        private string mstrOrdersFtpPath;
        /// <summary>
        /// Backs ClientTypeVisible and defaults to false.
        /// </summary>
        private bool mblnClientTypeVisible;
        /// <summary>
        /// Eight broadcast ports, one per exchange and segment plus a common one. None is derived
        /// from mintBcastPort, so each must be set separately.
        /// </summary>
        private int mintNseDrvBroadcastPort;
        private int mintBseDrvBroadcastPort;
        private int mintNseEqBroadcastPort;
        private int mintBseEqBroadcastPort;
        private int mintCommonBroadcastPort;
        private int mintCdxBroadcastPort;
        private int mintMcxCmdBroadcastPort;
        private int mintNcdexCmdBroadcastPort;
        /// <summary>
        /// Backs IPAddr and is separate from the InIPaddress string, so the two addresses can hold
        /// different values.
        /// </summary>
        private string mstrIPAddr;
        /// <summary>
        /// Ratio held as a double with no range check.
        /// </summary>
        private double mdblCurrRatio;
        /// <summary>
        /// Separate from mchrOp_Type, so STOpType and Op_Type can differ.
        /// </summary>
        private char mchrSTOpType;
        /// <summary>
        /// Futures and options brokerage rates per side, independent of the derivative rates above.
        /// </summary>
        private double mdblBrokForFutBuy;
        private double mdblBrokForFutSell;
        private double mdblBrokForOptBuy;
        private double mdblBrokForOPtSell;
        /// <summary>
        /// Kept as text, so a caller who needs a number must parse it; a non-numeric value is not
        /// rejected here.
        /// </summary>
        private string mstrMinQ;

        /// <summary>
        /// Feature right flags. Every one defaults to false, so a right that is never set reads as
        /// not granted.
        /// </summary>
        private bool mblnSecMonitor;
        private bool mblnExcelWatch;
        private bool mblnHeatMap;
        private bool mblnArbitWatch;
        private bool mblnBasketTrading;
        private bool mblnProgramTrading;
        private bool mblnOIgeneration;
        /// <summary>
        /// The plain and bulk algo rights live in two fields, exposed through gbAlgoPrivilege and
        /// gbBulkAlgoPrevilege.
        /// </summary>
        private bool mblnAlgoPriv;
        private bool mblnBulkAlgoPriv;
        /// <summary>
        /// These back FTPAllowed and DownloadAllowed, not the public fields FTP_Alllowed and
        /// Download_Allowed.
        /// </summary>
        private bool mblnFTPAllowed;
        private bool mblnDownloadAllowed;
        /// <summary>
        /// Four last-run timestamps, each DateTime.MinValue until set.
        /// </summary>
        private System.DateTime mdtLastFTPTime;
        private System.DateTime mdtLastCMDt;
        private System.DateTime mdtLastCMDrvDt;
        private System.DateTime mdtLastCMTrdDt;
        /// <summary>
        /// Session number held as an int, starting at 0.
        /// </summary>
        private int mintBSESession;
        /// <summary>
        /// Backs SingleFilePath and is null until set.
        /// </summary>
        private string mstrSingleFilePath;

        /// <summary>
        /// Unlike the other fields, this one has no m prefix. FtpDownloadReq is the property that
        /// reads and writes it.
        /// </summary>
        private char chrFtpDownloadReq;
        #endregion
        #region "Class property"

        /// <summary>
        /// Auto-property with its own hidden storage. It is separate from ITS_UPI_Hold_URL, which
        /// differs only in letter case and reads mchrBank_bm_url. A value set through one name is
        /// not visible through the other.
        /// </summary>
        public string Its_UPI_Hold_URL { get; set; }

        /// <summary>
        /// The properties below are plain get/set wrappers over the fields above. They do no
        /// validation, so zero, empty or default values pass through unchanged.
        /// </summary>
        public DateTime CurrentCmDate
        {
            get
            {
                return mdtCurrentCmDate;
            }

            set
            {
                mdtCurrentCmDate = value;
            }
        }

        /// <summary>
        /// The setter stores zero or negative counts unchanged.
        /// </summary>
        public int NoOfIncrFiles
        {
            get
            {
                return mintNoOfIncrFiles;
            }

            set
            {
                mintNoOfIncrFiles = value;
            }
        }

        /// <summary>
        /// Reads and writes mstrAutoUpdateUrl. The property and field differ in the case of Url,
        /// which only matters when searching by name.
        /// </summary>
        public string AutoUpdateURL
        {
            get
            {
                return mstrAutoUpdateUrl;
            }

            set
            {
                mstrAutoUpdateUrl = value;
            }
        }

        /// <summary>
        /// Reads false until something writes either this property or the public field mtholdtime.
        /// </summary>
        public bool tholdtime
        {
            get
            {
                return mtholdtime;
            }

            set
            {
                mtholdtime = value;
            }
        }

        /// <summary>
        /// A caller holding a double must cast it to float, which can round. For example, 0.1
        /// becomes about 0.100000001.
        /// </summary>
        public float CmInterestRate
        {
            get
            {
                return msngCmInterestRate;
            }

            set
            {
                msngCmInterestRate = value;
            }
        }

        /// <summary>
        /// Trade date, kept apart from CurrentCmDate and CurrentDrvDate.
        /// </summary>
        public DateTime CurrentTradeDate
        {
            get
            {
                return mdtCurrentTradeDate;
            }

            set
            {
                mdtCurrentTradeDate = value;
            }
        }

        /// <summary>
        /// Derivative date; setting it leaves the other segment dates unchanged.
        /// </summary>
        public DateTime CurrentDrvDate
        {
            get
            {
                return mdtCurrentDrvDate;
            }

            set
            {
                mdtCurrentDrvDate = value;
            }
        }

        public DateTime CurrentMCXCMDDate
        {
            get
            {
                return mdtCurrentMCXDMDDate;
            }

            set
            {
                mdtCurrentMCXDMDDate = value;
            }
        }
        public DateTime CurrentNCDEXCMDDate
        {
            get
            {
                return mdtCurrentNCDEXDMDDate;
            }

            set
            {
                mdtCurrentNCDEXDMDDate = value;
            }
        }

        /// <summary>
        /// Mutual fund date, stored the same way as the other segment dates.
        /// </summary>
        public DateTime CurrentMFDate
        {
            get
            {
                return mdtCurrentMFDate;
            }

            set
            {
                mdtCurrentMFDate = value;
            }
        }


        /// <summary>
        /// Getter and setter over mintRelayPort with no range check.
        /// </summary>
        public int RelayPort
        {
            get
            {
                return mintRelayPort;
            }

            set
            {
                mintRelayPort = value;
            }
        }

        /// <summary>
        /// Stores the updater name as given, including null.
        /// </summary>
        public string UpdateBy
        {
            get
            {
                return mstrUpdateBy;
            }

            set
            {
                mstrUpdateBy = value;
            }
        }

        /// <summary>
        /// Lower-case property name kept as declared. Callers must use this exact spelling.
        /// </summary>
        public string branch_client_dload
        {
            get
            {
                return mstrbranch_client_dload;
            }

            set
            {
                mstrbranch_client_dload = value;
            }
        }

        /// <summary>
        /// Service endpoint and credential strings are kept as given. The setters do no check for
        /// null or empty values.
        /// </summary>
        public string Its_Hold_Rel_Servlet_Ows
        {
            get
            {
                return mchrIts_Hold_Rel_Servlet_Ows;
            }

            set
            {
                mchrIts_Hold_Rel_Servlet_Ows = value;
            }
        }

        /// <summary>
        /// This pass string pairs with Its_Hold_Rel_Servlet_Ows above. The two are set
        /// independently, so a caller must set both for one endpoint.
        /// </summary>
        public string ItS_Hold_Rel_Servlet_Pass_Ows
        {
            get
            {
                return mchrItS_Hold_Rel_Servlet_Pass_Ows;
            }

            set
            {
                mchrItS_Hold_Rel_Servlet_Pass_Ows = value;
            }
        }

        /// <summary>
        /// This servlet string and ItS_Demat_Bal_Pass below are another endpoint and pass pair, set
        /// one at a time.
        /// </summary>
        public string Its_Demat_Bal_Servlet
        {
            get
            {
                return mchrIts_Demat_Bal_Servlet;
            }

            set
            {
                mchrIts_Demat_Bal_Servlet = value;
            }
        }

        /// <summary>
        /// Note the capital S in ItS; the property name must be spelled exactly so.
        /// </summary>
        public string ItS_Demat_Bal_Pass
        {
            get
            {
                return mchrIts_Demat_Bal_Pass;
            }

            set
            {
                mchrIts_Demat_Bal_Pass = value;
            }
        }

        /// <summary>
        /// The bank balance servlet and its pass below form one more pair, each stored unchanged.
        /// </summary>
        public string Its_Bank_Bal_Servlet
        {
            get
            {
                return mchrIts_Bank_Bal_Servlet;
            }

            set
            {
                mchrIts_Bank_Bal_Servlet = value;
            }
        }

        public string ItS_Bank_Bal_Pass
        {
            get
            {
                return mchrIts_Bank_Bal_Pass;
            }

            set
            {
                mchrIts_Bank_Bal_Pass = value;
            }
        }

        /// <summary>
        /// The DP URL and ITS_DP_PASS further down are separate fields, so changing one keeps the
        /// other.
        /// </summary>
        public string ITS_DP_URL
        {
            get
            {
                return mchrITS_DP_URL;
            }

            set
            {
                mchrITS_DP_URL = value;
            }
        }
        /// <summary>
        /// Returns mchrBank_bm_url, not the Its_UPI_Hold_URL auto-property. Callers must use the
        /// same spelling for reading and writing.
        /// </summary>
        public string ITS_UPI_Hold_URL
        {
            get
            {
                return mchrBank_bm_url;
            }

            set
            {
                mchrBank_bm_url = value;
            }

        }

        /// <summary>
        /// Stored as given, with no trimming or encoding.
        /// </summary>
        public string ITS_DP_PASS
        {
            get
            {
                return mchrITS_DP_PASS;
            }

            set
            {
                mchrITS_DP_PASS = value;
            }
        }

        /// <summary>
        /// The property starts ITS_ while its field starts mchrIts_. The mchr prefix on these
        /// string fields does not mean they hold a single char.
        /// </summary>
        public string ITS_MF_Servlet_Ows
        {
            get
            {
                return mchrIts_MF_Servlet_Ows;
            }

            set
            {
                mchrIts_MF_Servlet_Ows = value;
            }
        }

        /// <summary>
        /// Charting URL stored unchanged. Null until set.
        /// </summary>
        public string ITS_CHARTING_URL
        {
            get
            {
                return mchrIts_CHARTING_URL;
            }

            set
            {
                mchrIts_CHARTING_URL = value;
            }
        }

        /// <summary>
        /// Mandate URL stored unchanged. Null until set.
        /// </summary>
        public string ITS_Mandate_URL
        {
            get
            {
                return mchrIts_Mandate_URL;
            }

            set
            {
                mchrIts_Mandate_URL = value;
            }
        }

        /// <summary>
        /// Returns '\0' until a value is assigned.
        /// </summary>
        public char DP_DBLINK_FLG
        {
            get
            {
                return mchrDP_DBLINK_FLG;
            }

            set
            {
                mchrDP_DBLINK_FLG = value;
            }
        }

        /// <summary>
        /// Independent of DP_DBLINK_FLG; setting one flag leaves the other as it was.
        /// </summary>
        public char DP_FLG
        {
            get
            {
                return mchrDP_FLG;
            }

            set
            {
                mchrDP_FLG = value;
            }
        }

        /// <summary>
        /// Entity id held as a string and returned exactly as set.
        /// </summary>
        public string EntityId
        {
            get
            {
                return mstrEntityId;
            }

            set
            {
                mstrEntityId = value;
            }
        }

        /// <summary>
        /// Company name, stored and returned with no trimming.
        /// </summary>
        public string CompanyName
        {
            get
            {
                return mstrCompanyName;
            }

            set
            {
                mstrCompanyName = value;
            }
        }

        /// <summary>
        /// Wraps mstrDealerId with no check for null or empty values.
        /// </summary>
        public string DealerId
        {
            get
            {
                return mstrDealerId;
            }

            set
            {
                mstrDealerId = value;
            }
        }

        /// <summary>
        /// Each Flag* property is a single char per master table. The class gives no meaning to any
        /// char value, so the code that reads these flags decides what they mean.
        /// </summary>
        public char FlagExchageMaster
        {
            get
            {
                return mchrFlagExchageMaster;
            }

            set
            {
                mchrFlagExchageMaster = value;
            }
        }

        /// <summary>
        /// Flag names keep their declared spellings, such as FlagParicipantMaster and
        /// FlagExchageMaster. Callers must use these exact names.
        /// </summary>
        public char FlagInstrumentMaster
        {
            get
            {
                return mchrFlagInstrumentMaster;
            }

            set
            {
                mchrFlagInstrumentMaster = value;
            }
        }

        public char FlagParicipantMaster
        {
            get
            {
                return mchrFlagParicipantMaster;
            }

            set
            {
                mchrFlagParicipantMaster = value;
            }
        }

        /// <summary>
        /// The Drv flags are separate from the unprefixed flags, so FlagDrvInstrumentMaster and
        /// FlagInstrumentMaster can hold different chars.
        /// </summary>
        public char FlagDrvInstrumentMaster
        {
            get
            {
                return mchrFlagDrvInstrumentMaster;
            }

            set
            {
                mchrFlagDrvInstrumentMaster = value;
            }
        }

        public char FlagDrvBookTypeMaster
        {
            get
            {
                return mchrFlagDrvBookTypeMaster;
            }

            set
            {
                mchrFlagDrvBookTypeMaster = value;
            }
        }

        public char FlagDrvExchReasonMaster
        {
            get
            {
                return mchrFlagDrvExchReasonMaster;
            }

            set
            {
                mchrFlagDrvExchReasonMaster = value;
            }
        }

        public char FlagExchReasonMaster
        {
            get
            {
                return mchrFlagExchReasonMaster;
            }

            set
            {
                mchrFlagExchReasonMaster = value;
            }
        }

        public char FlagDrvParicipantMaster
        {
            get
            {
                return mchrFlagDrvParicipantMaster;
            }

            set
            {
                mchrFlagDrvParicipantMaster = value;
            }
        }

        public char FlagDrvSecurityMaster
        {
            get
            {
                return mchrFlagDrvSecurityMaster;
            }

            set
            {
                mchrFlagDrvSecurityMaster = value;
            }
        }

        /// <summary>
        /// Same char-flag pattern as the master flags above. It reads '\0' when unset.
        /// </summary>
        public char FlagErrorMaster
        {
            get
            {
                return mchrFlagErrorMaster;
            }

            set
            {
                mchrFlagErrorMaster = value;
            }
        }

        public char FlagBookTypeMaster
        {
            get
            {
                return mchrFlagBookTypeMaster;
            }

            set
            {
                mchrFlagBookTypeMaster = value;
            }
        }

        public char FlagBankMaster
        {
            get
            {
                return mchrFlagBankMaster;
            }

            set
            {
                mchrFlagBankMaster = value;
            }
        }

        public char FlagDpMaster
        {
            get
            {
                return mchrFlagDpMaster;
            }

            set
            {
                mchrFlagDpMaster = value;
            }
        }

        public char FlagIndexMaster
        {
            get
            {
                return mchrFlagIndexMaster;
            }

            set
            {
                mchrFlagIndexMaster = value;
            }
        }

        /// <summary>
        /// Client master flag, independent of the table key _clientMaster, which is a constant.
        /// </summary>
        public char FlagClientMaster
        {
            get
            {
                return mchrFlagClientMaster;
            }

            set
            {
                mchrFlagClientMaster = value;
            }
        }

        /// <summary>
        /// Menu master flag, stored and returned unchanged.
        /// </summary>
        public char FlagMenuMaster
        {
            get
            {
                return mchrFlagMenuMaster;
            }

            set
            {
                mchrFlagMenuMaster = value;
            }
        }


        /// <summary>
        /// Reads '\0' until set. The class maps no char to a named user type.
        /// </summary>
        public char UserType
        {
            get
            {
                return mchrUserType;
            }

            set
            {
                mchrUserType = value;
            }
        }

        /// <summary>
        /// Version text kept as given, so a value such as "1.10" is not compared numerically here.
        /// </summary>
        public string CurrentVersion
        {
            get
            {
                return mstrCurrentVersion;
            }

            set
            {
                mstrCurrentVersion = value;
            }
        }

        /// <summary>
        /// User id as a string with no validation.
        /// </summary>
        public string UserId
        {
            get
            {
                return mstrUserId;
            }

            set
            {
                mstrUserId = value;
            }
       }

        /// <summary>
        /// The property is EmpID while the field is mstrEmpid; only the case differs.
        /// </summary>
        public string EmpID
        {
            get
            {
                return mstrEmpid;
            }

            set
            {
                mstrEmpid = value;
            }
        }

        /// <summary>
        /// Password kept as a plain string for the life of this object.
        /// </summary>
        public string LdbPassword
        {
            get
            {
                return mstrLdbPassword;
            }

            set
            {
                mstrLdbPassword = value;
            }
        }
        /// <summary>
        /// Separate from IPAddr, so the two address properties do not mirror each other.
        /// </summary>
        public string InIPaddress
        {
            get
            {
                return mstrInIPaddress;
            }

            set
            {
                mstrInIPaddress = value;
            }
        }
       /// <summary>
       /// Zero until set; the setter keeps any int.
       /// </summary>
       public int CommonPort
        {
            get
            {
                return mintCommonPort;
            }

            set
            {
                mintCommonPort = value;
            }
        }

        /// <summary>
        /// Property named BcasPort over field mintBcastPort, so use the property spelling when
        /// calling it.
        /// </summary>
        public int BcasPort
        {
            get
            {
                return mintBcastPort;
            }

            set
            {
                mintBcastPort = value;
            }
        }

        /// <summary>
        /// The RMI port and AlgoRmiPort below are independent, so each needs its own value.
        /// </summary>
        public int RmiPort
        {
            get
            {
                return mintRmiPort;
            }

            set
            {
                mintRmiPort = value;
            }
        }

        public int AlgoRmiPort
        {
            get
            {
                return mintAlgoRmiPort;
            }

            set
            {
                mintAlgoRmiPort = value;
            }
        }
        
        /// <summary>
        /// The four general FTP settings. The TradeDepth group further down is separate, so
        /// changing FTPServer leaves FTPServerforTradeDepth as it was.
        /// </summary>
        public string FTPServer
        {
            get
            {
                return mstrFTPServer;
            }

            set
            {
                mstrFTPServer = value;
            }
        }

        /// <summary>
        /// The password string is returned exactly as it was set.
        /// </summary>
        public string FTPPassword
        {
            get
            {
                return mstrFTPPassword;
            }

            set
            {
                mstrFTPPassword = value;
            }
        }

        public string FTPLoginId
        {
            get
            {
                return mstrFTPLoginId;
            }

            set
            {
                mstrFTPLoginId = value;
            }
        }

        public string FTPDirectory
        {
            get
            {
                return mstrFTPDirectory;
            }

            set
            {
                mstrFTPDirectory = value;
            }
        }

        /// <summary>
        /// Client type as a string, with its visibility held apart in ClientTypeVisible.
        /// </summary>
        public string ClientType
        {
            get
            {
                return mstrClientType;
            }

            set
            {
                mstrClientType = value;
            }
        }

        /// <summary>
        /// Float, so the same roughly seven-digit precision applies as for CmInterestRate.
        /// </summary>
        public float Globalvolatility
        {
            get
            {
                return msngglobalvolatility;
            }

            set
            {
                msngglobalvolatility = value;
            }
        }
        /// <summary>
        /// Long id, returned unchanged.
        /// </summary>
        public long BosUserId
        {
            get
            {
                return mlngBosUserId;
            }

            set
            {
                mlngBosUserId = value;
            }
        }

        /// <summary>
        /// The value is stored as a long and the getter casts it to int. In the default unchecked
        /// context, a stored value outside the int range wraps instead of failing. For example,
        /// 2147483648 reads back as -2147483648.
        /// </summary>
        public int DaysAllowed
        {
            get
            {
                // Since the setter takes an int, a stored value outside the int range can only
                // come from a direct write to mlngDaysAllowed inside this class.
                return (int)mlngDaysAllowed;
            }

            set
            {
                // Widening from int to long, so every int value is kept exactly.
                mlngDaysAllowed = value;
            }
        }

        /// <summary>
        /// Stored and returned as a double with no rounding.
        /// </summary>
        public double InitialMargin
        {
            get
            {
                return mdblInitialMargin;
            }

            set
            {
                mdblInitialMargin = value;
            }
        }

        /// <summary>
        /// Branch id string, independent of BrokerId and DealerId.
        /// </summary>
        public string BranchID
        {
            get
            {
                return mstrBranchID;
            }

            set
            {
                mstrBranchID = value;
            }
        }

        /// <summary>
        /// Returns '\0' until assigned.
        /// </summary>
        public char Op_Type
        {
            get
            {
                return mchrOp_Type;
            }

            set
            {
                mchrOp_Type = value;
            }
        }

        /// <summary>
        /// Boolean for a dial-up connection, held as given. It has no side effects here.
        /// </summary>
        public bool isDailUp
        {
            get
            {
                return mbIsDailup;
            }

            set
            {
                mbIsDailup = value;
            }

        }

        /// <summary>
        /// The field here uses the mstr prefix, unlike the mchr-prefixed endpoint fields above, but
        /// it also holds a string.
        /// </summary>
        public string Its_Hold_Details_Servlet_Ows
        {
            get
            {
                return mstrIts_Hold_Details_Servlet_Ows;
            }

            set
            {
                mstrIts_Hold_Details_Servlet_Ows = value;
            }
        }

        /// <summary>
        /// Dealer and branch default currencies are two independent strings. Setting one does not
        /// fill in the other.
        /// </summary>
        public string Dealer_Default_Currency
        {
            get
            {
                return mstrDealer_Default_Currency;
            }

            set
            {
                mstrDealer_Default_Currency = value;
            }
        }

        public string Branch_Default_Currency
        {
            get
            {
                return mstrBranch_Default_Currency;
            }

            set
            {
                mstrBranch_Default_Currency = value;
            }
        }

        /// <summary>
        /// The setter takes any int, negative values included. Counting is the caller's job, for
        /// example reading 2 and writing back 3.
        /// </summary>
        public int UnSucessfullAttempts
        {
            get
            {
                return mintUnSucessfullAttempts;
            }

            set
            {
                mintUnSucessfullAttempts = value;
            }
        }

        /// <summary>
        /// Wraps mintDealer_Role with no check against a set of valid roles.
        /// </summary>
        public int Dealer_Role
        {
            get
            {
                return mintDealer_Role;
            }

            set
            {
                mintDealer_Role = value;
            }
        }

        /// <summary>
        /// Reads '\0' until assigned.
        /// </summary>
        public char PasswordResetFlag
        {
            get
            {
                return mchrPasswordResetFlag;
            }

            set
            {
                mchrPasswordResetFlag = value;
            }
        }

        /// <summary>
        /// The property is BrokerId while the field is mstrBrokerID; only the case of ID differs.
        /// </summary>
        public string BrokerId
        {
            get
            {
                return mstrBrokerID;
            }

            set
            {
                mstrBrokerID = value;
            }
        }

        /// <summary>
        /// Long id, 0 until set.
        /// </summary>
        public long DUMMY_CORRESPONDENT_BROKER_ID
        {
            get
            {
                return mlngDUMMY_CORRESPONDENT_BROKER_ID;
            }

            set
            {
                mlngDUMMY_CORRESPONDENT_BROKER_ID = value;
            }
        }

        /// <summary>
        /// Password rule switches are single chars, one per rule. This class only stores them and
        /// does not apply them to any password.
        /// </summary>
        public char PwdFirstLetterAlphabet
        {
            get
            {
                return mchrPwrdFirstLetterAlphabet;
            }
            
            set
            {
                mchrPwrdFirstLetterAlphabet = value;
            }
        }

        /// <summary>
        /// This switch and the ones below each back one char field, all '\0' until set.
        /// </summary>
        public char PwdOneLwrCaseChar
        {
            get
            {
                return mchrPwdOneLwrCaseChar;
            }

            set
            {
                mchrPwdOneLwrCaseChar = value;
            }
        }

        public char PwdOneUpperCaseChar
        {
            get
            {
                return mchrPwdOneUpperCaseChar;
            }

            set
            {
                mchrPwdOneUpperCaseChar = value;
            }

        }

        public char PwdOneNumeric
        {
            get
            {
                return mchrPwdOneNumeric;
            }

            set
            {
                mchrPwdOneNumeric = value;
            }
        }

        public char PwdOneSpecialChar
        {
            get
            {
                return mchrPwdOneSpecialChar;
            }

            set
            {
                mchrPwdOneSpecialChar = value;
            }
        }

        /// <summary>
        /// No scaling or range check; the value is returned as it was written.
        /// </summary>
        public double LimitMarkupPercentage
        {
            get
            {
                return mdblLimitMarkupPercentage;
            }
            set
            {
                mdblLimitMarkupPercentage = value;
            }
        }

        /// <summary>
        /// No check is made that the minimum length is at most the maximum length. Both are stored
        /// as given.
        /// </summary>
        public long PwdMinLength
        {
            get
            {
                return mlngPwdMinLength;
            }

            set
            {
                mlngPwdMinLength = value;
            }
        }

        /// <summary>
        /// A double, so a fractional maximum such as 12.5 can be stored. A length check against it
        /// compares an integer length with a floating value.
        /// </summary>
        public double PwdMaxLength
        {
            get
            {
                return mdblPwdMaxLength;
            }

            set
            {
                mdblPwdMaxLength = value;
            }
        }

        /// <summary>
        /// Reserved-word rule switch, stored only.
        /// </summary>
        public char PwdCheckReserveWord
        {
            get
            {
                return mchrPwdCheckReserveWord;
            }

            set
            {
                mchrPwdCheckReserveWord = value;
            }
        }

        /// <summary>
        /// Three-character-difference rule switch, stored only.
        /// </summary>
        public char PwdThreeCharDiff
        {
            get
            {
                return mchrPwdThreeCharDiff;
            }

            set
            {
                mchrPwdThreeCharDiff = value;
            }
        }

        /// <summary>
        /// Sign-in and sign-off times are kept as strings, not DateTime. Any parsing or formatting
        /// is left to the caller.
        /// </summary>
        public string LastLoginTime
        {
            get
            {
                return mstrLastLoginTime;
            }
            set
            {
                mstrLastLoginTime = value;
            }             
        }

        /// <summary>
        /// Kept apart from LastLoginTime, so an empty or null string is kept as given.
        /// </summary>
        public string LastLogoffTime
        {
            get
            {
                return mstrLastLogoffTime;
            }
            set
            {
                mstrLastLogoffTime = value;
            }
        }

        /// <summary>
        /// This flag and FundsRelease below are set one at a time and do not affect each other.
        /// </summary>
        public char FundsTransfer
        {
            get
            {
                return mchrFundsTransfer;
            }

            set
            {
                mchrFundsTransfer = value;
            }
        }


        public char FundsRelease
        {
            get
            {
                return mchrFundsRelease;
            }

            set
            {
                mchrFundsRelease = value;
            }
        }

        /// <summary>
        /// The TradeDepth FTP group of login id, password, server and directory is kept apart from
        /// FTPLoginId, FTPPassword, FTPServer and FTPDirectory.
        /// </summary>
        public string FTPLoginIdforTradeDepth
        {
            get
            {
                return mstrFTPLoginIdforTradeDepth;
            }

            set
            {
                mstrFTPLoginIdforTradeDepth = value;
            }
        }

        public string FTPPasswordforTradeDepth
        {
            get
            {
                return mstrFTPPasswordforTradeDepth;
            }

            set
            {
                mstrFTPPasswordforTradeDepth = value;
            }
        }

        public string FTPServerforTradeDepth
        {
            get
            {
                return mstrFTPServerforTradeDepth;
            }

            set
            {
                mstrFTPServerforTradeDepth = value;
            }
        }

        public string FTPDirectoryforTradeDepth
        {
            get
            {
                return mstrFTPDirectoryforTradeDepth;
            }

            set
            {
                mstrFTPDirectoryforTradeDepth = value;
            }
        }

        /// <summary>
        /// Idle setting held as a string, so any numeric timeout must be parsed by the reader.
        /// </summary>
        public string ApplicationIdle
        {
            get
            {
                return mstrApplicationIdle;
            }

            set
            {
                mstrApplicationIdle = value;
            }
        }

        /// <summary>
        /// Download URL stored unchanged, with no format check.
        /// </summary>
        public string HttpDownloadUrl
        {
            get
            {
                return mstrHttpDownloadUrl;
            }

            set
            {
                mstrHttpDownloadUrl = value;
            }
        }

        public string ReutersWebUrl
        {
            get
            {
                return mstrReutersUrl;
            }

            set
            {
                mstrReutersUrl = value;
            }
        }

        /// <summary>
        /// The field has a short-style prefix but is an int, so the full int range is stored.
        /// </summary>
        public int HistoryRepDays
        {
            get
            {
                return mshtHistoryRepDays;
            }

            set
            {
                mshtHistoryRepDays = value;
            }
        }

        /// <summary>
        /// Tick, trades and orders paths, each backed by its own field.
        /// </summary>
        public string TickFtpPath
        {
            get
            {
                return mstrTickFtpPath;
            }

            set
            {
                mstrTickFtpPath = value;
            }
        }

        public string TradesFtpPath
        {
            get
            {
                return mstrTradesFtpPath;
            }

            set
            {
                mstrTradesFtpPath = value;
            }
        }

        public string OrdersFtpPath
        {
            get
            {
                return mstrOrdersFtpPath;
            }

            set
            {
                mstrOrdersFtpPath = value;
            }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool ClientTypeVisible
        {
            get
            {
                return mblnClientTypeVisible;
            }

            set
            {
                mblnClientTypeVisible = value;
            }
        }


        public int NseDrvBroadcastPort
        {
            get
            {
                return mintNseDrvBroadcastPort;
            }

            set
            {
                mintNseDrvBroadcastPort = value;
            }
        }

        public int BseDrvBroadcastPort
        {
            get
            {
                return mintBseDrvBroadcastPort;
            }

            set
            {
                mintBseDrvBroadcastPort = value;
            }
        }

        public int NseEqBroadcastPort
        {
            get
            {
                return mintNseEqBroadcastPort;
            }

            set
            {
                mintNseEqBroadcastPort = value;
            }
        }

        public int BseEqBroadcastPort
        {
            get
            {
                return mintBseEqBroadcastPort;
            }

            set
            {
                mintBseEqBroadcastPort = value;
            }
        }

        public int CommonBroadcastPort
        {
            get
            {
                return mintCommonBroadcastPort;
            }

            set
            {
                mintCommonBroadcastPort = value;
            }
        }

        public int CdxBroadcastPort
        {
            get
            {
                return mintCdxBroadcastPort;
            }

            set
            {
                mintCdxBroadcastPort = value;
            }
        }

        public int McxCmdBroadcastPort
        {
            get
            {
                return mintMcxCmdBroadcastPort;
            }

            set
            {
                mintMcxCmdBroadcastPort = value;
            }
        }

        public int NCDEXCmdBroadcastPort
        {
            get
            {
                return mintNcdexCmdBroadcastPort;
            }

            set
            {
                mintNcdexCmdBroadcastPort = value;
            }
        }

        /// <summary>
        /// Separate from InIPaddress.
        /// </summary>
        public string IPAddr
        {
            get
            {
                return mstrIPAddr;
            }

            set
            {
                mstrIPAddr = value;
            }
        }

       /// <summary>
       /// Double ratio with no range check.
       /// </summary>
       public double CurrRatio
        {
            get
            {
                return mdblCurrRatio;
            }

            set
            {
                mdblCurrRatio = value;
            }
        }

        /// <summary>
        /// Separate from Op_Type.
        /// </summary>
        public char STOpType
        {
            get
            {
                return mchrSTOpType;
            }

            set
            {
                mchrSTOpType = value;
            }
        }

        /// <summary>
        /// Brokerage rates per segment and side. They are stored as given, and this class applies
        /// no unit or rounding.
        /// </summary>
        public double BrokForDrvBuy
        {
            get
            {
                return mdblBrokForDrvBuy;
            }

            set
            {
                mdblBrokForDrvBuy = value;
            }
        }

        public double BrokForDrvSell
        {
            get
            {
                return mdblBrokForDrvSell;
            }

            set
            {
                mdblBrokForDrvSell = value;
            }

        }

        public double BrokForEquBuy
        {
            get
            {
                return mdblBrokForEquBuy;
            }

            set
            {
                mdblBrokForEquBuy = value;
            }
        }

        public double BrokForEquSell
        {
            get
            {
                return mdblBrokForEquSell;
            }

            set
            {
                mdblBrokForEquSell = value;
            }
        }

        /// <summary>
        /// The futures and options rates below are separate from BrokForDrvBuy and BrokForDrvSell.
        /// </summary>
        public double BrokForFutBuy
        {
            get
            {
                return mdblBrokForFutBuy;
            }

            set
            {
                mdblBrokForFutBuy = value;
            }
        }

        public double BrokForFutSell
        {
            get
            {
                return mdblBrokForFutSell;
            }

            set
            {
                mdblBrokForFutSell = value;
            }
        }

        public double BrokForOptBuy
        {
            get
            {
                return mdblBrokForOptBuy;
            }

            set
            {
                mdblBrokForOptBuy = value;
            }
        }

        /// <summary>
        /// The property keeps its declared spelling, BrokForOPtSell, with a capital P.
        /// </summary>
        public double BrokForOPtSell
        {
            get
            {
                return mdblBrokForOPtSell;
            }

            set
            {
                mdblBrokForOPtSell = value;
            }
        }

        /// <summary>
        /// Returned as text; no numeric parse is done here.
        /// </summary>
        public string MinQ
        {
            get
            {
                return mstrMinQ;
            }

            set
            {
                mstrMinQ = value;
            }
        }

        /// <summary>
        /// Feature rights for the user. Each flag is independent of the others.
        /// </summary>
        public bool SecMonitor
        {
            get
            {
                return mblnSecMonitor;
            }

            set
            {
                mblnSecMonitor = value;
            }
        }

        public bool ExcelWatch
        {
            get
            {
                return mblnExcelWatch;
            }

            set
            {
                mblnExcelWatch = value;
            }
        }

        /// <summary>
        /// Each of these right flags defaults to false.
        /// </summary>
        public bool HeatMap
        {
            get
            {
                return mblnHeatMap;
            }

            set
            {
                mblnHeatMap = value;
            }
        }

        public bool ArbitWatch
        {
            get
            {
                return mblnArbitWatch;
            }

            set
            {
                mblnArbitWatch = value;
            }
        }

        public bool BasketTrading
        {
            get
            {
                return mblnBasketTrading;
            }

            set
            {
                mblnBasketTrading = value;
            }
        }

        public bool ProgramTrading
        {
            get
            {
                return mblnProgramTrading;
            }

            set
            {
                mblnProgramTrading = value;
            }
        }

        /// <summary>
        /// Defaults to false, like the other rights.
        /// </summary>
        public bool OIgeneration
        {
            get
            {
                return mblnOIgeneration;
            }

            set
            {
                mblnOIgeneration = value;
            }
        }
        /// <summary>
        /// Backs mblnBulkAlgoPriv. It is set separately from gbAlgoPrivilege, so bulk rights can be
        /// true while the plain algo right is false.
        /// </summary>
        public bool gbBulkAlgoPrevilege
        {
            get
            {
                return mblnBulkAlgoPriv;
            }
            set
            {
                mblnBulkAlgoPriv = value;
            }
        }
        /// <summary>
        /// Plain algo right, independent of gbBulkAlgoPrevilege.
        /// </summary>
        public bool gbAlgoPrivilege
        {
            get
            {
                return mblnAlgoPriv;
            }
            set
            {
                mblnAlgoPriv = value;
            }
        }

        /// <summary>
        /// Backs mblnFTPAllowed. This is separate storage from the public field FTP_Alllowed below,
        /// and setting one does not change the other.
        /// </summary>
        public bool FTPAllowed
        {
            get
            {
                return mblnFTPAllowed;
            }
            set
            {
                mblnFTPAllowed = value;
            }
        }

        /// <summary>
        /// Backs mblnDownloadAllowed. This is separate from the public field Download_Allowed.
        /// </summary>
        public bool DownloadAllowed
        {
            get
            {
                return mblnDownloadAllowed;
            }
            set
            {
                mblnDownloadAllowed = value;
            }
        }
        
        /// <summary>
        /// Last-run timestamps default to DateTime.MinValue until they are set.
        /// </summary>
        public DateTime LastFTPTime
        {
            get
            {
                return mdtLastFTPTime;
            }
            set
            {
                mdtLastFTPTime = value;
            }
        }
        /// <summary>
        /// These three CM timestamps are separate fields, each DateTime.MinValue until set.
        /// </summary>
        public DateTime LastCMDt
        {
            get
            {
                return mdtLastCMDt;
            }
            set
            {
                mdtLastCMDt = value;
            }
        }
        public DateTime LastCMDrvDt
        {
            get
            {
                return mdtLastCMDrvDt;
            }
            set
            {
                mdtLastCMDrvDt = value;
            }
        }

        public DateTime LastCMTrdDt
        {
            get
            {
                return mdtLastCMTrdDt;
            }
            set
            {
                mdtLastCMTrdDt = value;
            }
        }

        public int BSESession
        {
            get
            {
                return mintBSESession;
            }
            set
            {
                mintBSESession = value;
            }
        }

        /// <summary>
        /// Path string, null until set.
        /// </summary>
        public string SingleFilePath
        {
            get
            {
                return mstrSingleFilePath;
            }
            set
            {
                mstrSingleFilePath = value;
            }
        }

        /// <summary>
        /// Reads '\0' until a value is assigned.
        /// </summary>
        public char FtpDownloadReq
        {
            get
            {
                return chrFtpDownloadReq;
            }
            set
            {
                chrFtpDownloadReq = value;
            }
        }
        #endregion "class Property"
        #region "Erm_Exchange_Reason_Master"
        /// <summary>
        /// Zero-based column positions for the exchange reason master rows. They must match the
        /// column order of the data being read. Reordering the columns without updating these
        /// constants makes reads pick the wrong field.
        /// </summary>
        private const int ERM_REASON_CODE = 0;
        /// <summary>
        /// ERM_REASON_CODE is column 0 and the rest follow in order.
        /// </summary>
        private const int ERM_EXM_EXCH_ID = 1;
        private const int ERM_DRV_FLG = 2;
        private const int ERM_REASON_TYPE = 3;
        /// <summary>
        /// The last index is 4, so each reason row needs at least five values for the description
        /// to be read.
        /// </summary>
        private const int ERM_REASON_DESCRIPTION = 4;
        #endregion
        #region "Variables"
        /// <summary>
        /// Null until DB_Name is set.
        /// </summary>
        private string _DbName;
        #endregion
        #region "Properties"
        /// <summary>
        /// Database name stored unchanged, with no check for null or empty values.
        /// </summary>
        public string DB_Name
        {
            get
            {
                return _DbName;
            }
            set
            {
                _DbName = value;
            }

        }
        #endregion
        #region "Sem_Security_Exch_Master"
        /// <summary>
        /// Zero-based column positions for security master rows. Each constant must match the
        /// position of its column in the source row.
        /// </summary>
        private const int SEM_SMST_SECURITY_ID = 0;
        private const int INSTRUMENT_NAME = 1;
        private const int SYMBOL = 2;
        /// <summary>
        /// Expiry, strike and option type take columns 3 to 5, just after the symbol in column 2.
        /// </summary>
        private const int EXPIRY_DATE = 3;
        private const int STRIKE_PRICE = 4;
        private const int OPTION_TYPE = 5;
        private const int SEM_EXM_EXCH_ID = 6;
        /// <summary>
        /// The exchange's own security id is in column 7, apart from SEM_SMST_SECURITY_ID in column
        /// 0.
        /// </summary>
        private const int SEM_EXCH_SECURITY_ID = 7;
        private const int SEM_DEMAT_FLG = 8;
        private const int SEM_DERIVATIVE_FLG = 9;
        private const int SEM_ASSET_TOKEN = 10;
        /// <summary>
        /// Market lot and settlement price sit in columns 11 and 12.
        /// </summary>
        private const int MKT_LOT = 11;
        private const int SETTLEMENT_PRICE = 12;
        private const int SERIES = 13;
        private const int SEM_PRICE_RANGE = 14;
        private const int SEM_ISSUED_CAPITAL = 15;
        private const int SEM_MW_TM_DRV_LIMIT = 16;
        /// <summary>
        /// ISIN is column 17, followed by collateral flag and haircut.
        /// </summary>
        private const int ISIN = 17;
        private const int COLLATERAL_FLAG = 18;
        private const int HAIRCUT = 19;
        private const int SEM_EXCH_IDENT = 20;
        private const int SEM_VOLATILITY = 21;
        private const int DIVIDEND = 22;
        private const int SEM_REUTERS_CODE = 23;
        private const int SEM_BLOOMBERG_CODE = 24;
        private const int SEM_DIV_RECORD_DATE = 25;
        private const int SEM_DIV_EX_DATE = 26;
        /// <summary>
        /// Option series is column 27 and the security name is column 28.
        /// </summary>
        private const int OPTION_SERIES = 27;
        private const int SMST_SECURITY_NAME = 28;
        /// <summary>
        /// Same index as SEM_SIP_FLAG on the next line, so both names read column 29.
        /// </summary>
        private const int NSE_FREEZE_QUANTITY = 29;
        private const int SEM_SIP_FLAG = 29;
        /// <summary>
        /// The SIP limits take columns 30 to 33: maximum quantity, maximum value, minimum quantity,
        /// then minimum value.
        /// </summary>
        private const int SEM_MAX_SIP_QTY_LMT = 30;
        private const int SEM_MAX_SIP_VALUE_LMT = 31;
        private const int SEM_MIN_SIP_QTY_LMT = 32;
        private const int SEM_MIN_SIP_VALUE_LMT = 33;
        private const int SEM_ETF_FLAG = 34;
        /// <summary>
        /// SEM_TICK_SIZE is the last index, 35, so a full security row has 36 columns.
        /// </summary>
        private const int SEM_TICK_SIZE = 35;
        #endregion
        #region "Ins_Instrument_Master"
        /// <summary>
        /// Zero-based column positions for instrument master rows, from 0 to 9.
        /// </summary>
        private const int INS_SEGMENT = 0;
        /// <summary>
        /// INS_SEGMENT is column 0, and the subsegment follows in column 1.
        /// </summary>
        private const int INS_SUBSEGMENT = 1;
        private const int INS_INSTRUMENT_ID = 2;
        private const int INS_INSTRUMENT_NAME = 3;
        private const int INS_EXCH_ID = 4;
        private const int INS_STRIKE_PRICE_ALLOWED = 5;
        private const int INS_OPTION_TYPE_ALLOWED = 6;
        /// <summary>
        /// Two option type columns, 7 and 8, follow the allowed flags in columns 5 and 6.
        /// </summary>
        private const int INS_OPTION_TYPE1 = 7;
        private const int INS_OPTION_TYPE2 = 8;
        /// <summary>
        /// INS_INSTRUMENT_KEY at 9 is the last index, so an instrument row holds ten columns.
        /// </summary>
        private const int INS_INSTRUMENT_KEY = 9;
        #endregion
        #region "User information"
       

        /// <summary>
        /// Wraps the public field mstrSftpPort. Writes made through the field directly skip this
        /// property.
        /// </summary>
        public int MstrSftpPort
        {
            get
            {
                return mstrSftpPort;
            }

            set
            {
                mstrSftpPort = value;
            }
        }       
        #endregion
        #region "FTP Downloads"
        /// <summary>
        /// Public fields kept apart from the FTPAllowed and DownloadAllowed properties. Code must
        /// read the same member it writes.
        /// </summary>
        public bool FTP_Alllowed;
        public bool Download_Allowed;
        
        #endregion
        #region "API_FTP_FUNCTIONS"


        /// <summary>
        /// Win32 SetLocalTime sets the machine clock from a SYSTEMTIME taken as local time.
        /// SystemTime must match that layout field by field: year, month, day of week, day, hour,
        /// minute, second, milliseconds, each a 16-bit value. A zero return means failure. Because
        /// SetLastError is true, Marshal.GetLastWin32Error gives the reason, and the call fails
        /// when the process lacks the right to change the system time.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int SetLocalTime(ref SystemTime lpSystemTime);
        #endregion
    }
}
