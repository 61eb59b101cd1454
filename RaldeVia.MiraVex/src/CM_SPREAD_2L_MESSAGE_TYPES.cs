namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Message codes of two-leg spread confirmations; every kind of spread order is confirmed
    /// with the exchange's spread confirmation code.
    /// </summary>
    public enum CM_SPREAD_2L_MESSAGE_TYPES
    {
        CM_SPREADMKT_CONFIRMATION = (int)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP,
        CM_SPREADLMT_CONFIRMATION = (int)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP,
        CM_SPREADSTP_CONFIRMATION = (int)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP,
        CM_SPREADSTPLMT_CONFIRMATION = (int)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP,
        CM_MODIFY_SPREAD_CONFIRMARION = (int)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_CONFIRM
    }
}
