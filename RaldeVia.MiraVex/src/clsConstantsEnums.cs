/*
 * Gathers the literal values, lookup tables and a few process-wide flags that the trading screens,
 * order paths, preference files and downloads share, so each is spelled once and read by name. The
 * dictionaries are static fields built by their initializers before first use, in the order they
 * appear, which is why ProductValuesRev can read ProductValues. The many public const fields are
 * copied into each calling assembly at compile time, so changing one takes a rebuild of those
 * callers. Several tables turn one-character wire codes into captions and back, and the mutable
 * static bools act as shared switches with no locking of their own. There are no methods; indexing
 * any dictionary here with a missing key throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Data.Sql;
using System.Data.SqlClient;
using FarPoint.Win.Spread;
using System.Xml;
using System.Security.Principal;
using RaldeVia.DrataVex.BcastLib;
using TormeDex;


namespace RaldeVia.MiraVex
{
    public partial class clsConstantsEnums
    {
        /// <summary>
        /// Indexing with a character that has no entry throws KeyNotFoundException, so a code
        /// arriving from outside is better read with TryGetValue when a miss must not throw. The
        /// letters T, H, O and W are also the user-type chars gstrConstTRADER_USER,
        /// gstrConstSALES_TRADER, gstrConstOPERATOR_USER and gstrConstSPEEDEX_USER further down, so
        /// one letter names both a user kind and an order source.
        /// </summary>
        public static Dictionary<char, string> Source = new Dictionary<char, string> {
            {'T',"Local Trader"},{'H',"Remote Trader"},{'O',"Operation"},{'M',"Mutual Fund"},{'N',"Online"},{'F',"FIX"},
            {'I',"IVRS"},{'R',"Diffusion"},{'S',"SMS"},{'D',"Hi-Speed"},{'W',"Speedex"},{'L',"Matrix Email"},{'P',"Email"},
            {'3',"Reject"},{'4',"Assigned"},{'9',"Own"} // the handling instructions the OI windows send (frmBulkAssign.3): reject, assigned, the dealer's own
        };

        /// <summary>
        /// Five codes, M, R, E, 2 and 3, all map to "MAR", so this table can't be inverted with
        /// ToDictionary: the repeated value would become a repeated key and throw
        /// ArgumentException. To turn a product name back into a code, use ProductValues instead,
        /// whose values are distinct.
        /// </summary>
        public static Dictionary<char, string> Product = new Dictionary<char, string>{
            {'Z',""},{'D',"DEL"},{'I',"I"},{'M',"MAR"},{'P',"PLG"},{'R',"MAR"},{'C',"NRM"},{'B',"BTST"},{'E',"MAR"},
            {'2',"MAR"},{'V',"COV"},{'3',"MAR"},{'4',"CMF"},{'5',"COL"},{'6',"MTF"},{'7',"SI"},{'8',"SIP"},{'9',"MLB"}
        };

        /// <summary>
        /// Letters A to L repeat the same four captions in three runs (A–D, E–H, I–L: Buy/Cover,
        /// Buy, Sell/Cover, Sell), so the caption alone doesn't say which run a side code came
        /// from; keep the code itself when it must be sent back. '1', '2' and 'S' give plain Buy
        /// and Sell, and X and Y give a cancel caption per side.
        /// </summary>
        public static Dictionary<char, string> SideText = new Dictionary<char, string> {
            {'Z',"-"},{'A',"Buy/Cover"},{'B',"Buy"},{'C',"Sell/Cover"},{'D',"Sell"},
            {'E',"Buy/Cover"},{'F',"Buy"},{'G',"Sell/Cover"},{'H',"Sell"},{'I',"Buy/Cover"},
            {'J',"Buy"},{'K',"Sell/Cover"},{'L',"Sell"},{'O',"Add"},{'M',"Redeem"},{'X',"Cancel(Buy)"},{'Y',"Cancel(Sell)"},
            {'1',"Buy"},{'2',"Sell"},{'S',"Sell"}
        };
        /// <summary>
        /// Starts empty and nothing in this class adds to it, so a lookup before entries exist
        /// throws KeyNotFoundException. It is a plain Dictionary, so writes from several threads at
        /// once need a lock the caller provides.
        /// </summary>
        public static Dictionary<string, int> LotSizeCollection = new Dictionary<string, int>();
        /// <summary>
        /// Has no initializer, so it stays null until something assigns it; any read before then
        /// throws NullReferenceException rather than KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage> ProductPrivilage;
        // A product's one-character code on the wire, as Product above and the screens that decode the codes read them
        // (cash projection C, V, I, M; the order upload's C, M, I, E, S, T; the I, D, M, V product constants).
        public static Dictionary<string, string> ProductValues = new Dictionary<string, string> {
            {"CASH","C"},{"MARGIN","M"},{"INTRADAY","I"},{"DELIVERY","D"},{"COVER","V"},{"E-MARGIN","E"},{"PLEDGE-SELL","S"},{"ENCASH","T"},
            {"COLLATERAL","5"},{"SIP","8"},{"ML","9"}
        };
        /// <summary>
        /// Swaps the keys and values of ProductValues, e.g. "V" gives "COVER" and "5" gives
        /// "COLLATERAL". Two rules hold it up: ProductValues must already be built, which is true
        /// because static initializers run in textual order and it sits above; and every value
        /// there must be distinct, since ToDictionary throws ArgumentException on a repeated key.
        /// Adding a product whose letter is already taken makes the whole type fail to initialize.
        /// </summary>
        public static Dictionary<string, string> ProductValuesRev = ProductValues.ToDictionary(p => p.Value, p => p.Key);
        /// <summary>
        /// WHS and CLI both map to 4, so a number read back can't name a single client type. This
        /// table numbers OWN as 0 while ClientTypeCA gives OWN 4 and WHS 0, so the two tables must
        /// not be swapped for one another.
        /// </summary>
        public static Dictionary<string, int> CAClientType = new Dictionary<string, int>
        {
            {"OWN",0},{"PRO",1},{"NR",2},{"FI",3},{"WHS",4},{"CLI",4}
        };
        /// <summary>
        /// Keyed from 1, with no entry for 0, so an order-instruction type of 0 throws on a direct
        /// index.
        /// </summary>
        public static Dictionary<int, string> OITypes = new Dictionary<int, string>{
                {1,"Regular"},{2,"Stop Loss"},{3,"Book Building"},{4,"Auction"},{5,"Special"}
        };

        /// <summary>
        /// Has no CLI key, unlike CAClientType, so a CLI lookup here throws. FI, NR and PRO keep
        /// the same numbers (3, 2, 1) in both tables, while OWN and WHS trade places.
        /// </summary>
        public static Dictionary<string, int> ClientTypeCA = new Dictionary<string, int>{
            {"OWN",4},{"PRO",1},{"NR",2},{"FI",3},{"WHS",0}
        };
        /// <summary>
        /// Starts empty; like the other mutable dictionaries here it is one shared instance for the
        /// whole process.
        /// </summary>
        public static Dictionary<string, string> MKTWatch_SecKey_Combi_Map = new Dictionary<string, string>();
        /// <summary>
        /// Numbers run 1 to 11 with no 0, so an unset or zero client type has no caption here.
        /// </summary>
        public static Dictionary<int, string> ClientType = new Dictionary<int, string> {
            { 1, "Normal"},{ 2, "Internet"},{ 3,"Dormant"},{ 4, "RMS"},{ 5, "Cash n Carry"},{ 6, "NRI"},
            { 7,"Foreign Custodian"},{ 8, "Issuer"},{ 9, "Financial Institution"}, { 10, "Government"},{ 11, "Primary Dealer"}
       };
        #region Mutual Fund COnstant
        #region col index
        /// <summary>
        /// Holds both directions in one table, which works only because no caption equals a code.
        /// The pairs aren't all symmetric: "Variable" leads to "VS", but "VS" leads to "Variable
        /// Amount", while "Increasing Units" and "IU" round-trip. These two-letter codes differ
        /// from the one-letter codes of dictSIPTypeMap, so the two tables can't be mixed.
        /// </summary>
        public static Dictionary<string, string> dictSIPTypeColl = new Dictionary<string, string> { { "Fixed Amount", "FA" }, { "FA", "Fixed Amount" }, { "Increasing Units", "IU" }, { "Variable", "VS" }, { "IU", "Increasing Units" }, { "VS", "Variable Amount" } };
        /// <summary>
        /// Uses the same captions as keys as dictSIPTypeColl but single-letter codes O, U and V;
        /// dictSIPTypeRevMap is its exact inverse, so a caption survives the round trip, e.g.
        /// "Increasing Units" to "U" and back.
        /// </summary>
        public static Dictionary<string, string> dictSIPTypeMap = new Dictionary<string, string> { { "Fixed Amount" , "O"}, { "Increasing Units", "U" }, { "Variable", "V" } };
        public static Dictionary<string, string> dictSIPTypeRevMap = new Dictionary<string, string> { { "O","Fixed Amount"}, { "U", "Increasing Units" }, { "V","Variable" } };
        /// <summary>
        /// Two-way like dictSIPTypeColl: seven captions and their seven letters in one table, 14
        /// entries, possible because no letter equals a caption. Every pair is symmetric, so "Half
        /// Yearly" gives "H" and "H" gives "Half Yearly".
        /// </summary>
        public static Dictionary<string, string> dictSIPFreqColl = new Dictionary<string, string> { { "Daily", "D" }, { "D", "Daily" }, { "Weekly", "W" }, { "W", "Weekly" }, { "Fortnightly", "F" }, { "F", "Fortnightly" }, {"Monthly","M" },
           { "M","Monthly"}, { "Quarterly","Q" }, { "Q", "Quarterly" }, { "Half Yearly", "H" }, { "H", "Half Yearly" }, { "Yearly", "Y" }, { "Y", "Yearly" } };
        /// <summary>
        /// The one-way half of dictSIPFreqColl, captions to letters only; using a letter as the key
        /// here throws.
        /// </summary>
        public static Dictionary<string, string> dictSIPFreqMap = new Dictionary<string, string> { { "Daily", "D" },{ "Weekly", "W" }, { "Fortnightly", "F" }, { "Monthly", "M" }, { "Quarterly", "Q" }, { "Half Yearly", "H" }, { "Yearly", "Y" } };
        /// <summary>
        /// Exact inverse of dictSIPFreqMap; its letters match the *_IND frequency consts further
        /// down (D, W, F, M, Q, H, Y).
        /// </summary>
        public static Dictionary<string, string> dictSIPFreqRevMap = new Dictionary<string, string> { { "D", "Daily" }, { "W", "Weekly" }, { "F", "Fortnightly" }, { "M", "Monthly" }, { "Q", "Quarterly" }, { "H", "Half Yearly" }, { "Y", "Yearly" } };
        /// <summary>
        /// Maps captions to the upper-case status words, with "All" giving "ALL"; those words equal
        /// gstrConstActive, gstrConstPaused, gstrConstSIPCancel and gstrConstClosed further down.
        /// </summary>
        public static Dictionary<string, string> dictSIPStatusMap = new Dictionary<string, string> { { "Active", "ACTIVE" }, { "Cancelled", "CANCELLED" }, { "Closed", "CLOSED" }, { "Paused", "PAUSED" }, { "All", "ALL" } };
        /// <summary>
        /// Here C means CANCELLED, whereas CANCEL_IND further down is "D" and "C" is CONFIRM_IND,
        /// so a letter must be read against the table it came with. A, P and X agree with
        /// ACTIVE_IND, PAUSED_IND and CLOSED_IND.
        /// </summary>
        public static Dictionary<string, string> dictSIPStatusRevMap = new Dictionary<string, string> { { "A", "ACTIVE" }, { "C", "CANCELLED" }, { "X", "CLOSED" }, { "P", "PAUSED" } };
        /// <summary>
        /// Only "Infinite" carries a nonzero value, 999; the four other captions all give 0, so the
        /// number alone can't tell which of them was chosen, and code that needs to know must keep
        /// the caption.
        /// </summary>
        public static Dictionary<string, int> dictSIPPeriodColl = new Dictionary<string, int>() { { "Infinite", 999 }, { "Specific", 0 }, {"On a Specific Date",0 },{ "Specific Amount", 0 } , { "On a Specific Number" , 0 }  } ;
        /// <summary>
        /// Days 1 to 28 map to themselves, plus 0; stopping at 28 keeps every entry a day that
        /// exists in each month, February included. Being an identity map, it serves as a list of
        /// allowed days, not a translation.
        /// </summary>
        public static Dictionary<int, int> dictSIPDayColl =  new Dictionary<int, int>() { { 0,0},{ 1, 1 }, { 2, 2 }, { 3, 3 }, { 4, 4 }, { 5, 5 }, { 6, 6 }, { 7, 7 }, { 8, 8 }, { 9, 9 }, { 10, 10 }, { 11, 11 }, { 12, 12 },
            { 13, 13 }, { 14, 14 }, { 15, 15 }, { 16, 16 }, { 17, 17 }, { 18, 18 }, { 19, 19 }, { 20, 20 }, { 21, 21 }, { 22, 22 }, { 23, 23 }, { 24, 24 }, { 25, 25 }, { 26, 26 }, { 27, 27 }, { 28, 28 } };
        /// <summary>
        /// String keys compare ordinally and case-sensitively by default, so "jan" throws. The
        /// reverse map gives full names, so "Jan" becomes 1 and then "January", not "Jan" again.
        /// </summary>
        public static Dictionary<string, int> dictSIPMonthMap = new Dictionary<string, int>() {{"Jan",1},{"Feb",2},{ "Mar",3},{ "Apr",4},{"May",5 },{ "Jun",6 },{ "Jul",7},{ "Aug",8 },{"Sep",9 },
            { "Oct",10 },{"Nov",11 }, {"Dec",12} };
        /// <summary>
        /// Keyed 1 to 12 with no 0, unlike the day and year tables, so a zero month throws on a
        /// direct index.
        /// </summary>
        public static Dictionary<int, string> dictSIPMonthRevMap = new Dictionary<int, string>(){ { 1, "January"},{ 2, "February"},{ 3, "March" },{ 4, "April" },{ 5,"May" }, { 6, "June" }, { 7, "July" },{ 8, "August" }, { 9, "September" },
            { 10, "October" }, { 11, "November" },{ 12, "December" } };
        /// <summary>
        /// Holds 0 plus the years 2019 to 2040, each mapped to itself; a later year has no entry,
        /// so a date past 2040 fails a lookup here.
        /// </summary>
        public static Dictionary<int, int> dictSIPYearColl = new Dictionary<int, int>(){{ 0,0 } , { 2019, 2019 }, { 2020, 2020 }, { 2021, 2021 }, { 2022, 2022 }, { 2023, 2023 }, { 2024, 2024 }, { 2025, 2025 }, { 2026, 2026 },
            {2027, 2027 }, { 2028, 2028 }, { 2029, 2029 },  { 2030, 2030 },  {2031, 2031 },  {2032, 2032 }, { 2033, 2033 },  { 2034, 2034 },   {2035, 2035 },  { 2036, 2036 }, {2037, 2037 },  { 2038, 2038 },  { 2039, 2039 }, { 2040, 2040 } };
        /// <summary>
        /// Uses double because 3400000000 is larger than int.MaxValue (2147483647) and would not
        /// fit an int key; the other caps are 0, 10000000, 50000000 and 100000000.
        /// </summary>
        public static Dictionary<double, double> dictSIPUpperCapColl = new Dictionary<double, double>() { { 0, 0 }, { 10000000, 10000000 }, { 50000000, 50000000 }, { 100000000, 100000000 }, { 3400000000, 3400000000 } };
        /// <summary>
        /// Amount and unit limits pair up: every *Amount key holds 75000 except StartAmount at
        /// 1000000, and every *Units key holds 100000 except StartUnits at 2000. Keys are
        /// case-sensitive, so "freshamount" throws.
        /// </summary>
        public static Dictionary<string,int> dictSIPSecLimitColl = new Dictionary<string,int>() { { "FreshAmount", 75000},{"FreshUnits",100000}, {"AddlAmount" ,75000},{"AddlUnits",100000} ,{"StartUnits",2000},{"StartAmount",1000000},{"FrequencyUnits",100000},{"FrequencyAmount",75000}};
        /// <summary>
        /// Single-letter order statuses; "Q" reads as "Modified Confirmed" and "E" as "Transit".
        /// The same letters mean other things in other sets here, e.g. gstrConstOrdEntry is also
        /// "E", so decode a letter only with the table it came with.
        /// </summary>
        public static Dictionary<string, string> dictPendingOrderStatus = new Dictionary<string, string>() { {"C" ,"Confirmed"},{ "E","Transit"},{ "D","Cancelled"},{"F","Frozen" }, {"R","Rejected" } , { "Q","Modified Confirmed"} };
        /// <summary>
        /// The keys are the gstrOType* consts, fixed at compile time, so it doesn't matter that
        /// those consts are declared further down. The values are strings, so compare them with the
        /// short ATOrderType* consts only after parsing, e.g. short.Parse("4") == ATOrderTypeCover.
        /// </summary>
        public static Dictionary<string, string> dictOrderType = new Dictionary<string, string>() { { gstrOTypeCover, "4" }, { gstrOTypeBracket, "3" }, { gstrOTypeTSLLmt, "1" }, { gstrOTypeTSLMkt, "2" }, { gstrOTypeTSLLmtBookProfit, "5" }, { gstrOTypeTSLMktBookProfit, "6" } }; // the AT order types (ATOrderType*) the cover order window and the pending book read
        #endregion
            #region Quick Order
        /// <summary>
        /// The same pairs as dictOrderType minus Bracket, so looking up gstrOTypeBracket here
        /// throws; the five types it keeps have the same codes.
        /// </summary>
        public static Dictionary<string, string> dictATSqaureOffOrderType = new Dictionary<string, string>(){ { gstrOTypeTSLLmt, "1" }, { gstrOTypeTSLMkt, "2" }, { gstrOTypeCover, "4" },{ gstrOTypeTSLLmtBookProfit,"5"},{ gstrOTypeTSLMktBookProfit,"6"} };
        /// <summary>
        /// Adds a sixth key, "TSL" with code "7", to the five of dictATSqaureOffOrderType; 7 has no
        /// ATOrderType* constant in this class, and "TSL" isn't one of the gstrOType* captions.
        /// </summary>
        public static Dictionary<string, string> dictATSqaureOffOrderTypeNRI = new Dictionary<string, string>() { { gstrOTypeTSLLmt, "1" }, { gstrOTypeTSLMkt, "2" }, { gstrOTypeCover, "4" }, { gstrOTypeTSLLmtBookProfit, "5" }, { gstrOTypeTSLMktBookProfit, "6" }, { "TSL", "7" } };
        /// <summary>
        /// Its first two keys are the same text as gstrConstFrmClientQueryNormalOrders and
        /// gstrConstFrmClientQueryAtOrders, so a caption from those consts indexes here directly,
        /// e.g. "Bracket/TSL Orders" gives 1.
        /// </summary>
        public static Dictionary<string, int> dictOrderTypeFilter = new Dictionary<string, int>() { { "Normal Orders", 0 }, { "Bracket/TSL Orders", 1 }, { "ALL", 2 } };
            #endregion
        #endregion
        /// <summary>
        /// These four session flags are plain static fields, false until code sets them; one value
        /// is shared by the whole process, with no lock or volatile marking of its own.
        /// </summary>
        public static bool gbNseCloseSession = false;
        public static bool gbBseCloseSession = false;
        public static bool gbNseOpenSession = false;
        public static bool gbBseOpenSession = false;
        /// <summary>
        /// Null until assigned; it has no initializer, unlike the bool flags above, which default
        /// to false.
        /// </summary>
        public static string gsParticipantHelp;
        /// <summary>
        /// With BSE_MIN_PRICE this bounds a price from 0.01 to 9999999.99, both ends included when
        /// tested with &lt;= and &gt;=.
        /// </summary>
        public const double BSE_MAX_PRICE = 9999999.99;
        public const double BSE_MIN_PRICE = 0.01;
        /// <summary>
        /// Numeric and text forms of the same 10; BSE_MKT_PROT_PER on the next line has to be
        /// changed with it, or the number and the text will disagree.
        /// </summary>
        public const double BSE_MKT_PROT = 10;
        public const string BSE_MKT_PROT_PER = "10";
        /// <summary>
        /// Three-letter segment names; Segment_All uses "ALL", the same text as EXCHANGE_ALL, gsAll
        /// and several others, so "ALL" alone doesn't say which kind of filter it came from.
        /// </summary>
        public const string Segment_Equity = "EQU";
        public const string Segment_Derivative = "DRV";
        public const string Segment_Currency = "CUR";
        public const string Segment_Commodity = "CMD";
        /// <summary>
        /// Digit counts for formatting; 82.1234 keeps all four places with DecimalDigitForCdx but
        /// shows as 82.12 with Decimal2Digit.
        /// </summary>
        public const int Decimal2Digit = 2;
        public const int DecimalDigitForCdx = 4;
        public const string Segment_All = "ALL";
        /// <summary>
        /// An int despite the dbl in its name, so it holds a whole number, 7, and can't carry a
        /// fractional tolerance.
        /// </summary>
        public const int gdblConstPrecision = 7;
        /// <summary>
        /// The string "8" rather than a number, the same digit ProductValues gives SIP; gstrSOR,
        /// gstrConstSOR and SOR all hold the same "SOR" text.
        /// </summary>
        public const string gstrSORRefId = "8";
        public const string gstrSOR = "SOR";
        public const string gstrCustomer = "Customer";
        /// <summary>
        /// Exchange names as plain strings; C# string equality is case-sensitive by default, so
        /// "nse" won't equal EXCHANGE_NSE.
        /// </summary>
        public const string EXCHANGE_NSE = "NSE";
        public const string EXCHANGE_BSE = "BSE";
        public const string EXCHANGE_MCX = "MCX";
        public const string EXCHANGE_NCDEX = "NCDEX";
        public const string EXCHANGE_ALL = "ALL";
        public const string EXCHANGE_IPO = "IPO";
        /// <summary>
        /// The IPO instrument code is the single letter "I", the same text as gstrIProduct,
        /// gsIntra, gstrIPO and SIP_IND, and the char SEGIPO, so a bare "I" needs its field to be
        /// read.
        /// </summary>
        public const string ms_INS_IPO = "I";
        public const string ms_INS_DERIVATIVE = "DERIVATIVE";
        public const string ms_INS_COMMODITY = "COMMODITY";
        public const string ms_INS_CURRENCY = "CURRENCY";
        public const string ms_INS_UNDCDX = "UNDCDX";
        public const string ms_INS_UNDCUR = "UNDCUR";
        public const string ms_INS_UNDIRD = "UNDIRD";
        public const string ms_INS_UNDIRC = "UNDIRC";
        public const string ms_INS_UNDIRT = "UNDIRT";
        public const string ms_INS_INDEX = "INDEX";
        public const string ms_INS_CDX = "CDX";
        public const string ms_INS_OPTIDX = "OPTIDX";
        public const string ms_INS_FUTIDX = "FUTIDX";
        public const string ms_INS_FUTSTK = "FUTSTK";
        public const string ms_INS_OPTSTK = "OPTSTK";
        public const string ms_INS_OPTCUR = "OPTCUR";
        public const string ms_INS_FUTCUR = "FUTCUR";
        public const string ms_INS_FUTIRD = "FUTIRD";
        public const string ms_INS_FUTIRT = "FUTIRT";
        public const string ms_INS_FUTIRC = "FUTIRC";
        public const string ms_INS_FUTIVX = "FUTIVX";
        public const string ms_INS_FUTETF = "FUTETF";
        public const string ms_INS_OPTETF = "OPTETF";
        public const string ms_INS_EQUITY = "EQUITY";
        /// <summary>
        /// Commodity names break the pattern of the others: options are "OPTFUT" and futures
        /// "FUTCOM". A prefix test on "OPT" or "FUT" still sorts them, but a suffix test on "FUT"
        /// would take the option for a future.
        /// </summary>
        public const string ms_INS_OPTION_CMD = "OPTFUT";
        public const string ms_INS_FUTURE_CMD = "FUTCOM";
        public const string ms_INS_AUCTION_CMD = "AUCSO";
        /// <summary>
        /// Joining a prefix and a suffix rebuilds the long names above, e.g. ms_INS_FUT +
        /// ms_INS_STK is "FUTSTK", equal to ms_INS_FUTSTK, and ms_INS_OPT + ms_INS_ETF is "OPTETF".
        /// </summary>
        public const string ms_INS_OPT = "OPT";
        public const string ms_INS_FUT = "FUT";
        public const string ms_INS_IDX = "IDX";
        public const string ms_INS_STK = "STK";
        public const string ms_INS_IVX = "IVX";
        public const string ms_INS_CUR = "CUR";
        public const string ms_INS_IRD = "IRD";
        public const string ms_INS_IRT = "IRT";
        public const string ms_INS_ETF = "ETF";
        public const string gs_IVX_SECURITY = "INDIA VIX";
        public const string ms_INS_FUTURE = "FUTURE";
        public const string ms_INS_MF = "MF";
        /// <summary>
        /// ms_INS_EQ "E" equals gstrEquity, and msMF is "F", the same text as gstrCdx, so a lone
        /// "F" means different things in different fields.
        /// </summary>
        public const string ms_INS_EQ = "E";
        public const string ms_INS_NonMF = "Non-MF";
        public const string msMF = "F";
        /// <summary>
        /// Two-letter lot and book codes; the same texts return as gstrBookType* (RL, ST, SL, AU,
        /// SP, OL) and Mkt* (NL, OL, SP, AU) further down, so changing one here without its twins
        /// splits values that compare equal today.
        /// </summary>
        public const string gsRegularLot = "RL";
        public const string gsSpecialTimes = "ST";
        public const string gsStopLoss = "SL";
        public const string gsOddLot = "OL";
        public const string gsSpot = "SP";
        public const string gsAuction = "AU";
        public const string gsNormalLot = "NL";
        /// <summary>
        /// The same "SS" as gstrSpreadIndicator; gsSpreadTokenSep and gstrSpreadSepartor are both
        /// "-", so a spread key built with either splits on the same character.
        /// </summary>
        public const string gsSpread_Lot = "SS";
        public const string gsSpreadTokenSep = "-";
        public const string gstrconstBSP = "BSP";
        public const string gstrconstSSP = "SSP";
        /// <summary>
        /// gstrconst2L is "2L", equal to gstrLegTwo further down.
        /// </summary>
        public const string gstrconst2L = "2L";
        public const string gsSpreadAll = "ALL";
        public const string gsAll = "ALL";
        public const string gsNIFTY = "NIFTY";
        public const string gstrUnreadMessages = "Unread Messages";
        /// <summary>
        /// One-letter segment codes, distinct from each other, but "M", "D" and "C" are also
        /// product and status letters elsewhere in this class, and these differ from the
        /// three-letter Segment_* names above.
        /// </summary>
        public const string gstrEquity = "E";
        public const string gstrDerivative = "D";
        public const string gstrMutualFund = "M";
        public const string gstrCdx = "F";
        public const string gstrCurrency = "C";
        public const string gstrCommodity = "G";
        public const string gstrSpreadIndicator = "SS";
        public const string gstrSpreadSepartor = "-";
        /// <summary>
        /// gstrCli, gstrFi, gstrWHS, gstrOWN and gstrPRO equal keys of CAClientType, and all but
        /// CLI also key ClientTypeCA, so these consts can index those tables without typing the
        /// text again.
        /// </summary>
        public const string gstrCli = "CLI";
        public const string gstrFi = "FI";
        public const string gstrCLI_PRO = "CLI-PRO";
        public const string gstrNCIT = "NCIT";
        public const string gstrFI_NCIT = "NCIT-FI";
        public const string gstrINSTCustID = "INST";
        public const string gstrNCITCustID = "NCIT";
        public const string gstrWHS = "WHS";
        public const string gstrOWN = "OWN";
        public const string gstrPRO = "PRO";
        /// <summary>
        /// gstrPRO_Cli is "CL", the same text as gstrCLIENT further down.
        /// </summary>
        public const string gstrPRO_Cli = "CL";
        public const string gstrPROP = "DP";
        public const string gstrBook = "B";
        public const string gstrNobook = "N";
        /// <summary>
        /// A .NET custom date format: two-digit day, the culture's abbreviated month name and
        /// four-digit year, separated by spaces. Parsing with it under another culture can fail,
        /// because the month abbreviation changes with the culture.
        /// </summary>
        public const string gstrDateFormat = "dd MMM yyyy";
        public const string gstrMsgTitle = "OBDAVIO SelneVan Securities Trading";
        public const string gstrMatrixApp = "MatrixApp";
        /// <summary>
        /// "DTWS" is also gstrConstRegistryApplicationName, which names the registry subkey further
        /// down.
        /// </summary>
        public const string gstrAppName = "DTWS";
        /// <summary>
        /// File names only, with no folder.
        /// </summary>
        public const string gstrBannerText = "WarningBanner.txt";
        public const string gstrBannerHtml = "WarningBanner.html";
        public const string gstrOIText = "TCSID(OMSID)";
        public const string gstrOrdersText = "Orders";
        public const string gstrNONOIText = "NON_OMS";
        public const string gstrDealerText = "Dealer";
        public const string gstrSecuritiesText = "Securities";
        /// <summary>
        /// Order-instruction codes; "MKT" equals gstrMKT, gstrIntCodeMarket and
        /// gstrconstOrderTypeMktType. STOP and STOPLMT match the FIX order type consts only by
        /// name; their values are words, not the FIX digits.
        /// </summary>
        public const string gstrOIInstMKT = "MKT";
        public const string gstrOIInstRMK = "RMK";
        public const string gstrOIInstLIMIT = "LIMIT";
        public const string gstrOIInstCD = "CD";
        public const string gstrOIInstSTOP = "STOP";
        public const string gstrOIInstSTOPLMT = "STOPLMT";

        //AT ORDER TYPE STRING
        public const string gstrOTypeCover = "Cover";
        /// <summary>
        /// Captions for the AT order types; they are the keys of dictOrderType and the square-off
        /// tables above, so editing a caption here changes those keys too, since the dictionaries
        /// are built from these consts.
        /// </summary>
        public const string gstrOTypeTSLLmt = "Trail SL Lmt";
        public const string gstrOTypeTSLLmtBookProfit = "TSL Lmt with Book Profit";
        public const string gstrOTypeTSLMkt = "Trail SL Mkt";
        public const string gstrOTypeTSLMktBookProfit = "TSL Mkt with Book Profit";
        public const string gstrOTypeBracket = "Bracket";
        /// <summary>
        /// No table here maps gstrOTypeNA, and none maps ATOrderTypeNA's 0 either.
        /// </summary>
        public const string gstrOTypeNA = "NA";
        // END

        public const short ATOrderTypeNA = 0;
        /// <summary>
        /// Codes 0 to 6 are all used, but not in caption order: 1 and 2 are the trailing limit and
        /// market types, 3 bracket, 4 cover, 5 and 6 the book-profit forms. The same numbers appear
        /// as strings in dictOrderType, so a new type needs both a const here and a dictionary
        /// entry.
        /// </summary>
        public const short ATOrderTypeCover = 4;
        public const short ATOrderTypeTSL_LMT = 1;
        public const short ATOrderTypeTSL_MKT = 2;
        public const short ATOrderTypeBracket = 3;
        public const short ATOrderTypeTSL_LMT_BookProfit = 5;
        public const short ATOrderTypeTSL_MKT_BookProfit = 6;


        // Trading price captions for TSL_LMT / TSL_MKT
        public const string ATOrderTrailPrice = "TRL at PR";
        /// <summary>
        /// Captions, not codes; nothing in this class maps them back to a value.
        /// </summary>
        public const string ATOrderTrailAmount = "TRL AMT";
        public const string ATOrderBookProfit = "BP PR";

        // Captions for TSL_LMT / TSL_MKT / Cover / Bracket
        public const string ATOrderType = "AT Order Type";
        public const string ATOrderTrlOrdRefID = "TRL Ref ID";

        /// <summary>
        /// String forms "B" and "S"; the char forms gchBuySide and gchSellSide further down hold
        /// the same letters, and a string and a char never compare equal with ==, so convert one
        /// side first.
        /// </summary>
        public const string gstrBuyIndicator = "B";
        public const string gstrSellIndicator = "S";
        /// <summary>
        /// gstrLegOne "1L" and gstrLegTwo "2L"; gstrLegTwo equals gstrconst2L above.
        /// </summary>
        public const string gstrLegOne = "1L";
        public const string gstrLegTwo = "2L";
        public const string gsINDEX_CALCULATOR = "INDEX CALCULATOR";
        public const string gstrOrdTypCumm = "Cumm";
        public const string gstrOrdTypDay = "Day";
        public const string gstrOrdTypPrev = "Prev";
        public const string gstrPreviousTrades = "PREVIOUS_TRADES";
        public const string gstrpendingOrders = "PENDING_ORDERS";
        /// <summary>
        /// Holds "ACITVITY_LOG", letters as written; gstrconstQuery_Sort_activityLog further down
        /// is "ACTIVITY_LOG", so the two strings are not equal and can't stand in for each other.
        /// </summary>
        public const string gstrActivityLog = "ACITVITY_LOG";
        public const string gstrNetPosition = "NET_POSITION";
        public const string gstrPendingTrades = "PENDING_TRADES";
        public const string gstrBulkOrdModCancel = "BULK_ORD_MOD_CANCEL";
        public const string gstrSpreadBulkOrdModCancel = "SPREAD_BULK_ORD_MOD_CANCEL";
        /// <summary>
        /// A bool despite its gstr prefix, set to true at compile time; callers in other assemblies
        /// keep the value they were built with, so switching it means rebuilding them.
        /// </summary>
        public const bool gstrConsolidatedOpenPosition = true;

        /// <summary>
        /// The same "DEL" that Product gives for 'D', so a delivery caption from Product compares
        /// equal to Del.
        /// </summary>
        public const string Del = "DEL";
        /// <summary>
        /// Upper-case session words; gstrSessClose and gsClose further down spell sessions
        /// differently ("Close", "CLOSED"), so text must be matched against the set it came from.
        /// </summary>
        public const string gstrClosingSession = "CLOSING";
        public const string gstrContinuousSession = "CONTINUOUS";

        #region InstrumentType Values
        /// <summary>
        /// Instrument Types for NSE (EQ)
        /// </summary>
		public const string msTT = "TT";

        public const string msT1 = "T1";
        public const string msZ1 = "Z1";

        /// <summary>
        /// Broker Board
        /// </summary>
		public const string msBE = "BE";
        /// <summary>
        /// msZGroup and msTGroup are single letters while msBT, msDT and msTS have two, so a
        /// StartsWith("T") test would also catch "TS", "TT" and "T1"; compare whole values instead.
        /// </summary>
        public const string msDE = "DE";
        public const string msZGroup = "Z";
        public const string msTGroup = "T";
        public const string msBT = "BT";
        public const string msME = "ME";
        public const string msMFGroup = "MF";
        public const string msMGroup = "M";
        public const string msDGroup = "D";
        public const string msDT = "DT";
        public const string msTS = "TS";
        public const string msEQ = "EQ";
        public const string msIL = "IL";
        #endregion

        #region Allocation Constants
        /// <summary>
        /// Allocation captions; TRADE_ALLOCATION through AS_IS_TRADE_ALLOCATION number the modes 1
        /// to 5, and PER_ALLOC and QTY_ALLOC reuse 1 and 2 for a different choice, so an int alone
        /// doesn't say which group it belongs to.
        /// </summary>
        public const string msTradeForTrade = "Trade for Trade";
        public const string msNormalEQ = "Normal";
        public const string msInstitutional = "Institutional";
        public const int TRADE_ALLOCATION = 1;
        public const int SCHEMEWISE_ALLOCATION = 2;
        public const int SHOW_ALLOCATION = 3;
        public const int TRADE_JOINING = 4;
        public const int AS_IS_TRADE_ALLOCATION = 5;
        public const int PER_ALLOC = 1;
        public const int QTY_ALLOC = 2;
        public const string msBasketportfolio = "BO";
        /// <summary>
        /// One-letter allocation statuses; REJECTED is "C" and TRANSIT "E", letters that stand for
        /// cancelled and entry in other status sets here, so decode them only as allocation
        /// statuses.
        /// </summary>
        public const string ALLOC_STATUS_SAVED = "S";
        public const string ALLOC_STATUS_REPORTED = "R";
        public const string ALLOC_STATUS_REJECTED = "C";
        public const string ALLOC_STATUS_TRANSIT = "E";
        public const string ALLOC_STATUS_INACTIVE_CLIENT = "I";


        /// <summary>
        /// Equal to the ProductValues letters of E-MARGIN, COVER and MARGIN, so ProductValuesRev
        /// turns any of them back into the product name, e.g. PRODID_COVER gives "COVER".
        /// </summary>
        public const string PRODID_EMARGIN = "E";
        public const string PRODID_COVER = "V";
        public const string PRODID_MARGIN = "M";
        #endregion
        #region Constants for Query
        #endregion

        #region Boadcasting Contants
        /// <summary>
        /// Request and response codes sit one apart, -6609 and -6610; MS_LTP_DLOAD_REQ_LEN is the
        /// length that goes with the request.
        /// </summary>
        public const int TC_INT_DRV_LTP_DLOAD_REQ = -6609;
        public const int TC_INT_DRV_LTP_DLOAD_RESP = -6610;
        public const int MS_LTP_DLOAD_REQ_LEN = 268;
        /// <summary>
        /// Brokerage basis letters L and O; O is also a Source key with its own caption, so read
        /// these only as brokerage flags.
        /// </summary>
        public const string LOT_BROKERAGE_FLG = "L";
        public const string ORDER_BROKERAGE_FLG = "O";
        /// <summary>
        /// A .NET custom numeric format: at least one integer digit, no group separators and
        /// exactly two rounded decimals, e.g. 1234567.891 gives "1234567.89" and 0.5 gives "0.50";
        /// the leading # signs add no fixed width.
        /// </summary>
        public const string DRV_PRICEFORMAT = "#####0.00";
        #endregion

        #region Security Holding List
        /// <summary>
        /// The string and int forms pair by order: Deal-DayEnd with 1, Deal-Rept 2, Exe-DayEnd 3,
        /// Exe-Rept 4. gstrDEAL2DAYEND and DEAL2DAYEND further down repeat the same pairs, so a
        /// change must be made to both copies.
        /// </summary>
        public const string gsDEAL2DAYEND = "Deal-DayEnd";
        public const string gsDEAL2REPT = "Deal-Rept";
        public const string gsEXE2DAYEND = "Exe-DayEnd";
        public const string gsEXE2REPT = "Exe-Rept";
        public const int giDEAL2DAYEND = 1;
        public const int giDEAL2REPT = 2;
        public const int giEXE2DAYEND = 3;
        public const int giEXE2REPT = 4;
        #endregion

        #region Algo Order Reference price type
        /// <summary>
        /// gstrMulOrdUSERINPUT holds "MYPRICE", so code that matches on the text must use that
        /// value; gstrMulOrdMKT equals gstrIntCodeMarket.
        /// </summary>
        public const string gstrMulOrdBID = "BID";
        public const string gstrMulOrdASK = "ASK";
        public const string gstrMulOrdLTP = "LTP";
        public const string gstrMulOrdMIDPRICE = "MIDPRICE";
        public const string gstrMulOrdUSERINPUT = "MYPRICE";
        public const string gstrMulOrdTICKFAVOUR = "TICKFAVOUR";
        public const string gstrMulOrdTICKADVERSE = "TICKADVERSE";
        public const string gstrMulOrdMKT = "MKT";
        public const string gstrMulOrdBestPrice = "BESTPRICE";
        #endregion

        #region PT Slice
        /// <summary>
        /// Slice kinds VT and PT; PT_Slice_Autoreadjust is a separate flag letter, "R".
        /// </summary>
        public const string gstrVTSlice = "VT";
        public const string gstrPTSlice = "PT";
        public const string PT_Slice_Autoreadjust = "R";
        #endregion

        /// <summary>
        /// A database-side time format, not a .NET one: DateTime.ToString("HH24") prints the hour
        /// followed by a literal 24, e.g. "0924" at nine o'clock, so only CurrentTimeFormat belongs
        /// in .NET formatting. HourFormat24 and HourFormat below split the same way.
        /// </summary>
        public const string CurrentDBTimeFormat = "HH24:mi:ss";
        public const string CurrentTimeFormat = "HH:mm:ss";
        /// <summary>
        /// Midnight in the HH:mm:ss shape, so it parses with CurrentTimeFormat.
        /// </summary>
        public const string DefaultTime = "00:00:00";
        public const string HourFormat24 = "HH24";
        public const string HourFormat = "HH";
        public const string MinuteFormat = "mm";
        public const string SecondFormat = "ss";

        #region PT Strategies
        public const string PT_Strategies_AAB = "Acc. At Beginning";
        public const string PT_Strategies_AAE = "Acc. At End";
        public const string PT_Strategies_CRS = "Remaining At Start";
        public const string PT_Strategies_CRE = "Remaining At End";
        public const string PT_Strategies_RES = "Residual";
        #endregion

        #region sort on
        public const string gstrSortonClientName = "CLIENT ID";
        public const string gstrSortonExchange = "EXCHANGE";
        public const string gstrSortonSymbol = "SYMBOL";
        public const string gstrSortonInstrument = "INSTRUMENT";
        public const string gstrSortonIntOrderNo = "INT ORD NO";

        public const string gstrsortTradeNo = "TRADENO";
        public const string gstrsortTime = "TIME";
        public const string gstrsortIntRefid = "OI NO";
        public const string gstrsortPrice = "PRICE";
        #endregion

        #region QUERY_SORT
        /// <summary>
        /// Names of views a sort setting belongs to; "NET_POSITION" matches gstrNetPosition, but
        /// "TRADE" doesn't match gstrPreviousTrades ("PREVIOUS_TRADES").
        /// </summary>
        public const string gstrconstQuery_Sort_activityLog = "ACTIVITY_LOG";
        public const string gstrconstQuery_Sort_Pending = "PENDING";
        public const string gstrconstQuery_Sort_SpreadPending = "SPREAD_PENDING";
        public const string gstrconstQuery_Sort_PrvTrd = "TRADE";
        public const string gstrconstQuery_Sort_NetPosition = "NET_POSITION";
        #endregion

        #region Order Status
        /// <summary>
        /// Full-word order status captions; gstrConvtToLimit and gstrSLTriggered below are
        /// mixed-case single words, unlike the rest, so a case-sensitive compare must keep that
        /// spelling.
        /// </summary>
        public const string gstrConf = "CONFIRMED";
        public const string gstrTrans = "SENT TO EXCHANGE";
        public const string gstrInTransit = "IN TRANSIT";
        public const string gstrRej = "REJECTED";
        public const string gstrRejConf = "REJECTION CONFIRMED";
        public const string gstrApproveConf = "APPROVAL CONFIRMED";
        public const string gstrFreeze = "FREEZE";
        public const string gstrMod = "MODIFIED";
        public const string gstrCancel = "CANCELLED";

        /// <summary>
        /// gstrModButNotSent and gstrModNotSent differ only by "BUT" and both exist, so a status
        /// text must be matched against the exact one that was produced.
        /// </summary>
        public const string gstrModButNotSent = "MODIFIED BUT NOT SENT";
        public const string gstrModnConf = "MODIFIED & CONFIRMED";
        public const string gstrTraded = "TRADED";
        public const string gstrConvtToLimit = "MktToLimit";
        public const string gstrSLTriggered = "SLTriggered";
        public const string gstrDelivery = "MARKED FOR DELIVERY";

        public const string gstrModNotSent = "MODIFIED NOT SENT";
        public const string gstrCanNotSent = "CANCELLED NOT SENT";
        public const string gstrNotSent = "NOT SENT TO EXCHANGE";
        public const string gstrModRej = "REJECTED MODIFICATION";
        public const string gstrCanRej = "REJECTED CANCELLATION";
        //13 May 2007
        public const string gstrGTdBlocked = "GTDt ORDERS BLOCKED";
        /// <summary>
        /// "CANCELLATION CONFIRMED" is a different text from gstrCancel's "CANCELLED", so a test
        /// for one doesn't match the other.
        /// </summary>
        public const string gstrCanConfirm = "CANCELLATION CONFIRMED";
        #endregion

        #region Report Type
        public const string gstrTradesDone = "Trades Done";
        public const string gstrOrderLog = "Order Log";
        public const string gstrConfirmsForDay = "Confirms for Day";
        public const string gstrOrderInstructionLog = "Order Instruction Log";
        public const string gstrOrderStatus = "Order Status";
        public const string gstrClientNetPosition = "Client Net Position";
        public const string gstrDealerNetPosition = "Dealer Net Position";
        //End 
        public const string gstrDrvTrdFileGen = "Drv trade File Gen";
        public const string gstrEquTrdFileGen = "Equ trade File Gen";
        public const string gstrMessageLog = "Message Log";
        public const string gstrBankHoldRelease = "Bank Hold Release";
        //10 Apr 2012
        public const string gstrNriMaxHoldLimit = "NRI Demat Report";
        //End
        //Remote Client Report Type
        public const string gstrOrderLogRemote = "Order Log for Remote Clients ";
        /// <summary>
        /// Unlike gstrOrderLogRemote just above, which ends in a space, this caption has none; an
        /// exact comparison against the order-log caption must keep that space, and Trim() on
        /// either side breaks the match.
        /// </summary>
        public const string gstrTradesDoneRemote = "Trades Done for Remote Clients";
        public const string gstrDealerNetPositionRemote = "Net Position for Remote Clients";
        #endregion
        #region CarryForward Const
        /// <summary>
        /// Carry-forward "C" and delivery "D"; "D" is also gstrDelProduct, so the letter alone
        /// doesn't say which field it came from.
        /// </summary>
        public const string CarryForwardIndicator = "C";
        public const string DeliveryIndicator = "D";
        #endregion
        /// <summary>
        /// An int despite its gstr prefix.
        /// </summary>
        public const int gstrconstPositionReserved = 75; // Pending Supplementary list
        #region Product
        /// <summary>
        /// Short product codes and long product names sit side by side: "I", "D", "M" and "V" are
        /// letters as in ProductValues, while "INTRADAY", "MARGIN" and the rest are its keys.
        /// gstrColProduct "COL" is neither; it is the Product caption for '5'.
        /// </summary>
        public const string gstrIProduct = "I";
        public const string gstrDelProduct = "D";
        public const string gstrColProduct = "COL";
        public const string gstrMProduct = "M";
        public const string gstrVProduct = "V";
        /// <summary>
        /// "CASH" is also a ProductValues key, mapping to "C", and the same text as gstrCashNCarry
        /// and gstrConstCash.
        /// </summary>
        public const string gstrCCProduct = "CASH";
        public const string gstrM2MProduct = "M2M";
        public const string gstrMLProduct = "ML";
        public const string gstrPMSProduct = "PMS";
        /// <summary>
        /// gstrCollProduct, with two l's, holds "PLEDGE-SELL", while gstrColProduct and
        /// gstrCollateralProduct hold collateral names; the near-identical names carry different
        /// products, so check the value before reuse.
        /// </summary>
        public const string gstrCollProduct = "PLEDGE-SELL";
        /// <summary>
        /// These long names are exactly the ProductValues keys, e.g.
        /// ProductValues[gstrIntraProduct] gives "I", and ProductValues[gstrTplus2Product] gives
        /// "E" because gstrTplus2Product holds "E-MARGIN".
        /// </summary>
        public const string gstrIntraProduct = "INTRADAY";
        public const string gstrDeliveryProduct = "DELIVERY";
        public const string gstrCollateralProduct = "COLLATERAL";
        public const string gstrMarginProduct = "MARGIN";
        public const string gstrTplus2Product = "E-MARGIN";
        public const string gstrSpotProduct = "ENCASH";
        public const string gstrCoverProduct = "COVER";
        public const string gstrSIPproduct = "SIP";
        public const string gstrSWPproduct = "SWP";
        public const int OI_INTERNAL_REFERENCE_ID = 0;
        /// <summary>
        /// gsIntra and gsMar repeat gstrIProduct and gstrMProduct.
        /// </summary>
        public const string gsIntra = "I";
        public const string gsMar = "M";
        #endregion

        #region Alerts Constants
        public const string gstrConstALERT_PORTFOLIO = "ALERT_PORTFOLIO";
        public const string gstrConstStockExchangeID = "IQD_SEM_EXCH_ID";
        public const string gstrConstInstrumentID = "IQD_INSTRMNT_ID";
        public const string gstrConstSecuritySymbol = "IQD_TCKR_SYMBOL";
        #endregion
        /// <summary>
        /// OI handle codes as strings; FIX_OI and SALESTRADER_OI further down repeat "3" and "4",
        /// and the same digits '3', '4' and '9' key Source, which gives them its own captions.
        /// </summary>
        public const string gstrConstLocalOIHandle = "9";
        public const string gstrConstSTOIHandle = "4";
        public const string gstrConstFIXOIHandle = "3";

        /// <summary>
        /// "0" here equals HANDLE_INSTRUCTION_DEFAULT further down.
        /// </summary>
        public const string gstrConstDefaultST = "0";
        public const string gstrConstAUTODMAOIHandle = "1";


        #region Exchange Status Messages
        /// <summary>
        /// Open-session numbers differ by exchange, 3 for BSE and 1 for NSE, so a session code must
        /// be checked against the constant of the exchange it came from.
        /// </summary>
        public const int gstrBSEOpenSessionNormalMkt = 3;
        public const int gstrNSEOpenSessionNormalMkt = 1;
        /// <summary>
        /// The same 1 to 4 as giDEAL2DAYEND and its group above; the two sets are separate consts,
        /// kept equal only by their source text.
        /// </summary>
        public const int DEAL2DAYEND = 1;
        public const int DEAL2REPT = 2;
        public const int EXE2DAYEND = 3;
        public const int EXE2REPT = 4;

        public const string gstrDEAL2DAYEND = "Deal-DayEnd";
        public const string gstrDEAL2REPT = "Deal-Rept";
        public const string gstrEXE2DAYEND = "Exe-DayEnd";
        public const string gstrEXE2REPT = "Exe-Rept";
        #endregion

        #region FOR_OI

        /// <summary>
        /// OI state captions; several are cut short without spaces ("Reassgnsuc", "FullyTrd",
        /// "PendSubmsn@Exch") and must be matched exactly as written.
        /// </summary>
        public const string gstrConstLocal = "Local";
        public const string gstrConstRemote = "Remote";
        public const string gstrConstTRANSIT = "Transit";
        public const string gstrConstASSIGN = "ReassignReq";
        public const string gstrConstASSIGNSUCESS = "Reassgnsuc";
        public const string gstrConstFULLYTRADED = "FullyTrd";
        public const string gstrConstFROZEN = "Frozen";
        public const string gstrConstDONE_FOR_DAY = "DoneForDay";

        public const string gstrConstPENDING_SUBMSN_AT_EXCH = "PendSubmsn@Exch";
        public const string gstrConstSLICED = "Sliced";
        public const string gstrConstSENT_FULLY_TO_EXCH = "SentFulToExch";
        public const string gstrConstACCEPT = "Assigned";
        public const string gstrConstREPORT = "Reported";
        public const string gstrConstCANCELLED = "Cancelled";
        public const string gstrConstSENT_TO_ALGO = "SentToAlgo";
        public const string gstrConstEXPIRED = "Expired";


        /// <summary>
        /// gstrConstREPORTED is the letter "F" among word captions, and gstrFULLYTRADED below is
        /// also "F", so a lone "F" can't tell the two apart.
        /// </summary>
        public const string gstrConstREPORTED = "F";
        public const string gstrConstCNCL = "CancelReq";
        public const string gstrConstMODIFY = "AmendReq";
        public const string gstrConstREJECT = "Rejected";
        public const string gstrConstDEALING = "Dealing";
        public const string gstrConstREQUESTS = "Requests";
        public const string gstrConstAllNonRequest = "All Non-Request";

        /// <summary>
        /// The letter set is separate from the word captions above: the word for a rejected OI is
        /// "Rejected" while its letter here is "X", and assign is "S", the same letter as
        /// gstrSellIndicator.
        /// </summary>
        public const string gstrDEALING = "D";
        public const string gstrFULLYTRADED = "F";
        public const string gstrMODIFIED = "M";
        public const string gstrCANCELLED = "C";
        public const string gstrREPORT = "R";
        public const string gstrACCEPT = "A";
        public const string gstrASSIGN = "S";
        public const string gstrReject = "X";

        public const string gstrConstASSIGN_OI_TO_ST = "Assign OI control to ST";

        /// <summary>
        /// "T" and "E" complete the letter set; "E" is also gstrConstOrdEntry, in a different
        /// status set.
        /// </summary>
        public const string gstrDONEFORDAY = "T";
        public const string gstrTRANSIT = "E";




        /// <summary>
        /// FIX OrdType (tag 40) values as strings; "1", "3" and "4" are the standard Market, Stop
        /// and Stop Limit codes, and Limit, "2" in that field, has no constant here.
        /// </summary>
        public const string FIX_ORDER_TYPE_CD = "9";
        public const string FIX_ORDER_TYPE_MKT = "1";
        public const string FIX_ORDER_TYPE_STOP = "3";
        public const string FIX_ORDER_TYPE_STOPLIMIT = "4";


        /** FOR_PERFORMANCE_CHANGE : ACI - Dataload Changes for OISocket and Other Table **/
        public const int InitialUnderlyingPaintingCount = 40;
        public const int CountOfUnderlyingSec = 500;




        #endregion



        #region OptionCalc Constancts

        /// <summary>
        /// Option type codes; optcalAU_cbo_option0 and optcalAU_cbo_option1 further down hold "CA"
        /// and "PA", a second pair indexed 0 and 1 the same way.
        /// </summary>
        public const string optcal_cbo_option0 = "CE";
        public const string optcal_cbo_option1 = "PE";
        #endregion

        #region AlgoPreference Constants For pref type
        public const string algopre_vwap_1 = "MKT VWAP";
        public const string algopre_vwap_2 = "My VWAP";
        #endregion

        #region algorder constants
        /// <summary>
        /// The digit "7" is also the NRI "TSL" code in dictATSqaureOffOrderTypeNRI, a separate
        /// meaning.
        /// </summary>
        public const string CONST_ALGO_IDENTIFIER = "7";

        /// <summary>
        /// Max-order-quantity modes; the text is what compares, so "Per" and "Qty" must stay as
        /// written.
        /// </summary>
        public const string algo_pref_max_order_qty1 = "Per";
        public const string algo_pref_max_order_qty2 = "Qty";

        /// <summary>
        /// Level names carry one-tick variants ("-1t", "+1t"); the numbers 1 to 10 in the const
        /// names are only names, so list position is set by whoever fills a list.
        /// </summary>
        public const string algo_pref_ref_price_level1 = "Prev CP";
        public const string algo_pref_ref_price_level2 = "ATP";
        public const string algo_pref_ref_price_level3 = "Mid BP-SS";
        public const string algo_pref_ref_price_level4 = "BP-SS-1t";
        public const string algo_pref_ref_price_level5 = "BP-SS";
        public const string algo_pref_ref_price_level6 = "LTP";
        public const string algo_pref_ref_price_level7 = "BP-SS+1t";
        public const string algo_pref_ref_price_level8 = "BP-OS-1t";
        public const string algo_pref_ref_price_level9 = "BP-OS";
        public const string algo_pref_ref_price_level10 = "Mid BP-OS";

        /// <summary>
        /// algo_NON_ALGO holds "NON_ALGO" with an underscore while NON_ALGO further down holds
        /// "NONALGO"; the two texts are not equal.
        /// </summary>
        public const string algo_ALGO = "ALGO";
        public const string algo_NON_ALGO = "NON_ALGO";
        /// <summary>
        /// "Auto" and "Manual" appear twice, for reference price type and for aggression, with the
        /// same text, so a value can't say which setting it came from; gchAuto and gchManual
        /// further down are one-letter char forms.
        /// </summary>
        public const string algo_pref_ref_price_type1 = "Auto";
        public const string algo_pref_ref_price_type2 = "Manual";

        public const string algo_pref_aggress1 = "Auto";
        public const string algo_pref_aggress2 = "Manual";
        
        /// <summary>
        /// "NSE", "BSE" and "ALL" equal EXCHANGE_NSE, EXCHANGE_BSE and EXCHANGE_ALL.
        /// </summary>
        public const string algo_pref_exh1 = "NSE";
        public const string algo_pref_exh2 = "BSE";
        public const string algo_pref_exh3 = "ALL";
        #endregion

        #region Queries for AlgoPrferenceXml creation
        /// <summary>
        /// XML element names for algo preferences, all prefixed algopref_ and grouped per strategy.
        /// XML names are case-sensitive, so a key must match its stored name letter for letter,
        /// spellings such as INTERAVAL and BUKL included; a value stored under an old name is not
        /// found under a new one.
        /// </summary>
        public const string gstrConstXmlalgopref_VWAP_START_TIME = "algopref_VWAP_START_TIME"; //0
        public const string gstrConstXmlalgopref_VWAP_END_TIME = "algopref_VWAP_END_TIME";

        public const string gstrConstXmlalgopref_CASHFUT_START_TIME = "algopref_CASHFUT_START_TIME";
        public const string gstrConstXmlalgopref_CASHFUT_END_TIME = "algopref_CASHFUT_END_TIME";

        public const string gstrConstXmlalgopref_RO_START_TIME = "algopref_RO_START_TIME";
        public const string gstrConstXmlalgopref_RO_END_TIME = "algopref_RO_END_TIME";

        /// <summary>
        /// The root element name; it lacks the algopref_ prefix, so a search for that prefix won't
        /// find it.
        /// </summary>
        public const string gstrConstXmlAlgoUserPreferences = "ALGOPREFERENCES";

        /// <summary>
        /// ICEBERG keys; each _SEL key pairs by name with a value key, e.g. MAX_DISCLOSED_QTY_SEL
        /// with MAX_DISCLOSED_QTY.
        /// </summary>
        public const string gstrConstXmlalgopref_ICEBERG_START_TIME = "algopref_ICEBERG_START_TIME"; //1
        public const string gstrConstXmlalgopref_ICEBERG_END_TIME = "algopref_ICEBERG_END_TIME";
        public const string gstrConstXmlalgopref_ICEBERG_REF_PRICE_TYPE = "algopref_ICEBERG_REF_PRICE_TYPE";
        public const string gstrConstXmlalgopref_ICEBERG_REF_PRICE_LEVEL = "algopref_ICEBERG_REF_PRICE_LEVEL";
        public const string gstrConstXmlalgopref_ICEBERG_ORDER_INTERVAL = "algopref_ICEBERG_ORDER_INTERVAL";
        public const string gstrConstXmlalgopref_ICEBERG_MAX_PER_VOLUME = "algopref_ICEBERG_MAX_PER_VOLUME";
        public const string gstrConstXmlalgopref_ICEBERG_MAX_DISCLOSED_QTY_SEL = "algopref_ICEBERG_MAX_DISCLOSED_QTY_SEL";
        public const string gstrConstXmlalgopref_ICEBERG_MAX_DISCLOSED_QTY = "algopref_ICEBERG_MAX_DISCLOSED_QTY";
        public const string gstrConstXmlalgopref_ICEBERG_MIN_DISCLOSED_QTY_SEL = "algopref_ICEBERG_MIN_DISCLOSED_QTY_SEL";
        public const string gstrConstXmlalgopref_ICEBERG_MIN_DISCLOSED_QTY = "algopref_ICEBERG_MIN_DISCLOSED_QTY";
        public const string gstrConstXmlalgopref_ICEBERG_RANDOMNESS = "algopref_ICEBERG_RANDOMNESS";
        public const string gstrConstXmlalgopref_ICEBERG_AGGRESSION_MONITOR_INTERAVAL = "algopref_ICEBERG_AGGRESSION_MONITOR_INTERAVAL";
        public const string gstrConstXmlalgopref_ICEBERG_BUKL_ALGO_QTY = "algopref_ICEBERG_BUKL_ALGO_QTY";
        public const string gstrConstXmlalgopref_ICEBERG_MKT_PROT_PCT = "algopref_ICEBERG_MKT_PROT_PCT";
        public const string gstrConstXmlalgopref_ICEBERG_VOL_AT_EXCH = "algopref_ICEBERG_VOL_AT_EXCH";

        /// <summary>
        /// POV, TWAP, ICEBERG and VWAP each have a MKT_PROT_PCT and a VOL_AT_EXCH key, differing
        /// only in the strategy part, e.g. algopref_POV_VOL_AT_EXCH versus
        /// algopref_TWAP_VOL_AT_EXCH.
        /// </summary>
        public const string gstrConstXmlalgopref_POV_START_TIME = "algopref_POV_START_TIME"; //2
        public const string gstrConstXmlalgopref_POV_END_TIME = "algopref_POV_END_TIME";
        public const string gstrConstXmlalgopref_POV_TARGET_PER_VOL = "algopref_POV_TARGET_PER_VOL";
        public const string gstrConstXmlalgopref_POV_SLICE_INTERVAL = "algopref_POV_SLICE_INTERVAL";
        public const string gstrConstXmlalgopref_POV_MAX_ORDER_QTY_SEL = "algopref_POV_MAX_ORDER_QTY_SEL";
        public const string gstrConstXmlalgopref_POV_MAX_ORDER_QTY_VAL = "algopref_POV_MAX_ORDER_QTY_VAL";
        public const string gstrConstXmlalgopref_POV_AGGRESSIVENESS = "algopref_POV_AGGRESSIVENESS";
        public const string gstrConstXmlalgopref_POV_AGGRESSION = "algopref_POV_AGGRESSION";
        public const string gstrConstXmlalgopref_POV_AGGRESSION_MONITOR_INTERAVAL = "algopref_POV_AGGRESSION_MONITOR_INTERAVAL";
        public const string gstrConstXmlalgopref_POV_RANDOMNESS_SEL = "algopref_POV_RANDOMNESS_SEL";
        public const string gstrConstXmlalgopref_POV_RANDOMNESS = "algopref_POV_RANDOMNESS";
        public const string gstrConstXmlalgopref_POV_BUKL_ALGO_QTY = "algopref_POV_BUKL_ALGO_QTY";
        public const string gstrConstXmlalgopref_POV_MKT_PROT_PCT = "algopref_POV_MKT_PROT_PCT";
        public const string gstrConstXmlalgopref_POV_VOL_AT_EXCH = "algopref_POV_VOL_AT_EXCH";

        /// <summary>
        /// TWAP uses REF_PRICE_TYPE_LEVEL where ICEBERG uses REF_PRICE_LEVEL, so the two
        /// strategies' level keys don't share a suffix.
        /// </summary>
        public const string gstrConstXmlalgopref_TWAP_START_TIME = "algopref_TWAP_START_TIME"; //3
        public const string gstrConstXmlalgopref_TWAP_END_TIME = "algopref_TWAP_END_TIME";
        public const string gstrConstXmlalgopref_TWAP_REF_PRICE_TYPE = "algopref_TWAP_REF_PRICE_TYPE";
        public const string gstrConstXmlalgopref_TWAP_REF_PRICE_TYPE_LEVEL = "algopref_TWAP_REF_PRICE_TYPE_LEVEL";
        public const string gstrConstXmlalgopref_TWAP_MAX_PERCENT_VOLUME = "algopref_TWAP_MAX_PERCENT_VOLUME";
        public const string gstrConstXmlalgopref_TWAP_SLICE_INTERVAL = "algopref_TWAP_SLICE_INTERVAL";
        public const string gstrConstXmlalgopref_TWAP_MAX_ORDER_QTY = "algopref_TWAP_MAX_ORDER_QTY";
        public const string gstrConstXmlalgopref_TWAP_AGGRESSIVENESS = "algopref_TWAP_AGGRESSIVENESS";
        public const string gstrConstXmlalgopref_TWAP_RANDOMNESS_SEL = "algopref_TWAP_RANDOMNESS_SEL";
        public const string gstrConstXmlalgopref_TWAP_RANDOMNESS = "algopref_TWAP_RANDOMNESS";
        public const string gstrConstXmlalgopref_TWAP_AGGRESSION_MONITOR_INTERAVAL = "algopref_TWAP_AGGRESSION_MONITOR_INTERAVAL";
        public const string gstrConstXmlalgopref_TWAP_BUKL_ALGO_QTY = "algopref_TWAP_BUKL_ALGO_QTY";
        public const string gstrConstXmlalgopref_TWAP_MKT_PROT_PCT = "algopref_TWAP_MKT_PROT_PCT";
        public const string gstrConstXmlalgopref_TWAP_VOL_AT_EXCH = "algopref_TWAP_VOL_AT_EXCH";

        /// <summary>
        /// The VWAP start and end time keys sit at the top of the region, not with these; this
        /// block has both a QTY_RANDOMNESS pair and a RANDOMNESS pair.
        /// </summary>
        public const string gstrConstXmlalgopref_VWAP_TARGET_VWAP = "algopref_VWAP_TARGET_VWAP";//4
        public const string gstrConstXmlalgopref_VWAP_TARGET_VWAP_PRICE = "algopref_VWAP_TARGET_VWAP_PRICE";
        public const string gstrConstXmlalgopref_VWAP_MAX_PERCENT_VOLUME = "algopref_VWAP_MAX_PERCENT_VOLUME";
        public const string gstrConstXmlalgopref_VWAP_SLICE_INTERVAL = "algopref_VWAP_SLICE_INTERVAL";
        public const string gstrConstXmlalgopref_VWAP_SUB_SLICE_INTERVAL = "algopref_VWAP_SUB_SLICE_INTERVAL";
        public const string gstrConstXmlalgopref_VWAP_AGGRESSIVENESS = "algopref_VWAP_AGGRESSIVENESS";
        public const string gstrConstXmlalgopref_VWAP_AGGRESSION = "algopref_VWAP_AGGRESSION";
        public const string gstrConstXmlalgopref_VWAP_AGGRESSION_MONITOR_INTERAVAL = "algopref_VWAP_AGGRESSION_MONITOR_INTERAVAL";
        public const string gstrConstXmlalgopref_VWAP_MAX_ORDER_MOD = "algopref_VWAP_MAX_ORDER_MOD";
        public const string gstrConstXmlalgopref_VWAP_MAX_ORDER_QTY = "algopref_VWAP_MAX_ORDER_QTY";
        public const string gstrConstXmlalgopref_VWAP_QTY_RANDOMNESS_SEL = "algopref_VWAP_QTY_RANDOMNESS_SEL";
        public const string gstrConstXmlalgopref_VWAP_QTY_RANDOMNESS = "algopref_VWAP_QTY_RANDOMNESS";
        public const string gstrConstXmlalgopref_VWAP_RANDOMNESS_SEL = "algopref_VWAP_RANDOMNESS_SEL";
        public const string gstrConstXmlalgopref_VWAP_RANDOMNESS = "algopref_VWAP_RANDOMNESS";
        public const string gstrConstXmlalgopref_VWAP_MKT_PROT_PCT = "algopref_VWAP_MKT_PROT_PCT";
        public const string gstrConstXmlalgopref_VWAP_VOL_AT_EXCH = "algopref_VWAP_VOL_AT_EXCH";
        /// <summary>
        /// General keys shared by the strategies: exchange, times, six tick keys, per-exchange
        /// quantity percentages and auto refresh.
        /// </summary>
        public const string gstrConstXmlalgopref_GEN_EXCH = "algopref_GEN_EXCH";

        public const string gstrConstXmlalgopref_START_TIME = "algopref_START_TIME";
        public const string gstrConstXmlalgopref_END_TIME = "algopref_END_TIME";
        /// <summary>
        /// GEN_TICK0 to GEN_TICK5 are six separate keys with the digit in the name, so tick i maps
        /// to "algopref_GEN_TICK" + i.
        /// </summary>
        public const string gstrConstXmlalgopref_GEN_TICK0 = "algopref_GEN_TICK0";
        public const string gstrConstXmlalgopref_GEN_TICK1 = "algopref_GEN_TICK1";
        public const string gstrConstXmlalgopref_GEN_TICK2 = "algopref_GEN_TICK2";
        public const string gstrConstXmlalgopref_GEN_TICK3 = "algopref_GEN_TICK3";
        public const string gstrConstXmlalgopref_GEN_TICK4 = "algopref_GEN_TICK4";
        public const string gstrConstXmlalgopref_GEN_TICK5 = "algopref_GEN_TICK5";
        public const string gstrConstXmlalgopref_GEN_BSE_QTY_PER = "algopref_GEN_BSE_QTY_PER";
        public const string gstrConstXmlalgopref_GEN_NSE_QTY_PER = "algopref_GEN_NSE_QTY_PER";
        public const string gstrConstXmlalgopref_GEN_ALGO_AUTO_REFRESH = "algopref_GEN_ALGO_AUTO_REFRESH";
        public const string gstrConstXmlalgopref_GEN_ALGO_AUTO_REFRESH_VALUE = "algopref_GEN_ALGO_AUTO_REFRESH_VALUE";
        public const string gstrConstXmlalgopref_GEN_ML_PRICE_RANGE_PCT = "algopref_GEN_ML_PRICE_RANGE_PCT";


        //Algo 78
        public const string gstrConstXmlalgopref_CASHFUT_TARGET_DIFF_TYPE = "algopref_CASHFUT_TARGET_DIFF_TYPE";
        /// <summary>
        /// Cash-futures keys; the RO block below repeats most suffixes (TARGET_DIFF_TYPE,
        /// ALGO_PROCESS, QTY_CAP, WAIT_TIME) with RO in place of CASHFUT.
        /// </summary>
        public const string gstrConstXmlalgopref_CASHFUT_TARGET_DIFF_PRICE = "algopref_CASHFUT_TARGET_DIFF_PRICE";
        public const string gstrConstXmlalgopref_CASHFUT_MIN_TARGET_DIFF_PRICE = "algopref_CASHFUT_MIN_TARGET_DIFF_PRICE";
        public const string gstrConstXmlalgopref_CASHFUT_ALGO_PROCESS = "algopref_CASHFUT_ALGO_PROCESS";
        public const string gstrConstXmlalgopref_CASHFUT_VISIBLE_CASH_QTY = "algopref_CASHFUT_VISIBLE_CASH_QTY";
        public const string gstrConstXmlalgopref_CASHFUT_QTY_CAP = "algopref_CASHFUT_QTY_CAP";
        public const string gstrConstXmlalgopref_CASHFUT_CAP_VALUE = "algopref_CASHFUT_CAP_VALUE";
        public const string gstrConstXmlalgopref_CASHFUT_STRICT_PRICE_DIFF = "algopref_CASHFUT_STRICT_PRICE_DIFF";
        public const string gstrConstXmlalgopref_CASHFUT_FCT_OF_LOT2_PER = "algopref_CASHFUT_FCT_OF_LOT2_PER";
        public const string gstrConstXmlalgopref_CASHFUT_AGGRESSION_LEVEL = "algopref_CASHFUT_AGGRESSION_LEVEL";
        public const string gstrConstXmlalgopref_CASHFUT_AGGRESSION_MONITOR_INTERAVAL = "algopref_CASHFUT_AGGRESSION_MONITOR_INTERAVAL";
        public const string gstrConstXmlalgopref_CASHFUT_WAIT_TIME = "algopref_CASHFUT_WAIT_TIME";
        //Algo 79
        public const string gstrConstXmlalgopref_RO_TARGET_DIFF_TYPE = "algopref_RO_TARGET_DIFF_TYPE";
        /// <summary>
        /// RO has ACTION_SETTING_TYPE and ACTION_SETTING, which CASHFUT lacks, and no
        /// VISIBLE_CASH_QTY.
        /// </summary>
        public const string gstrConstXmlalgopref_RO_TARGET_DIFF_PRICE = "algopref_RO_TARGET_DIFF_PRICE";
        public const string gstrConstXmlalgopref_RO_MIN_TARGET_DIFF_PRICE = "algopref_RO_MIN_TARGET_DIFF_PRICE";
        public const string gstrConstXmlalgopref_RO_ALGO_PROCESS = "algopref_RO_ALGO_PROCESS";
        public const string gstrConstXmlalgopref_RO_QTY_CAP = "algopref_RO_QTY_CAP";
        public const string gstrConstXmlalgopref_RO_CAP_VALUE = "algopref_RO_CAP_VALUE";
        public const string gstrConstXmlalgopref_RO_STRICT_PRICE_DIFF = "algopref_RO_STRICT_PRICE_DIFF";
        public const string gstrConstXmlalgopref_RO_ACTION_SETTING_TYPE = "algopref_RO_ACTION_SETTING_TYPE";
        public const string gstrConstXmlalgopref_RO_ACTION_SETTING = "algopref_RO_ACTION_SETTING";
        public const string gstrConstXmlalgopref_RO_AGGRESSION_MONITOR_INTERAVAL = "algopref_RO_AGGRESSION_MONITOR_INTERAVAL";
        public const string gstrConstXmlalgopref_RO_AGGRESSION_LEVEL = "algopref_RO_AGGRESSION_LEVEL";
        public const string gstrConstXmlalgopref_RO_FCT_OF_LOT2_PER = "algopref_RO_FCT_OF_LOT2_PER";
        public const string gstrConstXmlalgopref_RO_WAIT_TIME = "algopref_RO_WAIT_TIME";
        //Algo 80
        public const string gstrConstXmlalgopref_SW_ALGO_STRATEGY = "algopref_SW_ALGO_STRATEGY";
        /// <summary>
        /// Only the first three keys of this block are SWITCH keys; the CASHFUT and RO keys after
        /// them belong to those strategies despite their place here.
        /// </summary>
        public const string gstrConstXmlalgopref_SW_QTY_CAP = "algopref_SW_QTY_CAP";
        public const string gstrConstXmlalgopref_SW_CHARGES = "algopref_SW_CHARGES";
        public const string gstrConstXmlalgopref_CASHFUT_MAX_DISC_QTY = "algopref_CASHFUT_MAX_DISC_QTY";
        public const string gstrConstXmlalgopref_CASHFUT_THRESHHOLD = "algopref_CASHFUT_THRESHHOLD";
        public const string gstrConstXmlalgopref_CASHFUT_TICK_SIZE = "algopref_CASHFUT_TICK_SIZE";
        public const string gstrConstXmlalgopref_CASHFUT_MKT_PROT_PCT = "algopref_CASHFUT_MKT_PROT_PCT";
        public const string gstrConstXmlalgopref_RO_MAX_DISC_QTY = "algopref_RO_MAX_DISC_QTY";
        public const string gstrConstXmlalgopref_RO_TICK_SIZE = "algopref_RO_TICK_SIZE";
        public const string gstrConstXmlalgopref_RO_MKT_PROT_PCT = "algopref_RO_MKT_PROT_PCT";
        // Switch algo timing
        public const string gstrConstXmlalgopref_SW_START_TIME = "algopref_SW_START_TIME";
        /// <summary>
        /// Follows the same algopref_&lt;STRATEGY&gt;_END_TIME shape as the other strategies.
        /// </summary>
        public const string gstrConstXmlalgopref_SW_END_TIME = "algopref_SW_END_TIME";
        #endregion

        #region Algoval for pref type
        /// <summary>
        /// Algo_Strategy_SWITCH and SWITCH_ALGO share "SWITCH", so the text doesn't tell a strategy
        /// name from an algo kind.
        /// </summary>
        public const string Algo_Strategy_POV = "POV";
        public const string Algo_Strategy_VWAP = "VWAP";
        public const string Algo_Strategy_TWAP = "TWAP";
        public const string Algo_Strategy_ICEBERG = "ICEBERG";
        public const string Algo_Strategy_CASHARB = "CASHARB";
        public const string Algo_Strategy_ROLLOVER = "ROLLOVER";
        public const string Algo_Strategy_SWITCH = "SWITCH";

        /// <summary>
        /// SINGLE_FULL and MULTILEG_FULL are whole strings of their own; SINGLE_ALGO + "_FULL"
        /// happens to produce the same text as SINGLE_ALGO_FULL.
        /// </summary>
        public const string SINGLE_ALGO = "SINGLE";
        public const string SINGLE_ALGO_FULL = "SINGLE_FULL";
        public const string MULTI_ALGO = "MULTI";
        public const string MULTI_LEG_ALGO = "MULTILEG";
        public const string MULTI_LEG_ALGO_FULL = "MULTILEG_FULL";
        public const string NON_ALGO = "NONALGO";
        public const string SWITCH_ALGO = "SWITCH";
        public const string MULTIPLE_ALGOS = "Multiple";
        public const string ORDER_BLOTTER = "ORDER_BLOTTER";
        public const string ALGO_ORDER_BLOTTER = "ALGO_ORDER_BLOTTER";
        /// <summary>
        /// Order count limits; a loop bound of i &lt; MAX_NO_OF_SWITCH_ORDERS covers indexes 0 to
        /// 18.
        /// </summary>
        public const int MAX_NO_OF_ML_ORDERS = 2;
        public const int MAX_NO_OF_SWITCH_ORDERS = 19;
        #endregion
        #region ORDINSTRUCT
        /// <summary>
        /// "9999" is text, so it compares as text; "09999" would not match.
        /// </summary>
        public const string CONST_FIXALGO_CHILDOIBNUM = "9999";
        public const string CONST_FIX_ALGO = "Algo";
        #endregion
        #region cashfut
        /// <summary>
        /// Cash-arbitrage choices; "Absolute" and "Percentage" occur in more than one group (target
        /// difference, quantity, action), so a value only makes sense alongside its setting.
        /// </summary>
        public const string algo_cash_tardiff1 = "Yield(BPS)";
        public const string algo_cash_tardiff2 = "Absolute";
        public const string algo_cash_refpricelevel = "MKT";
        public const string algo_cash_algopro1 = "Parallel";
        public const string algo_cash_algopro2 = "Sequential";
        public const string algo_cash_qtypro1 = "Absolute";
        public const string algo_cash_qtypro2 = "Percentage";
        public const string algo_cash_actset1 = "Reactive";
        public const string algo_cash_actset2 = "Proactive";
        public const string algo_cash_actset3 = "Percentage";
        #endregion

        public const int DL_BFSL_SEC_LEN = 30;
        public const int DL_BFSL_MKT_LEN = 5;

        #region Registry and Configuration Keys
        /// <summary>
        /// Ends in a backslash while the section consts start with one, so path +
        /// gstrConstRegistryApplicationName + section reads HKEY_CURRENT_USER\Software\VB and VBA
        /// Program Settings\DTWS\Logon. That tree is where Visual Basic's SaveSetting and
        /// GetSetting keep per-user values, and Registry.GetValue accepts a full key name starting
        /// with HKEY_CURRENT_USER.
        /// </summary>
        public const string gstrConstRegistryApplicationPath = "HKEY_CURRENT_USER\\Software\\VB and VBA Program Settings\\";
        public const string gstrConstRegistryApplicationName = "DTWS";
        public const string gstrConstRegistryApplicationSectionForLogon = "\\Logon";
        public const string gstrConstRegistryApplicationSectionForFTP = "\\LastFTPTime";
        /// <summary>
        /// Value names under the Logon key; the XML settings further down reuse DisplayMode,
        /// NetworkMode, FtpMode and ProxyPort, but the server address is "MCAddr" here and
        /// "ServerAddress" there, and "Multigroup" here is "MultiGroup" there, so the two stores
        /// can't share one name.
        /// </summary>
        public const string gstrConstRegistryDisplayMode = "DisplayMode";
        public const string gstrConstRegistryNetworkdMode = "NetworkMode";
        public const string gstrConstRegistryFtpMode = "FtpMode";
        public const string gstrConstRegistryServerAddress = "MCAddr";
        public const string gstrConstRegistryMultigroup = "Multigroup";
        public const string gstrConstRegistryProxyPort = "ProxyPort";
        public const string gstrConstRegistryPublicKeyPath = "PublicKeyPath";
        public const string gstrConstRegistryPublicKeyFileName = "PublicKey.pem";
        /// <summary>
        /// Starts with a backslash like the Logon and LastFTPTime sections, so it joins straight
        /// onto the application name; gstrSequenceValue names the value inside it.
        /// </summary>
        public const string gstrConstRegistryMFOrderSequenceNo = "\\MFOrderSequenceNo";
        public const string gstrSequenceValue = "SequenceValue";
        public const string gstrConstCryptoMatrix = "CryptoMatrix.dll";
        /// <summary>
        /// The .mdb extension here is the one gstrConstFileExentionForMDI also holds.
        /// </summary>
        public const string gstrConstErrorFileName = "Error.mdb";
        public const short Len_SessionKey = 258;
        public const string gstrConstDesstructSessionKey1Value = "DESKEY08";
        /// <summary>
        /// Compile-time true, so any branch on it is fixed when the caller is built.
        /// </summary>
        public const bool gblnConstEncrypted = true;
        public const int gbintConstORSConnected = 120;
        public const int gintLenLogon = 12;
        public const int gintQueryLen = 5;
        public const string gstrConstTWSStopProgressBar = "ProgressStop";
        public const string gstrConstTWSStopProgressBarWinsock = "ErrorWinSock";
        /// <summary>
        /// User kinds as chars; T, H, O and W are also keys of Source, and TRADER_USER,
        /// SALES_TRADER and INQUIRY_USER further down repeat T, H and Q.
        /// </summary>
        public const char gstrConstTRADER_USER = 'T';
        public const char gstrConstSALES_TRADER = 'H';
        public const char gstrConstOPERATOR_USER = 'O';
        public const char gstrConstSPEEDEX_USER = 'W';
        public const char gstrConstINQUIRY_USER = 'Q';
        /// <summary>
        /// "OWS" and "TWS" equal the OWS, TWS, CHANNEL_OWS and CHANNEL_TWS consts further down.
        /// </summary>
        public const string gstrOPERATOR_TERMINAL = "OWS";
        public const string gstrTRADER_TERMINAL = "TWS";
        public const string gstrSPEEDEX_TERMINAL = "STW";
        public const string gstrTRADER = "Trader";
        public const string gstrSALESTRADER = "SalesTrader";
        public const string ST_OPT_TYPE_LOCAL = "L";
        public const string ST_OPT_TYPE_GLOBAL = "G";
        /// <summary>
        /// Configuration names carry no extension; gstrConstFileExentionForXML holds ".xml" for a
        /// name that needs one.
        /// </summary>
        public const string gstrConstXmlApplicationConfigFileName = "Appconfig";
        /// <summary>
        /// gstrConstXmlRoot further down is also "AppSettings", so either const selects the same
        /// element.
        /// </summary>
        public const string gstrConstXmlAppConfigRoot = "AppSettings";
        public const string gstrConstXmlAppConfigRootForBlotter = "AppSettingsBlotter";
        public const string gstrConstXmlAppConfigRootForMktWatch = "AppSettingsMktWatch";
        public const string gstrConstXmlAppConfigRootForOISequence = "OISequence";
        public const string gstrConstXmlPreferenceFileName = "Preferences";
        public const string gstrConstXmlAlgoPreferenceFileName = "AlgoPreferences";
        public const string gstConstHtmlSipTermsRoot = "SIPTerms";
        public const string gstConstHtmlFATCA = "FATCA";
        public const string gstrConstSqliteexe = "sqlite3";
        public const string gstrConstXmlFeaturePrivilegesFileName = "FeaturePrivileges";
        public const string gstrConstXmlSettingsRoot = "SETTINGS";
        public const string gstrConstXmlSettingsChildFTP = "FTP";
        public const string gstrConstXmlSettingsChildFTPLogin = "FTPLogin";
        public const string gstrConstXmlSettingsChildFTPFastLogin = "FTPFastLogin";
        public const string gstrConstXmlSettingsChildObligationFTP = "ObligationFTP";
        public const string gstrConstXmlSettingsChildMFFTP = "MFFTP";
        public const string gstrConstXmlSettingsChildMFSwitchFTP = "MFSwitchFTP";
        public const string gstrConstXmlSettingsChildDOWNLOAD = "DOWNLOAD";
        public const string gstrConstSettingsNodeFtpFile = "File";
        /// <summary>
        /// gstrConstSettingsDownloadModeFTP and gstrConstXmlSettingsChildFTP are both "FTP", a mode
        /// value and a node name sharing one text.
        /// </summary>
        public const string gstrConstSettingsDownloadModeBOTH = "BOTH";
        public const string gstrConstSettingsDownloadModeFTP = "FTP";
        public const string gstrConstSettingsDownloadModeSFTP = "SFTP";
        /// <summary>
        /// Attribute names on a File node; XML names are case-sensitive, so "flag" wouldn't match
        /// "Flag".
        /// </summary>
        public const string gstrConstSettingsFileAttributeFlag = "Flag";
        public const string gstrConstSettingsFileAttributeLocalName = "LocalName";
        public const string gstrConstSettingsFileAttributeMode = "Mode";
        public const string gstrConstSettingsFileAttributeType = "Type";
        public const string gstrConstSettingsFileAttributeValue = "Value";
        /// <summary>
        /// A sentinel word compared as a string, distinct from an attribute that is simply absent.
        /// </summary>
        public const string gstrConstSettingsFileException = "NOTHING";
        public const string gstrConstSettingsFileFlag = "FLAG";
        public const string gstrConstSettingsFileForBranchId = "BRANCHID";
        public const string gstrConstSettingsFileForBrokerID = "BROKERID";
        public const string gstrConstSettingsFileForCurrentVersionNo = "CURRENTVERSIONNO";
        public const string gstrConstSettingsFileForRoleID = "ROLEID";
        public const string gstrConstSettingsFileForEntityId = "ENTITYID";
        /// <summary>
        /// Mode flags as the strings "1" and "0", so they compare with attribute text without
        /// parsing.
        /// </summary>
        public const string gstrConstSettingsFileisModeValue = "1";
        public const string gstrConstSettingsFileNotModeValue = "0";
        public const string gstrConstSettingsFileAttributeFtpMode = "FTPMode";
        public const string gstrConstSettingsFileAttributeDownloadMode = "DownloadMode";
        public const string gstrConstSettingsFileAttributeTranscode = "TransCode";
        public const string gstrConstSettingsFileAttributeTable = "Table";
        /// <summary>
        /// Settings node names per grid, split into _BUY and _SELL names where a grid has a buy and
        /// a sell layout.
        /// </summary>
        public const string gstrConstXmlSettingsChildBulkOrderBlotter = "BULK_ORDER_BLOTTER";
        public const string gstrConstXmlSettingsChildAddSecurityList = "ADD_SECURITY_SECURITY_LIST";
        public const string gstrConstXmlSettingsChildAddSecuritySelect = "ADD_SECURITY_SECURITY_SELECT";
        public const string gstrConstXmlSettingsChildPendingOrderBlotterBuy = "PENDING_ORDER_BLOTTER_BUY";
        public const string gstrConstXmlSettingsChildPendingOrderBlotterSell = "PENDING_ORDER_BLOTTER_SELL";
        public const string gstrConstXmlSettingsChildBulkModOrderBlotterBuy = "BULK_ORDER_MOD_BLOTTER_BUY";
        public const string gstrConstXmlSettingsChildBulkModOrderBlotterSell = "BULK_ORDER_MOD_BLOTTER_SELL";
        public const string gstrConstXmlSettingsChildPrevTradesBuy = "PREVIOUS_TRADES_BUY";
        public const string gstrConstXmlSettingsChildPrevTradesSell = "PREVIOUS_TRADES_SELL";
        public const string gstrConstXmlSettingsChildNetPosition = "NETPOSITION";
        /// <summary>
        /// The activity log nodes come in two pairs, with and without a _T suffix, four names in
        /// all.
        /// </summary>
        public const string gstrConstXmlSettingsChildActivityLogbuyT = "ACTIVITY_LOG_BUY_T";
        public const string gstrConstXmlSettingsChildActivityLogSellT = "ACTIVITY_LOG_SELL_T";
        public const string gstrConstXmlSettingsChildActivityLogbuy = "ACTIVITY_LOG_BUY";
        public const string gstrConstXmlSettingsChildActivityLogSell = "ACTIVITY_LOG_SELL";
        public const string gstrConstXmlSettingsChildMultipleIndexEnquiry = "MKT_INDEX_INFORMATION";
        public const string gstrConstXmlSettingsChildTopGainers = "TOP_TEN_GAINERS";
        public const string gstrConstXmlSettingsChildTopLosers = "TOP_TEN_LOSERS";
        public const string gstrConstXmlSettingsChildPrtfSecurities = "PORTFOLIO_SECURITIES";
        public const string gstrConstXmlSettingsChildPortfolios = "PORTFOLIOS";
        public const string gstrConstXmlSettingsChildTradeActivity = "TRADE_ACTIVITY";
        public const string gstrConstXmlSettingsChildLimitsFunds = "LIMITS_FUNDS";
        public const string gstrConstXmlSettingsChildLimitsSecurity = "LIMITS_SECURITY";
        public const string gstrConstXmlSettingsChildLimitsPrtflFundBal = "PORTFOLIO_FUND_BAL";
        public const string gstrConstXmlSettingsChildLimitsPrtflSecBal = "PORTFOLIO_SEC_BAL";
        public const string gstrConstXmlSettingsChildLimitsRealizedPL = "REALIZED_P_L";
        public const string gstrConstXmlSettingsChildLimitsOrdHistory = "ORDER_HISTORY";
        public const string gstrConstXmlSettingsChildLimitsTrdHistory = "TRADE_HISTORY";
        public const string gstrConstXmlSettingsChildLimitsCorpActHist = "CORP_ACT_HIST";
        public const string gstrConstXmlSettingsChildLimitsFundBlockBalDrill = "FUND_BLOCK_BAL_DRILL";
        public const string gstrConstXmlSettingsChildLimitsFundTotalBalDrill = "FUND_TOTAL_BAL_DRILL";
        public const string gstrConstXmlSettingsChildLimitsSecBlockBalDrill = "SEC_BLOCK_BAL_DRILL";
        public const string gstrConstXmlSettingsChildLimitsSecTotalBalDrill = "SEC_TOTAL_BAL_DRILL";
        public const string gstrConstXmlSettingsChildLIMITS_SECURITYVALUATION = "LIMITS_SECURITYVALUATION";
        public const string gstrConstXmlSettingsChildLimitsMarginAmountFunds = "MARGIN_AMOUNT_FUNDS";
        public const string gstrConstXmlSettingsChildLimitsMarginAmountSecurity = "MARGIN_AMOUNT_SECURITY";
        public const string gstrConstXmlSettingsChildLimitsNotification = "NOTIFICATION";
        public const string gstrConstXmlSettingsChildLimitsCashFlow = "CASH_FLOW";
        public const string gstrConstXmlSettingsEVoting = "EVOTING";
        /// <summary>
        /// Per-exchange attribute names; "NSE" and "BSE" equal EXCHANGE_NSE and EXCHANGE_BSE, while
        /// the Drv, MF and CDX forms are separate names.
        /// </summary>
        public const string gstrConstSettingsFileAttributeNSE = "NSE";
        public const string gstrConstSettingsFileAttributeNSEDrv = "NSEDrv";
        public const string gstrConstSettingsFileAttributeBSE = "BSE";
        public const string gstrConstSettingsFileAttributeBSEDrv = "BSEDrv";
        public const string gstrConstSettingsFileAttributeBSEMF = "BSEMF";
        public const string gstrConstSettingsFileAttributeNSEMF = "NSEMF";
        public const string gstrConstSettingsFileAttributeNSECDX = "NSECDX";
        public const string gstrConstSettingsFileAttributeBSECDX = "BSECDX";
        public const string gstrConstSettingsFileAttributeMCX = "MCX";
        public const string gstrConstSettingsFileAttributeNCDEX = "NCDEX";
        public const string gstrConstSettingsFileAttributeOperation = "Operation";
        public const string gstrConstSettingsFileAttributeIsNecessary = "IsNecessary";
        public const string gstrConstSettingsFileAttributeHTable = "HTable";
        public const string gstrConstSettingsFileAttributeDateCheck = "DateCheck";
        /// <summary>
        /// A three-letter currency code in the ISO 4217 shape.
        /// </summary>
        public const string gstrConstDefaultCurrency = "SAR";
        public const string gstrconstAllValues = "ALL";
        /// <summary>
        /// "-1" as text; gstrConstALLValue further down is also "-1", so "not applicable" and "all"
        /// look the same once stored.
        /// </summary>
        public const string gstrConstNotApplicable = "-1";
        public const string gstrConstBuy = "BUY";
        public const string gstrConstSell = "SELL";
        public const string gstrConstYes = "YES";
        public const string gstrConstNo = "NO";
        /// <summary>
        /// .NET custom formats: "0.000" rounds to three decimals, 12.3456 giving "12.346", and "0"
        /// drops the decimals, 12.6 giving "13".
        /// </summary>
        public const string gstrconstFormatDecimal = "0.000";
        public const string gstrconstFormatQty = "0";
        public const string constValueOne = "1";
        /// <summary>
        /// The trailing space lets an argument follow directly, e.g. "-df " + "a.gz" gives "-df
        /// a.gz"; for gunzip, -d decompresses and -f forces an overwrite. gstrExecmdDf further down
        /// holds the same text.
        /// </summary>
        public const string gstrConstExecmdDf = "-df ";
        public const string gstrConstForwardSlash = "/";
        public const string gstrConstBackSlash = "\\";
        /// <summary>
        /// A float holding the backspace character code 8; comparing a char with it widens the
        /// char, so (float)'\b' == 8f is true.
        /// </summary>
        public const float gintConstKeyCharBackSpace = 8f;
        /// <summary>
        /// Extensions come with a dot (".gz", ".txt", ".exe", ".mdb", ".xml", ".html") or without
        /// (gz, txt, tar.gz): "file" + gstrConstExtnGz is "file.gz", but "file" +
        /// gstrConstFileExentionForGZ is "filegz". Path.GetExtension returns the dotted form and
        /// only the last part, so "a.tar.gz" gives ".gz", not "tar.gz".
        /// </summary>
        public const string gstrConstExtnGz = ".gz";
        public const string gstrConstExtnTxt = ".txt";
        public const string gstrConstFileExentionForGZ = "gz";
        public const string gstrConstFileExentionForText = "txt";
        public const string gstrConstFileExentionForTarGz = "tar.gz";
        public const string gstrConstFileExentionForMDI = ".mdb";
        public const string gstrConstFileExentionForXML = ".xml";
        public const string gstrConstDot = ".";
        public const string gstrConstExtnExe = ".exe";
        /// <summary>
        /// gstrPipe further down holds the same "|"; string.Split on it keeps an empty field
        /// between two adjacent pipes.
        /// </summary>
        public const string gstrConstPipeSeparator = "|";
        public const string gstrConstAutoUpdate = "AutoUpdate";
        public const string gstrConstFileExentionForHTML = ".html";
        public const string gstrConstXmlApplicationConfigurationChildMatrix = "Matrix";
        public const string gstrConstXmlApplicationConfigurationChildLog = "Log";
        public const string gstrApplicationDirectory = "ApplicationDirectory";
        public const string gstrApplicationNmae = "Name";
        public const string gstrConstXmlRoot = "AppSettings";
        public const string gstrConstXmlUserLang = "CultureSettings";
        public const string gstrConstXmlUserCulture = "UserCulture";
        public const string gstrConstXmlUserFormSettings = "FormSettings";
        public const string gstrConstXmlUserPreferences = "UserPreferences";
        public const string gstrConstXmlMarketWatch = "Market_Watch";
        public const string gstrConstXmlOrderBlotter = "Order_Blotter";
        public const string gstrConstXmlButton = "Button";
        public const string gstrConstXmlStyle = "Style";
        /// <summary>
        /// "FontName" here and gstrConstFontName's "FONTNAME" differ in case, so an XML lookup with
        /// one won't find the other.
        /// </summary>
        public const string gstrConstXmlFontName = "FontName";
        public const string gstrConstXmlFontSize = "FontSize";
        public const string gstrConstXmlBackColor = "BackColor";
        public const string gstrConstXmlForeColor = "ForeColor";
        public const string gstrConstXmlBorderColor = "BorderColor";
        public const string gstrConstXmlMouseDownBackColor = "MouseDownBackColor";
        public const string gstrConstXmlMouseOverBackColor = "MouseOverBackColor";
        public const string gstrConstXmlBorderSize = "BorderSize";
        public const string gstrConstXmlDefaultValues = "DefaultValues";
        public const string gstrConstXmlDefaultValuesExch = "Exch";
        public const string gstrConstXmlDefaultValuesColor = "Color";
        public const string gstrConstXmlExchColor = "ExchColor";
        public const string gstrConstXmlUserDefinedColors = "UserDefinedColors";
        public const string gstrConstXmlDefaultDefinedColors = "DefaultDefinedColors";
        public const string gstrConstXmlUserDefinedHeaderFont = "UserDefinedHeaderFont";
        public const string gstrConstXmlHeaderFontFamily = "HeaderFontFamily";
        public const string gstrConstXmlHeaderFontStyle = "HeaderFontStyle";
        public const string gstrConstXmlHeaderFontSize = "HeaderFontSize";
        public const string gstrConstXmlDefaultHeaderFont = "DefaultHeaderFont";
        /// <summary>
        /// gstrConstXmlUserDefinedExchColors and gstrConstXmlExchColor are both "ExchColor", one
        /// element name under two consts.
        /// </summary>
        public const string gstrConstXmlUserDefinedExchColors = "ExchColor";
        /// <summary>
        /// Several "Name" and "Value" consts exist here and below
        /// (gstrConstXmlDefaultDefinedColorsName, gstrApplicationNmae, gstrConstXmlName and
        /// others); they hold the same text, so any of them selects the same attribute.
        /// </summary>
        public const string gstrConstXmlUserDefinedColorsName = "Name";
        public const string gstrConstXmlUserDefinedColorsExchName = "ExchName";
        public const string gstrConstXmlUserDefinedColorsValue = "Value";
        public const string gstrConstXmlShowHorizontalGridLines = "ShowHorizontalGridLines";
        public const string gstrConstXmlShowVerticalGridLines = "ShowVerticalGridLines";
        public const string gstrConstXmlGridLinesColor = "GridLinesColor";
        public const string gstrConstXmlMarketWatchBackGround = "MarketWatchBackGround";
        /// <summary>
        /// gstrConstXmlGridFontSize equals gstrConstXmlFontSize, both "FontSize", so the parent
        /// element decides which font is meant.
        /// </summary>
        public const string gstrConstXmlGridFontFamily = "FontFamily";
        public const string gstrConstXmlGridFontStyle = "FontStyle";
        public const string gstrConstXmlGridFontSize = "FontSize";
        public const string gstrConstXmlSortAscending = "SortAscending";
        public const string gstrConstXmlGridRowHeight = "RowHeight";
        public const string gstrConstXmlDefaultDefinedColorsName = "Name";
        public const string gstrConstXmlEnableAutoSort = "EnableAutoSort";
        public const string gstrConstXmlGridFont = "Font";
        public const string gstrConstXmlUserDefinedGridFont = "UserDefinedGridFont";
        public const string gstrConstXmlUserDefinedGridLinesSettings = "UserDefinedGridLinesSettings";
        public const string gstrUserDefinedMaketWatchBackColor = "MarketWatchBackColorUserDefined";
        public const string gstrDefaultSavedMarketWatchBackColor = "MarketWatchBackColorDefaultSaved";
        public const string gstrBlotterDataFontUserDefined = "BlotterDataFontUserDefined";
        public const string gstrBlotterDataFontDefaultDefined = "BlotterDataFontDefaultDefined";
        public const string gstrBlotterDataGridUserDefined = "BlotterDataGridUserDefined";
        public const string gstrBlotterDataGridDefaultDefined = "BlotterDataGridDefaultDefined";
        /// <summary>
        /// Preference element names; a value stored under one name is not found under another, so
        /// renaming a const here leaves values saved under the old name unread.
        /// </summary>
        public const string gstrConstXmlUserPrefExchange = "Exchange";
        public const string gstrConstXmlUserPrefInstrument = "Instrument";
        public const string gstrConstXmlUserPrefOptionType = "OptionType";
        public const string gstrConstXmlUserPrefVWAP = "VWAP";
        public const string gstrConstXmlUserPrefProCli = "ProCli";
        public const string gstrConstXmlUserPrefClientId = "ClientId";
        public const string gstrConstXmlUserPrefSecList = "SecurityList";
        public const string gstrConstXmlUserPrefFlushOutTime = "FlushOutTime";
        public const string gstrConstXmlUserPrefProduct = "Product";
        public const string gstrConstXmlUserPrefPTStrategies = "PTStrategies";
        public const string gstrConstXmlUserPrefOIType = "OIType";
        public const string gstrConstXmlUserPrefSliceTimeNSEeq = "SliceTimeNSEeq";
        public const string gstrConstXmlUserPrefSliceTimeBSEeq = "SliceTimeBSEeq";
        public const string gstrConstXmlUserPrefSliceTimeNSEdrv = "SliceTimeNSEdrv";
        public const string gstrConstXmlUserPrefSliceTimeBSEdrv = "SliceTimeBSEdrv";
        public const string gstrConstXmlUserPrefSliceAutoReadjust = "SliceAutoReadjust";
        public const string gstrConstXmlUserPrefOrdQty = "OrdQty";
        public const string gstrconstXmlUserOrdType = "OrdType";
        public const string gstrConstXmlUserPrefPrcWarn = "PrcWarn";
        public const string gstrConstXmlUserPrefPrcWarnCur = "PrcWarnCur";
        public const string gstrConstXmlUserPrefPrcWarnIdx = "PrcWarnIdx";
        public const string gstrConstXmlUserPrefPrcWarnStk = "PrcWarnStk";
        public const string gstrConstXmlUserPrefConfOrder = "ConfOrder";
        public const string gstrConstXmlUserPrefDiscQty = "DiscQty";
        public const string gstrConstXmlUserPrefPerWarn = "PerWarn";
        public const string gstrConstXmlUserPrefPerWarnCur = "PerWarnCur";
        public const string gstrConstXmlUserPrefPerWarnIdx = "PerWarnIdx";
        public const string gstrConstXmlUserPrefPerWarnStk = "PerWarnStk";
        public const string gstrConstXmlUserPrefNSEProt = "NSEProt";
        public const string gstrConstXmlUserPrefBSEProt = "BSEProt";
        public const string gstrConstXmlUserPrefColorChangesForQry = "ColorChangesForQry";
        public const string gstrConstXmlUserPrefAvSeries = "AvSeries";
        public const string gstrConstXmlUserPrefMktOIPrcWarn = "MktOIPrcWarn";
        public const string gstrConstXmlUserPrefLimitOIPrcWarn = "LimitOIPrcWarn";
        public const string gstrConstXmlUserPrefRestrictNBOLimitOI = "RestrictNBOLimitOI";
        /// <summary>
        /// The NSE buy and sell back colours are stored as "BuyBackColor" and "SellBackColor",
        /// without the NSE suffix that the fore colours and all four BSE names carry; use the const
        /// rather than a name built from the pattern.
        /// </summary>
        public const string gstrConstXmlUserPrefBuyBackColorNSE = "BuyBackColor";
        public const string gstrConstXmlUserPrefBuyForeColorNSE = "BuyForeColorNSE";
        public const string gstrConstXmlUserPrefSellBackColorNSE = "SellBackColor";
        public const string gstrConstXmlUserPrefSellForeColorNSE = "SellForeColorNSE";
        public const string gstrConstXmlUserPrefBuyBackColorBSE = "BuyBackColorBSE";
        public const string gstrConstXmlUserPrefBuyForeColorBSE = "BuyForeColorBSE";
        public const string gstrConstXmlUserPrefSellBackColorBSE = "SellBackColorBSE";
        public const string gstrConstXmlUserPrefSellForeColorBSE = "SellForeColorBSE";
        public const string gstrConstXmlUserPrefSlicingTick = "SlicingTick";
        public const string gstrConstXmlUserPrefEnableAlerts = "EnableAlerts";
        public const string gstrConstXmlUserCumulativeVWAP = "CumulativeVWAP";
        public const string gstrConstXmlUserMDIBackColor = "MDIBackColor";
        public const string gstrConstXmlUserMDIBackgroundImage = "MDIBackgroundImage";
        public const string gstrConstXmlUserApplyToRows = "ApplyToRows";
        public const string gstrConstXmlUserApplyToAllMktWatch = "ApplyToAllMktWatch";
        public const string gstrConstXmlUserShowClock = "ShowClock";
        public const string gstrConstXmlUserCommaSeperator = "CommaSeperator";
        public const string gstrConstXmlUserPrefMktHighColor = "MktHighColor";
        public const string gstrConstXmlUserPrefMktLowColor = "MktLowColor";
        public const string gstrConstXmlUserPrefMktForeBackColor = "MktForeBackColor";
        public const string gstrConstXmlUserPrefMktWtchSort = "MktWtchSort";
        public const string gstrConstXmlUserPrefWeightageDistributionWarning = "WeightageDistributionWarning";
        public const string gstrConstXmlUserPrefBrokerageProfileName = "BrokerageProfileName";
        public const string gstrConstXmlUserPrefBroadcastNseGen = "NseGen";
        public const string gstrConstXmlUserPrefBroadcastNseDrvGen = "NseDrvGen";
        public const string gstrConstXmlUserPrefBroadcastMcxCmdGen = "McxCmdGen";
        public const string gstrConstXmlUserPrefBroadcastNseAuctionMsg = "NseAuctionMsg";
        /// <summary>
        /// Hot key setting names, one per screen; they are names, not key values.
        /// </summary>
        public const string gstrConstXmlUserPrefHotKeyBuy = "HotKeyBuy";
        public const string gstrConstXmlUserPrefHotKeySell = "HotKeySell";
        public const string gstrConstXmlUserPrefHotKeyMBPSummary = "HotKeyMBPSummary";
        public const string gstrConstXmlUserPrefHotKeyPending = "HotKeyPending";
        public const string gstrConstXmlUserPrefHotKeyBulkPend = "HotKeyBulkPend";
        public const string gstrConstXmlUserPrefHotKeyMktWtch = "HotKeyMktWtch";
        public const string gstrConstXmlUserPrefHotKeyMBP = "HotKeyMBP";
        public const string gstrConstXmlUserPrefHotKeyMBO = "HotKeyMBO";
        public const string gstrConstXmlUserPrefHotKeyMI = "HotKeyMI";
        public const string gstrConstXmlUserPrefHotKeyPrvTrd = "HotKeyPrvTrd";
        public const string gstrConstXmlUserPrefHotKeyActLog = "HotKeyActLog";
        public const string gstrConstXmlUserPrefHotKeyNetPos = "HotKeyNetPos";
        public const string gstrConstXmlUserPrefHotKeySnapQuote = "HotKeySnapQuote";
        public const string gstrConstXmlUserPrefHotKeySecDetails = "HotKeySecDetails";
        public const string gstrConstXmlUserPrefHotKeySysMsg = "HotKeySysMsg";
        public const string gstrConstXmlUserPrefAppBack = "AppBack";
        public const string gstrConstXmlUserPrefBackPicPath = "BackPicPath";
        public const string gstrConstXmlUserPrefTicker = "Ticker";
        public const string gstrConstXmlUserPrefToolbar = "Toolbar";
        public const string gstrConstXmlUserPrefClock = "Clock";
        public const string gstrConstXmlUserPrefDecimal = "Decimal";
        public const string gstrConstXmlUserPrefAutorefresh = "Autorefresh";
        public const string gstrConstXmlUserPrefTickSize = "TickSize";
        public const string gstrConstXmlUserPrefNumberSeparator = "NumberSeparator";
        public const string gstrConstXmlUserDecimalCurvalue = "DecimalCurvalue";
        public const string gstrConstXmlUserDecimalMaxvalue = "DecimalMaxvalue";
        public const string gstrConstXmlUserDecimalMinvalue = "DecimalMinvalue";
        public const string gstrConstXmlUserPrefDisplaySettings = "DisplaySettings";
        public const string gstrConstXmlUserPrefAutoRefOrdersTrd = "AutoRefOrdersTrd";
        public const string gstrConstXmlUserPrefPopUpOIVMsg = "PopUpOIVMsg";
        public const string gstrConstXmlUserPrefDownloadSysMsg = "DownloadSysMsg";
        public const string gstrConstXmlUserPrefSimultaneousMBP = "SimultaneousMBP";
        public const string gstrConstXmlUserPrefDispSingleRwSysMsg = "DispSingleRwSysMsg";
        public const string gstrConstXmlUserPrefQryLikeSearch = "QryLikeSearch";
        public const string gstrConstXmlUserPrefDrvOILot = "DrvOILot";
        public const string gstrConstXmlUserPrefAlgoMessages = "AlgoMessages";
        public const string gstrConstXmlUserPrefOIGrabAlert = "OIGrabAlert";
        /// <summary>
        /// Per-segment tick size names beside the general gstrConstXmlUserPrefTickSize; each is a
        /// separate element.
        /// </summary>
        public const string gstrConstXmlUserPrefTickSizeEq = "TickSizeEq";
        public const string gstrConstXmlUserPrefTickSizeDrv = "TickSizeDrv";
        public const string gstrConstXmlUserPrefTickSizeCDX = "TickSizeCDX";
        /// <summary>
        /// "DeimalPrcNetPosition" must be matched letter for letter as spelled.
        /// </summary>
        public const string gstrConstXmlUserDeimalPrcNetPosition = "DeimalPrcNetPosition";
        public const string gstrConstXmlUserAvgPrcCOB = "AvgPrcCOB";
        public const string gstrConstXmlUserOIBeepInterval = "OIBeepInterval";
        public const string gstrConstXmlUserWaitTimeHoldRel = "WaitTimeHoldRel";
        public const string gstrConstXmlUserRestartAfterInterval = "RestartAfterInterval";
        public const string gstrConstXmlUserSetSysMsgRowCnt = "SetSysMsgRowCnt";
        public const string gstrConstXmlUserSetAutoLockValue = "SetAutoLockValue";
        public const string gstrConstXmlUserChkAutoLock = "ChkAutoLock";
        public const string gstrConstXmlUserPrefMarketWatch = "MarketWatch";
        /// <summary>
        /// "Font" is also gstrConstXmlGridFont; the parent element decides which font it is.
        /// </summary>
        public const string gstrConstXmlUserPrefMarketWatchFont = "Font";
        public const string gstrConstXmlUserPrefMarketWatchHeaderInfo = "HeaderInfo";
        public const string gstrConstXmlUserPrefMarketWatchHeader = "Header";
        public const string gstrConstXmlUserPrefMarketWatchRowInfo = "RowInfo";
        public const string gstrConstXmlUserPrefExchTime = "ExchTime";
        public const string gstrConstXMLOrderValidity = "OrderValidity";
        public const string gstrConstXMLUserMktwatchData = "UserMktwatchData";
        public const string gstrConstXMLUserMktwatch = "UserMktwatch";
        public const string gstrConstXMLUserOtherScreens = "UserOtherScreens";
        public const string gstrConstXMLUserBPSAllowed = "BPSAllowed";
        public const string gstrConstXMLUserIlliquidSecurity = "IlliquidSecurity";
        public const string gstrConstXMLUserEquityLot = "EquityLot";
        public const string gstrConstXMLUserDefaultCustId = "DefaultCustId";
        public const string gstrConstXMLUserQualalinPrefSettings = "QualalinPrefenceSettings";
        public const string gstrConstXMLUserBulkDealQtyPer = "BulkDealQtyPer";
        public const string gstrConstXMLUserIndex1 = "Index1";
        public const string gstrConstXMLUserIndex2 = "Index2";
        public const string gstrConstXMLUserIndex3 = "Index3";
        public const string gstrConstXMLIconBarHide = "IconBarHide";
        public const string gstrConstXMLUserFlrOrderWarning = "FloorOrderWarning";
        public const string gstrConstXmlConfigRoot = "AppConfig";
        public const string gstrConstXmlInitializeParamters = "InitializeParameters";
        /// <summary>
        /// Six environment element names, PROD and UAT each with Public, Selective and Internal.
        /// </summary>
        public const string gstrConstXmlPRODPublic = "PRODPublic";
        public const string gstrConstXmlPRODSelective = "PRODSelective";
        public const string gstrConstXmlPRODInternal = "PRODInternal";
        public const string gstrConstXmlUATPublic = "UATPublic";
        public const string gstrConstXmlUATSelective = "UATSelective";
        public const string gstrConstXmlUATInternal = "UATInternal";
        /// <summary>
        /// CurrentVersion, SubVersion and DisplayVersion here, and PreviousVersion and
        /// AppSubVersion further down, are five separate elements.
        /// </summary>
        public const string gstrConstXmlAppVerNo = "CurrentVersion";
        public const string gstrConstXmlSubAppVerNo = "SubVersion";
        public const string gstrConstXmlDisplayVerNo = "DisplayVersion";
        public const string gstrConstXmlIsMktReq = "IsMktRequest";
        public const string gstrConstXmlCurrentDateTimeFormat = "CurrentDateTimeFormat";
        public const string gstrConstXmlTWSDateTimeFormat = "TwsDateTimeFormat";
        /// <summary>
        /// LocalPort and ServicePort name two separate port settings.
        /// </summary>
        public const string gstrconstServices = "Services";
        public const string gstrconstLocalInstTWS = "LocalInstTWS";
        public const string gstrconstLocalTWSPort = "LocalPort";
        public const string gstrconstServicePort = "ServicePort";
        public const string gstrConstXmlLangSett = "LanguageSettings";
        public const string gstrConstXmlName = "Name";
        public const string gstrConstXmlDataSource = "DataSource";
        public const string gstrConstXmlUserId = "UserId";
        public const string gstrConstXmlPwd = "Pwd";
        public const string gstrConstXmlGlobalClientName = "GlobalClientName";
        public const string gstrConstXmlLangCulture = "CultureValue";
        public const string gstrConstXmlLangDefault = "Default";
        public const string gstrConstXmlLangRtlLayout = "RtlLayoutValue";
        public const string gstrConstXmlMainDir = "MainDirectory";
        public const string gstrConstXmlDirectory = "Directory";
        public const string gstrConstXmlSubDir = "SubDirectory";
        public const string gstrConstXmlCommonSett = "CommonSettings";
        /// <summary>
        /// Upper-case style names; the mixed-case gstrConstXmlBackColor and gstrConstXmlForeColor
        /// are different strings.
        /// </summary>
        public const string gstrConstBackColor = "BACKCOLOR";
        public const string gstrConstForeColor = "FORECOLOR";
        public const string gstrConstFontName = "FONTNAME";
        public const string gstrConstFontsize = "FONTSIZE";
        public const string gstrConstXmlPrevAppVerNo = "PreviousVersion";
        public const string gstrConstXmlDBSizeForCompression = "DBSizeForCompression";
        public const string gstrConstXmlLogFileMaxSize = "LogFileMaxSize";
        public const string gstrConstXmlTwiddle = "Twiddle";
        public const string gstrConstXmlInitializeParameterValue = "InitializeParameterValue";
        public const string gstrConstXmlCopy = "Copy";
        public const string gstrConstXmlAppSettingsCopy = "AppSettingsCopy";
        public const string gstrConstXmlPublicKey = "PublicKey";
        public const string gstrConstXmlLocal = "Local";
        public const string gstrConstXmlHttpServerPath = "HttpServerPath";
        public const string gstrConstXmlFileName = "FileName";
        public const string gstrConstXmlATOrderExchValidity = "ATOrderExchValidity";
        public const string gstrConstXmlStartupParameters = "StartupParameters";
        public const string gstrConstXmlNetworkMode = "NetworkMode";
        /// <summary>
        /// These repeat the registry value names near the top with two exceptions: ServerAddress
        /// there is "MCAddr", and MultiGroup there is "Multigroup".
        /// </summary>
        public const string gstrConstXmlServerAddress = "ServerAddress";
        public const string gstrConstXmlMultiGroup = "MultiGroup";
        public const string gstrConstXmlDisplayMode = "DisplayMode";
        public const string gstrConstXmlFtpMode = "FtpMode";
        public const string gstrConstXmlProxyPort = "ProxyPort";
        public const string gstrConstXmlIVRSCheck = "IVRSCheck";
        public const string gstrConstXmlIVRSPort = "IVRSPort";
        public const string gstrConstXmlBroadCastSelection = "BroadCastSelection";
        public const string gstrConstXmlLoginChannel = "LoginChannel";
        public const string gstrConstXmlProtocolSelection = "ProtocolSelection";
        public const string gstrConstXmlShowControls = "ShowControls";
        public const string gstrConstXmlShowSuspended = "ShowSuspended";
        public const string gstrConstXmlShowSolicited = "ShowSolicited";
        public const string gstrConstXmlShowShortSell = "ShowShortSell";
        public const string gstrConstXmlProduct = "Product";
        public const string gstrConstXmlDALTAZA = "DALTAZA";
        public const string gstrConstXmlQUALALIN = "QUALALIN";
        public const string gstrConstXmlRALDAVAN = "RALDAVAN";
        public const string gstrConstXmlSourceValue = "SourceValue";
        public const string gstrConstForgotPwd = "ForgotPassword";
        public const string gstrConstXmlPortalUrl = "PortalUrl";
        public const string gstrConstXmlSkipDownloads = "SkipDownloads";
        public const string gstrConstXmlINIPrivilages = "INIPrivilages";
        /// <summary>
        /// Privilege section names per segment and exchange, exchange last, e.g. "Equity_NSE" and
        /// "Derivative_BSE".
        /// </summary>
        public const string gstrConstXmlDerivativeNSE = "Derivative_NSE";
        public const string gstrConstXmlEquityNSE = "Equity_NSE";
        public const string gstrConstXmlEquityBSE = "Equity_BSE";
        public const string gstrConstXmlDerivativeBSE = "Derivative_BSE";
        public const string gstrConstXmlCompanyName = "CompanyName";
        public const string gstrConstXmlDateOfCreation = "DateOfCreation";
        public const string gstrConstXmlBrokerType = "BrokerType";
        public const string gstrConstXmlOWSAllowed = "OWSAllowed";
        public const string gstrConstXmlAllowSegChange = "AllowSegChange";
        public const string gstrConstXmlOrganisation = "Organisation";
        public const string gstrConstXmlsftpFlag = "sftpFlag";
        public const string gstrConstXmlEncryptFlag = "EncryptFlag";
        public const string gstrConstXmlFundHoldRel = "FundHoldRel";
        public const string gstrConstXmlPagination = "Pagination";
        public const string gstrConstXmlDefaultDefinedColorsValue = "Value";
        public const string gstrConstXmlAppSubVerNo = "AppSubVersion";
        public const string gstrConstXmlMultiORSSupportFlag = "MultiORSSupportFlag";
        /// <summary>
        /// Single folder names with no separators, so Path.Combine(baseFolder,
        /// gstrConstDirectoryLogs) joins them without doubled slashes.
        /// </summary>
        public const string gstrConstDirectoryApplicationUtilities = "ApplicationUtilities";
        public const string gstrConstDirectoryCommon = "Common";
        public const string gstrConstDirectoryFtpFile = "ftpFiles";
        public const string gstrConstDirectoryLogs = "Logs";
        public const string gstrConstDirectoryMktFiles = "MktFiles";
        public const string gstrConstDirectoryReports = "Reports";
        public const string gstrConstDirectorySupportFiles = "SupportFiles";
        public const string gstrConstDirectoryTemporary = "Temporary";
        public const string gstrConstDirectoryTWS = "TWS";
        public const string gstrConstDirectoryUpload = "Upload";
        public const string gstrConstDirectoryDatabase = "Database";
        public const string gstrConstDirectoryConfiguration = "Config";
        public const string gstrConstDirectoryMktOpenFiles = "OpenMktWatches";
        public const string gstrConstDirectoryOIFilter = "BlotterFilter";
        #endregion

        #region Backout blotter
        /// <summary>
        /// Column indexes 0 to 18 with no gaps; inserting a column means shifting every later index
        /// by one.
        /// </summary>
        public const int frmBskBackOut_MaxSerialNo_col = 0;
        public const int frmBskBackOut_SecID_col = 1;
        public const int frmBskBackOut_Exch_col = 2;
        public const int frmBskBackOut_Instrument_col = 3;
        public const int frmBskBackOut_Symbol_col = 4;
        public const int frmBskBackOut_ExpDate_col = 5;
        public const int frmBskBackOut_StrPrice_col = 6;
        public const int frmBskBackOut_OptType_col = 7;
        public const int frmBskBackOut_OrdPrice_col = 8;
        public const int frmBskBackOut_Basket_Side_col = 9;
        public const int frmBskBackOut_OrdQty_col = 10;
        public const int frmBskBackOut_OutStandingQty_col = 11;
        public const int frmBskBackOut_TrdQty_col = 12;
        public const int frmBskBackOut_BackOut_Side_col = 13;
        public const int frmBskBackOut_BackOutOrdQty_col = 14;
        public const int frmBskBackOut_BackOutOutStdQty_col = 15;
        public const int frmBskBackOut_BackOutTrdQty_col = 16;
        public const int frmBskBackOut_Settler_col = 17;
        public const int frmBskBackOut_BasketType_col = 18;

        #endregion

        #region  Mkt By Price
        //Market by Price
        public const string gstrMKT = "MKT";
        /// <summary>
        /// gstrMKT, gstrLTP, gstrASK and gstrBID reuse the texts of the gstrMulOrd* consts, e.g.
        /// "BID", while "Order Spec", "User Spec" and "PClose" are new here.
        /// </summary>
        public const string gstrOrdSpec = "Order Spec";
        public const string gstrUserSpec = "User Spec";
        public const string gstrLTP = "LTP";
        public const string gstrASK = "ASK";
        public const string gstrBID = "BID";
        public const string gstrPclose = "PClose";
        #endregion

        // To Add Security For Basket
        #region Create Basket
        public const int frmCreateBasket_Exch = 0;
        /// <summary>
        /// Indexes don't follow the order of the names: Quantity is 6, Value 7, BuySell 8, Price 9,
        /// SecurityId 10. The BasketId to Origin group restarts at 0 for a second grid, so those
        /// numbers don't refer to the columns above.
        /// </summary>
        public const int frmCreateBasket_Instrument = 1;
        public const int frmCreateBasket_Symbol = 2;
        public const int frmCreateBasket_ExpDate = 3;
        public const int frmCreateBasket_StrPrice = 4;
        public const int frmCreateBasket_Option = 5;
        public const int frmCreateBasket_Quantity = 6;
        public const int frmCreateBasket_BuySell = 8;
        public const int frmCreateBasket_Price = 9;
        public const int frmCreateBasket_Value = 7;
        public const int frmCreateBasket_SecurityId = 10;
        public const int frmCreateBasket_BasketId = 0;
        public const int frmCreateBasket_BasketName = 1;
        public const int frmCreateBasket_BasketDesc = 2;
        public const int frmCreateBasket_Origin = 3;
        // To View Basket list
        public const int frmBasketList_BskId = 0;
        /// <summary>
        /// Basket list columns 0 to 3, the same numbers as the BasketId group above.
        /// </summary>
        public const int frmBasketList_BskName = 1;
        public const int frmBasketList_BskDesc = 2;
        public const int frmBasketList_BskOrigin = 3;
        // To View Basket Details
        public const int frmBasketDetails_Exch = 0;
        /// <summary>
        /// Basket detail columns 0 to 10, with PercColumn last.
        /// </summary>
        public const int frmBasketDetails_Inst = 1;
        public const int frmBasketDetails_SecId = 2;
        public const int frmBasketDetails_Symbol = 3;
        public const int frmBasketDetails_ExpDate = 4;
        public const int frmBasketDetails_StrikePrice = 5;
        public const int frmBasketDetails_OptType = 6;
        public const int frmBasketDetails_Qty = 7;
        public const int frmBasketDetails_BuySell = 8;
        public const int frmBasketDetails_Price = 9;
        public const int frmBasketDetails_PercColumn = 10;
        /// <summary>
        /// PC and PK share their first letter, so a one-character test can't choose between them.
        /// </summary>
        public const string MARKET_PARTIAL_CONVERT = "PC";
        public const string MARKET_PARTIAL_KILL = "PK";
        #endregion

        #region Bank Holding RElease Window


        #region  DB FIEDL LENGTH FOR BANK HOLD RELEASE
        /// <summary>
        /// Widths per field; the six together come to 11 + 13 + 20 + 12 + 18 + 30 = 104 characters.
        /// </summary>
        public const int USERINFO_LEN = 11;
        public const int BANKCODE_LEN = 13;
        public const int BANKACCNO_LEN = 20;
        public const int DPCODE_LEN = 12;
        public const int DPACCNO_LEN = 18;
        public const int CUSTODIAN_ID_LEN = 30;

        #endregion

        #endregion
        #region Constants for Online Order Entry

        /// <summary>
        /// DAY and IOC are repeated by OrdTermDAY and OrdTermIOC further down.
        /// </summary>
        public const string msORDER_DAY_ATTRIB = "DAY";
        public const string msORDER_IOC_ATTRIB = "IOC";
        public const string msSESSION = "SES";
        #endregion
        /// <summary>
        /// Spaced NRI captions; gsNRONONPIS and gsNRENONPIS further down are the same words without
        /// spaces, and CONST_NRONPIS and CONST_NRENPIS repeat the spaced forms, so match against
        /// the form the source uses.
        /// </summary>
        public const string gsNREPIS = "NRE PIS";
        public const string gsNROPIS = "NRO PIS";
        public const string gsNRENPIS = "NRE NON-PIS";
        public const string gsNRONPIS = "NRO NON-PIS";
        //#NRI_Req
        #region Restrict Instrument

        public const short gshtMAX_USER_ID = 49;
        public const short gshtMESSAGE_LEN = 240;
        public const short gshtLoginId_LEN = 40;
        #endregion

        /// <summary>
        /// Compared with dictPendingOrderStatus above, "E" shifts meaning (there it is Transit),
        /// and "X" here is transit while gstrReject uses "X" among the OI states, so decode a
        /// letter only with its own set.
        /// </summary>
        public const string gstrConstOrdEntry = "E";
        public const string gstrConstOrdConf = "C";
        public const string gstrConstOrdTrade = "T";
        public const string gstrConstOrdRej = "R";
        public const string gstrConstOrdFreeze = "Z";
        public const string gstrConstOrdCancelled = "D";
        public const string gstrConstOrdTransit = "X";

        public const int MAX_NO_OF_DEALER_ID = 100;

        //OI System

        public const string FIX_OI = "3";
        /// <summary>
        /// FIX_OI "3" and SALESTRADER_OI "4" equal gstrConstFIXOIHandle and gstrConstSTOIHandle
        /// above; both pairs stay equal only by hand.
        /// </summary>
        public const string SALESTRADER_OI = "4";

        /// <summary>
        /// gstrExtnGz and gstrExtnText equal gstrConstExtnGz and gstrConstExtnTxt, and
        /// gstrForwardSlash equals gstrConstForwardSlash.
        /// </summary>
        public const string gstrExtnPem = ".pem";
        public const string gstrPipe = "|";
        public const string gstrStar = "*";
        public const string gstrGunzipFile = "gunzip.exe";
        public const string gstrExecmdDf = "-df ";
        public const string gstrForwardSlash = "/";
        public const string gstrHttpFTP = "ftp://";
        public const string gstrExtnGz = ".gz";
        public const string gstrExtnText = ".txt";

        public const string gstrCyrptoMatrix = "CryptoMatrix.dll";
        public const string gstrKey1 = "DESKEY08";
        public const string gstrMatrixUtilDll = "MATRIX_UTIL_DLL";
        /// <summary>
        /// Names without ".exe"; gstrConstExtnExe supplies it where a full file name is needed.
        /// </summary>
        public const string gstrTickerExe = "Ticker";
        public const string gstrTWSClockExe = "TWS_Clock";

        /// <summary>
        /// Each file pairs with its FTP name, ENTITY_MASTER with EntityMaster and OBLIGATIONS with
        /// Obligations; the spellings differ in case and underscore, so one can't be derived from
        /// the other.
        /// </summary>
        public const string gstrFile_EntMast = "ENTITY_MASTER";
        public const string gstrFtp_EntMast = "EntityMaster";

        public const string gstrFile_Obligation = "OBLIGATIONS";
        public const string gstrFtp_Obligation = "Obligations";
        /// <summary>
        /// "Y" is also gstrY and gstrConstY further down.
        /// </summary>
        public const string gstrRmsFlg = "Y";
        /// <summary>
        /// gstrDBExtn starts with a dot, so "Client" + gstrDBExtn is "Client.s3db".
        /// </summary>
        public const string gstrClientDB = "Client";
        public const string gstrSysDB = "SysDB";
        public const string gstrDBExtn = ".s3db";



        #region Systems Messages Log Queue

        #endregion

        #region Logon Logoff Responses
        /// <summary>
        /// NN is -1204 and YN -1205, so the numbers don't follow the letter order, and -1203 has no
        /// name here; map each code by its own constant.
        /// </summary>
        public const int Logon_Resp_YY = -1201;
        public const int Logon_Resp_NY = -1202;
        public const int Logon_Resp_YN = -1205;
        public const int Logon_Resp_NN = -1204;
        #endregion

        //For Bank hold and dp Hold
        public const int gintBankHold = 1;
        /// <summary>
        /// gnBankHold to gnDpRelease further down hold the same 1 to 4.
        /// </summary>
        public const int gintBankRelease = 2;
        public const int gintDpHold = 3;
        public const int gintDpRelease = 4;

        /// <summary>
        /// gstrCLIENT "CL" equals gstrPRO_Cli, gstrCnC_Client "CC" equals gsCashNCarry and
        /// CASHNCARRY_CLIENT, and gstrNRI_Client "NR" equals NRI_CLIENT and a CAClientType key;
        /// gstrCashNCarry is the longer "CASH".
        /// </summary>
        public const string gstrCLIENT = "CL";
        public const string gstrDEALER = "DL";
        public const string gstrBRANCH = "SB";
        public const string gstrBROKER = "BR";
        public const string gstrNormalClient = "NC";
        public const string gstrInternetClient = "IC";
        public const string gstrCashNCarry = "CASH";
        public const string gstrCnC_Client = "CC";
        public const string gstrNRI_Client = "NR";
        public const string gstrFungible_Client = "FC";
        public const string gstrFI = "FI";
        /// <summary>
        /// "NL" equals gsNormalLot and MktREGULAR_LOT.
        /// </summary>
        public const string gstrExMkttype = "NL";


        /// <summary>
        /// msOMS_NonOMS and gstrConstNonOMS are both "Non-OMS", while gstrNONOIText is "NON_OMS"
        /// with an underscore.
        /// </summary>
        public const string msOMS_NonOMS = "Non-OMS";
        public const string msOMS = "OMS";
        public const string msOMS_All = "All OMS";

        #region Constants for Preference Xml


        #endregion



        #region min max decimal control

        #region DB level want the comma seperated list?
        // 20 AUG 2007
        public const string gstrConstXmlSettingsNodeDatabase = "Database";
        /// <summary>
        /// "Database" also equals gstrConstDirectoryDatabase, a folder name with the same text.
        /// </summary>
        public const string gstrConstXmlSettingsNodeLocalClientDatabase = "LocalClientDatabase";
        public const string gstrConstXmlSettingsNodeOfflineDatabase = "OfflineDatabase";

        /// <summary>
        /// "Table" equals gstrConstSettingsFileAttributeTable.
        /// </summary>
        public const string gstrConstXmlAttributeTABLE = "Table";
        public const string gstrConstXmlAttributeFIELD = "Field";
        public const string gstrConstXmlAttributeCONSTRAINTS = "CONSTRAINTS";

        /// <summary>
        /// Attribute names that describe each field: key path, data type, primary-key flag, size,
        /// foreign-key flag and null flag.
        /// </summary>
        public const string gstrConstXmlAttributeAttributeDataDBKey = "DBFEKYPATH";
        public const string gstrConstXmlAttributeAttributeDataType = "DATATYPE";
        public const string gstrConstXmlAttributeAttributeIsPrimaryKey = "ISPRIMARY";
        public const string gstrConstXmlAttributeAttributeFieldSize = "DBSIZE";
        public const string gstrConstXmlAttributeAttributeIsForeignKey = "ISFOREIGN";
        public const string gstrConstXmlAttributeAttributeIsNull = "ISNULL";
        public const string gstrLocalLocalDatabasePwd = "<DB_PASSWORD>";
        /// <summary>
        /// "Int16", "Int32", "Int64", "String", "DateTime", "Double" and "Boolean" equal the Name
        /// of the matching System type, so Type.GetType("System." + name) resolves them; "Integer",
        /// "Long", "TEXT", "NUMBER" and "Memo" do not and need their own mapping.
        /// </summary>
        public const string gstrConstDataTypeShort = "Int16";
        public const string gstrConstDataTypeInteger = "Integer";
        public const string gstrConstDataTypeInt64 = "Int64";
        public const string gstrConstDataTypeString = "String";
        public const string gstrConstDataTypeDateTime = "DateTime";
        public const string gstrConstDataTypeDouble = "Double";
        public const string gstrConstDataTypeBoolean = "Boolean";
        public const string gstrConstDataTypeText = "TEXT";
        public const string gstrConstDataTypeNumber = "NUMBER";
        public const string gstrConstDataTypeInt32 = "Int32";
        public const string gstrConstDataTypeLong = "Long";
        public const string gstrConstDataTypeMemo = "Memo";

        public const int gintConstFormHeight = 21;
        #endregion

        #region table names inside DBFrameLocal database
        /// <summary>
        /// gstrConstTablePendingOrders is "PENDING_ORDERS", the same text as gstrpendingOrders, one
        /// a table name and one a view key.
        /// </summary>
        public const string gstrConstTableMenuMaster = "MENU_MASTER";
        public const string gstrConstTableAttributeMaster = "ATTRIBUTE_MASTER";
        public const string gstrConstTableClientMaster = "CLIENT_MASTER";
        public const string gstrConstTableDealerMaster = "DEALER_MASTER";
        public const string gstrConstTableExchOrderDtl = "EXCH_ORDER_DTLS";
        public const string gstrConstTableHistory = "HISTORY";

        public const string gstrConstTableInstrmntIdntifcnDtl = "INSTRMNT_IDNTFCN_DTL";
        public const string gstrConstTableInstrmntQuotationDtl = "INSTRMNT_QUOTATION_DTL";
        public const string gstrConstTableInstrumentMaster = "INSTRUMENT_MASTER";
        public const string gstrConstTableMatrixMessageDirectory = "MATRIX_MESSAGE_DIRECTORY";
        public const string gstrConstTableAlgoOrderParent = "ALGO_ORDER_PARENT";
        public const string gstrConstTableAlgoOrderChild = "ALGO_ORDER_CHILD";
        public const string gstrConstTableAlgoTrades = "ALGO_TRADE";
        public const string gstrConstTablePendingOrders = "PENDING_ORDERS";
        public const string gstrConstTableStockExchMaster = "STOCK_EXCH_MASTER";
        public const string gstrConstTableSystemMessages = "SYSTEM_MESSAGES";

        public const string gstrConstTableIndexMaster = "INDEX_MASTER";
        public const string gstrConstTableBhavCopy = "BHAV_COPY";

        /// <summary>
        /// Order tables: plain ORDERS and the DRV_, CDX_ and CMD_ forms.
        /// </summary>
        public const string gstrConstTableOrders = "ORDERS";
        public const string gstrConstTableDrvOrders = "DRV_ORDERS";
        public const string gstrConstTableCdxOrders = "CDX_ORDERS";
        public const string gstrConstTableCmdOrders = "CMD_ORDERS";

        #endregion

        /// <summary>
        /// Buy columns read order 0, qty 1, price 2 left to right, and the sell columns mirror
        /// them, price 3, qty 4, order 5, so the two price columns meet in the middle at 2 and 3.
        /// </summary>
        public const int frmMktByPrice_BuyColOrder = 0;
        public const int frmMktByPrice_BuyColQty = 1;
        public const int frmMktByPrice_BuyColPrice = 2;
        public const int frmMktByPrice_SellColOrder = 5;
        public const int frmMktByPrice_SellColQty = 4;
        public const int frmMktByPrice_SellColPrice = 3;
        /// <summary>
        /// Bid quantity, price and ask quantity at 0, 1 and 2, one price column between the two
        /// sides.
        /// </summary>
        public const int frmDepthChain_BidQty = 0;
        public const int frmDepthChain_Price = 1;
        public const int frmDepthChain_AskQty = 2;

        /// <summary>
        /// For separate buy and sell grids each starting at 0: buy runs order, qty, price and sell
        /// runs price, qty, order, the same mirror as above, so price sits at the inner edge of
        /// both.
        /// </summary>
        public const int buy_ColOrder = 0;
        public const int buy_ColQty = 1;
        public const int buy_ColPrice = 2;
        public const int sell_ColPrice = 0;
        public const int sell_ColQty = 1;
        public const int sell_ColOrder = 2;
        /// <summary>
        /// Bid fields 0 to 3 and ask fields 4 to 7, each side in the order price, qty, cumulative
        /// qty, VWAP.
        /// </summary>
        public const int frmCumMBP_BidPrice = 0;
        public const int frmCumMBP_BidQty = 1;
        public const int frmCumMBP_BidCumQty = 2;
        public const int frmCumMBP_BidVWAP = 3;
        public const int frmCumMBP_AskPrice = 4;
        public const int frmCumMBP_AskQty = 5;
        public const int frmCumMBP_AskCumQty = 6;
        public const int frmCumMBP_AskVWAP = 7;
        /// <summary>
        /// Mirrored by exchange: bid exchange, qty, price at 0 to 2 and ask price, qty, exchange at
        /// 3 to 5.
        /// </summary>
        public const int frmConsolMBP_BidExch = 0;
        public const int frmConsolMBP_BidQty = 1;
        public const int frmConsolMBP_BidPrice = 2;
        public const int frmConsolMBP_AskPrice = 3;
        public const int frmConsolMBP_AskQty = 4;
        public const int frmConsolMBP_AskExch = 5;

        /// <summary>
        /// gstrConstALLValue "-1" stands for "ALL" as a value and is the same text as
        /// gstrConstNotApplicable.
        /// </summary>
        public const string gstrConstSOR = "SOR";
        public const string gstrConstALL = "ALL";
        public const string gstrConstALLValue = "-1";
        // NSEFO instrument type codes
        public const string gstrInstrType_EQUITY = "EQ";
        /// <summary>
        /// Two-letter instrument codes beside the six-letter ms_INS_* names; gstrInstrType_EQUITY
        /// "EQ" equals msEQ, and nothing here maps one form to the other.
        /// </summary>
        public const string gstrInstrType_OPTSTK = "SO";
        public const string gstrInstrType_FUTIDX = "IF";
        public const string gstrInstrType_OPTIDX = "IO";
        public const string gstrInstrType_FUTSTK = "SF";

        #region stock exchange table

        #endregion

        #region StatusCheck table

        public const string gstrConstStockExchangeFieldID = "SEM_EXCH_ID";
        public const string gstrConstStockExchangeFieldName = "SEM_EXCH_SYMBL";
        public const string gstrConstHistoryRecordCM = "CM_DATE";
        /// <summary>
        /// History columns TableName, LastTime and NumRows are mixed case, unlike the upper-case
        /// columns beside them.
        /// </summary>
        public const string gstrConstFieldHistoryTableName = "TableName";
        public const string gstrConstFieldHistoryTableLastTime = "LastTime";
        public const string gstrConstFieldHistoryTableNumRows = "NumRows";

        #endregion

        #region Attribute Master

        /// <summary>
        /// AM_ATTRIBUTE_Name has a mixed-case tail, unlike its neighbours.
        /// </summary>
        public const string gstrAttributeID = "AM_ATTRIBUTE_NO";
        public const string gstrAttributeName = "AM_ATTRIBUTE_Name";
        public const string gstrAttributeType = "AM_ATTRIBUTE_TYPE";
        public const string gstrAttributeMatrixCode = "AM_ATTRIBUTE_MATRIX_CODE";
        #endregion

        #region EOD Constants
        /// <summary>
        /// EOD_SEM_EXCH_ID is SEM_EXCH_ID with the EOD_ prefix.
        /// </summary>
        public const string gstrEOD_Exch = "EOD_SEM_EXCH_ID";
        public const string gstrEOD_OrdQtyType = "EOD_ORDR_QUANT_TYPE";
        public const string gstrEOD_OrdType = "EOD_ORDR_TYPE";
        public const string gstrEOD_OrdValidity = "EOD_ORDR_VALIDITY";
        public const string gstrEOD_MktPhase = "EOD_MARKET_PHASE";
        #endregion

        #region Security Master

        /// <summary>
        /// Some security master columns carry a SEM_ or SMST_ prefix and some are bare (SYMBOL,
        /// ISIN, SERIES), so no single prefix rule builds the list.
        /// </summary>
        public const string gstrSecMstSymbol = "SYMBOL";
        public const string gstrSecMstExchSecId = "SEM_EXCH_SECURITY_ID";//NEW FLD REG ACCR. 13-02-2017
        public const string gstrSecMstUnderlying = "UNDERLYING";
        public const string gstrSecMstIntSecId = "SEM_SMST_SECURITY_ID";
        public const string gstrSecMstInstType = "INSTRUMENT_NAME";
        public const string gstrSecMstInstTypeName = "INST_TYPE_NAME";
        public const string gstrSecMstOptType = "OPTION_TYPE";
        public const string gstrSecMstOptTypeName = "OPT_TYPE_NAME";
        public const string gstrSecMstStrikePrice = "STRIKE_PRICE";
        public const string gstrSecMstExpiryDate = "EXPIRY_DATE";
        /// <summary>
        /// "EXCHANGE" equals the EXCHANGE const and gstrSortonExchange, one text with three uses.
        /// </summary>
        public const string gstrSecMstExchange = "EXCHANGE";
        public const string gstrSecMstExchId = "SEM_EXM_EXCH_ID";
        public const string gstrSecMstMKTLot = "MKT_LOT";
        public const string gstrSecMstISIN = "ISIN";
        public const string gstrSecMstSeries = "SERIES";
        public const string gstrSecMstDematFlg = "SEM_DEMAT_FLG";
        public const string gstrSecMstDrvFlg = "SEM_DERIVATIVE_FLG";
        public const string gstrSecMstAssetToken = "SEM_ASSET_TOKEN";
        //insert into 18-07-2011
        public const string gstrSecMstSemExchIdent = "SEM_EXCH_IDENT";
        public const string gstrSecMstSemReutersCode = "SEM_REUTERS_CODE";//18-07-2011
        public const string gstrSecMstSemBloombergCode = "SEM_BLOOMBERG_CODE";//18-07-2011
        public const string gstrSecMstSmstSecName = "SMST_SECURITY_NAME";//18-07-2011
        //End

        public const string gstrSecMstTickSize = "SEM_TICK_SIZE";//28-02-2013
        #endregion
        #region Spread Constants
        /// <summary>
        /// Spread columns pair by leg suffix 1 and 2; the strike price column exists for leg 1
        /// only, and gstrSCMPriceDiff holds ORD_SPREAD_PRICE_DIFF, the same as
        /// gstrConstORD_SPREAD_PRICE_DIFF.
        /// </summary>
        public const string gstrSCMSecId1 = "SCM_SECURITY_ID1";
        public const string gstrSCMSecId2 = "SCM_SECURITY_ID2";
        public const string gstrSCMInst1 = "SCM_INSTRUMENT_NAME1";
        public const string gstrSCMInst2 = "SCM_INSTRUMENT_NAME2";
        public const string gstrSCMSymbol1 = "SCM_SYMBOL1";
        public const string gstrSCMSymbol2 = "SCM_SYMBOL2";
        public const string gstrSCMExpiryDate1 = "SCM_EXPIRY_DATE1";
        public const string gstrSCMExpiryDate2 = "SCM_EXPIRY_DATE2";
        public const string gstrSCMCombinedExpDate = "SCM_COMB_EXP";
        public const string gstrSCMStrikePrice = "SCM_STRIKE_PRICE1";
        public const string gstrSCMPriceDiff = "ORD_SPREAD_PRICE_DIFF";
        #endregion

        public const string round = "Round";
        public const string trim = "Trim";
        public const string gstrAll = "ALL";

        #region Instrument Master


        public const string gstrInstrMstrExchange = "INS_EXCH_ID";
        public const string gstrInstrMstrInstrumentId = "INS_INSTRUMENT_ID";
        public const string gstrInstrMstrInstrumentKey = "INS_INSTRUMENT_KEY";

        #endregion

        public const string gstrExpiryDisplay = "ExpiryDisplay";
        public const string gstrExpiry = "Expiry";

        #region Attribute To Instrument Mapping

        /// <summary>
        /// Attribute key names, e.g. BUY_SELL_FLAG for the side.
        /// </summary>
        public const string gstrAttribute_OrderType = "ORDER_TYPE";
        public const string gstrAttribute_OptionType = "INSTRUMENT_OPTION";
        public const string gstrAttribute_InstrumentType = "INSTRUMENT_TYPE";
        public const string gstrAttribute_Side = "BUY_SELL_FLAG";
        public const string gstrAttribute_RefPriceType = "REF_PRICE_TYPE";
        public const string gstrAttribute_AgressionLevel = "AGGRESSION_LEVEL";
        public const string gstrAttribute_ProductType = "PRODUCT_TYPE";
        public const string gstrAttribute_ClientType = "CLIENT_TYPE";
        public const string gstrAttribute_AlgoStrategy = "ALGO_STRATEGY";

        #endregion

        /// <summary>
        /// ENTITY_ID_LEN and CLIENT_ID_LEN further down are both 12.
        /// </summary>
        public const int ENTITY_ID_LEN = 12;
        public const int SECURITY_ID_LEN = 12;
        public const int SEGMENT_LEN = 2;
        public const int SETTLOR_LEN = 12;
        public const int EXCH_SECURITY_ID_LEN = 20;

        #region Client Master

        /// <summary>
        /// The account type and exchange client id columns are lower case ("em_acc_type") while the
        /// rest are upper or mixed case, so exact-case matches must follow each value.
        /// </summary>
        public const string gstrDealerMasterUserId = "DM_UM_USER_ID";

        public const string gstrClientMstClientId = "CM_ENTITY_ID";
        public const string gstrClientMstClientName = "CM_NAME";
        public const string gstrClientMstClientType = "CM_CLIENT_TYPE";
        public const string gstrClientMstClientRelationshipMngr = "EM_RLTN_MNGR";
        public const string gstrClientMstNSE_Eq_Custodian_Id = "NSE_Eq_Custodian_Id";
        public const string gstrClientMstNSE_Drv_Custodian_Id = "NSE_Drv_Custodian_Id";
        public const string gstrClientMstBSE_Eq_Custodian_Id = "BSE_Eq_Custodian_Id";
        public const string gstrClientMstAccType = "em_acc_type";
        public const string gstrClientMstExchClientID = "em_exch_client_id";
        #endregion
        #region Book Type

        #endregion

        public const string gstrCustId = "PM_PARTICIPANT_ID";
        public const string gstrCustName = "PM_PARTICIPANT_NAME";

        public const string gstrNewPrice = "New_Price";
        public const string gstrSecId = "PL_SEM_SMST_SECURITY_ID";
        public const string gstrLastTraded = "PL_ISSUE_SIZE";

        public const string DEF_CBROKER_CODE = "CB";
        #region order constants
        /// <summary>
        /// Column names for an order row, all with the ORD_ prefix.
        /// </summary>
        public const string gstrConstORD_OPEN_CLOSE = "ORD_OPEN_CLOSE";
        public const string gstrConstORD_COVER_UNCOVER = "ORD_COVER_UNCOVER";
        public const string gstrConstORD_LEG_NO = "ORD_LEG_NO";
        public const string gstrConstORD_ORDER_TYPE = "ORD_ORDER_TYPE";
        public const string gstrConstORD_REMARKS = "ORD_REMARKS";
        public const string gstrConstORD_MIT_FLG = "ORD_MIT_FLG";
        public const string gstrConstORD_SPREAD_PRICE_DIFF = "ORD_SPREAD_PRICE_DIFF";
        public const string gstrConstORD_GIVE_UP_FLG = "ORD_GIVE_UP_FLG";
        public const string gstrConstORD_ORDER_NO = "ORD_ORDER_NO";
        public const string gstrConstORD_SERIAL_NO = "ORD_SERIAL_NO";
        public const string gstrConstORD_SEM_SMST_SECURITY_ID = "ORD_SEM_SMST_SECURITY_ID";
        public const string gstrConstORD_BTM_EMM_MKT_TYPE = "ORD_BTM_EMM_MKT_TYPE";
        public const string gstrConstORD_BTM_BOOK_TYPE = "ORD_BTM_BOOK_TYPE";
        public const string gstrConstORD_EXCH_ID = "ORD_EXCH_ID";
        public const string gstrConstORD_EPM_EM_ENTITY_ID = "ORD_EPM_EM_ENTITY_ID";
        public const string gstrConstORD_EXCH_ORDER_NO = "ORD_EXCH_ORDER_NO";
        public const string gstrConstORD_CLIENT_ID = "ORD_CLIENT_ID";
        public const string gstrConstORD_BUY_SELL_IND = "ORD_BUY_SELL_IND";
        public const string gstrConstORD_TRANS_CODE = "ORD_TRANS_CODE";
        public const string gstrConstORD_STATUS = "ORD_STATUS";
        public const string gstrConstORD_ENTRY_DATE = "ORD_ENTRY_DATE";
        public const string gstrConstORD_ORDER_TIME = "ORD_ORDER_TIME";
        public const string gstrConstORD_QTY_ORIGINAL = "ORD_QTY_ORIGINAL";
        public const string gstrConstORD_QTY_REMAINING = "ORD_QTY_REMAINING";
        public const string gstrConstORD_QTY_DISC = "ORD_QTY_DISC";
        public const string gstrConstORD_QTY_DISC_REMAINING = "ORD_QTY_DISC_REMAINING";
        public const string gstrConstORD_QTY_FILLED_TODAY = "ORD_QTY_FILLED_TODAY";
        public const string gstrConstORD_ORDER_PRICE = "ORD_ORDER_PRICE";
        public const string gstrConstORD_TRIGGER_PRICE = "ORD_TRIGGER_PRICE";
        public const string gstrConstORD_DISC_QTY_FLG = "ORD_DISC_QTY_FLG";
        public const string gstrConstORD_GTC_FLG = "ORD_GTC_FLG";
        public const string gstrConstORD_DAY_FLG = "ORD_DAY_FLG";
        public const string gstrConstORD_IOC_FLG = "ORD_IOC_FLG";
        public const string gstrConstORD_MIN_FILL_FLG = "ORD_MIN_FILL_FLG";

        public const string gstrConstORD_MKT_FLG = "ORD_MKT_FLG";
        public const string gstrConstORD_STOP_LOSS_FLG = "ORD_STOP_LOSS_FLG";
        public const string gstrConstORD_AON_FLG = "ORD_AON_FLG";
        public const string gstrConstORD_GOOD_TILL_DAYS = "ORD_GOOD_TILL_DAYS";
        public const string gstrConstORD_GOOD_TILL_DATE = "ORD_GOOD_TILL_DATE";
        public const string gstrConstORD_AUCTION_NO = "ORD_AUCTION_NO";
        public const string gstrConstORD_ACC_CODE = "ORD_ACC_CODE";
        public const string gstrConstORD_UM_USER_ID = "ORD_UM_USER_ID";
        public const string gstrConstORD_MIN_FILL_QTY = "ORD_MIN_FILL_QTY";
        public const string gstrConstORD_SETTLEMENT_DAYS = "ORD_SETTLEMENT_DAYS";
        public const string gstrConstORD_COMPETITOR_PERIOD = "ORD_COMPETITOR_PERIOD";
        public const string gstrConstORD_SOLICITOR_PERIOD = "ORD_SOLICITOR_PERIOD";
        public const string gstrConstORD_PRO_CLIENT = "ORD_PRO_CLIENT";
        public const string gstrConstORD_PARTICIPANT_TYPE = "ORD_PARTICIPANT_TYPE";
        public const string gstrConstORD_PARTICIPANT_CODE = "ORD_PARTICIPANT_CODE";
        public const string gstrConstORD_COUNTER_BROKER_CODE = "ORD_COUNTER_BROKER_CODE";
        public const string gstrConstORD_CUSTODIAN_CODE = "ORD_CUSTODIAN_CODE";
        public const string gstrConstORD_SETTLER = "ORD_SETTLER";
        public const string gstrConstORD_BSE_DELV_FLAG = "ORD_BSE_DELV_FLAG";
        public const string gstrConstORD_BSE_NOTICE_NUM = "ORD_BSE_NOTICE_NUM";

        /// <summary>
        /// The trailing and AT columns line up by name with the captions ATOrderTrailPrice,
        /// ATOrderTrailAmount, ATOrderBookProfit, ATOrderType and ATOrderTrlOrdRefID.
        /// </summary>
        public const string gstrConstORD_EXT_CLIENT_ID = "ORD_EXT_CLIENT_ID";
        public const string gstrConstORD_SOURCE_FLG = "ORD_SOURCE_FLG";
        public const string gstrConstORD_LEG2_PRICE = "ORD_LEG2_PRICE";
        public const string gstrConstORD_TRAIL_PRICE = "ORD_TRAIL_PRICE";
        public const string gstrConstORD_TRAIL_AMOUNT = "ORD_TRAIL_AMOUNT";
        public const string gstrConstORD_BOOK_PROFIT = "ORD_BOOK_PROFIT";
        public const string gstrConstORD_AT_ORDER_TYPE = "ORD_AT_ORDER_TYPE";
        public const string gstrConstORD_TRL_ORD_REFID = "ORD_TRL_ORD_REFID";
        public const string gstrConstORD_TRL_AT_MKT_FLAG = "ORD_TRL_AT_MKT_FLAG";
        public const string gstrConstORD_DATE_TIME = "ORD_DATE_TIME";
        public const string gstrConstORD_LTP = "ORD_LTP";
        public const string gstrConstORD_TRL_TRG_PRICE = "ORD_TRL_TRG_PRICE";
        public const string gstrConstORD_TRL_REC_TYPE = "ORD_TRL_REC_TYPE";
        /// <summary>
        /// These two captions equal the first two keys of dictOrderTypeFilter, so
        /// dictOrderTypeFilter[gstrConstFrmClientQueryAtOrders] is 1 and the normal-orders caption
        /// gives 0.
        /// </summary>
        public const string gstrConstFrmClientQueryAtOrders = "Bracket/TSL Orders";
        public const string gstrConstFrmClientQueryNormalOrders = "Normal Orders";
        public const string gstrConstORD_BUY_BACK_FLG = "ORD_BUY_BACK_FLG";

        #region CNC Order Constants 09th march
        public const string gstrConstORD_CARRY_FORWARD_FLAG = "ORD_CARRY_FORWARD_FLAG";
        public const string gstrConstORD_D2C1FLAG = "ORD_D2C1FLAG";
        public const string gstrConstORD_RETAILFIFLAG = "ORD_RETAILFIFLAG";
        public const string gstrConstORD_INTERNALREFID = "ORD_INTERNALREFID";
        public const string gstrConstORD_BOB_BASKET_ORD_NO = "ORD_BOB_BASKET_ORD_NO";
        public const string gstrConstORD_PRODUCTID = "ORD_PRODUCTID";
        //10th April
        public const string gstrConstORD_ORIGIN = "ORD_ORIGIN";
        public const string gstrConstORD_SERIES = "ORD_SERIES";
        #endregion


        #region Trade Blotter and Retail Trader Query Constraints
        /// <summary>
        /// ORD_TRD_EXCH_TRADE_NO keeps the ORD_TRD_ prefix while the others here use ORD_TRADE_.
        /// </summary>
        public const string gstrConstORD_TRD_EXCH_TRADE_NO = "ORD_TRD_EXCH_TRADE_NO";
        public const string gstrConstORD_TRADE_QTY = "ORD_TRADE_QTY";
        public const string gstrConstORD_TRADE_PRICE = "ORD_TRADE_PRICE";
        public const string gstrConstORD_TRADE_TIME = "ORD_TRADE_TIME";
        public const string gstrConstORD_TRD_MODIFYING_CLIENT_ID = "ORD_TRD_MODIFYING_CLIENT_ID";
        public const string gstrConstORD_TRADE_TRANSCODE = "ORD_TRADE_TRANSCODE";
        public const string gstrConstORD_TRADE_STATUS = "ORD_TRADE_STATUS";
        #endregion


        // Basket order trade fields
        public const string gstrConstORD_TRD_SEQ_NO = "ORD_TRD_SEQ_NO";
        /// <summary>
        /// ORD_TRD_LAST_MODIFY_TIME and ORD_TRD_LAST_MODIFYING_TIME are two different names, so
        /// each must be used for its own column.
        /// </summary>
        public const string gstrConstORD_TRD_SERIAL_NO = "ORD_TRD_SERIAL_NO";
        public const string gstrConstORD_TRD_TRANS_CODE = "ORD_TRD_TRANS_CODE";
        public const string gstrConstORD_TRD_STATUS = "ORD_TRD_STATUS";
        public const string gstrConstORD_TRD_TRADE_QTY = "ORD_TRD_TRADE_QTY";
        public const string gstrConstORD_TRD_TRADE_PRICE = "ORD_TRD_TRADE_PRICE";
        public const string gstrConstORD_TRD_TRADE_TIME = "ORD_TRD_TRADE_TIME";
        public const string gstrConstORD_TRD_LAST_MODIFY_TIME = "ORD_TRD_LAST_MODIFY_TIME";
        public const string gstrConstORD_TRD_LAST_MODIFYING_TIME = "ORD_TRD_LAST_MODIFYING_TIME";
        public const string gstrConstORD_BOB_BASKET_TYPE = "ORD_BOB_BASKET_TYPE";
        public const string gstrConstLAST_UPDT_TIME = "LAST_UPDT_TIME";
        /// <summary>
        /// Bare security columns; SYMBOL, EXPIRY_DATE, STRIKE_PRICE and OPTION_TYPE are the same
        /// texts as the matching gstrSecMst* consts.
        /// </summary>
        public const string gstrConstINSTRUMENT = "INSTRUMENT";
        public const string gstrConstSYMBOL = "SYMBOL";
        public const string gstrConstEXPIRY_DATE = "EXPIRY_DATE";
        public const string gstrConstSTRIKE_PRICE = "STRIKE_PRICE";
        public const string gstrConstOPTION_TYPE = "OPTION_TYPE";
        public const string gstrConstORD_ERROR_CODE = "ORD_ERROR_CODE"; // needed for bank role rejection enhancements
        public const string gstrConstMULTIPLIER_FACTOR = "MULTIPLIER_FACTOR";
        public const string gstrConstSOURCE_FLAG_COL = "SOURCE_FLAG_COL";
        public const string gstrConstORD_SOR_REFID = "ORD_SOR_REFID";
        public const string gstrConstORD_MKT_PROTECT_PER = "ORD_MKT_PROTECT_PER";
        public const string gstrConstORD_CA_CLIENT_TYPE = "ORD_CA_CLIENT_TYPE";
        public const string gstrConstORD_CLIENT_SETTLEMENT_TYPE = "ORD_CLIENT_SETTLEMENT_TYPE";
        public const string gstrConstORD_Reserved = "ORD_Reserved";
        /// <summary>
        /// These two hold TRD_ names, not ORD_TRD_, despite the ORD_ in the const names.
        /// </summary>
        public const string gstrConstORD_TRD_OPENCLOSE = "TRD_OPEN_CLOSE";
        public const string gstrConstORD_TRD_COVERUNCOVER = "TRD_COVER_UNCOVER";

        // Order instruction blotter fields
        public const string StatusText = "OIB_STATUS";
        /// <summary>
        /// Holds "SideText", the same spelling as this class's SideText dictionary; StatusText
        /// above equals OIB_STATUS below.
        /// </summary>
        public const string BuySell = "SideText";
        /// <summary>
        /// All OIB_ prefixed; the three VWAP price columns (OIB_dBseVWAvgPrice and the two after
        /// it) are mixed case, unlike the rest.
        /// </summary>
        public const string OIB_INT_ORDINSTRUCT_ID = "OIB_INT_ORDINSTRUCT_ID";
        public const string OIB_SL_NO = "OIB_SL_NO";
        public const string OIB_CLORD_ID = "OIB_CLORD_ID";
        public const string OIB_ORIGCLORD_ID = "OIB_ORIGCLORD_ID";
        public const string OIB_USER_ID = "OIB_USER_ID";
        public const string OIB_DEALER_ID = "OIB_DEALER_ID";
        public const string OIB_CLIENT_ID = "OIB_CLIENT_ID";
        public const string OIB_TRANSCODE = "OIB_TRANSCODE";
        public const string OIB_STATUS = "OIB_STATUS";
        public const string OIB_EXCHANGE_ID = "OIB_EXCHANGE_ID";
        public const string OIB_SECURITY_ID = "OIB_SECURITY_ID";
        public const string OIB_SYMBOL = "OIB_SYMBOL";
        public const string OIB_INSTRUMENT = "OIB_INSTRUMENT";
        public const string OIB_EXPDATE = "OIB_EXPDATE";
        public const string OIB_OPTION_TYPE = "OIB_OPTION_TYPE";
        public const string OIB_STRIKE_PRICE = "OIB_STRIKE_PRICE";
        public const string OIB_PRODUCT = "OIB_PRODUCT";
        public const string OIB_SIDE = "OIB_SIDE";
        public const string OIB_QUANTITY = "OIB_QUANTITY";
        public const string OIB_PREV_EXEC_QTY = "OIB_PREV_EXEC_QTY";
        public const string OIB_NSE_OUT_QTY = "OIB_NSE_OUT_QTY";
        public const string OIB_BSE_OUT_QTY = "OIB_BSE_OUT_QTY";
        public const string OIB_ORDER_TYPE = "OIB_ORDER_TYPE";
        public const string OIB_PRICE = "OIB_PRICE";
        public const string OIB_CURRENCY = "OIB_CURRENCY";
        public const string OIB_TIMEINFORCE = "OIB_TIMEINFORCE";
        public const string OIB_DEALING_INSTRUCTION = "OIB_DEALING_INSTRUCTION";
        public const string OIB_ERROR_CODE = "OIB_ERROR_CODE";
        public const string OIB_ORDER_RECEIPT_TIME = "OIB_ORDER_RECEIPT_TIME";
        public const string OIB_INT_TRANSACTTIME = "OIB_INT_TRANSACTTIME";
        public const string OIB_TRANSACTTIME = "OIB_TRANSACTTIME";
        public const string OIB_VWAP_TYPE = "OIB_VWAP_TYPE";
        public const string OIB_VWAP_START_DATE = "OIB_VWAP_START_DATE";
        public const string OIB_VWAPST = "OIB_VWAPST";
        public const string OIB_VWAPET = "OIB_VWAPET";
        public const string OIB_SEQNO = "OIB_SEQNO";
        public const string OIB_dBseVWAvgPrice = "OIB_dBseVWAvgPrice";
        public const string OIB_dNseVWAvgPrice = "OIB_dNseVWAvgPrice";
        public const string OIB_dAllVWAvgPrice = "OIB_dAllVWAvgPrice";
        public const string OIB_NSEBASE_VOL = "OIB_NSEBASE_VOL";
        public const string OIB_BSEBASE_VOL = "OIB_BSEBASE_VOL";
        public const string OIB_CARRY_FORWARD = "OIB_CARRY_FORWARD";
        public const string OIB_D2 = "OIB_D2";
        public const string OIB_TOT_EXEC_QTY = "OIB_TOT_EXEC_QTY";
        public const string OIB_AVG_PRICE = "OIB_AVG_PRICE";
        public const string OIB_SOURCE_FLAG = "OIB_SOURCE_FLAG";
        public const string OIB_SALESTRADER_ID = "OIB_SALESTRADER_ID";
        public const string OIB_DSALESTRADER_ID = "OIB_DSALESTRADER_ID";
        public const string OIB_DISC_QTY = "OIB_DISC_QTY";
        public const string OIB_SETTLOR = "OIB_SETTLOR";
        public const string OIB_EXECUTION_TIME = "OIB_EXECUTION_TIME";
        public const string OIB_AUTO_FORWARD = "OIB_AUTO_FORWARD";
        public const string OIB_NSEBASE_AVG_PRICE = "OIB_NSEBASE_AVG_PRICE";
        public const string OIB_BSEBASE_AVG_PRICE = "OIB_BSEBASE_AVG_PRICE";
        public const string OIB_TRIGGER_PRICE = "OIB_TRIGGER_PRICE";
        public const string OIB_SERIES_ID = "OIB_SERIES_ID";
        public const string OIB_NSE_STOP_VOL = "OIB_NSE_STOP_VOL";
        public const string OIB_BSE_STOP_VOL = "OIB_BSE_STOP_VOL";
        public const string OIB_SPREAD_IND = "OIB_SPREAD_IND";
        /// <summary>
        /// Spread fields add leg-numbered columns, OIB_SECURITY_ID1, OIB_EXPDATE1,
        /// OIB_TOT_EXEC_QTY1 and two average prices, beside the plain ones above.
        /// </summary>
        public const string OIB_SECURITY_ID1 = "OIB_SECURITY_ID1";
        public const string OIB_EXPDATE1 = "OIB_EXPDATE1";
        public const string OIB_COMB_EXPDATE = "OIB_COMB_EXPDATE";
        public const string OIB_TOT_EXEC_QTY1 = "OIB_TOT_EXEC_QTY1";
        public const string OIB_AVG_PRICE1 = "OIB_AVG_PRICE1";
        public const string OIB_AVG_PRICE2 = "OIB_AVG_PRICE2";

        // GTD order fields
        public const string GTD_CompanyName = "CompanyName";
        /// <summary>
        /// GTD columns mix styles, some upper case with underscores and some PascalCase, and
        /// GTD_OrderPrice holds ORD_ORDER_PRICE, the order column's name.
        /// </summary>
        public const string GTD_ORDER_TYPE = "ORDER_TYPE";
        public const string GTD_CURRENCY = "CURRENCY";
        public const string GTD_ExecutedQuantity = "ExecutedQuantity";
        public const string GTD_TradePrice = "TradePrice";
        public const string GTD_Minimum_Fill = "Minimum_Fill";
        public const string GTD_EXCH_ORD_ORDER_NO = "EXCH_ORD_ORDER_NO";
        public const string GTD_EXCH_ORD_ORDER_TIME = "EXCH_ORD_ORDER_TIME";
        public const string GTD_Validity = "Validity";
        public const string GTD_Commission = "Commission";
        public const string GTD_Channel = "Channel";
        public const string GTD_ErrorReason = "ErrorReason";
        public const string GTD_ContractSeriesId = "ContractSeriesId";
        public const string GTD_OrderPrice = "ORD_ORDER_PRICE";
        #endregion

        /// <summary>
        /// The texts match Keys enum member names, so Enum.Parse(typeof(Keys), gstrConstKeyF5)
        /// yields Keys.F5; Enum.Parse is case-sensitive by default.
        /// </summary>
        public const string gstrConstKeyF1 = "F1";
        public const string gstrConstKeyF2 = "F2";
        public const string gstrConstKeyF3 = "F3";
        public const string gstrConstKeyF4 = "F4";
        public const string gstrConstKeyF5 = "F5";
        public const string gstrConstKeyF6 = "F6";
        public const string gstrConstKeyF7 = "F7";
        public const string gstrConstKeyF8 = "F8";
        public const string gstrConstKeyF9 = "F9";
        public const string gstrConstKeyF10 = "F10";
        public const string gstrConstKeyF11 = "F11";
        public const string gstrConstKeyF12 = "F12";

        //DAT20071212
        #region Multiple Order Entry Constants
        public const int INSTRUMENT_COL = 0;
        /// <summary>
        /// Columns 0 to 14 without gaps, NoofLot_COL last, so the grid needs 15 columns.
        /// </summary>
        public const int SYMBOL_COL = 1;
        public const int Expiry_COL = 2;
        public const int StrPrice_COL = 3;
        public const int OptType_COL = 4;
        public const int LTP_COL = 5;
        public const int High_COL = 6;
        public const int Low_COL = 7;
        public const int Open_COL = 8;
        public const int Close_COL = 9;
        public const int ATP_COL = 10;
        public const int Volume_COL = 11;
        public const int OpenInterest_COL = 12;
        public const int PctChange_COL = 13;
        public const int NoofLot_COL = 14;
        #endregion

        #region Login Restrictions
        /// <summary>
        /// Login failure codes run 21 to 32 plus 51 and 97 to 99; 30 has no name here.
        /// </summary>
        public const int INVALID_CLIENT_ID = 21;
        public const int SQL_ERR = 22;
        public const int WRONG_ANSWERS = 23;
        public const int CLIENT_TOKEN_ID_VALIDATION_ERR = 24;
        /// <summary>
        /// Equal to CLIENT_TOKEN_ID_VALIDATION_ERR, both 24, so a switch can use only one of them
        /// as a case label, and a 24 alone can't say which was meant.
        /// </summary>
        public const int CLIENT_ID_VALIDATION_ERR = 24;
        public const int ALREADY_LOGGED_IN = 25;
        public const int LOCKED_ID = 26;
        public const int TOKEN_ID_VALIDATION_ERR = 27;
        public const int DISAGREED = 28;
        public const int CLIENT_DISABLED = 29;
        /// <summary>
        /// GLOBAL_OWS_ERR 32 also equals OPERATOR_CANCELLED further down, which belongs to a
        /// separate code group.
        /// </summary>
        public const int TOKEN_ID_EXPIRED = 31;
        public const int GLOBAL_OWS_ERR = 32;
        /// <summary>
        /// Portal codes count down from 99: errors 99, password 98, invalid login 97.
        /// </summary>
        public const int SPEEDEX_LOGIN_PRIV_ERR = 51;
        public const int SPEEDEX_PORTAL_ERRORS = 99;
        public const int SPEEDEX_PORTAL_PWD_ERR = 98;
        public const int SPEEDEX_PORTAL_INVAL_LOGIN = 97;
        /// <summary>
        /// The ampersand marks the next letter as the Windows Forms mnemonic, so both captions show
        /// an underlined C and share the Alt+C access key when they sit in the same menu.
        /// </summary>
        public const string OWS_CLI_LOGON = "&Client Authentication";
        public const string OWS_CLI_LOGOFF = "&Client Logoff";
        public const string NSEIndia = "https://www.nseindia.com/";
        public const string BSEIndia = "http://www.bseindia.com/";
        public const string SEBIIndia = "http://www.sebi.gov.in/sebiweb/";
        #endregion

        // Auto Trailing
        #region Alarm Trigger
        public const string ms_AT_BRACKET = "AB";
        /// <summary>
        /// "C" is also CASH_IND and other "C" letters in this class, so read it only as an AT code.
        /// </summary>
        public const string ms_AT_MARGINPLUS = "C";
        #endregion

        /// <summary>
        /// Comparing with the "B" and "S" strings needs conversion, e.g. gstrBuyIndicator[0] ==
        /// gchBuySide is true.
        /// </summary>
        public const char gchBuySide = 'B';
        public const char gchSellSide = 'S';
        public const char gchAuto = 'A';
        public const char gchManual = 'M';

        /// <summary>
        /// "SL" means stop limit here, while gsStopLoss and gstrBookTypeStopLoss use "SL" for stop
        /// loss and stop loss here is "SLS".
        /// </summary>
        public const string gstrIntCodeMarket = "MKT";
        public const string gstrIntCodeStopLoss = "SLS";
        public const string gstrIntCodeLimit = "LMT";
        public const string gstrIntCodeStopLimit = "SL";
        public const string gstrIntCodeMarketToLimit = "MKL";
        public const string gstrIntCodeFillnKill = "FAK";
        public const string gstrIntCodeCombinationOrder = "CO";
        public const string gstrIntCodeMktToopen = "MOO";

        /// <summary>
        /// RL, ST, SL, AU, SP and OL repeat the gs* lot codes near the top; NT and MT appear only
        /// here.
        /// </summary>
        public const string gstrBookTypeMktIfTouch = "MT";
        public const string gstrBookTypeStopLoss = "SL";
        public const string gstrBookTypeRegular = "RL";
        public const string gstrBookTypeSPECIAL_TERMS = "ST";
        public const string gstrBookTypeAuction = "AU";
        public const string gstrBookTypeSPOT = "SP";
        public const string gstrBookTypeNEGO_TRADE = "NT";
        public const string gstrBookTypeOddLot = "OL";

        // GTD
        public const string TermsFOK = "FOK";
        /// <summary>
        /// TermsMF "MF" equals ms_INS_MF and msMFGroup, and the Mkt* lot codes repeat gsNormalLot,
        /// gsOddLot, gsSpot and gsAuction.
        /// </summary>
        public const string TermsAON = "AON";
        public const string TermsMF = "MF";
        public const string MktREGULAR_LOT = "NL";
        public const string MktODD_LOT = "OL";
        public const string MktSPOT_LOT = "SP";
        public const string MktAUC_LOT = "AU";


        /// <summary>
        /// Names of the message kinds a user sees; the *Tab names below are a second set, one per
        /// message tab.
        /// </summary>
        public const string gstrConstXMLUserInternalSysMsg = "UserInternalSysMsg";
        public const string gstrConstXMLUserExchSysMsg = "UserExchSysMsg";
        public const string gstrConstXMLUserExchRejSysMsg = "UserExchRejSysMsg";
        public const string gstrConstXMLUserTradeSysMsg = "UserTradeSysMsg";

        // Support CODE
        // 2010-10-12 29204
        public const string gstrConstXMLUserOrderSysMsgTab = "UserOrderSysMsgTab";
        public const string gstrConstXMLUserTradSysMsgTab = "UserTradSysMsgTab";
        public const string gstrConstXMLUserAlgoSysMsgTab = "UserAlgoSysMsgTab";
        public const string gstrConstXMLUserErrorSysMsgTab = "UserErrorSysMsgTab";
        public const string gstrConstXMLUserOISysMsgTab = "UserOISysMsgTab";
        // 29204 Ends //280

        public const string HANDLE_INSTRUCTION_DEFAULT = "0";

        //DAT20070521
        public const double gibsemktprot = -1.0;

        #region Bulk Order Entry Constatns
        //frmBulkOrderEntry
        public const string frmBulkOrderEntry_Exch = "EXCH";
        /// <summary>
        /// Several names contain a slash ("B/S", "O/C", "U/V"), so in a DataTable expression they
        /// must be written inside square brackets.
        /// </summary>
        public const string frmBulkOrderEntry_Symbol = "SYMBOL";
        public const string frmBulkOrderEntry_Series = "SERIES";
        public const string frmBulkOrderEntry_BuySell = "B/S";
        public const string frmBulkOrderEntry_OC = "O/C";
        public const string frmBulkOrderEntry_UV = "U/V";
        public const string frmBulkOrderEntry_Instrument = "INSTRUMENT";
        public const string frmBulkOrderEntry_ExpDate = "EXP_DATE";
        public const string frmBulkOrderEntry_StrPrice = "STRIKE_PRICE";
        public const string frmBulkOrderEntry_Opt = "OPT_TYPE";
        public const string frmBulkOrderEntry_OrderQty = "ORD_QTY";
        public const string frmBulkOrderEntry_Price = "ORD_PRICE";
        public const string frmBulkOrderEntry_MProt = "ORD_MKTPROT";
        public const string frmBulkOrderEntry_Mkt = "MKT_TYPE";
        public const string frmBulkOrderEntry_Book = "BOOK_TYPE";
        public const string frmBulkOrderEntry_AON = "AON";
        public const string frmBulkOrderEntry_MFQty = "MIN_FILL_QTY";
        public const string frmBulkOrderEntry_TrgPrice = "TRG_PRICE";
        public const string frmBulkOrderEntry_CounterBroker = "COUNTER_BROKER";
        public const string frmBulkOrderEntry_OrderTime = "ORD_TIME";
        public const string frmBulkOrderEntry_GTDt = "GTD_DATE";
        public const string frmBulkOrderEntry_GTDays = "GTD_DAYS";
        public const string frmBulkOrderEntry_DiscQty = "DISC_QTY";
        public const string frmBulkOrderEntry_Pro_Client = "PRO_CLIENT";
        public const string frmBulkOrderEntry_ClientID = "CLIENT_ID";
        public const string frmBulkOrderEntry_Settler = "SETTLER";
        public const string frmBulkOrderEntry_Remarks = "REMARKS";
        public const string frmBulkOrderEntry_SerialNo = "SERIAL_NO";
        public const string frmBulkOrderEntry_LegNo = "LEGNO";
        public const string frmBulkOrderEntry_OrdType = "ORDER_TYPE";
        /// <summary>
        /// Holds "ORD_TOKEN_ID".
        /// </summary>
        public const string frmBulkOrderEntry_SecurityID = "ORD_TOKEN_ID";
        public const string frmBulkOrderEntry_ErrorMsg = "ERR_MESSAGE";
        public const string frmBulkOrderEntry_Product = "PRODUCT_ID";
        public const string frmBulkOrderEntry_Session = "ORDER_SESSION";
        public const string frmBulkOrderEntry_Settlement_Type = "ORDER_SETTLEMENT_TYPE";
        public const string frmBulkOrderEntry_DrvFlag = "DRV_FLAG";

        #endregion

        #region DW-ucse
        /// <summary>
        /// Mixed-case session names; the gs* status texts further down spell the same sessions in
        /// upper case with other words ("CLOSED", "PRE-OPEN"), so text from one set never equals
        /// the other.
        /// </summary>
        public const string gstrSessOpen = "Open";
        public const string gstrSessPreOpen = "PreOpen";
        public const string gstrSessClose = "Close";
        public const string gstrSessPreOpenEnd = "PreOpenEnd";
        public const string gstrSessPostClose = "PostClose";
        #endregion
        public const string gstrModificationConst = "Modification";
        public const string gstrCancellationConst = "Cancellation";
        #region Order Amendment

        #region ORD_AMD_ORDER_LIMIT Message uses Following LMT Types
        /// <summary>
        /// Texts for the limit types numbered 11 to 17 below, in the same order: Market Wide 11,
        /// Trading Member 12, its FUTSTK, FUTIDX and OPTIDX forms 13 to 15, FII 16 and FII FUTSTK
        /// 17.
        /// </summary>
        public const string LMT_MKT_WIDE_TEXT = "Market Wide";
        public const string LMT_TM_TEXT = "Trading Member";
        public const string LMT_TM_STK_FUT_TEXT = "Trading Member FUTSTK";
        public const string LMT_TM_FUTIDX_TEXT = "Trading Member FUTIDX";
        public const string LMT_TM_OPTIDX_TEXT = "Trading Member OPTIDX";

        public const string LMT_FII_TEXT = "FII";
        public const string LMT_FII_STK_FUT_TEXT = "FII FUTSTK";

        /// <summary>
        /// Already quoted and comma-joined, so "IN (" + LMT_TM_INSTRUMENT + ")" gives IN
        /// ('OPTSTK','FUTSTK'); a new instrument must keep the quotes and commas in that shape.
        /// </summary>
        public const string LMT_MKT_WIDE_INSTRUMENT = "'OPTSTK','FUTSTK'";
        public const string LMT_TM_INSTRUMENT = "'OPTSTK','FUTSTK'";
        public const string LMT_TM_STK_FUT_INSTRUMENT = "'FUTSTK'";
        public const string LMT_TM_FUTIDX_INSTRUMENT = "'FUTIDX'";
        public const string LMT_TM_OPTIDX_INSTRUMENT = "'OPTIDX'";

        public const string LMT_FII_INSTRUMENT = "'OPTSTK','FUTSTK'";
        public const string LMT_FII_STK_FUT_INSTRUMENT = "'FUTSTK'";

        /// <summary>
        /// Codes 11 to 17, in the order of the texts above.
        /// </summary>
        public const int LMT_MKT_WIDE = 11;
        public const int LMT_TM = 12;
        public const int LMT_TM_STK_FUT = 13;
        public const int LMT_TM_FUTIDX = 14;
        public const int LMT_TM_OPTIDX = 15;
        public const int LMT_FII = 16;
        public const int LMT_FII_STK_FUT = 17;
        #endregion ORD_AMD_ORDER_LIMIT
        #endregion


        // market session status
        public const string gsOpen = "OPEN";
        /// <summary>
        /// gsClose is "CLOSED" while gstrSessClose is "Close".
        /// </summary>
        public const string gsPreOpen = "PRE-OPEN";
        public const string gsClose = "CLOSED";
        public const string gsPreOpenEnd = "PRE-OPEN ENDED";
        public const string gsPostClose = "POSTCLOSE";

        // order type
        public const string gstrconstOrderTypeMkt = "MP";
        /// <summary>
        /// gstrconstOrderTypeMkt is "MP" while this is "MKT"; the int forms pair limit with 3 and
        /// market with 1, and GTD and GTDt differ only in the final t, so compare exactly.
        /// </summary>
        public const string gstrconstOrderTypeMktType = "MKT";
        public const string gstrconstOrderTypeLMT = "LMT";
        public const string gstrconstOrderTypeMLT = "MLT";
        public const string gstrconstOrderTypeGTD = "GTD";
        public const string gstrconstOrderTypeGTDt = "GTDt";
        public const int gintconstOrderTypeLMT = 3;
        public const int gintconstOrderTypeMKTOrder = 1;
        /// <summary>
        /// DAY and IOC repeat msORDER_DAY_ATTRIB and msORDER_IOC_ATTRIB.
        /// </summary>
        public const string OrdTermDAY = "DAY";
        public const string OrdTermIOC = "IOC";
        public const string OrdTermGTC = "GTC";


        /// <summary>
        /// A dealer id of "-2" held as text, separate from the "-1" of gstrConstNotApplicable.
        /// </summary>
        public const string GrabOIDealerId = "-2";

        // emulator key codes
        public const int gintConstKeyPressed1 = -127;
        /// <summary>
        /// Negative codes fit an int, but a char can't hold a negative value, so compare them as
        /// ints.
        /// </summary>
        public const int gintConstKeyPressed2 = -128;

        public const string gstrConstSearchCli = "Client";
        public const string gstrConstSearchOrdNo = "Order No";
        public const string gstrConstBuySide = "Buy";
        public const string gstrConstSellSide = "Sell";
        /// <summary>
        /// Repeats CurrentTimeFormat: HH is the two-digit 24-hour clock, so seven seconds past 9:05
        /// in the evening prints 21:05:07.
        /// </summary>
        public const string gstrTimeFormat = "HH:mm:ss";
        /// <summary>
        /// Process names without ".exe", the form Process.GetProcessesByName takes; "hh" is the
        /// process name of the Windows HTML Help viewer.
        /// </summary>
        public const string gstrHelpProcessName = "hh";
        public const string gstrAppProcessName = "TraderWorkstation";
        /// <summary>
        /// "M" is also gstrMF and gstrMutualFund, and "I" several other codes, so read these
        /// letters only in their field.
        /// </summary>
        public const string gstrIPO = "I";
        public const string gstrRelisted = "R";
        public const string gstrMultipleCallAuction = "M";
        public const string gstrSpecialCallAuction = "S";
        public const int gintSoundAlertTimerInterval = 200;
        #region client query
        /// <summary>
        /// gsNEWCONFIRM is "Pending" and gsMODCONFIRM "Modified", while NEWCONFIRM and MODCONFIRM
        /// further down are "NEW" and "MOD"; the other gs* codes (TRANS, MODTRANS, CXL, CXLTRANS,
        /// RET, FROZ, TRD, OFFLINE, EXPIRED) equal their plain counterparts.
        /// </summary>
        public const string gsNEWCONFIRM = "Pending";
        public const string gsMODCONFIRM = "Modified";
        public const string gsNEWTRANSIT = "TRANS";
        /// <summary>
        /// gsNEWTRANSIT and gsTRANSIT are both "TRANS", so a TRANS value can't say which of the two
        /// it came from.
        /// </summary>
        public const string gsMODTRANSIT = "MODTRANS";
        public const string gsCANCEL = "CXL";
        public const string gsExpired = "EXPIRED";
        //Added on 04-May-2007 for Return order		
        public const string gsCANCELTRANSIT = "CXLTRANS";
        public const string gsRETURNED = "RET";
        //End
        public const string gsBosRejNew = "BOS_REJ_NEW";
        /// <summary>
        /// Rejections read source first, BOS_ or EXCH_, then NEW, MOD or CXL; the off-market forms
        /// further down prefix these with "O-".
        /// </summary>
        public const string gsBosRejMod = "BOS_REJ_MOD";
        public const string gsBosRejcan = "BOS_REJ_CXL";
        public const string gsexchRejNew = "EXCH_REJ_NEW";
        public const string gsexchRejMod = "EXCH_REJ_MOD";
        public const string gsexchRejcan = "EXCH_REJ_CXL";
        public const string gsPartExecuted = "Partly Executed";

        public const string gsFROZEN = "FROZ";
        public const string gsTRD = "TRD";
        public const string gsOFFLINE = "OFFLINE";
        public const string gsTRANSIT = "TRANS";

        /// <summary>
        /// gstrConstTransit equals CONST_TRANSIT and gstrConstCancelled equals CONST_CANCELLED
        /// further down.
        /// </summary>
        public const string gstrConstPending = "Pending";
        public const string gstrConstExecuted = "Executed";
        public const string gstrConstTransit = "Transit";
        public const string gstrConstModified = "Modified";
        public const string gstrConstCancelled = "Cancelled";
        public const string gstrConstFrozen = "Frozen";
        public const string gstrConstReturned = "Returned";
        public const string gstrConstTraded = "Traded";

        public const string gstrConstOrderStatusAll = "ALL";
        public const string gstrConstBosRejected = "Bos Rejected";
        public const string gstrConstExchRejected = "Exch Rejected";
        public const string gstrConstSuspended = "Suspended"; //Perssit ORder
        public const string gstrConstExpired = "Expired";
        public const string gstrConstQueued = "Queued";
        public const string gstrConstStatusE = "E";
        public const string gstrConstBlocked = "GTDt Blocked"; // 13 May 2007
        public const string gstrConstSentToExchange = "Sent To Exchange"; // 15 May 2007
        public const short GtdBlock = -5311;

        /*--- 03-05-2007 '
            Const for Order manager for table client{$gsClientOrderTable}
        'These constants are used to modify the order status ( Refer Doc: Order Status Updation)
        '---------------*/
        // End


        public const string NEWCONFIRM = "NEW";
        /// <summary>
        /// TRANSIT repeats NEWTRANSIT's "TRANS", so the two can't be told apart once stored.
        /// </summary>
        public const string MODCONFIRM = "MOD";
        public const string NEWTRANSIT = "TRANS";
        public const string MODTRANSIT = "MODTRANS";
        public const string CANCEL = "CXL";
        public const string CANCELTRANSIT = "CXLTRANS";
        public const string RETURNED = "RET";

        public const string FROZEN = "FROZ";
        public const string TRD = "TRD";
        public const string OFFLINE = "OFFLINE";
        public const string TRANSIT = "TRANS";
        public const string EXPIRED = "EXPIRED";

        /// <summary>
        /// Trade forms add a _TRD suffix, e.g. NEWCONFIRM_TRD is "NEW_TRD"; CANTRANSIT_TRD reads as
        /// CANCELTRANSIT's "CXLTRANS" plus _TRD.
        /// </summary>
        public const string NEWCONFIRM_TRD = "NEW_TRD";
        public const string MODCONFIRM_TRD = "MOD_TRD";
        public const string NEWTRANSIT_TRD = "TRANS_TRD";
        public const string MODTRANSIT_TRD = "MODTRANS_TRD";
        public const string CANCEL_TRD = "CXL_TRD";
        public const string RETURNED_TRD = "RET_TRD";
        public const string CANTRANSIT_TRD = "CXLTRANS_TRD";
        // 2010-07-06 45465 - start - Added for Manual Fill
        public const string MANUALFILL = "FILL";
        /// <summary>
        /// Client-modify codes add a CLI_ prefix; CLI_MODCANCEL_TRD uses CXL ("CLI_MODCXL_TRD")
        /// while CLI_MODRETURNED_TRD spells RETURNED out.
        /// </summary>
        public const string CLI_MODCONFIRM_TRD = "CLI_MOD_TRD";
        public const string CLI_MODTRANSIT_TRD = "CLI_MODTRANS_TRD";
        public const string CLI_MODCANCEL_TRD = "CLI_MODCXL_TRD";
        public const string CLI_MODRETURNED_TRD = "CLI_MODRETURNED_TRD";

        /// <summary>
        /// gsNEWCONFIRM_TRD and gsMODCONFIRM_TRD are both "TRD", so a TRD value can't be turned
        /// back into NEW_TRD or MOD_TRD; the other gs*_TRD codes equal their plain forms one to
        /// one, and gsSUSPENDED_TRD "SUSP" has no plain form.
        /// </summary>
        public const string gsNEWCONFIRM_TRD = "TRD";//screen that use 
        public const string gsMODCONFIRM_TRD = "TRD";//screen that use 
        public const string gsNEWTRANSIT_TRD = "TRANS_TRD";//screen that use 
        public const string gsMODTRANSIT_TRD = "MODTRANS_TRD";//screen that use 
        public const string gsCANCEL_TRD = "CXL_TRD";//screen that use 
        public const string gsRETURNED_TRD = "RET_TRD";//screen that use 
        public const string gsCANTRANSIT_TRD = "CXLTRANS_TRD";//screen that use 
        public const string gsSUSPENDED_TRD = "SUSP";//screen that use 
        public const string gsCLI_MODCONFIRM_TRD = "CLI_MOD_TRD";//screen that use 
        public const string gsCLI_MODTRANSIT_TRD = "CLI_MODTRANS_TRD";//screen that use 
        public const string gsCLI_MODCANCEL_TRD = "CLI_MODCXL_TRD";//screen that use 
        public const string gsCLI_MODRETURNED_TRD = "CLI_MODRETURNED_TRD";//screen that use 


        #region COnst for off Market
        /// <summary>
        /// Off-market statuses prefix the on-market texts with "O-", so Substring(2) gives the
        /// on-market text, e.g. "O-Pending" yields "Pending", gsNEWCONFIRM.
        /// </summary>
        public const string gsOFFNEWCONFIRM = "O-Pending";
        public const string gsOFFMODCONFIRM = "O-Modified";
        public const string gsOFFNEWTRANSIT = "O-TRANS";
        public const string gsOFFMODTRANSIT = "O-MODTRANS";
        public const string gsOFFCANCEL = "O-CXL";
        public const string gsOFFCANCELTRANSIT = "O-CXLTRANS";
        public const string gsOFFRETURNED = "O-RET";
        public const string gsOFFBosRejNew = "O-BOS_REJ_NEW";
        public const string gsOFFBosRejMod = "O-BOS_REJ_MOD";
        public const string gsOFFBosRejcan = "O-BOS_REJ_CXL";
        public const string gsOFFexchRejNew = "O-EXCH_REJ_NEW";
        public const string gsOFFexchRejMod = "O-EXCH_REJ_MOD";
        public const string gsOFFexchRejcan = "O-EXCH_REJ_CXL";
        #endregion

        public const string ORDERTRAIL = "TRAIL";
        /// <summary>
        /// gstrConstOnline equals msOnline, but gstrConstOffMarket has a hyphen, "Off-Market",
        /// while msOffMarket is "OffMarket".
        /// </summary>
        public const string gstrConstOnline = "Online";
        public const string gstrConstOffMarket = "Off-Market";

        #region Trading Session Type
        /// <summary>
        /// Repeat msOMS and msOMS_NonOMS.
        /// </summary>
        public const string gstrConstOMS = "OMS";
        public const string gstrConstNonOMS = "Non-OMS";
        #endregion
        #endregion end of client query 


        #region Constants for Analyst Mode setting for Order and Trades Blotter


        #endregion



        #region Boadcasting Messages speeditems

        /// <summary>
        /// Old and new request codes per segment, -6603 with -8093 and -6617 with -8091;
        /// LEN_INT_MBP_REQ goes with them.
        /// </summary>
        public const int TC_INT_DRV_MBP_REQ = -6603;
        public const int TC_INT_DRV_MBP_REQ_NEW = -8093;
        public const int TC_INT_EQU_MBP_REQ = -6617;
        public const int TC_INT_EQU_MBP_REQ_NEW = -8091;
        public const int LEN_INT_MBP_REQ = 60;

        public const int TC_INT_MBP_BS_REQ = -6707;
        public const int LEN_SUB_ARBIT_REQ = 48;
        #endregion

        #region FOR VARAIOUS WINDOW--L&P


        #region A_WhtWithOrders Message-LEN = 0

        #endregion
        #region B_WtWithoutOrders Message-LEN = 0

        #endregion
        #region M_AdmMsgs Message-LEN = 0

        #endregion
        #region O_WhtOrders Message-LEN = 0

        #endregion
        #region O_BlOrders Message-LEN = 0

        #endregion


        #endregion

        /// <summary>
        /// LEN_INT_COLLATERAL_DTLS_REQ shares 60 with LEN_INT_MBP_REQ.
        /// </summary>
        public const int LEN_INT_ADM_MESG_REQ = 56;
        public const int LEN_INT_COLLATERAL_DTLS_REQ = 60;
        /// <summary>
        /// Repeats gstrMutualFund's "M".
        /// </summary>
        public const string gstrMF = "M";
        public const int SQL_ERROR = -1;
        //--INITIALISING DECIMAL VALUES TO BE USED FOR CONTROLS--------------
        public const int EQU_PRICEFORMAT = 2;
        public const int SECURITY_HOLD_MSG_LEN = 36;

        public const string Combined_MF = "MF";
        public const string Combined_Margin = "Combined";
        public const string Equity_CnC = "Equity CASH";
        public const string Nse_Equity_CnC = "NSE Equity CASH";
        public const string Bse_Equity_CnC = "BSE Equity CASH";
        public const string Equity_Margin = "Equity Margin";
        public const string Derivative_Margin = "Derivative margin";
        public const string Nse_Equity_Margin = "NSE Equity Margin";
        public const string Nse_Derivative_Margin = "NSE Derivative Margin";
        public const string Bse_Equity_Margin = "BSE Equity Margin";
        public const string Bse_Derivative_Margin = "BSE Derivative Margin";
        public const string Mlb_Hold_Release = "MLB";



        public const int IVRS_TOKEN_ID = -9999;
        public const int OPERATOR_CANCELLED = 32;
        public const int NOT_LOGGED_IN = 33;
        public const int FORCED_LOGOFF = 34;
        public const int IVRS_SUCCESS = 35;


        #region MarketWatch  Constants
        public const int colEXCH = 0;
        public const int colInst = 1;
        public const int MKTWatchColCount = 37;
        public const int MKTWatchColCountDist = 38;
        #endregion

        #region Mutual Fund Columns and Indicators
        public const int colMktSource = 0;
        public const int colExchange = 1;
        public const int colAMCNAME = 2;
        public const int colSCHCAT = 3;
        public const int colSCHSUBCAT = 4;
        public const int colSCHDESC = 5;
        public const int colNAV = 6;
        public const int colNAVDATE = 7;
        public const int colDISTALLOW = 8;
        public const int colBSEALLOW = 9;
        public const int colNSEALLOW = 10;
        public const int colPURCALLOW = 11;
        public const int colREDMALLOW = 12;
        public const int colSIPALLOW = 13;
        public const int colSWPALLOW = 14;
        public const int colSWITCHALLOW = 15;
        public const int colMINPURCAMT = 16;
        public const int colMAXPURCAMT = 17;
        public const int colPURCAMTMUL = 18;
        public const int colMINADDPURCAMT = 19;
        public const int colADDPURCAMTMUL = 20;
        public const int colMINRDMAMT = 21;
        public const int colMAXRDMAMT = 22;
        public const int colRDMMULTIPLE = 23;
        public const int colMINRDMQTY = 24;
        public const int colMAXRDMQTY = 25;
        public const int colPURCCUTOFF = 26;
        public const int colREDMCUTOFF = 27;
        public const int colDIVOPTION = 28;
        public const int colDIVPERUNIT = 29;
        public const int colDIVDATE = 30;
        public const int colUNITFACEVALUE = 31;
        public const int colSTATUS = 32;
        public const int colSCHID = 33;
        public const int colSCHTYPE = 34;
        public const int colISIN = 35;
        public const int colAMCID = 36;
        public const int colNRIALLOW = 37;
        public const int colExcgId = 0;
        public const int colSource = 1;
        public const int colExcgId1 = 2;
        public const int colAMC = 3;
        public const int colAmcName = 4;
        public const int colSchemeId = 5;
        public const int colSchemeName = 6;
        public const int colClientId = 7;
        public const int colAcccode = 8;
        public const int colFolio = 9;
        public const int colKyc = 10;
        public const int colLastNAV = 11;
        public const int colLastNAVDAte = 12;
        public const int colOrderNum = 13;
        public const int colSerialNum = 14;
        public const int colPurchRedeem = 15;
        public const int colPurchaseType = 16;
        public const int colTransType = 17;
        public const int colAmount = 18;
        public const int colUnit = 19;
        public const int colDpTxnMode = 20;
        public const int colChannel = 21;
        public const int colSessionType = 22;
        public const int colRemarks = 23;
        public const int colExchOrderNum = 24;
        public const int colOrderDateTime = 25;
        public const int colSettlementtype = 26;
        public const int colstatus = 27;
        public const int colHolderType = 28;
        public const int colHolder1 = 29;
        public const int colHolder2 = 30;
        public const int colTransIndicator = 31;
        public const int colSipRefId = 32;
        public const int colRejectionReason = 33;
        public const int colFirstNomName = 34;
        public const int colFirstNomRel = 35;
        public const int colFirstNomPer = 36;
        public const int colSecondNomName = 37;
        public const int colSecondNomRel = 38;
        public const int colSecondNomPer = 39;
        public const int colThirdNomName = 40;
        public const int colThirdNomRel = 41;
        public const int colThirdNomPer = 42;
        public const int colFacilitatorCode = 43;
        public const int pendingOrdDistColumnCount = 46;
        public const int colToOrderNum = 34;
        public const int colToSchemeId = 35;
        public const int colToSchemeName = 36;
        public const int colToExchOrderNum = 37;
        public const int colSIPOrderNum = 38;
        public const int colToLastNAV = 39;
        public const int colToAmcId = 40;
        public const int colSwitchInUnits = 41;
        public const int colSwitchTxnType = 42;
        public const int colSwitchUcc = 43;
        public const int SwitchOrderBookColumnCount = 53;
        public const int colPhysicalOrDematMode = 44;
        public const int colUcc = 45;
        public const int colSS_AMCId = 0;
        public const int colSS_AMCName = 1;
        public const int colSS_SCHID = 2;
        public const int colSS_SCHNAME = 3;
        public const int colSS_FundCategory = 4;
        public const int colSS_SubCategory = 5;
        public const int colSS_NAV = 6;
        public const int colSS_NAVDate = 7;
        public const int colSS_MINFreshPurcAMT = 8;
        public const int colSS_MINAdPurcAMT = 9;
        public const int colSS_NSEAllowed = 10;
        public const int colSS_BSEAllowed = 11;
        public const int colSS_DistributionAllowed = 12;
        public const int colSS_NRIAllowed = 13;
        public const int colSS_ISINNo = 14;
        public const int SchemeSearchResultColCnt = 15;
        public const int col_AMC = 0;
        public const int col_Scheme = 1;
        public const int col_SchemeNameUnit = 2;
        public const int col_FolioNo = 3;
        public const int col_Units = 4;
        public const int col_LockedQuantity = 5;
        public const int col_FreeQuantity = 6;
        public const int col_UtilizedUnits = 7;
        public const int col_LastNAV = 8;
        public const int col_LastNAVdate = 9;
        public const int col_TotalValue = 10;
        public const int col_DivReinv = 11;
        public const int col_PurchVal = 12;
        public const int col_UnrealizedGL = 13;
        public const int col_UnrealizedGLValue = 14;
        public const int col_SettlementType = 15;
        public const int col_DateTime = 0;
        public const int col_OrderReference = 1;
        public const int col_ExchOrderReference = 2;
        public const int col_Source = 3;
        public const int col_Type = 4;
        public const int col_AMCId = 5;
        public const int col_AMCName = 6;
        public const int col_SchemeId = 7;
        public const int col_SchemeName = 8;
        public const int col_Amount = 9;
        public const int col_Unit = 10;
        public const int col_FrquencyType = 11;
        public const int col_Frquency = 12;
        public const int col_Period = 13;
        public const int col_StartDate = 14;
        public const int col_EndDate = 15;
        public const int col_NextDate = 16;
        public const int col_Status = 17;
        public const int col_Folio = 18;
        public const int col_Holder1 = 19;
        public const int col_Holder2 = 20;
        public const int col_AccType = 21;
        public const int col_SipType = 22;
        public const int col_SourceExchOrDist = 23;
        public const int col_FacilitatorCode = 24;
        public const int col_Src = 25;
        public const int col_Mode = 26;
        public const int col_Remarks = 27;
        public const int col_MandateType = 28;
        public const int col_MandateID = 29;
        public const int col_PhysicalOrDematMode = 30;
        public const int col_Ucc = 31;
        public const int colMFS_SCHNAME = 0;
        public const int colMFS_FundCategory = 1;
        public const int colMFS_SubCategory = 2;
        public const int colMFS_PurchaseAllowed = 3;
        public const int colMFS_RedeemAllowed = 4;
        public const int colMFS_SwitchAllowed = 5;
        public const int colMFS_SIPAllowed = 6;
        public const int colMFS_SWPAllowed = 7;
        public const int colMFS_NRIAllowed = 8;
        public const int colMFS_NAV = 9;
        public const int colMFS_NAVDate = 10;
        public const int colMFS_MINFreshPurcAMT = 11;
        public const int colMFS_MINAdPurcAMT = 12;
        public const int colMFS_MIN_SIP_AMT = 13;
        public const int colMFS_Exit_Load = 14;
        public const int colMFS_SCHID = 15;
        public const int colMFS_AMCID = 16;
        public const int colMFS_ISIN = 17;
        public const int MFSchemeListColCnt = 18;
        public const int colETFExch = 1;
        public const int colETFSymb = 0;
        public const int LEN_ONE = 1;
        public const int EXCHANGE_LEN = 6;
        public const int SCHEME_ID_LEN = 30;
        public const int SCHEME_NAME_LEN = 200;
        public const int AMC_ID_LEN = 30;
        public const int HOLDER_NAME_LEN = 60;
        public const int CLIENT_ID_LEN = 12;
        public const int CLIENT_TYPE_LEN = 2;
        public const int FOLIO_LEN = 17;
        public const int MFD_FOLIO_LEN = 16;
        public const int MFD_REMARK_LEN = 48;
        public const int MFD_DP_LEN = 30;
        public const int EXCH_ORDER_LEN = 25;
        public const int INT_OE_REMARKS_LEN = 24;
        public const int DATE_TIME_LEN = 20;
        public const int ERROR_MESSAGE_LEN = 125;
        public const int TRANS_TYPE_LEN = 5;
        public const int MFD_SOURCE_LEN = 12;
        public const int MFD_TYPE_LEN = 3;
        public const int REPLY_TEXT_LEN = 1000;
        public const int REJECTION_REASON_LEN = 128;
        public const int TXN_TYPE_LEN = 5;
        public const int RESERVE_LEN = 29;
        public const string EXCHANGE = "EXCHANGE";
        public const string DISTRIBUTION = "DISTRIBUTION";
        public const char SEGMF = 'M';
        public const char CASH_IND = 'C';
        public const char PURCHASE_INDICATOR = 'P';
        public const char REDEEM_INDICATOR = 'R';
        public const string CAPTION_PURCHASE = "Purchase";
        public const string CAPTION_REDEEM = "Redeem";
        public const string CAPTION_MODIFY = "Modify";
        public const string MFDEMAT = "DEMAT";
        public const string MFPHYSICAL = "PHYSICAL";
        public const string gsTitle = "OBDAVIO SelneVan Securities Trading";
        public const string gsSPOT_LOT = "SP";
        public const string gsStrategy_CMB = "CMB_AEAS";
        public const string gsStrategy_AESS = "SEP_AESS";
        public const string gsStrategy_SESS = "SEP_SESS";
        public const string CONST_PURCHASE = "PURCHASE";
        public const string CONST_REDEEM = "REDEEM";
        public const string CONST_FRESH = "FRESH";
        public const string CONST_ADDITIONAL = "ADDITIONAL";
        public const string CONST_PHYSICAL = "PHYSICAL";
        public const string CONST_CDSL_DEMAT = "CDSL-DEMAT";
        public const string CONST_NSDL_DEMAT = "NSDL-DEMAT";
        public const string CONST_SIP = "SIP";
        public const string CONST_SWP = "SWP";
        public const string CONST_STP = "STP";
        public const string CONST_xSIP = "XIP";
        public const string CONST_XSIP = "XSIP";
        public const string PURCHASE_IND = "P";
        public const string REDEEM_IND = "R";
        public const string XSIP_IND = "X";
        public const string SIP_PR_IND = "S";
        public const string SWP_PR_IND = "W";
        public const string SIP_IND = "I";
        public const string STP_IND = "T";
        public const string SWP_IND = "W";
        public const string SWITCH_IND = "SW";
        public const string CONST_SWITCH = "SWITCH";
        public const string CONST_SWITCH_IN = "SWITCH IN";
        public const string CONST_SWITCH_OUT = "SWITCH OUT";
        public const string SWITCHIN_IND = "SI";
        public const string SWITCHOUT_IND = "SO";
        public const string SIP_INDICATOR = "S";
        public const string CONST_NRONPIS = "NRO NON-PIS";
        public const string CONST_NRENPIS = "NRE NON-PIS";
        public const string FRESH_IND = "F";
        public const string ADDITIONAL_IND = "A";
        public const string CDSL_IND = "C";
        public const string NSDL_IND = "N";
        public const string PHYSICAL_IND = "P";
        public const string msOnline = "Online";
        public const string msOffMarket = "OffMarket";
        public const char SESSION_ONLINE = 'N';
        public const char SESSION_OFFMARKET = 'O';
        public const char INQUIRY_USER = 'Q';
        public const char TRADER_USER = 'T';
        public const char SALES_TRADER = 'H';
        public const char SWITCH_INDICATOR = ' ';
        public const string DEMAT = "D";
        public const string PHYSICAL = "P";
        public const string ALL = "ALL";
        public const string gsCashNCarry = "CC";
        public const string gsNRI_Client = "NR";
        public const string cPurchaseFlag = "P";
        public const string cRedeemFlag = "R";
        public const string cFreshFlag = "F";
        public const string cAdditionalFlag = "A";
        public const string cCDSLFlag = "C";
        public const string cNSDLFlag = "N";
        public const string cPhysicalFlag = "P";
        public const string CONST_DEFAULT_STATUS = "C";
        public const string CONST_TRANSIT = "Transit";
        public const string CONST_CANCELLED = "Cancelled";
        public const string CONST_CONFIRMED = "Ordered";
        public const string CONST_MODIFIED = "Modify Confirmed";
        public const string CONST_REJECTED = "Rejected";
        public const string CONST_UNDER_PROCESS = "UnderProcess";
        public const string CONST_MODIFIEDC = "Modified";
        public const string CONST_ACTIVE = "Active";
        public const string CONST_CONF_PENDING = "Confirmation Pending";
        public const string CONF_PEND_IND = "O";
        public const string ACTIVE_IND = "A";
        public const string CONST_ALL = "ALL";
        public const string TRANSIT_IND = "E";
        public const string PAUSED_IND = "P";
        public const string FUND_INSUF_IND = "F";
        public const string CONST_PAUSED = "Paused";
        public const string CLOSED_IND = "X";
        public const string CONST_CLOSED = "Closed";
        public const string CANCEL_IND = "D";
        public const string CONFIRM_IND = "C";
        public const string REJECT_IND = "R";
        public const string MOD_IND = "M";
        public const string ALL_IND = "%";
        public const string UNDER_PROCESS_IND = "U";
        public const string CONST_DAYS = "DAILY";
        public const string CONST_MONTHS = "MONTHLY";
        public const string CONST_QUARTERS = "QUARTERLY";
        public const string DAYS_IND = "D";
        public const string MONTHS_IND = "M";
        public const string QUARTERS_IND = "Q";
        public const string CONST_SWTypeQuan = "Quantity";
        public const string CONST_SWTypeAmt = "Amount";
        public const string SWTypeQuan = "Q";
        public const string SWTypeAmt = "A";
        public const string CONST_DAY = "Days";
        public const string CONST_MONTH = "Months";
        public const int AddDays = 365;
        public const int minSwpPeriod = 6;
        public const int maxSwpPeriod = 120;
        public const string ELSS_FLAG = "ELSS";
        public const string NFO_ETF_FLAG = "ETF";
        public const string CONST_HALFYEAR = "HALF YEARLY";
        public const string CONST_YEARS = "YEARLY";
        public const string CONST_WEEKS = "WEEKLY";
        public const string CONST_FORTNIGHTLY = "FORTNIGHTLY";
        public const string HALFYEAR_IND = "H";
        public const string YEAR_IND = "Y";
        public const string WEEK_IND = "W";
        public const string FORTNIGHTLY_IND = "F";
        public const int MAX_ORD_QRY = 1;
        public const int gnNSEMFPrivFlagPosition = 7;
        public const int gnBSEMFPrivFlagPosition = 8;
        public const string CONST_QuickSIPTypeQuan = "Quantity";
        public const string CONST_QuickSIPTypeAmt = "Amount";
        public const string ConstQuickSIPTypeQuan = "Q";
        public const string ConstQuickSIPTypeAmt = "A";
        public const short ClientInfrmQuery = 1;
        public const short SchemeInfrmQuery = 2;
        public const short ClientInfrmOrderEntry = 3;
        public const short SchemeInfrmOrderEntry = 4;
        public const short SwitchInfrmQuery = 5;
        public const int TOP_OrderEntry = 413;
        public const int TOP_AboveOrderEntry = 263;
        public const int LEFT_OrderEntry = 80;
        public const int TOP_OrderEntryFromDemat = 80;
        public const int TOP_SchemeDistributor = 110;
        public const int LEFT_SchemeDistributor = 156;
        public const int TOP_SchemeList = 136;
        public const int LEFT_SchemeList = 234;
        public const int TOP_PlaceRequest = 120;
        public const int LEFT_PlaceRequest = 240;
        public const int TOP_SearchResult = 186;
        public const int LEFT_SearchResult = 169;
        public const int TOP_MKTWatch = 105;
        public const int LEFT_MKTWatch = 1;
        public const int TOP_PendingOrders = 107;
        public const int LEFT_PendingOrders = 8;
        public const int TOP_Adhoc_HoldRelease = 132;
        public const int LEFT_Adhoc_HoldRelease = 14;
        public const int TOP_ClientList = 123;
        public const int LEFT_ClientList = 275;
        public const int TOP_DematBalance = 218;
        public const int LEFT_DematBalance = 77;
        public const int TOP_NFO = 107;
        public const int LEFT_NFO = 8;
        public const int TOP_Query = 128;
        public const int LEFT_Query = 83;
        public const int TOP_QueryUnitHolding = 8;
        public const int LEFT_QueryUnitHolding = 27;
        public const int TOP_UnitHolding = 50;
        public const int LEFT_UnitHolding = 70;
        public const int TOP_SwitchOrder = 50;
        public const int LEFT_SwitchOrder = 70;
        public const int TOP_SIPSWPQuery = 45;
        public const int LEFT_SIPSWPQuery = 80;
        public const int TOP_SIPSWPBook = 56;
        public const int LEFT_SIPSWPBook = 80;
        public const int TOP_ActivityBook = 121;
        public const int LEFT_ActivityBook = 50;
        public const int TOP_SIPSWPViewDetails = 152;
        public const int LEFT_SIPSWPViewDetails = 122;
        public const int TOP_AddMultiplesSchemes = 112;
        public const int Left_AddMultiplesSchemes = 111;
        public const int TOP_CLIENTLISTFORQUERY = 20;
        public const int LEFT_CLIENTLISTFORQUERY = 180;
        public const int TOP_CLIENTLIST_ORDERENTRY = 11;
        public const int LEFT_CLIENTLIST_ORDERENTRY = 250;
        public const int TOP_CashFlow = 10;
        public const int LEFT_CashFlow = 25;
        public const int TOP_MFSchemeList = 10;
        public const int LEFT_MFSchemeList = 14;
        public const string Change_Div_Option = "ChangeDividendOption";
        public const string OWS = "OWS";
        public const string TWS = "TWS";
        public const string Dividend_Book = "DividendBook";
        public const string Cash_Flow = "CashFlow";
        public const string SipView_Details = "SipDetails";
        public const string PreviousTrail = "PreviousTrail";
        public const string NEW_FOLIO = "New";
        public const string NULL_HOLDER = "--";
        public const string Unit_Holding = "UnitHolding";
        public const string FATCA = "FATCA";
        public const char CHANNEL_I = 'I';
        public const char CHANNEL_O = 'O';
        public const char CHANNEL_T = 'T';
        public const char CHANNEL_S = 'S';
        public const char CHANNEL_C = 'C';
        public const char CHANNEL_W = 'W';
        public const char CHANNEL_L = 'L';
        public const char CHANNEL_R = 'R';
        public const string CHANNEL_Internet = "INTERNET";
        public const string CHANNEL_OWS = "OWS";
        public const string CHANNEL_TWS = "TWS";
        public const string CHANNEL_ITSLITE = "ITS LITE";
        public const string CHANNEL_SYSADMIN = "SYSADMIN";
        public const string CHANNEL_CELL = "MOBILE";
        public const string CHANNEL_SPEEDEX = "SPEEDEX";
        public const string CHANNEL_RMS = "RMS";
        public const string SUCCESSRESPONSE = "S";
        public const string NOMINEE = "NOMINEE";
        public const string JOINT_Holder = "Joint";
        public const string ANYONE_SURVIOR_Holder = "Anyone or Survivor";
        public const string HOLDER = "HOLDER";
        public const int FREQUANCY_INT = 1;
        public const string RMS_NULL_NAV_VALUE = "-999999";
        public const string RMS_NULL_NAV_DATE = "01 JAN 1800";
        public const int CONST_QUARTERLYMUL = 3;
        public const int CONST_HALFYEARLYMUL = 6;
        public const int CONST_YEARLYMUL = 12;
        public const double CONST_FORTNIGHTLYMUL = 0.5;
        public const double CONST_WEEKLYMUL = 0.25;
        public const double CONST_DAYLYMUL = 0.03333333333333333;
        public const string CLIENT_MASTER = "CLIENT_MASTER";
        public const string REMOTE_CLIENT_MASTER = "REMOTE_CLIENT_MASTER";
        public const string NORMAL_CLIENT = "NC";
        public const string INTERNET_CLIENT = "IC";
        public const string CASHNCARRY_CLIENT = "CC";
        public const string FUNGIBLE_CLIENT = "FC";
        public const string FINANCIAL_INSTITUTIONAL_CLIENT = "FI";
        public const string NRI_CLIENT = "NR";
        public const string gsNRONONPIS = "NRONONPIS";
        public const string gsNRENONPIS = "NRENONPIS";
        public const int colCL_ClientID = 0;
        public const int colCL_ClientName = 1;
        public const int colCL_ClientType = 2;
        public const int colCL_RelationshipMan = 3;
        public const int colNFO_Source = 0;
        public const int colNFO_Exchange = 1;
        public const int colNFO_AMCName = 2;
        public const int colNFO_SchemeName = 3;
        public const int colNFO_FundCat = 4;
        public const int colNFO_StartDate = 5;
        public const int colNFO_EndDate = 6;
        public const int colNFO_CutOffTime = 7;
        public const int colNFO_AllotementDate = 8;
        public const int colNFO_SchemeID = 9;
        public const int colNFO_AmcID = 10;
        public const string DEALER_CLIENT_ID = "Dealer";
        public const string NFO_IND = "NFO";
        public const string CONST_NFO = "NFO";
        public const int colAddMul_Exchange = 0;
        public const int colAddMul_SchemeId = 1;
        public const int colAddMul_SchemeName = 2;
        public const short CONST_ORDER_INTERNAL = 2000;
        public const short CONST_ORDER_MODIFY_INTERNAL = 2040;
        public const short CONST_ORDER_CANCEL_INTERNAL = 2070;
        public const short CONST_ORDER_CONFIRM = 2073;
        public const short CONST_ORDER_MODIFY = 2074;
        public const string gsCMB_AEAS = "CMB_AEAS";
        public const string gsSEP_AESS = "SEP_AESS";
        public const string gsSEP_SESS = "SEP_SESS";
        public const string gsCOMBINED = "COMBINED";
        public const string gsSEGMENT = "SEGMENT";
        public const string gsEXCH_SEG = "EXCH-SEG";
        public const string optcalAU_cbo_option0 = "CA";
        public const string optcalAU_cbo_option1 = "PA";
        public const string gstrConstMarket = "MARKET";
        public const string gstrConstCash = "CASH";
        public const string SIPTypeAmount = "AMOUNT";
        public const string SIPTypeQty = "QTY";
        public const string ADD = "ADDED";
        public const string MODIFY = "MODIFIED";
        public const string DELETE = "DELETED";
        public const string NOCHANGE = "NO CHANGE";
        public const string NA = "NA";
        public const string NORMAL = "NORMAL";
        public const string MIN = "MIN";
        public const string MAX = "MAX";
        public const string gstrConstActive = "ACTIVE";
        public const string gstrConstPaused = "PAUSED";
        public const string gstrConstSIPCancel = "CANCELLED";
        public const string gstrConstClosed = "CLOSED";
        public const int colCF_Source = 0;
        public const int colCF_Date = 1;
        public const int colCF_AMC = 2;
        public const int colCF_SchemeName = 3;
        public const int colCF_FundCategory = 4;
        public const int colCF_SubCategory = 5;
        public const int colCF_Flow = 6;
        public const int colCF_Amount = 7;
        public const int colCF_Type = 8;
        public const int colCF_SettlementType = 9;
        public const int colDiv_AmcId = 0;
        public const int colDiv_SchemeId = 1;
        public const int colDiv_FundCat = 2;
        public const int colDiv_SubCat = 3;
        public const int colDiv_LastDivPerUnits = 4;
        public const int colDiv_LastDivDate = 5;
        public const int colDiv_Unit = 6;
        public const int colDiv_GRSDividend = 7;
        public const int colDiv_AmountInvested = 8;
        public const int colDiv_AvgTradePrice = 9;
        public const string gs_STREAMER_TOKEN_REG_FLAG = "R";
        public const string gs_STREAMER_TOKEN_UNREG_FLAG = "U";
        public const string gs_Disconnect_Streamer = "Disconnect Streamer";
        public const string gs_Reconnect_Streamer = "Reconnect Streamer";
        public static bool gbIsStreamerConnectionLost;
        public const int MAX_TOKEN_REQ = 10;
        public const int gdBufferTen = 10;
        #endregion

        #endregion


        #region Common ATTRIBUTES

        #region Dismaster COL Names
        public const string MFSchemeMasterDist = "MFSchemeMasterDist";
        #endregion
        #region HoldRelease
        public const int gnBankHold = 1;
        public const int gnBankRelease = 2;
        public const int gnDpHold = 3;
        public const int gnDpRelease = 4;
        #endregion

        #region Auth FTP
        public const string gstAXIS = "AXIS";
        public const string gstNORBENO = "NORBENO";
        public const string gstLANNELIA = "LANNELIA";
        public const string gstFENSANOR = "FENSANOR";
        public const string gsDefaultAuthDate = "01 01 1900";

        #endregion

        #region CALTENEX
        public const string gstCALTENEX = "CALTENEX"; // Order Mandate
        #endregion


        #region SIPOrderBook

        #region MF SIP Order View Details column Index
        public const int colSIPView_DateTime = 0;
        public const int colSIPView_SipOrderNo = 1;
        public const int colSIPView_OrderNo = 2;
        public const int colSIPView_SchemeId = 3;
        public const int colSIPView_SchemeName = 4;
        public const int colSIPView_Amount = 5;
        public const int colSIPView_Folio = 6;
        public const int colSIPView_NAV = 7;
        public const int colSIPView_Status = 8;
        public const int colSIPView_Remarks = 9;
        #endregion

        #region MFSIPORDERVIEW
        public const int colMFSIPView_DateTime = 0;
        public const int colMFSIPView_SipOrderNo = 1;
        public const int colMFSIPView_OrderNo = 2;
        public const int colMFSIPView_SchemeId = 3;
        public const int colMFSIPView_SchemeName = 4;
        public const int colMFSIPView_Amount = 5;
        public const int colMFSIPView_Folio = 6;
        public const int colMFSIPView_NAV = 7;
        public const int colMFSIPView_Status = 8;
        public const int colMFSIPView_Remarks = 9;

        #endregion


        #region constants used for Bracket/TSL Orders

        public const string DateTime = "Datetime";
        public const string SiprefId = "SipRefId";
        public const string SipType = "SipType";
        public const string Frequency = "Frequency";
        public const string Period = "Period";
        public const string StartDate = "StartDate";
        public const string SipStatues = "SipStstaus";
        #endregion
        #endregion // end

        #region Constants for ExportFIle

        public const string CONST_HYPHEN = "--";  // Export file in SIP View Detail

        #endregion


        #endregion

        public const int RSA_ENC_LEN = 214;
        public const string gstrConstBulkInsertFileName = "BulkInsert.txt";
        public const string gstrConstBulkInsertBatchFileName = "BulkInsert.bat";
        public const string gstrConstUnTarBatchFileName = "UnTar.bat";
        public const string gstrConstTarFileName = "Tar.exe";
        public const string SingleFileDirName = "SingleFile";

        public const string ELRANIX = "ELRANIX";

        #region Security Hold
        public const string gstrInternalCode = "Security Id";
        public const string gstrSymbolSeries = "Security Name";
        public const string gstrSecSelId = "Security Id";
        public const string gstrSecSelCode = "Security Code";
        #endregion


        #region IVRSLogFiles
        public const string gstrIVRSLogPath = "IVRSLogPath";
        public const string gstrIVRS = "IVRS";
        public const string gstrIvrsVersion = "035000";
        public const string gstrDaySes = "DAY/SES";
        #endregion




        //DAT20090624----------------
        public const string _mfExchOpTimeFile = "MFExchSerOpearionTime.txt";
        public const string _mfExchOpTimeTable = "MF_EXCH_SERIES_OPERATION_TIME";

        public const string _ofbSecurityMaster = "OFB_SECURITY_MASTER";


        // 26 May 2008
        #region Corp Action Informations
        public const string gstrBuyBack = "BUYBACK";

        public const string gstrBuyBack1 = "Buy Back";
        public const string gstrTakeOver = "Take Over";
        public const string gstrDelist = "Delisting";

        public const string gstrBuyBack_IND = "BB";
        public const string gstrTakeOver_IND = "TO";
        public const string gstrDelist_IND = "DS";

        public const string BBI_IND = "BBI";
        public const string RGI_IND = "RGI";
        public const string FPR_IND = "FPR";
        public const string BookBuild = "Book Building";
        public const string Regular = "Regular";
        public const string FixedPrice = "Fixed Price";
        public const string Enabled = "Enabled";
        public const string Disabled = "Disabled";
        public const string gstrY = "Y";

        #endregion
        public const char SEGIPO = 'I';

        public const string FtpFileId = "FtpFileId";

        #region ConstWindowsStringMsgs

        //Constants pertaining to  Confrimation Change Project Titus

        public const string CONST_ConfirmedStatus = "Confirmed";
        #region column index for gridview


        #endregion //end of gridview columns
        #endregion //END OF DECLARATION
        public const int COLUMN_0 = 0;
        public const int COLUMN_1 = 1;
        public const int COLUMN_2 = 2;
        public const int COLUMN_3 = 3;
        public const int COLUMN_4 = 4;
        public const int COLUMN_5 = 5;
        public const int COLUMN_6 = 6;
        public const int COLUMN_7 = 7;
        public const int COLUMN_8 = 8;
        public const int COLUMN_9 = 9;
        public const int COLUMN_10 = 10;
        public const int COLUMN_11 = 11;
        public const int COLUMN_12 = 12;
        public const int COLUMN_13 = 13;
        public const int COLUMN_14 = 14;
        public const int COLUMN_15 = 15;
        public const int COLUMN_16 = 16;
        public const int COLUMN_17 = 17;
        public const int COLUMN_18 = 18;
        public const int COLUMN_19 = 19;
        public const int COLUMN_20 = 20;
        public const int COLUMN_21 = 21;
        public const int COLUMN_22 = 22;
        public const int COLUMN_23 = 23;
        public const int COLUMN_24 = 24;
        public const int COLUMN_25 = 25;
        public const int COLUMN_26 = 26;
        public const int COLUMN_27 = 27;
        public const int COLUMN_28 = 28;



        public const int gintAsciiNValue = 47;
        public const int gintStageZero = 0;

        // Historical Charts
        public const string gstrFail = "fail";
        public const string gstrFailedButMsgShown = "failed";
        public const string AmCharts = "amcharts";
        public const string AmStockChart = "amstockchart_3.20.17.free";

        // Chart types
        public const string HistoricalChart = "HistoricalChart";
        public const string IntraDayChart = "IntraDayChart";
        public const string Graph = "Graph";
        public const string chartData = "chartData";
        public const string HighLow = "HighLow";
        public const string JulianBaseDate = "JulianBaseDate";


        public const string HistSkipDownload = "SKIP_DOWNLOADS";
        public const string HistMFSkipDownload = "MF_SKIP_DOWNLOADS";
        public const string HistMFSwitchSkipDownload = "MF_SWITCH_SKIP_DOWNLOADS";
        public const string MFDownload = "MF_DOWNLOADS";
        public const string MFSwitchDownload = "MF_SWITCH_DOWNLOADS";
        public const double MaxAllowedSkipDownloadCount = 1;

        // Historical Charts
        public const string gstrInternalExch = "--";
        public const double MaxAllowedSkipDownloadCountPublicNW = 1;

        // Common FTP for MF & Non-MF
        public const string FilePath = "FTPFiles";

        // Control Panel
        public const string FCBookMaster = "BookMaster";
        public const string FCDrvReasonMaster = "DrvReasonMaster";
        public const string FCEquBookMaster = "EquBookMaster";
        public const string FCEquReasonMaster = "EquReasonMaster";
        public const string FCCDXBookTypeMaster = "CDXBookTypeMaster";
        public const string FCCDXReasonMaster = "CDXReasonMaster";
        public const string FCExchangemaster = "Exchangemaster";
        public const string FCCmdMcxBookMaster = "CmdMcxBookMaster";
        public const string FCCmdReasonMaster = "CmdReasonMaster";


        // #NRI_Req
        public const string NROPIS_Status = "1";
        public const string NRONPIS_Status = "2";
        public const string NREPIS_Status = "3";
        public const string NRENPIS_Status = "4";
        public const string Non_NRI_Status = "0";



        public const string gstConstHtmlSwitchTermsRoot = "SwitchTerms";


        #region  Payout_MF_Redemption

        // EDD/EBD // Payout_1.8 Dec 2020

        public const string EDD_POA_STATUS = "EDD_POA_STATUS";
        public const string EBD_POA_STATUS = "EBD_POA_STATUS";

        // Payout_MF_Redemption
        public const string BM_POA_CHK_APPLICABLE = "BM_POA_CHK_APPLICABLE";
        public const string BM_POA_TFR_MODE_AVAILABLE = "BM_POA_TFR_MODE_AVAILABLE";
        public const string BM_POA_TFR_URL = "BM_POA_TFR_URL";
        public const string BM_INSTANT_PAYOUT_AVAILABLE = "BM_INSTANT_PAYOUT_AVAILABLE";
        public const string BM_HOLD_TRANSFER = "BM_HOLD_TRANSFER";
        public const string BM_HOLD_REL_AVL = "BM_HOLD_REL_AVL";

        // Payout_MF_Redemption
        public const string gstrH = "H";
        public const string gstrT = "T";
        public const string gstrN = "N";

        // Payout_MF_Redemption
        public const int payoutNA = 0;
        public const int instantPayout = 1;
        public const int eodPayout = 2;

        // Payout_MF_Redemption
        public const char itsSplitter = ',';
        public const string amount = "amount";
        public const string data = "data";
        public const string code = "code";
        public const string openBrackets = "[[";
        public const string closeBrackets = "]]";
        public const string splitForData = "],[";
        public const string splitForDataSpace = "], [";
        public const string RequestDate = "Request Date";
        public const string RequestAmount = "Request Amount";
        public const string ActualAmount = "Actual Amount";
        public const string Status = "Status";
        public const string Channel = "Channel";

        // Payout_MF_Redemption
        public const string payoutStP = "P";
        public const string payoutStatusP = "Pending";
        public const string payoutStF = "F";
        public const string payoutStatusF = "Failed";
        public const string payoutStA = "A";
        public const string payoutStatusA = "Active";
        public const string payoutStI = "I";
        public const string payoutStatusI = "InActive";
        public const string payoutStT = "T";
        public const string payoutStatusT = "Transferred";
        public const string payoutStS = "S";
        public const string payoutStatusS = "Status";
        public const string payoutStU = "U";
        public const string payoutStatusU = "Under Process";

        // Payout_MF_Redemption
        public const string channelI = "I";
        public const string channelT = "T";
        public const string channelO = "O";
        public const string channelW = "W";
        public const string channelSpeedex = "Speedex";
        public const string channelITS = "ITS";
        public const string channelC = "C";
        public const string channelMobile = "Mobile";

        //EDD/EBD
        public const int hold = 0;
        public const int transfer = 1;
        public const int error = 2;


        // Payout_MF_Redemption
        public const string EBD_RES_STATUS = "EBD_RES_STATUS";
        public const string EDD_RES_STATUS = "EDD_RES_STATUS";
        public const string EBD_ACC_NUM_ACTUAL = "EBD_ACC_NUM_ACTUAL";
        public const string EBD_ACC_NUM_MASKED = "EBD_ACC_NUM_MASKED";


        // Payout activity logger
        public const string LoggerInformation = "LoggerInformation";
        public const string LoggerException = "LoggerException";
        public const string LoggerAlgoInformation = "LoggerAlgoInformation";
        public const string LoggerInformationForBenchMark = "LoggerInformationForBenchMark";

        #endregion

        // Dual instance message on number of connection retries for Proxy, Relay and Streamer
        #region System Messages Log Queue
        public const string gstrConstSysMessageQueue = "SysMessageQueue";

        public const string gstrConstSysDispMessageQueue = "SysDispMessageQueue";     //Iteration 14 Point 33 To Display Exch. & Sys Messages in Seperate Tabs
        public const string gstrConstSysDispSysMessageQueue = "SysDispSysMessageQueue"; //Iteration 14 Point 33 To Display Exch. & Sys Messages in Seperate Tabs

        public const string gstrConstSysAlgoMessageQueue = "SysAlgoMessageQueue";

        public const string gstrConstSysErrSysMessageQueue = "SysErrSysMessageQueue";   //Iteration 14 Point 33 To Display Rej. Messages in Seperate Tabs

        public const string gstrConstSysOiSysMessageQueue = "SysOiSysMessageQueue";     // Support 280 Point 3 - Expiry of the Session Token for special users

        public const string gstrConsUnreadMessageQueue = "UnreadsMessageQueue";

        //RMS MSG
        public const string gstrConstBcastMessageQueue = "BcastMessageQueue";
        #endregion
        //Timer for auto Login
        public const int tmrAutoLogin = 3000; // avoids passing CES login twice
        public const int tmrInitLogin = 0; // avoids passing CES login twice

        public const string gstrConstXmlServerAddress2 = "ServerAddress2";
        public const string gstrConstXmlProxyPort2 = "ProxyPort2";

        public const int gstrConstMaxNoOfConnectionRetriesProxy = 3;
        public const int gstrConstMaxNoOfConnectionRetriesRelay = 3;
        public const int gstrConstMaxNoOfConnectionRetriesStreamer = 3;

        #region Create Retail Basket
        // To Add Basket
        public const int frmCreateRetailBasket_CheckBox = 0;
        public const int frmCreateRetailBasket_SerialNo = 1;
        public const int frmCreateRetailBasket_BuySell = 2;
        public const int frmCreateRetailBasket_Segment = 3;
        public const int frmCreateRetailBasket_Exch = 4;
        public const int frmCreateRetailBasket_Instrument = 5;
        public const int frmCreateRetailBasket_Symbol = 6;
        public const int frmCreateRetailBasket_ExpiryDate = 7;
        public const int frmCreateRetailBasket_StrikePrice = 8;
        public const int frmCreateRetailBasket_Option = 9;
        public const int frmCreateRetailBasket_Quantity = 10;
        public const int frmCreateRetailBasket_Price = 11;
        public const int frmCreateRetailBasket_DiscQuantity = 12;
        public const int frmCreateRetailBasket_TriggerPrice = 13;
        public const int frmCreateRetailBasket_OrderType = 14;
        public const int frmCreateRetailBasket_Product = 15;
        public const int frmCreateRetailBasket_EMarginDate = 16;
        public const int frmCreateRetailBasket_SecurityId1 = 17;
        public const int frmCreateRetailBasket_ExpiryDate1 = 18;
        public const int frmCreateRetailBasket_OrderAllowed = 19;
        public const int frmCreateRetailBasket_SpreadIndicator = 20;
        public const int frmCreateRetailBasket_PriceType = 21;
        public const int frmCreateRetailBasket_SecurityId = 22;
        public const int frmCreateRetailBasket_DeleteSec = 23;
        public const int frmCreateRetailBasket_BasketId = 0;
        public const int frmCreateRetailBasket_BasketName = 1;

        public const int frmCreateRetailBasket_ClientId = 1;
        public const int frmCreateRetailBasket_AccType = 1;

        public const int frmCreateRetailBasket_Origin = 2;



        public const string gstrConstNewBasketId = "NEW";
        public const int gintConstMaxBasket = 5;
        public const int gintConstMaxSecurity = 15;
        public const string gstrConstUnderscore = "_";
        public const int gstrConstBasketNameLength = 41;
        // To View Basket Details
        public const string gstrClientBasketserialNo = "Serial No";
        public const string gstrClientBasketbuySell = "Buy/Sell";
        public const string gstrClientBasketsegment = "Segment";
        public const string gstrClientBasketexchange = "Exchange";
        public const string gstrClientBasketinstrument = "Instrument";
        public const string gstrClientBasketsymbol = "Symbol";
        public const string gstrClientBasketexpiryDate = "Expiry Date";
        public const string gstrClientBasketstrikePrice = "Strike Price";
        public const string gstrClientBasketoptionType = "Option Type";
        public const string gstrClientBasketquantity = "Quantity";
        public const string gstrClientBasketprice = "Price";
        public const string gstrClientBasketdiscQuantity = "Disc Quantity";
        public const string gstrClientBaskettriggerPrice = "Trigger Price";
        public const string gstrClientBasketorderType = "Order Type";
        public const string gstrClientBasketproductId = "Product";
        public const string gstrClientBasketEMarginDate = "E-Margin Date";
        public const string gstrClientBasketsymbol1 = "Leg2 Security Id";
        public const string gstrClientBasketexpiryDate1 = "Leg2 Expiry Date";
        public const string gstrClientBasketOrderAllowed = "Order Allowed";
        public const string gstrClientBasketSpreadIndicator = "Spread Indicator";
        public const string gstrClientBasketAddition = "A";
        public const string gstrClientBasketModification = "M";
        public const string gstrClientBasketDeletion = "D";
        public const string gstrClientBasketUnchangedOrOrderEntry = "N";
        public const string gstrClientBasketFundShortfall = "F";
        public const string gstrClientBasketSecurityShortfall = "S";
        public const string gstrClientBasketBothShortfall = "B";
        public const string gstrClientBasketQuantity = "Quantity";
        public const string gstrClientBasketLots = "Lots";
        #endregion

        // #SysQRY
        public const string ms_INS_BSEEQUITY = "BSE EQUITY";
        public const string ms_INS_NSEEQUITY = "NSE EQUITY";
        public const string ms_INS_NSEDRV = "NSE DERIVATIVE";
        public const string ms_INS_NSECURR = "NSE CURRENCY";
        public const string ms_INS_NSESPREADCURR = "NSE SPREAD CURRENCY";
        public const string ms_INS_NSESPREAD = "NSE SPREAD";
        public const string ms_INS_MCXCMD = "MCX COMMODITY";
        public const string ms_INS_NCDEXCMD = "NCDEX COMMODITY";

        // SOA REg
        public const string gstrLogonRegPath = "HKEY_CURRENT_USER\\Software\\OBDAVIO SelneVan Securities Trading V14";
        public const string gstrInstallLocation = "InstallLocation";

        public const string gstrPOABuyErrorMsg = "POA linkage for Bank account is under process / not available. Customer can transfer funds from Internet Trading Site (ITS).";
        public const string gstrPOASellErrorMsg = "This facility is currently not available for the customer as POA linkage for Demat account is under process / not available. ";

        public const int gintOldORS = 1;
        public const int gintNewORS = 2;

        public const string gstrAtOrdFunctNotAvailable = "This functionality is not available. Please contact System Administrator.";

        public const string gstrConstY = "Y";
        public const string gstrConstN = "N";
        public const int tmrCloseResearchCallScreen = 5000;
        public const string researchCall = "Research Call"; // #SOLA
        public const string researchCallCount = "RESEARCH_CALL_COUNT";


        // #SysBugs
        //DAT20170811 - Check if WebOTP Instance is Open - Start
        public const string Processes = "Processes";
        public const string relayLoginStatus = "Status";
        //DAT20170811 - Check if WebOTP Instance is Open - End

        public const string gstrAESKey = "AES_KEY_PLACEHOLDER_0123456789AB";
        public const string gstrAESIV = "AES_IV_PLACEHOLD";


        public const string ivrs_bb = "IVRS_BB"; //DAT20200626 - S1,02,22936



        public const string clockControl = "ClockControl";



        // Pledge Re-Pledge
        public const string gstrPledge = "Pledge";
        public const string gstrUnPledge = "UnPledge";
        public const string gstrPledgeReport = "Pledge Report";

        public const string trnsModeUPI = "UPI Transfer";
        public const string trnsModeBank = "Bank Transfer";

        // Callback from Unified Payment Interface (UPI)
        #region UPI Status API
        public const int ApiCheckMaxTime = 300000;  //5 minutes
        public const int ApiCheckInterval = 10000;  //10 second
        public const string upiPublicReqParams = "reqFrom=payment&publicnet=true&PublicNetReq=";
        #endregion UPI Status API

        // Normalize security download FTP over SFTP
        public static readonly object lockSFTP = new object();

        public const string FeaturePrivileges = "FeaturePrivileges";
        public const string FundTransfer = "FundTransfer";
        public const string GetBankBalance = "GetBankBalance";
        public const string HeatMap = "HeatMap";
        public const string DealerClientDetails = "DealerClientDetails";
        public const string ETF = "ETF"; // checks NFOETFBUY, NFOETFSELL privileges from OMS
        public const string DividendQuery = "DividendQuery";
        public const string UpiPriv = "UpiPriv";
        public const string UPIPaymentMethod = "UPIPaymentMethod";
        public const string PaymentMethod = "PaymentMethod";
        public const string ITSResponseChange = "ITSResponseChange";
        public const string KeepAliveRequest = "KeepAliveRequest";
        public const string TWSUpdate = "TWSUpdate";
        public const string DematValuation = "DematValuation";
        public const string SOR = "SOR";
        public const string StreamerReconnect = "StreamerReconnect";
        public const string RestrictXmlfilename = "Restrict.xml";
        // Custom Updater Constants
        public const string UpgradeUtilityName = "UpdateUtil.exe";
        public const string DownloadComponentPath = "Downloaded Components";
        public const string AutoUpdatefilename = "Filename.txt";
        public const string ChangeLogFile = "ChangeLog.htm";
        public const string AutoDownloadFtpPath = "Application/Exec/ftpDir/TWSUpdate/";
    }
}
