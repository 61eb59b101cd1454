namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Client bank and depository account requests, with the transaction codes of clsConstantsEnums.EnumInternalTranscode.
    /// </summary>
    public enum InteractiveReqCodes
    {
        INT_OWS_CLIENT_BANK_ACCOUNTS_REQ = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_REQ,
        INT_OWS_CLIENT_DEPOSITARY_ACCOUNTS_REQ = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_DP_DETAILS_REQ
    }
}
