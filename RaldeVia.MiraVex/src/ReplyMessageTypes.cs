/*
 * Gives the two-leg spread confirmation remark the same number as its spread confirmation
 * transcode.
 */
namespace RaldeVia.MiraVex
{
    public enum ReplyMessageTypes
    {
        CM_SPREAD_2L_CONFIRM_REMARK = (int)clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP
    }
}
