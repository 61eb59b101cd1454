namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Column indexes of the mutual fund activity book grid (frmActivityBook), in the order of its sibling frmSwitchActivityBook; column 15 holds the order side.
    /// </summary>
    public enum enumActivityBookFields
    {
        OrderNumber = 0,
        CreationTimeStamp = 1,
        ActionType = 2,
        EffectiveDate = 3,
        Activity = 4,
        OrderType = 5,
        UserId = 6,
        Symbol = 7,
        FilledAmt = 8,
        SettlMonth = 9,
        SettlCurrency = 10,
        FilledQty = 11,
        BackEndReference = 12,
        ClientID = 13,
        LastShares = 14,
        OrderSide = 15,
        Settlefxrate = 16,
        AvgPx = 17,
        LastPx = 18,
        OriginatorID = 19,
        RejectReason = 20,
        ProcessIndicator = 21,
        Remark = 22,
        Narration = 23,
        OrderMode = 27
    }
}
