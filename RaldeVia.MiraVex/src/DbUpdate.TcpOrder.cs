/*
 * Copies one flat order record, held in the TCP_ORDER struct, into one of four order types:
 * EQ_ORDERS, DRV_ORDERS, CMD_ORDERS or CDX_ORDERS. Each Get method creates a new target object,
 * assigns fields one by one from the struct, and returns it. No method changes the struct, so the
 * methods can be called in any order and any number of times. GetEqOrdDtl differs from the other
 * three in three ways. It passes ORD_REMARKS through a helper, it zeroes seven fields when
 * clsVariables.oldORS is 1, and it copies a different block of trailing fields. GetDrvOrdDtl,
 * GetCmdOrdDtl and GetCDXOrdDtl assign exactly the same fields in the same order.
 */
using System;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Holds one order row in a single shape shared by all four target types, and each Get
        /// method copies only the subset its target takes. Values are copied into the new object at
        /// the moment of the call, so changing the struct afterwards does not change an object
        /// already returned. A default TCP_ORDER has null strings, zero numbers and '\0' in its
        /// Char field. Those defaults pass straight through to the returned object, except on the
        /// oldORS path in GetEqOrdDtl.
        /// </summary>
        public struct TCP_ORDER
        {
            /// <summary>
            /// None of the four Get methods copies SEGMENT. It stays on the struct only, and the
            /// caller decides which Get method to call.
            /// </summary>
            public String SEGMENT;
            /// <summary>
            /// Order numbers are held as double, which stores whole numbers exactly only up to 2^53
            /// (9,007,199,254,740,992). Every Get method assigns this value as is.
            /// </summary>
            public double ORD_ORDER_NO;
            public int ORD_SERIAL_NO;
            public String ORD_SEM_SMST_SECURITY_ID;
            public String ORD_BTM_EMM_MKT_TYPE;
            public String ORD_BTM_BOOK_TYPE;
            public String ORD_EXCH_ID;
            public String ORD_EPM_EM_ENTITY_ID;
            public String ORD_EXCH_ORDER_NO;
            public String ORD_CLIENT_ID;
            public String ORD_BUY_SELL_IND;
            /// <summary>
            /// This field is a double, while ORD_TRD_TRANS_CODE further down is an int. In
            /// GetEqOrdDtl the int one is written under the name ORD_TRADE_TRANSCODE rather than
            /// its own name.
            /// </summary>
            public double ORD_TRANS_CODE;
            public String ORD_STATUS;
            public String ORD_ENTRY_DATE;
            public String ORD_ORDER_TIME;
            public double ORD_QTY_ORIGINAL;
            public double ORD_QTY_REMAINING;
            public double ORD_QTY_DISC;
            public double ORD_QTY_DISC_REMAINING;
            public double ORD_QTY_FILLED_TODAY;
            public double ORD_ORDER_PRICE;
            public double ORD_TRIGGER_PRICE;
            /// <summary>
            /// The flags from here through ORD_AON_FLG are plain ints. No method here checks or
            /// limits their values; every Get method copies them unchanged.
            /// </summary>
            public int ORD_DISC_QTY_FLG;
            public int ORD_GTC_FLG;
            public int ORD_DAY_FLG;
            public int ORD_IOC_FLG;
            public int ORD_MIN_FILL_FLG;
            public int ORD_MKT_FLG;
            public int ORD_STOP_LOSS_FLG;
            public int ORD_AON_FLG;
            public int ORD_GOOD_TILL_DAYS;
            public String ORD_GOOD_TILL_DATE;
            public String ORD_ACC_CODE;
            public String ORD_UM_USER_ID;
            public double ORD_MIN_FILL_QTY;
            public int ORD_SETTLEMENT_DAYS;
            public int ORD_COMPETITOR_PERIOD;
            public int ORD_SOLICITOR_PERIOD;
            public String ORD_PRO_CLIENT;
            public String ORD_PARTICIPANT_TYPE;
            public String ORD_PARTICIPANT_CODE;
            public String ORD_COUNTER_BROKER_CODE;
            public String ORD_CUSTODIAN_CODE;
            public String ORD_SETTLER;
            /// <summary>
            /// ORD_REMARKS is the only field that GetEqOrdDtl sends through a helper call before
            /// assigning it. The other three methods copy it unchanged.
            /// </summary>
            public String ORD_REMARKS;
            public String ORD_SOURCE_FLG;
            public String ORD_D2C1FLAG;
            public String ORD_RETAILFIFLAG;
            public double ORD_INTERNALREFID;
            public String ORD_PRODUCTID;
            public String ORD_ORIGIN;
            /// <summary>
            /// In GetEqOrdDtl, ORD_TRD_TRANS_CODE, ORD_TRD_STATUS, ORD_TRD_TRADE_QTY,
            /// ORD_TRD_TRADE_PRICE and ORD_TRD_TRADE_TIME land in fields named with ORD_TRADE_
            /// instead. The other three methods keep the ORD_TRD_ names. A new trade field
            /// therefore needs its target name checked per method.
            /// </summary>
            public double ORD_TRD_EXCH_TRADE_NO;
            public int ORD_TRD_SERIAL_NO;
            public int ORD_TRD_TRANS_CODE;
            public String ORD_TRD_STATUS;
            public double ORD_TRD_TRADE_QTY;
            public double ORD_TRD_TRADE_PRICE;
            public String ORD_TRD_TRADE_TIME;
            public String ORD_TRD_LAST_MODIFY_TIME;
            public String ORD_TRD_MODIFYING_CLIENT_ID;
            public int ORD_TRD_SEQ_NO;
            public double ORD_BOB_BASKET_ORD_NO;
            public String ORD_BOB_BASKET_TYPE;
            public int ORD_CLIENT_SETTLEMENT_TYPE;
            public String ORD_Reserved;
            /// <summary>
            /// LAST_UPDT_TIME is the only long in the struct, and all four methods copy it
            /// unchanged.
            /// </summary>
            public long LAST_UPDT_TIME;
            /// <summary>
            /// GetDrvOrdDtl, GetCmdOrdDtl and GetCDXOrdDtl always copy the fields from here through
            /// ORD_TRL_AT_MKT_FLAG. GetEqOrdDtl copies them only when clsVariables.oldORS is not 1.
            /// </summary>
            public double ORD_LEG2_PRICE;
            public double ORD_TRAIL_PRICE;
            public double ORD_TRAIL_AMOUNT;
            public double ORD_BOOK_PROFIT;
            /// <summary>
            /// ORD_AT_ORDER_TYPE is an Int16. The literal 0 that GetEqOrdDtl assigns on the oldORS
            /// path is a constant that fits in Int16, so it compiles without a cast.
            /// </summary>
            public Int16 ORD_AT_ORDER_TYPE;
            public double ORD_TRL_ORD_REFID;
            /// <summary>
            /// The struct default for this Char is '\0'. When oldORS is 1, GetEqOrdDtl writes 'N'
            /// instead, so a default struct yields '\0' on one path and 'N' on the other.
            /// </summary>
            public Char ORD_TRL_AT_MKT_FLAG;
            /// <summary>
            /// The fields from ORD_AUCTION_NO through ORD_CA_CLIENT_TYPE are copied only by
            /// GetEqOrdDtl. The other three methods do not read them.
            /// </summary>
            public double ORD_AUCTION_NO;
            public String ORD_BSE_DELV_FLAG;
            public String ORD_BSE_NOTICE_NUM;
            public String ORD_EXT_CLIENT_ID;
            public String ORD_BUY_BACK_FLG;
            public String ORD_CARRY_FORWARD_FLAG;
            public String ORD_SERIES;
            public int ORD_MKT_PROTECT_PER;
            public String ORD_CA_CLIENT_TYPE;
            /// <summary>
            /// The fields from INSTRUMENT through ORD_GIVE_UP_FLG are copied only by GetDrvOrdDtl,
            /// GetCmdOrdDtl and GetCDXOrdDtl. GetEqOrdDtl leaves them out.
            /// </summary>
            public String INSTRUMENT;
            public String SYMBOL;
            public String EXPIRY_DATE;
            public double STRIKE_PRICE;
            public String OPTION_TYPE;
            public String ORD_ORDER_TYPE;
            public String ORD_OPEN_CLOSE;
            public String ORD_COVER_UNCOVER;
            public String ORD_LEG_NO;
            public double ORD_SPREAD_PRICE_DIFF;
            public int ORD_MIT_FLG;
            public int ORD_ERROR_CODE;
            public String ORD_GIVE_UP_FLG;
            /// <summary>
            /// Every method writes reply into a target field named replyText. This is one of the
            /// few fields whose name changes during the copy.
            /// </summary>
            public String reply;
            /// <summary>
            /// ReasonCode and HandlInst are copied by all four methods, as the last assignments
            /// before each return.
            /// </summary>
            public short ReasonCode;
            public String HandlInst;
            /// <summary>
            /// Builds an EQ_ORDERS from this struct. It copies the shared order and trade fields
            /// and the block from ORD_AUCTION_NO through ORD_CA_CLIENT_TYPE. It skips SEGMENT and
            /// the INSTRUMENT through ORD_GIVE_UP_FLG block. Five trade fields are written under
            /// ORD_TRADE_ names. Remarks go through
            /// clsBALCommon.gobjclsFunction.ReplaceSingleQuote. The seven trailing fields depend on
            /// clsVariables.oldORS, which is read once per call. The result is a new object on
            /// every call.
            /// </summary>
            public RaldeVia.MiraVex.DbUpdate.EQ_ORDERS GetEqOrdDtl()
            {
                // Any field of EQ_ORDERS not assigned below keeps whatever that type gives it on
                // construction.
                MiraVex.DbUpdate.EQ_ORDERS objEqOrd = new MiraVex.DbUpdate.EQ_ORDERS();
                objEqOrd.ORD_ORDER_NO = ORD_ORDER_NO;
                objEqOrd.ORD_SERIAL_NO = ORD_SERIAL_NO;
                objEqOrd.ORD_SEM_SMST_SECURITY_ID = ORD_SEM_SMST_SECURITY_ID;
                objEqOrd.ORD_BTM_EMM_MKT_TYPE = ORD_BTM_EMM_MKT_TYPE;
                objEqOrd.ORD_BTM_BOOK_TYPE = ORD_BTM_BOOK_TYPE;
                objEqOrd.ORD_EXCH_ID = ORD_EXCH_ID;
                objEqOrd.ORD_EPM_EM_ENTITY_ID = ORD_EPM_EM_ENTITY_ID;
                objEqOrd.ORD_EXCH_ORDER_NO = ORD_EXCH_ORDER_NO;
                objEqOrd.ORD_CLIENT_ID = ORD_CLIENT_ID;
                objEqOrd.ORD_BUY_SELL_IND = ORD_BUY_SELL_IND;
                objEqOrd.ORD_TRANS_CODE = ORD_TRANS_CODE;
                objEqOrd.ORD_STATUS = ORD_STATUS;
                objEqOrd.ORD_ENTRY_DATE = ORD_ENTRY_DATE;
                objEqOrd.ORD_ORDER_TIME = ORD_ORDER_TIME;
                objEqOrd.ORD_QTY_ORIGINAL = ORD_QTY_ORIGINAL;
                objEqOrd.ORD_QTY_REMAINING = ORD_QTY_REMAINING;
                objEqOrd.ORD_QTY_DISC = ORD_QTY_DISC;
                objEqOrd.ORD_QTY_DISC_REMAINING = ORD_QTY_DISC_REMAINING;
                objEqOrd.ORD_QTY_FILLED_TODAY = ORD_QTY_FILLED_TODAY;
                objEqOrd.ORD_ORDER_PRICE = ORD_ORDER_PRICE;
                objEqOrd.ORD_TRIGGER_PRICE = ORD_TRIGGER_PRICE;
                objEqOrd.ORD_DISC_QTY_FLG = ORD_DISC_QTY_FLG;
                objEqOrd.ORD_GTC_FLG = ORD_GTC_FLG;
                objEqOrd.ORD_DAY_FLG = ORD_DAY_FLG;
                objEqOrd.ORD_IOC_FLG = ORD_IOC_FLG;
                objEqOrd.ORD_MIN_FILL_FLG = ORD_MIN_FILL_FLG;
                objEqOrd.ORD_MKT_FLG = ORD_MKT_FLG;
                objEqOrd.ORD_STOP_LOSS_FLG = ORD_STOP_LOSS_FLG;
                objEqOrd.ORD_AON_FLG = ORD_AON_FLG;
                objEqOrd.ORD_GOOD_TILL_DAYS = ORD_GOOD_TILL_DAYS;
                objEqOrd.ORD_GOOD_TILL_DATE = ORD_GOOD_TILL_DATE;
                objEqOrd.ORD_ACC_CODE = ORD_ACC_CODE;
                objEqOrd.ORD_UM_USER_ID = ORD_UM_USER_ID;
                objEqOrd.ORD_MIN_FILL_QTY = ORD_MIN_FILL_QTY;
                objEqOrd.ORD_SETTLEMENT_DAYS = ORD_SETTLEMENT_DAYS;
                objEqOrd.ORD_COMPETITOR_PERIOD = ORD_COMPETITOR_PERIOD;
                objEqOrd.ORD_SOLICITOR_PERIOD = ORD_SOLICITOR_PERIOD;
                objEqOrd.ORD_PRO_CLIENT = ORD_PRO_CLIENT;
                objEqOrd.ORD_PARTICIPANT_TYPE = ORD_PARTICIPANT_TYPE;
                objEqOrd.ORD_PARTICIPANT_CODE = ORD_PARTICIPANT_CODE;
                objEqOrd.ORD_COUNTER_BROKER_CODE = ORD_COUNTER_BROKER_CODE;
                objEqOrd.ORD_CUSTODIAN_CODE = ORD_CUSTODIAN_CODE;
                objEqOrd.ORD_SETTLER = ORD_SETTLER;
                // ORD_REMARKS is the only value passed through a helper here. What a null
                // ORD_REMARKS produces depends on ReplaceSingleQuote, since this code does not
                // check for null first.
                objEqOrd.ORD_REMARKS = clsBALCommon.gobjclsFunction.ReplaceSingleQuote(ORD_REMARKS);
                objEqOrd.ORD_SOURCE_FLG = ORD_SOURCE_FLG;
                objEqOrd.ORD_D2C1FLAG = ORD_D2C1FLAG;
                objEqOrd.ORD_RETAILFIFLAG = ORD_RETAILFIFLAG;
                objEqOrd.ORD_INTERNALREFID = ORD_INTERNALREFID;
                objEqOrd.ORD_PRODUCTID = ORD_PRODUCTID;
                objEqOrd.ORD_ORIGIN = ORD_ORIGIN;
                objEqOrd.ORD_TRD_EXCH_TRADE_NO = ORD_TRD_EXCH_TRADE_NO;
                objEqOrd.ORD_TRD_SERIAL_NO = ORD_TRD_SERIAL_NO;
                // From here the target names switch to ORD_TRADE_ for transcode, status, qty,
                // price and time. ORD_TRD_LAST_MODIFY_TIME and ORD_TRD_MODIFYING_CLIENT_ID keep
                // the ORD_TRD_ prefix.
                objEqOrd.ORD_TRADE_TRANSCODE = ORD_TRD_TRANS_CODE;
                objEqOrd.ORD_TRADE_STATUS = ORD_TRD_STATUS;
                objEqOrd.ORD_TRADE_QTY = ORD_TRD_TRADE_QTY;
                objEqOrd.ORD_TRADE_PRICE = ORD_TRD_TRADE_PRICE;
                objEqOrd.ORD_TRADE_TIME = ORD_TRD_TRADE_TIME;
                objEqOrd.ORD_TRD_LAST_MODIFY_TIME = ORD_TRD_LAST_MODIFY_TIME;
                objEqOrd.ORD_TRD_MODIFYING_CLIENT_ID = ORD_TRD_MODIFYING_CLIENT_ID;
                objEqOrd.ORD_TRD_SEQ_NO = ORD_TRD_SEQ_NO;
                objEqOrd.ORD_BOB_BASKET_ORD_NO = ORD_BOB_BASKET_ORD_NO;
                objEqOrd.ORD_BOB_BASKET_TYPE = ORD_BOB_BASKET_TYPE;
                objEqOrd.ORD_CLIENT_SETTLEMENT_TYPE = ORD_CLIENT_SETTLEMENT_TYPE;
                objEqOrd.ORD_Reserved = ORD_Reserved;
                objEqOrd.LAST_UPDT_TIME = LAST_UPDT_TIME;

                // The comparison is against 1 exactly, so 0, 2 or any other value takes the else
                // branch. Worked example: with oldORS = 1 and ORD_TRAIL_PRICE = 12.5, the result
                // has ORD_TRAIL_PRICE 0. With oldORS = 0, the result has 12.5.
                if (clsVariables.oldORS == 1)
                {
                    // On this path none of these seven struct fields is read. Their values on the
                    // struct are ignored, not cleared.
                    objEqOrd.ORD_LEG2_PRICE = 0;
                    objEqOrd.ORD_TRAIL_PRICE = 0;
                    objEqOrd.ORD_TRAIL_AMOUNT = 0;
                    objEqOrd.ORD_BOOK_PROFIT = 0;
                    objEqOrd.ORD_AT_ORDER_TYPE = 0;
                    objEqOrd.ORD_TRL_ORD_REFID = 0;
                    // The literal 'N' is used here, not the struct's own ORD_TRL_AT_MKT_FLAG.
                    objEqOrd.ORD_TRL_AT_MKT_FLAG = 'N';
                }
                else
                {
                    // Any oldORS value other than 1 copies the seven fields unchanged, just as the
                    // other three methods always do.
                    objEqOrd.ORD_LEG2_PRICE = ORD_LEG2_PRICE;
                    objEqOrd.ORD_TRAIL_PRICE = ORD_TRAIL_PRICE;
                    objEqOrd.ORD_TRAIL_AMOUNT = ORD_TRAIL_AMOUNT;
                    objEqOrd.ORD_BOOK_PROFIT = ORD_BOOK_PROFIT;
                    objEqOrd.ORD_AT_ORDER_TYPE = ORD_AT_ORDER_TYPE;
                    objEqOrd.ORD_TRL_ORD_REFID = ORD_TRL_ORD_REFID;
                    objEqOrd.ORD_TRL_AT_MKT_FLAG = ORD_TRL_AT_MKT_FLAG;
                }

                // This block is copied regardless of oldORS and appears only in GetEqOrdDtl.
                objEqOrd.ORD_AUCTION_NO = ORD_AUCTION_NO;
                objEqOrd.ORD_BSE_DELV_FLAG = ORD_BSE_DELV_FLAG;
                objEqOrd.ORD_BSE_NOTICE_NUM = ORD_BSE_NOTICE_NUM;
                objEqOrd.ORD_EXT_CLIENT_ID = ORD_EXT_CLIENT_ID;
                objEqOrd.ORD_BUY_BACK_FLG = ORD_BUY_BACK_FLG;
                objEqOrd.ORD_CARRY_FORWARD_FLAG = ORD_CARRY_FORWARD_FLAG;
                objEqOrd.ORD_SERIES = ORD_SERIES;
                objEqOrd.ORD_MKT_PROTECT_PER = ORD_MKT_PROTECT_PER;
                objEqOrd.ORD_CA_CLIENT_TYPE = ORD_CA_CLIENT_TYPE;
                // The trailing reply, ReasonCode and HandlInst assignments are the same in all
                // four methods.
                objEqOrd.replyText = reply;
                objEqOrd.ReasonCode = ReasonCode;
                objEqOrd.HandlInst = HandlInst;
                return objEqOrd;
            }
            /// <summary>
            /// Builds a DRV_ORDERS by copying fields straight across. Remarks are not passed
            /// through a helper, and trade fields keep their ORD_TRD_ names. The seven trailing
            /// fields are copied without consulting clsVariables.oldORS. It adds the INSTRUMENT
            /// through ORD_GIVE_UP_FLG block and leaves out SEGMENT and the ORD_AUCTION_NO through
            /// ORD_CA_CLIENT_TYPE block. It assigns the same fields as GetCmdOrdDtl and
            /// GetCDXOrdDtl, so a field added to one of these three usually has to be added to all
            /// of them.
            /// </summary>
            public RaldeVia.MiraVex.DbUpdate.DRV_ORDERS GetDrvOrdDtl()
            {
                MiraVex.DbUpdate.DRV_ORDERS objDrvOrd = new MiraVex.DbUpdate.DRV_ORDERS();
                objDrvOrd.ORD_ORDER_NO = ORD_ORDER_NO;
                objDrvOrd.ORD_SERIAL_NO = ORD_SERIAL_NO;
                objDrvOrd.ORD_SEM_SMST_SECURITY_ID = ORD_SEM_SMST_SECURITY_ID;
                objDrvOrd.ORD_BTM_EMM_MKT_TYPE = ORD_BTM_EMM_MKT_TYPE;
                objDrvOrd.ORD_BTM_BOOK_TYPE = ORD_BTM_BOOK_TYPE;
                objDrvOrd.ORD_EXCH_ID = ORD_EXCH_ID;
                objDrvOrd.ORD_EPM_EM_ENTITY_ID = ORD_EPM_EM_ENTITY_ID;
                objDrvOrd.ORD_EXCH_ORDER_NO = ORD_EXCH_ORDER_NO;
                objDrvOrd.ORD_CLIENT_ID = ORD_CLIENT_ID;
                objDrvOrd.ORD_BUY_SELL_IND = ORD_BUY_SELL_IND;
                objDrvOrd.ORD_TRANS_CODE = ORD_TRANS_CODE;
                objDrvOrd.ORD_STATUS = ORD_STATUS;
                objDrvOrd.ORD_ENTRY_DATE = ORD_ENTRY_DATE;
                objDrvOrd.ORD_ORDER_TIME = ORD_ORDER_TIME;
                objDrvOrd.ORD_QTY_ORIGINAL = ORD_QTY_ORIGINAL;
                objDrvOrd.ORD_QTY_REMAINING = ORD_QTY_REMAINING;
                objDrvOrd.ORD_QTY_DISC = ORD_QTY_DISC;
                objDrvOrd.ORD_QTY_DISC_REMAINING = ORD_QTY_DISC_REMAINING;
                objDrvOrd.ORD_QTY_FILLED_TODAY = ORD_QTY_FILLED_TODAY;
                objDrvOrd.ORD_ORDER_PRICE = ORD_ORDER_PRICE;
                objDrvOrd.ORD_TRIGGER_PRICE = ORD_TRIGGER_PRICE;
                objDrvOrd.ORD_DISC_QTY_FLG = ORD_DISC_QTY_FLG;
                objDrvOrd.ORD_GTC_FLG = ORD_GTC_FLG;
                objDrvOrd.ORD_DAY_FLG = ORD_DAY_FLG;
                objDrvOrd.ORD_IOC_FLG = ORD_IOC_FLG;
                objDrvOrd.ORD_MIN_FILL_FLG = ORD_MIN_FILL_FLG;
                objDrvOrd.ORD_MKT_FLG = ORD_MKT_FLG;
                objDrvOrd.ORD_STOP_LOSS_FLG = ORD_STOP_LOSS_FLG;
                objDrvOrd.ORD_AON_FLG = ORD_AON_FLG;
                objDrvOrd.ORD_GOOD_TILL_DAYS = ORD_GOOD_TILL_DAYS;
                objDrvOrd.ORD_GOOD_TILL_DATE = ORD_GOOD_TILL_DATE;
                objDrvOrd.ORD_ACC_CODE = ORD_ACC_CODE;
                objDrvOrd.ORD_UM_USER_ID = ORD_UM_USER_ID;
                objDrvOrd.ORD_MIN_FILL_QTY = ORD_MIN_FILL_QTY;
                objDrvOrd.ORD_SETTLEMENT_DAYS = ORD_SETTLEMENT_DAYS;
                objDrvOrd.ORD_COMPETITOR_PERIOD = ORD_COMPETITOR_PERIOD;
                objDrvOrd.ORD_SOLICITOR_PERIOD = ORD_SOLICITOR_PERIOD;
                objDrvOrd.ORD_PRO_CLIENT = ORD_PRO_CLIENT;
                objDrvOrd.ORD_PARTICIPANT_TYPE = ORD_PARTICIPANT_TYPE;
                objDrvOrd.ORD_PARTICIPANT_CODE = ORD_PARTICIPANT_CODE;
                objDrvOrd.ORD_COUNTER_BROKER_CODE = ORD_COUNTER_BROKER_CODE;
                objDrvOrd.ORD_CUSTODIAN_CODE = ORD_CUSTODIAN_CODE;
                objDrvOrd.ORD_SETTLER = ORD_SETTLER;
                // Unlike GetEqOrdDtl, ORD_REMARKS is assigned here exactly as held in the struct.
                objDrvOrd.ORD_REMARKS = ORD_REMARKS;
                objDrvOrd.ORD_SOURCE_FLG = ORD_SOURCE_FLG;
                objDrvOrd.ORD_D2C1FLAG = ORD_D2C1FLAG;
                objDrvOrd.ORD_RETAILFIFLAG = ORD_RETAILFIFLAG;
                objDrvOrd.ORD_INTERNALREFID = ORD_INTERNALREFID;
                objDrvOrd.ORD_PRODUCTID = ORD_PRODUCTID;
                objDrvOrd.ORD_ORIGIN = ORD_ORIGIN;
                objDrvOrd.ORD_TRD_EXCH_TRADE_NO = ORD_TRD_EXCH_TRADE_NO;
                objDrvOrd.ORD_TRD_SERIAL_NO = ORD_TRD_SERIAL_NO;
                // The ORD_TRD_ names are kept here for transcode, status, qty, price and time,
                // with no renaming to ORD_TRADE_.
                objDrvOrd.ORD_TRD_TRANS_CODE = ORD_TRD_TRANS_CODE;
                objDrvOrd.ORD_TRD_STATUS = ORD_TRD_STATUS;
                objDrvOrd.ORD_TRD_TRADE_QTY = ORD_TRD_TRADE_QTY;
                objDrvOrd.ORD_TRD_TRADE_PRICE = ORD_TRD_TRADE_PRICE;
                objDrvOrd.ORD_TRD_TRADE_TIME = ORD_TRD_TRADE_TIME;
                objDrvOrd.ORD_TRD_LAST_MODIFY_TIME = ORD_TRD_LAST_MODIFY_TIME;
                objDrvOrd.ORD_TRD_MODIFYING_CLIENT_ID = ORD_TRD_MODIFYING_CLIENT_ID;
                objDrvOrd.ORD_TRD_SEQ_NO = ORD_TRD_SEQ_NO;
                objDrvOrd.ORD_BOB_BASKET_ORD_NO = ORD_BOB_BASKET_ORD_NO;
                objDrvOrd.ORD_BOB_BASKET_TYPE = ORD_BOB_BASKET_TYPE;
                objDrvOrd.ORD_CLIENT_SETTLEMENT_TYPE = ORD_CLIENT_SETTLEMENT_TYPE;
                objDrvOrd.ORD_Reserved = ORD_Reserved;
                objDrvOrd.LAST_UPDT_TIME = LAST_UPDT_TIME;
                // These seven fields are copied unconditionally. clsVariables.oldORS has no effect
                // on GetDrvOrdDtl.
                objDrvOrd.ORD_LEG2_PRICE = ORD_LEG2_PRICE;
                objDrvOrd.ORD_TRAIL_PRICE = ORD_TRAIL_PRICE;
                objDrvOrd.ORD_TRAIL_AMOUNT = ORD_TRAIL_AMOUNT;
                objDrvOrd.ORD_BOOK_PROFIT = ORD_BOOK_PROFIT;
                objDrvOrd.ORD_AT_ORDER_TYPE = ORD_AT_ORDER_TYPE;
                objDrvOrd.ORD_TRL_ORD_REFID = ORD_TRL_ORD_REFID;
                objDrvOrd.ORD_TRL_AT_MKT_FLAG = ORD_TRL_AT_MKT_FLAG;
                // This block runs from INSTRUMENT through ORD_GIVE_UP_FLG and is absent from
                // GetEqOrdDtl. STRIKE_PRICE is the only double in it; ORD_MIT_FLG and
                // ORD_ERROR_CODE are ints.
                objDrvOrd.INSTRUMENT = INSTRUMENT;
                objDrvOrd.SYMBOL = SYMBOL;
                objDrvOrd.EXPIRY_DATE = EXPIRY_DATE;
                objDrvOrd.STRIKE_PRICE = STRIKE_PRICE;
                objDrvOrd.OPTION_TYPE = OPTION_TYPE;
                objDrvOrd.ORD_ORDER_TYPE = ORD_ORDER_TYPE;
                objDrvOrd.ORD_OPEN_CLOSE = ORD_OPEN_CLOSE;
                objDrvOrd.ORD_COVER_UNCOVER = ORD_COVER_UNCOVER;
                objDrvOrd.ORD_LEG_NO = ORD_LEG_NO;
                objDrvOrd.ORD_SPREAD_PRICE_DIFF = ORD_SPREAD_PRICE_DIFF;
                objDrvOrd.ORD_MIT_FLG = ORD_MIT_FLG;
                objDrvOrd.ORD_ERROR_CODE = ORD_ERROR_CODE;
                objDrvOrd.ORD_GIVE_UP_FLG = ORD_GIVE_UP_FLG;
                objDrvOrd.replyText = reply;
                objDrvOrd.ReasonCode = ReasonCode;
                objDrvOrd.HandlInst = HandlInst;
                return objDrvOrd;

            }
            /// <summary>
            /// Builds a CMD_ORDERS. Its assignments match GetDrvOrdDtl field for field and in the
            /// same order. Remarks are copied unchanged, ORD_TRD_ names are kept, the seven
            /// trailing fields are copied without checking clsVariables.oldORS, and the INSTRUMENT
            /// through ORD_GIVE_UP_FLG block is included. SEGMENT and the ORD_AUCTION_NO through
            /// ORD_CA_CLIENT_TYPE block are not copied.
            /// </summary>
            public RaldeVia.MiraVex.DbUpdate.CMD_ORDERS GetCmdOrdDtl()
            {
                MiraVex.DbUpdate.CMD_ORDERS objCmdOrd = new MiraVex.DbUpdate.CMD_ORDERS();
                objCmdOrd.ORD_ORDER_NO = ORD_ORDER_NO;
                objCmdOrd.ORD_SERIAL_NO = ORD_SERIAL_NO;
                objCmdOrd.ORD_SEM_SMST_SECURITY_ID = ORD_SEM_SMST_SECURITY_ID;
                objCmdOrd.ORD_BTM_EMM_MKT_TYPE = ORD_BTM_EMM_MKT_TYPE;
                objCmdOrd.ORD_BTM_BOOK_TYPE = ORD_BTM_BOOK_TYPE;
                objCmdOrd.ORD_EXCH_ID = ORD_EXCH_ID;
                objCmdOrd.ORD_EPM_EM_ENTITY_ID = ORD_EPM_EM_ENTITY_ID;
                objCmdOrd.ORD_EXCH_ORDER_NO = ORD_EXCH_ORDER_NO;
                objCmdOrd.ORD_CLIENT_ID = ORD_CLIENT_ID;
                objCmdOrd.ORD_BUY_SELL_IND = ORD_BUY_SELL_IND;
                objCmdOrd.ORD_TRANS_CODE = ORD_TRANS_CODE;
                objCmdOrd.ORD_STATUS = ORD_STATUS;
                objCmdOrd.ORD_ENTRY_DATE = ORD_ENTRY_DATE;
                objCmdOrd.ORD_ORDER_TIME = ORD_ORDER_TIME;
                objCmdOrd.ORD_QTY_ORIGINAL = ORD_QTY_ORIGINAL;
                objCmdOrd.ORD_QTY_REMAINING = ORD_QTY_REMAINING;
                objCmdOrd.ORD_QTY_DISC = ORD_QTY_DISC;
                objCmdOrd.ORD_QTY_DISC_REMAINING = ORD_QTY_DISC_REMAINING;
                objCmdOrd.ORD_QTY_FILLED_TODAY = ORD_QTY_FILLED_TODAY;
                objCmdOrd.ORD_ORDER_PRICE = ORD_ORDER_PRICE;
                objCmdOrd.ORD_TRIGGER_PRICE = ORD_TRIGGER_PRICE;
                objCmdOrd.ORD_DISC_QTY_FLG = ORD_DISC_QTY_FLG;
                objCmdOrd.ORD_GTC_FLG = ORD_GTC_FLG;
                objCmdOrd.ORD_DAY_FLG = ORD_DAY_FLG;
                objCmdOrd.ORD_IOC_FLG = ORD_IOC_FLG;
                objCmdOrd.ORD_MIN_FILL_FLG = ORD_MIN_FILL_FLG;
                objCmdOrd.ORD_MKT_FLG = ORD_MKT_FLG;
                objCmdOrd.ORD_STOP_LOSS_FLG = ORD_STOP_LOSS_FLG;
                objCmdOrd.ORD_AON_FLG = ORD_AON_FLG;
                objCmdOrd.ORD_GOOD_TILL_DAYS = ORD_GOOD_TILL_DAYS;
                objCmdOrd.ORD_GOOD_TILL_DATE = ORD_GOOD_TILL_DATE;
                objCmdOrd.ORD_ACC_CODE = ORD_ACC_CODE;
                objCmdOrd.ORD_UM_USER_ID = ORD_UM_USER_ID;
                objCmdOrd.ORD_MIN_FILL_QTY = ORD_MIN_FILL_QTY;
                objCmdOrd.ORD_SETTLEMENT_DAYS = ORD_SETTLEMENT_DAYS;
                objCmdOrd.ORD_COMPETITOR_PERIOD = ORD_COMPETITOR_PERIOD;
                objCmdOrd.ORD_SOLICITOR_PERIOD = ORD_SOLICITOR_PERIOD;
                objCmdOrd.ORD_PRO_CLIENT = ORD_PRO_CLIENT;
                objCmdOrd.ORD_PARTICIPANT_TYPE = ORD_PARTICIPANT_TYPE;
                objCmdOrd.ORD_PARTICIPANT_CODE = ORD_PARTICIPANT_CODE;
                objCmdOrd.ORD_COUNTER_BROKER_CODE = ORD_COUNTER_BROKER_CODE;
                objCmdOrd.ORD_CUSTODIAN_CODE = ORD_CUSTODIAN_CODE;
                objCmdOrd.ORD_SETTLER = ORD_SETTLER;
                // Copied unchanged, as in GetDrvOrdDtl.
                objCmdOrd.ORD_REMARKS = ORD_REMARKS;
                objCmdOrd.ORD_SOURCE_FLG = ORD_SOURCE_FLG;
                objCmdOrd.ORD_D2C1FLAG = ORD_D2C1FLAG;
                objCmdOrd.ORD_RETAILFIFLAG = ORD_RETAILFIFLAG;
                objCmdOrd.ORD_INTERNALREFID = ORD_INTERNALREFID;
                objCmdOrd.ORD_PRODUCTID = ORD_PRODUCTID;
                objCmdOrd.ORD_ORIGIN = ORD_ORIGIN;
                objCmdOrd.ORD_TRD_EXCH_TRADE_NO = ORD_TRD_EXCH_TRADE_NO;
                objCmdOrd.ORD_TRD_SERIAL_NO = ORD_TRD_SERIAL_NO;
                objCmdOrd.ORD_TRD_TRANS_CODE = ORD_TRD_TRANS_CODE;
                objCmdOrd.ORD_TRD_STATUS = ORD_TRD_STATUS;
                objCmdOrd.ORD_TRD_TRADE_QTY = ORD_TRD_TRADE_QTY;
                objCmdOrd.ORD_TRD_TRADE_PRICE = ORD_TRD_TRADE_PRICE;
                objCmdOrd.ORD_TRD_TRADE_TIME = ORD_TRD_TRADE_TIME;
                objCmdOrd.ORD_TRD_LAST_MODIFY_TIME = ORD_TRD_LAST_MODIFY_TIME;
                objCmdOrd.ORD_TRD_MODIFYING_CLIENT_ID = ORD_TRD_MODIFYING_CLIENT_ID;
                objCmdOrd.ORD_TRD_SEQ_NO = ORD_TRD_SEQ_NO;
                objCmdOrd.ORD_BOB_BASKET_ORD_NO = ORD_BOB_BASKET_ORD_NO;
                objCmdOrd.ORD_BOB_BASKET_TYPE = ORD_BOB_BASKET_TYPE;
                objCmdOrd.ORD_CLIENT_SETTLEMENT_TYPE = ORD_CLIENT_SETTLEMENT_TYPE;
                objCmdOrd.ORD_Reserved = ORD_Reserved;
                objCmdOrd.LAST_UPDT_TIME = LAST_UPDT_TIME;
                // Copied unconditionally, the same as in GetDrvOrdDtl.
                objCmdOrd.ORD_LEG2_PRICE = ORD_LEG2_PRICE;
                objCmdOrd.ORD_TRAIL_PRICE = ORD_TRAIL_PRICE;
                objCmdOrd.ORD_TRAIL_AMOUNT = ORD_TRAIL_AMOUNT;
                objCmdOrd.ORD_BOOK_PROFIT = ORD_BOOK_PROFIT;
                objCmdOrd.ORD_AT_ORDER_TYPE = ORD_AT_ORDER_TYPE;
                objCmdOrd.ORD_TRL_ORD_REFID = ORD_TRL_ORD_REFID;
                objCmdOrd.ORD_TRL_AT_MKT_FLAG = ORD_TRL_AT_MKT_FLAG;
                objCmdOrd.INSTRUMENT = INSTRUMENT;
                objCmdOrd.SYMBOL = SYMBOL;
                objCmdOrd.EXPIRY_DATE = EXPIRY_DATE;
                objCmdOrd.STRIKE_PRICE = STRIKE_PRICE;
                objCmdOrd.OPTION_TYPE = OPTION_TYPE;
                objCmdOrd.ORD_ORDER_TYPE = ORD_ORDER_TYPE;
                objCmdOrd.ORD_OPEN_CLOSE = ORD_OPEN_CLOSE;
                objCmdOrd.ORD_COVER_UNCOVER = ORD_COVER_UNCOVER;
                objCmdOrd.ORD_LEG_NO = ORD_LEG_NO;
                objCmdOrd.ORD_SPREAD_PRICE_DIFF = ORD_SPREAD_PRICE_DIFF;
                objCmdOrd.ORD_MIT_FLG = ORD_MIT_FLG;
                objCmdOrd.ORD_ERROR_CODE = ORD_ERROR_CODE;
                objCmdOrd.ORD_GIVE_UP_FLG = ORD_GIVE_UP_FLG;
                // reply goes into replyText here too.
                objCmdOrd.replyText = reply;
                objCmdOrd.ReasonCode = ReasonCode;
                objCmdOrd.HandlInst = HandlInst;
                return objCmdOrd;

            }
            /// <summary>
            /// Builds a CDX_ORDERS with the same field set and order as GetDrvOrdDtl and
            /// GetCmdOrdDtl. Remarks are unchanged, trade fields keep their ORD_TRD_ names, and the
            /// seven trailing fields are copied without checking clsVariables.oldORS. SEGMENT and
            /// the ORD_AUCTION_NO through ORD_CA_CLIENT_TYPE block are left out. Each call returns
            /// a new object filled from this struct's current values.
            /// </summary>
            public RaldeVia.MiraVex.DbUpdate.CDX_ORDERS GetCDXOrdDtl()
            {
                MiraVex.DbUpdate.CDX_ORDERS objCdxOrd = new MiraVex.DbUpdate.CDX_ORDERS();
                objCdxOrd.ORD_ORDER_NO = ORD_ORDER_NO;
                objCdxOrd.ORD_SERIAL_NO = ORD_SERIAL_NO;
                objCdxOrd.ORD_SEM_SMST_SECURITY_ID = ORD_SEM_SMST_SECURITY_ID;
                objCdxOrd.ORD_BTM_EMM_MKT_TYPE = ORD_BTM_EMM_MKT_TYPE;
                objCdxOrd.ORD_BTM_BOOK_TYPE = ORD_BTM_BOOK_TYPE;
                objCdxOrd.ORD_EXCH_ID = ORD_EXCH_ID;
                objCdxOrd.ORD_EPM_EM_ENTITY_ID = ORD_EPM_EM_ENTITY_ID;
                objCdxOrd.ORD_EXCH_ORDER_NO = ORD_EXCH_ORDER_NO;
                objCdxOrd.ORD_CLIENT_ID = ORD_CLIENT_ID;
                objCdxOrd.ORD_BUY_SELL_IND = ORD_BUY_SELL_IND;
                objCdxOrd.ORD_TRANS_CODE = ORD_TRANS_CODE;
                objCdxOrd.ORD_STATUS = ORD_STATUS;
                objCdxOrd.ORD_ENTRY_DATE = ORD_ENTRY_DATE;
                objCdxOrd.ORD_ORDER_TIME = ORD_ORDER_TIME;
                objCdxOrd.ORD_QTY_ORIGINAL = ORD_QTY_ORIGINAL;
                objCdxOrd.ORD_QTY_REMAINING = ORD_QTY_REMAINING;
                objCdxOrd.ORD_QTY_DISC = ORD_QTY_DISC;
                objCdxOrd.ORD_QTY_DISC_REMAINING = ORD_QTY_DISC_REMAINING;
                objCdxOrd.ORD_QTY_FILLED_TODAY = ORD_QTY_FILLED_TODAY;
                objCdxOrd.ORD_ORDER_PRICE = ORD_ORDER_PRICE;
                objCdxOrd.ORD_TRIGGER_PRICE = ORD_TRIGGER_PRICE;
                objCdxOrd.ORD_DISC_QTY_FLG = ORD_DISC_QTY_FLG;
                objCdxOrd.ORD_GTC_FLG = ORD_GTC_FLG;
                objCdxOrd.ORD_DAY_FLG = ORD_DAY_FLG;
                objCdxOrd.ORD_IOC_FLG = ORD_IOC_FLG;
                objCdxOrd.ORD_MIN_FILL_FLG = ORD_MIN_FILL_FLG;
                objCdxOrd.ORD_MKT_FLG = ORD_MKT_FLG;
                objCdxOrd.ORD_STOP_LOSS_FLG = ORD_STOP_LOSS_FLG;
                objCdxOrd.ORD_AON_FLG = ORD_AON_FLG;
                objCdxOrd.ORD_GOOD_TILL_DAYS = ORD_GOOD_TILL_DAYS;
                objCdxOrd.ORD_GOOD_TILL_DATE = ORD_GOOD_TILL_DATE;
                objCdxOrd.ORD_ACC_CODE = ORD_ACC_CODE;
                objCdxOrd.ORD_UM_USER_ID = ORD_UM_USER_ID;
                objCdxOrd.ORD_MIN_FILL_QTY = ORD_MIN_FILL_QTY;
                objCdxOrd.ORD_SETTLEMENT_DAYS = ORD_SETTLEMENT_DAYS;
                objCdxOrd.ORD_COMPETITOR_PERIOD = ORD_COMPETITOR_PERIOD;
                objCdxOrd.ORD_SOLICITOR_PERIOD = ORD_SOLICITOR_PERIOD;
                objCdxOrd.ORD_PRO_CLIENT = ORD_PRO_CLIENT;
                objCdxOrd.ORD_PARTICIPANT_TYPE = ORD_PARTICIPANT_TYPE;
                objCdxOrd.ORD_PARTICIPANT_CODE = ORD_PARTICIPANT_CODE;
                objCdxOrd.ORD_COUNTER_BROKER_CODE = ORD_COUNTER_BROKER_CODE;
                objCdxOrd.ORD_CUSTODIAN_CODE = ORD_CUSTODIAN_CODE;
                objCdxOrd.ORD_SETTLER = ORD_SETTLER;
                // Copied unchanged, with no helper call.
                objCdxOrd.ORD_REMARKS = ORD_REMARKS;
                objCdxOrd.ORD_SOURCE_FLG = ORD_SOURCE_FLG;
                objCdxOrd.ORD_D2C1FLAG = ORD_D2C1FLAG;
                objCdxOrd.ORD_RETAILFIFLAG = ORD_RETAILFIFLAG;
                objCdxOrd.ORD_INTERNALREFID = ORD_INTERNALREFID;
                objCdxOrd.ORD_PRODUCTID = ORD_PRODUCTID;
                objCdxOrd.ORD_ORIGIN = ORD_ORIGIN;
                objCdxOrd.ORD_TRD_EXCH_TRADE_NO = ORD_TRD_EXCH_TRADE_NO;
                objCdxOrd.ORD_TRD_SERIAL_NO = ORD_TRD_SERIAL_NO;
                objCdxOrd.ORD_TRD_TRANS_CODE = ORD_TRD_TRANS_CODE;
                objCdxOrd.ORD_TRD_STATUS = ORD_TRD_STATUS;
                objCdxOrd.ORD_TRD_TRADE_QTY = ORD_TRD_TRADE_QTY;
                objCdxOrd.ORD_TRD_TRADE_PRICE = ORD_TRD_TRADE_PRICE;
                objCdxOrd.ORD_TRD_TRADE_TIME = ORD_TRD_TRADE_TIME;
                objCdxOrd.ORD_TRD_LAST_MODIFY_TIME = ORD_TRD_LAST_MODIFY_TIME;
                objCdxOrd.ORD_TRD_MODIFYING_CLIENT_ID = ORD_TRD_MODIFYING_CLIENT_ID;
                objCdxOrd.ORD_TRD_SEQ_NO = ORD_TRD_SEQ_NO;
                objCdxOrd.ORD_BOB_BASKET_ORD_NO = ORD_BOB_BASKET_ORD_NO;
                objCdxOrd.ORD_BOB_BASKET_TYPE = ORD_BOB_BASKET_TYPE;
                objCdxOrd.ORD_CLIENT_SETTLEMENT_TYPE = ORD_CLIENT_SETTLEMENT_TYPE;
                objCdxOrd.ORD_Reserved = ORD_Reserved;
                objCdxOrd.LAST_UPDT_TIME = LAST_UPDT_TIME;
                // Copied unconditionally, as in GetDrvOrdDtl and GetCmdOrdDtl.
                objCdxOrd.ORD_LEG2_PRICE = ORD_LEG2_PRICE;
                objCdxOrd.ORD_TRAIL_PRICE = ORD_TRAIL_PRICE;
                objCdxOrd.ORD_TRAIL_AMOUNT = ORD_TRAIL_AMOUNT;
                objCdxOrd.ORD_BOOK_PROFIT = ORD_BOOK_PROFIT;
                objCdxOrd.ORD_AT_ORDER_TYPE = ORD_AT_ORDER_TYPE;
                objCdxOrd.ORD_TRL_ORD_REFID = ORD_TRL_ORD_REFID;
                objCdxOrd.ORD_TRL_AT_MKT_FLAG = ORD_TRL_AT_MKT_FLAG;
                // The contract block runs from INSTRUMENT through ORD_GIVE_UP_FLG, the same as in
                // the two methods above.
                objCdxOrd.INSTRUMENT = INSTRUMENT;
                objCdxOrd.SYMBOL = SYMBOL;
                objCdxOrd.EXPIRY_DATE = EXPIRY_DATE;
                objCdxOrd.STRIKE_PRICE = STRIKE_PRICE;
                objCdxOrd.OPTION_TYPE = OPTION_TYPE;
                objCdxOrd.ORD_ORDER_TYPE = ORD_ORDER_TYPE;
                objCdxOrd.ORD_OPEN_CLOSE = ORD_OPEN_CLOSE;
                objCdxOrd.ORD_COVER_UNCOVER = ORD_COVER_UNCOVER;
                objCdxOrd.ORD_LEG_NO = ORD_LEG_NO;
                objCdxOrd.ORD_SPREAD_PRICE_DIFF = ORD_SPREAD_PRICE_DIFF;
                objCdxOrd.ORD_MIT_FLG = ORD_MIT_FLG;
                objCdxOrd.ORD_ERROR_CODE = ORD_ERROR_CODE;
                objCdxOrd.ORD_GIVE_UP_FLG = ORD_GIVE_UP_FLG;
                objCdxOrd.replyText = reply;
                objCdxOrd.ReasonCode = ReasonCode;
                objCdxOrd.HandlInst = HandlInst;
                // The object is returned after ReasonCode and HandlInst, the final assignments
                // that every method makes.
                return objCdxOrd;

            }

        }
    }
}
