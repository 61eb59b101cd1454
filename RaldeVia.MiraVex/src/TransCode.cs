namespace RaldeVia.MiraVex
{
    /// <summary>
    /// The ORD_TRANS_CODE values of confirmed order entries and modifications, single orders and
    /// spreads, as the order replies store them.
    /// </summary>
    public enum TransCode
    {
        IP_ENTER_ORD_RESP = (int)clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP,
        IP_MOD_ORD_REQ = (int)clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP,
        IP_INP_SP_ORD_RES = (int)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP,
        IP_SP_ORD_MOD_REQ = (int)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_CONFIRM
    }
}
