using System;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable
{
    /// <summary>
    /// Field and array lengths for the fixed-size message layouts; changing a value shifts every
    /// later field of each structure that uses it.
    /// </summary>
    public class ConstantVariables
    {
        public const int TOKEN_ID_LEN = 20;
        public const int PRO_CLI_LEN = 1;
        public const int PARTICIPANT_CODE_LEN = 12;
        public const int BROKER_CODE_LEN = 5;
        public const int INT_BROKER_CODE_LEN = 7;
        public const int BUY_SELL_IND_LEN = 1;
        public const int GOOD_TILL_DATE_LEN = 10;
        public const int INT_OE_REMARKS_LEN = 24;
        public const int INT_OE_REJECTION_REASON_LEN = 128;
        public const int INT_ID_LEN = 12;
        public const int PARTICIPANT_TYPE_LEN = 1;
        public const int FLAG_LEN = 1;
        public const int DV_INSTR_LEN = 6;
        public const int REP_DATES = 20;
        public const int MAX_ORD_LOG = 3;
        public const int MAX_CFD_REC = 2;
        public const int MAX_OI_LOG = 1;
        public const int REP_OPTION_LEN = 2;
        public const int OE_REMARKS_LEN = 25;
        public const int PAN_NO_LEN = 25;
        public const int EMAILID_LEN = 100;
        public const int PHONE_NO_LEN = 30;
        public const int BANK_CODE_LEN = 10;
        public const int BANK_ACCNO_LEN = 20;
        public const int DP_CODE_LEN = 12;
        public const int DP_ACCNO_LEN = 18;
        public const int RESER1_LEN = 29;
        public const int RESER90_LEN = 90;
        public const int SWITCH_DP_CODE_LEN = 12;
        public const int SWITCH_DP_ACCNO_LEN = 18;
        public const int PINCODE_LEN = 30;
        public const int MAX_NO_OF_DEALER_ID = 100;
        public const int MAX_NO_OF_BANK_DETAILS = 7;
        public const int MAX_NO_OF_DP_DETAILS = 8;
        public const int BANK_ACC_LEN = 20;
        public const int UPI_ID_LEN = 45;
        public const int BANK_COMP_ID_LEN = 30;
        public const int intDP_ACC_LEN = 12;
        public const int DP_ACC_TYPE_LEN = 10;
        public const int BANK_CUST_ID_LEN = 30;
        public const int BRANCH_CODE_LEN = 8;
        public const int BANK_ACC_TYPE_LEN = 2;
        public const int BFSL_OE_REMARKS_LEN = 24;
        public const int BFSL_SETTLOR_LEN = 12;
        public const int BFSL_SEC_LEN = 12;
        public const int BFSL_EXCHANGE_LEN = 30;
        public const int BFSL_ID_LEN = 12;
        public const int BFSL_MKT_LEN = 5;
        public const int BFSL_BOOK_TYPE = 2;
        public const int BFSL_B_S_IND = 1;
        public const int BFSL_GOOD_TILL_DATE = 12;
        public const int BFSL_MARKET_TYPE = 5;
        public const int BFSL_PASSWORD_LEN = 20;
        public const int BFSL_TRADER_NAME_LEN = 26;
        public const int BFSL_BROKER_CODE_LEN = 5;
        public const int BFSL_CHAR1 = 1;
        public const int BFSL_SECURITY_LEN = 6;
        public const int BFSL_MSG_TYPE_LEN = 2;
        public const int BFSL_EXCHANGE_SEQ_NUM_LEN = 8;
        public const int BFSL_ERROR_MESSAGE_LEN = 150;
        public const int BSE_AUC_NOTICE_NUM_LEN = 11;
        public const int BSE_AUC_DELV_FLAG = 2;
        /// <summary>
        /// Several of these constants are whole structure lengths, not field lengths, and must
        /// match the marshaled size of the matching structure.
        /// </summary>
        public const int RAISE_F7 = 1250;
        public const int BASKET_ORDER_STRUCT_LEN_REQ = 252;
        public const int BASKET_ORDER_STRUCT_LEN_RESP = 176;
        public const int EXCHANGE_LEN = 6;
        public const int PASSWORD_LEN = 16;
        public const int SKEY_LEN = 256;
        public const int MAX_LTP_RESP_RECS = 20;
        public const int EXCHLEN = 24;
        public const int EXCHLENRETAIL = 36;
        public const int ERROR_MESSAGE_LEN = 150;
        public const int SECURITY_ID_LEN = 12;
        public const int MF_SECURITY_ID_LEN = 30;
        public const int SM_CODE_DESC_LEN = 200;
        public const int ENTITY_ID_LEN = 12;
        public const int CLIENT_ID_LEN = 12;
        public const int CLIENT_TYPE_LEN = 5;
        public const int SORT_FIELD_LEN = 2;
        public const int BOOK_TYPE_LEN = 2;
        public const int SETTLOR_LEN = 12;
        public const int MARKET_LEN = 5;
        public const int EX_REMARKS_LEN = 24;
        public const int PARTICIPANT_ID_LEN = 12;
        public const int SUBLTPDTLS_LEN = 20;
        public const int VERSION_NO_LEN = 10;
        public const int WORKSTATION_ID_LEN = 40;
        public const int LDB_PASSWORD_LEN = 80;
        public const int USER_LEN = 10;
        public const int PWD_LEN = 15;
        public const int SID_LEN = 12;
        public const int TRADE_ALLOCATION_REQ_LEN = 444;
        public const int LEN_ONE = 1;
        public const int LEN_TWO = 2;
        public const int LEN_THREE = 3;
        public const int LEN_FOUR = 4;
        public const int LEN_FIVE = 5;
        public const int LEN_SIX = 6;
        public const int LEN_SEVEN = 7;
        public const int LEN_NINE = 9;
        public const int LEN_TEN = 10;
        public const int LEN_ELEVEN = 11;
        public const int USERIP_LEN = 30;
        public const int EXT_REF_ID = 20;
        public const int RESERVED_LEN = 20;
        public const int RESERVED_LEN18 = 18;
        public const int RESERVED_LEN19 = 19;
        public const int RESERVE_LEN_TWO = 2;
        public const int RESERVE_INS_NAME = 6;
        public const int RESERVE_LEN_THREE = 3;
        public const int RESERVE_LEN_SETTLER = 12;
        public const int RESERVED_LEN16 = 16;
        /// <summary>
        /// DES_KEY_LEN and DES_TEXT_LEN are sizes in bytes of a key and a text block.
        /// </summary>
        public const int DES_KEY_LEN = 8;
        public const int DES_TEXT_LEN = 16;
        /// <summary>
        /// Direction codes; only these two values are defined here.
        /// </summary>
        public const int DIR_OBFUSCATE = 0;
        public const int DIR_REV_OBFUSCATE = 1;
        public const int ENTITYID_LEN = 12;
        public const int WRKSTNID_LEN = 40;
        public const int LDBPWD_LEN = 80;
        public const int ENT_TYPE_LEN = 2;
        public const int ENTITY_STATUS = 1;
        public const int CL_TYPE_LEN = 2;
        public const int INT_USER_LEN = 10;
        public const int INT_PWD_LEN = 15;
        public const int INT_SID_LEN = 12;
        public const int SETTLER_LEN = 30;
        public const int SETT_LEN = 12;
        public const int LEN_BASKET_NAME = 41;
        public const int USERINFO_LEN = 11;
        public const int SPREAD_2L = 2;
        public const int CHARTING_PWD_LEN = 30;
        public const int ftp_user_id_speedex = 60;
        public const int EXCH_MKT_TYPE_LEN = 5;
        public const int MAX_NO_OF_MKT_TYPES = 4;
        public const int NO_OF_SCA_MARKETS = 6;
        public const int MAX_NO_EMM_RECS = 11;
        public const int ENTITY_NAME_LEN = 40;
        public const int MAX_STRATEGY_COMBINATION = 9;
        public const int NEW_MAX_STRATEGY_COMBINATION = 8;
        public const int NEW_ENTITY_NAME_LEN = 60;
        public const int BANKCODE_LEN = 10;
        public const int BANKACCNO_LEN = 20;
        public const int DPCODE_LEN = 12;
        public const int DPACCNO_LEN = 18;
        public const int PLEDGE_RESERVE_LEN = 32;
        public const int PLEDGE_DP_ID_LEN = 16;
        public const int PLEDGE_CLIENT_DP_ID_LEN = 16;
        public const int PLEDGE_NO_LEN = 16;
        public const int PLEDGE_SUBSTRUCT_LEN = 10;
        public const int STREAMER_IP_LEN = 60;
        public const int RMS_ID_LEN = 12;
        public const int VER_NO_LEN = 10;
        public const int COMP_NAME_LEN = 40;
        public const int MKT_PROT_LEN = 2;
        public const int REL_SERVLET_OWS_LEN = 100;
        public const int REL_SERVLET_PASSWORD_LEN = 72;
        public const int USERID_LEN = 30;
        public const int SECIDLENPClOSE = 30;
        public const int BSE_EXCH_ORDER_NO_LEN = 25;
        public const int RESERVE_LEN = 4;
        public const int REPLYTEXT_LEN = 40;
        public const int UPI_SERVLET_LEN = 100;
        public const int DL_EX_SETTLER_LEN = 30;
        public const int DL_EX_REMARKS_LEN = 30;
        public const int DL_BFSL_SEC_LEN = 30;
        public const int DL_BFSL_MKT_LEN = 5;
        public const int DL_BK_TYPE_LEN = 2;
        public const int DL_EXCHANGE_LEN = 4;
        public const int ACTIVITY_TYPE_LEN = 2;
        public const int DL_ENTITYID_LEN = 12;
        public const int DL_ENTITYNAME_LEN = 40;
        public const int ERROR_STRING = 60;
        public const int DL_CLIENT_TYPE_LEN = 5;
        public const int DL_VERIFICATIONCODE_LEN = 30;
        public const int CUSTODIAN_ID_LEN = 30;
        public const int INSTRUMENT_PRIVILEGE_LEN = 50;
        public const int RP_STRATEGY_LEN = 10;
        public const int RP_RLTN_MNGR_LEN = 175;
        public const int CA_CLIENT_TYPE_LEN = 6;
        public const int DL_USERID_LEN = 6;
        public const int DL_PARTICIPANT_CODE_LEN = 30;
        public const int DL_CNT_BROKER_LEN = 30;
        public const int DL_REMARKS_LEN = 40;
        public const int MAX_NO_SEC_REC = 4;
        public const int DL_EXCH_NAME_LEN = 40;
        public const int DL_ACCCODE_LEN = 15;
        public const int DL_CUST_CODE_LEN = 30;
        public const int CLIENT_NAME_LEN = 60;
        public const int MAX_STRATEGY_LEN = 10;
        public const int DP_ACC_LEN = 12;
        public const int MAX_TEXT_LEN = 255;
        public const int SERIES_LEN = 2;
        public const int PORTAL_MESSAGE = 200;
        public const int ITS_PORTFOLIO_LEN = 200;
        public const int LOGINID_LEN = 30;
        public const int PASSWORD_LEN_SPEEDEX = 40;
        public const int FTP_USERID_LEN = 8;
        public const int FTP_PASSWD_LEN = 80;
        public const int FTP_HOST_NAME_LEN = 60;
        public const int FTP_DIR_LEN = 60;
        public const int CONS_MBP_SEC_LEN = 12;
        public const int CONS_MBP_EXCH_LEN = 6;
        public const int CONS_MBP_MKT_LEN = 5;
        public const int MBP_IND_NO_OF_RECS = 5;
        public const int Portfolio_Name_Len = 30;
        public const int INDEX_NAME = 21;
        public const int EXCH_LEN = 6;
        public const int MAX_NO_OF_INDEX = 5;
        public const int STRATEGY_SEG_LEN = 1;
        public const int LEN_INT_COLLATERAL_DTLS_REQ = 60;
        public const int SECURITY_HOLD_MSG_LEN = 36;
        public const int PayOut_Len = 40;
        public const int PayOut_Process_Len = 56;
        public const int MAX_SECURITY_HOLD_RECS = 10;
        public const int MAX_NO_BANK_HOLD_RECS = 9;
        public const int Len_ErrMsg = 200;
        public const int MAX_NO_DP_HOLD_RECS = 13;
        public const int DPDETAILS_MSG_LEN = 60;
        public const int MAX_ACCOUNTS_DP = 25;
        public const int DL_MSG_LEN = 400;
        public const int SEGMENT_LEN = 2;
        public const int EXCH_SECURITY_ID_LEN = 20;
        public const int INT_TOKEN_LEN = 12;
        public const int MBP_NO_OF_RECS = 10;
        public const int MBO_NO_OF_RECS = 10;
        public const int NEW_MBP_NO_OF_RECS = 5;
        public const int DATE_TIME = 19;
        public const int DATE_TIME_MS = 8;
        public const int MAX_CURRENCY_LEN = 4;
        public const int DEALER_ID_LEN = 15;
        public const int ACCOUNT_LEN = 30;
        public const int CLIENT_ORD_ID = 68;
        public const int VWAPTYPE_LEN = 1;
        public const int PRODUCT_ID_LEN = 1;
        public const int CARRYFWDFLAG_LEN = 1;
        public const int STATUS_LEN = 1;
        public const int DATETIME_LEN = 15;
        public const int INST_LEN = 6;
        public const int MAX_BASKET_DETAIL = 12;
        public const int BASKET_NAME_LEN = 30;
        public const int BASKET_DESC_LEN = 60;
        public const int SYMBOL_LEN =10;

        public const int Len_SYMBOL = 20;
        public const int OPT_TYPE_LEN = 2;
        public const int VWAP_TYPE_LEN = 1;
        public const int REPLY_CODE_LEN = 40;
        public const int OI_ORDER_LEN = 7;
        public const int OI_STATUS_LEN = 15;
        public const int COUNTER_BRK_LEN = 12;
        public const int DL_CONTRACT_ID_LEN = 30;
        public const int DATE_STRING_LEN = 20;
        public const int MAX_NO_OF_NET_POS = 8;
        public const int DTSTR_LEN = 11;
        public const int CRDRATING_LEN = 30;
        public const int QRY_INDEX_LEN = 21;
        public const int MAX_NO_OF_ML_ORDERS = 2;
        public const int MAX_NO_OF_DSMM_DATA = 6;
        public const int SEC_TIME_LEN = 10;
        public const int MAX_NO_SECURITY = 8;
        public const int TOP_TEN = 19;
        public const int MAX_LEN_OI_DETAILS = 255;
        public const int DATE_LEN = 12;
        public const int TIME_LEN = 8;
        public const int CASE_FLG_LEN = 1;
        public const int FileNameLength = 100;
        public const int DATE_TIME_LEN = 20;
        public const int INT_OWS_CLIENT_ANSWER_REQ_LEN = 280;
        public const int INT_OWS_CLIENT_REGISTRATION_REQ_LEN = 60;
        public const int INT_OWS_CLIENT_REGISTRATION_RESP_LEN = 64;
        public const int INT_OWS_CLIENT_DETAILS_RESP_LEN = 276;
        public const int INT_OWS_CLIENT_BANK_DP_REQ_LEN = 36;
        public const int INT_OWS_CLIENT_BANK_DETAILS_RESP_LEN = 472;
        public const int INT_OWS_CLIENT_DP_DETAILS_RESP_LEN = 508;
        public const int INT_ARBIT_ORDER_MARGIN_REQ_LEN = 124;
        public const int CLIENT_PRIVILEGE_LEN = 10;
        public const int HOLDER_NAME_LEN = 60;
        public const int MAX_NO_OF_OWS_SYS_RESP = 1;
        public const int MFD_HOLDER_LEN = 60;
        public const int MFD_HOLDER_STATUS_LEN = 1;
        public const int MFD_HOLDER_NOMINEE_TYPE_LEN = 7;
        public const int AT_ORDER_STRUCT_LEN = 268;
        public const int LEN_EIGHT = 8;
        public const int LEN_SETT_NO = 7;
        public const int LEN_SETTLEMENT_TYPE = 2;
        public const int MAX_CASH_PROJECTION_DETAIL = 8;
        public const int MAX_TRANSACTIONNO_LEN = 24;
        public const int MAX_CASH_PROJECTION = 8;
        public const int MAX_SHARE_PROJECTION = 6;
        public const int QRY_INSTRUMENT_ID_LEN = 6;
        public const int QRY_OPTION_LEN = 2;
        public const int QRY_ORD_TYPE_LEN = 1;
        public const int DATA_TYPE_LEN = 1;
        public const int ERROR_STRING_LEN = 128;
        public const int LEN_INT_OPEN_POS_REQ = 88;
        public const int LEN_INT_EMARGIN_CTD_REQ = 84;
        public const int PRODUCT_PRIV_LEN = 20;
        public const int LEN_INT_SNAP_REQ = 64;
        public const int Const_MFE_SIP_STARTDATE = 12;
        public const int Const_MFE_SIPSWPIND = 3;
        public const int CONST_MFE_SIP_FACILATORCODE = 15;
        public const int CONST_MFE_DP_CODE_ACC = 10;
        public const int ACTION_FLAG = 4;
        public const int RESERVE_LEN_50 = 50;
        public const int DORMANT_CLIENT_DATA = 30;
        public const int DORMANT_CLIENT_NAME = 40;
        public const int DORMANT_CONTROLLER_ID = 12;
        public const int ARBIT_ERROR_MESSAGE_LEN = 150;
        public const int ARBITRAGE_REQ = 536;
        public const int ARBITRAGE_RESP = 180;
        public const int MAX_MKT_NO = 3;
        public const int DL_SEC_DESC_LEN = 25;
        public const int ISINCODE_LEN = 12;
        public const int INSTRNAME_LEN = 7;
        public const int NAME_LEN = 31;
        public const int DTCMBEXPDATE_LEN = 30;
        public const int LEN_BHAV_COPY_SINGLE_SEC_QUERY_REQ = 52;
        public const int const_cIDSource = 1;
        public const int const_cOrdStatus = 1;
        public const int const_cOrdType = 1;
        public const int const_cSide = 1;
        public const int const_cSegment = 1;
        public const int const_stSymbol = 20;
        public const int const_dTimeInForce = 1;
        public const int const_stParameter1 = 250;
        public const int const_stParameter2 = 250;
        public const int const_cReserved1 = 30;
        public const int const_cReserved = 10;
        public const int const_ErrorMessage = 255;
        public const int const_InternalSecID = 12;
        public const int const_SecIDOut = 20;
        public const int MAX_NO_COLLATERAL_DTLS_RESP = 5;
        public const int DP_AGENCYID_LEN = 12;
        public const int DP_ISIN_CODE_LEN = 12;
        public const int MAX_OD_QRY = 4;
        public const int MESSAGE_LEN = 100;
        /// <summary>
        /// Process-wide switch read by every Twiddle method; when false, structures are sent and
        /// read in host byte order.
        /// </summary>
        public static bool interactiveTwiddle=false;
        /// <summary>
        /// Inverse of GetBytes: the 16 bytes are four little-endian ints in the order lo, mid, hi,
        /// flags, as the Decimal(int[]) constructor expects.
        /// </summary>
        public static decimal ToDecimal(byte[] bytes)
        {
            // The array must hold at least 16 bytes, or indexing throws. The constructor throws if
            // the flags word is not a valid decimal scale and sign.
            return new Decimal(new int[]{
                                            bytes[0] | bytes[1]<<8 | bytes[2]<<16 | bytes[3]<<24,
                                            bytes[4] | bytes[5]<<8 | bytes[6]<<16 | bytes[7]<<24,
                                            bytes[8] | bytes[9]<<8 | bytes[10]<<16 | bytes[11]<<24,
                                            bytes[12] | bytes[13]<<8 | bytes[14]<<16 | bytes[15]<<24});
        }

        /// <summary>
        /// Writes the four ints from Decimal.GetBits as little-endian bytes, 16 in all, with no
        /// network byte-order swap.
        /// </summary>
        public static byte[] GetBytes(decimal d)
        {
            byte[] bytes = new byte[16];

            int[] bits = Decimal.GetBits(d);
            int lo = bits[0];
            int mid = bits[1];
            int hi = bits[2];
            int flags = bits[3];

            // Example: 1.5m has lo 15 and scale 1, so bytes 0 to 3 are 15,0,0,0 and byte 14 is 1.
            bytes[0] = (byte)lo;
            bytes[1] = (byte)(lo >> 8);
            bytes[2] = (byte)(lo >> 16);
            bytes[3] = (byte)(lo >> 24);
            bytes[4] = (byte)mid;
            bytes[5] = (byte)(mid >> 8);
            bytes[6] = (byte)(mid >> 16);
            bytes[7] = (byte)(mid >> 24);
            bytes[8] = (byte)hi;
            bytes[9] = (byte)(hi >> 8);
            bytes[10] = (byte)(hi >> 16);
            bytes[11] = (byte)(hi >> 24);
            bytes[12] = (byte)flags;
            bytes[13] = (byte)(flags >> 8);
            bytes[14] = (byte)(flags >> 16);
            bytes[15] = (byte)(flags >> 24);

            return bytes;
        }
        /// <summary>
        /// Property wrapper over the same static field, so setting either one affects all threads.
        /// </summary>
        public static bool InteractiveTwiddle
        {
            get { return ConstantVariables.interactiveTwiddle; }
            set { ConstantVariables.interactiveTwiddle = value; }
        }

        public const int SCHEME_ID_LEN = 30;
        public const int SCHEME_NAME_LEN = 200;
        public const int AMC_ID_LEN = 30;
        public const int MF_CLIENT_TYPE_LEN = 2;
        public const int FOLIO_LEN = 17;
        public const int MFD_FOLIO_LEN = 16;
        public const int MFD_DP_LEN = 30;
        public const int EXCH_ORDER_LEN = 25;
        public const int MFD_UCC_LEN = 12;
        public const int MFD_REMARK_LEN = 48;
        public const int SCH_CAT_LEN = 48;
        public const int MFSIP_FACILATOR_LEN = 15;
        public const int OFFMKTSTATUS_LEN = 1;
        public const int SOURCE_FLG_LEN = 1;
        public const int TXN_TYPE_LEN = 5;
        public const int TRANS_TYPE_LEN = 5;
        public const int MFD_SOURCE_LEN = 12;
        public const int MFD_TYPE_LEN = 3;
        public const int REPLY_TEXT_LEN = 1000;
        public const int REJECTION_REASON_LEN = 128;
        public const int AMC_NAME_LEN = 200;
        public const int MAX_ORD_QRY = 1;
        /// <summary>
        /// These two are short, not int, to match the header's 16-bit InternalTransCode field.
        /// </summary>
        public const short CONST_ORDER_CONFIRM = 2073;
        public const short CONST_ORDER_MODIFY = 2074;

        public const int MAX_SIP_DETAILS_RECORDS = 10;
        public const int DATE_STRING_LENGTH1 = 11;
        public const int SIP_BASKET_NAME = 30;
        public const int FACILITATOR_CODE_LEN = 30;
        public const int MAX_SIP_RECORDS = 20;
        public const int IP_ADDR_LEN = 15;
        public const int CONTROL_ID_LEN = 12;
        public const int MAX_TOKEN_REQ = 10;
        public const int QUICK_SIP_NAME = 40;
        public const int QUICK_SIP_Step_Up_Flag = 1;
        public const int LEN_CLIENT_BASKET_NAME = 30;
        public const int ISIN_ID_LEN = 12;
        public const int MAX_CLIENT_ORDER_BASKET_SEC = 15;
        public const int CLIENT_ORDER_BASKET_LEN = 1;
        public const int RESEND_RESPONSE_LEN = 100;
        public const int MAX_NO_OF_BROKERAGE_DETAILS = 5;
        public const int RESERVED_FOR_BROKERAGE = 300;
    }
}
