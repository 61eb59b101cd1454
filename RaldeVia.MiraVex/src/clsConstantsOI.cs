/*
 * Holds only string constants and no logic: the OIB_ column names of order instructions, and the
 * status texts stored in the status column. Code that uses them matches by exact text, so changing
 * a value changes which column is read or which status matches.
 */
namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Order instruction (OI) constants: the ORDER_INSTRUCTION column names that the blotter and
    /// the audit trail read, and the OI status texts kept in OIB_STATUS.
    /// </summary>
    public static class clsConstantsOI
    {
        /// <summary>
        /// Each value is the exact column text. A column renamed in the table must be renamed here
        /// too, or lookups by this constant fail.
        /// </summary>
        public const string OI_INTORDINSTRUCT_ID = "OIB_INT_ORDINSTRUCT_ID";
        public const string OI_SRLNO = "OIB_SL_NO";
        public const string OI_CLORDID = "OIB_CLORD_ID";
        public const string OI_ORIGCLORDID = "OIB_ORIGCLORD_ID";
        public const string OI_USERID = "OIB_USER_ID";
        public const string OI_DEALERID = "OIB_DEALER_ID";
        public const string OI_D2 = "OIB_D2";
        public const string OI_CLIENTID = "OIB_CLIENT_ID";
        public const string OI_STATUS = "OIB_STATUS";
        public const string OI_EXCHANGEID = "OIB_EXCHANGE_ID";
        public const string OI_INSTRUMENT = "OIB_INSTRUMENT";
        public const string OI_EXPDATE = "OIB_EXPDATE";
        public const string OI_OPTION_TYPE = "OIB_OPTION_TYPE";
        public const string OI_STRIKE_PRICE = "OIB_STRIKE_PRICE";
        public const string OI_PRODUCT = "OIB_PRODUCT";
        public const string OI_SIDE = "OIB_SIDE";
        public const string OI_QUANTITY = "OIB_QUANTITY";
        public const string OI_ORDERTYPE = "OIB_ORDER_TYPE";
        public const string OI_PRICE = "OIB_PRICE";
        public const string OI_CURRENCY = "OIB_CURRENCY";
        public const string OI_TIMEINFORCE = "OIB_TIMEINFORCE";
        public const string OI_DEALING_INSTRUCTION = "OIB_DEALING_INSTRUCTION";
        public const string OI_ERRORCODE = "OIB_ERROR_CODE";
        public const string OI_TRANSACTTIME = "OIB_TRANSACTTIME";
        public const string OI_VWAPST = "OIB_VWAPST";
        public const string OI_SALESTRADER_ID = "OIB_SALESTRADER_ID";
        public const string OI_DSALESTRADER_ID = "OIB_DSALESTRADER_ID";
        public const string OI_TRIGGERPRICE = "OIB_TRIGGER_PRICE";

        /// <summary>
        /// These are status values, not column names. AmendReq, ReassignReq, CancelReq and Assigned
        /// have the same text as clsConstantsFIX values, so the two classes compare equal and must
        /// be changed together.
        /// </summary>
        public const string OI_STATUS_DEALING = "Dealing";
        public const string OI_STATUS_PENDSUBMIT = "PendSubmsn@Exch";
        /// <summary>
        /// Although its prefix differs, this value is a status text like its neighbours.
        /// </summary>
        public const string ENUM_OI_SLICED = "Sliced";
        public const string OI_STATUS_SENTFULLTOEXCH = "SentFulToExch";
        public const string OI_STATUS_RESPORTED = "Reported";
        public const string OI_STATUS_AMENDREQUEST = "AmendReq";
        public const string OI_STATUS_REASSIGNREQUEST = "ReassignReq";
        public const string OI_STATUS_CANCELREQUEST = "CancelReq";
        public const string OI_STATUS_ASSIGNED = "Assigned";
    }
}
