/*
 * Names the spread modify confirmation by the number of its spread modify transcode.
 */
namespace RaldeVia.MiraVex
{
    public enum ReplyTransactionCodes
    {
        CM_SPREAD_MODIFY_CONFIRMATION = (int)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_CONFIRM
    }
}
