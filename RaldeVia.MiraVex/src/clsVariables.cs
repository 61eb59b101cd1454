/*
 * Holds the workstation's shared session state in one class. Static fields are read and written
 * directly by any screen, and instance properties wrap private fields, most with no logic beyond
 * get and set. Field initializers supply the only values the class sets itself; every other member
 * stays at its language default (false, zero, null) until other code assigns it, so the many
 * uninitialized DataTable, string, array and collection members need null checks. A few helpers do
 * real work: converting between Color and "R, G, B" text, copying a marshalled structure out of a
 * byte buffer (RawDeserialize), and keeping a wrapping counter in the current user's registry
 * (GetOrderSequenceNo). The nested ClientDBInCacheMemory answers client-master lookups from the
 * static gdtRemoteClientMasterTemp table or the local database, refills that table, and clears
 * isLoadedClientList after every lookup.
 */
using System;
using System.IO;
using System.Net.Sockets;
using Microsoft.VisualBasic;
using System.Globalization;
using System.Resources;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Static members belong to the type and are reached as clsVariables.X from anywhere. Instance
    /// members live on one object, and the code in this class reaches that object through
    /// clsBALCommon.gobjclsVariable, as GetOrderSequenceNo does. A value set on any other instance
    /// would not be seen through that reference.
    /// </summary>
    public class clsVariables
    {
        /// <summary>
        /// These are compile-time constants. A caller in another assembly gets the literal copied
        /// in when it is built, so changing one of these values also means rebuilding those
        /// callers.
        /// </summary>
        public const string PriceTimeSlicing = "PT";
        public const string VolumeTimeSlicing = "VT";
        public const string CarryForwardIndicator = "C";
        /// <summary>
        /// isMultiCast and MulticastGroupID are static and shared by every instance. They are
        /// separate from the instance RegistryMulticastGroup property, which keeps its own string
        /// in lintMulticastGroup, so setting one leaves the other unchanged.
        /// </summary>
        public static bool isMultiCast;
        public static string MulticastGroupID;
        /// <summary>
        /// Instance flag that starts false and is never set by this class.
        /// </summary>
        public bool pendingStatusfromOrs;

        #region Enhancements
        /// <summary>
        /// Plain pass-through to _CopyFiles, which has no initializer and reads null until
        /// something assigns it.
        /// </summary>
        public string CopyFiles
        {
            get
            {
                return _CopyFiles;
            }
            set
            {
                _CopyFiles = value;
            }

        }
        private string _CopyFiles;
        #endregion
        #region "Variable Declaration"
        /// <summary>
        /// Public field that starts false; nothing in this class sets or checks it.
        /// </summary>
        public bool isDBCorrupted = false;
        /// <summary>
        /// Wraps _gobjMBPCollection, which starts as an empty dictionary, so a read gives a usable
        /// object unless a caller stores null through the setter. It uses the default string
        /// comparer, so keys are case-sensitive, and Add with a key already present throws
        /// ArgumentException.
        /// </summary>
        public Dictionary<string, Form> GobjMBPCollection
        {
            get
            {
                return _gobjMBPCollection;
            }
            set
            {
                _gobjMBPCollection = value;
            }
        }
        #region ENhancements

        /// <summary>
        /// These four dictionaries are created empty with each instance. Reading a missing key
        /// through the indexer throws KeyNotFoundException, while TryGetValue or ContainsKey avoids
        /// that. Assigning through the indexer adds the key or overwrites it, whereas Add throws on
        /// a duplicate key.
        /// </summary>
        public Dictionary<string, string> gdctOrderEntryItems = new Dictionary<string, string>();
        public Dictionary<string, int> gdctLTPReq = new Dictionary<string, int>();
        public Dictionary<string, string> OrderTypes = new Dictionary<string, string>();
        /// <summary>
        /// Maps an int code to a display name. The class does nothing to keep it in step with
        /// ClientTypeIndex, which maps the other way.
        /// </summary>
        public Dictionary<int, string> ClientTypeName = new Dictionary<int, string>();
        // the CA client type of a pro/client text (OWN, PRO, NR, FI, WHS, CLI): the table that clsConstantsEnums keeps
        public Dictionary<string, int> ClientTypeIndex = clsConstantsEnums.CAClientType;
        #endregion

        /// <summary>
        /// Backing store for gintMarketWatchSequence. It has no access modifier, so it is private,
        /// and it starts at 1 rather than 0.
        /// </summary>
        int lintMarketWatchSequence = 1;

        /// <summary>
        /// Both this setter and SetThemesDictionary write _mdictThemes, so whichever runs last
        /// wins. The field reads null until one of them runs.
        /// </summary>
        public Dictionary<int, UISettings> mdictThemes
        {
            get
            {
                return _mdictThemes;
            }
            set
            {
                _mdictThemes = value;
            }
        }

        /// <summary>
        /// Created with each instance, which is why GobjMBPCollection starts non-null.
        /// </summary>
        private Dictionary<string, Form> _gobjMBPCollection = new Dictionary<string, Form>();
        /// <summary>
        /// No initializer, so the theme dictionary is null until SetThemesDictionary or the
        /// mdictThemes setter stores one.
        /// </summary>
        private Dictionary<int, UISettings> _mdictThemes;

        //AUTO DMA
        public static bool gbCdxOrdersBSE_UpdateFtp = false; //SaveTrans changes
        /// <summary>
        /// Static flags start false and stay false until other code sets them. Each one is shared
        /// by every instance.
        /// </summary>
        public static bool gbCdxOrdersNSE_UpdateFtp = false; //SaveTrans changes

        /// <summary>
        /// Instance int that starts at zero.
        /// </summary>
        public int activeFrmLeft = 0;
        //Number of orders/trades to be purged
        //for the deletion of unwanted data from local database 
        private int mintLDBSize;
        /// <summary>
        /// The public field and the UnderlyingPaintingCount property share this one storage
        /// location, which starts at 10. Writing through either name changes what both return.
        /// </summary>
        public int underlyingPaintingCount = 10;
        public int UnderlyingPaintingCount
        {
            get
            {
                return underlyingPaintingCount;
            }
            set
            {
                underlyingPaintingCount = value;
            }
        }
        /// <summary>
        /// Exposes mintLDBSize, which starts at zero.
        /// </summary>
        public int LDBSize
        {
            get
            {
                return mintLDBSize;
            }
            set
            {
                mintLDBSize = value;
            }
        }
        //*************** New Themes *********************
        private DataTable _mdtThemes;
        /// <summary>
        /// Holds the theme data as a DataTable. This class does not keep it in step with
        /// mdictThemes; each is set on its own, and this one reads null until assigned.
        /// </summary>
        public DataTable mdtThemes
        {
            get
            {
                return _mdtThemes;
            }
            set
            {
                _mdtThemes = value;
            }
        }
        /// <summary>
        /// Default caption returned by MessageboxTitle until a caller replaces it.
        /// </summary>
        private string lstrMessageboxTitle = "Securities Trading Workstation";
        /// <summary>
        /// A non-generic ArrayList, so items are stored as object and must be cast when read; value
        /// types are boxed on the way in. It is created empty with each instance.
        /// </summary>
        public System.Collections.ArrayList marrSearch = new System.Collections.ArrayList();
        /// <summary>
        /// This public field, gsLoginId and the counters below have no logic attached; strings
        /// start null and numbers start at zero.
        /// </summary>
        public string sql;
        public string gsLoginId;
        public int gintTotCount = 0;
        public bool gbManualFill = false;
        /// <summary>
        /// Despite its field-like name, this is a property over lintMarketWatchSequence. It starts
        /// at 1 and nothing here increments it.
        /// </summary>
        public int gintMarketWatchSequence
        {
            get
            {
                return lintMarketWatchSequence;
            }
            set
            {
                lintMarketWatchSequence = value;
            }
        }
        //mkt_ticker_status_market_table changes
        public string gsPreOpenStatus = "N";


        /// <summary>
        /// Static, so one value is shared by every screen. Its type comes from the component
        /// layer's InteractiveStructure.
        /// </summary>
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.SEGMENT_EXCHANGE seg_exch; //A3 DR Point-7


        //User settings

        public static bool gblnNSEDrv;
        /// <summary>
        /// The exchange and segment flags from here down are static with no initializer, so each
        /// bool reads false until login or configuration code sets it.
        /// IsActivityLogFromPreviousTrades, in this same block, is a string and starts null.
        /// </summary>
        public static bool gblnNSE;

        public static bool gblnBSEDrv;
        public static bool gblnBSE;

        public static bool gbRemoteFlag;
        public static string IsActivityLogFromPreviousTrades;
        /// <summary>
        /// The mutual fund switches (gblnMutualFund, gblnBSEMF, gblnNSEMF) are independent static
        /// bools; setting one does not change the others.
        /// </summary>
        public static bool gblnMutualFund;    //Mutual Funds
        public static bool gblnBSEMF;
        public static bool gblnNSEMF;

        public static bool gblnBSECdx;
        public static bool gblnNSECdx;

        /// <summary>
        /// The MCX, commodity and currency flags follow the same rule as the other segment flags:
        /// false until set.
        /// </summary>
        public static bool gblnMCX;
        public static bool gblnMCXDrv;
        public static bool gblnMCXCdx;

        public static bool gblnMCXMF;
        public static bool gblnMCXCmd;
        public static bool gblnNCDEXCmd;
        public static bool gblnUNDCdx;

        /// <summary>
        /// gstrFundHoldRel is a string and starts null. The bank and DP hold and release flags
        /// around it are bools that start false.
        /// </summary>
        public static bool gblnMFD;   //MF Order Routing
        public static string gstrFundHoldRel;
        public static bool gbBankHold;

        public static bool gbBankRel;
        public static bool gbDpHold;
        public static bool gbDpRel;
        //Hold / Release  MF Order Rout Flgs
        public static bool gblnEncrypt;
        public static string gstrOrganisation;
        public static bool gblnPrivPagination;  //Pagination Enable / Disable
        public static bool gblnOWSAllowed;
        public static bool gblnRemLocal;  //For Remote or Local
        /// <summary>
        /// A string that starts null; the comment on its line gives its expected values.
        /// </summary>
        public static string gstrModelType;       //Market Maker , Internal Dealing , Broking

        /// <summary>
        /// The group ids are 64-bit and the offsets 32-bit; all of them start at zero.
        /// </summary>
        public static Int64 gshtNseDrvGrpId;
        public static Int64 gshtNseEqGrpId;
        public static Int64 gshtBseDrvGrpId;
        public static Int64 gshtBseEqGrpId;
        public static Int32 gintNseDrvOffset;
        public static Int32 gintNseEqOffset;
        public static Int32 gintBseDrvOffset;
        public static Int32 gintBseEqOffset;
        /// <summary>
        /// The settler names and exchange user ids start null. Code that compares them should use
        /// string.Equals or test for null first.
        /// </summary>
        public static string gstrNSESettler;
        public static string gstrNSEDrvSettler;
        public static string gstrBSESettler;
        public static string gstrBSEDrvSettler;
        public static string gstrNseEqUserId;
        public static string gstrNserDrvUserId;
        public static string gstrBseEquUserId;
        public static string gstrBseDrvUserId;
        /// <summary>
        /// Stays null until an order save writes it.
        /// </summary>
        public static string gstrSavedOrderStatus;//Whether Online / Offline when saving orders

        /// <summary>
        /// The brokerage rates and the initial margin are doubles that start at 0.0. gchrSTOpType
        /// is a char and starts as '\0'.
        /// </summary>
        public static double gdblBrokForDrvBuy;
        public static double gdblBrokForDrvSell;
        public static double gdblBrokForEquBuy;
        public static double gdblBrokForEquSell;
        public static double gdblBrokForFutBuy;
        public static double gdblBrokForFutSell;
        public static double gdblBrokForOptBuy;
        public static double gdblBrokForOPtSell;
        public static double gdblInitialMargin;
        public static char gchrSTOpType;
        //Exposure
        public static double gdblCurrRatio;
        /// <summary>
        /// gintRelayPortNo starts at 0 and gstrIPAddr starts null.
        /// </summary>
        public static int gintRelayPortNo;
        public static string gstrIPAddr;

        //port changes for 4 TWS
        public static int gintNseDrvBroadcastPort;
        /// <summary>
        /// These per-segment broadcast ports start at 0. They are separate from BseEquPort,
        /// NseEquPort and the other port statics near the end of the class, which have non-zero
        /// initial values.
        /// </summary>
        public static int gintNseEqBroadcastPort;
        public static int gintBseDrvBroadcastPort;
        public static int gintBseEqBroadcastPort;
        public static int gintCommonBroadcastPort;

        /// <summary>
        /// The static FTP path and credential strings are separate from the instance FTPHost,
        /// FTPUserID and FTPPassword properties. Setting one set does not fill the other.
        /// </summary>
        public static bool gblnClientTypeVisible;
        public static string gstrUserFileExtn;
        public static string gstrOrdersFtpPath;
        public static string gstrTradesFtpPath;
        public static string gstrTickTickFtpPath;
        public static string gstrFtpUserId;
        public static string gstrFtpPwd;



        //TD-26
        public static bool gblnBulkSqrOffPriv;



        //ALGO/LRSR Multi Leg Start
        public static bool gblnLRSRPriv;//LRSR Releatd Changes
        /// <summary>
        /// These strings start null. _auto_dma_oi further down is a const "1"; the class itself
        /// does not compare the two.
        /// </summary>
        public static string AUTO_DMA_OI;
        public static string LOCAL_OI;
        public static string AUTO_DMA_OI_Direct; //ALGO/Multileg Changes

        /// <summary>
        /// The flag and text fields in this block start at their defaults: false for bools, null
        /// for strings.
        /// </summary>
        public static string gstrEntityID;//To Check whether de Entity is HNW or Non-HNW
        public static Boolean gsClientTypeVisible;
 public static string gstrHNWClientflg;//To Resolve defect id8619
        public static string gstrBasketIntDate; //Client Activation
        /// <summary>
        /// Color is a struct, so these start as Color.Empty rather than null. They are separate
        /// from UserBuyBackColor and UserSellBackColor, which start Blue and Red.
        /// </summary>
        public static System.Drawing.Color buyColor;
        public static System.Drawing.Color sellColor;

        /// <summary>
        /// Double storage behind LogFileSize; starts at 0.0.
        /// </summary>
        private double mintLogFileSize;
        /// <summary>
        /// Storage behind Twiddle; starts false.
        /// </summary>
        private bool mblnTwiddle = false;
        //Exchange Login Flags
        public static bool gblnLogonNSEDrv;
        /// <summary>
        /// Per-exchange logon flags, static and false until a logon sets them. The two strings
        /// after them start null.
        /// </summary>
        public static bool gblnLogonNSE;
        public static bool gblnLogonBSEDrv;
        public static bool gblnLogonBSE;
        public static string gstrLoginAllExchange;
        public static string gstrLoginAllSegment;
        //FTP Timer variables
        public static DateTime gdtFTPTime;

        /// <summary>
        /// The connection-mode flags and server strings from here on are static and start at their
        /// defaults.
        /// </summary>
        public static bool gblnBroadcast;
        public static bool gblnDialUp;
        public static string gstrServer;
        public static bool gstrAFI;
        public static string gstrUserType;
        /// <summary>
        /// int flag that starts at zero.
        /// </summary>
        public static int giCurrConvertFlag;
        public static string gblBranchId;
        /// <summary>
        /// The five from* routing flags start false and are shared, so one screen setting them is
        /// seen by every screen that reads them next.
        /// </summary>
        public static bool fromMktWtchNewScreen = false;
        public static bool fromMktWtSimultaneousSameExch = false;
        public static bool fromMktWtSimultaneousAcrossExch = false;
        public static bool fromBlotterSimultaneousSameExch = false;
        public static bool fromBlotterSimultaneousAcrossExch = false;
        public static bool isReleaseNSE = false;
        public static bool isReleaseBSE = false;
        /// <summary>
        /// The four sequence counters start at 0. Nothing in this class increments or resets them.
        /// </summary>
        public static int SeqNoForEq;
        public static int SeqNoForDrv;
        public static int SeqNoForCmd;
        public static int SeqNoForSpreadOrder;

        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool gbOrderDontSend = false;
        public static bool PriceWarningResp = false;
        /// <summary>
        /// Instance flags, unlike the static ones around them. The IsSecListFrmEq and
        /// IsSecListFrmDrv properties further down read and write these same fields.
        /// </summary>
        public bool isSecListFrmEq = false;
        public bool isSecListFrmDrv = false;
        public static bool gbSeriesAdd = false;
        public static bool gbSeriesCoverAdd = false;

        /// <summary>
        /// gsLineNo is an int, gsMultiSec a bool and gnPFolioMaxRec an int. All start at their
        /// defaults, and gsTCP starts explicitly false.
        /// </summary>
        public static int gsLineNo;
        public static bool gsMultiSec;
        public static int gnPFolioMaxRec;
        public static bool gsTCP = false;

        //AUTO DMA
        public static bool gbDrvOrdersBSE_UpdateFtp = false;
        /// <summary>
        /// These FTP update flags all start false.
        /// </summary>
        public static bool gbDrvOrdersNSE_UpdateFtp = false;
        public static bool gbEqOrdersBSE_UpdateFtp = false;
        public static bool gbEqOrdersNSE_UpdateFtp = false;
        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool isSingleOIOrdersUpdate = false;

        public static bool gbSTOIOrdersTradesEqu = false; //For holding any single equity order
        public static bool gbSTOIOrdersTradesDrv = false; //For holding any single derivative order
        public static bool gbSTOIORdersTradesCDX = false; //For holding any single currency order

        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool gbRecoverQueries;


        //Ref:N015 15Mar2012
        public static bool gbFrmChPwdShow = false;
        /// <summary>
        /// The password-change flags start false. gsPassword starts null.
        /// </summary>
        public static bool gbFirstPwdChResp = false;
        public static bool PassWordExp = false;
        public static string gsPassword;
        // 30-Nov-2012, change of UDP implementation
        public static bool gbBcastDown = false;

        /// <summary>
        /// Both freeze-validation switches start false.
        /// </summary>
        public static bool gbQtyFreezeValidatn = false;
        public static bool gbQtyPriceFreezeValidtnDrv = false;

        //Products Catalog
        public static bool GB_VWAP_RELEASE_TCPQ_STATUS = false;
        /// <summary>
        /// Both start null. Reading the byte array before it is assigned gives null, not an empty
        /// array.
        /// </summary>
        public static string GS_VWAP_RELEASE_TCP_STRING;
        public static byte[] GS_VWAP_RELEASE_TCP_BYTEARRAY;
        //Products Catalog
        public static bool _F1fromPendingOrders = false;
        /// <summary>
        /// Pair to _F1fromPendingOrders; both start false.
        /// </summary>
        public static bool _F2fromPendingOrders = false;
        //OT 4830 Phase II
        // Password expiry dates.
        public static Microsoft.VisualBasic.DateAndTime gdtLastPwdChangeTime;

        //'' >>> Start > Defect 9016: Reconnect, Update Orders & trades
        //'' If reconnect, need to update orders & Trades 
        public static bool ReconnectUpdateOrdersTrades = false;
        //'' If reconnect, need to update Client orderbook
        public static bool ReconnectUpdateClientOrderBook = false;
        //'' <<< End > Defect 9016: Reconnect, Update Orders & trades

        // instrument order status
        // 1 = Cancel | 2 = Modify
        public static int ModCan;
        //First Query has to be executed at Remote for client trades
        public static bool PreviousTradesRemoteClient;
        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool TRDModifyCalled_PT = false;
        //Date:21 Oct  2008.Mark to Delivery
        public static bool MarktoDelivery = false;
        /// <summary>
        /// Starts null.
        /// </summary>
        public static string TrdOperation;

        //|Date:06 Jun 2016 :  LEVEL2B TAKE AUTOMATIC | RETAIN CLIENT CODE
        public static int BulkClientCodeRespSeqNo = 0;
        /// <summary>
        /// Starts false. ChoiceMenu below starts null.
        /// </summary>
        public static bool TradeModScreen = false;
        public static string ChoiceMenu;

        /// <summary>
        /// An instance int despite the gs prefix; starts at zero.
        /// </summary>
        public int gsAlertNumber;
        //Global Variables For BackUps
        public static bool CustomizeBlotter;
        //Date:05 Oct 2008.CLIENT CODE CORRECTION
        public static bool ClientCodeCorrection = false;
        //Date:05 Oct 2008.CLIENT TYPE CORRECTION
        public static bool ClientTypeCorrection = false;

        /// <summary>
        /// Statics shared by the system message screens; both start null.
        /// </summary>
        public static string gsExchToBeSent; //For Customise System Message
        public static string gsSegmentToBeSent; //For Customise System Message
        #region "Newly Added"
        /// <summary>
        /// Net position and modification state. The strings start null and the bools false.
        /// </summary>
        public static string gstrNetProductmlb;
        public static string gstrNetRefIDmlb;
        public static Boolean gbEQModDone;
        public static Boolean gbDRVModDone;
        public static Boolean gbCDXModDone;
        public static Boolean gbCMDModDone;
        public static bool NetPositionMlbDone = false;
        /// <summary>
        /// The long and int counters start at zero. Nothing in this class increments them.
        /// </summary>
        public static long ArrCounternetPositionMlb = 0;
        public static long ArrCounternetPositionMlbResp = 0;
        public static long VarExerciseMLB = 0;
        public static Int32 NoofRecordsRecvMLB = 0;
        public static int NoofRecordsMlb;
        public static long VarNetPositionMLB;
        /// <summary>
        /// Starts false; BulkOIOederSendSeqNo starts at zero.
        /// </summary>
        public static bool BulkOIOrderSendResp = false;
        public static long BulkOIOederSendSeqNo;
        public static bool BtnOILogClicked;
        public static string D2C1StrategyType;
        /// <summary>
        /// ShiftF12Press is static and shared. isShiftF12Done below is an instance field, so the
        /// two are stored separately.
        /// </summary>
        public static bool ShiftF12Press = false;
        public static string gsRetCliLeg1;
        public static string gsRetCliLeg2;
        
        /// <summary>
        /// Instance flag, unlike the static ShiftF12Press above it.
        /// </summary>
        public bool isShiftF12Done = false;
        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool gbModCanBuy;
        public static bool gbModCanSELL;
        #endregion
        //HelpDesk Fix 81
        public static int clockLeft;
        /// <summary>
        /// The clock geometry starts at zero in every dimension until layout code fills it.
        /// </summary>
        public static int clockTop;
        public static int clockWidth;
        public static int clockHeight;

        //MultiLeg Algo Development Start||
        public static string gsVwapType;
        /// <summary>
        /// Both start null.
        /// </summary>
        public static string globalExchange;
        public static string globalSegment;

        //MultiLeg Algo Development End||
        // aspmath.dll changes
        public static string gstrPublicKeyPath;

        #region "Old common file"

        /// <summary>
        /// These arrays start null. Reading .Length before assignment throws
        /// NullReferenceException.
        /// </summary>
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.Privilege[] structProdPriv;
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.Alert[] structAlerts;
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ExchUserDetails[] ExchUserDetail;

        /// <summary>
        /// Private storage behind RegistryMulticastGroup. Although the name begins lint, it is a
        /// string.
        /// </summary>
        private string lintMulticastGroup;
        /// <summary>
        /// Private enum storage behind RegistryNetworkMode and RegistryDisplayMode. Each starts at
        /// the enum value whose number is zero.
        /// </summary>
        private clsConstantsEnums.EnumNetworkMode lblnNetworkMode;
        private clsConstantsEnums.EnumDisplayMode lblnDisplayMode;
        /// <summary>
        /// These two are public static fields and also sit behind the static properties
        /// RegistryFTPMode and IVRSCheck. Writing through the field or the property changes the
        /// same value.
        /// </summary>
        public static clsConstantsEnums.EnumFtpMode lblnFTPMode;
        public static clsConstantsEnums.EnumIVRSCheck lblnIVRSCheck;
        private string lstrIVRSPort;
        //To Retain the mktmessage Receipt Status
        private string mstrLogonMessage = "";
        //To Retain LogonPwd
        private string mstrLoginPassword = "";
        //To Retain Logon Encryption Pwd
        private string mstrLogEncrptPassword = "";
        /// <summary>
        /// These public fields are the storage behind LoginID and SpeedexLoginID, and both start as
        /// empty strings. They are separate from LogonID, which uses mstrLogonID.
        /// </summary>
        public string mstrLoginId = "";
        public string mstrSpeedexLoginId = "";
        public string ApplyFilterSetting = "Show"; //24-Sep-2010 : For new fields in settings menu of Pending Orders
        /// <summary>
        /// Private storage behind LoginChannel; starts at the enum's zero value.
        /// </summary>
        private clsConstantsEnums.EnumLoginChannel lblnLoginChannel;
        /// <summary>
        /// Private statics behind StreamerPort and StreamerIP. The port starts at 0 and the IP
        /// starts null.
        /// </summary>
        private static int mintStreamerPort;
        private static string lstrStreamerIP;
        /// <summary>
        /// Private statics behind SecuritiesAllowed and SecuritiesAllowedNETOPENpos; both start at
        /// 0.0.
        /// </summary>
        private static double gdbSecAllowed;
        private static double gSecuritiesAllowedNETOPENpos;
        /// <summary>
        /// Public static field that RegistryBCastMode also wraps; both names reach one value.
        /// </summary>
        public static clsConstantsEnums.EnumBCastMode lblnBCastMode;
        /// <summary>
        /// Private storage behind ProxyPort, ProxyServerAddress and RelayServerAddress. ProxyPort2
        /// and ProxyServerAddress2 further down keep a second, independent pair.
        /// </summary>
        private int mintProxyPort;
        private string lstrProxyServerAddress;
        private string lstrRelayServerAddress;
        /// <summary>
        /// Storage behind RegistryPublicKeyPath. Although the name begins lbln, it is a string.
        /// </summary>
        private string lblnPublicKeyPath;
        /// <summary>
        /// Storage behind GlobalSessionKeysEnc; null until set.
        /// </summary>
        private byte[] lbtGlobalSessionKeysEnc;
        /// <summary>
        /// Storage behind FlagSingleDisplayType and StartupParameters; both start false.
        /// </summary>
        private bool mblnSingleDisplayType;
        private bool mblnStartupParameters;
        //To retain the logon id
        private string mstrLogonID = "";
        //DisplaySettings
        private clsConstantsEnums.EnumDisplaySettings lintDisplaySettings;
        //BCWPublicKey
        private string lstrPublicKeyHttpServerPath;
        /// <summary>
        /// Storage behind PublicKeyFileName; starts null.
        /// </summary>
        private string lstrPublicKeyFileName;
        /// <summary>
        /// Storage behind PublicKeyPath; starts as an empty string rather than null. It is separate
        /// from RegistryPublicKeyPath and from the static gstrPublicKeyPath.
        /// </summary>
        private string mstrPublicKeyPath = string.Empty;
        /// <summary>
        /// Decimal settings for the market watch. DecimalSettingcurvalueMktWatch supplies the
        /// starting DecimalPrecision of each new instance.
        /// </summary>
        public static short DecimalSettingvalueMktWatch = 6;
        /// <summary>
        /// Read once, when an instance is built, to set ldblDecimalPrecision; with this initializer
        /// that gives 2. Changing this static later does not change DecimalPrecision on instances
        /// that already exist.
        /// </summary>
        public static short DecimalSettingcurvalueMktWatch = 2;
        /// <summary>
        /// Starts at zero.
        /// </summary>
        public static int DecimalSetting4MktWatch = 0;
        //BCWPublicKey
        //Indicates whether the Publickey cer is generated at the client machine (entered at login) or taken from registry or php page
        private bool lblnIsPublicKeyLocal;
        //Constant Settings
        public static short DecimalSettingforCdx = 4;
        //BSE and NSE Sqtct Login id
        public const string gstrNSE = "NSE";
        /// <summary>
        /// Constant exchange codes, compiled into callers like the other consts.
        /// </summary>
        public const string gstrBSE = "BSE";

        //Purchase Demat
        public bool IsLogonComplete = false;
        /// <summary>
        /// Storage behind IsMdiClosing; starts false.
        /// </summary>
        private bool isMdiClosing = false;

        //For Mktwtch and blotter timer changes
        public static int giFixExecutionInterval = 0;



        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool gbIVRSchk = false;
        #endregion
        #region IVRS
        /// <summary>
        /// The BB_ strings start null. The IVRS handler flags below them start false.
        /// </summary>
        public static string BB_UserStatus;
        public static string BB_UserId;
        public static string BB_ProductId;
        public static string BB_AuthFlag;
        public static string BB_RequestId;
        public static bool IVRS_LoginHandler = false;
        public static bool IVRS_LogoutHandler = false;
        public static bool IVRS_ForcedLogoutHandler = false;
        /// <summary>
        /// Starts null.
        /// </summary>
        public static string msIVRS_IncomingData;

        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool mbIVRSLogOffReq = false;
        #endregion
        #region "subroutines"

        /// <summary>
        /// gintNoOfQuestionsToBAnswered starts at 0. The two demographic strings start null.
        /// </summary>
        public static int gintNoOfQuestionsToBAnswered;
        public static string gstrDemographicUrl;
        public static string gstrDemographicFlag;

        //~~~IS PAYONLINE VALIDATIONS
        public static string gstrOWSClientstrategy;
        /// <summary>
        /// The OWS client-detail completion flags start false. gblnOWSCliUPIDone is the one marked
        /// on its line for UPI.
        /// </summary>
        public static bool gblnOWSCliBankDone;
        public static bool gblnOWSCliUPIDone;  //UPI
        public static bool gblnOWSCliDetDone;
        public static bool gblnOWSCliDPDone;
        //Client System Messages
        public static bool gblnOWSEqCliSysMsgDone;
        /// <summary>
        /// Starts false, as does gblnOWSEqCliSysMsgDone above it.
        /// </summary>
        public static bool gblnOWSDerCliSysMsgDone;

        //Client ID
        public static string gstrClientId;
        /// <summary>
        /// Starts false, explicitly initialised.
        /// </summary>
        public static bool gblnForcedLogoff = false;
        /// <summary>
        /// The OWS counters and indexes are Int64 and start at zero.
        /// </summary>
        public static Int64 gshtCounterOWSCliBank;
        public static Int64 gshtCounterOWSCliDP;
        public static Int64 gshtVarOWSCliBank;
        //UPI
        public static Int64 gshtCounterOWSCliUpi;
        /// <summary>
        /// Both start at zero.
        /// </summary>
        public static Int64 gshtVarOWSCliUPI;
        public static Int64 gshtVarOWSCliDP;
        /// <summary>
        /// Int64 values despite the gsArr prefix; both start at zero.
        /// </summary>
        public static Int64 gsArrOWSSysMsgsEq;
        public static Int64 gsArrOWSSysMsgsDrv;

        // IS VALIDATIONS
        public static bool gblnOperatorClient;//for ows sys message
        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool gblnOWSMFHolderDetailsDone;
        public static bool gblnOWSCliDetailsDwnldDone;

        /// <summary>
        /// The client strings from here to gstrCoverOrdType start null.
        /// </summary>
        public static string gstrRemoteClient;
        public static string gstrOWSClientName;
        public static string gstrMFNseClientPriv;
        public static string gstrMFBseClientPriv;

        public static string gstrSecondHolder;
        public static string gstrThirdHolder;

        public static string gstrMFDClientPriv;
        public static string gstrOwsClientPrivilege;

        /// <summary>
        /// String array that starts null; reading its length before assignment throws
        /// NullReferenceException.
        /// </summary>
        public static string[] gstrArrMFDHolderDet;
        public static string gstrBuySell;
        public static string gstrHoldRel;
        public static string gstrFundTransfer;
        public static string gstrConvertToDelivery;
        public static string gstrExercise;
        public static string gstrPayOut;
        /// <summary>
        /// A static bool, separate from the gbRemoteFlag field earlier and from the instance
        /// isRemote property.
        /// </summary>
        public static bool gblnremoteflag;
        public static string gstrCoverOrdType;
        //Client Subtype added
        public static bool gblnShowClientSubType;
        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool CovTcpMarginRequest = false;
        //Margin Inquiry
        public static string gsServlet;
        /// <summary>
        /// Starts null, as does gsServlet above it.
        /// </summary>
        public static string gsPasswordForServlet;

        /// <summary>
        /// The order-entry margin request flags start false.
        /// </summary>
        public static bool EqOrdEntryMarginRequest = false;
        // for drv Ask Ltp
        public static bool DrvOrdEntryMarginRequest = false;
        //for Spread ALL USER
        public static bool SpreadOrdEntryMarginRequest = false;
        //Drv Cover As Exposure Check
        public static bool gblnBseBuy = false;
        /// <summary>
        /// The per-exchange buy and sell flags all start false.
        /// </summary>
        public static bool gblnBseSell = false;
        public static bool gblnNseBuy = false;
        public static bool gblnNseSell = false;

        /// <summary>
        /// The NSE cover flags start false.
        /// </summary>
        public static bool gblnNseFutstkCover = false;
        public static bool gblnNseFutidxCover = false;
        public static bool gblnNseOptIdxCover = false;
        public static bool gblnNseOptStkCover = false;

        /// <summary>
        /// The currency and interest-rate cover flags start false.
        /// </summary>
        public static bool gblnNseFutCurCover = false;
        public static bool gblnNseOptCurCover = false;
        public static bool gblnNseFutIrtCover = false;
        public static bool gblnNseFutIrcCover = false;

        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool gblnCoverCdxDisable = false;
        #endregion
        #region "TradeAllocation"
        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool isBlotterMultiselected = false;
        public static bool isConnectionLost = false;//Front End Chages

        //Trade Allocation
        public bool gbIsRowDragDrop = false;
        /// <summary>
        /// Static int that starts at 0; its comment gives the meaning of 0 and 1.
        /// </summary>
        public static int giTrdAllocActRow;//0 - No Allocation Row, 1 - Working Order Allocation Row
        /// <summary>
        /// The allocation totals mix static and instance members. glOrdersAllocated, gdTotAllocQty,
        /// gdTotalAllocQty and gdTotTransitQty are static. From gsTrdAllocExch down to giPerQty the
        /// fields are per instance.
        /// </summary>
        public static long glOrdersAllocated;
        public static double gdTotAllocQty;
        public static double gdTotalAllocQty;
        public static double gdTotTransitQty;
        /// <summary>
        /// Instance trade-allocation state. The doubles start at 0, the strings null,
        /// gbPerfectOrder false and giAllocationMode 0.
        /// </summary>
        public string gsTrdAllocExch;
        public bool gbPerfectOrder;
        public bool gbClientwiseShow = false;
        /// <summary>
        /// Explicitly set to 0. The plain double fields further down would start at 0 anyway.
        /// </summary>
        public double gdTotalTradedQty= 0;
        public double gdTotalRepQty=0;
        public double gdTotalUnallocQty=0;
        public double gdTotalWAP = 0;
        public double gdTotalRepWAP=0;
        public double gdTotalAllocWAP =0;
        public double gdTotalTransitWAP = 0;
        public double gdIncWAP = 0;
        /// <summary>
        /// Starts at zero, as does giPerQty.
        /// </summary>
        public int giAllocationMode;
        public string gsFamilyId;
        public int giPerQty = 0;

        //For Allocate Client Change
        public static double gdOIATP;
        public static double gdTotalSavedQty; //Total ALlocT to Client Qty

        /// <summary>
        /// Both start at zero, as does gdOIATP above them.
        /// </summary>
        public static double gdOITrdQty;
        public static double gdOIIncWAP;

        /// <summary>
        /// Both start at zero.
        /// </summary>
        public static int giKeyCodeforTRD_ALLOC;
        public static int giKeyCodeforCLW_ALLOC;

        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool gbReportRespReceived = false;

        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool gbUpdateTrdAllocDone = false;
        //Client Code correction, 25-June-2009
        public static string dloadflag;
        #endregion
        
       
        /// <summary>
        /// mdtCmDate is a public string and also the storage behind CmDate. mdtCurrentCmDate has no
        /// property and starts null.
        /// </summary>
        public string mdtCmDate;
        public string mdtCurrentCmDate;

        /// <summary>
        /// Storage behind RetainMessageBox; starts false.
        /// </summary>
        private bool _retainMessageBox;

        public bool RetainMessageBox
        {
            get
            {
                return _retainMessageBox;
            }
            set
            {
                _retainMessageBox = value;
            }
        }

        /// <summary>
        /// Private storage behind OIValues, QueriesForPendingOrder and Queries. Each starts at its
        /// enum's zero value, and the two EnumQueries fields are independent of each other.
        /// </summary>
        private clsConstantsEnums.EnumOIValues _oivalues;
        private clsConstantsEnums.EnumQueries _queriesForPendingOrder;
        private clsConstantsEnums.EnumQueries _queries;       
        /// <summary>
        /// Storage behind CurrentDateCulture; private because it has no modifier, and null until
        /// set.
        /// </summary>
        System.Globalization.CultureInfo culture1;

        /// <summary>
        /// String constant "1". DEF_CLIENT_ID below is the constant text "Dealer".
        /// </summary>
        public const string _auto_dma_oi = "1";
        public const string DEF_CLIENT_ID = "Dealer";

        /// <summary>
        /// Pass-through to _queriesForPendingOrder. It is stored independently of Queries even
        /// though the two share a type.
        /// </summary>
        public clsConstantsEnums.EnumQueries QueriesForPendingOrder
        {
            get
            {
                return _queriesForPendingOrder;
            }
            set
            {
                _queriesForPendingOrder = value;
            }
        }

        /// <summary>
        /// Pass-through to _queries.
        /// </summary>
        public clsConstantsEnums.EnumQueries Queries
        {
            get
            {
                return _queries;
            }
            set
            {
                _queries = value;
            }
        }

        /// <summary>
        /// Pass-through to _oivalues.
        /// </summary>
        public clsConstantsEnums.EnumOIValues OIValues
        {
            get
            {
                return _oivalues;
            }
            set
            {
                _oivalues = value;
            }
        }

        /// <summary>
        /// Start and end times held as strings, null until set. They are separate from
        /// pro_algopre_starttime and pro_algopre_endtime, which use fpsStartTime and fpsEndTime.
        /// </summary>
        private string algopre_switch_starttime;
        private string algopre_switch_endtime;

        /// <summary>
        /// Pass-through to algopre_switch_starttime.
        /// </summary>
        public string pro_algopre_switch_starttime
        {
            get
            {
                return algopre_switch_starttime;
            }
            set
            {
                algopre_switch_starttime = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_switch_endtime.
        /// </summary>
        public string pro_algopre_switch_endtime
        {
            get
            {
                return algopre_switch_endtime;
            }
            set
            {
                algopre_switch_endtime = value;
            }
        }

        /// <summary>
        /// A CultureInfo held in culture1. It is separate from CurrentCultureInfo and from the
        /// CurrentCulture string; the class does not keep the three in step.
        /// </summary>
        public System.Globalization.CultureInfo CurrentDateCulture
        {
            get
            {
                return culture1;
            }
            set
            {
                culture1 = value;
            }
        }
        //BCWPublicKey
        public string PublicKeyHttpServerPath
        {
            get
            {
                return lstrPublicKeyHttpServerPath;
            }
            set
            {
                lstrPublicKeyHttpServerPath = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrPublicKeyFileName.
        /// </summary>
        public string PublicKeyFileName
        {
            get
            {
                return lstrPublicKeyFileName;
            }
            set
            {
                lstrPublicKeyFileName = value;
            }
        }

        /// <summary>
        /// Pass-through to lblnIsPublicKeyLocal, which starts false.
        /// </summary>
        public bool IsPublicKeyLocal
        {
            get
            {
                return lblnIsPublicKeyLocal;
            }
            set
            {
                lblnIsPublicKeyLocal = value;
            }
        }
        //BCWPublicKey

        public string PublicKeyPath
        {
            get
            {
                return mstrPublicKeyPath;
            }
            set
            {
                mstrPublicKeyPath = value;
            }
        }
        /// <summary>
        /// The getter hands back the same array object that was stored. A caller changing its
        /// elements therefore changes what every other reader sees.
        /// </summary>
        public byte[] GlobalSessionKeysEnc
        {
            get
            {
                return lbtGlobalSessionKeysEnc;
            }
            set
            {
                lbtGlobalSessionKeysEnc = value;
            }
        }
        //Registry
        public string RegistryPublicKeyPath
        {
            get
            {
                return lblnPublicKeyPath;
            }
            set
            {
                lblnPublicKeyPath = value;
            }
        }
        /// <summary>
        /// Pass-through to mintProxyPort; starts at 0.
        /// </summary>
        public int ProxyPort
        {
            get
            {
                return mintProxyPort;
            }
            set
            {
                mintProxyPort = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrRelayServerAddress.
        /// </summary>
        public string RelayServerAddress
        {
            get
            {
                return lstrRelayServerAddress;
            }
            set
            {
                lstrRelayServerAddress = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrProxyServerAddress. ProxyServerAddress2 keeps a separate value.
        /// </summary>
        public string ProxyServerAddress
        {
            get
            {
                return lstrProxyServerAddress;
            }
            set
            {
                lstrProxyServerAddress = value;
            }
        }
        /// <summary>
        /// Returns lintMulticastGroup, which is separate from the static MulticastGroupID.
        /// </summary>
        public string RegistryMulticastGroup
        {
            get
            {
                return lintMulticastGroup;
            }
            set
            {
                lintMulticastGroup = value;
            }
        }
        /// <summary>
        /// Pass-through to lblnNetworkMode.
        /// </summary>
        public clsConstantsEnums.EnumNetworkMode RegistryNetworkMode
        {
            get
            {
                return lblnNetworkMode;
            }
            set
            {
                lblnNetworkMode = value;
            }
        }
        /// <summary>
        /// Pass-through to lblnDisplayMode.
        /// </summary>
        public clsConstantsEnums.EnumDisplayMode RegistryDisplayMode
        {
            get
            {
                return lblnDisplayMode;
            }
            set
            {
                lblnDisplayMode = value;
            }
        }
        /// <summary>
        /// Static property over the public static field lblnFTPMode; the property and the field are
        /// two names for one value.
        /// </summary>
        public static clsConstantsEnums.EnumFtpMode RegistryFTPMode
        {
            get
            {
                return lblnFTPMode;
            }
            set
            {
                lblnFTPMode = value;
            }
        }
        /// <summary>
        /// Static property over the public static field lblnIVRSCheck.
        /// </summary>
        public static clsConstantsEnums.EnumIVRSCheck IVRSCheck
        {
            get
            {
                return lblnIVRSCheck;
            }
            set
            {
                lblnIVRSCheck = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrIVRSPort, which starts null.
        /// </summary>
        public string IVRSPort
        {
            get
            {
                return lstrIVRSPort;
            }
            set
            {
                lstrIVRSPort = value;
            }
        }

        //New protocol 
        public bool lstrInitializeParametersValue;
        /// <summary>
        /// Private static storage behind the static protocolType property, so the chosen protocol
        /// is shared by every instance.
        /// </summary>
        private static clsConstantsEnums.EnumProtocol ProtocolSelection;
        /// <summary>
        /// These fields differ from their properties only in the case of the first letter. C# is
        /// case-sensitive, so SourceValue (field) and sourceValue (property) are separate members
        /// that share the value.
        /// </summary>
        private string SourceValue;
        private string PortalUrl;
        private string ForgotPwdURL;
        private bool SkipDownloads;
        /// <summary>
        /// Public field that is also the storage behind the multiORSSupportFlg property.
        /// </summary>
        public bool MultiORSSupportFlg;
        /// <summary>
        /// Storage behind ResolutionMultiple, RtlLayoutValue and RtlValue; all start at zero.
        /// </summary>
        private int lintConstResolutionMultiple;
        private short lintRtlLayoutValue;
        private short lintRtlValue;

        /// <summary>
        /// Property over the public field lstrInitializeParametersValue, which is a bool even
        /// though its name begins lstr.
        /// </summary>
        public bool InitializeParametersValue
        {
            get
            {
                return lstrInitializeParametersValue;
            }
            set
            {
                lstrInitializeParametersValue = value;
            }
        }
        //
        public clsConstantsEnums.EnumLoginChannel LoginChannel
        {
            get
            {
                return lblnLoginChannel;
            }
            set
            {
                lblnLoginChannel = value;
            }
        }

        /// <summary>
        /// Static property over the public static field lblnBCastMode.
        /// </summary>
        public static clsConstantsEnums.EnumBCastMode RegistryBCastMode
        {
            get
            {
                return lblnBCastMode;
            }
            set
            {
                lblnBCastMode = value;
            }
        }
        /// <summary>
        /// Static property over the private static mintStreamerPort.
        /// </summary>
        public static int StreamerPort
        {
            get
            {
                return mintStreamerPort;
            }
            set
            {
                mintStreamerPort = value;
            }
        }
        /// <summary>
        /// Static property over the private static lstrStreamerIP.
        /// </summary>
        public static string StreamerIP
        {
            get
            {
                return lstrStreamerIP;
            }
            set
            {
                lstrStreamerIP = value;
            }
        }
        /// <summary>
        /// Static property over gdbSecAllowed; starts at 0.0.
        /// </summary>
        public static double SecuritiesAllowed
        {
            get
            {
                return gdbSecAllowed;
            }
            set
            {
                gdbSecAllowed = value;
            }
        }
        /// <summary>
        /// Static property over gSecuritiesAllowedNETOPENpos; starts at 0.0.
        /// </summary>
        public static double SecuritiesAllowedNETOPENpos
        {
            get
            {
                return gSecuritiesAllowedNETOPENpos;
            }
            set
            {
                gSecuritiesAllowedNETOPENpos = value;
            }
        }
        /// <summary>
        /// Pass-through to mblnSingleDisplayType.
        /// </summary>
        public bool FlagSingleDisplayType
        {
            get
            {
                return mblnSingleDisplayType;
            }
            set
            {
                mblnSingleDisplayType = value;
            }
        }
        /// <summary>
        /// Pass-through to mblnStartupParameters.
        /// </summary>
        public bool StartupParameters
        {
            get
            {
                return mblnStartupParameters;
            }
            set
            {
                mblnStartupParameters = value;
            }
        }

        /// <summary>
        /// Pass-through to lintDisplaySettings, an enum despite the lint prefix.
        /// </summary>
        public clsConstantsEnums.EnumDisplaySettings DisplaySettings
        {
            get
            {
                return lintDisplaySettings;
            }
            set
            {
                lintDisplaySettings = value;
            }
        }

        /// <summary>
        /// Static property over the private static ProtocolSelection.
        /// </summary>
        public static clsConstantsEnums.EnumProtocol protocolType
        {
            get
            {
                return ProtocolSelection;
            }
            set
            {
                ProtocolSelection = value;
            }
        }

        /// <summary>
        /// Property over SourceValue; the property name differs only in case.
        /// </summary>
        public string sourceValue
        {
            get
            {
                return SourceValue;
            }
            set
            {
                SourceValue = value;
            }
        }

        /// <summary>
        /// Property over PortalUrl.
        /// </summary>
        public string portalUrl
        {
            get
            {
                return PortalUrl;
            }
            set
            {
                PortalUrl = value;
            }
        }

        /// <summary>
        /// Property over ForgotPwdURL.
        /// </summary>
        public string forgotPwdURL
        {
            get
            {
                return ForgotPwdURL;
            }
            set
            {
                ForgotPwdURL = value;
            }
        }

        /// <summary>
        /// Property over SkipDownloads, which starts false. It is separate from the static
        /// gbSkipDownloads further down.
        /// </summary>
        public bool skipDownloads
        {
            get
            {
                return SkipDownloads;
            }
            set
            {
                SkipDownloads = value;
            }
        }

        /// <summary>
        /// Property over the public field MultiORSSupportFlg.
        /// </summary>
        public bool multiORSSupportFlg
        {
            get
            {
                return MultiORSSupportFlg;
            }
            set
            {
                MultiORSSupportFlg = value;
            }
        }
        //mkt_ticker_status_market_table changes
        public bool IsSecListFrmEq
        {
            get { return isSecListFrmEq; }
            // Reads and writes the public field isSecListFrmEq, so both names reach one value.
            set { isSecListFrmEq = value; }
        }
        public bool IsSecListFrmDrv
        {
            get { return isSecListFrmDrv; }
            // Reads and writes the public field isSecListFrmDrv.
            set { isSecListFrmDrv = value; }
        }

        //Mkt_ticker_status_mkt_table_chg
        public short RtlLayoutValue
        {
            get
            {
                return lintRtlLayoutValue;
            }
            set
            {
                lintRtlLayoutValue = value;
            }
        }
        /// <summary>
        /// Pass-through to lintRtlValue, a short.
        /// </summary>
        public short RtlValue
        {
            get
            {
                return lintRtlValue;
            }
            set
            {
                lintRtlValue = value;
            }
        }

        /// <summary>
        /// Pass-through to lintConstResolutionMultiple.
        /// </summary>
        public int ResolutionMultiple
        {
            get
            {
                return lintConstResolutionMultiple;
            }
            set
            {
                lintConstResolutionMultiple = value;
            }
        }

        #endregion

        #region "Field Declarations"
        /// <summary>
        /// Storage behind OIBulkAction; starts null.
        /// </summary>
        private string _oiBulkAction;
        /// <summary>
        /// A public Color field with no property, starting as Color.Empty.
        /// </summary>
        public System.Drawing.Color SysMsgForeColor;
        private int mintProgressValue;
        private bool lblnTWSLogon;
        private bool lblnTWSCulture;
        private bool lblnTWSLogonFailed;
        private bool lblnFtpDownloadRequired;
        /// <summary>
        /// Storage behind BulkOrderCounter, OIExceptionCount and the MII counters below; all start
        /// at zero.
        /// </summary>
        private int lintBulkOrderCounter;
        private bool lblnTWSStarted;
        private int lintOIExceptionCount;
        private int linttotMII;
        private int lintrecordcntmii;
        private int lintPktcntmii;
        private string lstrTwsLoginType;
        private bool mblnForceChangePWD;
        private bool mblnForceChangePWDExpiry;
        private bool mblnForceChangePWDReset;
        /// <summary>
        /// A public static bool among instance fields, so its value is shared by every instance;
        /// starts false.
        /// </summary>
        public static bool BulkLimitWarning;
        private bool lblnIsUserPrefLoaded;
        /// <summary>
        /// The XML names and paths in this block are private strings that start null. The path
        /// properties further down expose each one without building or checking the path.
        /// </summary>
        private string lstrApplicationConfigurationXMLName;
        private string lstrApplicationConfigurationXMLPath;
        private string lstrInitializeParametersXMLPath;
        private string lstrInitializeParametersXMLName;
        private string lstrFeaturePrivilegeXMLPath;
        private string lstrFeaturePrivilegeXMLName;
        private string lstrApplicationSettingsFileName;
        private string lstrApplicationSettingsDefaultFileName;
        private string lstrApplicationSettingsXMLPath;
        private string lstrApplicationPreferenceSettingsXMLPath;
        private string lstrApplicationAlgoPreferenceSettingsXMLPath;
        private string lstrApplicationSIPTermshtmlPath;
        private string lstrApplicationSwitchTermshtmlPath;
        private string lstrApplicationSettingsXMLPathBlotter;
        private string lstrApplicationSettingsXMLPathMktWatch;
        private string lstrApplicationSettingsLocalBlotter;
        private string lstrApplicationSettingsLocalMktWatch;
        private string lstrApplicationSettingsXMLPathforOiSequence;
        private string lstrApplicationSettingsLocal;
        private string lstrApplicationDirectoryConfigurationName;
        private string lstrApplicationDirectoryConfigurationPath;
        private string lstrApplicationSystemDirectory;
        private string lstrApplicationDirectory;
        private string lstrDefaultDirectory;
        private string lstrApplicationDatabaseDirectory;
        private string lstrApplicationCommonDirectory;
        private string lstrApplicationLogDirectory;
        private string lstrApplicationFTPDirectory;
        private string lstrApplicationMktWtchDirectory;
        private string lstrApplicationMktWtchSaveDirectory;
        private string lstrExeAppName;
        private string lstrExeAppPath;
        private string lstrApplicationUploadDirectory;
        private string lstrPrevApplicationDirectory;
        private string lstrFTPHost;
        private string lstrFTPUid;
        private string lstrFTPPwd;
        private string lstrLoginExch;
        private string lstrLoginSeg;
        private string activeFormName;
        private string lstApplicationDBPath;
        private string lstSqlLiteExePath;
        private string lstFatcaPath;
        private string strUserBulkDealQtyPer;
        private string _filterDirectory;
        private string lstrApplicationDirectoryDatabaseName;
        private string lstrApplicationDirectoryDatabsePath;
        private string _GlobalClientName;
        /// <summary>
        /// Starts as an empty string, unlike most path fields here, which start null.
        /// </summary>
        private string lstrClockpath = string.Empty;
        private string lstrDerivativeNSE;
        private string lstrEquityNSE;
        private string lstrEquityBSE;
        private string lstrDerivativeBSE;
        private string lstrCompanyName;
        private string lstrDateOfCreation;
        private string lstrBrokerType;
        private string lstrOWSAllowed;
        private string lstrAllowSegChange;
        private string lstrOrganisation;
        private string lstrsftpFlag;
        private string lstrEncryptFlag;
        private string lstrFundHoldRelg;
        private string lstrPagination;
        private string lstrConstBackColor;
        private string lstrConstForeColor;
        private string lstrConstFontName;
        private string lstrConstFontsize;
        private string lstrButtonStyle;
        private string lstrButtonFontName;
        private string lstrButtonFontSize;
        private string lstrButtonBackColor;
        private string lstrButtonForeColor;
        private string lstrButtonBorderColor;
        private string lstrButtonMouseDownBackColor;
        private string lstrButtonMouseOverBackColor;
        private string lstrButtonBorderSize;
        /// <summary>
        /// These version and naming strings start as empty strings rather than null.
        /// </summary>
        private string lstrApplicationName = string.Empty;
        private string lstrCurrentVersionNumber = string.Empty;
        private string lstrSubVersionNumber = string.Empty;
        private string lstrDisplayVersionNumber = string.Empty;
        private string lstrCurrentCulture = string.Empty;
        private string mstrFilePathToFtp = string.Empty;
        private string mstrCompanyName = string.Empty;
        private string lstrPreviousVersionNumber = string.Empty;
        private string lstrTwsDateTimeFormat;
        private string lstrCurrentUTS;
        /// <summary>
        /// Storage behind DaysToPasswordExpiry; starts at zero.
        /// </summary>
        private int mintDaysToPasswordExpiry;
        private string lstrApplicationCurrentDateTimeFormat;
        private string lstrServicePort;
        private string lstrLocalInstTwsPort;
        /// <summary>
        /// Storage behind IsDbCreated and IsMktRequest; both start false.
        /// </summary>
        private bool lblnIsDbCreated;
        private bool lblnIsMktreq;
        private string lstrAppSubVersion;
        /// <summary>
        /// A public bool despite its lstr prefix; no property wraps it.
        /// </summary>
        public bool lstrLiquidation;
        private System.Globalization.CultureInfo lobjCurrentCultureInfo;
        private System.Resources.ResourceManager lobjTWSResMgr;
        /// <summary>
        /// Storage behind RelayByte; null until set.
        /// </summary>
        private byte[] lbtRelayByte;
        private bool lisRelayConnected;
        private bool lblnRelayLogon;
        private bool lblRelayLogonFailed;
        /// <summary>
        /// Public field that LblGatewayConnect also wraps, so both names reach one value.
        /// </summary>
        public bool lblGatewayConnect;
        private bool lblRelayReconnect;
        private string lstrDBserviceName;
        private bool lblIsServicesConnected;
        private bool lblIsServicesWinConnected;
        private bool lblnListeningMode;
        private bool lblnConnectedMode;
        /// <summary>
        /// Storage behind IsServicesStoped.
        /// </summary>
        private bool lblnServicesStoped;
        private string lstrMktWtchDatabase;
        private string lstrClientDatabase;
        /// <summary>
        /// Storage behind LocalDatabasePassword; starts null.
        /// </summary>
        private string lstrLocalDatabasePassword;
        /// <summary>
        /// The three connection-string fields start as empty strings.
        /// </summary>
        private string lstrConnectionStringForMktWtchDatabase = string.Empty;
        private string lstrConnectionStringForClientDatabase = string.Empty;
        private string lstrConnectionStringForDAOClientDatabase = string.Empty;
        /// <summary>
        /// These DataSets and the DataTable start null. The two after llngOriginatorId start as
        /// empty DataSets.
        /// </summary>
        private DataSet lobjDsAppsettings;
        private DataSet lobjDsAppConfig;
        private DataTable lobjDtCultures;
        /// <summary>
        /// Storage behind OriginatorId. Although the name begins llng, it is an int.
        /// </summary>
        private int llngOriginatorId;
        /// <summary>
        /// Created empty with each instance, so DataSetMasterLocalDatabase and DataSetOtherDataSet
        /// do not read null until a caller stores null.
        /// </summary>
        private DataSet ldsLocalMasterDatabase = new DataSet();
        private DataSet ldsLocalOtherDataSet = new DataSet();
        /// <summary>
        /// The DataTable fields in this block start null.
        /// </summary>
        private DataTable ldtAttributeMaster;
        private DataTable ldtDealerMaster;
        private DataTable ldtSystemMessages;
        private DataTable ldtHistory;
        private DataTable ldtIndexMaster;
        private DataTable ldtBhavCopy;
        private DataTable ldtExchOrderDtl;
        private DataTable ldtInstrmntIdntifcnDtl;
        private DataTable ldtInstrmntQuotationDtl;
        private DataTable ldtInstrmntMaster;
        private DataTable ldtStockExchMaster;
        private DataTable ldtMenuMaster;
        private DataTable ldtOrderSide;
        /// <summary>
        /// The algo download flags start false.
        /// </summary>
        private bool mblnAlgoOrdersParentDownloaded;
        private bool mblnAlgoOrdersChildDownloaded;
        private bool mblnAlgoTradesDownloaded;
        /// <summary>
        /// Starts true, so SysMsgDownloaded reports true until code sets it false.
        /// </summary>
        private bool mblnSysMsgDownloaded = true;
        /// <summary>
        /// Storage behind the three blotter counters; all start at zero.
        /// </summary>
        private int gintGMBlotterCounter;
        private int gintOTMBlotterCounter;
        private int gintAllMBlotterCounter;
        /// <summary>
        /// Int storage despite the mstr prefix, behind Exchid, Instrumentid and Clientid. Only
        /// mstrProfileid is a string.
        /// </summary>
        private int mstrExchid;
        private int mstrInstrumentid;
        private int mstrClientid;
        private string mstrProfileid;
        private string lstrSpreadFontName;
        /// <summary>
        /// Storage behind SpreadFontSize and SpreadHeaderFontSize, ints despite the lstr prefix.
        /// lstrSpreadFontName is a string.
        /// </summary>
        private int lstrSpreadFontSize;
        private int lstrSpreadHeaderFontSize;
        #endregion

        #region "Properties"
        /// <summary>
        /// Returns the default caption set on lstrMessageboxTitle until replaced.
        /// </summary>
        public string MessageboxTitle
        {
            get
            {
                return lstrMessageboxTitle;
            }
            set
            {
                lstrMessageboxTitle = value;
            }
        }

        #region OI Control Enhancement

        /// <summary>
        /// Pass-through to _oiBulkAction.
        /// </summary>
        public string OIBulkAction
        {
            get
            {
                return _oiBulkAction;
            }
            set
            {
                _oiBulkAction = value;
            }
        }

        /// <summary>
        /// Pass-through to lintOIExceptionCount; starts at zero.
        /// </summary>
        public int OIExceptionCount
        {
            get
            {
                return lintOIExceptionCount;
            }
            set
            {
                lintOIExceptionCount = value;
            }
        }

        /// <summary>
        /// Pass-through to lblnTWSStarted.
        /// </summary>
        public bool TWSStarted
        {
            get
            {
                return lblnTWSStarted;
            }
            set
            {
                lblnTWSStarted = value;
            }
        }

        /// <summary>
        /// Pass-through to lintBulkOrderCounter; nothing here increments it.
        /// </summary>
        public int BulkOrderCounter
        {
            get
            {
                return lintBulkOrderCounter;
            }
            set
            {
                lintBulkOrderCounter = value;
            }
        }


        #endregion

        #region algo disc bulk issues
        /// <summary>
        /// Pass-through to linttotMII.
        /// </summary>
        public int TotalPkt_MII
        {
            get
            {
                return linttotMII;
            }
            set
            {
                linttotMII = value;
            }
        }

        /// <summary>
        /// Pass-through to lintPktcntmii.
        /// </summary>
        public int Pktcntmii
        {
            get
            {
                return lintPktcntmii;
            }
            set
            {
                lintPktcntmii = value;
            }

        }

        /// <summary>
        /// Pass-through to lintrecordcntmii. The property name starts lower case, unlike its
        /// neighbours.
        /// </summary>
        public int recordcntmii
        {
            get
            {
                return lintrecordcntmii;
            }
            set
            {
                lintrecordcntmii = value;
            }
        }
        #endregion
        /// <summary>
        /// Pass-through to mstrLogonMessage, which starts as an empty string.
        /// </summary>
        public string LogonMessage
        {
            get
            {
                return mstrLogonMessage;
            }
            set
            {
                mstrLogonMessage = value;
            }
        }
        /// <summary>
        /// Pass-through to mintProgressValue; no range is enforced here.
        /// </summary>
        public int ProgressValue
        {
            get
            {
                return mintProgressValue;
            }
            set
            {
                mintProgressValue = value;
            }
        }

        /// <summary>
        /// Pass-through to lblnTWSCulture.
        /// </summary>
        public bool TWSCulture
        {
            get
            {
                return lblnTWSCulture;
            }
            set
            {
                lblnTWSCulture = value;
            }
        }
        /// <summary>
        /// Pass-through to lblnTWSLogon.
        /// </summary>
        public bool IsTWSLogon
        {
            get
            {
                return lblnTWSLogon;
            }
            set
            {
                lblnTWSLogon = value;
            }
        }

        /// <summary>
        /// Pass-through to lblnTWSLogonFailed; stored separately from IsTWSLogon, so both can be
        /// true at once.
        /// </summary>
        public bool TWSLogonFailed
        {
            get
            {
                return lblnTWSLogonFailed;
            }
            set
            {
                lblnTWSLogonFailed = value;
            }
        }
        /// <summary>
        /// Property over the public field mdtCmDate, which is a string despite the mdt prefix.
        /// </summary>
        public string CmDate
        {
            get
            {
                return mdtCmDate;
            }
            set
            {
                mdtCmDate = value;
            }
        }

        /// <summary>
        /// Pass-through to lblnFtpDownloadRequired.
        /// </summary>
        public bool FtpDownloadRequired
        {
            get
            {
                return lblnFtpDownloadRequired;
            }
            set
            {
                lblnFtpDownloadRequired = value;
            }
        }
        //To Retain the logon id
        public string LogonID
        {
            get
            {
                return mstrLogonID;
            }
            set
            {
                mstrLogonID = value;
            }
        }

        #region "NSE and BSE Login With Logon and Sqtct id"
        /// <summary>
        /// Property over the public field mstrLoginId, which starts as an empty string. It is
        /// separate from LogonID.
        /// </summary>
        public string LoginID
        {
            get
            {
                return mstrLoginId;
            }
            set
            {
                mstrLoginId = value;
            }
        }

        /// <summary>
        /// Property over the public field mstrSpeedexLoginId.
        /// </summary>
        public string SpeedexLoginID
        {
            get
            {
                return mstrSpeedexLoginId;
            }
            set
            {
                mstrSpeedexLoginId = value;
            }
        }
        #endregion

        #region "Login"
        /// <summary>
        /// Pass-through to mstrLoginPassword, which starts as an empty string.
        /// </summary>
        public string LoginPassword
        {
            get
            {
                return mstrLoginPassword;
            }
            set
            {
                mstrLoginPassword = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrLogEncrptPassword, stored separately from LoginPassword.
        /// </summary>
        public string LoginEncryptPassword
        {
            get
            {
                return mstrLogEncrptPassword;
            }
            set
            {
                mstrLogEncrptPassword = value;
            }
        }
        #endregion

        //OT4846-Exchange Login
        public string TwsLoginType
        {
            get
            {
                return lstrTwsLoginType;
            }
            set
            {
                lstrTwsLoginType = value;
            }
        }

        //Purchase Demat
        public bool ForceChangePWD
        {
            get
            {
                return mblnForceChangePWD;
            }
            set
            {
                mblnForceChangePWD = value;
            }
        }


        /// <summary>
        /// Pass-through to mblnForceChangePWDExpiry. The three ForceChangePWD flags are
        /// independent.
        /// </summary>
        public bool ForceChangePWDExpiry
        {
            get
            {
                return mblnForceChangePWDExpiry;
            }
            set
            {
                mblnForceChangePWDExpiry = value;
            }
        }
        /// <summary>
        /// Pass-through to mblnForceChangePWDReset.
        /// </summary>
        public bool ForceChangePWDReset
        {
            get
            {
                return mblnForceChangePWDReset;
            }
            set
            {
                mblnForceChangePWDReset = value;
            }
        }
        /// <summary>
        /// Pass-through to lblnIsUserPrefLoaded.
        /// </summary>
        public bool IsUserPrefLoaded
        {
            get
            {
                return lblnIsUserPrefLoaded;
            }
            set
            {
                lblnIsUserPrefLoaded = value;
            }
        }
        #region "Path Properties"

        /// <summary>
        /// The path properties from here on store and return text as given. None of them adds
        /// separators, checks for existence or creates directories.
        /// </summary>
        public string ApplicationUploadDirectory
        {
            get
            {
                return lstrApplicationUploadDirectory;
            }
            set
            {
                lstrApplicationUploadDirectory = value;
            }
        }

        /// <summary>
        /// Pass-through to lstFatcaPath.
        /// </summary>
        public string LstFatcaPath
        {
            get
            {
                return lstFatcaPath;
            }
            set
            {
                lstFatcaPath = value;
            }
        }
        /// <summary>
        /// Holds a form name as text. It is separate from ActiveForm further down, which holds the
        /// Form object itself.
        /// </summary>
        public string ActiveFormName
        {
            get
            {
                return activeFormName;
            }
            set
            {
                activeFormName = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrApplicationSettingsLocalMktWatch.
        /// </summary>
        public string ApplicationSettingsLocalForMktWatch
        {
            get
            {
                return lstrApplicationSettingsLocalMktWatch;
            }
            set
            {
                lstrApplicationSettingsLocalMktWatch = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSettingsLocalBlotter.
        /// </summary>
        public string ApplicationSettingsLocalForBlotter
        {
            get
            {
                return lstrApplicationSettingsLocalBlotter;
            }
            set
            {
                lstrApplicationSettingsLocalBlotter = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSettingsXMLPathBlotter.
        /// </summary>
        public string ApplicationSettingsXMLPathForBlotter
        {
            get
            {
                return lstrApplicationSettingsXMLPathBlotter;
            }
            set
            {
                lstrApplicationSettingsXMLPathBlotter = value;
            }
        }

        /// <summary>
        /// Holds the percentage as a string; no number parsing is done here.
        /// </summary>
        public string UserBulkDealQtyPer
        {
            get
            {
                return strUserBulkDealQtyPer;
            }
            set
            {
                strUserBulkDealQtyPer = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSettingsXMLPathforOiSequence.
        /// </summary>
        public string ApplicationSettingsXMLPathForOISequence
        {
            get
            {
                return lstrApplicationSettingsXMLPathforOiSequence;
            }
            set
            {
                lstrApplicationSettingsXMLPathforOiSequence = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSettingsXMLPathMktWatch.
        /// </summary>
        public string ApplicationSettingsXMLPathForMktWatch
        {
            get
            {
                return lstrApplicationSettingsXMLPathMktWatch;
            }
            set
            {
                lstrApplicationSettingsXMLPathMktWatch = value;
            }
        }

        /// <summary>
        /// Pass-through to lstApplicationDBPath.
        /// </summary>
        public string ApplicationDbPath
        {
            get
            {
                return lstApplicationDBPath;
            }
            set
            {
                lstApplicationDBPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstSqlLiteExePath.
        /// </summary>
        public string ApplicationSqlLiteExePath
        {
            get
            {
                return lstSqlLiteExePath;
            }
            set
            {
                lstSqlLiteExePath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSIPTermshtmlPath.
        /// </summary>
        public string ApplicationSIPTermshtmlPath
        {
            get
            {
                return lstrApplicationSIPTermshtmlPath;
            }
            set
            {
                lstrApplicationSIPTermshtmlPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSwitchTermshtmlPath.
        /// </summary>
        public string ApplicationSwitchTermshtmlPath
        {
            get
            {
                return lstrApplicationSwitchTermshtmlPath;
            }
            set
            {
                lstrApplicationSwitchTermshtmlPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSettingsLocal.
        /// </summary>
        public string ApplicationSettingsLocal
        {
            get
            {
                return lstrApplicationSettingsLocal;
            }
            set
            {
                lstrApplicationSettingsLocal = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationFTPDirectory. It is separate from the static
        /// gs_SOE_FTP_DIR.
        /// </summary>
        public string ApplicationFTPDirectory
        {
            get
            {
                return lstrApplicationFTPDirectory;
            }
            set
            {
                lstrApplicationFTPDirectory = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationMktWtchDirectory.
        /// </summary>
        public string ApplicationMktWtchDirectory
        {
            get
            {
                return lstrApplicationMktWtchDirectory;
            }
            set
            {
                lstrApplicationMktWtchDirectory = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrApplicationMktWtchSaveDirectory.
        /// </summary>
        public string ApplicationMktWtchSaveDirectory
        {
            get
            {
                return lstrApplicationMktWtchSaveDirectory;
            }
            set
            {
                lstrApplicationMktWtchSaveDirectory = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationLogDirectory; separate from the static gs_SOE_LOG_DIR.
        /// </summary>
        public string ApplicationLogDirectory
        {
            get
            {
                return lstrApplicationLogDirectory;
            }
            set
            {
                lstrApplicationLogDirectory = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationDatabaseDirectory; separate from the static
        /// gs_SOE_DB_DIR.
        /// </summary>
        public string ApplicationDatabaseDirectory
        {
            get
            {
                return lstrApplicationDatabaseDirectory;
            }
            set
            {
                lstrApplicationDatabaseDirectory = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationCommonDirectory.
        /// </summary>
        public string ApplicationCommonDirectory
        {
            get
            {
                return lstrApplicationCommonDirectory;
            }
            set
            {
                lstrApplicationCommonDirectory = value;
            }
        }
        //Adding new folder for filter types.
        public string ApplicationFilterDirectory
        {
            get
            {
                return _filterDirectory;
            }
            set
            {
                _filterDirectory = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrExeAppName.
        /// </summary>
        public string ExeAppName
        {
            get
            {
                return lstrExeAppName;
            }
            set
            {
                lstrExeAppName = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrExeAppPath.
        /// </summary>
        public string ExeAppPath
        {
            get
            {
                return lstrExeAppPath;
            }
            set
            {
                lstrExeAppPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationDirectory; separate from PrevApplicationDirectory and
        /// from gs_SOE_DIR.
        /// </summary>
        public string ApplicationDirectory
        {
            get
            {
                return lstrApplicationDirectory;
            }
            set
            {
                lstrApplicationDirectory = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrDefaultDirectory.
        /// </summary>
        public string DefaultDirectory
        {
            get
            {
                return lstrDefaultDirectory;
            }
            set
            {
                lstrDefaultDirectory = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSystemDirectory.
        /// </summary>
        public string ApplicationSystemDirectory
        {
            get
            {
                return lstrApplicationSystemDirectory;
            }
            set
            {
                lstrApplicationSystemDirectory = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrApplicationDirectoryConfigurationName.
        /// </summary>
        public string ApplicationDirectoryConfigurationName
        {
            get
            {
                return lstrApplicationDirectoryConfigurationName;
            }
            set
            {
                lstrApplicationDirectoryConfigurationName = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationDirectoryDatabaseName.
        /// </summary>
        public string ApplicationDirectoryDatabaseName
        {
            get
            {
                return lstrApplicationDirectoryDatabaseName;
            }
            set
            {
                lstrApplicationDirectoryDatabaseName = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationDirectoryDatabsePath; the spelling of the name is part of
        /// the public member.
        /// </summary>
        public string ApplicationDirectoryDatabsePath
        {
            get
            {
                return lstrApplicationDirectoryDatabsePath;
            }
            set
            {
                lstrApplicationDirectoryDatabsePath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationDirectoryConfigurationPath.
        /// </summary>
        public string ApplicationDirectoryConfigurationPath
        {
            get
            {
                return lstrApplicationDirectoryConfigurationPath;
            }
            set
            {
                lstrApplicationDirectoryConfigurationPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSettingsDefaultFileName. It is kept apart from
        /// ApplicationSettingsFileName.
        /// </summary>
        public string ApplicationSettingsDefaultFileName
        {
            get
            {
                return lstrApplicationSettingsDefaultFileName;
            }
            set
            {
                lstrApplicationSettingsDefaultFileName = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrApplicationSettingsFileName.
        /// </summary>
        public string ApplicationSettingsFileName
        {
            get
            {
                return lstrApplicationSettingsFileName;
            }
            set
            {
                lstrApplicationSettingsFileName = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrApplicationConfigurationXMLPath.
        /// </summary>
        public string ApplicationConfigurationXMLPath
        {
            get
            {
                return lstrApplicationConfigurationXMLPath;
            }
            set
            {
                lstrApplicationConfigurationXMLPath = value;
            }
        }

        /// <summary>
        /// The only auto-property in this block. Its backing field is generated by the compiler,
        /// starts null and cannot be reached by name from the rest of the class.
        /// </summary>
        public string ApplicationChangeLogpath { get; set; }

        /// <summary>
        /// Pass-through to lstrInitializeParametersXMLPath.
        /// </summary>
        public string InitializeParametersXMLPath
        {
            get
            {
                return lstrInitializeParametersXMLPath;
            }
            set
            {
                lstrInitializeParametersXMLPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrInitializeParametersXMLName.
        /// </summary>
        public string InitializeParametersXMLName
        {
            get
            {
                return lstrInitializeParametersXMLName;
            }
            set
            {
                lstrInitializeParametersXMLName = value;
            }
        }
        //'HelpDesk Fix 81
        public string Clockpath
        {
            get
            {
                return lstrClockpath;
            }
            set
            {
                lstrClockpath = value;
            }
        }
        /// <summary>
        /// Pass-through to _GlobalClientName.
        /// </summary>
        public string GlobalClientName
        {
            get
            {
                return _GlobalClientName;
            }
            set
            {
                _GlobalClientName = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationSettingsXMLPath.
        /// </summary>
        public string ApplicationSettingsXMLPath
        {
            get
            {
                return lstrApplicationSettingsXMLPath;
            }
            set
            {
                lstrApplicationSettingsXMLPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationPreferenceSettingsXMLPath.
        /// </summary>
        public string ApplicationPreferenceSettingsXMLPath
        {
            get
            {
                return lstrApplicationPreferenceSettingsXMLPath;
            }
            set
            {
                lstrApplicationPreferenceSettingsXMLPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationAlgoPreferenceSettingsXMLPath.
        /// </summary>
        public string ApplicationAlgoPreferenceSettingsXMLPath
        {
            get
            {
                return lstrApplicationAlgoPreferenceSettingsXMLPath;
            }
            set
            {
                lstrApplicationAlgoPreferenceSettingsXMLPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrApplicationConfigurationXMLName.
        /// </summary>
        public string ApplicationConfigurationXMLName
        {
            get
            {
                return lstrApplicationConfigurationXMLName;
            }
            set
            {
                lstrApplicationConfigurationXMLName = value;
            }
        }

        //Feature Privilege
        public string FeaturePrivilegeXMLPath
        {
            get
            {
                return lstrFeaturePrivilegeXMLPath;
            }
            set
            {
                lstrFeaturePrivilegeXMLPath = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrFeaturePrivilegeXMLName.
        /// </summary>
        public string FeaturePrivilegeXMLName
        {
            get
            {
                return lstrFeaturePrivilegeXMLName;
            }
            set
            {
                lstrFeaturePrivilegeXMLName = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrPrevApplicationDirectory.
        /// </summary>
        public string PrevApplicationDirectory
        {
            get
            {
                return lstrPrevApplicationDirectory;
            }
            set
            {
                lstrPrevApplicationDirectory = value;
            }
        }
        #endregion

        #region "INI Properties"
        /// <summary>
        /// The INI-backed values below are stored exactly as text. Flags such as INIOWSAllowed stay
        /// strings here, while the static bools with similar names, such as gblnOWSAllowed, are
        /// stored separately.
        /// </summary>
        public string FTPHost
        {
            get
            {
                return lstrFTPHost;
            }
            set
            {
                lstrFTPHost = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrFTPUid; separate from the static gstrFtpUserId.
        /// </summary>
        public string FTPUserID
        {
            get
            {
                return lstrFTPUid;
            }
            set
            {
                lstrFTPUid = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrFTPPwd; separate from the static gstrFtpPwd.
        /// </summary>
        public string FTPPassword
        {
            get
            {
                return lstrFTPPwd;
            }
            set
            {
                lstrFTPPwd = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrLoginSeg; separate from the static gstrLoginAllSegment.
        /// </summary>
        public string LoginSegment
        {
            get
            {
                return lstrLoginSeg;
            }
            set
            {
                lstrLoginSeg = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrLoginExch.
        /// </summary>
        public string LoginExch
        {
            get
            {
                return lstrLoginExch;
            }
            set
            {
                lstrLoginExch = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrDerivativeNSE.
        /// </summary>
        public string INIDerivativeNSE
        {
            get
            {
                return lstrDerivativeNSE;
            }
            set
            {
                lstrDerivativeNSE = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrEquityNSE.
        /// </summary>
        public string INIEquityNSE
        {
            get
            {
                return lstrEquityNSE;
            }
            set
            {
                lstrEquityNSE = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrEquityBSE.
        /// </summary>
        public string INIEquityBSE
        {
            get
            {
                return lstrEquityBSE;
            }
            set
            {
                lstrEquityBSE = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrDerivativeBSE.
        /// </summary>
        public string INIDerivativeBSE
        {
            get
            {
                return lstrDerivativeBSE;
            }
            set
            {
                lstrDerivativeBSE = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrCompanyName. It is separate from CompanyName, which uses
        /// mstrCompanyName.
        /// </summary>
        public string INICompanyName
        {
            get
            {
                return lstrCompanyName;
            }
            set
            {
                lstrCompanyName = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrDateOfCreation, kept as text.
        /// </summary>
        public string INIDateOfCreation
        {
            get
            {
                return lstrDateOfCreation;
            }
            set
            {
                lstrDateOfCreation = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrBrokerType.
        /// </summary>
        public string INIBrokerType
        {
            get
            {
                return lstrBrokerType;
            }
            set
            {
                lstrBrokerType = value;
            }
        }
        /// <summary>
        /// String form of the OWS permission, separate from the static gblnOWSAllowed.
        /// </summary>
        public string INIOWSAllowed
        {
            get
            {
                return lstrOWSAllowed;
            }
            set
            {
                lstrOWSAllowed = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrAllowSegChange.
        /// </summary>
        public string INIAllowSegChange
        {
            get
            {
                return lstrAllowSegChange;
            }
            set
            {
                lstrAllowSegChange = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrOrganisation; separate from the static gstrOrganisation.
        /// </summary>
        public string INIOrganisation
        {
            get
            {
                return lstrOrganisation;
            }
            set
            {
                lstrOrganisation = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrsftpFlag.
        /// </summary>
        public string INIsftpFlag
        {
            get
            {
                return lstrsftpFlag;
            }
            set
            {
                lstrsftpFlag = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrEncryptFlag; separate from the static gblnEncrypt.
        /// </summary>
        public string INIEncryptFlag
        {
            get
            {
                return lstrEncryptFlag;
            }
            set
            {
                lstrEncryptFlag = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrFundHoldRelg; separate from the static gstrFundHoldRel and
        /// gsFundHoldRel.
        /// </summary>
        public string INIFundHoldRel
        {
            get
            {
                return lstrFundHoldRelg;
            }
            set
            {
                lstrFundHoldRelg = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrPagination; separate from the static gblnPrivPagination.
        /// </summary>
        public string INIPagination
        {
            get
            {
                return lstrPagination;
            }
            set
            {
                lstrPagination = value;
            }
        }
        #endregion

        #region "Constant Properties"
        /// <summary>
        /// The colour, font and button values in this block are kept as strings. ConvertToColor
        /// further down is the class's own way to turn a colour name or "R, G, B" text into a
        /// Color.
        /// </summary>
        public string BackColor
        {
            get
            {
                return lstrConstBackColor;
            }
            set
            {
                lstrConstBackColor = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrConstForeColor.
        /// </summary>
        public string ForeColor
        {
            get
            {
                return lstrConstForeColor;
            }
            set
            {
                lstrConstForeColor = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrConstFontName.
        /// </summary>
        public string FontName
        {
            get
            {
                return lstrConstFontName;
            }
            set
            {
                lstrConstFontName = value;
            }
        }

        /// <summary>
        /// Font size kept as a string; no number parsing is done here.
        /// </summary>
        public string Fontsize
        {
            get
            {
                return lstrConstFontsize;
            }
            set
            {
                lstrConstFontsize = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrButtonStyle.
        /// </summary>
        public string ButtonStyle
        {
            get
            {
                return lstrButtonStyle;
            }
            set
            {
                lstrButtonStyle = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrButtonFontName.
        /// </summary>
        public string ButtonFontName
        {
            get
            {
                return lstrButtonFontName;
            }
            set
            {
                lstrButtonFontName = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrButtonFontSize, a string.
        /// </summary>
        public string ButtonFontSize
        {
            get
            {
                return lstrButtonFontSize;
            }
            set
            {
                lstrButtonFontSize = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrButtonBackColor.
        /// </summary>
        public string ButtonBackColor
        {
            get
            {
                return lstrButtonBackColor;
            }
            set
            {
                lstrButtonBackColor = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrButtonForeColor.
        /// </summary>
        public string ButtonForeColor
        {
            get
            {
                return lstrButtonForeColor;
            }
            set
            {
                lstrButtonForeColor = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrButtonBorderColor.
        /// </summary>
        public string ButtonBorderColor
        {
            get
            {
                return lstrButtonBorderColor;
            }
            set
            {
                lstrButtonBorderColor = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrButtonMouseDownBackColor.
        /// </summary>
        public string ButtonMouseDownBackColor
        {
            get
            {
                return lstrButtonMouseDownBackColor;
            }
            set
            {
                lstrButtonMouseDownBackColor = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrButtonMouseOverBackColor.
        /// </summary>
        public string ButtonMouseOverBackColor
        {
            get
            {
                return lstrButtonMouseOverBackColor;
            }
            set
            {
                lstrButtonMouseOverBackColor = value;
            }
        }

        /// <summary>
        /// Border size kept as a string.
        /// </summary>
        public string ButtonBorderSize
        {
            get
            {
                return lstrButtonBorderSize;
            }
            set
            {
                lstrButtonBorderSize = value;
            }
        }
        #endregion
        /// <summary>
        /// Stored in lstrAppSubVersion, separate from SubVersionNumber; the class does not keep the
        /// two equal.
        /// </summary>
        public string AppSubVersion
        {
            get
            {
                return lstrAppSubVersion;
            }
            set
            {
                lstrAppSubVersion = value;
            }
        }
        #endregion

        /// <summary>
        /// Pass-through to lstrApplicationName, which starts as an empty string.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return lstrApplicationName;
            }
            set
            {
                lstrApplicationName = value;
            }
        }

        /// <summary>
        /// GetOrderSequenceNo builds its registry key path from this value. Changing the version
        /// therefore moves the MF order counter to a different key, which starts counting again
        /// from zero.
        /// </summary>
        public string CurrentVersionNumber
        {
            get
            {
                return lstrCurrentVersionNumber;
            }
            set
            {
                lstrCurrentVersionNumber = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrSubVersionNumber, which starts as an empty string.
        /// </summary>
        public string SubVersionNumber
        {
            get
            {
                return lstrSubVersionNumber;
            }
            set
            {
                lstrSubVersionNumber = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrDisplayVersionNumber.
        /// </summary>
        public string DisplayVersionNumber
        {
            get
            {
                return lstrDisplayVersionNumber;
            }
            set
            {
                lstrDisplayVersionNumber = value;
            }
        }

        /// <summary>
        /// Pass-through to lblnIsMktreq.
        /// </summary>
        public bool IsMktRequest
        {
            get
            {
                return lblnIsMktreq;
            }
            set
            {
                lblnIsMktreq = value;
            }
        }

        /// <summary>
        /// Format text kept as given; nothing here checks that it is a valid .NET format string.
        /// </summary>
        public string TwsDateTimeFormat
        {
            get
            {
                return lstrTwsDateTimeFormat;
            }
            set
            {
                lstrTwsDateTimeFormat = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrCurrentUTS.
        /// </summary>
        public string CurrentUTS
        {
            get
            {
                return lstrCurrentUTS;
            }
            set
            {
                lstrCurrentUTS = value;
            }
        }
        /// <summary>
        /// Culture name as text. It is separate from CurrentCultureInfo and CurrentDateCulture, and
        /// nothing here turns it into a CultureInfo.
        /// </summary>
        public string CurrentCulture
        {
            get
            {
                return lstrCurrentCulture;
            }
            set
            {
                lstrCurrentCulture = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrFilePathToFtp, which starts as an empty string.
        /// </summary>
        public string FilePathToFtp
        {
            get
            {
                return mstrFilePathToFtp;
            }
            set
            {
                mstrFilePathToFtp = value;
            }
        }

        /// <summary>
        /// Pass-through to mintDaysToPasswordExpiry; no range is enforced, so zero or a negative
        /// count is stored as given.
        /// </summary>
        public int DaysToPasswordExpiry
        {
            get
            {
                return mintDaysToPasswordExpiry;
            }
            set
            {
                mintDaysToPasswordExpiry = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrCompanyName, separate from INICompanyName.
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
        /// Pass-through to lstrApplicationCurrentDateTimeFormat.
        /// </summary>
        public string ApplicationCurrentDateTimeFormat
        {
            get
            {
                return lstrApplicationCurrentDateTimeFormat;
            }
            set
            {
                lstrApplicationCurrentDateTimeFormat = value;
            }
        }

        /// <summary>
        /// Port kept as a string; callers parse it themselves.
        /// </summary>
        public string ServicePort
        {
            get
            {
                return lstrServicePort;
            }
            set
            {
                lstrServicePort = value;
            }
        }
        /// <summary>
        /// Port kept as a string, like ServicePort.
        /// </summary>
        public string LocalInstTWSPort
        {
            get
            {
                return lstrLocalInstTwsPort;
            }
            set
            {
                lstrLocalInstTwsPort = value;
            }
        }


        /// <summary>
        /// Pass-through to lblnIsDbCreated.
        /// </summary>
        public bool IsDbCreated
        {
            get
            {
                return lblnIsDbCreated;
            }
            set
            {
                lblnIsDbCreated = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrPreviousVersionNumber.
        /// </summary>
        public string PreviousVersionNumber
        {
            get
            {
                return lstrPreviousVersionNumber;
            }
            set
            {
                lstrPreviousVersionNumber = value;
            }
        }

        /// <summary>
        /// Holds the ResourceManager shared by screens; null until assigned.
        /// </summary>
        public System.Resources.ResourceManager TWSResMgr
        {
            get
            {
                return lobjTWSResMgr;
            }
            set
            {
                lobjTWSResMgr = value;
            }
        }

        /// <summary>
        /// Stored in lobjCurrentCultureInfo, independent of CurrentDateCulture.
        /// </summary>
        public System.Globalization.CultureInfo CurrentCultureInfo
        {
            get
            {
                return lobjCurrentCultureInfo;
            }
            set
            {
                lobjCurrentCultureInfo = value;
            }
        }

        /// <summary>
        /// Property over the public field lblGatewayConnect.
        /// </summary>
        public bool LblGatewayConnect
        {
            get
            {
                return lblGatewayConnect;
            }
            set
            {
                lblGatewayConnect = value;
            }
        }

        /// <summary>
        /// Pass-through to lisRelayConnected. It is stored apart from isRelayLogon and
        /// RelayLogonFailed, so any combination of the three can be set.
        /// </summary>
        public bool RelayConnected
        {
            get
            {
                return lisRelayConnected;
            }
            set
            {
                lisRelayConnected = value;
            }
        }

        /// <summary>
        /// Returns the stored array object itself, so element changes by a caller are visible to
        /// every reader.
        /// </summary>
        public byte[] RelayByte
        {
            get
            {
                return lbtRelayByte;
            }
            set
            {
                lbtRelayByte = value;
            }
        }

        /// <summary>
        /// Property named in lower camel case over lblnRelayLogon.
        /// </summary>
        public bool isRelayLogon
        {
            get
            {
                return lblnRelayLogon;
            }
            set
            {
                lblnRelayLogon = value;
            }
        }

        /// <summary>
        /// Pass-through to lblRelayLogonFailed.
        /// </summary>
        public bool RelayLogonFailed
        {
            get
            {
                return lblRelayLogonFailed;
            }
            set
            {
                lblRelayLogonFailed = value;
            }
        }

        /// <summary>
        /// Pass-through to lblRelayReconnect; separate from the streamer reconnect flags.
        /// </summary>
        public bool RelayReConnect
        {
            get
            {
                return lblRelayReconnect;
            }
            set
            {
                lblRelayReconnect = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrDBserviceName.
        /// </summary>
        public string DBserviceName
        {
            get
            {
                return lstrDBserviceName;
            }
            set
            {
                lstrDBserviceName = value;
            }
        }

        /// <summary>
        /// Pass-through to lblnListeningMode. It is independent of ConnectedMode, so both can be
        /// true.
        /// </summary>
        public bool ListeningMode
        {
            get
            {
                return lblnListeningMode;
            }
            set
            {
                lblnListeningMode = value;
            }
        }

        /// <summary>
        /// Pass-through to lblnConnectedMode.
        /// </summary>
        public bool ConnectedMode
        {
            get
            {
                return lblnConnectedMode;
            }
            set
            {
                lblnConnectedMode = value;
            }
        }

        /// <summary>
        /// Pass-through to lblIsServicesWinConnected.
        /// </summary>
        public bool IsServicesWinConnected
        {
            get
            {
                return lblIsServicesWinConnected;
            }
            set
            {
                lblIsServicesWinConnected = value;
            }
        }

        /// <summary>
        /// Pass-through to lblIsServicesConnected.
        /// </summary>
        public bool IsServicesConnected
        {
            get
            {
                return lblIsServicesConnected;
            }
            set
            {
                lblIsServicesConnected = value;
            }
        }

        //SS-START
        public bool IsServicesStoped
        {
            get
            {
                return lblnServicesStoped;
            }
            set
            {
                lblnServicesStoped = value;
            }
        }
        //SS-END

        public string LocalDatabasePassword
        {
            get
            {
                return lstrLocalDatabasePassword;
            }
            set
            {
                lstrLocalDatabasePassword = value;
            }
        }
        /// <summary>
        /// Public instance ints placed between properties; both start at zero.
        /// </summary>
        public int giClOrdSel = 0;
        public int gintmodcount = 0;
        /// <summary>
        /// Pass-through to lstrMktWtchDatabase.
        /// </summary>
        public string MktWtchDatabase
        {
            get
            {
                return lstrMktWtchDatabase;
            }
            set
            {
                lstrMktWtchDatabase = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrClientDatabase.
        /// </summary>
        public string ClientDatabase
        {
            get
            {
                return lstrClientDatabase;
            }
            set
            {
                lstrClientDatabase = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrConnectionStringForMktWtchDatabase, which starts as an empty string.
        /// </summary>
        public string ConnectionStringForMktWtchDatabase
        {
            get
            {
                return lstrConnectionStringForMktWtchDatabase;
            }
            set
            {
                lstrConnectionStringForMktWtchDatabase = value;
            }
        }

        public string ConnectionStringForClientDatabase
        {
            get
            {
                return lstrConnectionStringForDAOClientDatabase;
            }
            set
            {
                lstrConnectionStringForDAOClientDatabase = value;
            }
        }

        public string ConnectionStringForDAOClientDatabase
        {
            get
            {
                return lstrConnectionStringForClientDatabase;
            }
            set
            {
                lstrConnectionStringForClientDatabase = value;
            }
        }
        /// <summary>
        /// Pass-through to llngOriginatorId, an int.
        /// </summary>
        public int OriginatorId
        {
            get
            {
                return llngOriginatorId;
            }
            set
            {
                llngOriginatorId = value;
            }
        }

        /// <summary>
        /// Pass-through to lobjDtCultures; null until set.
        /// </summary>
        public DataTable DtCultures
        {
            get
            {
                return lobjDtCultures;
            }
            set
            {
                lobjDtCultures = value;
            }
        }
        /// <summary>
        /// Pass-through to lobjDsAppConfig.
        /// </summary>
        public DataSet DsAppConfig
        {
            get
            {
                return lobjDsAppConfig;
            }
            set
            {
                lobjDsAppConfig = value;
            }
        }
        /// <summary>
        /// Pass-through to lobjDsAppsettings.
        /// </summary>
        public DataSet DsAppsettings
        {
            get
            {
                return lobjDsAppsettings;
            }
            set
            {
                lobjDsAppsettings = value;
            }
        }

        /// <summary>
        /// Starts as an empty DataSet created with the instance, so it is non-null unless a caller
        /// stores null.
        /// </summary>
        public DataSet DataSetMasterLocalDatabase
        {
            get
            {
                return ldsLocalMasterDatabase;
            }
            set
            {
                ldsLocalMasterDatabase = value;
            }
        }

        /// <summary>
        /// The DataTable properties from here on return their fields unchanged, and each field
        /// starts null.
        /// </summary>
        public DataTable DataTableExchOrderDtl
        {
            get
            {
                return ldtExchOrderDtl;
            }
            set
            {
                ldtExchOrderDtl = value;
            }
        }

        public DataTable DataTableInstrmntIdntifcnDtl
        {
            get
            {
                return ldtInstrmntIdntifcnDtl;
            }
            set
            {
                ldtInstrmntIdntifcnDtl = value;
            }
        }

        public DataTable DataTableInstrmntMaster
        {
            get
            {
                return ldtInstrmntMaster;
            }
            set
            {
                ldtInstrmntMaster = value;
            }
        }

        public DataTable DataTableStockExchMaster
        {
            get
            {
                return ldtStockExchMaster;
            }
            set
            {
                ldtStockExchMaster = value;
            }
        }

        public DataTable DataTableMenuMaster
        {
            get
            {
                return ldtMenuMaster;
            }
            set
            {
                ldtMenuMaster = value;
            }
        }

        /// <summary>
        /// Pass-through to ldtAttributeMaster; separate from the static gdtAttributeMst.
        /// </summary>
        public DataTable DataTableAttributeMaster
        {
            get
            {
                return ldtAttributeMaster;
            }
            set
            {
                ldtAttributeMaster = value;
            }
        }

        public DataTable DataTableInstrmntQuotationDtl
        {
            get
            {
                return ldtInstrmntQuotationDtl;
            }
            set
            {
                ldtInstrmntQuotationDtl = value;
            }
        }

        /// <summary>
        /// Pass-through to ldtIndexMaster.
        /// </summary>
        public DataTable DataTableIndexMaster
        {
            get
            {
                return ldtIndexMaster;
            }
            set
            {
                ldtIndexMaster = value;
            }
        }

        /// <summary>
        /// Pass-through to ldtBhavCopy; separate from the static gdtEquBhavCopy and gdtDrvBhavCopy.
        /// </summary>
        public DataTable DataTableBhavCopy
        {
            get
            {
                return ldtBhavCopy;
            }
            set
            {
                ldtBhavCopy = value;
            }
        }

        /// <summary>
        /// Pass-through to ldtDealerMaster; separate from the static gdtDealerMaster.
        /// </summary>
        public DataTable DataTableDealerMaster
        {
            get
            {
                return ldtDealerMaster;
            }
            set
            {
                ldtDealerMaster = value;
            }
        }

        /// <summary>
        /// Pass-through to ldtSystemMessages.
        /// </summary>
        public DataTable DataTableSystemMessages
        {
            get
            {
                return ldtSystemMessages;
            }
            set
            {
                ldtSystemMessages = value;
            }
        }



        /// <summary>
        /// Pass-through to ldtHistory. It is separate from the public gdtHistory field further
        /// down, which starts as an empty table.
        /// </summary>
        public DataTable DataTableHistory
        {
            get
            {
                return ldtHistory;
            }
            set
            {
                ldtHistory = value;
            }
        }

        /// <summary>
        /// Pass-through to ldtOrderSide.
        /// </summary>
        public DataTable DataTableOtherForOrderSide
        {
            get
            {
                return ldtOrderSide;
            }
            set
            {
                ldtOrderSide = value;
            }
        }

        /// <summary>
        /// Starts as an empty DataSet, like DataSetMasterLocalDatabase.
        /// </summary>
        public DataSet DataSetOtherDataSet
        {
            get
            {
                return ldsLocalOtherDataSet;
            }
            set
            {
                ldsLocalOtherDataSet = value;
            }
        }

        /// <summary>
        /// Pass-through to mblnAlgoOrdersParentDownloaded. The parent, child and trades download
        /// flags are set one by one.
        /// </summary>
        public bool AlgoOrdersParentDownloaded
        {
            get
            {
                return mblnAlgoOrdersParentDownloaded;
            }
            set
            {
                mblnAlgoOrdersParentDownloaded = value;
            }
        }
        /// <summary>
        /// Pass-through to mblnAlgoOrdersChildDownloaded.
        /// </summary>
        public bool AlgoOrdersChildDownloaded
        {
            get
            {
                return mblnAlgoOrdersChildDownloaded;
            }
            set
            {
                mblnAlgoOrdersChildDownloaded = value;
            }
        }
        /// <summary>
        /// Pass-through to mblnAlgoTradesDownloaded.
        /// </summary>
        public bool AlgoTradesDownloaded
        {
            get
            {
                return mblnAlgoTradesDownloaded;
            }
            set
            {
                mblnAlgoTradesDownloaded = value;
            }
        }
        /// <summary>
        /// Starts true through its field's initializer, unlike the other download flags.
        /// </summary>
        public bool SysMsgDownloaded
        {
            get
            {
                return mblnSysMsgDownloaded;
            }
            set
            {
                mblnSysMsgDownloaded = value;
            }
        }

        /// <summary>
        /// Starts at 2 on a new instance, copied from DecimalSettingcurvalueMktWatch when the
        /// instance is built. Later changes to that static do not reach it.
        /// </summary>
        public int DecimalPrecision
        {
            get
            {
                return ldblDecimalPrecision;
            }
            set
            {
                ldblDecimalPrecision = value;
            }
        }

        /// <summary>
        /// Starts at 4 on a new instance, copied from DecimalSettingforCdx.
        /// </summary>
        public int DecimalPrecisionCdx
        {
            get
            {
                return ldblDecimalPrecisionCdx;
            }
            set
            {
                ldblDecimalPrecisionCdx = value;
            }
        }

        /// <summary>
        /// Pass-through to gintGMBlotterCounter; the g prefix does not make it static.
        /// </summary>
        public int GMBlotterCounter
        {
            get
            {
                return gintGMBlotterCounter;
            }
            set
            {
                gintGMBlotterCounter = value;
            }
        }

        /// <summary>
        /// Pass-through to gintOTMBlotterCounter.
        /// </summary>
        public int OTMBlotterCounter
        {
            get
            {
                return gintOTMBlotterCounter;
            }
            set
            {
                gintOTMBlotterCounter = value;
            }
        }

        /// <summary>
        /// Pass-through to gintAllMBlotterCounter.
        /// </summary>
        public int AllMBlotterCounter
        {
            get
            {
                return gintAllMBlotterCounter;
            }
            set
            {
                gintAllMBlotterCounter = value;
            }
        }

        //FIXed spread issue in custommize blotter
        public int Exchid
        {
            get
            {
                return mstrExchid;
            }
            set
            {
                mstrExchid = value;
            }
        }
        /// <summary>
        /// Pass-through to mstrInstrumentid, an int.
        /// </summary>
        public int Instrumentid
        {
            get
            {
                return mstrInstrumentid;
            }
            set
            {
                mstrInstrumentid = value;
            }
        }
        /// <summary>
        /// Pass-through to mstrClientid, an int.
        /// </summary>
        public int Clientid
        {
            get
            {
                return mstrClientid;
            }
            set
            {
                mstrClientid = value;
            }
        }
        /// <summary>
        /// Pass-through to mstrProfileid, the only string of the four.
        /// </summary>
        public string Profileid
        {
            get
            {
                return mstrProfileid;
            }
            set
            {
                mstrProfileid = value;
            }
        }

        //Font issue
        public string SpreadFontName
        {
            get
            {
                return lstrSpreadFontName;
            }
            set
            {
                lstrSpreadFontName = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrSpreadHeaderFontSize, an int.
        /// </summary>
        public int SpreadHeaderFontSize
        {
            get
            {
                return lstrSpreadHeaderFontSize;
            }
            set
            {
                lstrSpreadHeaderFontSize = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrSpreadFontSize, an int.
        /// </summary>
        public int SpreadFontSize
        {
            get
            {
                return lstrSpreadFontSize;
            }
            set
            {
                lstrSpreadFontSize = value;
            }
        }

        #region "User Preference Fields"
        // No preference saved is an empty text: the screens test these against string.Empty.
        private string lstrUserOIType = string.Empty;
        /// <summary>
        /// Same empty-string start as lstrUserOIType, so an unsaved exchange, instrument, option
        /// type or VWAP type tests equal to string.Empty.
        /// </summary>
        private string lstrUserExchange = string.Empty;
        private string lstrUserInstrument = string.Empty;
        private string lstrOptionType = string.Empty;
        private string lstrVWAPType = string.Empty;
        private string lstrProCli = string.Empty;
        private string lstrSecurityList = string.Empty;
        /// <summary>
        /// int storage behind UserFlushOutTime despite the lstr prefix.
        /// </summary>
        private int lstrFlushOutTime;
        private string lstrUserClientId = string.Empty;
        private string lstrUserProduct = string.Empty;
        /// <summary>
        /// Unlike the preference strings above, lstrPTStrategies and the four slice times have no
        /// initializer and start null, so an empty-string test alone does not catch an unsaved
        /// value.
        /// </summary>
        private string lstrPTStrategies;
        private string SliceTimeNSEeq;
        private string SliceTimeBSEeq;
        private string SliceTimeNSEdrv;
        private string SliceTimeBSEdrv;
        /// <summary>
        /// The int and double order preferences start at zero.
        /// </summary>
        private int lintUserOrdQty;
        private int lintUserOrdtype;
        private int lblnUserPrcWarn;
        private int lblnUserConfOrder;
        private int ldblUserPerWarn;
        private double ldblUserPerWarnValue;
        private double ldblUserPerWarnValueStk;
        private double ldblUserPerWarnValueIdx;
        private double ldblUserPerWarnValueCur;
        private int lblnUserPrcWarnStk;
        private int lblnUserPrcWarnIdx;
        private int lblnUserPrcWarnCur;
        /// <summary>
        /// Protection values stored as doubles despite the lint prefix.
        /// </summary>
        private double lintNSEProt;
        private double lintBSEProt;
        private int lintColorChangesForQry;
        private int lintAvSeries;
        private int lintMktOIPrcWarn;
        private int lintLimitOIPrcWarn;
        private int lintRestrictNBOLimitOI;
        private bool illiquidSecurity;
        private int lintSlicingTick;
        private bool lblnEnableAlerts;
        private bool equityLot;
        private bool blnDefaultCustId;
        /// <summary>
        /// Buy rows default to blue and sell rows (line below) to red until preferences load. The
        /// fore colours start as Color.Empty.
        /// </summary>
        private System.Drawing.Color lclrUserBuyBackColor = System.Drawing.Color.Blue;
        private System.Drawing.Color lclrUserBuyForeColorNSE;
        private System.Drawing.Color lclrUserSellBackColor = System.Drawing.Color.Red;
        private System.Drawing.Color lclrUserSellForeColorBSE;
        /// <summary>
        /// MDI colour starts as Color.Empty; the background image path starts null.
        /// </summary>
        private System.Drawing.Color lclrMDIBackColor;
        private string lsMDIBackgroundImage;
        private bool lbApplyToRows;
        private bool lbApplyToAllMktWatch;
        /// <summary>
        /// Blotter rows start 18 high until a preference overrides it.
        /// </summary>
        private int lbBlotterRowheight = 18;
        private bool lbShowClock;
        private bool _UserCommaSeperator;
        private int lintWeightageDistributionWarning;
        private bool floorOrderWarning;
        /// <summary>
        /// Storage behind NseGen and the other *Gen text properties; all start null.
        /// </summary>
        private string nseGen;
        private string nseDrvGen;
        private string mcxCmdGen;
        private string nseAuctionGen;
        private string cdxGen;
        /// <summary>
        /// The hot-key strings start null. A screen reading a hot key before preferences load gets
        /// null.
        /// </summary>
        private string lstrHotKeyBuy;
        private string lstrHotKeySell;
        private string lstrHotKeyPending;
        private string lstrHotKeyBulkPend;
        private string lstrHotKeyMktWtch;
        private string lstrHotKeyMBP;
        private string lstrHotKeyMBO;
        private string lstrHotKeyMI;
        private string lstrHotKeyPrvTrd;
        private string lstrHotKeyActLog;
        private string lstrHotKeyNetPos;
        private string lstrHotKeySnapeQuote;
        private string lstrHotKeySysMsg;
        private string lstrHotKeySecDet;
        private int lintAutoRefOrdersTrd;
        private int lintPopUpOIVMsg;
        private int lintDownloadSysMsg;
        private int lintSimultaneousMBP;
        private int lintDispSingleRwSysMsg;
        private int lintQryLikeSearch;
        private int lintDrvOILot;
        private int lintAlgoMessages;
        /// <summary>
        /// The three tick sizes below start at 0.0.
        /// </summary>
        private bool lbOIGrabAlert;
        private double tickSizeDerivative;
        private double tickSizeCDX;
        private double tickSizeEquity;
        private int lintDeimalPrcNetPosition;
        private int lintAvgPrcCOB;
        private int lintOIBeepInterval;
        private int lintWaitTimeHoldRel;
        private int lintRestartAfterInterval;
        private System.Drawing.Color lclrUserAppBack;
        private string lstrUserBackPicPath;
        private int lblnUserTicker;
        private int lblnUserToolbar;
        private int lblnUserClock;
        private int lblnUserDecimal;
        private int lblnUserAutorefresh;
        private int lintUserTickSize;
        /// <summary>
        /// Starts at 3, the value NumberSeparator returns until a preference changes it.
        /// </summary>
        private int lintNumberSeparator = 3;
        private int lintDecimalsettingmaxval;
        private int lintDecimalsettingminval;
        private int lintDecimalsettingcurval;
        private string lstrdecimalformat;
        private string lstrdecimalformatMKtWatch;
        private int lblnExchTime;
        private int lintAutoUpdateMaster;
        private string lstrUserMktWatchData;
        private string lstrUserMktWatch;
        private string lstrUserOtherScreens;
        /// <summary>
        /// Storage behind BeepInterval and BeepStartInterval; both are long and start at zero.
        /// </summary>
        private long llBeepInterval;
        private long llBeepStartInterval;
        private int lstrUsergbBPSAllowed;
        private int lstrUserIndex1;
        private int lstrUserIndex2;
        private int lstrUserIndex3;
        private string lstrIconBarHide;
        private string lstrBrokerageProfileName;
        /// <summary>
        /// Storage behind UserQualalinPrefSettings. It is separate from _QUALALIN further down,
        /// which backs QUALALIN.
        /// </summary>
        private bool blnUserQualalinPrefSettings;
        private int _UserCumulativeVWAP;
        private bool _Interoperability;
        private bool _isSquareOff;
        private bool _ViewDetails;
        private bool _isPendingModify;
        private bool _isRemote;
        private string _orderValidityType;
        private int _UserSetSysMsgRowCnt;
        private int _UserChkAutoLock;
        /// <summary>
        /// long storage behind UserSetAutoLockValue.
        /// </summary>
        private long _UserSetAutoLockValue;
        #endregion

        /// <summary>
        /// Pass-through to illiquidSecurity.
        /// </summary>
        public bool UserIlliquidSecurity
        {
            get
            {
                return illiquidSecurity;
            }
            set
            {
                illiquidSecurity = value;
            }
        }
        //Float Issue
        public bool UserEquityLot
        {
            get
            {
                return equityLot;
            }
            set
            {
                equityLot = value;
            }
        }

        /// <summary>
        /// Pass-through to blnDefaultCustId.
        /// </summary>
        public bool UserDefaultCustId
        {
            get { return blnDefaultCustId; }
            set { blnDefaultCustId = value; }
        }
        //--------------Added for Common Profile---------Start
        public Color UserMDIBackColor
        {
            get { return lclrMDIBackColor; }
            set { lclrMDIBackColor = value; }
        }
        /// <summary>
        /// Pass-through to lsMDIBackgroundImage.
        /// </summary>
        public string UserMDIBackgroundImage
        {
            get { return lsMDIBackgroundImage; }
            set { lsMDIBackgroundImage = value; }
        }
        //--------------Added for Common Profile---------End
        //***Added For Customize Blotter
        public bool UserApplyToRows
        {
            get { return lbApplyToRows; }
            set { lbApplyToRows = value; }
        }
        /// <summary>
        /// Pass-through to lbApplyToAllMktWatch.
        /// </summary>
        public bool UserApplyToAllMktWatch
        {
            get { return lbApplyToAllMktWatch; }
            set { lbApplyToAllMktWatch = value; }
        }
        //---****--------Using a blotter RowHeight Parameter--------Start
        public int UserBlotterRowheight
        {
            get { return lbBlotterRowheight; }
            set { lbBlotterRowheight = value; }
        }
        //---****--------Using a blotter RowHeight Parameter--------End
        public bool UserShowClock
        {
            get { return lbShowClock; }
            set { lbShowClock = value; }
        }

        //Mktwtch Column Issue
        public bool UserCommaSeperator
        {
            get
            {
                return _UserCommaSeperator;
            }
            set
            {
                _UserCommaSeperator = value;
            }
        }

        /// <summary>
        /// Pass-through to lintWeightageDistributionWarning.
        /// </summary>
        public int UserWeightageDistributionWarning
        {
            get
            {
                return lintWeightageDistributionWarning;
            }
            set
            {
                lintWeightageDistributionWarning = value;
            }
        }

        /// <summary>
        /// Pass-through to floorOrderWarning.
        /// </summary>
        public bool UserfloorOrderWarning
        {
            get
            {
                return floorOrderWarning;
            }
            set
            {
                floorOrderWarning = value;
            }
        }

        /// <summary>
        /// The setter is written before the getter; order has no effect in C#. The value starts
        /// null.
        /// </summary>
        public string NseGen
        {
            set
            {
                nseGen = value;
            }
            get
            {
                return nseGen;
            }
        }


        /// <summary>
        /// Pass-through to nseDrvGen.
        /// </summary>
        public string NseDrvGen
        {
            set
            {
                nseDrvGen = value;
            }
            get
            {
                return nseDrvGen;
            }
        }
        /// <summary>
        /// Pass-through to mcxCmdGen.
        /// </summary>
        public string McxCmdGen
        {
            set
            {
                mcxCmdGen = value;
            }
            get
            {
                return mcxCmdGen;
            }
        }
        /// <summary>
        /// Pass-through to nseAuctionGen.
        /// </summary>
        public string NseAuctionGen
        {
            set
            {
                nseAuctionGen = value;
            }
            get
            {
                return nseAuctionGen;
            }
        }

        /// <summary>
        /// Pass-through to cdxGen.
        /// </summary>
        public string CDXGen
        {
            set
            {
                cdxGen = value;
            }
            get
            {
                return cdxGen;
            }
        }

        /// <summary>
        /// Static switches for customised system messages; all start false and are shared across
        /// instances, unlike the instance text properties above.
        /// </summary>
        public static bool CustomizeSystemMessages;
        public static bool NseAuctionGenMsgBool;
        public static bool NseGenMsgBool;
        public static bool NseDrvGenMsgBool;
        public static bool McxCmdGenMsgBool;

        /// <summary>
        /// Private by default and false until set. These are the storage behind the
        /// UserInternalSysMsg family of properties.
        /// </summary>
        bool _internalSysMsg;
        bool _exchSysMsg;
        bool _exchRejSysMsg;
        bool _tradeSysMsg;

        /// <summary>
        /// Storage behind the system message tab properties; _algpSysMsgTab backs
        /// UserAlgoSysMsgTab.
        /// </summary>
        bool _orderSysMsgTab;
        bool _tradeSysMsgTab;
        bool _algpSysMsgTab;
        bool _oiSysMsgTab;
        bool _erroSysMsgTab;

        /// <summary>
        /// Pass-through to _internalSysMsg.
        /// </summary>
        public bool UserInternalSysMsg
        {
            get
            {
                return _internalSysMsg;
            }
            set
            {
                _internalSysMsg = value;
            }
        }

        /// <summary>
        /// Pass-through to _exchSysMsg.
        /// </summary>
        public bool UserExchSysMsg
        {
            get
            {
                return _exchSysMsg;
            }
            set
            {
                _exchSysMsg = value;
            }
        }

        /// <summary>
        /// Pass-through to _exchRejSysMsg.
        /// </summary>
        public bool UserExchRejSysMsg
        {
            get
            {
                return _exchRejSysMsg;
            }
            set
            {
                _exchRejSysMsg = value;
            }
        }

        /// <summary>
        /// Pass-through to _tradeSysMsg.
        /// </summary>
        public bool UserTradeSysMsg
        {
            get
            {
                return _tradeSysMsg;
            }
            set
            {
                _tradeSysMsg = value;
            }
        }


        /// <summary>
        /// Pass-through to _orderSysMsgTab.
        /// </summary>
        public bool UserOrderSysMsgTab
        {
            get
            {
                return _orderSysMsgTab;
            }
            set
            {
                _orderSysMsgTab = value;
            }
        }

        /// <summary>
        /// Pass-through to _tradeSysMsgTab.
        /// </summary>
        public bool UserTradeSysMsgTab
        {
            get
            {
                return _tradeSysMsgTab;
            }
            set
            {
                _tradeSysMsgTab = value;
            }
        }

        /// <summary>
        /// Reads and writes _algpSysMsgTab.
        /// </summary>
        public bool UserAlgoSysMsgTab
        {
            get
            {
                return _algpSysMsgTab;
            }
            set
            {
                _algpSysMsgTab = value;
            }
        }

        /// <summary>
        /// Pass-through to _oiSysMsgTab.
        /// </summary>
        public bool UserOISysMsgTab
        {
            get
            {
                return _oiSysMsgTab;
            }
            set
            {
                _oiSysMsgTab = value;
            }
        }

        /// <summary>
        /// Pass-through to _erroSysMsgTab.
        /// </summary>
        public bool UserErrorSysMsgTab
        {
            get
            {
                return _erroSysMsgTab;
            }
            set
            {
                _erroSysMsgTab = value;
            }
        }

        /// <summary>
        /// Storage behind EquCount, DrvCount and CdxCount; all start at zero.
        /// </summary>
        int _equCount;
        int _drvCount;
        int _cdxCount;
        /// <summary>
        /// Pass-through to _equCount.
        /// </summary>
        public int EquCount
        {
            get
            {
                return _equCount;
            }
            set
            {
                _equCount = value;
            }
        }

        /// <summary>
        /// Pass-through to _drvCount.
        /// </summary>
        public int DrvCount
        {
            get
            {
                return _drvCount;
            }
            set
            {
                _drvCount = value;
            }
        }

        /// <summary>
        /// Pass-through to _cdxCount.
        /// </summary>
        public int CdxCount
        {
            get
            {
                return _cdxCount;
            }
            set
            {
                _cdxCount = value;
            }
        }
        /// <summary>
        /// Storage behind the Lbl*Count properties. They are separate from _equCount and the
        /// others, so the two sets can hold different numbers.
        /// </summary>
        int _lblEquCount;
        int _lblDrvCount;
        int _lblCdxCount;
        /// <summary>
        /// Pass-through to _lblEquCount.
        /// </summary>
        public int LblEquCount
        {
            get
            {
                return _lblEquCount;
            }
            set
            {
                _lblEquCount = value;
            }
        }

        /// <summary>
        /// Pass-through to _lblDrvCount.
        /// </summary>
        public int LblDrvCount
        {
            get
            {
                return _lblDrvCount;
            }
            set
            {
                _lblDrvCount = value;
            }
        }

        /// <summary>
        /// Pass-through to _lblCdxCount.
        /// </summary>
        public int LblCdxCount
        {
            get
            {
                return _lblCdxCount;
            }
            set
            {
                _lblCdxCount = value;
            }
        }

        /// <summary>
        /// Pass-through to llBeepInterval; no unit is set here.
        /// </summary>
        public long BeepInterval
        {
            get
            {
                return llBeepInterval;
            }
            set
            {
                llBeepInterval = value;
            }
        }
        /// <summary>
        /// Pass-through to llBeepStartInterval.
        /// </summary>
        public long BeepStartInterval
        {
            get
            {
                return llBeepStartInterval;
            }
            set
            {
                llBeepStartInterval = value;
            }
        }

        //HotKeys
        public string HotKeyBuy
        {
            get
            {
                return lstrHotKeyBuy;
            }
            set
            {
                lstrHotKeyBuy = value;
            }
        }

        /// <summary>
        /// The hot-key properties from here to HotKeySecDet are plain pass-throughs. A key string
        /// is never parsed here, and duplicates between them are not checked.
        /// </summary>
        public string HotKeySell
        {
            get
            {
                return lstrHotKeySell;
            }
            set
            {
                lstrHotKeySell = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeyPending.
        /// </summary>
        public string HotKeyPending
        {
            get
            {
                return lstrHotKeyPending;
            }
            set
            {
                lstrHotKeyPending = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeyBulkPend.
        /// </summary>
        public string HotKeyBulkPend
        {
            get
            {
                return lstrHotKeyBulkPend;
            }
            set
            {
                lstrHotKeyBulkPend = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeyMktWtch.
        /// </summary>
        public string HotKeyMktWtch
        {
            get
            {
                return lstrHotKeyMktWtch;
            }
            set
            {
                lstrHotKeyMktWtch = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeyMBP.
        /// </summary>
        public string HotKeyMBP
        {
            get
            {
                return lstrHotKeyMBP;
            }
            set
            {
                lstrHotKeyMBP = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeyMBO.
        /// </summary>
        public string HotKeyMBO
        {
            get
            {
                return lstrHotKeyMBO;
            }
            set
            {
                lstrHotKeyMBO = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeyMI.
        /// </summary>
        public string HotKeyMI
        {
            get
            {
                return lstrHotKeyMI;
            }
            set
            {
                lstrHotKeyMI = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeyPrvTrd.
        /// </summary>
        public string HotKeyPrvTrd
        {
            get
            {
                return lstrHotKeyPrvTrd;
            }
            set
            {
                lstrHotKeyPrvTrd = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeyActLog.
        /// </summary>
        public string HotKeyActLog
        {
            get
            {
                return lstrHotKeyActLog;
            }
            set
            {
                lstrHotKeyActLog = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeyNetPos.
        /// </summary>
        public string HotKeyNetPos
        {
            get
            {
                return lstrHotKeyNetPos;
            }

            set
            {
                lstrHotKeyNetPos = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeySnapeQuote.
        /// </summary>
        public string HotKeySnapeQuote
        {
            get
            {
                return lstrHotKeySnapeQuote;
            }

            set
            {
                lstrHotKeySnapeQuote = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeySysMsg.
        /// </summary>
        public string HotKeySysMsg
        {
            get
            {
                return lstrHotKeySysMsg;
            }

            set
            {
                lstrHotKeySysMsg = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrHotKeySecDet.
        /// </summary>
        public string HotKeySecDet
        {
            get
            {
                return lstrHotKeySecDet;
            }

            set
            {
                lstrHotKeySecDet = value;
            }
        }

        /// <summary>
        /// The int user switches in this block are stored as given; no range is checked, so 0 and
        /// any other int are accepted.
        /// </summary>
        public int UserAutoRefOrdersTrd
        {
            get
            {
                return lintAutoRefOrdersTrd;
            }
            set
            {
                lintAutoRefOrdersTrd = value;
            }
        }

        /// <summary>
        /// Pass-through to lintPopUpOIVMsg.
        /// </summary>
        public int UserPopUpOIVMsg
        {
            get
            {
                return lintPopUpOIVMsg;
            }
            set
            {
                lintPopUpOIVMsg = value;
            }
        }

        /// <summary>
        /// Pass-through to lintDownloadSysMsg.
        /// </summary>
        public int UserDownloadSysMsg
        {
            get
            {
                return lintDownloadSysMsg;
            }
            set
            {
                lintDownloadSysMsg = value;
            }
        }

        /// <summary>
        /// Pass-through to lintSimultaneousMBP.
        /// </summary>
        public int UserSimultaneousMBP
        {
            get
            {
                return lintSimultaneousMBP;
            }
            set
            {
                lintSimultaneousMBP = value;
            }
        }

        /// <summary>
        /// Pass-through to lintDispSingleRwSysMsg.
        /// </summary>
        public int UserDispSingleRwSysMsg
        {
            get
            {
                return lintDispSingleRwSysMsg;
            }
            set
            {
                lintDispSingleRwSysMsg = value;
            }
        }

        /// <summary>
        /// Pass-through to lintQryLikeSearch.
        /// </summary>
        public int UserQryLikeSearch
        {
            get
            {
                return lintQryLikeSearch;
            }
            set
            {
                lintQryLikeSearch = value;
            }
        }

        /// <summary>
        /// Pass-through to lintDrvOILot.
        /// </summary>
        public int UserDrvOILot
        {
            get
            {
                return lintDrvOILot;
            }
            set
            {
                lintDrvOILot = value;
            }
        }

        /// <summary>
        /// Pass-through to lintAlgoMessages.
        /// </summary>
        public int AlgoMessages
        {
            get
            {
                return lintAlgoMessages;
            }
            set
            {
                lintAlgoMessages = value;
            }
        }

        /// <summary>
        /// Pass-through to lbOIGrabAlert. It is separate from GrabOI further down.
        /// </summary>
        public bool OIGrabAlert
        {
            get
            {
                return lbOIGrabAlert;
            }
            set
            {
                lbOIGrabAlert = value;
            }
        }

        /// <summary>
        /// Pass-through to lintAvgPrcCOB.
        /// </summary>
        public int UserAvgPrcCOB
        {
            get
            {
                return lintAvgPrcCOB;
            }
            set
            {
                lintAvgPrcCOB = value;
            }
        }

        /// <summary>
        /// Pass-through to lintOIBeepInterval.
        /// </summary>
        public int UserOIBeepInterval
        {
            get
            {
                return lintOIBeepInterval;
            }
            set
            {
                lintOIBeepInterval = value;
            }
        }

        /// <summary>
        /// Pass-through to lintWaitTimeHoldRel.
        /// </summary>
        public int UserWaitTimeHoldRel
        {
            get
            {
                return lintWaitTimeHoldRel;
            }
            set
            {
                lintWaitTimeHoldRel = value;
            }
        }

        /// <summary>
        /// Pass-through to lintRestartAfterInterval.
        /// </summary>
        public int UserRestartAfterInterval
        {
            get
            {
                return lintRestartAfterInterval;
            }
            set
            {
                lintRestartAfterInterval = value;
            }
        }

        /// <summary>
        /// Pass-through to lintDeimalPrcNetPosition.
        /// </summary>
        public int UserDeimalPrcNetPosition
        {
            get
            {
                return lintDeimalPrcNetPosition;
            }
            set
            {
                lintDeimalPrcNetPosition = value;
            }
        }

        /// <summary>
        /// Starts at 0.0. Code that divides a price by this before preferences load would divide by
        /// zero.
        /// </summary>
        public double TickSizeEquity
        {
            get
            {
                return tickSizeEquity;
            }
            set
            {
                tickSizeEquity = value;
            }
        }

        /// <summary>
        /// Pass-through to tickSizeDerivative, starting at 0.0.
        /// </summary>
        public double TickSizeDerivative
        {
            get
            {
                return tickSizeDerivative;
            }
            set
            {
                tickSizeDerivative = value;
            }
        }

        /// <summary>
        /// Pass-through to tickSizeCDX, starting at 0.0.
        /// </summary>
        public double TickSizeCDX
        {
            get
            {
                return tickSizeCDX;
            }
            set
            {
                tickSizeCDX = value;
            }
        }

        /// <summary>
        /// Pass-through to lintSlicingTick.
        /// </summary>
        public int OISlicingTick
        {
            get
            {
                return lintSlicingTick;
            }
            set
            {
                lintSlicingTick = value;
            }
        }

        /// <summary>
        /// Pass-through to lblnEnableAlerts.
        /// </summary>
        public bool EnableAlerts
        {
            get
            {
                return lblnEnableAlerts;
            }
            set
            {
                lblnEnableAlerts = value;
            }
        }

        //Mantis id 20677
        public int UserAutoUpdateMaster
        {
            get
            {
                return lintAutoUpdateMaster;
            }
            set
            {
                lintAutoUpdateMaster = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrUserMktWatchData.
        /// </summary>
        public string UserMktWatchData
        {
            get
            {
                return lstrUserMktWatchData;
            }

            set
            {
                lstrUserMktWatchData = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrUserMktWatch.
        /// </summary>
        public string UserMktWatch
        {
            get
            {
                return lstrUserMktWatch;
            }

            set
            {
                lstrUserMktWatch = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrUserOtherScreens.
        /// </summary>
        public string UserOtherScreens
        {
            get
            {
                return lstrUserOtherScreens;
            }

            set
            {
                lstrUserOtherScreens = value;
            }
        }

        /// <summary>
        /// int storage despite the lstr prefix on its field.
        /// </summary>
        public int UsergbBPSAllowed
        {
            get
            {
                return lstrUsergbBPSAllowed;
            }

            set
            {
                lstrUsergbBPSAllowed = value;
            }
        }

        /// <summary>
        /// UserIndex1 to UserIndex3 are separate int slots and start at zero.
        /// </summary>
        public int UserIndex1
        {
            get
            {
                return lstrUserIndex1;
            }

            set
            {
                lstrUserIndex1 = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrUserIndex2.
        /// </summary>
        public int UserIndex2
        {
            get
            {
                return lstrUserIndex2;
            }

            set
            {
                lstrUserIndex2 = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrUserIndex3.
        /// </summary>
        public int UserIndex3
        {
            get
            {
                return lstrUserIndex3;
            }

            set
            {
                lstrUserIndex3 = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrIconBarHide, starting null.
        /// </summary>
        public string IconBarHide
        {
            get
            {
                return lstrIconBarHide;
            }

            set
            {
                lstrIconBarHide = value;
            }
        }

        /// <summary>
        /// Returns string.Empty until a preference is saved, as set on lstrUserOIType.
        /// </summary>
        public string UserOIType
        {
            get
            {
                return lstrUserOIType;
            }
            set
            {
                lstrUserOIType = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrUserExchange; starts as an empty string.
        /// </summary>
        public string UserExchange
        {
            get
            {
                return lstrUserExchange;
            }
            set
            {
                lstrUserExchange = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrUserInstrument; starts as an empty string.
        /// </summary>
        public string UserInstrument
        {
            get
            {
                return lstrUserInstrument;
            }
            set
            {
                lstrUserInstrument = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrUserClientId; starts as an empty string.
        /// </summary>
        public string UserClientId
        {
            get
            {
                return lstrUserClientId;
            }
            set
            {
                lstrUserClientId = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrUserProduct; starts as an empty string.
        /// </summary>
        public string UserProduct
        {
            get
            {
                return lstrUserProduct;
            }
            set
            {
                lstrUserProduct = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrOptionType; starts as an empty string.
        /// </summary>
        public string UserOptionType
        {
            get
            {
                return lstrOptionType;
            }
            set
            {
                lstrOptionType = value;
            }
        }
        //MultiLeg Algo Development Start||
        public string UserVWAPType
        {
            get
            {
                return lstrVWAPType;
            }
            set
            {
                lstrVWAPType = value;
            }
        }
        //MultiLeg Algo Development End||
        public string UserProCli
        {
            get
            {
                return lstrProCli;
            }
            set
            {
                lstrProCli = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrSecurityList; starts as an empty string.
        /// </summary>
        public string UserSecList
        {
            get
            {
                return lstrSecurityList;
            }
            set
            {
                lstrSecurityList = value;
            }
        }
        ///TD-26
        //OT2707
        public int UserFlushOutTime
        {
            get
            {
                return lstrFlushOutTime;
            }
            set
            {
                lstrFlushOutTime = value;
            }
        }
        ///TD-26
        public string UserPTStrategies
        {
            get
            {
                return lstrPTStrategies;
            }
            set
            {
                lstrPTStrategies = value;
            }
        }

        /// <summary>
        /// The four slice-time properties return null until set, because their fields have no
        /// initializer.
        /// </summary>
        public string UserSliceTimeNSEeq
        {
            get
            {
                return SliceTimeNSEeq;
            }
            set
            {
                SliceTimeNSEeq = value;
            }
        }
        /// <summary>
        /// Pass-through to SliceTimeNSEdrv.
        /// </summary>
        public string UserSliceTimeNSEdrv
        {
            get
            {
                return SliceTimeNSEdrv;
            }
            set
            {
                SliceTimeNSEdrv = value;
            }
        }
        /// <summary>
        /// Pass-through to SliceTimeBSEeq.
        /// </summary>
        public string UserSliceTimeBSEeq
        {
            get
            {
                return SliceTimeBSEeq;
            }
            set
            {
                SliceTimeBSEeq = value;
            }
        }
        /// <summary>
        /// Pass-through to SliceTimeBSEdrv.
        /// </summary>
        public string UserSliceTimeBSEdrv
        {
            get
            {
                return SliceTimeBSEdrv;
            }
            set
            {
                SliceTimeBSEdrv = value;
            }
        }
        /// <summary>
        /// Pass-through to lstrBrokerageProfileName.
        /// </summary>
        public string UserBrokerageProfileName
        {
            get
            {
                return lstrBrokerageProfileName;
            }
            set
            {
                lstrBrokerageProfileName = value;
            }
        }

        /// <summary>
        /// Pass-through to lintUserOrdQty.
        /// </summary>
        public int UserOrdQty
        {
            get
            {
                return lintUserOrdQty;
            }
            set
            {
                lintUserOrdQty = value;
            }
        }
        /// <summary>
        /// Pass-through to lintUserOrdtype.
        /// </summary>
        public int UserOrdtype
        {
            get
            {
                return lintUserOrdtype;
            }
            set
            {
                lintUserOrdtype = value;
            }
        }
        /// <summary>
        /// An int, not a bool, despite the lbln prefix on its field. The per-instrument variants
        /// UserPrcWarnStk, Idx and Cur are stored separately.
        /// </summary>
        public int UserPrcWarn
        {
            get
            {
                return lblnUserPrcWarn;
            }
            set
            {
                lblnUserPrcWarn = value;
            }
        }
        /// <summary>
        /// Pass-through to lblnUserConfOrder, an int.
        /// </summary>
        public int UserConfOrder
        {
            get
            {
                return lblnUserConfOrder;
            }
            set
            {
                lblnUserConfOrder = value;
            }
        }
        /// <summary>
        /// Its field lblnUserDiscQty is declared near the end of the class in the Common Profile
        /// region, not with the other preference fields; it starts at zero.
        /// </summary>
        public int UserDiscQty
        {
            get
            {
                return lblnUserDiscQty;
            }
            set
            {
                lblnUserDiscQty = value;
            }
        }
        /// <summary>
        /// An int, not a double, despite the ldbl prefix. The percentage values themselves are in
        /// the UserPerWarnValue properties.
        /// </summary>
        public int UserPerWarn
        {
            get
            {
                return ldblUserPerWarn;
            }
            set
            {
                ldblUserPerWarn = value;
            }
        }
        /// <summary>
        /// The general value and the stock, index and currency values below are separate doubles,
        /// all starting at 0.0.
        /// </summary>
        public double UserPerWarnValue
        {
            get
            {
                return ldblUserPerWarnValue;
            }
            set
            {
                ldblUserPerWarnValue = value;
            }
        }
        /// <summary>
        /// Pass-through to ldblUserPerWarnValueStk.
        /// </summary>
        public double UserPerWarnValueStk
        {
            get
            {
                return ldblUserPerWarnValueStk;
            }
            set
            {
                ldblUserPerWarnValueStk = value;
            }
        }
        /// <summary>
        /// Pass-through to ldblUserPerWarnValueIdx.
        /// </summary>
        public double UserPerWarnValueIdx
        {
            get
            {
                return ldblUserPerWarnValueIdx;
            }
            set
            {
                ldblUserPerWarnValueIdx = value;
            }
        }
        /// <summary>
        /// Pass-through to ldblUserPerWarnValueCur.
        /// </summary>
        public double UserPerWarnValueCur
        {
            get
            {
                return ldblUserPerWarnValueCur;
            }
            set
            {
                ldblUserPerWarnValueCur = value;
            }
        }
        /// <summary>
        /// Pass-through to lblnUserPrcWarnStk.
        /// </summary>
        public int UserPrcWarnStk
        {
            get
            {
                return lblnUserPrcWarnStk;
            }
            set
            {
                lblnUserPrcWarnStk = value;
            }
        }
        /// <summary>
        /// Pass-through to lblnUserPrcWarnIdx.
        /// </summary>
        public int UserPrcWarnIdx
        {
            get
            {
                return lblnUserPrcWarnIdx;
            }
            set
            {
                lblnUserPrcWarnIdx = value;
            }
        }
        /// <summary>
        /// Pass-through to lblnUserPrcWarnCur.
        /// </summary>
        public int UserPrcWarnCur
        {
            get
            {
                return lblnUserPrcWarnCur;
            }
            set
            {
                lblnUserPrcWarnCur = value;
            }
        }

        //MKT_PRT_TICK_SIZE 
        public double UserNSEProt
        {
            get
            {
                return lintNSEProt;
            }
            set
            {
                lintNSEProt = value;
            }
        }
        /// <summary>
        /// A double, like UserNSEProt; both start at 0.0.
        /// </summary>
        public double UserBSEProt
        {
            get
            {
                return lintBSEProt;
            }
            set
            {
                lintBSEProt = value;
            }
        }

        /// <summary>
        /// Pass-through to lintColorChangesForQry.
        /// </summary>
        public int UserColorChangesForQry
        {
            get
            {
                return lintColorChangesForQry;
            }
            set
            {
                lintColorChangesForQry = value;
            }
        }

        /// <summary>
        /// Pass-through to lintAvSeries.
        /// </summary>
        public int UserAvSeries
        {
            get
            {
                return lintAvSeries;
            }
            set
            {
                lintAvSeries = value;
            }
        }
        //RB-START-00013
        public int UserMktOIPrcWarn
        {
            get
            {
                return lintMktOIPrcWarn;
            }
            set
            {
                lintMktOIPrcWarn = value;
            }
        }

        /// <summary>
        /// Pass-through to lintLimitOIPrcWarn, set apart from UserMktOIPrcWarn.
        /// </summary>
        public int UserLimitOIPrcWarn
        {
            get
            {
                return lintLimitOIPrcWarn;
            }
            set
            {
                lintLimitOIPrcWarn = value;
            }
        }
        //RB-END-00013

        //16OCT2012 - Ticket#101057 - OI LOT
        public int UserRestrictNBOLimitOI
        {
            get
            {
                return lintRestrictNBOLimitOI;
            }
            set
            {
                lintRestrictNBOLimitOI = value;
            }
        }

        /// <summary>
        /// Starts as Color.Blue. It is separate from the static buyColor, which starts as
        /// Color.Empty.
        /// </summary>
        public Color UserBuyBackColor
        {
            get
            {
                return lclrUserBuyBackColor;
            }
            set
            {
                lclrUserBuyBackColor = value;
            }
        }

        /// <summary>
        /// Starts as Color.Empty until a preference sets it.
        /// </summary>
        public Color UserBuyForeColorNSE
        {
            get
            {
                return lclrUserBuyForeColorNSE;
            }
            set
            {
                lclrUserBuyForeColorNSE = value;
            }
        }

        /// <summary>
        /// Starts as Color.Red; separate from the static sellColor.
        /// </summary>
        public Color UserSellBackColor
        {
            get
            {
                return lclrUserSellBackColor;
            }
            set
            {
                lclrUserSellBackColor = value;
            }
        }

        /// <summary>
        /// Starts as Color.Empty.
        /// </summary>
        public Color UserSellForeColorBSE
        {
            get
            {
                return lclrUserSellForeColorBSE;
            }
            set
            {
                lclrUserSellForeColorBSE = value;
            }
        }

        /// <summary>
        /// Stored apart from QUALALIN; the class does not keep them equal.
        /// </summary>
        public bool UserQualalinPrefSettings
        {
            get
            {
                return blnUserQualalinPrefSettings;
            }
            set
            {
                blnUserQualalinPrefSettings = value;
            }
        }
        #region "Newly added 5.5"

        #region "Cumulative VWAP for Max/Min"
        /// <summary>
        /// int despite its name suggesting a flag; starts at zero.
        /// </summary>
        public int UserCumulativeVWAP
        {
            get { return _UserCumulativeVWAP; }
            set { _UserCumulativeVWAP = value; }
        }
        #endregion

        #region "CLW - Added Working Order Window for Exchanges which support TCP OI-Interoperability"

        /// <summary>
        /// Pass-through to _Interoperability.
        /// </summary>
        public bool Interoperability
        {
            get { return _Interoperability; }
            set { _Interoperability = value; }
        }
        #endregion

        /// <summary>
        /// Lower-case property name over _isSquareOff.
        /// </summary>
        public bool isSquareOff
        {
            get { return _isSquareOff; }
            set { _isSquareOff = value; }
        }
        /// <summary>
        /// Pass-through to _ViewDetails.
        /// </summary>
        public bool ViewDetails
        {
            get { return _ViewDetails; }
            set { _ViewDetails = value; }
        }

        #region "Pending Modify Flag added to validate the entire lot before Modify of a Pending Order"
        /// <summary>
        /// Pass-through to _isPendingModify.
        /// </summary>
        public bool isPendingModify
        {
            get { return _isPendingModify; }
            set { _isPendingModify = value; }
        }
        #endregion
        #endregion

        #region "Alert and Candidate Sqaure Off within the same session for Remote/Local Client"
        /// <summary>
        /// Instance property, separate from the static gblnremoteflag and gbRemoteFlag.
        /// </summary>
        public bool isRemote
        {
            get { return _isRemote; }
            set { _isRemote = value; }
        }
        #endregion

        #region "Order Validity Type"
        /// <summary>
        /// Pass-through to _orderValidityType; starts null.
        /// </summary>
        public string OrderValidityType
        {
            get { return _orderValidityType; }
            set { _orderValidityType = value; }
        }
        #endregion

        #region "Mktwtch and Blotter Preference settings"
        /// <summary>
        /// Starts as Color.Empty.
        /// </summary>
        public Color UserAppBack
        {
            get { return lclrUserAppBack; }
            set { lclrUserAppBack = value; }
        }

        /// <summary>
        /// Pass-through to lstrUserBackPicPath.
        /// </summary>
        public string UserBackPicPath
        {
            get { return lstrUserBackPicPath; }
            set { lstrUserBackPicPath = value; }
        }

        /// <summary>
        /// The display switches UserTicker to UserAutorefresh are ints, not bools, and start at
        /// zero.
        /// </summary>
        public int UserTicker
        {
            get { return lblnUserTicker; }
            set { lblnUserTicker = value; }
        }

        public int UserToolbar
        {
            get { return lblnUserToolbar; }
            set { lblnUserToolbar = value; }
        }

        public int UserClock
        {
            get { return lblnUserClock; }
            set { lblnUserClock = value; }
        }

        public int UserDecimal
        {
            get { return lblnUserDecimal; }
            set { lblnUserDecimal = value; }
        }

        public int UserAutorefresh
        {
            get { return lblnUserAutorefresh; }
            set { lblnUserAutorefresh = value; }
        }

        /// <summary>
        /// Pass-through to lintUserTickSize, separate from the double TickSize properties.
        /// </summary>
        public int UserTickSize
        {
            get { return lintUserTickSize; }
            set { lintUserTickSize = value; }
        }

        /// <summary>
        /// Returns 3 until set, from lintNumberSeparator's initializer.
        /// </summary>
        public int NumberSeparator
        {
            get { return lintNumberSeparator; }
            set { lintNumberSeparator = value; }
        }

        //Popup alert for Drop down/up to get user set value
        public int DecimalSettingMaxvalue
        {
            // No check keeps the minimum below the maximum or the current value between them; each
            // is stored as given and starts at zero. The static DecimalSettingvalueMktWatch and
            // DecimalSettingcurvalueMktWatch are separate.
            get { return lintDecimalsettingmaxval; }
            set { lintDecimalsettingmaxval = value; }
        }
        public int DecimalSettingMinvalue
        {
            get { return lintDecimalsettingminval; }
            set { lintDecimalsettingminval = value; }
        }
        /// <summary>
        /// Pass-through to lintDecimalsettingcurval; separate from DecimalPrecision.
        /// </summary>
        public int DecimalSettingcurvalue
        {
            get { return lintDecimalsettingcurval; }
            set { lintDecimalsettingcurval = value; }
        }

        /// <summary>
        /// Format text kept as given; starts null.
        /// </summary>
        public string Decimalformat
        {
            get { return lstrdecimalformat; }
            set { lstrdecimalformat = value; }

        }

        /// <summary>
        /// Pass-through to lstrdecimalformatMKtWatch; separate from Decimalformat and from the
        /// static gstrconstDecimalsettingMktWatch.
        /// </summary>
        public string DecimalformatMktWatch
        {
            get { return lstrdecimalformatMKtWatch; }
            set { lstrdecimalformatMKtWatch = value; }

        }

        /// <summary>
        /// Pass-through to lblnExchTime, an int.
        /// </summary>
        public int ExchTime
        {
            get { return lblnExchTime; }
            set { lblnExchTime = value; }
        }



        /// <summary>
        /// Pass-through to _UserSetSysMsgRowCnt.
        /// </summary>
        public int UserSetSysMsgRowCnt
        {
            get { return _UserSetSysMsgRowCnt; }
            set { _UserSetSysMsgRowCnt = value; }
        }

        /// <summary>
        /// An int rather than a bool; UserSetAutoLockValue holds the related long.
        /// </summary>
        public int UserChkAutoLock
        {
            get { return _UserChkAutoLock; }
            set { _UserChkAutoLock = value; }
        }

        public long UserSetAutoLockValue
        {
            get { return _UserSetAutoLockValue; }
            set { _UserSetAutoLockValue = value; }
        }

        #endregion

        #region ALGO_PREFERENCE_CODE
        /// <summary>
        /// POV preference storage. The times are strings, the cbo_* fields are strings, and the
        /// flags named chk_* or autoaggres are ints rather than bools. Everything starts at its
        /// default.
        /// </summary>
        private double algopre_pov_tarpervol;
        private int algopre_pov_sliceint;
        private string algopre_pov_cbo_maxorderqty;
        private double algopre_pov_maxorderqty;
        private string algopre_pov_cbo0_aggres;
        private string algopre_pov_cbo_aggres;
        private int algopre_pov_autoaggres;
        private int algopre_pov_chk_timeran;
        private int algopre_pov_ran;
        private double algopre_pov_bulk_algo;
        private string algopre_pov_starttime;
        private string algopre_pov_endtime;
        private double algopre_pov_mktprotpct;
        private string algopre_pov_volatexch;

        /// <summary>
        /// VWAP preference storage, following the same type pattern as the POV fields.
        /// </summary>
        private string algopre_vwap_cbo_targetvwap;
        private double algopre_vwap_txtTargetVWAP;
        private double algopre_vwap_maxpervol;
        private int algopre_vwap_slice_int;
        private int algopre_vwap_subslice_int;
        private string algopre_vwap_cbo_aggres;
        private string algopre_vwap_cbo_ref_price_level;
        private int algopre_vwap_autoaggres;
        private double algopre_vwap_max_order_qty;
        private int algopre_vwap_chk_timeran;
        private int algopre_vwap_chk_qtyran;
        private int algopre_vwap_timeran;
        private int algopre_vwap_qtyran;
        private double algopre_vwap_max_noof_ordermod;
        private string algopre_vwap_starttime;
        private string algopre_vwap_endtime;
        private double algopre_vwap_mktprotpct;
        private string algopre_vwap_volatexch;

        /// <summary>
        /// TWAP preference storage. Here the aggressiveness field algopre_twap_aggres is a double,
        /// unlike the string aggressiveness fields of POV and VWAP.
        /// </summary>
        private string algopre_twap_cbo_refpricetype;
        private string algopre_twap_cbo_refpricelevel;
        private double algopre_twap_maxpervol;
        private int algopre_twap_sliceint;
        private double algopre_twap_maxorderqty;
        private int algopre_twap_autoaggres;
        private double algopre_twap_aggres;
        private int algopre_twap_chk_timeran;
        private int algopre_twap_ran;
        private double algopre_twap_bulk_algo;
        private string algopre_twap_starttime;
        private string algopre_twap_endtime;
        private double algopre_twap_mktprotpct;
        private string algopre_twap_volatexch;

        /// <summary>
        /// Iceberg preference storage. Maximum and minimum undisclosed quantities each have a
        /// string cbo_* field and a double value.
        /// </summary>
        private string algopre_iceberg_cbo_maxundisclosedqty;
        private double algopre_iceberg_maxundisclosedqty;
        private string algopre_iceberg_cbo_minundisclosedqty;
        private double algopre_iceberg_minundisclosedqty;
        private int algopre_iceberg_sliceint;
        private string algopre_iceberg_cbo_refpricetype;
        private string algopre_iceberg_cbo_refpricelevel;
        private int algopre_iceberg_autoaggres;
        private double algopre_iceberg_maxpervol;
        private int algopre_iceberg_chk_qtyran;
        private double algopre_iceberg_bulk_algo;
        private string algopre_iceberg_starttime;
        private string algopre_iceberg_endtime;
        private double algopre_iceberg_mktprotpct;
        private string algopre_iceberg_volatexch;

        /// <summary>
        /// General algo preferences, including six separate tick size slots numbered 0 to 5.
        /// </summary>
        private double algopre_gen_nse;
        private double algopre_gen_bse;
        private double algopre_gen_ticksize0;
        private double algopre_gen_ticksize1;
        private double algopre_gen_ticksize2;
        private double algopre_gen_ticksize3;
        private double algopre_gen_ticksize4;
        private double algopre_gen_ticksize5;
        private int algopre_gen_chkalgoautorefresh;
        private double algopre_gen_algoautorefreshvalue;
        private string algopre_gen_cbo_exchange;
        /// <summary>
        /// Storage behind pro_algopre_starttime and pro_algopre_endtime. These are separate from
        /// the per-algo start and end times and from the switch times at the top of the class.
        /// </summary>
        private string fpsStartTime;
        private string fpsEndTime;
        private double algopre_gen_mlpricerangepct;
        /// <summary>
        /// CA preference storage. algopre_ca_strictpricediff is a bool and algopre_ca_liquidate an
        /// int.
        /// </summary>
        private string algopre_ca_targetdifftype;
        private double algopre_ca_targetdiffprice;
        private double algopre_ca_mintargetdiffprice;
        private string algopre_ca_algoprocess;
        private double algopre_ca_visiblecashqty;
        private double algopre_ca_fctoflot2per;
        private string algopre_ca_qtycap;
        private bool algopre_ca_strictpricediff;
        private int algopre_ca_liquidate;
        private string algopre_ca_agglevel_value;
        private int algopre_ca_aggmonitorinterval;
        private int algopre_ca_waittime;
        private double algopre_ca_capvalue;
        private double algopre_ca_thresholdqty; 
        private double algopre_ca_maxorderqty;
        private double algopre_ca_tick;
        private string algopre_ca_starttime;
        private string algopre_ca_endtime;
        private double algopre_ca_mktprotpct;

        /// <summary>
        /// RO preference storage, parallel to the CA fields but independent of them.
        /// </summary>
        private string algopre_ro_targetdifftype;
        private double algopre_ro_targetdiffprice;
        private double algopre_ro_mintargetdiffprice;
        private string algopre_ro_algoprocess;
        private string algopre_ro_qtycap;
        private double algopre_ro_capvalue;
        private bool algopre_ro_strictpricediff;
        private string algopre_ro_actionsettingtype;
        private double algopre_ro_actionsetting;
        private string algopre_ro_agglevel_value;
        private int algopre_ro_aggmonitorinterval;
        private int algopre_ro_waittime;
        private double algopre_ro_fctoflot2per;
        private double algopre_ro_maxorderqty;
        private double algopre_ro_tick;
        private string algopre_ro_starttime;
        private string algopre_ro_endtime;
        private double algopre_ro_mktprotpct;
        /// <summary>
        /// The pro_algopre_* properties from here on are pass-throughs, each named after its field
        /// with a pro_ prefix. They validate nothing, so a start time later than an end time is
        /// stored as given.
        /// </summary>
        public double pro_algopre_pov_bulk_algo
        {
            get
            {
                return algopre_pov_bulk_algo;
            }
            set
            {
                algopre_pov_bulk_algo = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_tarpervol.
        /// </summary>
        public double pro_algopre_pov_tarpervol
        {
            get
            {
                return algopre_pov_tarpervol;
            }
            set
            {
                algopre_pov_tarpervol = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_sliceint.
        /// </summary>
        public int pro_algopre_pov_sliceint
        {
            get
            {
                return algopre_pov_sliceint;
            }
            set
            {
                algopre_pov_sliceint = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_cbo_maxorderqty.
        /// </summary>
        public string pro_algopre_pov_cbo_maxorderqty
        {
            get
            {
                return algopre_pov_cbo_maxorderqty;
            }
            set
            {
                algopre_pov_cbo_maxorderqty = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_maxorderqty.
        /// </summary>
        public double pro_algopre_pov_maxorderqty
        {
            get
            {
                return algopre_pov_maxorderqty;
            }
            set
            {
                algopre_pov_maxorderqty = value;
            }
        }
        /// <summary>
        /// Separate from pro_algopre_pov_cbo_aggres below; the two strings are stored
        /// independently.
        /// </summary>
        public string pro_algopre_pov_cbo0_aggres
        {
            get
            {
                return algopre_pov_cbo0_aggres;
            }
            set
            {
                algopre_pov_cbo0_aggres = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_cbo_aggres.
        /// </summary>
        public string pro_algopre_pov_cbo_aggres
        {
            get
            {
                return algopre_pov_cbo_aggres;
            }
            set
            {
                algopre_pov_cbo_aggres = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_autoaggres.
        /// </summary>
        public int pro_algopre_pov_autoaggres
        {
            get
            {
                return algopre_pov_autoaggres;
            }
            set
            {
                algopre_pov_autoaggres = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_chk_timeran.
        /// </summary>
        public int pro_algopre_pov_chk_timeran
        {
            get
            {
                return algopre_pov_chk_timeran;
            }
            set
            {
                algopre_pov_chk_timeran = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_ran.
        /// </summary>
        public int pro_algopre_pov_ran
        {
            get
            {
                return algopre_pov_ran;
            }
            set
            {
                algopre_pov_ran = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_mktprotpct.
        /// </summary>
        public double pro_algopre_pov_mktprotpct
        {
            get
            {
                return algopre_pov_mktprotpct;
            }
            set
            {
                algopre_pov_mktprotpct = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_pov_volatexch.
        /// </summary>
        public string pro_algopre_pov_volatexch
        {
            get
            {
                return algopre_pov_volatexch;
            }
            set
            {
                algopre_pov_volatexch = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_vwap_slice_int.
        /// </summary>
        public int pro_algopre_vwap_slice_int
        {
            get
            {
                return algopre_vwap_slice_int;
            }
            set
            {
                algopre_vwap_slice_int = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_vwap_subslice_int.
        /// </summary>
        public int pro_algopre_vwap_subslice_int
        {
            get
            {
                return algopre_vwap_subslice_int;
            }
            set
            {
                algopre_vwap_subslice_int = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_autoaggres.
        /// </summary>
        public int pro_algopre_vwap_autoaggres
        {
            get
            {
                return algopre_vwap_autoaggres;
            }
            set
            {
                algopre_vwap_autoaggres = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_chk_timeran.
        /// </summary>
        public int pro_algopre_vwap_chk_timeran
        {
            get
            {
                return algopre_vwap_chk_timeran;
            }
            set
            {
                algopre_vwap_chk_timeran = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_chk_qtyran.
        /// </summary>
        public int pro_algopre_vwap_chk_qtyran
        {
            get
            {
                return algopre_vwap_chk_qtyran;
            }
            set
            {
                algopre_vwap_chk_qtyran = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_timeran.
        /// </summary>
        public int pro_algopre_vwap_timeran
        {
            get
            {
                return algopre_vwap_timeran;
            }
            set
            {
                algopre_vwap_timeran = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_qtyran.
        /// </summary>
        public int pro_algopre_vwap_qtyran
        {
            get
            {
                return algopre_vwap_qtyran;
            }
            set
            {
                algopre_vwap_qtyran = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_cbo_targetvwap.
        /// </summary>
        public string pro_algopre_vwap_cbo_targetvwap
        {
            get
            {
                return algopre_vwap_cbo_targetvwap;
            }
            set
            {
                algopre_vwap_cbo_targetvwap = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_cbo_aggres.
        /// </summary>
        public string pro_algopre_vwap_cbo_aggres
        {
            get
            {
                return algopre_vwap_cbo_aggres;
            }
            set
            {
                algopre_vwap_cbo_aggres = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_cbo_ref_price_level.
        /// </summary>
        public string pro_algopre_vwap_cbo_ref_price_level
        {
            get
            {
                return algopre_vwap_cbo_ref_price_level;
            }
            set
            {
                algopre_vwap_cbo_ref_price_level = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_txtTargetVWAP.
        /// </summary>
        public double pro_algopre_vwap_txtTargetVWAP
        {
            get
            {
                return algopre_vwap_txtTargetVWAP;
            }
            set
            {
                algopre_vwap_txtTargetVWAP = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_maxpervol.
        /// </summary>
        public double pro_algopre_vwap_maxpervol
        {
            get
            {
                return algopre_vwap_maxpervol;
            }
            set
            {
                algopre_vwap_maxpervol = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_max_order_qty.
        /// </summary>
        public double pro_algopre_vwap_max_order_qty
        {
            get
            {
                return algopre_vwap_max_order_qty;
            }
            set
            {
                algopre_vwap_max_order_qty = value;
            }
        }

        /// <summary>
        /// A double even though it holds a number of modifications.
        /// </summary>
        public double pro_algopre_vwap_max_noof_ordermod
        {
            get
            {
                return algopre_vwap_max_noof_ordermod;
            }
            set
            {
                algopre_vwap_max_noof_ordermod = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_mktprotpct.
        /// </summary>
        public double pro_algopre_vwap_mktprotpct
        {
            get
            {
                return algopre_vwap_mktprotpct;
            }
            set
            {
                algopre_vwap_mktprotpct = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_volatexch.
        /// </summary>
        public string pro_algopre_vwap_volatexch
        {
            get
            {
                return algopre_vwap_volatexch;
            }
            set
            {
                algopre_vwap_volatexch = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_pov_starttime.
        /// </summary>
        public string pro_algopre_pov_starttime
        {
            get
            {
                return algopre_pov_starttime;
            }
            set
            {
                algopre_pov_starttime = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_pov_endtime.
        /// </summary>
        public string pro_algopre_pov_endtime
        {
            get
            {
                return algopre_pov_endtime;
            }
            set
            {
                algopre_pov_endtime = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_starttime.
        /// </summary>
        public string pro_algopre_vwap_starttime
        {
            get
            {
                return algopre_vwap_starttime;
            }
            set
            {
                algopre_vwap_starttime = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_vwap_endtime.
        /// </summary>
        public string pro_algopre_vwap_endtime
        {
            get
            {
                return algopre_vwap_endtime;
            }
            set
            {
                algopre_vwap_endtime = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_twap_bulk_algo.
        /// </summary>
        public double pro_algopre_twap_bulk_algo
        {
            get
            {
                return algopre_twap_bulk_algo;
            }
            set
            {
                algopre_twap_bulk_algo = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_maxpervol.
        /// </summary>
        public double pro_algopre_twap_maxpervol
        {
            get
            {
                return algopre_twap_maxpervol;
            }
            set
            {
                algopre_twap_maxpervol = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_sliceint.
        /// </summary>
        public int pro_algopre_twap_sliceint
        {
            get
            {
                return algopre_twap_sliceint;
            }
            set
            {
                algopre_twap_sliceint = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_maxorderqty.
        /// </summary>
        public double pro_algopre_twap_maxorderqty
        {
            get
            {
                return algopre_twap_maxorderqty;
            }
            set
            {
                algopre_twap_maxorderqty = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_autoaggres.
        /// </summary>
        public int pro_algopre_twap_autoaggres
        {
            get
            {
                return algopre_twap_autoaggres;
            }
            set
            {
                algopre_twap_autoaggres = value;
            }
        }
        /// <summary>
        /// A double here, while the POV and VWAP aggressiveness preferences are strings.
        /// </summary>
        public double pro_algopre_twap_aggres
        {
            get
            {
                return algopre_twap_aggres;
            }
            set
            {
                algopre_twap_aggres = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_chk_timeran.
        /// </summary>
        public int pro_algopre_twap_chk_timeran
        {
            get
            {
                return algopre_twap_chk_timeran;
            }
            set
            {
                algopre_twap_chk_timeran = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_cbo_refpricetype.
        /// </summary>
        public string pro_algopre_twap_cbo_refpricetype
        {
            get
            {
                return algopre_twap_cbo_refpricetype;
            }
            set
            {
                algopre_twap_cbo_refpricetype = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_cbo_refpricelevel.
        /// </summary>
        public string pro_algopre_twap_cbo_refpricelevel
        {
            get
            {
                return algopre_twap_cbo_refpricelevel;
            }
            set
            {
                algopre_twap_cbo_refpricelevel = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_ran.
        /// </summary>
        public int pro_algopre_twap_ran
        {
            get
            {
                return algopre_twap_ran;
            }
            set
            {
                algopre_twap_ran = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_starttime.
        /// </summary>
        public string pro_algopre_twap_starttime
        {
            get
            {
                return algopre_twap_starttime;
            }
            set
            {
                algopre_twap_starttime = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_twap_endtime.
        /// </summary>
        public string pro_algopre_twap_endtime
        {
            get
            {
                return algopre_twap_endtime;
            }
            set
            {
                algopre_twap_endtime = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_mktprotpct.
        /// </summary>
        public double pro_algopre_twap_mktprotpct
        {
            get
            {
                return algopre_twap_mktprotpct;
            }
            set
            {
                algopre_twap_mktprotpct = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_twap_volatexch.
        /// </summary>
        public string pro_algopre_twap_volatexch
        {
            get
            {
                return algopre_twap_volatexch;
            }
            set
            {
                algopre_twap_volatexch = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_bulk_algo.
        /// </summary>
        public double pro_algopre_iceberg_bulk_algo
        {
            get
            {
                return algopre_iceberg_bulk_algo;
            }
            set
            {
                algopre_iceberg_bulk_algo = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_cbo_maxundisclosedqty.
        /// </summary>
        public string pro_algopre_iceberg_cbo_maxundisclosedqty
        {
            get
            {
                return algopre_iceberg_cbo_maxundisclosedqty;
            }
            set
            {
                algopre_iceberg_cbo_maxundisclosedqty = value;
            }
        }
        /// <summary>
        /// No check keeps this at or above the minimum undisclosed quantity.
        /// </summary>
        public double pro_algopre_iceberg_maxundisclosedqty
        {
            get
            {
                return algopre_iceberg_maxundisclosedqty;
            }
            set
            {
                algopre_iceberg_maxundisclosedqty = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_cbo_minundisclosedqty.
        /// </summary>
        public string pro_algopre_iceberg_cbo_minundisclosedqty
        {
            get
            {
                return algopre_iceberg_cbo_minundisclosedqty;
            }
            set
            {
                algopre_iceberg_cbo_minundisclosedqty = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_minundisclosedqty.
        /// </summary>
        public double pro_algopre_iceberg_minundisclosedqty
        {
            get
            {
                return algopre_iceberg_minundisclosedqty;
            }
            set
            {
                algopre_iceberg_minundisclosedqty = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_sliceint.
        /// </summary>
        public int pro_algopre_iceberg_sliceint
        {
            get
            {
                return algopre_iceberg_sliceint;
            }
            set
            {
                algopre_iceberg_sliceint = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_cbo_refpricetype.
        /// </summary>
        public string pro_algopre_iceberg_cbo_refpricetype
        {
            get
            {
                return algopre_iceberg_cbo_refpricetype;
            }
            set
            {
                algopre_iceberg_cbo_refpricetype = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_cbo_refpricelevel.
        /// </summary>
        public string pro_algopre_iceberg_cbo_refpricelevel
        {
            get
            {
                return algopre_iceberg_cbo_refpricelevel;
            }
            set
            {
                algopre_iceberg_cbo_refpricelevel = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_autoaggres.
        /// </summary>
        public int pro_algopre_iceberg_autoaggres
        {
            get
            {
                return algopre_iceberg_autoaggres;
            }
            set
            {
                algopre_iceberg_autoaggres = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_maxpervol.
        /// </summary>
        public double pro_algopre_iceberg_maxpervol
        {
            get
            {
                return algopre_iceberg_maxpervol;
            }
            set
            {
                algopre_iceberg_maxpervol = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_chk_qtyran.
        /// </summary>
        public int pro_algopre_iceberg_chk_qtyran
        {
            get
            {
                return algopre_iceberg_chk_qtyran;
            }
            set
            {
                algopre_iceberg_chk_qtyran = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_mktprotpct.
        /// </summary>
        public double pro_algopre_iceberg_mktprotpct
        {
            get
            {
                return algopre_iceberg_mktprotpct;
            }
            set
            {
                algopre_iceberg_mktprotpct = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_volatexch.
        /// </summary>
        public string pro_algopre_iceberg_volatexch
        {
            get
            {
                return algopre_iceberg_volatexch;
            }
            set
            {
                algopre_iceberg_volatexch = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_iceberg_starttime.
        /// </summary>
        public string pro_algopre_iceberg_starttime
        {
            get
            {
                return algopre_iceberg_starttime;
            }
            set
            {
                algopre_iceberg_starttime = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_iceberg_endtime.
        /// </summary>
        public string pro_algopre_iceberg_endtime
        {
            get
            {
                return algopre_iceberg_endtime;
            }
            set
            {
                algopre_iceberg_endtime = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_gen_cbo_exchange.
        /// </summary>
        public string pro_algopre_gen_cbo_exchange
        {
            get
            {
                return algopre_gen_cbo_exchange;
            }
            set
            {
                algopre_gen_cbo_exchange = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_gen_nse; separate from UserNSEProt.
        /// </summary>
        public double pro_algopre_gen_nse
        {
            get
            {
                return algopre_gen_nse;
            }
            set
            {
                algopre_gen_nse = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_gen_bse.
        /// </summary>
        public double pro_algopre_gen_bse
        {
            get
            {
                return algopre_gen_bse;
            }
            set
            {
                algopre_gen_bse = value;
            }
        }
        /// <summary>
        /// Slots 0 to 5 are independent doubles with no ordering rule between them.
        /// </summary>
        public double pro_algopre_gen_ticksize0
        {
            get
            {
                return algopre_gen_ticksize0;
            }
            set
            {
                algopre_gen_ticksize0 = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_gen_ticksize1.
        /// </summary>
        public double pro_algopre_gen_ticksize1
        {
            get
            {
                return algopre_gen_ticksize1;
            }
            set
            {
                algopre_gen_ticksize1 = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_gen_ticksize2.
        /// </summary>
        public double pro_algopre_gen_ticksize2
        {
            get
            {
                return algopre_gen_ticksize2;
            }
            set
            {
                algopre_gen_ticksize2 = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_gen_ticksize3.
        /// </summary>
        public double pro_algopre_gen_ticksize3
        {
            get
            {
                return algopre_gen_ticksize3;
            }
            set
            {
                algopre_gen_ticksize3 = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_gen_ticksize4.
        /// </summary>
        public double pro_algopre_gen_ticksize4
        {
            get
            {
                return algopre_gen_ticksize4;
            }
            set
            {
                algopre_gen_ticksize4 = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_gen_ticksize5.
        /// </summary>
        public double pro_algopre_gen_ticksize5
        {
            get
            {
                return algopre_gen_ticksize5;
            }
            set
            {
                algopre_gen_ticksize5 = value;
            }
        }
        /// <summary>
        /// An int switch; the refresh value itself is in pro_algopre_gen_algoautorefreshvalue.
        /// </summary>
        public int pro_algopre_gen_chkalgoautorefresh
        {
            get
            {
                return algopre_gen_chkalgoautorefresh;
            }
            set
            {
                algopre_gen_chkalgoautorefresh = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_gen_algoautorefreshvalue.
        /// </summary>
        public double pro_algopre_gen_algoautorefreshvalue
        {
            get
            {
                return algopre_gen_algoautorefreshvalue;
            }
            set
            {
                algopre_gen_algoautorefreshvalue = value;
            }
        }
        /// <summary>
        /// Backed by fpsStartTime, not by an algopre_ field, and separate from
        /// pro_algopre_switch_starttime.
        /// </summary>
        public string pro_algopre_starttime
        {
            get
            {
                return fpsStartTime;
            }
            set
            {
                fpsStartTime = value;
            }

        }
        /// <summary>
        /// Backed by fpsEndTime.
        /// </summary>
        public string pro_algopre_endtime
        {
            get
            {
                return fpsEndTime;
            }
            set
            {
                fpsEndTime = value;
            }

        }
        #region CA and RO preferences
        /// <summary>
        /// Pass-through to algopre_gen_mlpricerangepct.
        /// </summary>
        public double pro_algopre_gen_mlpricerangepct
        {
            get
            {
                return algopre_gen_mlpricerangepct;
            }
            set
            {
                algopre_gen_mlpricerangepct = value;
            }
        }
        /// <summary>
        /// The CA properties from here on pass values straight to their algopre_ca_* fields.
        /// </summary>
        public string pro_algopre_ca_agglevel_value
        {
            get
            {
                return algopre_ca_agglevel_value;
            }
            set
            {
                algopre_ca_agglevel_value = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_maxorderqty.
        /// </summary>
        public double pro_algopre_ca_maxorderqty
        {
            get
            {
                return algopre_ca_maxorderqty;
            }
            set
            {
                algopre_ca_maxorderqty = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_tick.
        /// </summary>
        public double pro_algopre_ca_tick
        {
            get
            {
                return algopre_ca_tick;
            }
            set
            {
                algopre_ca_tick = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_thresholdqty.
        /// </summary>
        public double pro_algopre_ca_thresholdqty
        {
            get
            {
                return algopre_ca_thresholdqty;
            }
            set
            {
                algopre_ca_thresholdqty = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_targetdifftype.
        /// </summary>
        public string pro_algopre_ca_targetdifftype
        {
            get
            {
                return algopre_ca_targetdifftype;
            }
            set
            {
                algopre_ca_targetdifftype = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_targetdiffprice. No check ties it to the minimum below.
        /// </summary>
        public double pro_algopre_ca_targetdiffprice
        {
            get
            {
                return algopre_ca_targetdiffprice;
            }
            set
            {
                algopre_ca_targetdiffprice = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_mintargetdiffprice.
        /// </summary>
        public double pro_algopre_ca_mintargetdiffprice
        {
            get
            {
                return algopre_ca_mintargetdiffprice;
            }
            set
            {
                algopre_ca_mintargetdiffprice = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_algoprocess.
        /// </summary>
        public string pro_algopre_ca_algoprocess
        {
            get
            {
                return algopre_ca_algoprocess;
            }
            set
            {
                algopre_ca_algoprocess = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_visiblecashqty.
        /// </summary>
        public double pro_algopre_ca_visiblecashqty
        {
            get
            {
                return algopre_ca_visiblecashqty;
            }
            set
            {
                algopre_ca_visiblecashqty = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_fctoflot2per.
        /// </summary>
        public double pro_algopre_ca_fctoflot2per
        {
            get
            {
                return algopre_ca_fctoflot2per;
            }
            set
            {
                algopre_ca_fctoflot2per = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_qtycap, a string; the numeric cap is pro_algopre_ca_capvalue.
        /// </summary>
        public string pro_algopre_ca_qtycap
        {
            get
            {
                return algopre_ca_qtycap;
            }
            set
            {
                algopre_ca_qtycap = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_strictpricediff.
        /// </summary>
        public bool pro_algopre_ca_strictpricediff
        {
            get
            {
                return algopre_ca_strictpricediff;
            }
            set
            {
                algopre_ca_strictpricediff = value;
            }
        }
        /// <summary>
        /// An int, not a bool.
        /// </summary>
        public int pro_algopre_ca_liquidate
        {
            get
            {
                return algopre_ca_liquidate;
            }
            set
            {
                algopre_ca_liquidate = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_aggmonitorinterval.
        /// </summary>
        public int pro_algopre_ca_aggmonitorinterval
        {
            get
            {
                return algopre_ca_aggmonitorinterval;
            }
            set
            {
                algopre_ca_aggmonitorinterval = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_waittime.
        /// </summary>
        public int pro_algopre_ca_waittime
        {
            get
            {
                return algopre_ca_waittime;
            }
            set
            {
                algopre_ca_waittime = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_capvalue.
        /// </summary>
        public double pro_algopre_ca_capvalue
        {
            get
            {
                return algopre_ca_capvalue;
            }
            set
            {
                algopre_ca_capvalue = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ca_mktprotpct.
        /// </summary>
        public double pro_algopre_ca_mktprotpct
        {
            get
            {
                return algopre_ca_mktprotpct;
            }
            set
            {
                algopre_ca_mktprotpct = value;
            }
        }

        ///1 oct2012 rollover BSE
        public string pro_algopre_ro_starttime
        {
            get
            {
                return algopre_ro_starttime;
            }
            set
            {
                algopre_ro_starttime = value;
            }

        }
        /// <summary>
        /// Pass-through to algopre_ro_endtime.
        /// </summary>
        public string pro_algopre_ro_endtime
        {
            get
            {
                return algopre_ro_endtime;
            }
            set
            {
                algopre_ro_endtime = value;
            }

        }
        /// <summary>
        /// Pass-through to algopre_ca_starttime.
        /// </summary>
        public string pro_algopre_ca_starttime
        {
            get
            {
                return algopre_ca_starttime;
            }
            set
            {
                algopre_ca_starttime = value;
            }

        }

        /// <summary>
        /// Pass-through to algopre_ca_endtime.
        /// </summary>
        public string pro_algopre_ca_endtime
        {
            get
            {
                return algopre_ca_endtime;
            }
            set
            {
                algopre_ca_endtime = value;
            }

        }
        //Ref:C008
        public string pro_algopre_ro_agglevel_value
        {
            get
            {
                return algopre_ro_agglevel_value;
            }
            set
            {
                algopre_ro_agglevel_value = value;
            }
        }

        /// <summary>
        /// The RO properties from here on pass values straight to their algopre_ro_* fields, stored
        /// apart from the CA ones.
        /// </summary>
        public double pro_algopre_ro_maxorderqty
        {
            get
            {
                return algopre_ro_maxorderqty;
            }
            set
            {
                algopre_ro_maxorderqty = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_tick.
        /// </summary>
        public double pro_algopre_ro_tick
        {
            get
            {
                return algopre_ro_tick;
            }
            set
            {
                algopre_ro_tick = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_targetdifftype.
        /// </summary>
        public string pro_algopre_ro_targetdifftype
        {
            get
            {
                return algopre_ro_targetdifftype;
            }
            set
            {
                algopre_ro_targetdifftype = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_targetdiffprice.
        /// </summary>
        public double pro_algopre_ro_targetdiffprice
        {
            get
            {
                return algopre_ro_targetdiffprice;
            }
            set
            {
                algopre_ro_targetdiffprice = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_mintargetdiffprice.
        /// </summary>
        public double pro_algopre_ro_mintargetdiffprice
        {
            get
            {
                return algopre_ro_mintargetdiffprice;
            }
            set
            {
                algopre_ro_mintargetdiffprice = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_algoprocess.
        /// </summary>
        public string pro_algopre_ro_algoprocess
        {
            get
            {
                return algopre_ro_algoprocess;
            }
            set
            {
                algopre_ro_algoprocess = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_ro_qtycap.
        /// </summary>
        public string pro_algopre_ro_qtycap
        {
            get
            {
                return algopre_ro_qtycap;
            }
            set
            {
                algopre_ro_qtycap = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_capvalue.
        /// </summary>
        public double pro_algopre_ro_capvalue
        {
            get
            {
                return algopre_ro_capvalue;
            }
            set
            {
                algopre_ro_capvalue = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_strictpricediff.
        /// </summary>
        public bool pro_algopre_ro_strictpricediff
        {
            get
            {
                return algopre_ro_strictpricediff;
            }
            set
            {
                algopre_ro_strictpricediff = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_actionsettingtype; the numeric setting is
        /// pro_algopre_ro_actionsetting.
        /// </summary>
        public string pro_algopre_ro_actionsettingtype
        {
            get
            {
                return algopre_ro_actionsettingtype;
            }
            set
            {
                algopre_ro_actionsettingtype = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_actionsetting.
        /// </summary>
        public double pro_algopre_ro_actionsetting
        {
            get
            {
                return algopre_ro_actionsetting;
            }
            set
            {
                algopre_ro_actionsetting = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_waittime.
        /// </summary>
        public int pro_algopre_ro_waittime
        {
            get
            {
                return algopre_ro_waittime;
            }
            set
            {
                algopre_ro_waittime = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_aggmonitorinterval.
        /// </summary>
        public int pro_algopre_ro_aggmonitorinterval
        {
            get
            {
                return algopre_ro_aggmonitorinterval;
            }
            set
            {
                algopre_ro_aggmonitorinterval = value;
            }
        }
        /// <summary>
        /// Pass-through to algopre_ro_fctoflot2per.
        /// </summary>
        public double pro_algopre_ro_fctoflot2per
        {
            get
            {
                return algopre_ro_fctoflot2per;
            }
            set
            {
                algopre_ro_fctoflot2per = value;
            }
        }

        /// <summary>
        /// Pass-through to algopre_ro_mktprotpct.
        /// </summary>
        public double pro_algopre_ro_mktprotpct
        {
            get
            {
                return algopre_ro_mktprotpct;
            }
            set
            {
                algopre_ro_mktprotpct = value;
            }
        }
        #endregion
        #endregion ALGO_PREFERENCE_CODE

        //Order Alert Pop up
        public string gsExchDefault;
        /// <summary>
        /// Instance string, like gsExchDefault above it; both start null.
        /// </summary>
        public string gsProCliDefault;
        /// <summary>
        /// Static, so it is shared across instances; starts false.
        /// </summary>
        public static bool gbCalledArbtg;
        /// <summary>
        /// Storage behind RetainValue and the RetainClient* properties. The fields ending in 2 form
        /// a second, independent set of retained client details.
        /// </summary>
        bool mblnRetain;
        string mstrRetainClientID;
        string mstrRetainClientPID;
        string mstrRetainClientBankAccNo;
        string mstrRetainClientNIN;
        string mstrRetainClientExchID;
        string mstrRetainClientName;
        string mstrRetainClientID2;
        string mstrRetainClientPID2;
        string mstrRetainClientBankAccNo2;
        string mstrRetainClientNIN2;
        string mstrRetainClientExchID2;
        string mstrRetainClientName2;
        /// <summary>
        /// Storage behind MarketPrice; starts at 0.0.
        /// </summary>
        double mdblMarketPrice;
        /// <summary>
        /// Storage behind ReadyToSend, BulkModFlag, IsBulkReq and BulkModSellFlag; all start false.
        /// </summary>
        bool mblnReadyToSend = false;
        bool mblnBullMod = false;
        bool mblnBullreq = false;
        bool mblnSellMod = false;
        /// <summary>
        /// Static algo and transit flags, shared across instances and false until set.
        /// </summary>
        public static bool IsTransitFrozenOrders;
        public static bool IsAlgoOIReqNotSent;
        public static bool IsAlgoOIReqSent;
        public static bool RejReceive;
        public static bool TmrCounter;
        public static bool AlgoCanFlag;
        public static bool AlgoReqFlag1;
        public static bool AlgoReqFlag2;
        public static bool AlgoReqFlag;
        /// <summary>
        /// Storage behind BulkModCanStatus; starts null.
        /// </summary>
        string mstrBulkstat;
        /// <summary>
        /// Storage behind BulkNo; starts at 0.
        /// </summary>
        int mintBulkNo = 0;
        /// <summary>
        /// Storage behind SeqNO, PreviousSeqNO and CurrentSeqNO. Nothing in this class moves one
        /// value into another.
        /// </summary>
        int mlintSeqNO;
        int mlintPreviousSeqNO;
        int mlintCurrentSeqNO;
        /// <summary>
        /// Storage behind OrderTime; a DateTime that starts at DateTime.MinValue.
        /// </summary>
        DateTime mdtOrderTime;
        /// <summary>
        /// Storage behind ArrayBulkOrderNO; null until an array is assigned.
        /// </summary>
        int[] mintArrayBulkOrderNO;
        /// <summary>
        /// Set explicitly to the enum's zero value.
        /// </summary>
        clsConstantsEnums.EnumSendOrderBy mEnumOrderBy = 0;
        /// <summary>
        /// Public field that OrderNoexp also wraps.
        /// </summary>
        public double mdblOrderNoexp = 0;
        /// <summary>
        /// Public field that Snoexp also wraps.
        /// </summary>
        public int mintSnoexp = 0;
        string mstrSecnoexp;
        /// <summary>
        /// Public field that MktPriceReceived also wraps.
        /// </summary>
        public bool mblnMktPriceReceived = false;
        /// <summary>
        /// Public DataTable that starts null.
        /// </summary>
        public DataTable lobjMatrixDataTableFromServices = null;
        /// <summary>
        /// Storage behind PricePrecision.
        /// </summary>
        int lintPricePrecision;
        /// <summary>
        /// Storage behind SendingBulkOrderEntry and IsAtOrderExcetion.
        /// </summary>
        bool mblnSendingBulkOrderEntry = false;
        bool mblnIsAtOrderExcetion = false;
        /// <summary>
        /// A Visual Basic Collection created with each instance. Its items are indexed from 1, not
        /// 0, so the first item is Item(1).
        /// </summary>
        private Microsoft.VisualBasic.Collection mobjBulkOrderCollection = new Microsoft.VisualBasic.Collection();
        /// <summary>
        /// Static string that starts null. It is separate from the instance Decimalformat values.
        /// </summary>
        public static string gstrconstDecimalsettingMktWatch;
        /// <summary>
        /// Public fields that SOVLQTY and SOVL also wrap.
        /// </summary>
        public double mdblSOVLQTY;
        public double mdblSOVL;
        /// <summary>
        /// Storage behind the bulk modify, cancel and spread ints. They start at 0 and are ints
        /// rather than bools.
        /// </summary>
        int isBulkModifyClick = 0;
        int bulkModifyPendingOrder = 0;
        int isBulkCancel = 0;
        int isSpreadBulkModifyClick = 0;
        int isOrderCancelClick = 0;
        int isOtherReasonSelected = 0;
        int isSpreadClientQuery = 0;
        /// <summary>
        /// Storage behind the IsSpread* bool properties; all start false.
        /// </summary>
        bool isSpreadPendingOrders = false;
        bool isSpreadPreviousTrades = false;
        bool isSpreadActivityLog = false;
        bool isSpreadPendingTrades = false;        

        #region Order Entry Properties
        /// <summary>
        /// Pass-through to mblnSendingBulkOrderEntry.
        /// </summary>
        public bool SendingBulkOrderEntry
        {
            get
            {
                return mblnSendingBulkOrderEntry;
            }
            set
            {
                mblnSendingBulkOrderEntry = value;
            }
        }

        /// <summary>
        /// Pass-through to lintPricePrecision. It is separate from DecimalPrecision and
        /// DecimalPrecisionCdx.
        /// </summary>
        public int PricePrecision
        {
            get
            {
                return lintPricePrecision;
            }
            set
            {
                lintPricePrecision = value;
            }
        }

        /// <summary>
        /// Property over the public field mblnMktPriceReceived.
        /// </summary>
        public bool MktPriceReceived
        {
            get
            {
                return mblnMktPriceReceived;
            }
            set
            {
                mblnMktPriceReceived = value;
            }
        }

        /// <summary>
        /// Pass-through to mdblMarketPrice.
        /// </summary>
        public double MarketPrice
        {
            get
            {
                return mdblMarketPrice;
            }
            set
            {
                mdblMarketPrice = value;
            }
        }

        /// <summary>
        /// Property over the public field mintSnoexp.
        /// </summary>
        public int Snoexp
        {
            get
            {
                return mintSnoexp;
            }
            set
            {
                mintSnoexp = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrSecnoexp.
        /// </summary>
        public string Secnoexp
        {
            get
            {
                return mstrSecnoexp;
            }
            set
            {
                mstrSecnoexp = value;
            }
        }

        /// <summary>
        /// Property over the public field mdblOrderNoexp.
        /// </summary>
        public double OrderNoexp
        {
            get
            {
                return mdblOrderNoexp;
            }
            set
            {
                mdblOrderNoexp = value;
            }
        }

        /// <summary>
        /// Returns the stored array object itself, so a caller changing its elements changes them
        /// for everyone, and a read before assignment gives null.
        /// </summary>
        public int[] ArrayBulkOrderNO
        {
            get
            {
                return mintArrayBulkOrderNO;
            }
            set
            {
                mintArrayBulkOrderNO = value;
            }
        }

        /// <summary>
        /// Pass-through to mEnumOrderBy.
        /// </summary>
        public clsConstantsEnums.EnumSendOrderBy EnumOrderBy
        {
            get
            {
                return mEnumOrderBy;
            }
            set
            {
                mEnumOrderBy = value;
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue until an order time is stored.
        /// </summary>
        public DateTime OrderTime
        {
            get
            {
                return mdtOrderTime;
            }
            set
            {
                mdtOrderTime = value;
            }
        }

        /// <summary>
        /// Pass-through to mlintCurrentSeqNO.
        /// </summary>
        public int CurrentSeqNO
        {
            get
            {
                return mlintCurrentSeqNO;
            }
            set
            {
                mlintCurrentSeqNO = value;
            }
        }

        /// <summary>
        /// Pass-through to mlintPreviousSeqNO.
        /// </summary>
        public int PreviousSeqNO
        {
            get
            {
                return mlintPreviousSeqNO;
            }
            set
            {
                mlintPreviousSeqNO = value;
            }
        }

        /// <summary>
        /// Pass-through to mlintSeqNO.
        /// </summary>
        public int SeqNO
        {
            get
            {
                return mlintSeqNO;
            }
            set
            {
                mlintSeqNO = value;
            }
        }

        /// <summary>
        /// Pass-through to mintBulkNo.
        /// </summary>
        public int BulkNo
        {
            get
            {
                return mintBulkNo;
            }
            set
            {
                mintBulkNo = value;
            }
        }

        /// <summary>
        /// The setter swaps in a different Collection object. Code holding the old one keeps its
        /// own reference and does not see the new collection.
        /// </summary>
        public Microsoft.VisualBasic.Collection BulkOrderCollection
        {
            get
            {
                return mobjBulkOrderCollection;
            }
            set
            {
                mobjBulkOrderCollection = value;
            }
        }

        /// <summary>
        /// Pass-through to mblnReadyToSend.
        /// </summary>
        public bool ReadyToSend
        {
            get
            {
                return mblnReadyToSend;
            }
            set
            {
                mblnReadyToSend = value;
            }
        }

        /// <summary>
        /// Pass-through to mblnBullMod.
        /// </summary>
        public bool BulkModFlag
        {
            get
            {
                return mblnBullMod;
            }
            set
            {
                mblnBullMod = value;
            }
        }

        /// <summary>
        /// Pass-through to mblnBullreq.
        /// </summary>
        public bool IsBulkReq
        {
            get
            {
                return mblnBullreq;
            }
            set
            {
                mblnBullreq = value;
            }
        }

        /// <summary>
        /// Pass-through to mblnSellMod.
        /// </summary>
        public bool BulkModSellFlag
        {
            get
            {
                return mblnSellMod;
            }
            set
            {
                mblnSellMod = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrBulkstat.
        /// </summary>
        public string BulkModCanStatus
        {
            get
            {
                return mstrBulkstat;
            }
            set
            {
                mstrBulkstat = value;
            }
        }

        /// <summary>
        /// The RetainClient* properties only store values; clearing them when RetainValue becomes
        /// false is left to callers.
        /// </summary>
        public string RetainClientBankAccNo
        {
            get
            {
                return mstrRetainClientBankAccNo;
            }
            set
            {
                mstrRetainClientBankAccNo = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientNIN.
        /// </summary>
        public string RetainClientNIN
        {
            get
            {
                return mstrRetainClientNIN;
            }
            set
            {
                mstrRetainClientNIN = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientExchID.
        /// </summary>
        public string RetainClientExchID
        {
            get
            {
                return mstrRetainClientExchID;
            }
            set
            {
                mstrRetainClientExchID = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientPID.
        /// </summary>
        public string RetainClientPID
        {
            get
            {
                return mstrRetainClientPID;
            }
            set
            {
                mstrRetainClientPID = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientID.
        /// </summary>
        public string RetainClientID
        {
            get
            {
                return mstrRetainClientID;
            }
            set
            {
                mstrRetainClientID = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientName.
        /// </summary>
        public string RetainClientName
        {
            get
            {
                return mstrRetainClientName;
            }
            set
            {
                mstrRetainClientName = value;
            }
        }

        /// <summary>
        /// Pass-through to mblnRetain.
        /// </summary>
        public bool RetainValue
        {
            get
            {
                return mblnRetain;
            }
            set
            {
                mblnRetain = value;
            }
        }

        /// <summary>
        /// The properties ending in 2 read and write the second set of retain fields.
        /// </summary>
        public string RetainClientExchID2
        {
            get
            {
                return mstrRetainClientExchID2;
            }
            set
            {
                mstrRetainClientExchID2 = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientPID2.
        /// </summary>
        public string RetainClientPID2
        {
            get
            {
                return mstrRetainClientPID2;
            }
            set
            {
                mstrRetainClientPID2 = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientID2.
        /// </summary>
        public string RetainClientID2
        {
            get
            {
                return mstrRetainClientID2;
            }
            set
            {
                mstrRetainClientID2 = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientBankAccNo2.
        /// </summary>
        public string RetainClientBankAccNo2
        {
            get
            {
                return mstrRetainClientBankAccNo2;
            }
            set
            {
                mstrRetainClientBankAccNo2 = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientNIN2.
        /// </summary>
        public string RetainClientNIN2
        {
            get
            {
                return mstrRetainClientNIN2;
            }
            set
            {
                mstrRetainClientNIN2 = value;
            }
        }

        /// <summary>
        /// Pass-through to mstrRetainClientName2.
        /// </summary>
        public string RetainClientName2
        {
            get
            {
                return mstrRetainClientName2;
            }
            set
            {
                mstrRetainClientName2 = value;
            }
        }

        /// <summary>
        /// Pass-through to mblnIsAtOrderExcetion.
        /// </summary>
        public bool IsAtOrderExcetion
        {
            get
            {
                return mblnIsAtOrderExcetion;
            }
            set
            {
                mblnIsAtOrderExcetion = value;
            }
        }

        /// <summary>
        /// Property over the public field mdblSOVLQTY.
        /// </summary>
        public double SOVLQTY
        {
            get
            {
                return mdblSOVLQTY;
            }
            set
            {
                mdblSOVLQTY = value;
            }
        }

        /// <summary>
        /// Property over the public field mdblSOVL.
        /// </summary>
        public double SOVL
        {
            get
            {
                return mdblSOVL;
            }
            set
            {
                mdblSOVL = value;
            }
        }

        /// <summary>
        /// Pass-through to isSpreadBulkModifyClick, an int.
        /// </summary>
        public int IsSpreadBulkModifyClick
        {
            get
            {
                return isSpreadBulkModifyClick;
            }
            set
            {
                isSpreadBulkModifyClick = value;
            }
        }

        /// <summary>
        /// Pass-through to isBulkModifyClick, an int.
        /// </summary>
        public int IsBulkModifyClick
        {
            get
            {
                return isBulkModifyClick;
            }
            set
            {
                isBulkModifyClick = value;
            }
        }

        /// <summary>
        /// Pass-through to bulkModifyPendingOrder.
        /// </summary>
        public int BulkModifyPendingOrder
        {
            get
            {
                return bulkModifyPendingOrder;
            }
            set
            {
                bulkModifyPendingOrder = value;
            }
        }

        /// <summary>
        /// Pass-through to isBulkCancel, an int.
        /// </summary>
        public int IsBulkCancel
        {
            get
            {
                return isBulkCancel;
            }
            set
            {
                isBulkCancel = value;
            }
        }

        /// <summary>
        /// Pass-through to isOrderCancelClick.
        /// </summary>
        public int IsOrderCancelClick
        {
            get
            {
                return isOrderCancelClick;
            }
            set
            {
                isOrderCancelClick = value;
            }
        }

        /// <summary>
        /// Pass-through to isOtherReasonSelected.
        /// </summary>
        public int IsOtherReasonSelected
        {
            get
            {
                return isOtherReasonSelected;
            }
            set
            {
                isOtherReasonSelected = value;
            }
        }

        /// <summary>
        /// Pass-through to isSpreadClientQuery.
        /// </summary>
        public int IsSpreadClientQuery
        {
            get
            {
                return isSpreadClientQuery;
            }
            set
            {
                isSpreadClientQuery = value;
            }
        }

        /// <summary>
        /// Pass-through to isSpreadPendingOrders.
        /// </summary>
        public bool IsSpreadPendingOrders
        {
            get
            {
                return isSpreadPendingOrders;
            }
            set
            {
                isSpreadPendingOrders = value;
            }
        }

        /// <summary>
        /// Pass-through to isSpreadPreviousTrades.
        /// </summary>
        public bool IsSpreadPreviousTrades
        {
            get
            {
                return isSpreadPreviousTrades;
            }
            set
            {
                isSpreadPreviousTrades = value;
            }
        }

        /// <summary>
        /// Pass-through to isSpreadActivityLog.
        /// </summary>
        public bool IsSpreadActivityLog
        {
            get
            {
                return isSpreadActivityLog;
            }
            set
            {
                isSpreadActivityLog = value;
            }
        }

        /// <summary>
        /// Pass-through to isSpreadPendingTrades.
        /// </summary>
        public bool IsSpreadPendingTrades
        {
            get
            {
                return isSpreadPendingTrades;
            }
            set
            {
                isSpreadPendingTrades = value;
            }
        }
        #endregion

        #region Date/Time
        /// <summary>
        /// Format strings kept as text; both start null.
        /// </summary>
        private string lstrSystemDateFormat;
        private string lstrSystemTimeFormat;

        /// <summary>
        /// Pass-through to lstrSystemDateFormat.
        /// </summary>
        public string SystemDateFormat
        {
            get
            {
                return lstrSystemDateFormat;
            }
            set
            {
                lstrSystemDateFormat = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrSystemTimeFormat.
        /// </summary>
        public string SystemTimeFormat
        {
            get
            {
                return lstrSystemTimeFormat;
            }
            set
            {
                lstrSystemTimeFormat = value;
            }
        }
        #endregion
        #region Theme Changes
        /// <summary>
        /// Storage behind ActiveTheme. UISettings is a struct, so this holds a value, not a
        /// reference.
        /// </summary>
        UISettings _ActiveTheme;
        /// <summary>
        /// A static theme for the market watch, separate from the instance ActiveTheme.
        /// </summary>
        public static UISettings ActiveThemeMktWatch;

        /// <summary>
        /// Settings the Dictionary list
        /// </summary>
        /// <param name="pdictThemes"></param>
        /// <remarks></remarks>
        public void SetThemesDictionary(Dictionary<int, UISettings> pdictThemes)
        {
            // Stores the caller's dictionary reference, not a copy. Entries the caller adds or
            // removes later show through mdictThemes.
            _mdictThemes = pdictThemes;
        }

        /// <summary>
        /// Because UISettings is a struct, the getter returns a copy. Changing a field of that copy
        /// does not reach _ActiveTheme; the whole value has to be assigned back through the setter.
        /// </summary>
        public UISettings ActiveTheme
        {
            get
            {
                return _ActiveTheme;
            }
            set
            {
                _ActiveTheme = value;
            }
        }

        /// <summary>
        /// Converts a colour name or an "R, G, B" string to a Color
        /// </summary>
        /// <param name="pstrColor"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public Color ConvertToColor(string pstrColor)
        {
            // ColorConverter handles the single-value form, such as a colour name.
            ColorConverter objclsCli = new ColorConverter();
            // Splits on commas. A null pstrColor throws NullReferenceException here before any
            // conversion is tried.
            string[] vstrSplit = pstrColor.Split(Convert.ToChar(","));

            // With fewer than three parts the whole text goes to the converter. "Red" gives one
            // part and so yields Color.Red. Text the converter cannot read throws from
            // ConvertFromString.
            if (vstrSplit.Length < 3)
            {
                return (Color)objclsCli.ConvertFromString(pstrColor);

            }
            else
            {
                // The first three parts become red, green and blue, with alpha set to 255. Parts
                // after the third are ignored, so "255, 0, 0, 128" gives opaque red.
                // Convert.ToInt32 accepts the spaces around each number, but a value outside 0 to
                // 255 makes FromArgb throw ArgumentException.
                return Color.FromArgb(Convert.ToInt32(vstrSplit[0]), Convert.ToInt32(vstrSplit[1]), Convert.ToInt32(vstrSplit[2]));

            }
        }

        /// <summary>
        /// Converts Color object to string in "RRR, GGG, BBB" format
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ColorToString(System.Drawing.Color color)
        {
            // Writes red, green and blue with ", " between them and drops alpha. A colour with
            // alpha 128 and RGB 10, 200, 30 becomes "10, 200, 30", and ConvertToColor reads that
            // back as an opaque colour.
            return (color.R.ToString() + ", " + color.G.ToString() + ", " + color.B.ToString());
        }

        /// <summary>
        /// Returns the opposite colour value of the input colour
        /// </summary>
        /// <param name="ColorToInvert"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public Color InvertColor(Color ColorToInvert)
        {
            // Each channel is flipped bitwise and cast back to a byte, which equals 255 minus the
            // channel. Red 200 becomes 55, and RGB 0, 128, 255 becomes 255, 127, 0. Alpha is not
            // carried over; the result is opaque.
            return Color.FromArgb((byte)~ColorToInvert.R, (byte)~ColorToInvert.G, (byte)~ColorToInvert.B);
        }
        #endregion

        #region Log Feature Additions
        //Enhancements
        bool _ShowRequestParameters;
        /// <summary>
        /// Storage behind the log switch properties below; all start false. The master ShowLogs and
        /// each per-kind flag are stored independently.
        /// </summary>
        bool _ShowLogs;
        bool _ShowTCPIPRequestLogs;
        bool _ShowTCPIPResponseLogs;
        bool _ShowBcastLogs;
        bool _ShowHTTPRequestLogs;
        bool _ShowHTTPResponseLogs;
        bool _ShowOtherLogs;
        /// <summary>
        /// Storage behind gstrXMLResponse; starts null.
        /// </summary>
        string _gstrXMLResponse;

        /// <summary>
        /// Show Request / response parameters in main body
        /// </summary>
        public bool ShowRequestParameters
        {
            get
            {
                return _ShowRequestParameters;
            }
            set
            {
                _ShowRequestParameters = value;
            }
        }

        /// <summary>
        /// Master log switch
        /// </summary>
        public bool ShowLogs
        {
            get
            {
                return _ShowLogs;
            }
            set
            {
                _ShowLogs = value;
            }
        }

        /// <summary>
        /// TCP / IP Request
        /// </summary>
        public bool ShowTCPIPRequestLogs
        {
            get
            {
                return _ShowTCPIPRequestLogs;
            }
            set
            {
                _ShowTCPIPRequestLogs = value;
            }
        }

        /// <summary>
        /// TCP / IP Response
        /// </summary>
        public bool ShowTCPIPResponseLogs
        {
            get
            {
                return _ShowTCPIPResponseLogs;
            }
            set
            {
                _ShowTCPIPResponseLogs = value;
            }
        }

        /// <summary>
        /// Broadcast logs
        /// </summary>
        public bool ShowBcastLogs
        {
            get
            {
                return _ShowBcastLogs;
            }
            set
            {
                _ShowBcastLogs = value;
            }
        }

        /// <summary>
        /// HTTP Requests
        /// </summary>
        public bool ShowHTTPRequestLogs
        {
            get
            {
                return _ShowHTTPRequestLogs;
            }
            set
            {
                _ShowHTTPRequestLogs = value;
            }
        }

        /// <summary>
        /// HTTP Response
        /// </summary>
        public bool ShowHTTPResponseLogs
        {
            get
            {
                return _ShowHTTPResponseLogs;
            }
            set
            {
                _ShowHTTPResponseLogs = value;
            }
        }

        /// <summary>
        /// Other Logs
        /// </summary>
        public bool ShowOtherLogs
        {
            get
            {
                return _ShowOtherLogs;
            }
            set
            {
                _ShowOtherLogs = value;
            }
        }

        /// <summary>
        /// Reloaded response from log file
        /// </summary>
        public string gstrXMLResponse
        {
            get
            {
                return _gstrXMLResponse;
            }
            set
            {
                _gstrXMLResponse = value;
            }
        }
        #endregion

        #region Feature Flags
        /// <summary>
        /// Instance feature switches, which start false. The static ones further down in this
        /// region are shared across instances.
        /// </summary>
        public bool gblnSecMonitor;
        public bool gblnExcelWatch;
        public bool gblnHeatMap;
        public bool gblnArbitWatch;
        public bool gblnBasketTrading;
        public bool gblnProgramTrading;
        public bool gblnOIgeneration;
        /// <summary>
        /// long that starts at zero.
        /// </summary>
        public long glngDaysAllowed;
        public bool gblnProxyResponse;
        public string gstrCurrentLogonDateTime;
        public string gstrMinQ;
        /// <summary>
        /// Non-generic Hashtable that starts null and must be created before use. Keys and values
        /// are object, so reads need casts.
        /// </summary>
        public static System.Collections.Hashtable hshmapPriceAlt;
        /// <summary>
        /// Visual Basic Collection that starts null; once created it is indexed from 1.
        /// </summary>
        public static Microsoft.VisualBasic.Collection collDispAlt;
        public static bool gblnClientVSATConnection;
        public static bool gblnFundBlockAllowed;
        public static bool gblnDPBlockAllowed;
        /// <summary>
        /// Static enum values that start at their type's zero value.
        /// </summary>
        public static clsConstantsEnums.EnumDpDbLinkFlg genumDpFlgFundTrrmode;
        public static clsConstantsEnums.EnumDpDbLinkFlg genumDpFlgDPBlockmode;
        #endregion

        /// <summary>
        /// Exposes mintLogFileSize, a double.
        /// </summary>
        public double LogFileSize
        {
            get
            {
                return mintLogFileSize;
            }
            set
            {
                mintLogFileSize = value;
            }
        }

        /// <summary>
        /// Exposes mblnTwiddle, which starts false.
        /// </summary>
        public bool Twiddle
        {
            get
            {
                return mblnTwiddle;
            }
            set
            {
                mblnTwiddle = value;
            }
        }
        //Show Solicited flag
        bool _ShowSuspended;
        /// <summary>
        /// Storage behind ShowShortSell and ShowSolicited, like _ShowSuspended above them; all
        /// start false.
        /// </summary>
        bool _ShowShortSell;
        bool _ShowSolicited;
        /// <summary>
        /// Pass-through to _ShowSolicited.
        /// </summary>
        public bool ShowSolicited
        {
            get
            {
                return _ShowSolicited;
            }
            set
            {
                _ShowSolicited = value;
            }
        }
        /// <summary>
        /// Pass-through to _ShowShortSell.
        /// </summary>
        public bool ShowShortSell
        {
            get
            {
                return _ShowShortSell;
            }
            set
            {
                _ShowShortSell = value;
            }
        }
        /// <summary>
        /// Pass-through to _ShowSuspended.
        /// </summary>
        public bool ShowSuspended
        {
            get
            {
                return _ShowSuspended;
            }
            set
            {
                _ShowSuspended = value;
            }
        }

        /// <summary>
        /// To Store Preffered Language
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string DealerPrefferedLanguage
        {
            get
            {
                return intDealerPrefferedLanguage;
            }
            set
            {
                intDealerPrefferedLanguage = value;
            }
        }
        /// <summary>
        /// Declared after the property that uses it, which C# allows. It is a string despite its
        /// int prefix and starts null.
        /// </summary>
        string intDealerPrefferedLanguage;

        /// <summary>
        /// To Store Preffered Language
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public DataTable mdtDealerPrefLanguage
        {
            get
            {
                return _DealerPrefLanguage;
            }
            set
            {
                _DealerPrefLanguage = value;
            }
        }
        /// <summary>
        /// Declared after its property; null until set.
        /// </summary>
        DataTable _DealerPrefLanguage;

        #region OrderType
        //29JUN2012-Limit Warning Changes start
        public DataTable SpreadOrderTypes
        {
            get
            {
                return _SpreadOrderTypes;
            }
            set
            {
                _SpreadOrderTypes = value;
            }
        }
        /// <summary>
        /// Storage for SpreadOrderTypes, declared after the property; null until set.
        /// </summary>
        DataTable _SpreadOrderTypes;

        /// <summary>
        /// Pass-through to _NormalOrderTypes; kept apart from SpreadOrderTypes.
        /// </summary>
        public DataTable NormalOrderTypes
        {
            get
            {
                return _NormalOrderTypes;
            }
            set
            {
                _NormalOrderTypes = value;
            }
        }
        /// <summary>
        /// Storage for NormalOrderTypes; null until set.
        /// </summary>
        DataTable _NormalOrderTypes;
        //29JUN2012-Limit Warning Changes end
        #endregion


        //To indicate form closing
        public bool IsMdiClosing
        {
            get
            {
                return isMdiClosing;
            }
            set
            {
                isMdiClosing = value;
            }
        }
        
        /// <summary>
        /// Ref:RP-0002
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int BseSession
        {
            get
            {
                return _bseSession;
            }
            set
            {
                _bseSession = value;
            }
        }
        /// <summary>
        /// Storage for BseSession, declared after the property; starts at zero.
        /// </summary>
        int _bseSession;
        
        /// <summary>
        /// Pass-through to _localClientStatus. It is stored apart from RemoteClientStatus, so both
        /// can be true.
        /// </summary>
        public bool LocalClientStatus
        {
            get
            {
                return _localClientStatus;
            }
            set
            {
                _localClientStatus = value;
            }
        }
        bool _localClientStatus;

        /// <summary>
        /// Pass-through to _remoteClientStatus.
        /// </summary>
        public bool RemoteClientStatus
        {
            get
            {
                return _remoteClientStatus;
            }
            set
            {
                _remoteClientStatus = value;
            }
        }
        bool _remoteClientStatus;

        /// <summary>
        /// RejectResponseAccepted, RejectResponseCancelled and RejectResponse are three separate
        /// flags. Nothing here makes them exclusive.
        /// </summary>
        public bool RejectResponseAccepted
        {
            get
            {
                return _rejectResponseAccepted;
            }
            set
            {
                _rejectResponseAccepted = value;
            }
        }
        bool _rejectResponseAccepted;

        /// <summary>
        /// Pass-through to _rejectResponseCancelled.
        /// </summary>
        public bool RejectResponseCancelled
        {
            get
            {
                return _rejectResponseCancelled;
            }
            set
            {
                _rejectResponseCancelled = value;
            }
        }
        bool _rejectResponseCancelled;


        /// <summary>
        /// Pass-through to _rejectResponse.
        /// </summary>
        public bool RejectResponse
        {
            get
            {
                return _rejectResponse;
            }
            set
            {
                _rejectResponse = value;
            }
        }
        bool _rejectResponse;

        /// <summary>
        /// Returns string.Empty until set, from its field initializer.
        /// </summary>
        public string BlotterDefaultSecurity
        {
            get
            {
                return _blotterDefaultSecurity;
            }
            set
            {
                _blotterDefaultSecurity = value;
            }
        }
        string _blotterDefaultSecurity = string.Empty;

        /// <summary>
        /// Pass-through to _bulkCancelOIQueryFlag.
        /// </summary>
        public bool BulkCancelOIQueryFlag
        {
            get
            {
                return _bulkCancelOIQueryFlag;
            }
            set
            {
                _bulkCancelOIQueryFlag = value;
            }
        }
        bool _bulkCancelOIQueryFlag;

        /// <summary>
        /// Pass-through to _isOIQueryLoaded.
        /// </summary>
        public bool IsOIQueryLoaded
        {
            get
            {
                return _isOIQueryLoaded;
            }
            set
            {
                _isOIQueryLoaded = value;
            }
        }
        bool _isOIQueryLoaded;

        /// <summary>
        /// Pass-through to _knowYourMargin.
        /// </summary>
        public bool KnowYourMargin
        {
            get
            {
                return _knowYourMargin;
            }
            set
            {
                _knowYourMargin = value;
            }
        }
        bool _knowYourMargin;

        /// <summary>
        /// Pass-through to _isQuantityFullyDisc.
        /// </summary>
        public bool IsQuantityFullyDisc
        {
            get
            {
                return _isQuantityFullyDisc;
            }
            set
            {
                _isQuantityFullyDisc = value;
            }
        }
        bool _isQuantityFullyDisc;

        /// <summary>
        /// MultiOrdSeqNum and MultiOrdCreateSeqNum are independent longs that start at zero.
        /// Nothing here increments them.
        /// </summary>
        public long MultiOrdSeqNum
        {
            get
            {
                return _multiOrdSeqNum;
            }
            set
            {
                _multiOrdSeqNum = value;
            }
        }
        long _multiOrdSeqNum;

        /// <summary>
        /// Pass-through to _multiOrdCreateSeqNum.
        /// </summary>
        public long MultiOrdCreateSeqNum
        {
            get
            {
                return _multiOrdCreateSeqNum;
            }
            set
            {
                _multiOrdCreateSeqNum = value;
            }
        }
        long _multiOrdCreateSeqNum;

        /// <summary>
        /// Public instance fields with no properties; strings start null, CheckMod and mnImageCount
        /// at zero, bools false.
        /// </summary>
        public string gsPendingOrdPrice;
        public string gsPendingOrdSide;
        public int CheckMod;
        public bool lbOIflag;
        public long mnImageCount;
        public bool lbUploadOrderInstructions;
        public bool gbofflineordinstructshow;
        public bool gbBulkSqrOff;
        public bool bulkOrderEntryFromNetPositn;
        public bool viewPortfolioOrders;
        public bool reverseportfolio;
        public bool gbBulkOrderEntryInProgress;
        public bool gbBulkOrderSendRecv;
        public bool addmodifyportfolio;
        public bool unloadsliceorder;
        public bool avoidupdatefordelegation;
        public bool avoidblotterupdateafterdelegation;

        /// <summary>
        /// Pass-through to bseStopLossOrderModify, which starts explicitly false.
        /// </summary>
        public bool BSEStopLossOrderModify
        {
            get
            {
                return bseStopLossOrderModify;
            }
            set
            {
                bseStopLossOrderModify = value;
            }
        }
        bool bseStopLossOrderModify = false;


        /// <summary>
        /// The *TimeMultiOrd longs, per exchange and segment plus the All* and overall ones, are
        /// stored independently. No total is derived from the parts.
        /// </summary>
        public long NseEquTimeMultiOrd
        {
            get
            {
                return _nseEquTimeMultiOrd;
            }
            set
            {
                _nseEquTimeMultiOrd = value;
            }
        }
        long _nseEquTimeMultiOrd;

        /// <summary>
        /// Pass-through to _bseEquTimeMultiOrd.
        /// </summary>
        public long BseEquTimeMultiOrd
        {
            get
            {
                return _bseEquTimeMultiOrd;
            }
            set
            {
                _bseEquTimeMultiOrd = value;
            }
        }
        long _bseEquTimeMultiOrd;

        /// <summary>
        /// Pass-through to _nseDrvTimeMultiOrd.
        /// </summary>
        public long NseDrvTimeMultiOrd
        {
            get
            {
                return _nseDrvTimeMultiOrd;
            }
            set
            {
                _nseDrvTimeMultiOrd = value;
            }
        }
        long _nseDrvTimeMultiOrd;

        /// <summary>
        /// Pass-through to _bseDrvTimeMultiOrd.
        /// </summary>
        public long BseDrvTimeMultiOrd
        {
            get
            {
                return _bseDrvTimeMultiOrd;
            }
            set
            {
                _bseDrvTimeMultiOrd = value;
            }
        }
        long _bseDrvTimeMultiOrd;

        /// <summary>
        /// Pass-through to _allEquTimeMultiOrd.
        /// </summary>
        public long AllEquTimeMultiOrd
        {
            get
            {
                return _allEquTimeMultiOrd;
            }
            set
            {
                _allEquTimeMultiOrd = value;
            }
        }
        long _allEquTimeMultiOrd;

        /// <summary>
        /// Pass-through to _allDrvTimeMultiOrd.
        /// </summary>
        public long AllDrvTimeMultiOrd
        {
            get
            {
                return _allDrvTimeMultiOrd;
            }
            set
            {
                _allDrvTimeMultiOrd = value;
            }
        }
        long _allDrvTimeMultiOrd;

        /// <summary>
        /// Pass-through to _timeMultiOrd.
        /// </summary>
        public long TimeMultiOrd
        {
            get
            {
                return _timeMultiOrd;
            }
            set
            {
                _timeMultiOrd = value;
            }
        }
        long _timeMultiOrd;

        //Place Order from Security Master 
        public string DefaultExchange
        {
            get
            {
                return _defaultExchange;
            }
            set
            {
                _defaultExchange = value;
            }
        }
        /// <summary>
        /// Storage for DefaultExchange; starts null. It is separate from the instance
        /// gsExchDefault.
        /// </summary>
        string _defaultExchange;

        /// <summary>
        /// Backed by lintSliceAutoReadjust, which is declared just after it and starts at zero.
        /// </summary>
        public int UserSliceAutoReadjust
        { 
            get { return lintSliceAutoReadjust; }
            set { lintSliceAutoReadjust = value; } 
        }
        int lintSliceAutoReadjust;

        #region "Static dataTables to be used across screens"
        /// <summary>
        /// Static DataTable that starts null and is shared by every screen once assigned.
        /// </summary>
        public static DataTable gdtClientMaster;
        #endregion

        #region "DATABASE DATATABLES FOR DATA IN CACHE MEMORY"
        /// <summary>
        /// Static cache tables. All start null and stay null until loading code fills them, so a
        /// read before loading gives null rather than an empty table.
        /// </summary>
        public static DataTable gdtExchMaster;
        public static DataTable gdtAttributeMst;
        public static DataTable gdtSEMMaster;
        public static DataTable gdtDrvCustodian;
        public static DataTable gdtEQCustodian;
        public static DataTable gdtCdxCustodian;
        public static DataTable gdtCmdCustodian;
        public static DataTable gdtExchOrdDlts;
        public static DataTable gdtInstrmstr;
        public static DataTable gdtEqBookTypeMstr;
        public static DataTable gdtDrvBookTypeMstr;
        public static DataTable gdtCdxBookTypeMstr;
        public static DataTable gdtCmdBookTypeMstr;
        public static DataTable gdtDealerMaster;
        public static DataTable gdtClausedSEMMaster;
        public static DataTable gdtEquBhavCopy;
        public static DataTable gdtDrvBhavCopy;

        
        #endregion

        #region Order OI query values - OT 4823
        private string gsflgHoldRelease;
        /// <summary>
        /// Pass-through to gsflgHoldRelease. It is separate from GsHoldRel further down.
        /// </summary>
        public string GsflgHoldRelease
        {
            get
            {
                return gsflgHoldRelease;
            }
            set
            {
                gsflgHoldRelease = value;
            }
        }
        #endregion

        #region NSE OLC OI Integration
        private bool _grabOI;
        /// <summary>
        /// Pass-through to _grabOI. It is separate from the OIGrabAlert preference.
        /// </summary>
        public bool GrabOI
        {
            get
            {
                return _grabOI;
            }
            set
            {
                _grabOI = value;
            }
        }
        #endregion

        /// <summary>
        /// Public flag that starts false. F6InvokedFromScreen starts at its enum's zero value.
        /// </summary>
        public bool F6InvokedFromF1F2 = false; //OT 4510 Phase II
        public clsConstantsEnums.EnumForms F6InvokedFromScreen;  //OT 4510 Phase II

        /// <summary>
        /// Storage for ActiveForm. It holds a reference to the Form object and is separate from the
        /// ActiveFormName text.
        /// </summary>
        private Form lactiveForm;  //OT 4510 Phase II

        /// <summary>
        /// Private state behind autoRef and IsShiftMPressed, both at their defaults.
        /// </summary>
        private clsConstantsEnums.AutoRefreshParameters _autoRef; //OT 4510 Phase II
        private bool lisShiftMPressed;//OT 4510 Phase II
        /// <summary>
        /// Storage behind ORDER_TYPE and the Blotter_Preview_* properties. The font size is a float
        /// and the style a FontStyle; all start at their defaults.
        /// </summary>
        private string _ORDER_TYPE;
        private string _Blotter_Preview_ForeColor;
        private string _Blotter_Preview_UserDefFontFamily;
        private float _Blotter_Preview_userDefFontSize;
        private System.Drawing.FontStyle _Blotter_Preview_userDefFonStyle; //OT 4690 Phase II


        /// <summary>
        /// Storage behind QUALALIN; private because it has no modifier.
        /// </summary>
        bool _QUALALIN;   //Send Orders as IOC - security level user pref

        /// <summary>
        /// Storage behind SOD_EOD_Status; starts at the enum's zero value.
        /// </summary>
        private clsConstantsEnums.SodEodStatus _SOD_EOD_Status;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string updateSecurityRequired = string.Empty;
        private bool forcefulexit;
        /// <summary>
        /// Storage behind isSessionForceLogOff; starts explicitly false.
        /// </summary>
        private bool SessionForceLogOff = false;

        /// <summary>
        /// Holds the form reference as given. Nothing here clears it when that form closes.
        /// </summary>
        public Form ActiveForm
        {
            get
            {
                return lactiveForm;
            }
            set
            {
                lactiveForm = value;
            }
        }

        /// <summary>
        /// Pass-through to _autoRef.
        /// </summary>
        public clsConstantsEnums.AutoRefreshParameters autoRef
        {
            get
            {
                return _autoRef;
            }
            set
            {
                _autoRef = value;
            }
        }

        /// <summary>
        /// Pass-through to lisShiftMPressed.
        /// </summary>
        public bool IsShiftMPressed
        {
            get
            {
                return lisShiftMPressed;
            }
            set
            {
                lisShiftMPressed = value;
            }
        }

        /// <summary>
        /// Pass-through to _ORDER_TYPE.
        /// </summary>
        public string ORDER_TYPE
        {
            get
            {
                return _ORDER_TYPE;
            }
            set
            {
                _ORDER_TYPE = value;
            }
        }

        /// <summary>
        /// Colour kept as text, like the other string colour settings.
        /// </summary>
        public string Blotter_Preview_ForeColor
        {
            get
            {
                return _Blotter_Preview_ForeColor;
            }
            set
            {
                _Blotter_Preview_ForeColor = value;
            }
        }

        /// <summary>
        /// Pass-through to _Blotter_Preview_UserDefFontFamily.
        /// </summary>
        public string Blotter_Preview_UserDefFontFamily
        {
            get
            {
                return _Blotter_Preview_UserDefFontFamily;
            }
            set
            {
                _Blotter_Preview_UserDefFontFamily = value;
            }
        }

        /// <summary>
        /// Pass-through to _Blotter_Preview_userDefFontSize; starts at 0.
        /// </summary>
        public float Blotter_Preview_UserDefFontSize
        {
            get
            {
                return _Blotter_Preview_userDefFontSize;
            }
            set
            {
                _Blotter_Preview_userDefFontSize = value;
            }
        }

        /// <summary>
        /// Pass-through to _Blotter_Preview_userDefFonStyle; starts at the FontStyle value whose
        /// number is zero.
        /// </summary>
        public System.Drawing.FontStyle Blotter_Preview_UserDefFonStyle
        {
            get
            {
                return _Blotter_Preview_userDefFonStyle;
            }
            set
            {
                _Blotter_Preview_userDefFonStyle = value;
            }
        }

        /// <summary>
        /// Pass-through to _QUALALIN.
        /// </summary>
        public bool QUALALIN
        {
            get
            {
                return _QUALALIN;
            }
            set
            {
                _QUALALIN = value;
            }
        }

        /// <summary>
        /// Pass-through to _SOD_EOD_Status.
        /// </summary>
        public clsConstantsEnums.SodEodStatus SOD_EOD_Status
        {
            get
            {
                return _SOD_EOD_Status;
            }
            set
            {
                _SOD_EOD_Status = value;
            }
        }

        /// <summary>
        /// Pass-through to forcefulexit.
        /// </summary>
        public bool ForcefulExit
        {
            get
            {
                return forcefulexit;
            }
            set
            {
                forcefulexit = value;
            }
        }

        /// <summary>
        /// Lower-case property over SessionForceLogOff.
        /// </summary>
        public bool isSessionForceLogOff
        {
            get
            {
                return SessionForceLogOff;
            }
            set
            {
                SessionForceLogOff = value;
            }
        }

        /// <summary>
        /// Pass-through to updateSecurityRequired, which starts as an empty string.
        /// </summary>
        public string UpdateSecurityRequired
        {
            get
            {
                return updateSecurityRequired;
            }
            set
            {
                updateSecurityRequired = value;
            }
        }

        //Date: 21-May-2012. Mutual Funds Hold and Release
        public static bool gbMutualFunds;
        /// <summary>
        /// Starts false, as does gbMutualFunds above it.
        /// </summary>
        public static bool gbOnlyMFPriv;

        /// <summary>
        /// Instance values; the strings start null and gbShowPayOut false.
        /// </summary>
        public bool gbShowPayOut;
        public string Equity_CnC;
        public string Nse_Equity_CnC;
        public string Bse_Equity_CnC;

        /// <summary>
        /// Both start false explicitly.
        /// </summary>
        public bool gblnFromMF = false;
        public bool gblnDematFromMF = false;

        public static string gstrColSecFlag;   //Collateral

        /// <summary>
        /// Both quantities start at 0 and are instance fields.
        /// </summary>
        public double DpHoldReleaseQuantity = 0;  //045
        public double BankHoldReleaseQuantity = 0;  //045
        /// <summary>
        /// These static dictionaries start null and must be created before any Add or lookup, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public static Dictionary<string, string> Bank_Name_Colcn;
        public static Dictionary<string, string> DP_Name_Colcn;
        public static Dictionary<string, string> Bank_Hold_Release_Auth_Req;
        public static Dictionary<string, string> Bank_Only_Hold;
        public static Dictionary<string, string> Bank_Hold_Release_Allowed;

        /// <summary>
        /// gsKYC is a char that starts as '\0'. The Int16 values below it start at zero.
        /// </summary>
        public static string gsD2C1ClientType;
        public static char gsKYC;
        /// <summary>
        /// Both static colours start as Color.Empty.
        /// </summary>
        public static Color colorMFMktWatchBackColor;
        public static Color colorMFMktWatchForeColor;
        public static Int16 gnMFOrdSequenceNo;
        public static Int16 gnOrderType;
        public static Int16 gnPurchaseType;
        /// <summary>
        /// Caption of the mutual fund message boxes.
        /// </summary>
        public static string gstrCaption;
        /// <summary>
        /// "Y" when the bank accounts of the organisation are looked up under segment 'C' instead
        /// of 'M'.
        /// </summary>
        public static string gstrOrganizationCode;

        /// <summary>
        /// Column indexes of the bulk order entry grid, counted after the checkbox column at 0
        /// (the frmBulkOrderEntry_* constants of that form).
        /// </summary>
        public enum EnumBulkOrderEntryColumns
        {
            Select = 0,
            SCRIP = 6,
            ClientID = 15,
            SRNO = 38
        }

        /// <summary>
        /// Transaction codes of the mutual fund SIP/SWP order entry requests and replies.
        /// </summary>
        public enum TC_INT_TRANSACTION_CODES
        {
            TC_INT_MF_FOLIO_QUERY_REQ = clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_FOLIO_QUERY_REQ,
            TC_INT_MF_FOLIO_RESP = clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_FOLIO_QUERY_RESP,
            TC_INT_MF_UCC_DETAILS_REQ = clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_HOLDER_DETAILS_REQ,
            /// <summary>
            /// Literal codes, unlike the first three members, which take their numbers from
            /// clsConstantsEnums.EnumInternalTranscode.
            /// </summary>
            TC_INT_MANDATE_QUERY_REQ = -20700,
            TC_INT_UTIL_AMT_MANDATE_QRY_REQ = -20701
        }

        /// <summary>
        /// Request codes sent to the order server for the mutual fund books.
        /// </summary>
        public enum eORSRequestType
        {
            /// <summary>
            /// Takes its number from the internal transcode enum rather than a literal.
            /// </summary>
            ORS_MUTUAL_FUND_SIP_BOOK_REQUEST = clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_SIP_REQUEST_BOOK_REQ
        }

        /// <summary>
        /// MsgType of a multi-packet reply: 'T' marks the last packet, after which the reply is
        /// complete.
        /// </summary>
        public enum IA_NETWORKMSGTYPE
        {
            IA_NETWORKMSGTYPE_RESPONSE = 'T'
        }
        /// <summary>
        /// Static MF values at their defaults; gsUserType is a char starting '\0'.
        /// </summary>
        public static double gdFundsQty;
        public static bool gbDistributionAllowed;
        public static string gsMktExchange;
        public static string gsRetainedClient;
        public static string gsMktSource;

        /// <summary>
        /// Starts null.
        /// </summary>
        public static string gsUnitHoldServlet;

        /// <summary>
        /// Retained client ids for the MFD and SIP screens; both start null.
        /// </summary>
        public static string gsMFDRetainedClient;
        public static string gsSIPRetainedClient;
        public static char gsUserType;
        /// <summary>
        /// Static bool separate from the earlier gstrAFI, which is also a bool.
        /// </summary>
        public static bool gsAFI; //DirectorClient
        public static string gsFundHoldRel;
        public static string gsOwsClientPrivilege;

        //for 4 installation
        public static string gs_SOE_DIR;
        /// <summary>
        /// Static directory strings, all null until set. They are separate from the instance
        /// Application*Directory properties.
        /// </summary>
        public static string gs_SOE_DB_DIR;
        public static string gs_SOE_MKTWATCH_DB_DIR;
        public static string gs_SOE_SUPPORT_DIR;
        public static string gs_SOE_FTP_DIR;
        public static string gs_SOE_COMMON_FILES_DIR;
        public static string gs_SOE_TEMP_FILES_DIR;
        public static string gs_SOE_DEFAULT_DIR;
        public static string gs_SOE_LOG_DIR;
        public static string gs_SOE_REP_FILES_DIR;
        public static string gs_SOE_UPLOAD_DIR;
        public static string gs_SOE_TWS_DIR;

        /// <summary>
        /// gnVERSION_NO is an int starting at zero. It is separate from the string
        /// CurrentVersionNumber.
        /// </summary>
        public static int gnVERSION_NO;
        /// <summary>
        /// char that starts as '\0'.
        /// </summary>
        public static char gsRmsFlg;

        /// <summary>
        /// The MI button flags and connection-choice flags start false. gsUserPassword starts null.
        /// </summary>
        public static bool gsANSEMF;  //For MI button visible flag
        public static bool gsABSEMF;
        public static bool gbPublicChk;
        public static bool gbSelectiveChk;  //multiple port
        public static bool gbInternalChk;
        public static string gsUserPassword;
        public static bool gbTcpChk;
        public static bool gbUdpChk;

        private string portalToken;
        /// <summary>
        /// Pass-through to portalToken; starts null.
        /// </summary>
        public string PortalToken
        {
            get
            {
                return portalToken;
            }
            set
            {
                portalToken = value;
            }
        }

        /// <summary>
        /// Starts false; SIPBufferPct starts at 0.
        /// </summary>
        public static bool gblnDIYSIPAllow = false;//DIY SIP
        public static Double SIPBufferPct = 0;
        /// <summary>
        /// Starts null.
        /// </summary>
        public static string gsITSSIPServlet;

        private double _cocBrokerage;

        /// <summary>
        /// Pass-through to _cocBrokerage.
        /// </summary>
        public double cocBrokerage
        {
            get { return _cocBrokerage; }
            set { _cocBrokerage = value; }
        }

        private double _cocTransactionCost;

        /// <summary>
        /// Pass-through to _cocTransactionCost.
        /// </summary>
        public double cocTransactionCost
        {
            get { return _cocTransactionCost; }
            set { _cocTransactionCost = value; }
        }

        private bool _cocRetain;

        /// <summary>
        /// Pass-through to _cocRetain.
        /// </summary>
        public bool cocRetain
        {
            get { return _cocRetain; }
            set { _cocRetain = value; }
        }

        #region Online / Offline Hold related changes - (BSENSEMF1147/ BSENSEMF527)
        //06-Jun-2012 - To maintain the status of the online or offlineorders switch
        private bool _gbOnlineOrders = true;
        /// <summary>
        /// Returns true until set false, from _gbOnlineOrders.
        /// </summary>
        public bool gbOnlineOrders
        {
            get
            {
                return _gbOnlineOrders;
            }
            set
            {
                _gbOnlineOrders = value;
            }
        }

        //Offline Online switch flag
        public static bool gbClientNew;
        #endregion

        #region 11.9-EQUITY-1118-BSENSE-1408 - Leg ID and Decimal 15 Deposit fund changes
        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool gbOfflineOnlineFlg;
        #endregion

        /// <summary>
        /// Static request and response counters; all start at zero.
        /// </summary>
        public static Int32 gnReqRespCounter;
        public static Int32 gnNetReqRespCounter;
        public static Int32 gnNetBuyIndex;
        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool gbReqRespRemoteData;
        public static bool gbNetReqRespRemoteData;

        //netposition selection value
        public static bool gbNetPosition;
        //User Preference for RealTime updation done in Netposition
        public static bool gbRealTimeUpdate_NetpositionLTP;





        /// <summary>
        /// char that starts as '\0'.
        /// </summary>
        public static char branchClientDload;



        /// <summary>
        /// gbDBErrorFlg starts false. gsD2C1 is an int, separate from the string gsD2C1ClientType.
        /// </summary>
        public static bool gbDBErrorFlg;
        public static int gsD2C1;




        /// <summary>
        /// Storage behind gbClientValidateResReceived; starts false.
        /// </summary>
        bool _gbClientValidateResReceived = false;

        /// <summary>
        /// Pass-through to _gbClientValidateResReceived.
        /// </summary>
        public bool gbClientValidateResReceived
        {
            get { return _gbClientValidateResReceived; }
            set { _gbClientValidateResReceived = value; }
        }



        public char OPERATOR_SPEEDEX_USER = clsConstantsEnums.gstrConstSPEEDEX_USER; // 'W', as the logon's workstation check (clsLogin.ProxyLogin.cs) and the client authentication (frmMDI.ClientAuthentication.cs) name it
        public string OPERATOR_SPEEDEX_TERMINAL = clsConstantsEnums.gstrSPEEDEX_TERMINAL; // "STW", the terminal the first commit names beside the speedex user 'W' (the trader's "TWS" in the code's other branches)

        /// <summary>
        /// These three statics start at their defaults. gdSecBufferLeft below is an instance
        /// double.
        /// </summary>
        public static bool gbStreamerResponse;
        public static bool gbMarketWatchLoaded;
        public static double gdSecRem;
        public double gdSecBufferLeft;  //45

        /// <summary>
        /// Public field that StreamerReconnect also wraps. It is separate from the static
        /// gbStreamerReconnect, which starts true.
        /// </summary>
        public bool lblStreamerReconnect;

        /// <summary>
        /// Property over the public field lblStreamerReconnect.
        /// </summary>
        public bool StreamerReconnect
        {
            get
            {
                return lblStreamerReconnect;
            }
            set
            {
                lblStreamerReconnect = value;
            }
        }

        /// <summary>
        /// Starts true. _gbMfDematPhysical below starts as "ALL".
        /// </summary>
        private bool _gbMfOnlineLumpsumOrders = true;
        private string _gbMfDematPhysical = "ALL";

        /// <summary>
        /// Returns true until set false.
        /// </summary>
        public bool gbMfOnlineLumpsumOrders
        {
            get
            {
                return _gbMfOnlineLumpsumOrders;
            }
            set
            {
                _gbMfOnlineLumpsumOrders = value;
            }
        }

        /// <summary>
        /// Returns "ALL" until set, and is a string despite its gb prefix.
        /// </summary>
        public string gbMfDematPhysical
        {
            get
            {
                return _gbMfDematPhysical;
            }
            set
            {
                _gbMfDematPhysical = value;
            }
        }

        /// <summary>
        /// Count the no of token added , to determine which streamer los the connection
        /// </summary>
        public static int liStreamerEqNSECnt = 0;
        /// <summary>
        /// Per-segment streamer token counts, all starting at 0. Nothing in this class increments
        /// them.
        /// </summary>
        public static int liStreamerDrvNSECnt = 0;
        public static int liStreamerCDXNSECnt = 0;
        public static int liStreamerEqBSECnt = 0;
        public static int liStreamerDrvBSECnt = 0;
        public static int liStreamerDrvSPREADCnt = 0;
        public static int liStreamerCDXSPREADCnt = 0;
        public static int liStreamerCDXUNDCnt = 0;

        /// <summary>
        /// Counts for the bulk streamer, kept apart from the plain streamer counts above.
        /// </summary>
        public static int liBulkStreamerEqNSECnt = 0;
        public static int liBulkStreamerDrvNSECnt = 0;
        public static int liBulkStreamerCDXNSECnt = 0;
        public static int liBulkStreamerEqBSECnt = 0;
        public static int liBulkStreamerDrvBSECnt = 0;
        public static int liBulkStreamerDrvSPREADCnt = 0;
        public static int liBulkStreamerCDXSPREADCnt = 0;
        public static int liBulkStreamerCDXUNDCnt = 0;

        public double SLTPLmtPct;//BSENSECDX-09-002028-Generic entry-BSE SLTPLmt in percentage
        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool gblnSpeedexDOBValDone;

        //DPM Changes
        public static bool gbIsMFDownload = false;
        /// <summary>
        /// Starts false, as does gbIsMFDownload.
        /// </summary>
        public static bool gbIsDownload = false;

        //DIR ORD Sql Db Change
        public static string gbStrDBPath = string.Empty;
        /// <summary>
        /// Starts as an empty string, as does gbStrDBPath.
        /// </summary>
        public static string gbStrScriptFilePath = string.Empty;

        #region GTD and hold release
        //STP Link Start
        public static Double giGTDDays;

        //045
        public static Dictionary<string, string> Elranix_Dp_Hold_Rel;
        #endregion
        #region ~~~~~~~~~~~~ Multicast Received Data variables ~~~~~~~~~~~~~

        /// <summary>
        /// Keyed by string, unlike the double-keyed collections below. It is null until created,
        /// and ConcurrentDictionary allows reads and writes from several threads at once.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<string, BcastData> BcastUpdateCollection;

        /// <summary>
        /// Null until created, like every collection in this region.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection;
        /// <summary>
        /// Token2OiMap maps a string token to a list of numbers, and OI2TokenMap maps the other
        /// way. These are plain Dictionaries, not concurrent ones, and the class does not keep the
        /// pair in step.
        /// </summary>
        public Dictionary<string, List<double>> Token2OiMap;
        public Dictionary<double, List<string>> OI2TokenMap;
        #region Data Handling since abreast on NSE EQ Feed cons of (8000 + )Symbols for a day.
        /// <summary>
        /// Nine more numbered read collections next to BcastReadCollection. Each is a separate
        /// dictionary and starts null.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection1;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection2;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection3;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection4;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection5;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection6;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection7;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection8;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastReadCollection9;

        /// <summary>
        /// Dictionary to hold just custom received Broadcast fields.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection;
        /// <summary>
        /// Numbered BcastData collections next to BcastCollection; each starts null.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection1;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection2;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection3;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection4;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection5;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection6;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection7;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection8;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastCollection9;

        #endregion

        /// <summary>
        /// BSE read collections parallel to the NSE ones, separate objects that start null.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection1;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection2;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection3;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection4;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection5;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection6;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection7;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection8;
        public System.Collections.Concurrent.ConcurrentDictionary<double, string> BcastBSEReadCollection9;

        /// <summary>
        /// Dictionary to hold just custom received Broadcast fields.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection;
        /// <summary>
        /// Numbered BSE BcastData collections; each starts null.
        /// </summary>
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection1;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection2;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection3;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection4;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection5;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection6;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection7;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection8;
        public System.Collections.Concurrent.ConcurrentDictionary<double, BcastData> BcastBSECollection9;

        #endregion

        /// <summary>
        /// Static short that starts at zero.
        /// </summary>
        public static short gnOfferOrderType;

        /// <summary>
        /// Lookups on REMOTE_CLIENT_MASTER with a cache. Rows found in the database are kept in the
        /// static gdtRemoteClientMasterTemp, so later matching filters can be answered without a
        /// query. The static isLoadedClientList, when true, makes the next call bypass and leave
        /// the cache; every call then clears it.
        /// </summary>
        public class ClientDBInCacheMemory
        {
            /// <summary>
            /// Returns the matching rows, or null if an exception occurred before any were
            /// assigned. WhereClause is used both as a DataTable filter and as the SQL condition,
            /// so it must be valid in both syntaxes.
            /// </summary>
            public DataRow[] Select(string WhereClause)
            {
                // Stays null if the query below throws, and that null is what the caller receives.
                DataRow[] lobjcltRows = null;
                // Exceptions are caught, logged and not rethrown, so a caller sees a null result
                // rather than an exception.
                try
                {
                    // Uses the cache only when it already holds rows and no bypass was requested.
                    // The table starts empty, so the first call always goes to the database branch
                    // below.
                    if (gdtRemoteClientMasterTemp.Rows.Count > 0 && !isLoadedClientList)
                    {
                        // Filters the cached table. When at least one row matches, those cached
                        // rows are returned and the database is not queried.
                        if (gdtRemoteClientMasterTemp.Select(WhereClause).Length > 0)
                            lobjcltRows = gdtRemoteClientMasterTemp.Select(WhereClause);
                        else
                        {
                            // Cache miss: loads the matching rows from the local database through
                            // ExecuteReaderForLog.
                            lobjcltRows = clsBALCommon.gobjclsFunction.ExecuteReaderForLog("Select * from REMOTE_CLIENT_MASTER where " + WhereClause).Select();
                            // Always true here, because the outer test already required
                            // isLoadedClientList to be false. The fetched rows are therefore added
                            // to the cache.
                            if (!isLoadedClientList)
                            {
                                for (int i = 0; i < lobjcltRows.Length; i++)
                                {
                                    gdtRemoteClientMasterTemp.NewRow();
                                    // ImportRow copies each row, with its values, into the cache
                                    // table. Running the same filter again will then hit the
                                    // cache.
                                    gdtRemoteClientMasterTemp.ImportRow(lobjcltRows[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Taken when the cache is empty or a bypass was requested; the database is
                        // queried either way.
                        DataTable dtTab = clsBALCommon.gobjclsFunction.ExecuteReaderForLog("Select * from REMOTE_CLIENT_MASTER where " + WhereClause);
                        lobjcltRows = dtTab.Select();
                        // Only without a bypass is the cache rebuilt from this result.
                        if (!isLoadedClientList)
                        {
                            // Clone copies the schema without rows. This replaces the cache with
                            // an empty table of the same shape, so it ends up holding only the
                            // rows of this query.
                            gdtRemoteClientMasterTemp = dtTab.Clone();
                            for (int i = 0; i < lobjcltRows.Length; i++)
                            {
                                gdtRemoteClientMasterTemp.NewRow();
                                gdtRemoteClientMasterTemp.ImportRow(lobjcltRows[i]);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Logs the failure as critical under the name clsVariable.Select. The method
                    // then still returns whatever lobjcltRows holds.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "", " clsVariable.Select"
                          , e, "", clsConstantsEnums.EnumCriticality.Critical,
                          clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(),
                          clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
                // Runs on success and after a caught exception alike. A bypass requested by
                // setting isLoadedClientList to true therefore lasts for exactly one call.
                isLoadedClientList = false;
                return lobjcltRows;
            }

            /// <summary>
            /// Always queries the database and returns the whole DataTable. It neither reads nor
            /// fills the cache, but it still clears isLoadedClientList.
            /// </summary>
            public DataTable Select(string WhereClause,bool flag)
            {
                DataTable lobjcltRows = null;
                try
                {
                    // A failed query is caught and logged, leaving the result null.
                    lobjcltRows = clsBALCommon.gobjclsFunction.ExecuteReaderForLog("Select * from REMOTE_CLIENT_MASTER where " + WhereClause);
                }
                catch (Exception e)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "", " clsVariable.Select"
                          , e, "", clsConstantsEnums.EnumCriticality.Critical,
                          clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(),
                          clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
                // Clears the bypass flag, as the row-returning overload does.
                isLoadedClientList = false;
                return lobjcltRows;
            }
        }
        
        
        /// <summary>
        /// Holds the broadcast fields kept per security. Being a struct, it is copied on assignment
        /// and when read out of a dictionary, so a changed copy has to be stored back.
        /// </summary>
        public struct BcastData
        {
            /// <summary>
            /// Numeric fields start at zero and the strings null. exchangeSecuityId2 is a second id
            /// stored beside the first.
            /// </summary>
            public string exchange;
            public int exchangeSecuityId;
            public string marketType;
            public double buyPrice;
            public long buyQuantity;
            public double sellPrice;
            public long sellQuantity;
            public double lastTradedPrice;
            public double volume;
            public double averageTradedPrice;
            public double netPriceChange;
            public int exchangeSecuityId2;
        }

        //TD - 31 - Auto Relogon for ORS,Selective, and Streamer - New Architecture. Start - 29-Sep-2011
        public struct LoginParameters
        {
            /// <summary>
            /// One set of connection settings kept in the loginParameters dictionary. A struct read
            /// out of that dictionary is a copy, so updates need the changed value written back
            /// under its key.
            /// </summary>
            public string IP;
            public int port;
            /// <summary>
            /// The retry and state fields start at their defaults: false, and zero for counts and
            /// priority.
            /// </summary>
            public bool isConnectionSent;
            public clsConstantsEnums.LoginType logType;
            public int retryTimes;
            public int priority;
            public bool isRetry;
            public bool isConnectionSuccessful;
            //AUTOLIQ ***** START ***** //
            
            public string FTPHost;
            public int FTPPort;
            public string FTPUserId;
            public string FTPPwd;
            public string FTPPath;
            //AUTOLIQ ***** END ***** //
          
        }

        /// <summary>
        /// Byte buffers kept for the three logins; all start null.
        /// </summary>
        public static byte[] proxyLoginData;
        public static byte[] relayLoginData;
        public static byte[] streamerLoginData;
        /// <summary>
        /// Static login type; starts at the enum's zero value.
        /// </summary>
        public static clsConstantsEnums.LoginType loginType;
        /// <summary>
        /// Starts null and must be created before entries are added.
        /// </summary>
        public static Dictionary<string, LoginParameters> loginParameters;
        /// <summary>
        /// Keeping the timer in a static field holds a reference to it, so the garbage collector
        /// does not collect it. Its callbacks run on thread-pool threads, not on the UI thread.
        /// </summary>
        public static System.Threading.Timer tmrAutoReLogon;
        /// <summary>
        /// Storage for ProxyPort2 and ProxyServerAddress2, a second proxy pair independent of
        /// ProxyPort and ProxyServerAddress.
        /// </summary>
        private int mintProxyPort2;
        private string lstrProxyServerAddress2;
        /// <summary>
        /// Static short that starts at zero.
        /// </summary>
        public static short oldORS;
        /// <summary>
        /// Static table that starts null.
        /// </summary>
        public static DataTable gdtSurveillanceMessages;

        /// <summary>
        /// Pass-through to mintProxyPort2.
        /// </summary>
        public int ProxyPort2
        {
            get
            {
                return mintProxyPort2;
            }
            set
            {
                mintProxyPort2 = value;
            }
        }

        /// <summary>
        /// Pass-through to lstrProxyServerAddress2.
        /// </summary>
        public string ProxyServerAddress2
        {
            get
            {
                return lstrProxyServerAddress2;
            }
            set
            {
                lstrProxyServerAddress2 = value;
            }
        }

        /// <summary>
        /// One portfolio row. Numbers start at zero and strings null when a default value is made.
        /// </summary>
        public struct PortfolioDetail
        {
            public string lsSecurityID;
            public double ldLTP;
            public double ldIssueCapital;
            public double ldWeightage;
            public string lsSecurityName;
            public double ldNumberOfShares;
            public double ldMarketCap;
            public string lsprocli;
            public string lsBuySell;
            public string lsordertype;
        }

        /// <summary>
        /// Pairs a serial number (short) with a security id for bulk modification.
        /// </summary>
        public struct StructForModifyBulk
        {
            public short serialNo;
            public string secId;
        }

        /// <summary>
        /// Result record for an added bulk line. errCode starts at 0 and successFlag at false in a
        /// default value.
        /// </summary>
        public struct StrutForAddBulk
        {
            public short serialNo;
            public string secId;
            public string mktFlag;
            public string mProt;
            public string buySell;
            public string Exchange;
            public int errCode;
            public bool successFlag;
        }

        /// <summary>
        /// Bulk order entry line in which price, quantity and disclosed quantity are kept as
        /// strings. serialno here is an int, while the other bulk structs use short.
        /// </summary>
        public struct StrutForBulkAddOrdentry
        {
            public int serialno;
            public string secId;
            public string mktprice;
            public string mProt;
            public string buySell;
            public string Exchange;
            public string instrument;
            public string procli;
            public string clientid;
            public string settler;
            public string qty;
            public string discQty;
        }

        /// <summary>
        /// Theme colours stored as text. A default value has every field null.
        /// </summary>
        public struct UISettings
        {
            public string FormUIBackColor;
            public string FormUIForeColor;
            public string FormMdiMenuBackColor;
            public string SpreadAlternateColor;
            public string SpreadHeaderBackColor;
            public string SpreadHeaderForeColor;
        }

        /// <summary>
        /// Price, quantity, trigger and disclosed quantity for one row; all zero by default.
        /// </summary>
        public struct tempDataRow
        {
            public double price;
            public int quantity;
            public double triggerPrice;
            public int discQuantity;
        }

        /// <summary>
        /// Each array is created with exactly 10 slots, each starting null. Writing at index 10 or
        /// beyond throws IndexOutOfRangeException.
        /// </summary>
        public static string[] StreamerEqNSETokenArr = new string[10];
        public static string[] StreamerEqBSETokenArr = new string[10];
        public static string[] StreamerDrvNSETokenArr = new string[10];
        public static string[] StreamerCDXNSETokenArr = new string[10];
        public static string[] StreamerDrvBSETokenArr = new string[10];
        public static string[] StreamerDrvSPREADTokenArr = new string[10];
        public static string[] StreamerCDXSPREADTokenArr = new string[10];
        public static string[] StreamerCDXUNDTokenArr = new string[10];
        /// <summary>
        /// Symbol arrays of 10 slots, parallel in size to the token arrays above; each slot starts
        /// null.
        /// </summary>
        public static string[] StreamerEqNSESymbolArr = new string[10];
        public static string[] StreamerEqBSESymbolArr = new string[10];
        public static string[] StreamerDrvNSESymbolArr = new string[10];
        public static string[] StreamerCDXNSESymbolArr = new string[10];
        public static string[] StreamerDrvBSESymbolArr = new string[10];
        public static string[] StreamerCDXUNDSymbolArr = new string[10];

        /// <summary>
        /// The four register and unregister dictionaries start empty and map a string to an int
        /// count or code.
        /// </summary>
        public static Dictionary<string, int> Streamer_Token_RegUnReg_Coll = new Dictionary<string, int>();
        public static Dictionary<string, int> Streamer_MBP_RegUnReg_Coll = new Dictionary<string, int>();
        public static Dictionary<string, int> Streamer_SpaceBar_RegUnReg_Coll = new Dictionary<string, int>();
        public static Dictionary<string, int> Streamer_Buffer_RegUnReg_Coll = new Dictionary<string, int>();

        /// <summary>
        /// Arrays of 10 component-layer structures, each element at its default value. The arrays
        /// have fixed sizes and cannot grow.
        /// </summary>
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] BulkStreamerEqNSETokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] BulkStreamerEqBSETokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] BulkStreamerDrvNSETokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] BulkStreamerCDXNSETokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] BulkStreamerDrvBSETokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] BulkStreamerDrvSPREADTokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] BulkStreamerCDXSPREADTokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] BulkStreamerCDXUNDTokenArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
        /// <summary>
        /// Symbol arrays of 10 for the bulk streamer; elements start at their defaults.
        /// </summary>
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[] BulkStreamerEqNSESymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[] BulkStreamerEqBSESymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[] BulkStreamerDrvNSESymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[] BulkStreamerCDXNSESymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[] BulkStreamerDrvBSESymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
        public static RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[] BulkStreamerCDXUNDSymbolArr = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];

        /// <summary>
        /// Instance DataTable created empty with no columns.
        /// </summary>
        public System.Data.DataTable gdtCustodianOrders = new System.Data.DataTable();

        // Hold/Rel BSENSE6.9 for Single Entry
        // gsHoldRel will hold the Hold Release operation
        private string gsHoldRel = string.Empty;
        /// <summary>
        /// Pass-through to gsHoldRel, which starts as an empty string.
        /// </summary>
        public string GsHoldRel
        {
            get
            {
                return gsHoldRel;
            }
            set
            {
                gsHoldRel = value;
            }
        }

        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool gblnEmployee;
        //Scheme Link enhancement
        public static bool IsDefaultPasswordSet = false;
        /// <summary>
        /// Both start false, as does IsDefaultPasswordSet above them.
        /// </summary>
        public static bool gbChkForNoRecords = false;
        /// <summary>
        /// A bool despite its gstr prefix.
        /// </summary>
        public static bool gstrCalledFromDemat = false;
        #region Common Profile
        /// <summary>
        /// Storage for UserDiscQty, declared here rather than with the other preference fields;
        /// starts at zero.
        /// </summary>
        private int lblnUserDiscQty;
        /// <summary>
        /// Copied from the static DecimalSettingcurvalueMktWatch when each instance is built. The
        /// short converts to int implicitly, giving 2 by default.
        /// </summary>
        private int ldblDecimalPrecision = DecimalSettingcurvalueMktWatch;
        /// <summary>
        /// Copied from DecimalSettingforCdx, giving 4 by default.
        /// </summary>
        private int ldblDecimalPrecisionCdx = DecimalSettingforCdx;

        /// <summary>
        /// Static dictionary created empty when the class is first used.
        /// </summary>
        public static Dictionary<string, int> dictM2MValuesMktWatch = new Dictionary<string, int>();
        #endregion

        /// <summary>
        /// Three segment switches for an order basket; all false by default.
        /// </summary>
        public struct segmentForNRIClientOrderBasket
        {
            public bool segEqui;
            public bool segDer;
            public bool segCurr;

        }

        //Snap quote changes
        public static bool gbOrgAxis = false;

        /// <summary>
        /// Created empty so the Rows.Count test in ClientDBInCacheMemory.Select never sees null.
        /// The database branch of Select replaces this object with a fresh clone.
        /// </summary>
        public static DataTable gdtRemoteClientMasterTemp = new DataTable();
        /// <summary>
        /// One-shot bypass for ClientDBInCacheMemory.Select. When set true, the next lookup neither
        /// reads nor refills the cache, and each Select clears it back to false.
        /// </summary>
        public static bool isLoadedClientList = false;
        /// <summary>
        /// Starts as an empty string.
        /// </summary>
        public static string IsOnline = string.Empty;
        /// <summary>
        /// These static flags start false.
        /// </summary>
        public static bool IsGtDtOrdBookModify = false;
        public static bool gbManualFTP = false;
        public static bool gbFromSingleFileDwnld = false;
        public static bool gbUploadFileDone = false;
        #region 5.6 Spread Enhancement

        /// <summary>
        /// Starts false; gintCalledforProdConversion starts at 0.
        /// </summary>
        public static bool gbMultipleProdConversionCalled = false;
        public static int gintCalledforProdConversion = 0;
        #endregion

        //'Added in 9.3 PR Fix
        public static bool gbErrorReceived = false;
        /// <summary>
        /// Output-target and report flags; all start false.
        /// </summary>
        public static bool gbCalledFromAddMulSec = false;
        public static bool gbWindow = false;
        public static bool gbFile = false;
        public static bool gbPrinter = false;
        public static bool ReportCreated = false;

        // DPM Auto reconnect
        public static bool isReconnectingOrs = false;
        /// <summary>
        /// Reconnect state for the order server and the streamer. The counters start at 0 and
        /// nothing in this class increments them.
        /// </summary>
        public static bool isReconnectingStreamer = false;
        public static int gintAutoReconnectCountOrs = 0;
        public static int gintAutoReconnectCountStreamer = 0;
        public static bool isOrsErrorReceived = false;
        public static bool isStreamerErrorReceived = false;

        //For Portal Security Update Response
        public static bool gbPortalRespReceived = false;
        /// <summary>
        /// Static load-state flags that start false.
        /// </summary>
        public static bool isLoadedUpdateRequest = false;
        public static bool isLoadedMissedTrade = false;
        public static bool isCalledFromSip = false;
        public static bool isStartDateReceived = false;
        /// <summary>
        /// Four static int-keyed dictionaries created empty. Each one is filled and read on its
        /// own; the class does not tie their keys together.
        /// </summary>
        public static Dictionary<int, string> dictFtpFileIdList = new Dictionary<int, string>();
        public static Dictionary<int, string> dictFtpFileTableList = new Dictionary<int, string>();
        public static Dictionary<int, string> dictFtpFileExtList = new Dictionary<int, string>();
        public static Dictionary<int, string> dictFtpGzFileList = new Dictionary<int, string>();

        /// <summary>
        /// Offer, buyback and payment flags; all start false.
        /// </summary>
        public static bool gbIsFtpFile = false;
        public static bool isOTBLoaded = false;
        public static bool isOTBOrderEntryLoaded = false;
        public static bool isOTBBookLoaded = false;
        public static bool isOTBQueryLoaded = false;
        public static bool isOfferActivityBookLoaded = false;
        public static bool gblnDematFromBuyBack = false;   //Mutual Funds
        public static bool gblnOfferSellFromDemat = false;
        public static bool gblnAdhocFromBuyBack = false;
        public static bool isPlaceOrderLoadedFromList = false;
        public static bool isQueryLoadedFromList = false;
        public static bool isRefreshPendingForOfferBookCalled = false;
        public static bool isPayDone = false;
        /// <summary>
        /// Created empty with no columns. The two strings after it start empty.
        /// </summary>
        public static DataTable dtBankSettlementDetails = new DataTable();
        public static string gsPayoutServlet = string.Empty;
        public static string gsPayoutPass = string.Empty;

        // 2012-Nov-21
        public static bool gbChkOrsConn = false;
        /// <summary>
        /// Connection-check flags that start false.
        /// </summary>
        public static bool gbChkSelConn = false;
        public static bool isSocketConnected = false;
        public static bool isSelectiveConnected = false;
        public static bool isManualDisconnection = false;


        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool isTimerRunning = false;
        public static bool isConnectionSuccessful = false;
        //Streamer Reconnect - 14 Aug2015
        public static bool isStreamerConnectionSuccessful = false;

        /// <summary>
        /// Static list created empty.
        /// </summary>
        public static List<string> Ports = new List<string>();

        //kill all - to kill all child forms in Mkt,PO,RC when connection dropped
        public static bool killAll = false;
        /// <summary>
        /// orderTypeFilter starts at 0. The strings start empty and gsIsSpreadBasket false.
        /// </summary>
        public static int orderTypeFilter = 0;
        public static string orderTypeForTrail = string.Empty;
        public static bool gsIsSpreadBasket = false; //Basket_Trading
        public static string exchFrmMktWatch = string.Empty;
        /// <summary>
        /// One allocation line. A default value has client null and the numbers at zero.
        /// </summary>
        public struct Allocation
        {
            public String client;
            public double quantity;
            public double WAP;
        }
        #region Download skip changes
        /// <summary>
        /// gbSkipDownloads starts false. The skip counts are doubles starting at 0, separate from
        /// the instance skipDownloads property.
        /// </summary>
        public static bool gbSkipDownloads = false;
        public static double gbSkipDownloadCount = 0;
        public static double gbMFSkipDownloadCount = 0;
        //DPM Changes
        public static double gbMFSwitchSkipDownloadCount = 0;

        #endregion

        /// <summary>
        /// A separate int counter sits beside this list. Nothing here ties it to the list's Count,
        /// so the two can differ.
        /// </summary>
        public static List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.SUB_ORDER_TRAIL_DETAILS_RESPONSE> lstTrailDtlResp = new List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.SUB_ORDER_TRAIL_DETAILS_RESPONSE>();
        public static int lstTrailDtlRespCount = 0;
        

        /// <summary>
        /// Starts true.
        /// </summary>
        public static bool mfDownloadcheck = true;

        //CR - Research Link
        public static double researchCallCount = 0;
        #region Switch

        /// <summary>
        /// Static list created empty.
        /// </summary>
        public static List<double> ListOINumber = new List<double>();

        /// <summary>
        /// Last in, first out: Pop returns the most recently pushed form. Pop or Peek on an empty
        /// stack throws InvalidOperationException.
        /// </summary>
        public static Stack<Form> mfFormStack = new Stack<Form>();
        /// <summary>
        /// Static dictionary of forms keyed by string; Add with an existing key throws
        /// ArgumentException.
        /// </summary>
        public static Dictionary<string, Form> dictMFForms = new Dictionary<string, Form>();
        #endregion
        //To resolve the issue while single logoff
        public static bool gbFundTransfer = true;
        #region Offer for Sale
        /// <summary>
        /// These two start true, unlike most flags in the class.
        /// </summary>
        public static bool gbGetBankBalance = true;
        public static bool gbHeatMap = true;
        #endregion
        //B44_AUTO_LIQ ***** START ***** //

        public static bool UpdateOrdersAndTrades = false;
        /// <summary>
        /// Per-exchange update flags; all start false.
        /// </summary>
        public static bool UpdateNSEOrdersAndTrades = false;
        public static bool UpdateBSEOrdersAndTrades = false;
        public static bool UpdateNSEDRVOrdersAndTrades = false;
        public static bool UpdateBSEDRVOrdersAndTrades = false;
        public static bool UpdateALLOrdersAndTrades = false;
        //B44_AUTO_LIQ ***** END ***** //



        //waiting for file size check in GIGUpdateMaster Method
        public static bool UpdateOrdersAndTradesFileWise = false;

        //#### Cur_MCX Heat Map ####
        public static bool UpdateNSECDXOrdersAndTrades = false;
        /// <summary>
        /// Currency and commodity update flags; all start false.
        /// </summary>
        public static bool UpdateBSECDXOrdersAndTrades = false;
        public static bool UpdateMCXCMDOrdersAndTrades = false;
        public static bool UpdateNCDEXCMDOrdersAndTrades = false;
        //#### Cur_MCX Heat Map ####

        public static bool gbDealerClientDetails = true;
        /// <summary>
        /// Starts true.
        /// </summary>
        public static bool gbETF = true;

        //Dividend Query
        public static bool gbDividendQuery = true;
        /// <summary>
        /// These privilege switches start true, so a feature counts as on until code turns it off.
        /// </summary>
        public static bool gbUpiPriv = true;
        public static bool gbUpiPaymentMethod1 = true;
        public static bool gbUpiPaymentMethod2 = true;
        public static bool gbITSResponseChange = true;
        public static bool gbKeepAliveRequest = true;
        public static bool gbTWSUpdate = true;
        public static bool gbDematValuation = true;

        //ASBA
        public static bool gbSOR = true;

        /// <summary>
        /// gbIsSecCountOne starts true, gbIsSecCountOneCover false and isToolBarsVisible true.
        /// </summary>
        public static bool gbIsSecCountOne = true;
        public static bool gbIsSecCountOneCover = false;
        public static bool isToolBarsVisible = true;

        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool IsSecurityUpdateReqEqu = false;
        public static bool IsSecurityUpdateReqDrv = false;

        /// <summary>
        /// Starts null. The two lists below it start empty.
        /// </summary>
        public static DataTable dtStreamerPorts;
        public static List<string> gsPFolioSecurity = new List<string>();
        public static List<double> gdPFolioLTP = new List<double>();

        //To restrict multiple p.Folio request
        public static string gsFormFlag = string.Empty;
        #region Streamer reconnect
        /// <summary>
        /// Starts true. It is separate from the instance StreamerReconnect.
        /// </summary>
        public static bool gbStreamerReconnect = true;
        #endregion
        #region 99.13Clause Changes
        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool TcpPOSTCLOSEPRICEFOUND = false;
        public static bool SendPostClosePricReq = false;
        #endregion
        /// <summary>
        /// Static ints, not constants, so code can reassign them; they start at 1 and 2.
        /// </summary>
        public static int giSameExchange = 1;
        public static int giAcrossExchange = 2;
        /// <summary>
        /// These back-out and response flags start false.
        /// </summary>
        public static bool _BestPriceReqBackOut = false;
        public static bool SquareOffBackOut = false;
        public static bool ClientCodeResp = false;
        public static bool BulkClientCodeResp = false;

        /// <summary>
        /// Starts false; gsindexcombo1 and gsindexcombo2 start as empty strings.
        /// </summary>
        public static bool gbFrmDecimalCancel = false;
        //CB_PROT_ACROSS_EXCH_START
        public static string gsindexcombo1 = string.Empty;
        public static string gsindexcombo2 = string.Empty;
        //CB_PROT_ACROSS_EXCH_END

        public static string gsIndexMenuName = string.Empty;//Date:31 Dec 08: site changes for Index filter
        /// <summary>
        /// The equity retain strings for a new order start empty, not null, so empty-string tests
        /// work from the start.
        /// </summary>
        public static string gsRetainNewOIFICLient = string.Empty;
        public static string gsRetainNewOICLient = string.Empty;
        public static string gsRetainNewOICliType = string.Empty;
        public static string gsRetainNewOIFICust = string.Empty;
        public static string gsRetainNewOICust = string.Empty;

        //INST_ASKLTP_NEWOI
        public static bool gsRetainNewOIState = false;
        /// <summary>
        /// Drv copies of the retain values, kept apart from the equity ones; strings start empty
        /// and gsRetainNewOIStateDrv false.
        /// </summary>
        public static string gsRetainNewOIDealer = string.Empty;
        public static string gsRetainNewOIFICLientDrv = string.Empty;
        public static string gsRetainNewOICLientDrv = string.Empty;
        public static string gsRetainNewOICliTypeDrv = string.Empty;
        public static string gsRetainNewOIFICustDrv = string.Empty;
        public static string gsRetainNewOICustDrv = string.Empty;
        public static bool gsRetainNewOIStateDrv = false;
        /// <summary>
        /// Client and client-type retain values for equity and derivatives, starting empty.
        /// </summary>
        public static string gsRetainNewOIEquityClientType = string.Empty;
        public static string gsRetainNewOIEquityClient = string.Empty;
        public static string gsRetainNewOIDrvClientType = string.Empty;
        public static string gsRetainNewOIDrvClient = string.Empty;
        //INST_ASKLTP_NEWOI

        public string gsCovRetainFICLient = string.Empty;
        /// <summary>
        /// Instance retain strings for cover orders, unlike the static new-order retain set; all
        /// start empty.
        /// </summary>
        public string gsCovRetainCLient = string.Empty;
        public string gsCovRetainCliType = string.Empty;
        public string gsCovRetainFICust = string.Empty;
        public string gsCovRetainCust = string.Empty;

        //Designs_Changes_Prg_P3
        public static int gblSrNoForBulkOrder = 0;
        //Designs_Changes_Prg_P3

        public static clsConstantsEnums.TWS_LoginType logintype = clsConstantsEnums.TWS_LoginType.OWS;

        /// <summary>
        /// Static long counter that starts at 1. It is separate from the registry-kept counter
        /// returned by GetOrderSequenceNo.
        /// </summary>
        public static long orderSequenceNum = 1;
        #region Trade allocation

        /// <summary>
        /// Five static string-keyed totals dictionaries, created empty. Reading a key that was
        /// never added through the indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, double> TotalTradeColMap = new Dictionary<string, double>();
        public static Dictionary<string, double> TotalWapColMap = new Dictionary<string, double>();
        public static Dictionary<string, double> TotalRepQtyColMap = new Dictionary<string, double>();
        public static Dictionary<string, double> TotalRepWapColMap = new Dictionary<string, double>();
        public static Dictionary<string, double> TotalIncWapColMap = new Dictionary<string, double>();
        #endregion

        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool isOIAutoSorted = false;

        /// <summary>
        /// Static list created empty.
        /// </summary>
        public static List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OMS_ALGO_OIB_DLOAD_DATA_RESP> mlstAlgoOIB1 = new List<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OMS_ALGO_OIB_DLOAD_DATA_RESP>(); //Ref QN0176 - 24-Oct-2012

        /// <summary>
        /// Static list created empty.
        /// </summary>
        public static List<double> AlgoOINo = new List<double>();

        /// <summary>
        /// Starts true. gblnCltMastFTP below starts false.
        /// </summary>
        public static bool gblnManualCltMstDownload = true;
        /// <summary>
        /// Fixed at 26 slots, each starting null; writing past index 25 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string[] ArrFTPFileNames = new string[26];
        public static bool gblnCltMastFTP = false;

        //MFD enquiry
        public static string gstrOWSClientType = "";
        /// <summary>
        /// The shared instance through which callers use the cached client-master lookups, as
        /// clsVariables.gdtRemoteClientMaster.Select. The cache it works on is the static
        /// gdtRemoteClientMasterTemp.
        /// </summary>
        public static ClientDBInCacheMemory gdtRemoteClientMaster = new ClientDBInCacheMemory();

        /// <summary>
        /// Three product-privilege dictionaries (all, buy, sell), each created empty and filled
        /// independently.
        /// </summary>
        public static Dictionary<string, RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage> ProductPrivInstMaster = new Dictionary<string, RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage>();
        public static Dictionary<string, RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage> ProductPrivInstMasterBuy = new Dictionary<string, RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage>();
        public static Dictionary<string, RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage> ProductPrivInstMasterSell = new Dictionary<string, RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage>();

        #region NewUI

        /// <summary>
        /// Created by the static initializer the first time clsVariables is used, before any other
        /// static member is read.
        /// </summary>
        public static clsFunctions objGlobalFuncs = new clsFunctions();//--GetWorkingStatus
        #endregion

        #region Market watch and instrument collections
        /// <summary>
        /// Instance collections created empty with each object. Dictionary keys use the default,
        /// case-sensitive comparer.
        /// </summary>
        public Dictionary<string, Form> gobjMarketWatchCollection = new Dictionary<string, Form>();
        /// <summary>
        /// Created empty with no columns. It is separate from DataTableHistory, which starts null.
        /// </summary>
        public DataTable gdtHistory = new DataTable();
        /// <summary>
        /// Starts empty. AoidDBUpdate and ShowPopup below start true.
        /// </summary>
        public string portfolioname = string.Empty;
        public bool AoidDBUpdate = true;
        public bool ShowPopup = true;
        /// <summary>
        /// List of MultiLegSnapShot created empty.
        /// </summary>
        public List<MultiLegSnapShot> ExpiredMLAlgo = new List<MultiLegSnapShot>();
        /// <summary>
        /// TWAP, POV and ICEBERG are separate string dictionaries, each created empty.
        /// </summary>
        public Dictionary<string, string> TWAP = new Dictionary<string, string>();
        public Dictionary<string, string> POV = new Dictionary<string, string>();
        public Dictionary<string, string> ICEBERG = new Dictionary<string, string>();
        /// <summary>
        /// List of doubles created empty.
        /// </summary>
        public List<double> DSAAlgoCreation = new List<double>();
        public Dictionary<string, string> GetSegment = new Dictionary<string, string>();
        public Dictionary<string, string> GetOrdersTable = new Dictionary<string, string>();
        public Dictionary<string, string> GetPendingOrdersTable = new Dictionary<string, string>();
        /// <summary>
        /// Int multipliers keyed by string; a missing key read through the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<string, int> dictCdxMultiplier = new Dictionary<string, int>();
        /// <summary>
        /// Membership sets held as string-to-bool dictionaries. ContainsKey tests presence; the
        /// bool stored is a separate value.
        /// </summary>
        public Dictionary<string, bool> coll_EQUITIES = new Dictionary<string, bool>();
        public Dictionary<string, bool> coll_FUTURES = new Dictionary<string, bool>();
        public Dictionary<string, bool> coll_OPTIONS = new Dictionary<string, bool>();
        public Dictionary<string, bool> coll_INDEXES = new Dictionary<string, bool>();
        public Dictionary<string, bool> coll_STOCKS = new Dictionary<string, bool>();
        /// <summary>
        /// Int-keyed instrument name maps created empty.
        /// </summary>
        public Dictionary<int, string> coll_FUTURE_INSTRUMENTS = new Dictionary<int, string>();
        public Dictionary<int, string> coll_OPTION_INSTRUMENTS = new Dictionary<int, string>();
        public Dictionary<int, string> coll_EQUITY_INSTRUMENTS = new Dictionary<int, string>();
        public Dictionary<int, string> coll_ALL_INSTRUMENTS = new Dictionary<int, string>();
        public Dictionary<string, bool> coll_CDX = new Dictionary<string, bool>();
        /// <summary>
        /// Both file-name strings start empty.
        /// </summary>
        public string gstrFTPFileName = string.Empty;
        public string gstrFTPUpdateFileName = string.Empty;
        #endregion

        #region Display defaults and ports
        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool gsSingleSec = false;
        /// <summary>
        /// Format pattern with a two-digit day, an abbreviated month name and a four-digit year.
        /// The month name follows the culture used when formatting.
        /// </summary>
        public static string TWSDateFormatMktwatch = "dd MMM yyyy";
        /// <summary>
        /// Default scheme colours, kept as mutable statics so display settings can replace them.
        /// </summary>
        public static Color ColorSchemeLow = Color.Red;
        public static Color ColorSchemeHigh = Color.Blue;
        public static Color ColorSchemeDayHighLow = Color.Green;
        public static Color ForeColorSchemeLow = Color.White;
        public static Color ForeColorSchemeHigh = Color.White;
        /// <summary>
        /// Default port numbers as mutable static ints. They are separate from the
        /// gint*BroadcastPort fields, which start at 0.
        /// </summary>
        public static int BseEquPort = 6000;
        public static int BseDrvPort = 6001;
        public static int NseEquPort = 6002;
        public static int NseDrvPort = 6003;
        public static int CdxPort = 8000;
        public static int McxPort = 8001;
        public static int NcdexPort = 8002;
        public static int CommonPort = 6005;
        /// <summary>
        /// A time kept as a string; nothing here parses it.
        /// </summary>
        public static string gstrDefaultExchEndtime = "15:30:00";
        /// <summary>
        /// These start as empty strings.
        /// </summary>
        public static string contractId = string.Empty;
        public static string validLimitPrice = string.Empty;
        public static string lsIndicatorSent = string.Empty;
        #endregion

        #region Algo collections
        /// <summary>
        /// Algo lookup dictionaries created empty. Coll_GetAlgoStrategyId maps a name to an id and
        /// Coll_GetAlgoStrategyName maps an id to a name; they are filled separately, not kept in
        /// step by this class.
        /// </summary>
        public static Dictionary<double, string> Coll_GetAlgoBoundType = new Dictionary<double, string>();
        public static Dictionary<double, int> Coll_GetAlgoBoundStrategy = new Dictionary<double, int>();
        public static Dictionary<string, string> Coll_MLPairedOI = new Dictionary<string, string>();
        public static Dictionary<string, int> Coll_GetAlgoStrategyId = new Dictionary<string, int>();
        public static Dictionary<int, string> Coll_GetAlgoStrategyName = new Dictionary<int, string>();
        #endregion

        #region Mutual fund screens
        /// <summary>
        /// Starts empty.
        /// </summary>
        public static string gsAccCode = string.Empty;
        /// <summary>
        /// The screen-loaded flags from here on start false and are shared across all instances.
        /// </summary>
        public static bool isOrderEntryLoaded = false;
        public static bool isMKTWatchloaded = false;
        public static bool isQueryLoaded = false;
        public static bool isPendingOrdersLoaded = false;
        public static bool isSchemeDistLoaded = false;
        public static bool isSchemeListLoaded = false;
        public static bool isActivityBookLoaded = false;
        public static bool isSwitchActivityBookLoaded = false;
        public static bool isSwitchQueryLoaded = false;
        public static bool isSwitchOrderLoaded = false;
        public static bool isSwitchOrderBookLoaded = false;
        public static bool isPlaceSTPReqLoaded = false;
        public static bool isSTPOrderEntryLoaded = false;
        public static bool isSTPOrderQueryLoaded = false;
        public static bool isSTPOrderBookLoaded = false;
        public static bool isSTPViewDetailsLoaded = false;
        public static bool isPlacePurchaseReqLoaded = false;
        public static bool isSearchResultLoaded = false;
        public static bool isMFDOrderEntryLoaded = false;
        public static bool isQueryUnitHoldingLoaded = false;
        public static bool isUnitHoldingLoaded = false;
        public static bool isVBDematBalanceLoaded = false;
        public static bool isSIPSWPOrderEntryLoaded = false;
        public static bool isSIPSWPQueryLoaded = false;
        public static bool isSIPSWPbookLoaded = false;
        public static bool isSIPSWPViewDetailsLoaded = false;
        public static bool isClientListLoaded = false;
        public static bool isAddMultipleSchemesLoaded = false;
        public static bool isNFOFMPLoaded = false;
        public static bool isFolioRespReceived = false;
        public static bool isDividendBookQueryLoaded = false;
        public static bool isMFSchemeListLoaded = false;
        public static bool isCashFlowLoaded = false;
        public static bool isInvokdedFromUnitHolding = false;
        public static bool isETFLoaded = false;
        public static bool isFATCALoaded = false;
        /// <summary>
        /// These static tables are created empty, with no columns, when the class is first used.
        /// Columns must be added before rows.
        /// </summary>
        public static DataTable tablePurchase = new DataTable();
        public static DataTable tableRedeem = new DataTable();
        public static DataTable tableActivityBook = new DataTable();
        public static DataTable tableExchangeSwitch = new DataTable();
        public static DataTable tableSwitchActivityBook = new DataTable();
        public static DataTable tableExchangeSTP = new DataTable();
        public static DataTable tblSearchDTBNAmc = new DataTable();
        public static DataTable tblSearchBSEAmc = new DataTable();
        public static DataTable tblSearchNSEAmc = new DataTable();
        public static DataTable tblSearchBSE = new DataTable();
        public static DataTable tblSearchNSE = new DataTable();
        public static DataTable tblSearchDTBN = new DataTable();
        public static DataTable tblFolioDetails = new DataTable();
        public static DataTable tblOnlyAMCName = new DataTable();
        public static DataTable tblFolioForRedeemSWPDetails = new DataTable();
        public static DataTable tblNseExchSeriesOpTime = new DataTable();
        public static DataTable tblBseExchSeriesOpTime = new DataTable();
        public static DataTable tblofbSecurityMaster = new DataTable();
        public static DataTable tableOfferRecords = new DataTable();
        public static DataTable tableOfferActivityBook = new DataTable();
        public static DataTable tblSIPSWPbook = new DataTable();
        public static DataTable tblMFESIPSWPbook = new DataTable();
        public static DataTable tblSIPSWPViewDetails = new DataTable();
        public static DataTable tblClientList = new DataTable();
        public static DataTable tblMFSIPSWPViewDetails = new DataTable();
        public static DataTable tblMFESTPOrderBook = new DataTable();
        public static DataTable tblMFSTPViewDetails = new DataTable();
        /// <summary>
        /// Starts false.
        /// </summary>
        public static bool isOrderEntryLoadedFromPendingOrders = false;
        /// <summary>
        /// Both servlet and client strings start empty.
        /// </summary>
        public static string gsPortfolioServlet = string.Empty;
        public static string gsMFDClientId = string.Empty;
        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool gbSingleFile = false;
        public static bool pendingOrderNetPosition = false;
        #endregion

        /// <summary>
        /// Copies a structure of the given type out of a byte array, starting at the given position
        /// </summary>
        public static object RawDeserialize(byte[] rawData, int position, Type anyType)
        {
            // Marshal.SizeOf gives the unmanaged size of the type. It throws ArgumentException for
            // a type with no marshalled layout.
            int lintRawSize = Marshal.SizeOf(anyType);
            // Returns null when too few bytes remain after position. A 16-byte structure read at
            // position 8 from a 20-byte array has 12 bytes left, so the method returns null.
            if (lintRawSize > rawData.Length - position)
                return null;
            // The unmanaged buffer holds exactly one structure's bytes while the copy is made.
            IntPtr lptrBuffer = Marshal.AllocHGlobal(lintRawSize);
            // Copies lintRawSize bytes starting at rawData[position] into the buffer.
            Marshal.Copy(rawData, position, lptrBuffer, lintRawSize);
            // Builds a managed object of anyType from the buffer. A value type comes back boxed,
            // so callers cast to unbox it.
            object lobjRet = Marshal.PtrToStructure(lptrBuffer, anyType);
            // Releases the unmanaged buffer once the object has been built; the returned object
            // does not depend on it.
            Marshal.FreeHGlobal(lptrBuffer);
            return lobjRet;
        }

        /// <summary>
        /// Returns the next MF order sequence number kept in the user registry
        /// </summary>
        public static short GetOrderSequenceNo()
        {
            // The key name includes CurrentVersionNumber from the shared instance, so each version
            // number keeps its own counter.
            string lstrKeyPath = "Software\\VB and VBA Program Settings\\DTWS" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + "\\MFOrderSequenceNo";
            short lshtSequenceNo = 0;
            try
            {
                // CreateSubKey opens the key or creates it if absent, under the current user.
                Microsoft.Win32.RegistryKey lobjKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(lstrKeyPath);
                // A missing value comes back null, which Convert.ToInt16 turns into 0, so the very
                // first call returns 1. A stored value that is not a valid Int16 throws, and the
                // method then returns 0.
                lshtSequenceNo = Convert.ToInt16(lobjKey.GetValue("SequenceValue"));
                lshtSequenceNo++;
                // Wraps at the top of the short range. A stored 32766 increments to 32767, is
                // reset to 0, and the following call returns 1.
                if (lshtSequenceNo >= 32767)
                {
                    lshtSequenceNo = 0;
                }
                // Writes the new value back before returning, so two calls in a row never return
                // the same number unless the write fails.
                lobjKey.SetValue("SequenceValue", lshtSequenceNo);
                lobjKey.Close();
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed. The method then returns whatever
                // lshtSequenceNo held when the exception occurred: 0 if the read failed, or the
                // incremented number if only the write failed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsVariables", "GetOrderSequenceNo",
                      ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical,
                      clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                      clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return lshtSequenceNo;
        }

    }
}
