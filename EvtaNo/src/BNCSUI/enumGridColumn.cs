namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Column names of the pending order grids (frmPendingOrders); only the names are used, to look columns up by name.
    /// </summary>
    public enum enumGridColumn
    {
        EXCH_ORD_ORDER_NO,
        INSTRUMENT,
        ORD_AT_ORDER_TYPE,
        ORD_BOOK_PROFIT,
        ORD_BTM_BOOK_TYPE,
        ORD_CLIENT_ID,
        ORD_COVER_UNCOVER,
        ORD_EXCH_ID,
        ORD_LEG2_PRICE,
        ORD_MKT_FLG,
        ORD_OPEN_CLOSE,
        ORD_ORDERTYPE_COL,
        ORD_ORDER_NO,
        ORD_ORDER_PRICE,
        ORD_PRODUCTID,
        ORD_QTY_REMAINING,
        ORD_REMARKS,
        ORD_SERIAL_NO,
        ORD_SPREAD_PRICE_DIFF,
        ORD_TRAIL_AMOUNT,
        ORD_TRAIL_PRICE,
        ORD_TRIGGER_PRICE,
        ORD_TRL_AT_MKT_FLAG,
        ORD_TRL_ORD_REFID,
        SCM_INSTRUMENT_NAME1,
        SCM_OPTION_TYPE1,
        SCM_STRIKE_PRICE1,
        SCM_SYMBOL1,
        STRIKE_PRICE
    }
}
