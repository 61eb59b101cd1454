namespace RaldeVia.MiraVex
{
    public enum ReplyTransactionCodes
    {
        CM_SPREAD_MODIFY_CONFIRMATION = clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_CONFIRM
    }
}
