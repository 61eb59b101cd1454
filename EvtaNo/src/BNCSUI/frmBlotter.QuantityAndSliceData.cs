/*
 * Reads and updates rows of the blotter grid fpMainSheet, where tag2tagMap turns an order
 * instruction number into a row key. Each keyed read finds the model row by key and converts it to
 * a view row with GetViewRowFromModelRow before reading a cell. When an order's series changes,
 * its row key is moved between the lists in token2tagMap, the security cells are rewritten, and
 * the ORDER_INSTRUCTION row is updated. Other methods copy cell text into OrderSnapshot,
 * BlotterQuantity and BlotterSliceData objects, or query the database for a dealer id. Exceptions
 * raised inside each method's try block are logged through LogInformation and are not rethrown, so
 * callers get a default or partly filled result.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Data;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Moves the row for oiNumber from the token keys of oldsec to those of newsec in
        /// token2tagMap, then rewrites the row's token, security id and name cells and updates the
        /// database. A token key is the exchange security id followed by the exchange code, so for
        /// NSE it is the value of GetExchSecurityId(sec, "NSE") with "NSE" appended. The map is
        /// changed before the grid and the database, so an exception partway through leaves the
        /// earlier steps in place.
        /// </summary>
        public void UpdateBlotterAndOIForChangeSeries(string oldsec, string newsec, double oiNumber)
        {
            string rowKey = string.Empty;
            string tokenKey = string.Empty;

            try
            {

                // The dictionary indexer throws KeyNotFoundException for an unknown oiNumber; the
                // catch below logs it and nothing is changed.
                rowKey = tag2tagMap[oiNumber];
                // A row whose exchange cell is "ALL" is listed under both an NSE key and a BSE
                // key, so both pairs of keys are moved. Any other exchange text moves only the
                // single key built from that text.
                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[ExchangeId].Index].Text == "ALL")
                {
                    //Key for NSE
                    tokenKey = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetExchSecurityId(oldsec, "NSE") + "NSE";
                    // The row is removed only if the old key exists and lists it, so a missing key
                    // causes no error. If oldsec equals newsec, the row is removed and then added
                    // back under the same key.
                    if (token2tagMap.ContainsKey(tokenKey) && token2tagMap[tokenKey].Contains(rowKey))
                    {
                        token2tagMap[tokenKey].Remove(rowKey);
                    }
                    tokenKey = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetExchSecurityId(newsec, "NSE") + "NSE";
                    // A token key seen for the first time gets a new list holding just this row.
                    // Otherwise the row is appended to the existing list.
                    if (!token2tagMap.ContainsKey(tokenKey))
                    {
                        token2tagMap.Add(tokenKey, new List<string>());
                        token2tagMap[tokenKey].Add(rowKey);
                    }
                    else
                    {
                        token2tagMap[tokenKey].Add(rowKey);
                    }
                    //Key for BSE
                    tokenKey = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetExchSecurityId(oldsec, "BSE") + "BSE";
                    // Same removal as for NSE, this time under the BSE key built from oldsec.
                    if (token2tagMap.ContainsKey(tokenKey) && token2tagMap[tokenKey].Contains(rowKey))
                    {
                        token2tagMap[tokenKey].Remove(rowKey);
                    }
                    tokenKey = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetExchSecurityId(newsec, "BSE") + "BSE";
                    // Same insertion as for NSE, under the BSE key built from newsec.
                    if (!token2tagMap.ContainsKey(tokenKey))
                    {
                        token2tagMap.Add(tokenKey, new List<string>());
                        token2tagMap[tokenKey].Add(rowKey);
                    }
                    else
                    {
                        token2tagMap[tokenKey].Add(rowKey);
                    }
                }
                else
                {
                    // The exchange cell text is used twice: as the exchange argument to
                    // GetExchSecurityId and as the suffix of the key. For text "BSE", this gives
                    // the BSE id of oldsec followed by "BSE".
                    tokenKey = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetExchSecurityId(oldsec, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[ExchangeId].Index].Text) + fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[ExchangeId].Index].Text;
                    if (token2tagMap.ContainsKey(tokenKey) && token2tagMap[tokenKey].Contains(rowKey))
                    {
                        token2tagMap[tokenKey].Remove(rowKey);
                    }
                    // The new key is built in the same way from newsec, and the row is added under
                    // it.
                    tokenKey = RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetExchSecurityId(newsec, fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[ExchangeId].Index].Text) + fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[ExchangeId].Index].Text;
                    if (!token2tagMap.ContainsKey(tokenKey))
                    {
                        token2tagMap.Add(tokenKey, new List<string>());
                        token2tagMap[tokenKey].Add(rowKey);
                    }
                    else
                    {
                        token2tagMap[tokenKey].Add(rowKey);
                    }
                }
                // The grid cells are written only after the map has been updated. Both TokenId and
                // SecurityId receive newsec, and the name cell gets the symbol that GetSymbol
                // looks up for newsec.
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[TokenId].Index].Text = newsec;
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[SecurityId].Index].Text = newsec;
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[SecurityName].Index].Text = clsBALCommon.gobjclsorderBlotter.GetSymbol(newsec.ToCharArray());

                // Single quotes in the security id and in the symbol are doubled so that they stay
                // inside the SQL string literals. A null symbol becomes an empty string.
                // oib_execution_time is set from giFixExecutionInterval, and the row is matched on
                // oiNumber in its default double formatting.
                string qry = "Update ORDER_INSTRUCTION SET OIB_SECURITY_ID = '" + newsec.Replace("'", "''") + "',OIB_SYMBOL = '" + (clsBALCommon.gobjclsorderBlotter.GetSymbol(newsec.ToCharArray()) ?? string.Empty).Replace("'", "''") + "',oib_execution_time = " + clsVariables.giFixExecutionInterval.ToString() + " where OIB_INT_ORDINSTRUCT_ID= " + oiNumber.ToString();
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qry);
            }
            catch (Exception ex)
            {
                // Logged at Low criticality with no rethrow, so the caller cannot tell whether the
                // map, grid and database updates all completed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "UpdateBlotterAndOIForChangeSeries", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }
        /// <summary>
        /// Builds an order snapshot from the grid row of OINumber. A zero or unknown number returns
        /// a new, unfilled OrderSnapshot. The price fields come from the order type, the side and
        /// the current bid and ask cells: price uses the NSE quote (or the BSE quote when the
        /// exchange is BSE), and price1 uses the BSE quote when the exchange is "ALL".
        /// </summary>
        public OrderSnapshot GetOrderSnapShot(double OINumber)
        {
            OrderSnapshot objorderSnapshot = new OrderSnapshot();
            try
            {
                // A zero OINumber is treated as no order, and the empty snapshot is returned at
                // the end.
                if (OINumber != 0)
                {

                    string tokenKey = "";
                    // tokenKey here holds the row key taken from tag2tagMap, not a token2tagMap
                    // key.
                    if (tag2tagMap.ContainsKey(OINumber))
                    {
                        tokenKey = tag2tagMap[OINumber];
                    }
                    else
                    {
                        return objorderSnapshot;
                    }
                    double bidPrice = 0;
                    double askPrice = 0;
                    string exchange = string.Empty;
                    string orderType = string.Empty;
                    string triggerPrice = string.Empty;
                    string limitprice = string.Empty;
                    double price = 0;

                    objorderSnapshot.OINo = (OINumber).ToString();
                    // This first buySell value is the Side cell and drives the sell/buy price
                    // choices below. It is replaced further down with the first character of the
                    // SideText cell.
                    objorderSnapshot.buySell = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[Side].Index].Text;
                    // Trimmed exchange text. Whichever branch runs, exch ends up with the same
                    // value, "ALL" or the cell text.
                    exchange = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[ExchangeId].Index].Text.Trim();
                    if (exchange != "ALL")
                    {
                        objorderSnapshot.exch = exchange;
                    }
                    else
                    {
                        objorderSnapshot.exch = "ALL";
                    }
                    // Chooses which quote columns feed price. NSE rows read the NSE bid and ask,
                    // BSE rows read the BSE ones, and "ALL" or any other exchange text falls back
                    // to the NSE columns.
                    if (objorderSnapshot.exch == "NSE")
                    {
                        bidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[NSEBidPrice].Index].Text.ToString());
                        askPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[NSEAskPrice].Index].Text.ToString());
                    }
                    else if (objorderSnapshot.exch == "BSE")
                    {
                        bidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[BSEBidPrice].Index].Text.ToString());
                        askPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[BSEAskPrice].Index].Text.ToString());
                    }
                    else
                    {
                        bidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[NSEBidPrice].Index].Text.ToString());
                        askPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[NSEAskPrice].Index].Text.ToString());

                    }
                    // limitprice keeps the raw trimmed text for STOPLMT, while price holds the
                    // same LimitPrice cell converted by ConvertToDouble for the numeric
                    // comparisons.
                    orderType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[OrderType].Index].Text.Trim();
                    triggerPrice = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns["OIB_TRIGGER_PRICE"].Index].Text.Trim();
                    limitprice = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[LimitPrice].Index].Text.Trim();
                    price = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[LimitPrice].Index].Text.Trim());
                    // Maps the order type to a book and a price. STOP gives book "SL", price "MKT"
                    // and the trigger cell. STOPLMT gives "SL" with the limit text and the
                    // trigger. MKT gives "RL", "MKT" and no trigger. LIMIT and CD give "RL" with a
                    // price capped at the touch. Any other type gives "RL" with the raw price, and
                    // trgPrice is left at whatever OrderSnapshot starts with.
                    if (orderType == "STOP")
                    {
                        objorderSnapshot.book = "SL";
                        objorderSnapshot.price = "MKT";
                        objorderSnapshot.trgPrice = triggerPrice;
                    }
                    else if (orderType == "STOPLMT")
                    {
                        objorderSnapshot.book = "SL";
                        objorderSnapshot.price = limitprice;
                        objorderSnapshot.trgPrice = triggerPrice;
                    }
                    else if (orderType == "MKT")
                    {
                        objorderSnapshot.book = "RL";
                        objorderSnapshot.price = "MKT";
                        objorderSnapshot.trgPrice = string.Empty;
                    }
                    else if (orderType == "LIMIT")
                    {
                        objorderSnapshot.book = "RL";
                        objorderSnapshot.trgPrice = string.Empty;
                        // A LIMIT sell below a nonzero bid is raised to the bid: limit 99.5 with
                        // bid 100 gives "100", while limit 101 stays "101". A zero bid counts as
                        // no quote, so the limit price is used unchanged.
                        if (objorderSnapshot.buySell == "S")
                        {
                            if (bidPrice != 0)
                            {
                                if (price < bidPrice)
                                    objorderSnapshot.price = bidPrice.ToString();
                                else
                                    objorderSnapshot.price = price.ToString();
                            }
                            else
                                objorderSnapshot.price = price.ToString();
                        }
                        else
                        {
                            // A buy (any side other than "S") above a nonzero ask is lowered to
                            // the ask: limit 102 with ask 101 gives "101", and limit 100 stays
                            // "100".
                            if (askPrice != 0)
                            {
                                if (price > askPrice)
                                    objorderSnapshot.price = askPrice.ToString();
                                else
                                    objorderSnapshot.price = price.ToString();
                            }
                            else
                                objorderSnapshot.price = price.ToString();
                        }
                    }
                    else if (orderType == "CD")
                    {
                        objorderSnapshot.book = "RL";
                        objorderSnapshot.trgPrice = string.Empty;
                        // CD treats side "2" as a sell as well as "S". The LIMIT branch above
                        // checks only "S", so a LIMIT row with side "2" is priced as a buy.
                        if (objorderSnapshot.buySell == "2" || objorderSnapshot.buySell == "S")
                        {
                            if (bidPrice != 0)
                            {
                                if (price < bidPrice)
                                    objorderSnapshot.price = bidPrice.ToString();
                                else
                                    objorderSnapshot.price = price.ToString();
                            }
                            else
                                objorderSnapshot.price = price.ToString();
                        }
                        else
                        {
                            if (askPrice != 0)
                            {
                                if (price > askPrice)
                                    objorderSnapshot.price = askPrice.ToString();
                                else
                                    objorderSnapshot.price = price.ToString();
                            }
                            else
                                objorderSnapshot.price = price.ToString();
                        }
                    }
                    else
                    {
                        // Types not listed fall here, and their price is the converted limit even
                        // when the cell was blank, which ConvertToDouble turns into a number.
                        objorderSnapshot.book = "RL";
                        objorderSnapshot.price = price.ToString();
                    }
                    // price1 starts as a copy of price, so for any exchange other than "ALL" the
                    // two fields are always equal.
                    objorderSnapshot.price1 = objorderSnapshot.price;
                    // For "ALL" rows, price1 is recomputed with the same capping rules against the
                    // BSE bid and ask, so price reflects NSE and price1 reflects BSE. STOP,
                    // STOPLMT, MKT and other types keep price1 equal to price.
                    if (objorderSnapshot.exch == "ALL")
                    {
                        bidPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[BSEBidPrice].Index].Text.ToString());
                        askPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[BSEAskPrice].Index].Text.ToString());

                        if (orderType == "LIMIT")
                        {
                            if (objorderSnapshot.buySell == "S")
                            {
                                if (bidPrice != 0)
                                {
                                    // When the limit price is zero and the BSE bid is nonzero, the
                                    // bid is used directly. With bid 100 a zero-priced sell gives
                                    // price1 "100", which is also what the price-versus-bid
                                    // comparison would yield.
                                    if (price != 0)
                                    {
                                        if (price < bidPrice)
                                            objorderSnapshot.price1 = bidPrice.ToString();
                                        else
                                            objorderSnapshot.price1 = price.ToString();
                                    }
                                    else
                                        objorderSnapshot.price1 = bidPrice.ToString();
                                }
                                else
                                    objorderSnapshot.price1 = price.ToString();
                            }
                            else
                            {
                                if (askPrice != 0)
                                {
                                    // A zero limit on a buy takes the nonzero BSE ask: with ask
                                    // 101, price1 becomes "101". The NSE-side branch above keeps
                                    // the same buy at "0", because 0 is not above the ask.
                                    if (price != 0)
                                    {
                                        if (price > askPrice)
                                            objorderSnapshot.price1 = askPrice.ToString();
                                        else
                                            objorderSnapshot.price1 = price.ToString();
                                    }
                                    else
                                        objorderSnapshot.price1 = askPrice.ToString();
                                }
                                else
                                    objorderSnapshot.price1 = price.ToString();
                            }
                        }
                        else if (orderType == "CD")
                        {
                            if (objorderSnapshot.buySell == "2" || objorderSnapshot.buySell == "S")
                            {
                                if (bidPrice != 0)
                                {
                                    if (price != 0)
                                    {
                                        if (price < bidPrice)
                                            objorderSnapshot.price1 = bidPrice.ToString();
                                        else
                                            objorderSnapshot.price1 = price.ToString();
                                    }
                                    else
                                        objorderSnapshot.price1 = bidPrice.ToString();
                                }
                                else
                                    objorderSnapshot.price1 = price.ToString();
                            }
                            else
                            {
                                // CD buys follow the same BSE rules as LIMIT buys; here any side
                                // other than "2" or "S" counts as a buy.
                                if (askPrice != 0)
                                {
                                    if (price != 0)
                                    {
                                        if (price > askPrice)
                                            objorderSnapshot.price1 = askPrice.ToString();
                                        else
                                            objorderSnapshot.price1 = price.ToString();
                                    }
                                    else
                                        objorderSnapshot.price1 = askPrice.ToString();
                                }
                                else
                                    objorderSnapshot.price1 = price.ToString();
                            }
                        }
                    }
                    // The remaining fields are copied as trimmed cell text. quantity comes from
                    // the OrdLot column and allQuantity from OrderQuantity; securityId and symbol
                    // both come from SecurityName.
                    objorderSnapshot.expDt = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[ExpiryDate].Index].Text.Trim();
                    objorderSnapshot.instrument = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[Instrument].Index].Text.Trim();
                    objorderSnapshot.securityId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[SecurityName].Index].Text.Trim();
                    objorderSnapshot.quantity = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[OrdLot].Index].Text.Trim();
                    objorderSnapshot.mProt = string.Empty;
                    // Order validity is always "DAY", and mProt, custId and remark are always
                    // empty.
                    objorderSnapshot.ordType = "DAY";
                    objorderSnapshot.clientId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[ClientID].Index].Text.Trim();
                    // proCli is derived from the client id just read, so it must be assigned after
                    // clientId.
                    objorderSnapshot.proCli = clsBALCommon.gobjclsValidation.GetClientType(objorderSnapshot.clientId);
                    objorderSnapshot.product = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[ProductId].Index].Text.Trim();
                    objorderSnapshot.custId = string.Empty;
                    objorderSnapshot.remark = string.Empty;
                    // Replaces the Side value used above with the first character of SideText. An
                    // empty cell makes Substring throw, and the snapshot is returned with only the
                    // fields set so far.
                    objorderSnapshot.buySell = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[SideText].Index].Text.Substring(0, 1);
                    objorderSnapshot.mktType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text;
                    objorderSnapshot.strPrice = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[StrikePrice].Index].Text;
                    objorderSnapshot.opt = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[OptionType].Index].Text;
                    objorderSnapshot.allQuantity = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[OrderQuantity].Index].Text;
                    // HandleInst is the first character of the Source cell. An empty Source makes
                    // the index throw, which is caught and logged below.
                    objorderSnapshot.HandleInst = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[Source].Index].Text.ToCharArray()[0];
                    objorderSnapshot.symbol = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tokenKey].Index), fpMainSheet.Columns[SecurityName].Index].Text;
                }
            }
            catch (Exception errexception)
            {
                // Logged at Low criticality, and the partly filled snapshot is still returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "FrmBlotter-GetOrderSnapShot", string.Empty, errexception, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
            return objorderSnapshot;
        }

        /// <summary>
        /// Returns the quantity cells for oiNumber's row parsed as numbers. OIB_ID stays 0 when the
        /// number is unknown or the row's own OINumber cell does not parse to a nonzero value, and
        /// callers can use that to tell a real result from an empty one.
        /// </summary>
        public BlotterQuantity GetBlotterQuantity(double oiNumber)
        {
            BlotterQuantity objQuantity = new BlotterQuantity();
            objQuantity.OIB_ID = 0;
            // This lookup runs before the try block, so the ContainsKey guard is what keeps an
            // unknown number from throwing to the caller.
            if (!tag2tagMap.ContainsKey(oiNumber)) return objQuantity;
            string rowKey = tag2tagMap[oiNumber];
            try
            {
                double quanTemp;
                // The remaining cells are read only when the row's OINumber cell parses to a
                // nonzero value. Otherwise every other field keeps the default of a new
                // BlotterQuantity.
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[OINumber].Index].Text, out quanTemp))
                {
                    objQuantity.OIB_ID = quanTemp;
                }
                else
                {
                    objQuantity.OIB_ID = 0;
                }
                if (objQuantity.OIB_ID != 0)
                {
                    // Every numeric cell uses the same pattern: text that double.TryParse rejects,
                    // such as a blank cell, becomes 0 instead of causing an error.
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[OrderQuantity].Index].Text, out quanTemp))
                    {
                        objQuantity.OriginalQuantity = quanTemp;
                    }
                    else
                    {
                        objQuantity.OriginalQuantity = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[NSEOutQty].Index].Text, out quanTemp))
                    {
                        objQuantity.NseOutQuantity = quanTemp;
                    }
                    else
                    {
                        objQuantity.NseOutQuantity = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[BSEOutQty].Index].Text, out quanTemp))
                    {
                        objQuantity.BseOutQuantity = quanTemp;
                    }
                    else
                    {
                        objQuantity.BseOutQuantity = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text, out quanTemp))
                    {
                        objQuantity.PreviousQuantity = quanTemp;
                    }
                    else
                    {
                        objQuantity.PreviousQuantity = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[ExecutedQty].Index].Text, out quanTemp))
                    {
                        objQuantity.ExecutedQuantity = quanTemp;
                    }
                    else
                    {
                        objQuantity.ExecutedQuantity = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[OutStandingQty].Index].Text, out quanTemp))
                    {
                        objQuantity.OutStandingQuantity = quanTemp;
                    }
                    else
                    {
                        objQuantity.OutStandingQuantity = 0;
                    }
                    // Status is copied as raw cell text with no trimming.
                    objQuantity.status = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                    int temp;
                    // The lot cell is parsed as an int, so text such as "50.0" fails to parse and
                    // LotSize becomes 0.
                    if (int.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[OrdLot].Index].Text, out temp))
                    {
                        objQuantity.LotSize = temp;
                    }
                    else
                    {
                        objQuantity.LotSize = 0;
                    }
                    // Base volumes are read per exchange and, like the other quantities, default
                    // to 0 on bad text.
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Text, out quanTemp))
                    {
                        objQuantity.NSEBaseVolume = quanTemp;
                    }
                    else
                    {
                        objQuantity.NSEBaseVolume = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Text, out quanTemp))
                    {
                        objQuantity.BSEBaseVolume = quanTemp;
                    }
                    else
                    {
                        objQuantity.BSEBaseVolume = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at Low criticality, and the object is returned with the fields filled
                // before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmBlotter-GetBlotterQuantity", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
            return objQuantity;
        }
        /// <summary>
        /// Returns slice data for oiNumber's row: outstanding quantity, the NSE and BSE outstanding
        /// quantities, and the NSE and BSE volumes. It follows the same rules as
        /// GetBlotterQuantity: OIB_ID 0 means no usable row, and unparsable cells become 0.
        /// </summary>
        public BlotterSliceData GetBlotterSliceData(double oiNumber)
        {
            string rowKey = string.Empty;
            double quanTemp;
            BlotterSliceData objData = new BlotterSliceData();
            objData.OIB_ID = 0;
            try
            {
                // Unlike GetBlotterQuantity, this guard runs inside the try block, but an unknown
                // number returns the empty object in the same way.
                if (!tag2tagMap.ContainsKey(oiNumber))
                {
                    return objData;
                }
                else
                {
                    rowKey = tag2tagMap[oiNumber];
                }
                if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[OINumber].Index].Text, out quanTemp))
                {
                    objData.OIB_ID = quanTemp;
                }
                else
                {
                    objData.OIB_ID = 0;
                }
                // The five fields are read only for a row whose OINumber cell parses to a nonzero
                // value.
                if (objData.OIB_ID != 0)
                {

                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[OutStandingQty].Index].Text, out quanTemp))
                    {
                        objData.OutStandingQuantity = quanTemp;
                    }
                    else
                    {
                        objData.OutStandingQuantity = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[NSEOutQty].Index].Text, out quanTemp))
                    {
                        objData.NseOutQuantity = quanTemp;
                    }
                    else
                    {
                        objData.NseOutQuantity = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[BSEOutQty].Index].Text, out quanTemp))
                    {
                        objData.BseOutQuantity = quanTemp;
                    }
                    else
                    {
                        objData.BseOutQuantity = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[NSEVolume].Index].Text, out quanTemp))
                    {
                        objData.NSEVolume = quanTemp;
                    }
                    else
                    {
                        objData.NSEVolume = 0;
                    }
                    if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[BSEVolume].Index].Text, out quanTemp))
                    {
                        objData.BSEVolume = quanTemp;
                    }
                    else
                    {
                        objData.BSEVolume = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at Low criticality. The method name goes in the third argument, prefixed
                // with the form's Name, and the second argument is empty.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, string.Empty, this.Name + " GetBlotterSliceData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
            return objData;
        }

        /// <summary>
        /// Returns the dealer id stored for oiNumber's order in ORDER_INSTRUCTION. Which column is
        /// read depends on the current OIValues mode. An empty string comes back when the new order
        /// instruction form is null, when no matching row is found, when the mode is not one of
        /// those handled, or when any step throws.
        /// </summary>
        public string GetDealer(double oiNumber)
        {
            string query = string.Empty;
            DataTable tbl;
            double oiNo = 0;
            string omsid = string.Empty;
            string dealer = string.Empty;
            string rowKey = string.Empty;
            try
            {
                // No lookup or query is done unless the MDI form's gobjfrmNewOrderInstruction
                // reference is set.
                if (clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction == null)
                {
                    return dealer;
                }

                // An unknown oiNumber makes the indexer throw; the exception is logged below and
                // the empty dealer is returned.
                rowKey = tag2tagMap[oiNumber];

                // The OI number is reread from the grid cell with double.Parse, so blank or
                // non-numeric text throws and is caught below.
                oiNo = double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[OINumber].Index].Text);
                omsid = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowKey].Index), fpMainSheet.Columns[OMSId].Index].Text;

                // The database row must match both the OI number and the OMS id from the grid.
                // Quotes in the OMS id are doubled so that it stays inside the SQL literal.
                query = " SELECT * FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID=" + oiNo + " and OIB_CLORD_ID='" + (omsid ?? string.Empty).Replace("'", "''") + "'";
                tbl = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query);
                // Only the first returned row is read, even if the query matches more than one.
                if (tbl != null && tbl.Rows.Count > 0)
                {// 5 salestraderappr, 6 dsalestraderappr, 9 traderappr
                    // The four trader modes read the DealerId column, SalesTraderAppr reads
                    // OIB_SALESTRADER_ID, and DSalesTraderAppr reads OIB_DSALESTRADER_ID. Any
                    // other mode leaves the dealer empty.
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.TraderFirst || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.TraderTwo || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.TraderThree || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.TraderAppr)
                    {
                        dealer = tbl.Rows[0][DealerId].ToString();
                    }
                    else if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.SalesTraderAppr)
                    {
                        dealer = tbl.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                    }
                    else if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.DSalesTraderAppr)
                    {
                        // A stored deputy sales trader id of "0" is returned as an empty string,
                        // the same result as having no dealer.
                        dealer = tbl.Rows[0]["OIB_DSALESTRADER_ID"].ToString() == "0" ? string.Empty : tbl.Rows[0]["OIB_DSALESTRADER_ID"].ToString();
                    }
                }
            }
            catch (Exception errexception)
            {
                // Logged at High criticality, and whatever dealer value was set before the failure
                // is returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "Blotter", "mnuDelegateRedelegate_Click", errexception, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
            return dealer;
        }

        /// <summary>
        /// Returns the Instrument cell of the grid's active row. ActiveRowIndex is used directly as
        /// the row index, with no key lookup and no model-to-view conversion as in the keyed
        /// methods. Any error is logged at High criticality and yields an empty string.
        /// </summary>
        public string GetInstrument()
        {
            string instrument = string.Empty;
            try
            {
                instrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Instrument].Index].Text;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "Blotter", "GetInstrument", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
            return instrument;
        }

        /// <summary>
        /// Returns the SPREAD_IND cell of the active row, read in the same way as GetInstrument.
        /// Any error is logged at High criticality and yields an empty string.
        /// </summary>
        public string GetMarketType()
        {
            string MarketType = string.Empty;
            try
            {
                MarketType = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "Blotter", "GetInstrument", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
            return MarketType;
        }
    }
}
