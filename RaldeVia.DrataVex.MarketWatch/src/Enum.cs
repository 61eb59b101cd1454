/*
 * Declares three enumerations naming a buy/sell side, layout element names and market watch column
 * headers. Apart from Buy, no member has an explicit value, so each takes the next integer in
 * declaration order.
 */
using System;

namespace RaldeVia.DrataVex.MarketWatch
{
    public enum BuySellIndicator
    {
        /// <summary>
        /// Pinning Buy to 0 makes Sell implicitly 1.
        /// </summary>
        Buy = 0,
        Sell
    }

    /// <summary>
    /// A rename changes the text that ToString returns for a member, including mixed-case names
    /// such as MARKET_TYPE and MarketWatchBackGround.
    /// </summary>
    public enum XMLTags
    {
        MarketWatch,
        RowInfo,
        Row,
        EmptyLine,
        SecurityName,
        HeaderInfo,
        Header,
        Width,
        Index,
        Tag,
        ShowVerticalGridLines,
        ShowHorizontalGridLines,
        Visible,
        Font,
        FontFamily,
        FontSize,
        MarketWatchBackGround,
        MarketWatchFirstRowColor,
        FontStyle,
        ExchangeWiseColor,
        ExchangeID,
        ExchangeForeColor,
        Records,
        SecurityID,
        ExchID,
        NumberOfRows,
        NumberOfColumns,
        FormLeft,
        FormTop,
        FormHeight,
        FormWidth,
        InstrumentType,
        ExpiryDate,
        StrikePrice,
        OptionType,
        MARKET_TYPE,
        HeaderFontFamily,
        HeaderFontSize,
        HeaderFontStyle,
        DecimalPrecision
    }

    /// <summary>
    /// Values run from 0 for SECURITY_NAME to 34 for BidQty, so inserting a member renumbers every
    /// member after it.
    /// </summary>
    public enum HeaderTags
    {
        SECURITY_NAME,
        BUY_PRICE,
        BUY_QTY,
        SELL_PRICE,
        SELL_QTY,
        LTP,
        NET_CHANGE,
        ATP,
        HIGH_PRICE,
        LOW_PRICE,
        OPEN_PRICE,
        LTQ,
        TOTAL_BUY,
        TOTAL_SELL,
        VOL_TRADED,
        PREVIOUS_CLOSE,
        EXCHANGE_ID,
        SECURITY_ID,
        STRIKE_PRICE,
        OPTION_TYPE,
        EXP_DATE,
        MARKET_TYPE,
        CHANGE_INDICATOR,
        OPEN_INTEREST,
        INSTRUMENT_TYPE,
        PER_CHANGE,
        ND,
        X_CUM,
        IMPLIED_VOLATILITY,
        PD,
        PD_PERCENT,
        LTP2,
        DayDirection,
        AskQty,
        BidQty
    }
}
