/*
 * Two flat records describing one basket order line each: side, segment, exchange, instrument,
 * security, expiry, strike, option type, quantities, prices, order and product types, margin date
 * and spread legs. Basket_Upload_Data has every field of Client_Basket_Population plus bookType
 * and mktType.
 */
using System;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Dates and flags are held as strings, while strike, price and trigger price are doubles and
    /// the quantities are ints.
    /// </summary>
    public struct Client_Basket_Population
    {
        public Int16 serialNo;
        public string buySell;
        public string segment;
        public string exchange;
        public string instrument;
        public string symbol;
        public string securityId;
        public string expiryDate;
        public double strikePrice;
        public string optionType;
        public int quantity;
        public double price;
        /// <summary>
        /// discQuantity is a separate int from quantity.
        /// </summary>
        public int discQuantity;
        public double triggerPrice;
        public string orderType;
        public string productId;
        public string eMarginDate;
        public string orderAllowed;
        public string spreadIndicator;
        public string symbol1;
        public string expiryDate1;
        public string priceType;
    };
    /// <summary>
    /// Same fields in the same order as Client_Basket_Population, so values copy across one by one,
    /// with bookType and mktType left to fill.
    /// </summary>
    public struct Basket_Upload_Data
    {
        public Int16 serialNo;
        public string buySell;
        public string segment;
        public string exchange;
        public string instrument;
        public string symbol;
        public string securityId;
        public string expiryDate;
        public double strikePrice;
        public string optionType;
        public int quantity;
        public double price;
        public int discQuantity;
        public double triggerPrice;
        public string orderType;
        public string productId;
        public string eMarginDate;
        public string orderAllowed;
        public string spreadIndicator;
        public string symbol1;
        public string expiryDate1;
        public string priceType;
        public string bookType;
        public string mktType;
    };
}
