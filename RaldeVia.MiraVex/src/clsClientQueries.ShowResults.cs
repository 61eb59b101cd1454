/*
 * Reads order, trade, net-position and activity-log rows from the local database into DataTable
 * fields of clsClientQueries, and sums quantity and value totals for the buy and sell sides. Each
 * ShowResults method picks the buy or sell side from its "BUY" argument, runs one query, then
 * walks the rows to add up totals and rewrite expiry-date text for display. The results stay in
 * shared class state: the _dt tables and Tot properties. Several methods write the same TotBuyQty,
 * TotBuyVal, TotSellQty and TotSellVal, so whichever ran last decides what they hold. The
 * remaining lookups fetch single-order facts by segment letter and return them directly.
 */
using System;
using System.Data;
using RaldeVia.MiraVex; //clsConstantsEnums

namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        #region User Defined Variable Declarations

        #endregion User Defined Variable Declarations

        #region Properties
        #endregion Properties


        /// <summary>
        /// Sums traded quantity and traded value (quantity times price) for one side into
        /// TotBuyQty/TotBuyVal or TotSellQty/TotSellVal. No multiplier is applied and dates are not
        /// reformatted. It has no try/catch, so query or row errors reach the caller;
        /// ShowResultsPendingTradesTrades is the wrapper that logs them.
        /// </summary>
        public void PendingTradesPrevTrades(string buysell)
        {
            string sql = string.Empty;
            long qty = 0;
            long totqty = 0;
            double price = 0.0;
            double totalprice = 0.0;

            // Any value other than exactly "BUY", including null or lowercase "buy", takes the
            // sell branch.
            if (buysell == "BUY")
            {
                // The resulting table stays in _dtBuyPendTrade after the method returns, so
                // callers can read both the rows and the totals.
                sql = GetPendingTradeTradesWholeQuery("B");
                _dtBuyPendTrade = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);

                for (int colIdx = 0; colIdx < _dtBuyPendTrade.Rows.Count; colIdx++)
                {
                    if (colIdx > int.MaxValue)
                    {
                        break;
                    }

                    // When TryParse fails it sets qty or price to 0, so a blank or non-numeric
                    // cell adds nothing to either total instead of throwing.
                    Int64.TryParse(_dtBuyPendTrade.Rows[colIdx]["ORD_TRADE_QTY"].ToString(), out qty);
                    Double.TryParse(_dtBuyPendTrade.Rows[colIdx]["ORD_TRADE_PRICE"].ToString(), out price);

                    totqty = totqty + qty;
                    // Value accumulates per row. For example, rows of (10 at 25.5) and (4 at 100)
                    // give totqty 14 and totalprice 255 + 400 = 655.
                    totalprice = totalprice + (qty * price);
                }
                // The totals are assigned only after the loop, so an exception inside the loop
                // leaves the previous TotBuyQty/TotBuyVal unchanged.
                TotBuyQty = totqty;
                TotBuyVal = totalprice;
            }
            else
            {
                // The sell side uses its own accumulators, which start at zero on every call, so
                // results from an earlier call are never carried over.
                sql = GetPendingTradeTradesWholeQuery("S");
                _dtSellPendTrade = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);

                long totqty1 = 0;
                long qty1 = 0;
                double totalprice1 = 0.0;
                double price1 = 0.0;

                for (int colIdx = 0; colIdx < _dtSellPendTrade.Rows.Count; colIdx++)
                {
                    if (colIdx > int.MaxValue)
                    {
                        break;
                    }

                    Int64.TryParse(_dtSellPendTrade.Rows[colIdx]["ORD_TRADE_QTY"].ToString(), out qty1);
                    Double.TryParse(_dtSellPendTrade.Rows[colIdx]["ORD_TRADE_PRICE"].ToString(), out price1);

                    totqty1 = totqty1 + qty1;
                    totalprice1 = totalprice1 + (qty1 * price1);
                }
                TotSellQty = totqty1;
                TotSellVal = totalprice1;
            }
        }

        /// <summary>
        /// Totals the remaining (unfilled) quantity of pending orders and its value at order price
        /// for one side, writing the separate PendingOrders total properties. TotBuyQty and
        /// TotBuyVal are left untouched. Like PendingTradesPrevTrades it throws to the caller on
        /// failure.
        /// </summary>
        public void PendingTradesPendingOrders(string buysell)
        {
            string sql = string.Empty;
            long ordRemainQty = 0;
            double ordPrice = 0.00;

            long totQty = 0;
            double totOrdPrice = 0.00;
            if (buysell == "BUY")
            {
                // The query comes from GetPendingTradeWholeQyery. The name is used as it is
                // declared elsewhere in the class.
                sql = GetPendingTradeWholeQyery("B");
                _dtBuyPendOrd = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);

                for (int colIdx = 0; colIdx < _dtBuyPendOrd.Rows.Count; colIdx++)
                {
                    if (colIdx > int.MaxValue)
                    {
                        break;
                    }

                    // Remaining quantity is used rather than original quantity, so the value
                    // covers only the part still open. A failed parse counts as 0.
                    Int64.TryParse(_dtBuyPendOrd.Rows[colIdx][colPendORD_QTY_REMAINING].ToString(), out ordRemainQty);
                    Double.TryParse(_dtBuyPendOrd.Rows[colIdx][colPendORD_ORDER_PRICE].ToString(), out ordPrice);

                    totQty = totQty + ordRemainQty;
                    // For example, 30 remaining at 12.5 plus 20 remaining at 10 gives totQty 50
                    // and totOrdPrice 375 + 200 = 575.
                    totOrdPrice = totOrdPrice + (ordRemainQty * ordPrice);
                }

                // Written only after every row is summed. An exception in the loop leaves the
                // previous pending-order totals in place.
                TotBuyQtyPendingOrders = totQty;
                TotBuyValPendingOrders = totOrdPrice;
            }
            else
            {
                sql = GetPendingTradeWholeQyery("S");
                _dtSellPendOrd = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sql);

                long totQty1 = 0;
                long ordRemainQty1 = 0;
                double ordPrice1 = 0.00;
                double totOrdPrice1 = 0.00;
                for (int colIdx = 0; colIdx < _dtSellPendOrd.Rows.Count; colIdx++)
                {
                    if (colIdx > int.MaxValue)
                    {
                        break;
                    }

                    Int64.TryParse(_dtSellPendOrd.Rows[colIdx][colPendORD_QTY_REMAINING].ToString(), out ordRemainQty1);
                    Double.TryParse(_dtSellPendOrd.Rows[colIdx][colPendORD_ORDER_PRICE].ToString(), out ordPrice1);

                    totQty1 = totQty1 + ordRemainQty1;
                    totOrdPrice1 = totOrdPrice1 + (ordRemainQty1 * ordPrice1);
                }
                TotSellQtyPendingOrders = totQty1;
                TotSellValPendingOrders = totOrdPrice1;
            }
        }

        /// <summary>
        /// Wraps PendingTradesPendingOrders so that a failure is logged and reported as false
        /// instead of propagating. A true result means the pending-order tables and totals were
        /// refreshed.
        /// </summary>
        public bool ShowResultsPendingTradesOrders(string buysell)
        {
            try
            {
                this.PendingTradesPendingOrders(buysell);
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return false;
            }
        }

        /// <summary>
        /// Wraps PendingTradesPrevTrades with logging and a true/false result, in the same way the
        /// pending-order wrapper does.
        /// </summary>
        public bool ShowResultsPendingTradesTrades(string buysell)
        {
            try
            {
                // The flag is set before the query runs, so it stays true even if the call then
                // fails. ShowResultsPreviousTrades resets it to false, which records which of the
                // two methods last filled the shared trade tables.
                IsBooleanPendingTrade = true;
                this.PendingTradesPrevTrades(buysell);
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return false;
            }
        }

        /// <summary>
        /// This function will populate grids.
        /// </summary>
        /// <param name="buysell">BUY OR SELL</param>
        /// <returns>Results is bool.</returns>
        public bool ShowResults(string buysell)
        {
            // Any exception from the query or the row loop is logged and turns into a false
            // result. Tables and totals may then hold partly processed data.
            try
            {
                string sql;

                if (buysell == "BUY")
                {
                    // When IsBulkModifyClick equals 1, the bulk modify/cancel query is used in
                    // place of the regular order query; any other value gives the regular one.
                    if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                    {
                        sql = GetOrderBulkModCan("B");
                    }
                    else
                    {
                        sql = GetOrderWholeQuery("B");
                    }
                    // Unlike the PendingTrades methods, this query goes through
                    // gobjclsFunction.ExecuteReader rather than gobjSqlLiteDB.
                    _dtBuyPendOrd = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                    long qty = 0;
                    double ordprice = 0.00;
                    long totQty = 0;
                    double totOrdPrice = 0.00;
                    double newOrdPrice = 0.00;
                    // Starts at 1, but each row's TryParse overwrites it. A missing or non-numeric
                    // multiplier cell becomes 0, so that row adds nothing to either total.
                    double multiFactor = 1;

                    // Captions are changed only when the columns exist, so result sets without
                    // them do not throw. This relabelling is done only for the buy table.
                    if (_dtBuyPendOrd.Columns.Contains(colPendORD_ALGO_FLAG))
                        _dtBuyPendOrd.Columns[colPendORD_ALGO_FLAG].Caption = "Status";

                    if (_dtBuyPendOrd.Columns.Contains("ORD_AUCTION_NO"))
                        _dtBuyPendOrd.Columns["ORD_AUCTION_NO"].Caption = "SOR Ref Id";

                    for (int colIdx = 0; colIdx < _dtBuyPendOrd.Rows.Count; colIdx++)
                    {
                        if (colIdx > int.MaxValue)
                        {
                            break;
                        }
                        #region To Remove Complete traded orders from the list
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED &&
                             Convert.ToDouble(_dtBuyPendOrd.Rows[colIdx][colPendORD_QTY_ORIGINAL]) ==
                             Convert.ToDouble(_dtBuyPendOrd.Rows[colIdx][colPendORD_QTY_REMAINING]))
                        {
                            _dtBuyPendOrd.Rows.RemoveAt(colIdx);
                            // Stepping the index back makes the loop revisit the same position,
                            // which now holds the next row. For example, removing row 2 of 5
                            // leaves 4 rows, and the loop checks the new row 2 next.
                            colIdx--;
                            continue;
                        }
                        #endregion To Remove Complete traded orders from the list
                        // A blank or whitespace-only expiry is stored as an empty string. Any
                        // other text is parsed and rewritten as day, abbreviated month and
                        // four-digit year joined by hyphens.
                        if ((_dtBuyPendOrd.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString().Trim()) != string.Empty)
                        {
                            DateTime dtEx = DateTime.MinValue;
                            // If the text is not a valid date, TryParse leaves dtEx at
                            // DateTime.MinValue, so the cell shows the formatted minimum date
                            // rather than the original text.
                            DateTime.TryParse(_dtBuyPendOrd.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString(), out dtEx);
                            _dtBuyPendOrd.Rows[colIdx][colPendORD_EXPIRY_DATE] = dtEx.ToString("dd MMM yyyy").Replace(' ', '-');
                        }
                        else
                        {
                            _dtBuyPendOrd.Rows[colIdx][colPendORD_EXPIRY_DATE] = string.Empty;
                        }
                        // Quantity, price and multiplier are read after the expiry rewrite. Failed
                        // parses give 0.
                        Int64.TryParse(_dtBuyPendOrd.Rows[colIdx][colPendORD_QTY_REMAINING].ToString(), out qty);

                        Double.TryParse(_dtBuyPendOrd.Rows[colIdx][colPendORD_ORDER_PRICE].ToString(), out ordprice);
                        Double.TryParse(_dtBuyPendOrd.Rows[colIdx][colPendORD_MULTI_FACTOR].ToString(), out multiFactor);

                        // Quantity is scaled by the multiplier rounded to an integer, while value
                        // uses the unrounded multiplier. For example, 10 remaining at 25.5 with
                        // multiplier 2 adds 20 to totQty and 510 to totOrdPrice.
                        totQty = totQty + qty * (Convert.ToInt32(multiFactor));
                        totOrdPrice = totOrdPrice + (qty * ordprice*multiFactor);
                    }
                    TotBuyQty = totQty;
                    TotBuyVal = totOrdPrice;

                    // The VWAP is refreshed only for the CONFIRM (and pending book) and bulk modify/cancel views.
                    // Otherwise TotPendingBuyVWAP keeps its previous value.
                    if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CONFIRM || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PENDING || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL)
                    {
                        // The zero check prevents division by zero when nothing qualifies; the
                        // VWAP is then 0. With the totals 510 and 20 from the example above,
                        // TotPendingBuyVWAP becomes 25.5.
                        if (totQty != 0)
                            newOrdPrice = (totOrdPrice / totQty);
                        TotPendingBuyVWAP = newOrdPrice;
                    }
                }
                else
                {
                    // The sell branch follows the same query choice as the buy branch but sets no
                    // column captions.
                    if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                    {
                        sql = GetOrderBulkModCan("S");
                    }
                    else
                    {
                        sql = GetOrderWholeQuery("S");
                    }
                    _dtSellPendOrd = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                    long qty1 = 0;
                    double ordprice1 = 0.00;
                    long totQty1 = 0;
                    double totOrdPrice1 = 0.00;
                    double newordprice1 = 0.00;
                    double multiFactor1 = 1;

                    for (int colIdx = 0; colIdx < _dtSellPendOrd.Rows.Count; colIdx++)
                    {
                        if (colIdx > int.MaxValue)
                        {
                            break;
                        }

                        #region To Remove Complete traded orders from the list
                        // The same TRADED-view removal as on the buy side: the index is stepped
                        // back so that no row is skipped after RemoveAt.
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.TRADED &&
                             Convert.ToDouble(_dtSellPendOrd.Rows[colIdx][colPendORD_QTY_ORIGINAL]) ==
                             Convert.ToDouble(_dtSellPendOrd.Rows[colIdx][colPendORD_QTY_REMAINING]))
                        {
                            _dtSellPendOrd.Rows.RemoveAt(colIdx);
                            colIdx--;
                            continue;
                        }
                        #endregion To Remove Complete traded orders from the list

                        Int64.TryParse(_dtSellPendOrd.Rows[colIdx][colPendORD_QTY_REMAINING].ToString(), out qty1);
                        Double.TryParse(_dtSellPendOrd.Rows[colIdx][colPendORD_ORDER_PRICE].ToString(), out ordprice1);
                        Double.TryParse(_dtSellPendOrd.Rows[colIdx][colPendORD_MULTI_FACTOR].ToString(), out multiFactor1);

                        // On the sell side the totals are added before the expiry cell is
                        // reformatted. Neither step reads the other's column, so the order does
                        // not change the result.
                        totQty1 = totQty1 + qty1 * (Convert.ToInt32(multiFactor1));
                        totOrdPrice1 = totOrdPrice1 + (qty1 * ordprice1*multiFactor1);
                        // A blank expiry becomes empty text. An unparsable one becomes the
                        // hyphen-joined form of DateTime.MinValue.
                        if ((_dtSellPendOrd.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString().Trim()) != string.Empty)
                        {
                            DateTime dtEx = DateTime.MinValue;
                            DateTime.TryParse(_dtSellPendOrd.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString(), out dtEx);
                            _dtSellPendOrd.Rows[colIdx][colPendORD_EXPIRY_DATE] = dtEx.ToString("dd MMM yyyy").Replace(' ', '-');
                        }
                        else
                        {
                            _dtSellPendOrd.Rows[colIdx][colPendORD_EXPIRY_DATE] = string.Empty;
                        }
                    }
                    TotSellQty = totQty1;
                    TotSellVal = totOrdPrice1;

                    if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.CONFIRM || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PENDING || clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BULK_ORD_MOD_CANCEL)
                    {
                        // With the sell totals, the VWAP is average value per scaled unit. For
                        // example, 750 over 50 gives 15; zero quantity leaves it at 0.
                        if (totQty1 != 0)
                            newordprice1 = (totOrdPrice1 / totQty1);
                        TotPendingSellVWAP = newordprice1;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return false;
            }
        }

        /// <summary>
        /// Reloads _dtNetPosition and derives buy, sell, gross and net totals from it, while
        /// reformatting expiry and good-till dates for display. It reads quantity, price and
        /// multiplier cells by fixed column position, so it depends on the column order that
        /// GetNetPositionWholeQuery produces.
        /// </summary>
        public bool ShowResultsNetPosition()
        {
            try
            {
                string sql = "";
                sql = GetNetPositionWholeQuery();
                // Clearing first keeps old rows out of the table that ExecuteReader refills by
                // reference.
                _dtNetPosition.Rows.Clear();
                clsBALCommon.gobjSqlLiteDB.ExecuteReader(ref _dtNetPosition, "GetNetPositionWholeQuery", sql);
                long buyquantity = 0;
                double buyprice = 0.00;

                long sellquantity = 0;
                double sellprice = 0.00;

                //for total 
                long totbuyquantity = 0;
                double totbuyprice = 0.00;

                long totsellquantity = 0;
                double totsellprice = 0.00;

                //for total 
                long findTotQty = 0;
                double findTotPrice = 0.00;

                long netQtyTotal = 0;
                double netPriceTotal = 0.00;
                double multiFactor = 1;

                for (int colIdx = 0; colIdx < _dtNetPosition.Rows.Count; colIdx++)
                {
                    if (colIdx > int.MaxValue)
                    {
                        break;
                    }

                    // The columns are read by position: 10 for buy quantity, 9 for buy price and
                    // 21 for the multiplier. A failed parse gives 0.
                    Int64.TryParse(_dtNetPosition.Rows[colIdx][10].ToString(), out buyquantity);
                    Double.TryParse(_dtNetPosition.Rows[colIdx][9].ToString(), out buyprice);
                    Double.TryParse(_dtNetPosition.Rows[colIdx][21].ToString(), out multiFactor);

                    totbuyquantity = totbuyquantity + buyquantity * (Convert.ToInt32(multiFactor));
                    // The buy value adds price times multiplier for each row; quantity is not a
                    // factor here, unlike in ShowResults.
                    totbuyprice = totbuyprice + buyprice * multiFactor;
                    //for NetPos
                    Int64.TryParse(_dtNetPosition.Rows[colIdx][13].ToString(), out sellquantity);
                    Double.TryParse(_dtNetPosition.Rows[colIdx][14].ToString(), out sellprice);
                    Double.TryParse(_dtNetPosition.Rows[colIdx][21].ToString(), out multiFactor);

                    totsellquantity = totsellquantity + sellquantity * (Convert.ToInt32(multiFactor));
                    totsellprice = totsellprice + sellprice * multiFactor;

                    #region Set DateTime format
                    if ((_dtNetPosition.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString().Trim()) != string.Empty)
                    {
                        DateTime dtEx = DateTime.MinValue;
                        DateTime.TryParse(_dtNetPosition.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString(), out dtEx);
                        _dtNetPosition.Rows[colIdx][colPendORD_EXPIRY_DATE] = dtEx.ToString("dd MMM yyyy").Replace(' ', '-');
                    }
                    else
                    {
                        _dtNetPosition.Rows[colIdx][colPendORD_EXPIRY_DATE] = string.Empty;
                    }

                    // The good-till column is touched only for rows whose instrument_name is
                    // exactly "EQUITY" after trimming.
                    if (_dtNetPosition.Rows[colIdx]["instrument_name"].ToString().Trim() == "EQUITY")
                    {
                        // Any flag other than "1" shows "NA". A flag of "1" reformats the stored
                        // date in upper case with spaces, and invalid text falls back to
                        // DateTime.MinValue.
                        if (_dtNetPosition.Rows[colIdx][colPendORD_GTC_FLG].ToString().Trim() != "1")
                            _dtNetPosition.Rows[colIdx][colPendORD_GT_DATE_COL] = "NA";
                        else
                        {
                            DateTime dtGoodTilldate = DateTime.MinValue;
                            DateTime.TryParse(_dtNetPosition.Rows[colIdx][colPendORD_GT_DATE_COL].ToString(), out dtGoodTilldate);
                            _dtNetPosition.Rows[colIdx][colPendORD_GT_DATE_COL] = dtGoodTilldate.ToString("dd MMM yyyy").ToUpper();
                        }
                    }
                    #endregion Set DateTime format
                }
                //Set text value
                TotBuyQty = totbuyquantity;
                TotBuyVal = totbuyprice;

                TotSellQty = totsellquantity;
                TotSellVal = totsellprice;

                // Gross adds the two sides and net subtracts sell from buy. For example, buy 100
                // and sell 40 give TotGrossQty 140 and TotNetQuantity 60.
                findTotQty = totbuyquantity + totsellquantity;
                findTotPrice = totbuyprice + totsellprice;
                TotGrossQty = findTotQty;
                TotGrossValue = findTotPrice;

                netQtyTotal = totbuyquantity - totsellquantity;
                netPriceTotal = totbuyprice - totsellprice;

                TotNetQuantity = netQtyTotal;
                TotNetValue = netPriceTotal;
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return false;
            }
        }

        /// <summary>
        /// Refreshes _dtNetPosition only. It computes no totals and reformats no dates, so the Tot
        /// properties keep whatever an earlier call left in them.
        /// </summary>
        public bool ShowResultsViewNetPosition()
        {
            try
            {
                string sql = "";
                sql = GetNetPositionWholeQuery();
                _dtNetPosition.Rows.Clear();
                clsBALCommon.gobjSqlLiteDB.ExecuteReader(ref _dtNetPosition, "GetNetPositionWholeQuery", sql);
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return false;
            }
        }

        /// <summary>
        /// Loads the buy or sell activity log into its own table and rewrites each expiry cell. It
        /// computes no totals.
        /// </summary>
        public bool ShowResultsActivityLog(string buysell)
        {
            try
            {
                string sql = "";
                if (buysell == "BUY")
                {
                    sql = GetActivityLogWholeQuery("B");
                    _dtBuyActivityLog = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                    // A null or empty result skips the loop, and the method still returns true.
                    if (_dtBuyActivityLog != null && _dtBuyActivityLog.Rows.Count > 0)
                    {
                        for (int colIdx = 0; colIdx < _dtBuyActivityLog.Rows.Count; colIdx++)
                        {
                            if (colIdx > int.MaxValue)
                            {
                                break;
                            }

                            if ((_dtBuyActivityLog.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString().Trim()) != string.Empty)
                            {
                                DateTime dtEx = DateTime.MinValue;
                                DateTime.TryParse(_dtBuyActivityLog.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString(), out dtEx);
                                // The expiry is formatted with spaces and upper-cased, with no
                                // hyphens, unlike the order views. An empty cell stays empty.
                                _dtBuyActivityLog.Rows[colIdx][colPendORD_EXPIRY_DATE] = dtEx.ToString("dd MMM yyyy").ToUpper();
                            }
                            else
                            {
                                _dtBuyActivityLog.Rows[colIdx][colPendORD_EXPIRY_DATE] = string.Empty;
                            }
                        }
                    }
                }
                else
                {
                    sql = GetActivityLogWholeQuery("S");
                    _dtSellActivityLog = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                    if (_dtSellActivityLog != null && _dtSellActivityLog.Rows.Count > 0)
                    {
                        for (int colIdx = 0; colIdx < _dtSellActivityLog.Rows.Count; colIdx++)
                        {
                            if (colIdx > int.MaxValue)
                            {
                                break;
                            }

                            if ((_dtSellActivityLog.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString().Trim()) != string.Empty)
                            {
                                DateTime dtEx = DateTime.MinValue;
                                DateTime.TryParse(_dtSellActivityLog.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString(), out dtEx);
                                _dtSellActivityLog.Rows[colIdx][colPendORD_EXPIRY_DATE] = dtEx.ToString("dd MMM yyyy").ToUpper();
                            }
                            else
                            {
                                _dtSellActivityLog.Rows[colIdx][colPendORD_EXPIRY_DATE] = string.Empty;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return false;
            }
        }

        /// <summary>
        /// Counts earlier entries of an order, meaning those with a serial below its highest
        /// serial, whose status is 'E' or 'D'. The segment letter "E", "D", "F" or "G" selects the
        /// ORDERS, DRV_ORDERS, CDX_ORDERS or CMD_ORDERS table. The catch only rethrows, so database
        /// errors reach the caller.
        /// </summary>
        public int GetOrdStatus(double orderNO, string segment)
        {
            try
            {
                object[] parameters;
                DataTable dtOrderQuantity = new DataTable();

                if (segment == "E")
                {
                    parameters = new object[1] { orderNO };
                    // The one parameter supplies @ORD_ORDER_NO, which appears both in the outer
                    // filter and in the MAX subquery.
                    dtOrderQuantity = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetEqOrdStatus", "SELECT ORD_STATUS FROM ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )", ref parameters);
                }
                else if (segment == "D")
                {
                    parameters = new object[1] { orderNO };
                    dtOrderQuantity = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetDrvOrdStatus", "SELECT ORD_STATUS FROM DRV_ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM DRV_ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )", ref parameters);
                }
                else if (segment == "F")
                {
                    parameters = new object[1] { orderNO };
                    dtOrderQuantity = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCdxOrdStatus", "SELECT ORD_STATUS FROM CDX_ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM CDX_ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )", ref parameters);
                }
                else if (segment == "G")
                {
                    parameters = new object[1] { orderNO };
                    dtOrderQuantity = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCmdOrdStatus", "SELECT ORD_STATUS FROM CMD_ORDERS WHERE ORD_STATUS IN ('E', 'D') AND   ORD_ORDER_NO = @ORD_ORDER_NO AND ORD_SERIAL_NO <  (SELECT  MAX(ORD_SERIAL_NO) FROM CMD_ORDERS WHERE  ORD_ORDER_NO = @ORD_ORDER_NO )", ref parameters);
                }
                else
                {
                    // -1 marks an unrecognised segment. A known segment returns 0 or more, so
                    // callers can tell the two cases apart.
                    return -1;
                }

                return dtOrderQuantity.Rows.Count;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns OIB_SOURCE_FLAG and OIB_DEALER_ID from the highest-serial ORDER_INSTRUCTION row
        /// with status 'Dealing' for the given ID. Errors are rethrown.
        /// </summary>
        public DataTable GetOIDtls(double oiNo)
        {
            try
            {
                DataTable dtOrderQuantity = new DataTable();
                object[] parameters;
                // The status value is passed as a parameter and reused in both the outer filter
                // and the subquery, so only rows with that status are compared for the maximum
                // serial.
                parameters = new object[2] { oiNo, "Dealing" };

                return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetDealingOI", "select OIB_SOURCE_FLAG,OIB_DEALER_ID  from    order_instruction OO where OIB_INT_ORDINSTRUCT_ID  = @INT_REF_ID and OIB_STATUS = @OI_STATUS and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = @OI_STATUS )", ref parameters);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Returns the highest serial of an order among rows with status 'C', non-zero remaining
        /// quantity and one of the listed transaction codes. The table is chosen by segment letter
        /// as in GetOrdStatus.
        /// </summary>
        public int GetMaxSerialNo(double orderNO, string segment)
        {
            try
            {
                object[] parameters;
                Object flag = 0;

                if (segment == "E")
                {
                    parameters = new object[1] { orderNO };
                    flag = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetEqOrdMaxSLNo", "select max(ORD_SERIAL_NO) from ORDERS where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS in ('C') AND ORD_TRANS_CODE IN (2073, 2074)", ref parameters);
                    // A null scalar is turned into "0" before ConvertToInt, so an order with no
                    // matching rows gives 0 here.
                    flag = clsBALCommon.gobjclsFunction.ConvertToInt(((flag == null) ? "0" : flag.ToString()));
                }
                else if (segment == "D")
                {
                    parameters = new object[1] { orderNO };
                    flag = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetDrvOrdMaxSLNo", "select max(ORD_SERIAL_NO) from DRV_ORDERS where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074)", ref parameters);
                    flag = clsBALCommon.gobjclsFunction.ConvertToInt(((flag == null) ? "0" : flag.ToString()));
                }
                else if (segment == "F")
                {
                    parameters = new object[1] { orderNO };
                    flag = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetCdxOrdMaxSLNo", "select max(ORD_SERIAL_NO) from CDX_ORDERS where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074)", ref parameters);
                    flag = clsBALCommon.gobjclsFunction.ConvertToInt(((flag == null) ? "0" : flag.ToString()));
                }
                else if (segment == "G")
                {
                    parameters = new object[1] { orderNO };
                    flag = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetCmdOrdMaxSLNo", "select max(ORD_SERIAL_NO) from CMD_ORDERS where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074)", ref parameters);
                    flag = clsBALCommon.gobjclsFunction.ConvertToInt(((flag == null) ? "0" : flag.ToString()));
                }
                else
                {
                    // An unrecognised segment returns 0. That is the same value as an order with
                    // no matching rows, so callers cannot tell the two apart.
                    return 0;
                }

                if (flag != null)
                {
                    // Convert.ToInt16 throws OverflowException for serials above 32767; the
                    // exception is rethrown to the caller.
                    return Convert.ToInt16(flag);
                }
                return 0;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// This is the ORDERS-only form of GetMaxSerialNo. It also accepts status 'R' and one extra
        /// transaction code, and handles null and Int16 conversion in the same way.
        /// </summary>
        public int GetMaxGTDSerialNo(double orderNO)
        {
            try
            {
                object[] parameters;
                Object flag = 0;

                parameters = new object[1] { orderNO };
                flag = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetEqGTDOrdMaxSLNo", "select max(ORD_SERIAL_NO) from ORDERS where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS in ('C','R') AND ORD_TRANS_CODE IN (2073, 2074, -5311)", ref parameters);
                flag = clsBALCommon.gobjclsFunction.ConvertToInt(((flag == null) ? "0" : flag.ToString()));

                if (flag != null)
                {
                    return Convert.ToInt16(flag);
                }
                return 0;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Reads remaining quantity, order price, remaining disclosed quantity and the
        /// disclosed-quantity flag as text. The row must be the order's highest-serial row and must
        /// also be status 'C' with non-zero remaining quantity and a listed transaction code.
        /// </summary>
        public void GetOrderDetails(double Orderno, string segment, out string quantity, out string price, out string discqty, out string dqFlag)
        {
            object[] parameters;
            parameters = new object[1] { Orderno };
            DataTable dt = null;
            // The outputs start empty, so callers receive "" when the segment is unknown, when no
            // row matches, or when the query fails.
            quantity = "";
            price = "";
            discqty = "";
            dqFlag = "";
            try
            {
                // The same one-element parameter array serves each segment, since all four queries
                // bind only @ORDER_NO.
                if (segment == "E")
                {
                    // The MAX subquery ignores the other filters. If the latest serial row fails
                    // them, for example because it is not status 'C', no row is returned.
                    dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetEqOrderPriceQuantity", "select ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_QTY_DISC_REMAINING,ORD_DISC_QTY_FLG from ORDERS A where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074) AND ORD_SERIAL_NO = (SELECT  MAX(ORD_SERIAL_NO) FROM ORDERS B WHERE A.ORD_ORDER_NO = B.ORD_ORDER_NO)", ref parameters);
                }
                else if (segment == "D")
                {
                    dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetDrvOrderPriceQuantity", "select ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_QTY_DISC_REMAINING,ORD_DISC_QTY_FLG from DRV_ORDERS A where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074) AND ORD_SERIAL_NO = (SELECT  MAX(ORD_SERIAL_NO) FROM DRV_ORDERS B WHERE A.ORD_ORDER_NO = B.ORD_ORDER_NO)", ref parameters);
                }
                else if (segment == "F")
                {
                    dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCdxOrderPriceQuantity", "select ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_QTY_DISC_REMAINING,ORD_DISC_QTY_FLG from CDX_ORDERS A where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074) AND ORD_SERIAL_NO = (SELECT  MAX(ORD_SERIAL_NO) FROM CDX_ORDERS B WHERE A.ORD_ORDER_NO = B.ORD_ORDER_NO)", ref parameters);
                }
                else if (segment == "G")
                {
                    dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCmdOrderPriceQuantity", "select ORD_QTY_REMAINING,ORD_ORDER_PRICE,ORD_QTY_DISC_REMAINING,ORD_DISC_QTY_FLG from CMD_ORDERS A where ORD_ORDER_NO = @ORDER_NO  AND ORD_QTY_REMAINING <> 0 AND ORD_STATUS = 'C' AND ORD_TRANS_CODE IN (2073, 2074) AND ORD_SERIAL_NO = (SELECT  MAX(ORD_SERIAL_NO) FROM CMD_ORDERS B WHERE A.ORD_ORDER_NO = B.ORD_ORDER_NO)", ref parameters);
                }
                // Only the first row is read. The subquery already restricts the result to the
                // highest serial.
                if (dt != null && dt.Rows.Count > 0)
                {
                    quantity = dt.Rows[0][colPendORD_QTY_REMAINING].ToString();
                    price = dt.Rows[0][colPendORD_ORDER_PRICE].ToString();
                    discqty = dt.Rows[0][colPendORD_QTY_DISC_REMAINING].ToString();
                    dqFlag = dt.Rows[0]["ORD_DISC_QTY_FLG"].ToString();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged but not rethrown, so a failure looks the same to the caller as
                // an order with no qualifying row.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }
        }

        /// <summary>
        /// Loads previous trades for one side into the same _dtBuyPendTrade/_dtSellPendTrade tables
        /// used by PendingTradesPrevTrades. It applies the multiplier to both totals and rewrites
        /// expiry dates.
        /// </summary>
        public bool ShowResultsPreviousTrades(string buysell)
        {
            try
            {
                // Cleared before the query, so the flag shows that these tables now hold previous
                // trades and not pending trades.
                IsBooleanPendingTrade = false;
                string sql;
                if (buysell == "BUY")
                {
                    sql = GetPreviousTradeWholeQuery("B");
                    _dtBuyPendTrade = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                    long qty = 0;
                    long totqty = 0;
                    double price = 0.0;
                    double totalprice = 0.0;
                    double multiFactor = 1;
                    for (int colIdx = 0; colIdx < _dtBuyPendTrade.Rows.Count; colIdx++)
                    {
                        if (colIdx > int.MaxValue)
                        {
                            break;
                        }

                        // The trade quantity and price columns are read by name here, while the
                        // multiplier and expiry columns use the class's column-name fields.
                        Int64.TryParse(_dtBuyPendTrade.Rows[colIdx]["ORD_TRADE_QTY"].ToString(), out qty);
                        Double.TryParse(_dtBuyPendTrade.Rows[colIdx]["ORD_TRADE_PRICE"].ToString(), out price);
                        Double.TryParse(_dtBuyPendTrade.Rows[colIdx][colPendORD_MULTI_FACTOR].ToString(), out multiFactor);

                        // For example, 5 traded at 40 with multiplier 3 adds 15 to totqty and 600
                        // to totalprice. A failed multiplier parse makes the row contribute 0 to
                        // both.
                        totqty = totqty + qty*(Convert.ToInt32(multiFactor));
                        totalprice = totalprice + (qty * price)*multiFactor;

                        if ((_dtBuyPendTrade.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString().Trim()) != string.Empty)
                        {
                            DateTime dtEx = DateTime.MinValue;
                            DateTime.TryParse(_dtBuyPendTrade.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString(), out dtEx);
                            // The expiry is formatted with spaces and upper-cased, as in the
                            // activity log. Blank cells become empty.
                            _dtBuyPendTrade.Rows[colIdx][colPendORD_EXPIRY_DATE] = dtEx.ToString("dd MMM yyyy").ToUpper();
                        }
                        else
                        {
                            _dtBuyPendTrade.Rows[colIdx][colPendORD_EXPIRY_DATE] = string.Empty;
                        }
                    }
                    TotBuyQty = totqty;
                    TotBuyVal = totalprice;
                }
                else
                {
                    // The sell branch accumulates separately and writes TotSellQty and TotSellVal.
                    // The buy totals keep their earlier values.
                    sql = GetPreviousTradeWholeQuery("S");
                    _dtSellPendTrade = clsBALCommon.gobjclsFunction.ExecuteReader(sql);

                    long totqty1 = 0;
                    long qty1 = 0;
                    double totalprice1 = 0.0;
                    double price1 = 0.0;
                    double multiFactor1 = 1;

                    for (int colIdx = 0; colIdx < _dtSellPendTrade.Rows.Count; colIdx++)
                    {
                        if (colIdx > int.MaxValue)
                        {
                            break;
                        }

                        Int64.TryParse(_dtSellPendTrade.Rows[colIdx]["ORD_TRADE_QTY"].ToString(), out qty1);
                        Double.TryParse(_dtSellPendTrade.Rows[colIdx]["ORD_TRADE_PRICE"].ToString(), out price1);
                        Double.TryParse(_dtSellPendTrade.Rows[colIdx][colPendORD_MULTI_FACTOR].ToString(), out multiFactor1);

                        totqty1 = totqty1 + qty1 * (Convert.ToInt32(multiFactor1));
                        totalprice1 = totalprice1 + (qty1 * price1)*multiFactor1;
                        if ((_dtSellPendTrade.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString().Trim()) != string.Empty)
                        {
                            DateTime dtEx = DateTime.MinValue;
                            DateTime.TryParse(_dtSellPendTrade.Rows[colIdx][colPendORD_EXPIRY_DATE].ToString(), out dtEx);
                            _dtSellPendTrade.Rows[colIdx][colPendORD_EXPIRY_DATE] = dtEx.ToString("dd MMM yyyy").ToUpper();
                        }
                        else
                        {
                            _dtSellPendTrade.Rows[colIdx][colPendORD_EXPIRY_DATE] = string.Empty;
                        }
                    }
                    TotSellQty = totqty1;
                    TotSellVal = totalprice1;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns every column of the order row matching both the order number and the serial,
        /// from the table chosen by segment letter.
        /// </summary>
        public DataTable GetOrdDtls(string segment, double orderNO, int slNO)
        {
            // The array order follows the query's placeholders: order number first, then serial.
            object[] parameters = new object[2] { orderNO, slNO };
            try
            {
                if (segment == "E")
                {
                    return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetOrdDtlsBySLNo", "SELECT * FROM ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref parameters);
                }
                else if (segment == "D")
                {
                    return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetDrvOrdDtlsBySLNo", "SELECT * FROM DRV_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref parameters);
                }
                else if (segment == "F")
                {
                    return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCDXOrdDtlsBySLNo", "SELECT * FROM CDX_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref parameters);
                }
                else if (segment == "G")
                {
                    return clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetCMDOrdDtlsBySLNo", "SELECT * FROM CMD_ORDERS WHERE ORD_ORDER_NO = @ORDER_NO and ORD_SERIAL_NO = @ORD_SERIAL_NO ", ref parameters);
                }
                // An unrecognised segment yields null rather than an empty table, so callers must
                // check for null before reading rows.
                return null;
            }
            catch
            {
                throw;
            }
        }
    }
}
