namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Indexes of clsVariables.ExchUserDetail, in the order of clsConstantsEnums.EnumExchangeSegMent.
    /// </summary>
    public enum enumExchange
    {
        NSE_CM = 0,
        NSE_FO = 1,
        BSE_CM = 4,
        BSE_FO = 5
    }
}
