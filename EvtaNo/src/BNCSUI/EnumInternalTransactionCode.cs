namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The collateral details requests of the collaterals screen (equity, commodity), with the transaction codes of
    /// clsConstantsEnums.EnumInternalTranscode: their replies are the margin details the screen lists.
    /// </summary>
    public enum EnumInternalTransactionCode
    {
        TR_COLLATERAL_REL_DTLS = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_COLL_MRG_DTLS_REQ,
        TR_COM_COLLATERAL_DTLS_REL_DTLS = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_COM_VIEW_COLL_MRG_DTLS_REQ
    }
}
