namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Client bank and DP detail requests, with the transaction codes of clsConstantsEnums.EnumInternalTranscode.
    /// </summary>
    public enum EnumTransCode_OWS
    {
        INT_OWS_CLIENTBANK = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_REQ,
        INT_OWS_CLIENTDPDETAILS = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_DP_DETAILS_REQ
    }
}
