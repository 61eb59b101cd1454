namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Flag values and order column names used when order rows are read back and copied.
    /// </summary>
    public static class CommonStructure
    {
        public const char charY = 'Y';
        public const string strY = "Y";
        public const string strT = "T";
        /// <summary>
        /// Segments: D derivatives, E equity, F currency derivatives, G commodity.
        /// </summary>
        public const string strD = "D";
        public const string strE = "E";
        public const string strF = "F";
        public const string strG = "G";
        public const string strORD_STATUS = "ORD_STATUS";
        public const string strORD_TRANS_CODE = "ORD_TRANS_CODE";
        public const string strORD_SERIAL_NO = "ORD_SERIAL_NO";
        public const string strORD_QTY_REMAINING = "ORD_QTY_REMAINING";
        public const string strORD_QTY_DISC_REMAINING = "ORD_QTY_DISC_REMAINING";
        public const string strORD_COUNTER_BROKER_CODE = "ORD_COUNTER_BROKER_CODE";
        public const string strORD_CUSTODIAN_CODE = "ORD_CUSTODIAN_CODE";
    }
}
