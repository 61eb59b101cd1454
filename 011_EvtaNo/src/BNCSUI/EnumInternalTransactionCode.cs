namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Collateral release requests, with the transaction codes of clsConstantsEnums.EnumInternalTranscode.
    /// </summary>
    public enum EnumInternalTransactionCode
    {
        TR_COLLATERAL_REL_DTLS = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_REL_QTY_DTLS_REQ,
        TR_COM_COLLATERAL_DTLS_REL_DTLS = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_COM_VIEW_REL_QTY_DTLS_REQ
    }
}
