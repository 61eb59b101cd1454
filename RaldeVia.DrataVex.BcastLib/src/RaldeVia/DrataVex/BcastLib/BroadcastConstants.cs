/*
 * Holds the fixed sizes, market numbers and message codes shared by the broadcast structures and
 * their mapper. BroadCastConstantVariables supplies the SizeConst lengths of marshalled arrays and
 * strings, the market numbers that MarketType turns into text, and the process-wide BCastTwiddle
 * switch that every Twiddle checks first. BroadcastTranscodes lists the message codes that
 * mapBroadcastStructures registers in its tables; it also uses their ranges to choose the exchange
 * name in BCAST_HEADER, and it hands on unchanged any code it does not register. Several names
 * share one value, so a table keyed by code keeps only one meaning per number.
 */
using System;

namespace RaldeVia.DrataVex.BcastLib
{
	#region Structure of the BroadcastJ_H.structLib

    ///<summary>
    ///Class which list all the constants required for Broadcast library which
    ///are shared as Broadcast between Client and Server.
    ///</summary>
    public class BroadCastConstantVariables
    {
        /// <summary>
        /// Sizes MS_MBP_BCAST.MbpInfo, so that structure carries a single record; changing this
        /// changes its marshalled size and the number of records its Twiddle swaps.
        /// </summary>
        public const int MAX_INT_MBP_RECS = 1;
        public const int TRUE = 1;
        public const int FALSE = 0;
        public const int ZERO = 0;
        public const int PACKET_SIZE = 1024;
        /// <summary>
        /// SizeConst of the ByValTStr ExchID in BCAST_HEADER; the marshaller spends one of the six
        /// places on the terminating null, so at most five characters travel, which is room for the
        /// three-letter names the mapper writes.
        /// </summary>
        public const int EXCHANGE_LEN = 6;
        public const int SETTLEMENT_LEN = 7;
        public const int DATETIME_LEN = 15;
        public const int BASKET_DESC_LEN = 60;
        public const int INST_LEN = 6;
        public const int SETTLEMENT_TYPE = 2;
        public const int MAX_OBLI_DATA_REC = 9;
        public const int MSG_TYPE_LEN = 2;
        public const int EXCHANGE_SEQ_NUM_LEN = 8;
        public const int OFFSET = 315532800;
        public const int RL_BOOKTYPE = 1;
        public const int SL_BOOKTYPE = 2;
        public const int ERROR_MESSAGE_LEN = 125;
        public const int SIM_ERROR_MESSAGE_LEN = 125;
        public const int DELTA_REMARKS_LEN = 15;
        public const int INT_SEQNO_LEN = 9;
        public const int FOR_RMS_IDENTITY = 1313;
        public const int SIZE = 80;
        public const int NO_OF_EXCHS = 2; // NSE, BSE
        public const int NO_OF_SEGMENTS = 2;  // Cash n DRV

        public const int DATE_STRING_LENGTH = 20;
        public const int DATE_TIME = 19;

        public const int SECURITY_ID_LEN = 12;
        public const int DP_ISIN_CODE_LEN = 12;
        public const int ENTITY_ID_LEN = 12;
        public const int MAX_STRATEGY_LEN = 10;
        public const int CLIENT_ID_LEN = 12;
        public const int CLIENT_TYPE_LEN = 5;
        public const int CLIENT_NAME_LEN = 60;

        public const int USER_ID_LEN = 12;
        public const int PRO_CLI_LEN = 1;
        public const int QRY_ORD_TYPE_LEN = 3;
        public const int PARTICIPANT_CODE_LEN = 12;
        public const int INT_BROKER_CODE_LEN = 7;
        public const int BOOK_TYPE_LEN = 2;

        public const int SORT_FIELD_LEN = 2;

        public const int REP_BOOK_TYPE_LEN = 3;
        public const int REP_CLIENT_TYPE_LEN = 3;

        public const int BUY_SELL_IND_LEN = 1;
        public const int GOOD_TILL_DATE_LEN = 10;
        public const int MARKET_LEN = 5;
        public const int INT_OE_REMARKS_LEN = 24;

        public const int SETTLOR_LEN = 12;
        public const int INT_ID_LEN = 12;
        public const int INT_ID_TYPE = 3;
        public const int PARTICIPANT_TYPE_LEN = 1;

        public const int FLAG_LEN = 1;
        public const int INDEX_LEN = 12;
        public const int INSTR_NAME_LEN = 6;
        public const int BSKT_LEN = 10;

        public const int NO_OF_MARKETS = 1; //NDM

        public const int MAX_NO_OF_MKT_TYPES = 6; //NDM

        public const int ENTITY_TYPE_LEN = 2;

        public const int REASON_ID_LEN = 12;
        public const int VER_CODE_LEN = 30;

        public const int NO_LEN = 30;
        public const int COUNTER_BRK_LEN = 12;
        public const int CONTROL_ID_LEN = 12;
        public const int TAB_NAME_LEN = 15;
        public const int MESG_LENGTH = 240;

        public const int DATE_LEN1 = 12;
        public const int TIME_LEN = 8;
        public const int BSE_SEC_LENGTH = 25;


        public const int BRANCH_ID_LEN = 30;
        public const int BOOK_TYPE_NAME_LEN = 3;
        public const int FI_CLIENT_TYPE_LEN = 5;
        public const int SCRIP_GROUP_BSE_LEN = 2;

        public const int SETT_NO_BSE_LEN = 3;
        public const int SETT_FINYEAR_BSE_LEN = 8;

        //Constants for the BSE Transcode No. 1081
        public const int MAX_COLORS = 10;

        public const int BSE_SUB_BROKER_NAME_LEN = 12;
        public const int BSE_CLIENT_UNIQUE_ID_LEN = 26;

        public const int BSE_ISSUE_PLACE_LEN = 26;
        public const int BSE_CLIENT_REMARKS_LEN = 26;
        public const int BSE_MAX_CLIENT_PACKETS = 6;
        public const int CLIENT_ORDER = 1;
        public const int PRO_ORDER = 2;
        public const int FI_ORDER = 3;

        //constants for packet size
        public const int NSE_PACKET_SIZE = 512;
        public const int SPREAD_2L = 2;
        public const int SPREAD_3L = 3;
        /// <summary>
        /// Length of the BcastMsg arrays in the general message, auction status and market status
        /// structures; the mapper allocates each array at this length and copies at most this many
        /// characters of wire text into it.
        /// </summary>
        public const int BCAST_MSG_LEN = 239;

        /// <summary>
        /// Length of INT_AUCTION_STATUS_BCAST.ActionCode.
        /// </summary>
        public const int ACTION_CODE_LEN = 3;
        public const int PASSWORD_LEN = 20;
        public const int NSE_PASSWORD_LEN = 8;

        public const int EX_REMARKS_LEN = 24;
        public const int ACTIVITY_TYPE_LEN = 2;

        public const int MAX_PACKET_SIZE_COMPRESS = 1600;
        public const int INT_BCAST_NO_OF_USERS = 50;
        public const int INT_BCAST_MESSAGE_LEN = 240;

        //added for CDX
        public const int MAX_DRV_TRADE_ORD_CALC = 4;
        public const int MAX_TRADE_ORD_NET_EXPOSURE = 6;
        public const int MAX_NO_OF_COMB_EXP_RECS = 3;
        public const int ENTITY_NAME_LEN = 30;
        public const int RMS_ENTITY_NAME_LEN = 40;


        public const int MAX_STRATEGY_COMBINATION = 5;
        public const int Max_Client_Limit_Rec = 3;
        public const int MAX_NO_OF_ARBITRAGE_LEG = 2;
        public const int ACCOUNT_CODE_LEN = 10;
        public const int INSTR_DESC_LEN = 25;
        public const int KEY_LEN = 12;
        public const int COLOUR_LEN = 50;
        public const int CLASS_NAME = 14;
        public const int LDB_UPDATE_PACKET_LEN = 436;

        public const int PORTFOLIO_LEN = 10;
        public const int MAX_NO_OF_PORTFOLIO = 25;
        public const int MSG_AREA_DOWNLOAD_DATA_LEN = 436;
        public const int ORDER_REMARKS_LEN = 24;

        public const int BUY_ACC_LEN = 10;
        public const int SELL_ACC_LEN = 10;
        public const int SELL_PARTICIPANT_LEN = 12;
        public const int EXPL_REMARKS_LEN = 30;

        public const int NNF_INDEX_NAME_LEN = 15;
        public const int NNF_MAX_NO_INDEX_DETAIL = 19;
        public const int NNF_MAX_NO_BASE_PRICE_DETAIL = 40;
        public const int NNF_INDEX_BCAST_NAME_LEN = 26;
        public const int NNF_INDEX_CHANGE_NAME_LEN = 10;
        public const int NNF_MAX_NO_INDEX_DLOAD_DETAIL = 10;

        public const int DELTA_REMARKS = 15;
        public const int REJECT_ERR_MSG_LEN = 400;

        public const int WORK_STATION_ADDR_LEN = 14;
        public const int NO_OF_AUCTION_INQUIRY_RECORDS = 5;

        public const int EQU_MAX_RECORDS_FOR_MKT_STATS_RPT = 7;
        public const int BRANCH_NAME_LEN = 25;
        public const int MAX_RECORDS_FOR_ORDERS_RPT = 3;
        public const int MAX_RECORDS_FOR_TRADES_RPT = 5;
        public const int SYMBOL_LEN = 10;
        public const int SERIES_LEN = 2;
        public const int OPT_TYPE_LEN = 2;
        public const int BROKER_CODE_LEN = 5;
        public const int CREDIT_RATING_LEN = 12;
        public const int MARKET_TYPES = 4;

        public const int SEC_DESC_LEN = 25;
        public const int ASSET_NAME_LEN = 25;
        public const int OE_REMARKS_LEN = 25;
        public const int PARTICIPANT_ID_LEN = 12;
        public const int PARTICIPANT_NAME_LEN = 25;
        public const int NOOF_SEC_STS_UPD_PER_PKT = 43;
        public const int TICKER_INFO_PER_PKT = 29;
        public const int EQU_NSE_TICKER_INFO_PER_PKT = 29;

        public const int MBO_NO_OF_RECS = 10;
        public const int MBP_NO_OF_RECS = 10;

        public const int NEW_MBP_NO_OF_RECS = 5;
        public const int NOOF_MKTS_FOR_MW = 3;
        /// <summary>
        /// Number of (Token, OpenInterst) pairs in INT_DRV_OPEN_INTERST_BCAST; BroadcastTranscodes
        /// has its own constant of this name and value, but only this one sizes the structure.
        /// </summary>
        public const int MKTWATCH_NO_OF_RECS = 5;
        public const int DRV_INDEX_NAME_LEN = 21;
        public const int DATE_TIME_LEN = 8;
        public const int DRV_ASSET_NAME_LEN = 10;

        public const int BROKER_NAME_LEN = 25;
        public const int ALPHA_SPLIT_LEN = 2;
        public const int TRADER_NAME_LEN = 26;
        public const int INDUSTRY_NAME_LEN = 15;

        public const int CRPT_ACT_CONST_LEN = 4;
        public const int NO_OF_SPD_RECS = 5;

        public const int NOOF_IND_INDICES_PER_PKT = 20;
        public const int DRV_MAX_RECORDS_FOR_MKT_STATS_RPT = 6;

        public const int GEN_CHAR_BUFF_SIZE = 256;
        public const int ERROR_STRING_LEN = 128;
        public const int MAX_SIZE = 100;

        public const int NOT_MAP = -2;
        public const int AUCTION_BOOK = 7;
        public const int ODD_LOT_BOOK = 5;
        public const int SPOT_LOT_BOOK = 6;
        public const int STOP_LOSS_BOOK = 3;
        public const int REGULAR_LOT_BOOK = 1;
        public const int SPECIAL_TERMS_BOOK = 2;
        /// <summary>
        /// Also read as a market number: MarketType maps 3 to SP.
        /// </summary>
        public const int SPOT_MARKET = 3;

        public const int SECURITY_LEN = 12;
        /// <summary>
        /// MarketType reads these market numbers from the low four bits of an equity record's
        /// mktType byte and turns 1, 2, 3 and 4 into NL, OL, SP and AU, and anything else into an
        /// empty string; for example 0x32 gives 2 and so OL. They must stay distinct, because each
        /// is a case label of one switch.
        /// </summary>
        public const int NORMAL_MARKET = 1;
        public const int ODDLOT_MARKET = 2;
        public const int AUCTION_MARKET = 4;
        public const int INDEX_NAME_LEN = 21;

        public const int DRV_MAX_RECORDS_FOR_INDICES = 15;
        public const int MAX_RECORDS_FOR_INDICES = 7;

        public const int AUCTION_PENDING_FOR_APPROVAL = 1;
        public const int AUCTION_PENDING = 2;
        public const int AUCTION_OPEN_COMPITITOR_PERIOD = 3;
        public const int AUCTION_OPEN_SOLICITOR_PERIOD = 4;
        public const int AUCTION_MATCHING = 5;
        public const int AUCTION_FINISHED = 6;
        public const int AUCTION_CXLED = 7;

        public const int AUCTION_BUY_INITIATOR = 1;
        public const int AUCTION_SELL_INITIATOR = 2;

        public const int BSE_6A7A_LEN_CONTRACT_NO = 30;
        public const int GROUP_ID_LEN = 30;
        public const int SUSPEND_REASON_LEN = 80;
        public const int BSE_EXCH_ORDER_NO_LEN = 25;

        /// <summary>
        /// False until set, so by default every Twiddle returns its structure unchanged; being
        /// static, it is shared by every structure and thread in the process.
        /// </summary>
        public static bool bCastTwiddle = false;

        public const int DTCMBEXPDATE_LEN = 30;
        public const int DL_BFSL_SEC_LEN = 30;
        public const int DATE_STRING_LEN = 20;

        /// <summary>
        /// Bytes are swapped only when this is set and the feed arrives through mapStructures,
        /// since the mapper calls Twiddle only on that path; mapStructuresForLinux skips Twiddle
        /// whatever this holds.
        /// </summary>
        public static bool BCastTwiddle
        {
            get
            {
                return bCastTwiddle;
            }
            set
            {
                bCastTwiddle = value;
            }
        }

        public const int RECOMMENDATION_LEN = 10;

        public const int MESSAGETYPE_LEN = 3;

        public const int CALLSTATUS_LEN = 10;

        public const int VALIDPERIODTENURE_LEN = 10;
    }

    #endregion

    /// <summary>
    /// MapPacket reads the code from the single byte at offset 3, so only values 0 to 255 can
    /// match. In the rebuilt header the exchange is BSE for 101, 102, 103, 104, 106, 125, 131, 161,
    /// 167 and 210, MCX for 89 to 98 and 140 to 144, and NSE for every other code.
    /// </summary>
    public class BroadcastTranscodes
    {
        /// <summary>
        /// Equity market-by-price list: the high four bits of each record's first byte pick its
        /// layout (0x31 gives 3, ITS_MBP_DATA_3; 0 ends the list), and prices are Min_Price plus
        /// 5-paise ticks, so a base of 10000 with an offset of 3 gives (10000 + 3 × 5) / 100 =
        /// 100.15 rupees.
        /// </summary>
        public const int TC_MBP_BCAST = 2;                    //Transcode for Market by Price
        /// <summary>
        /// Read as one MS_MKTWATCH_BCAST_ITS and copied by field name into MS_MKTWATCH_BCAST;
        /// NoOfRecords takes the header count when the wire record lacks that field.
        /// </summary>
        public const int TC_MKTWATCH_ROUND_ROBIN_BCAST = 3;   //Transcode for MarketWatch Broadcast
        /// <summary>
        /// Same value as TC_DRV_MKTWATCH_ROUND_ROBIN_BCAST; 53 is not registered, so these packets
        /// pass through as received.
        /// </summary>
        public const int DRV_TC_MKTWATCH_ROUND_ROBIN_BCAST = 53;

        /// <summary>
        /// Codes 4, 54 and 93 are read as MS_MULTIPLE_INDEX_BCAST and handed on in that layout,
        /// byte-swapped only on the big-endian path.
        /// </summary>
        public const int TC_MULTIPLE_INDEX_BCAST = 4;         //Transcode for Multiple Indexes broadcast
        public const int TC_TICKER_MARKET_INDEX_BCAST = 5;    //Transcode for Ticker Market Index broadcast
        public const int TC_GENERAL_MSG_BCAST = 7;            //Transcode for General Message Broadcast

        /// <summary>
        /// Codes 8, 9, 10, 11, 15 and 16 all map to MS_MARKET_STATUS_CHANGE_BCAST; only the code in
        /// the header tells them apart.
        /// </summary>
        public const int TC_MARKET_CLOSE_MSG_BCAST = 9;       // Market Close message Broadcast
        public const int TC_INT_DRV_BSE_MARKET_PIC_BROADCAST = 125;
        /// <summary>
        /// BSE market watch list: bits 2 to 5 of each first byte pick the layout, so 0x0C gives 3
        /// and BSE_MKT_WATCH_ITS_3; prices are LowPrice plus 5-paise ticks.
        /// </summary>
        public const int TC_EQU_BSE_MARKET_WATCH_BROADCAST = 102;

        /// <summary>
        /// Derivative market watch list with the DrvMkt layouts and a LowPrice base; 141 maps the
        /// same way under an MCX header.
        /// </summary>
        public const int TC_DRV_MKT_BCAST = 51;
        public const int TC_MKT_BCAST = 1;

        /// <summary>
        /// Codes 131, 153, 154, 161, 167, 168 and 170 all become EXCH_MKT_STATUS_BCAST; 131, 161
        /// and 167 get a BSE header.
        /// </summary>
        public const int TC_NSE_EQU_EMM_BCAST = 153;
        public const int TC_BSE_EQU_EMM_BCAST = 161;
        public const int TC_BSE_DRV_EMM_BCAST = 131;
        public const int TC_NSE_DRV_EMM_BCAST = 154;
        public const int TC_BSE_MF_EMM_BCAST = 167;
        public const int TC_NSE_MF_EMM_BCAST = 168;
        public const int TC_SESSION_CHANGE_BCAST = 104;

        public const int TC_BSE_INDEX_BCAST_IMLVER25 = 210;
        /// <summary>
        /// Shares 99 with TC_INT_CMD_BROKER_TURNOVER_EXCEEDED_BCAST; 99 lies outside 89 to 98, so
        /// the header names NSE.
        /// </summary>
        public const int TC_INT_SERVER_TIME_BCAST = 99;
        public const int TC_INT_SET_PRICE_CHANGE_BCAST_RESP = 163;
        /// <summary>
        /// Cannot arrive in the one unsigned header byte that MapPacket reads.
        /// </summary>
        public const int TC_INT_SEC_CHANGE_BCAST = -7515; // for bcast reloading.

        public const int TC_INT_EQU_NSE_SEC_INCREMENTAL_DLOAD_BCAST = 155;
        public const int TC_INT_DRV_NSE_SEC_INCREMENTAL_DLOAD_BCAST = 156;
        public const int TC_INT_CDX_NSE_SEC_INCREMENTAL_DLOAD_BCAST = 158;
        public const int TC_INT_MF_SCHEME_CHANGE_BCAST_RESP = 157;
        /// <summary>
        /// Code 6 is not registered and passes through as received, while 56 and 144 are rebuilt as
        /// MS_MBO_MBP_BCAST.
        /// </summary>
        public const int TC_MBO_MBP_UPDATE_BCAST = 6;
        public const int DRV_TC_MBO_MBP_UPDATE_BCAST = 56;

        /// <summary>
        /// Codes 52 and 89 use DrvMbp, which numbers the same layouts in another order, so type 2
        /// reads ITS_MBP_DATA_7 here but ITS_MBP_DATA_2 under code 2.
        /// </summary>
        public const int TC_DRV_MBP_BCAST = 52;
        public const int TC_DRV_MKTWATCH_ROUND_ROBIN_BCAST = 53;

        public const int TC_DRV_MULTIPLE_INDEX_BCAST = 54;
        public const int TC_DRV_TICKER_MARKET_INDEX_BCAST = 55;
        /// <summary>
        /// Codes 19, 57, 73 and 143 map to DRV_MS_GEN_MESSAGE_BCAST; 143 gets an MCX header.
        /// </summary>
        public const int TC_DRV_GENERAL_MSG_BCAST = 57;

        public const int TC_DRV_MARKET_CLOSE_MSG_BCAST = 59;       // Market Close message Broadcast
        public const int TC_DRV_MKT_MVMT_OPEN_INTEREST_BCAST = 65;
        public const int TC_CDX_MKT_MVMT_OPEN_INTEREST_BCAST = 80;

        public const int TC_INT_AUCTION_DATA_BCAST = 17;
        public const int TC_INT_AUCTION_STATUS_CHANGE_BCAST = 18;
        /// <summary>
        /// BSE touch-line list with layouts picked by bits 2 to 5; it has no price base, so prices
        /// are only divided by 100, and 12345 gives 123.45.
        /// </summary>
        public const int TC_EQU_BSE_TOUCH_LINE_BROADCAST = 106;
        public const int TC_EQU_BSE_MARKET_PIC_BROADCAST = 101;

        public const int MKTWATCH_NO_OF_RECS = 5;
        public const int TC_INT_DRV_OPEN_INTERST = 100;
        public const int TC_INT_CONNECTION_STATUS_BCAST = 151;
        public const int TC_MARKET_OPEN_MSG_BCAST = 8;        // Market Open message Broadcast 
        public const int TC_PREOPEN_SHUTDOWN_BCAST = 10;      // Broadcast to notify market shutdown
        public const int TC_DRV_NSE_PRE_OPEN_ENDED_MSG_BCAST = 11; // Pre open end message broadcast from DRV players
        public const int TC_POST_CLOSING_END_BCAST = 15;        // Message about Post Closing End.
        public const int TC_POST_CLOSING_START_BCAST = 16;        // Message about Post Closing Strat.
        public const int TC_INT_BROADCAST = 201;
        public const int TC_INT_BROADCAST_GROUP = 203;
        /// <summary>
        /// Codes 66 and 81 share one entry with a fixed SUB_SPREAD_MBP_BCAST_ITS record and no
        /// price base, so prices are divided by 100, for 81 as well.
        /// </summary>
        public const int TC_MBP_SPREAD_BCAST = 66;
        /// <summary>
        /// Codes 58 to 61, 74 to 78 and 94 to 98 become DRV_MS_MARKET_STATUS_CHANGE_BCAST; 62 is
        /// not among them.
        /// </summary>
        public const int DRV_TC_MARKET_OPEN_MSG_BCAST = 58;
        public const int DRV_TC_MARKET_CLOSE_MSG_BCAST = 59;
        /// <summary>
        /// Larger than one byte, so MapPacket cannot report it.
        /// </summary>
        public const int DRV_TC_SYSTEM_INFORMATION_BCAST = 17206;
        public const int DRV_TC_MARKET_PREOPEN_MSG_BCAST = 60;
        public const int DRV_TC_MARKET_POSTCLOSE_MSG_BCAST = 62;
        public const int DRV_TC_MARKET_PREOPEN_END_MSG_BCAST = 61;
        public const int TC_INT_GRAB_FIX_OI_REQUEST = 87;
        public const int TC_INT_GRAB_OI_ACCEPT_RESPONSE = 88;
        public const int TC_OIV_MSG_BCAST = 19;

        public const int TC_INT_SEC_CHANGE_BCAST_RESP = 160;
        public const int TC_INT_EQU_SOD_EOD_STATUS_CHANGE = 164; // Status Change Bcast
        public const int TC_INT_EQU_PORTFOLIO_FTP_BCAST = 166;
        public const int TC_NEWS_HEADLINE_BCAST = 103;
        public const int TC_INT_SEC_MAS_CHANGE_BCAST_RESP = 162;
        /// <summary>
        /// Shares 82 with TC_INT_CDX_BCAST_ASSET_PRICE_DETAILS, so a packet with code 82 is parsed
        /// as a CDX market-by-price list.
        /// </summary>
        public const int TC_ENGINE_DOWN_BCAST = 82;
        public const int TC_ENGINE_UP_BROADCAST = 83;
        public const int TC_INCR_VALUE_DOWNLOAD_BCAST = 175;
        /// <summary>
        /// CDX prices are in 1/10,000,000 rupee, Min_Price plus ticks of 10000, so a base of
        /// 50000000 with an offset of 25 gives 50250000 / 10000000 = 5.025 rupees.
        /// </summary>
        public const int TC_INT_CDX_MBP_BCAST = 71;
        public const int TC_INT_CDX_MBP_TO_MKT_WATCH_BCAST = 70;
        public const int TC_INT_CDX_BCAST_ASSET_PRICE_DETAILS = 82;
        public const int TC_INT_CDX_SPREAD_MBP_BCAST = 81;
        public const int TC_NSE_CDX_EMM_BCAST = 170;
        public const int TC_INT_CDX_GENERAL_MSG_BCAST = 73;
        public const int TC_INT_CDX_MARKET_OPEN_MSG_BCAST = 74;
        public const int TC_INT_CDX_MARKET_CLOSE_MSG_BCAST = 75;
        public const int TC_INT_CDX_MARKET_PREOPEN_MSG_BCAST = 76;
        public const int TC_INT_CDX_MARKET_PREOPEN_END_MSG_BCAST = 77;
        public const int TC_INT_CDX_MARKET_POSTCLOSE_MSG_BCAST = 78;
        public const int TC_INT_AUTO_FTP_DOWNLOAD_BCAST = 171;
        /// <summary>
        /// Equal to the -1 that MapPacket returns for a packet shorter than five bytes.
        /// </summary>
        public const int TC_INT_INTRADAY_MINUS_ONE_BCAST = -1;
        public const int TC_INT_RESEARCH_DATA = 174;

        public const int TC_CMD_GENERAL_MSG_BCAST = 143;

        #region Command BCAST broadcast_type from OM_?

        public const int TC_INT_CMD_MBO_MBP_UPDATE_BCAST = 144;
        public const int TC_INT_CMD_MBP_BCAST = 89;
        public const int TC_INT_CMD_MKTWATCH_ROUND_ROBIN_BCAST_RR = 90;
        public const int TC_INT_CMD_MKTWATCH_ROUND_ROBIN_BCAST = 91;
        public const int TC_INT_CMD_TICKER_MARKET_INDEX_BCAST = 92;
        public const int TC_INT_CMD_MULTIPLE_INDEX_BCAST = 93;
        public const int TC_INT_CMD_MARKET_OPEN_MSG_BCAST = 94;
        public const int TC_INT_CMD_MARKET_CLOSE_MSG_BCAST = 95;
        public const int TC_INT_CMD_MARKET_PREOPEN_MSG_BCAST = 96;
        public const int TC_INT_CMD_MARKET_PREOPEN_END_MSG_BCAST = 97;
        public const int TC_INT_CMD_MARKET_POSTCLOSE_MSG_BCAST = 98;
        public const int TC_INT_CMD_BROKER_TURNOVER_EXCEEDED_BCAST = 99;
        public const int TC_INT_CMD_BROKER_TURNOVER_REACTIVATED_BCAST = 140;
        public const int TC_INT_CMD_MBP_TO_MKT_WATCH_BCAST = 141;
        public const int TC_INT_CMD_MKT_MVMT_OPEN_INTEREST_BCAST = 142;

        #endregion


    }
}
