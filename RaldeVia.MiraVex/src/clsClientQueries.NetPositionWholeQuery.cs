/*
 * Builds the SQL text for the net position views as one string. It assembles a day-wise select for
 * each of the equity, derivative, currency and commodity segments, then separate cumulative
 * position selects, and returns one of them, or a UNION of several, chosen from Segment, Product
 * and OrderStatusNetPos. Each day-wise select reads one of two source views, picked by a global
 * flag for that segment, and is filtered by condition strings held on the class (otherWhereCond,
 * lAlgoWhereCond, the segment conditions, PositionCond, whereCondOI, Mlbpositioncond), which are
 * read as they stand when the method runs. The interoperability and ViewDetails settings decide
 * whether exchanges are collapsed to 'ALL' and whether the query is pinned to one client, product
 * and security, whose values pass through QuoteValue. On the way the method writes QrydrvPosition
 * and two global ML fields, and any exception is logged and turns into an empty string.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
namespace RaldeVia.MiraVex
{
    public partial class clsClientQueries
    {
        /// <summary>
        /// Builds the combined watchlist net position query
        /// </summary>
        /// <returns>The query text, or an empty string on failure.</returns>
        public string GetNetPositionWholeQuery()
        {
            // Every builder below is filled on each call, whatever segment is asked for, and the
            // text to return is chosen only at the very end. Any exception inside lands in the
            // catch, including one from a null otherWhereCond or a null OrderStatusNetPos.
            try
            {
                // Day-wise equity text: returned alone for segment E outside the ML cumulative
                // case, and used as the equity part of both Segment ALL unions.
                StringBuilder sbqry = new StringBuilder();
                // Day-wise derivative text: returned for segment D in the non-cumulative view, and
                // placed first in the day-wise Segment ALL union.
                StringBuilder sbqryd = new StringBuilder();
                // Day-wise currency text: returned for segment F in the non-cumulative view, and
                // unioned in the day-wise Segment ALL case.
                StringBuilder sbqrys = new StringBuilder();
                // Day-wise commodity text: returned for segment G in the non-cumulative view, and
                // unioned in the day-wise Segment ALL case.
                StringBuilder sbqryc = new StringBuilder();
                // Cumulative currency text read from NetposCummQueryCdx. It reaches the caller
                // through QrydrvPosition for segment F, or as part of the cumulative Segment ALL
                // union.
                StringBuilder QryCurrPosition = new StringBuilder();
                // Cumulative equity text for product ML. It is returned only on its own, never
                // inside a UNION.
                StringBuilder sbqryDPosition = new StringBuilder();
                // Cumulative commodity text, returned for segment G in the cumulative view and
                // unioned in the cumulative Segment ALL case.
                StringBuilder QryCommPosition = new StringBuilder();
                // Cumulative derivative text, stored in QrydrvPosition for segment D and unioned
                // in the cumulative Segment ALL case.
                StringBuilder DrvPosition = new StringBuilder();
                //CLP3528 Begin
                //Equity
                if (clsVariables.gbEQModDone == true)
                {
                    //CLP3528 End

                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", _exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {

                        // The exchange id is replaced by the literal 'ALL' when three things hold:
                        // interoperability is on, the exchange filter is ALL, and no detail row is
                        // being viewed. Rows for the same client, product and security on
                        // different exchanges then fall into one group, and the matching Group By
                        // below leaves ord_exch_id out so it agrees with this literal.
                        sbqry.Append("select 'ALL' as ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    else
                    {
                        // Here each exchange keeps its own rows. Because ord_exch_id is selected
                        // without aggregation, the per-exchange Group By below must keep it in the
                        // key.
                        sbqry.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    // Equity rows carry no contract details. The instrument name is the literal
                    // EQUITY, the security id doubles as the symbol, and option type, expiry and
                    // strike are blank strings, so the columns line up by position with the joined
                    // segments in a UNION.
                    sbqry.Append(" 'EQUITY' as instrument_name,ord_sem_smst_security_id as symbol,' ' as option_type,");
                    // Only the buy and sell quantities and values are summed, with values cast to
                    // double. The average prices and net figures are selected as blank
                    // placeholders, which keeps this part's column count equal to the other parts,
                    // as UNION requires.
                    sbqry.Append("' ' as expiry_date,' ' as strike_price,cast(sum(buy_value) as double) as buy_value, sum(buy_qty) as buy_qty,' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(a.sell_qty) as sell_qty,cast(sum(a.sell_value) as double) as sell_value , ' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - Begin
                    sbqry.Append(" ord_btm_book_type,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - End                  
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    sbqry.Append(" ord_acc_code,");
                    // Settlement type codes become text. Codes 1 to 4 map to four labels, while 0
                    // and any other code give an empty string; for example, code 3 yields 'NRE
                    // PIS' and code 7 yields ''.
                    sbqry.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sbqry.Append(" when 1 then 'NRO PIS'");
                    sbqry.Append(" when 2 then 'NRO NON-PIS'");
                    sbqry.Append(" when 3 then 'NRE PIS'");
                    sbqry.Append(" when 4 then 'NRE NON-PIS'");
                    // A fixed '1' is selected as MULTIPLIER_FACTOR, whereas the derivative,
                    // currency and commodity parts select the column from their source. GTD and
                    // the GTC flag come straight from the source view.
                    sbqry.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,'1' MULTIPLIER_FACTOR, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                    if (Segment != "ALL")
                    {
                        // Single-segment case on the flagged equity view. Unlike the final else
                        // branch, this text stops right after the instrument filter and has no
                        // trailing 'and'.
                        sbqry.Append(" from NetposEqtyquery as a  where  instrument_name ='EQUITY' ");
                        // When interoperability is on, the exchange is ALL and ViewDetails is set,
                        // the query is pinned to the one client, product and security held in the
                        // _NetPos fields. Each value goes through QuoteValue, so a quote inside a
                        // value cannot end the SQL literal early.
                        if (clsBALCommon.gobjclsVariable.Interoperability == true  && string.Equals("ALL", _exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails==true)
                        {
                            // The pinned filter ends with 'and ', so the condition appended next
                            // has to complete the predicate.
                            sbqry.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    /*CLP-1166 Added because data is not reflecting if we open Current Position form with an instrument when All/All/Date Wise is selected*/
                    else if (Segment == "ALL" && Symbol != string.Empty && Instrument != "ALL")
                    {
                        // Taken when all segments are shown but a symbol is set and the instrument
                        // is not ALL. The text built here is the same as in the single-segment
                        // branch, so these two cases differ only in what the final return step
                        // does with it.
                        sbqry.Append(" from NetposEqtyquery as a  where instrument_name ='EQUITY' ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", _exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqry.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else
                    {
                        // Remaining case: all segments with no symbol, or with instrument ALL. The
                        // FROM text ends with 'and', so when no pinned filter is added, this path
                        // relies on otherWhereCond to supply the next predicate.
                        sbqry.Append(" from NetposEqtyquery as a  where instrument_name ='EQUITY' and ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", _exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            // The pinned filter starts without 'and' here because the FROM text
                            // already ends with one.
                            sbqry.Append("ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }                   
                    // otherWhereCond is appended as it is. The algo condition is added only when
                    // otherWhereCond is non-empty, so an empty otherWhereCond also drops
                    // lAlgoWhereCond, and a null one makes the Length check throw into the catch.
                    sbqry.Append(otherWhereCond);
                    if (otherWhereCond.Length != 0)
                    {
                        sbqry.Append(lAlgoWhereCond);//CLP1136
                    }
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        // Collapsed grouping: ord_exch_id is left out so that rows from every
                        // exchange merge under the literal 'ALL' selected above. The settlement
                        // type is grouped on its raw code, which the CASE in the select then turns
                        // into text.
                        sbqry.Append(" Group By ord_client_id,ord_productid,instrument_name,symbol,ord_sem_smst_security_id,ord_btm_book_type,ord_acc_code,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    else
                    {
                        // Per-exchange grouping keeps ord_exch_id in the key, together with
                        // client, product, security, book type, account code and settlement code.
                        sbqry.Append(" Group By ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,ord_btm_book_type,ord_acc_code,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                }
                else
                {
                    /*CLP3528 - Begin*/
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        // When the equity flag is off, the same select is built over
                        // NetPosEqtyNoModquery. The exchange collapse uses the same three-part
                        // test as the flagged variant.
                        sbqry.Append("select 'ALL' as ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    else
                    {
                        sbqry.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    /*CLP3528 - End*/
                    sbqry.Append(" 'EQUITY' as instrument_name,ord_sem_smst_security_id as symbol,' ' as option_type,' 'as expiry_date,");
                    // These are the same summed totals and blank placeholders as the flagged
                    // variant, split over two appends. The column order must stay identical in
                    // every part, because whichever variant is built may be unioned with the other
                    // segments.
                    sbqry.Append("' 'as strike_price,cast(sum(buy_value) as double) as buy_value, sum(buy_qty) as buy_qty,' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(a.sell_qty) as sell_qty,");
                    sbqry.Append(" cast(sum(sell_value) as double)  as sell_value , ' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,")   ;
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - Begin
                    sbqry.Append(" ord_btm_book_type,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - End                  
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    sbqry.Append(" ord_acc_code,");
                    // The settlement mapping is repeated in every part. Changing a label here but
                    // not elsewhere would make the same code show different text in different
                    // segments of a combined result.
                    sbqry.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sbqry.Append(" when 1 then 'NRO PIS'");
                    sbqry.Append(" when 2 then 'NRO NON-PIS'");
                    sbqry.Append(" when 3 then 'NRE PIS'");
                    sbqry.Append(" when 4 then 'NRE NON-PIS'");
                    sbqry.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,'1' MULTIPLIER_FACTOR, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                    if (Segment != "ALL")
                    {
                        // In this variant the client, product and security pin depends only on
                        // interoperability and ViewDetails. It does not use the exchange ALL test
                        // that the flagged equity variant applies.
                        sbqry.Append(" from NetPosEqtyNoModquery as a where  instrument_name ='EQUITY'");
                        //CLP3528 - Begin
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            // Pinned values are quoted through QuoteValue; for example, a client
                            // id AB'1 is written as 'AB''1' in the text.
                            sbqry.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");

                        }
                        //CLP3528 - End
                    }
                    /*CLP-1166 Added because data is not reflecting if we open Current Position form with an instrument when All/All/Date Wise is selected*/
                    else if (Segment == "ALL" && Symbol != string.Empty && Instrument != "ALL")
                    {
                        // Same FROM text as the single-segment branch of this variant, so for the
                        // FROM clause only the final return step tells them apart.
                        sbqry.Append(" from NetPosEqtyNoModquery as a where  instrument_name ='EQUITY' ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqry.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else
                    {
                        // This FROM text ends with 'and', so either the pinned filter or
                        // otherWhereCond has to supply the next predicate.
                        sbqry.Append(" from NetPosEqtyNoModquery as a where instrument_name ='EQUITY' and ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqry.Append("ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }                   
                    // Same condition chaining as the flagged variant: the algo condition follows
                    // only when otherWhereCond is non-empty.
                    sbqry.Append(otherWhereCond);
                    if (otherWhereCond.Length != 0)
                    {
                        sbqry.Append(lAlgoWhereCond);//CLP1136
                    }
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        // Collapsed grouping for this variant; it omits ord_exch_id to match the
                        // 'ALL' literal selected above.
                        sbqry.Append(" Group By ord_client_id,ord_productid,instrument_name,symbol,ord_sem_smst_security_id,ord_btm_book_type,ord_acc_code,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    else
                    {
                        sbqry.Append(" Group By ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,ord_btm_book_type,ord_acc_code,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End           
                    if (Segment != "ALL")
                    {
                        // Only this no-flag variant adds an order by for a single segment; the
                        // flagged equity text is returned unsorted. For Segment ALL the order by
                        // is left out here because ORDER BY may only close a whole UNION, and the
                        // combining step below adds it there.
                        sbqry.Append(" order by " + sortlist);
                    }
                }

                //Derivatives
                if (clsVariables.gbDRVModDone)
                {
                    // The derivative text has the same shape as the equity text, but joins
                    // security_exch_map as b to take instrument, symbol, option type, expiry and
                    // strike for each security. gbDRVModDone picks NetposDrvquery or
                    // NetposDrvNoModquery.
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        sbqryd.Append("select 'ALL' as ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    else
                    {
                        sbqryd.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    // Option type 'XX' is shown blank. A strike of -0.01 or 0 is shown blank, and
                    // any other strike is cast to nvarchar. Both CASE results are text, so these
                    // columns can be unioned with the blank strings in the equity part.
                    sbqryd.Append(" b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.expiry_date expiry_date,CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,cast(sum(buy_value) as double) as buy_value,sum(buy_qty) as buy_qty,");
                    // These blank average and net columns keep the column count equal to the
                    // equity part. Only quantities and values are summed.
                    sbqryd.Append(" ' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(sell_qty) as sell_qty,cast(sum(sell_value) as double) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - Begin
                    sbqryd.Append(" ord_btm_book_type,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - End
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    sbqryd.Append(" ord_acc_code,");
                    sbqryd.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sbqryd.Append(" when 1 then 'NRO PIS'");
                    sbqryd.Append(" when 2 then 'NRO NON-PIS'");
                    sbqryd.Append(" when 3 then 'NRE PIS'");
                    sbqryd.Append(" when 4 then 'NRE NON-PIS'");
                    // MULTIPLIER_FACTOR is read from the source row here, whereas the equity part
                    // selects the literal '1'.
                    sbqryd.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE, MULTIPLIER_FACTOR, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                    if (Segment != "ALL")
                    {
                        // The old-style join links b to a inside the WHERE by security id, so
                        // every later condition is chained after this join predicate.
                        sbqryd.Append(" from NetposDrvquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        //CLP-3528 - Begin
                        if (clsBALCommon.gobjclsVariable.Interoperability == true  && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            // Unlike the flagged equity text, the derivative pin does not test for
                            // exchange ALL, only for interoperability and ViewDetails.
                            sbqryd.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                        //CLP-3528 - End
                    }
                    else if (Segment == "ALL" && Symbol != string.Empty && Instrument != "ALL")
                    {
                        // The text is the same as the single-segment branch, so symbol-filtered
                        // Segment ALL requests get the same derivative FROM clause.
                        sbqryd.Append(" from NetposDrvquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryd.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else
                    {
                        // This text ends directly on 'and' with no space after it. That is why the
                        // pinned filter below begins with a space.
                        sbqryd.Append(" from NetposDrvquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id and");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryd.Append(" ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and");
                        }
                    }                   
                    // The shared conditions are chained in the same way as in the equity text,
                    // with lAlgoWhereCond added only when otherWhereCond is non-empty.
                    sbqryd.Append(otherWhereCond);
                    if (otherWhereCond.Length != 0)
                    {
                        sbqryd.Append(lAlgoWhereCond);//CLP1136
                    }
                    // The derivative-only condition is appended after the shared ones, whether or
                    // not otherWhereCond is empty.
                    sbqryd.Append(otherWhereCondDeriavative);
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && ViewDetails == false)
                    {
                        // Collapsed grouping omits a.ord_exch_id but groups on option type, expiry
                        // and strike from b, so each contract stays a separate row after the
                        // exchanges merge.
                        sbqryd.Append(" Group By a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    else
                    {
                        // Per-exchange grouping: the exchange id heads the key, followed by the
                        // same contract and account columns as the collapsed form.
                        sbqryd.Append(" Group By a.ord_exch_id,a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                }
                else
                {
                    // Derivative text over NetposDrvNoModquery when gbDRVModDone is off; the
                    // select list matches the flagged variant column for column.
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        sbqryd.Append("select 'ALL' as ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    else
                    {
                        sbqryd.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    // Same blanking of the 'XX' option type and of a -0.01 or 0 strike as the
                    // flagged derivative text.
                    sbqryd.Append(" b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.expiry_date expiry_date, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,cast(sum(buy_value) as double) as buy_value,sum(buy_qty) as buy_qty,");
                    sbqryd.Append(" ' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(sell_qty) as sell_qty,cast(sum(sell_value) as double) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - Begin
                    sbqryd.Append(" ord_btm_book_type,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - End
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    sbqryd.Append(" ord_acc_code,");
                    sbqryd.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sbqryd.Append(" when 1 then 'NRO PIS'");
                    sbqryd.Append(" when 2 then 'NRO NON-PIS'");
                    sbqryd.Append(" when 3 then 'NRE PIS'");
                    sbqryd.Append(" when 4 then 'NRE NON-PIS'");
                    sbqryd.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE , MULTIPLIER_FACTOR, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                    if (Segment != "ALL")
                    {
                        // Single-segment FROM for this variant; it ends after the join predicate
                        // with no trailing 'and'.
                        sbqryd.Append(" from NetposDrvNoModquery as a , security_exch_map as b where  b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        //CLP-3528 - Begin
                        if (clsBALCommon.gobjclsVariable.Interoperability == true  && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryd.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                        //CLP-3528 - End
                    }
                    else if (Segment == "ALL" && Symbol != string.Empty && Instrument != "ALL")
                    {
                        sbqryd.Append(" from NetposDrvNoModquery as a , security_exch_map as b where  b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryd.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else
                    {
                        // Ends on 'and', so the pinned filter or otherWhereCond must supply the
                        // next predicate.
                        sbqryd.Append(" from NetposDrvNoModquery as a , security_exch_map as b where  b.sem_smst_security_id = a.ord_sem_smst_security_id and");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryd.Append(" ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" +  QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }                    
                    // Shared conditions first, with the algo condition only when otherWhereCond is
                    // non-empty, and then the derivative-only condition.
                    sbqryd.Append(otherWhereCond);
                    if (otherWhereCond.Length != 0)
                    {
                        sbqryd.Append(lAlgoWhereCond);//CLP1136
                    }
                    sbqryd.Append(otherWhereCondDeriavative);
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        // The Group By is split in two. This head depends on the exchange
                        // collapse, and the shared tail below is appended in both cases, so each
                        // head must end with a comma.
                        sbqryd.Append(" Group By a.ord_client_id,a.ord_productid,instrument_name,symbol,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,");
                    }
                    else
                    {
                        sbqryd.Append(" Group By a.ord_exch_id,a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,");
                    }

                    // Shared tail of the derivative Group By; it completes whichever head was
                    // chosen above.
                    sbqryd.Append(" b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End

                    if (Segment != "ALL")
                    {
                        // For a single segment, the no-flag derivative text is sorted by sortlist.
                        // For Segment ALL, the sort is left to the end of the union.
                        sbqryd.Append(" order by " + sortlist);
                    }
                }

                //Currency
                if (clsVariables.gbCDXModDone)
                {
                    // Currency text built the same way as the derivative text, over NetPosCdxquery
                    // when gbCDXModDone is set and over NetposCdxNoModquery otherwise.
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        sbqrys.Append("select 'ALL' as ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    else
                    {
                        sbqrys.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    // Contract columns come from the security_exch_map join, with the same
                    // blanking of the 'XX' option type and of a -0.01 or 0 strike.
                    sbqrys.Append(" b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.expiry_date expiry_date, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE,cast(sum(buy_value) as double) as buy_value,sum(buy_qty) as buy_qty,");
                    sbqrys.Append(" ' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(sell_qty) as sell_qty,cast(sum(sell_value) as double) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - Begin
                    sbqrys.Append(" ord_btm_book_type,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - End
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    sbqrys.Append(" ord_acc_code,");
                    sbqrys.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sbqrys.Append(" when 1 then 'NRO PIS'");
                    sbqrys.Append(" when 2 then 'NRO NON-PIS'");
                    sbqrys.Append(" when 3 then 'NRE PIS'");
                    sbqrys.Append(" when 4 then 'NRE NON-PIS'");
                    sbqrys.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE ,MULTIPLIER_FACTOR, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                    if (Segment != "ALL")
                    {
                        // Single-segment FROM for currency, with no trailing 'and'. The pin below
                        // tests only interoperability and ViewDetails.
                        sbqrys.Append(" from NetPosCdxquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true  && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqrys.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else if (Segment == "ALL" && Symbol != string.Empty && Instrument != "ALL")
                    {
                        sbqrys.Append(" from NetPosCdxquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqrys.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else
                    {
                        // Ends on 'and', so the pinned filter or otherWhereCond has to supply the
                        // next predicate.
                        sbqrys.Append(" from NetPosCdxquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id and");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqrys.Append(" ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }                   
                    // Shared conditions are chained as in the other segments.
                    sbqrys.Append(otherWhereCond);
                    if (otherWhereCond.Length != 0)
                    {
                        sbqrys.Append(lAlgoWhereCond);//CLP1136
                    }
                    // The currency-only condition goes after the shared ones, whether or not
                    // otherWhereCond is empty.
                    sbqrys.Append(otherWhereCondCurrency);
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        // Collapsed currency grouping leaves the exchange id out, matching the
                        // 'ALL' literal in the select.
                        sbqrys.Append(" Group By a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    else
                    {
                        sbqrys.Append(" Group By a.ord_exch_id,a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                }
                else
                {
                    // No-flag currency variant over NetposCdxNoModquery, with the same column list
                    // as the flagged variant.
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        sbqrys.Append("select 'ALL' as ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    else
                    {
                        sbqrys.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    sbqrys.Append(" b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.expiry_date expiry_date, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,cast(sum(buy_value) as double) as buy_value,sum(buy_qty) as buy_qty,");
                    sbqrys.Append(" ' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(sell_qty) as sell_qty,cast(sum(sell_value) as double) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - Begin
                    sbqrys.Append(" ord_btm_book_type,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - End
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    sbqrys.Append(" ord_acc_code,");
                    sbqrys.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sbqrys.Append(" when 1 then 'NRO PIS'");
                    sbqrys.Append(" when 2 then 'NRO NON-PIS'");
                    sbqrys.Append(" when 3 then 'NRE PIS'");
                    sbqrys.Append(" when 4 then 'NRE NON-PIS'");
                    sbqrys.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE , MULTIPLIER_FACTOR, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                    if (Segment != "ALL")
                    {
                        // Single-segment FROM for the no-flag currency view; the pin again depends
                        // only on interoperability and ViewDetails.
                        sbqrys.Append(" from NetposCdxNoModquery as a , security_exch_map as b where  b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        //CLP-3528 - Begin
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqrys.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                        //CLP-3528 - End
                    }
                    else if (Segment == "ALL" && Symbol != string.Empty && Instrument != "ALL")
                    {
                        sbqrys.Append(" from NetposCdxNoModquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true &&  clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqrys.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else
                    {
                        // Ends on 'and'; the pin begins with a space for that reason.
                        sbqrys.Append(" from NetposCdxNoModquery as a , security_exch_map as b where  b.sem_smst_security_id = a.ord_sem_smst_security_id and");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true  && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqrys.Append(" ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    sbqrys.Append(otherWhereCond);
                    if (otherWhereCond.Length != 0)
                    {
                        sbqrys.Append(lAlgoWhereCond);//CLP1136
                    }
                    // The currency-only condition is appended after the shared ones, in both
                    // currency variants.
                    sbqrys.Append(otherWhereCondCurrency);
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        // Split Group By head, chosen by the exchange collapse. The shared tail
                        // below completes it, so the head must end with a comma.
                        sbqrys.Append(" Group By a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,");
                    }
                    else
                    {
                        sbqrys.Append(" Group By a.ord_exch_id,a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,");
                    }

                    // Shared tail of the currency Group By, appended after either head.
                    sbqrys.Append(" b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End

                    if (Segment != "ALL")
                    {
                        // Sorted only for a single segment, since ORDER BY cannot sit inside one
                        // part of a UNION.
                        sbqrys.Append(" order by " + sortlist);
                    }
                }

                //Commodity
                if (clsVariables.gbCMDModDone)
                {
                    // Commodity text built the same way as the currency text, over NetPosCmdquery
                    // when gbCMDModDone is set and over NetposCmdNoModquery otherwise.
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange,StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        sbqryc.Append("select 'ALL' as ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    else
                    {
                        sbqryc.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    // Same contract columns, option-type blanking and strike blanking as the other
                    // joined segments.
                    sbqryc.Append(" b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.expiry_date expiry_date, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE,cast(sum(buy_value) as double) as buy_value,sum(buy_qty) as buy_qty,");
                    sbqryc.Append(" ' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(sell_qty) as sell_qty,cast(sum(sell_value) as double) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - Begin
                    sbqryc.Append(" ord_btm_book_type,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - End 
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    sbqryc.Append(" ord_acc_code,");                   
                    sbqryc.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sbqryc.Append(" when 1 then 'NRO PIS'");
                    sbqryc.Append(" when 2 then 'NRO NON-PIS'");
                    sbqryc.Append(" when 3 then 'NRE PIS'");
                    sbqryc.Append(" when 4 then 'NRE NON-PIS'");
                    sbqryc.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE ,MULTIPLIER_FACTOR, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                    if (Segment != "ALL")
                    {
                        // Single-segment FROM for commodity, with no trailing 'and'; the pin tests
                        // only interoperability and ViewDetails.
                        sbqryc.Append(" from NetPosCmdquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true  && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryc.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else if (Segment == "ALL" && Symbol != string.Empty && Instrument != "ALL")
                    {
                        sbqryc.Append(" from NetPosCmdquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true  && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryc.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else
                    {
                        // Ends on 'and', so the pinned filter or otherWhereCond has to supply the
                        // next predicate.
                        sbqryc.Append(" from NetPosCmdquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id and");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true  && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryc.Append(" ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    // Shared conditions are chained here too, with the algo condition added only
                    // when otherWhereCond is non-empty.
                    sbqryc.Append(otherWhereCond);
                    if (otherWhereCond.Length != 0)
                    {
                        sbqryc.Append(lAlgoWhereCond);//CLP1136
                    }
                    // The commodity-only condition is appended last, whether or not otherWhereCond
                    // is empty.
                    sbqryc.Append(otherWhereCondCommodity);
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start

                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        // Collapsed commodity grouping leaves out the exchange id so rows merge
                        // under the 'ALL' literal.
                        sbqryc.Append(" Group By a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    else
                    {
                        sbqryc.Append(" Group By a.ord_exch_id,a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    }
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                }
                else
                {
                    // No-flag commodity variant over NetposCmdNoModquery, with the same column
                    // list as the flagged variant.
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        sbqryc.Append("select 'ALL' as ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    else
                    {
                        sbqryc.Append("select ord_exch_id,ord_client_id,ord_productid,ord_sem_smst_security_id,");
                    }
                    sbqryc.Append(" b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,b.expiry_date expiry_date, CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,cast(sum(buy_value) as double) as buy_value,sum(buy_qty) as buy_qty,");
                    sbqryc.Append(" ' ' as AvgBuyPrice, ' ' as AvgSellPrice,sum(sell_qty) as sell_qty,cast(sum(sell_value) as double) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - Begin
                    sbqryc.Append(" ord_btm_book_type,");
                    //Added on 02-Nov-2021 for Sent Net Position with Book Type - End 
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    sbqryc.Append(" ord_acc_code,");
                    sbqryc.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                    sbqryc.Append(" when 1 then 'NRO PIS'");
                    sbqryc.Append(" when 2 then 'NRO NON-PIS'");
                    sbqryc.Append(" when 3 then 'NRE PIS'");
                    sbqryc.Append(" when 4 then 'NRE NON-PIS'");
                    sbqryc.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE , MULTIPLIER_FACTOR, ORD_GOOD_TILL_DATE, ORD_GTC_FLG");
                    //Added Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                    if (Segment != "ALL")
                    {
                        // Single-segment FROM for the no-flag commodity view, with no trailing
                        // 'and'.
                        sbqryc.Append(" from NetposCmdNoModquery as a , security_exch_map as b where  b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        //CLP-3528 - Begin
                        if (clsBALCommon.gobjclsVariable.Interoperability == true  && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryc.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                        //CLP-3528 - End
                    }
                    else if (Segment == "ALL" && Symbol != string.Empty && Instrument != "ALL")
                    {
                        sbqryc.Append(" from NetposCmdNoModquery as a , security_exch_map as b where b.sem_smst_security_id = a.ord_sem_smst_security_id ");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryc.Append("and ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    else
                    {
                        // Ends on 'and'; the pin begins with a space for that reason.
                        sbqryc.Append(" from NetposCmdNoModquery as a , security_exch_map as b where  b.sem_smst_security_id = a.ord_sem_smst_security_id and");
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            sbqryc.Append(" ord_client_id = '" + QuoteValue(_NetPosClientID) + "' and ord_productid = '" + QuoteValue(_NetPosProductID) + "' and ord_sem_smst_security_id = '" + QuoteValue(_NetPosSecurityID) + "' and ");
                        }
                    }
                    sbqryc.Append(otherWhereCond);
                    if (otherWhereCond.Length != 0)
                    {
                        sbqryc.Append(lAlgoWhereCond);//CLP1136
                    }
                    // The commodity-only condition goes after the shared ones, in both commodity
                    // variants.
                    sbqryc.Append(otherWhereCondCommodity);
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - Start
                    if (clsBALCommon.gobjclsVariable.Interoperability == true && string.Equals("ALL", Exchange, StringComparison.Ordinal) && clsBALCommon.gobjclsVariable.ViewDetails == false)
                    {
                        // Split Group By head, chosen by the exchange collapse. It must end with a
                        // comma for the shared tail below.
                        sbqryc.Append(" Group By a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,");
                    }
                    else
                    {
                        sbqryc.Append(" Group By a.ord_exch_id,a.ord_client_id,a.ord_productid,a.ord_sem_smst_security_id,b.instrument_name,b.symbol,");
                    }

                    // Shared tail of the commodity Group By, appended after either head.
                    sbqryc.Append(" b.option_type,b.expiry_date, b.strike_price,a.ord_btm_book_type,A.ORD_aCC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                    //Modified Account Type on 24-Jan-2022 to fetch Account Type from Net Position - End
                    if (Segment != "ALL")
                    {
                        // Sorted only for a single segment; the combined text gets one ORDER BY at
                        // its end instead.
                        sbqryc.Append(" order by " + sortlist);
                    }
                }

                //Commodity Inclusion of CMM handling
                DrvPosition.Append("select a.pos_exch_id ord_exch_id, a.ord_client_id ord_client_id ,a.productid ord_productid,a.pos_contract_id ord_sem_smst_security_id,b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,");
                // The cumulative derivative select reads the pos_cum_* totals from NetposCummQuery
                // and renames its columns to the ord_* names of the day-wise text. That way either
                // shape fills the same result columns. This text never collapses exchanges.
                DrvPosition.Append(" b.expiry_date expiry_date,CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,cast(sum(a.pos_cum_buy_value) as double) as buy_value,sum(a.pos_cum_buy_qty) as buy_qty ,' ' as AvgBuyPrice,' ' as AvgSellPrice , sum(a.pos_cum_sell_qty) as sell_qty,");
                DrvPosition.Append(" cast(sum(a.pos_cum_sell_value) as double) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,a.ord_btm_book_type ord_btm_book_type,a.ord_acc_code ord_acc_code,");
                DrvPosition.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                DrvPosition.Append(" when 1 then 'NRO PIS'");
                DrvPosition.Append(" when 2 then 'NRO NON-PIS'");
                DrvPosition.Append(" when 3 then 'NRE PIS'");
                DrvPosition.Append(" when 4 then 'NRE NON-PIS'");
                // Cumulative rows report GTD as a blank string and the GTC flag as 0, whereas the
                // day-wise parts read both from the source.
                DrvPosition.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,MULTIPLIER_FACTOR,' ' as ORD_GOOD_TILL_DATE, 0 as ORD_GTC_FLG ");

                // client_master is an inner join on CM_ENTITY_ID, so any position whose client has
                // no master row is left out of the result.
                DrvPosition.Append(" from NetposCummQuery a,security_exch_map as b, client_master c where a.ord_client_id =c.CM_ENTITY_ID and b.sem_smst_security_id = a.pos_contract_id");
                // PositionCond and whereCondOI follow the join predicates directly; all three
                // cumulative contract texts share them.
                DrvPosition.Append(PositionCond);
                DrvPosition.Append(whereCondOI);
                DrvPosition.Append(" and a.pos_contract_id =b.sem_smst_security_id ");
                DrvPosition.Append(" group  by a.pos_exch_id,a.ord_client_id,a.productid, a.pos_contract_id, b.instrument_name,");
                // The key lists each non-aggregated contract column from b, so each contract of a
                // client and product gives one row.
                DrvPosition.Append(" b.symbol, b.option_type,b.strike_price, a.ord_btm_book_type,b.expiry_date,b.Strike_Price,A.ORD_ACC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                /*CLP3797 Begin*/
                //Sent CDX Position Query
                QryCurrPosition.Append("select a.pos_exch_id ord_exch_id, a.ord_client_id ord_client_id ,a.productid ord_productid,a.pos_contract_id ord_sem_smst_security_id,b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,");
                // Currency cumulative text is the derivative one with NetposCummQueryCdx as its
                // source. The columns and Group By match it.
                QryCurrPosition.Append(" b.expiry_date expiry_date,CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,cast(sum(a.pos_cum_buy_value) as double) as buy_value,sum(a.pos_cum_buy_qty) as buy_qty ,' ' as AvgBuyPrice,' ' as AvgSellPrice , sum(a.pos_cum_sell_qty) as sell_qty,");
                QryCurrPosition.Append(" cast(sum(a.pos_cum_sell_value) as double) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,a.ord_btm_book_type ord_btm_book_type,a.ord_acc_code ord_acc_code,");
                QryCurrPosition.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                QryCurrPosition.Append(" when 1 then 'NRO PIS'");
                QryCurrPosition.Append(" when 2 then 'NRO NON-PIS'");
                QryCurrPosition.Append(" when 3 then 'NRE PIS'");
                QryCurrPosition.Append(" when 4 then 'NRE NON-PIS'");
                QryCurrPosition.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,MULTIPLIER_FACTOR, ' ' as ORD_GOOD_TILL_DATE, 0 as ORD_GTC_FLG");
                // Same client_master inner join, so clients without a master row are dropped here
                // too.
                QryCurrPosition.Append(" from NetposCummQueryCdx a,security_exch_map as b, client_master c where a.ord_client_id =c.CM_ENTITY_ID and b.sem_smst_security_id = a.pos_contract_id");
                QryCurrPosition.Append(PositionCond);
                QryCurrPosition.Append(whereCondOI);
                QryCurrPosition.Append(" and a.pos_contract_id =b.sem_smst_security_id ");
                QryCurrPosition.Append(" group  by a.pos_exch_id,a.ord_client_id,a.productid, a.pos_contract_id, b.instrument_name,");
                QryCurrPosition.Append(" b.symbol, b.option_type,b.strike_price, a.ord_btm_book_type,b.expiry_date,b.Strike_Price,A.ORD_ACC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");

                //Sent Commodity Position Query
                QryCommPosition.Append("select a.pos_exch_id ord_exch_id, a.ord_client_id ord_client_id ,a.productid ord_productid,a.pos_contract_id ord_sem_smst_security_id,b.instrument_name instrument_name,b.symbol symbol,CASE WHEN b.OPTION_TYPE = 'XX' then ' ' else b.OPTION_TYPE END as OPTION_TYPE,");
                // The commodity cumulative text reads the same NetposCummQuery source, with the
                // same PositionCond and whereCondOI, as the derivative cumulative text.
                QryCommPosition.Append(" b.expiry_date expiry_date,CASE WHEN  b.STRIKE_PRICE = -0.01 or b.STRIKE_PRICE = 0 then ' ' else  cast(b.STRIKE_PRICE  as nvarchar)END as STRIKE_PRICE ,cast(sum(a.pos_cum_buy_value) as double) as buy_value,sum(a.pos_cum_buy_qty) as buy_qty ,' ' as AvgBuyPrice,' ' as AvgSellPrice , sum(a.pos_cum_sell_qty) as sell_qty,");
                QryCommPosition.Append(" cast(sum(a.pos_cum_sell_value) as double) as sell_value,' 'as Netqty,' ' as NetValue,' ' as AvgNetPrice,a.ord_btm_book_type ord_btm_book_type,a.ord_acc_code ord_acc_code,");
                QryCommPosition.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                QryCommPosition.Append(" when 1 then 'NRO PIS'");
                QryCommPosition.Append(" when 2 then 'NRO NON-PIS'");
                QryCommPosition.Append(" when 3 then 'NRE PIS'");
                QryCommPosition.Append(" when 4 then 'NRE NON-PIS'");
                QryCommPosition.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,MULTIPLIER_FACTOR,' ' as ORD_GOOD_TILL_DATE, 0 as ORD_GTC_FLG ");
                // The joins and conditions match the derivative cumulative text.
                QryCommPosition.Append(" from NetposCummQuery a,security_exch_map as b, client_master c where a.ord_client_id =c.CM_ENTITY_ID and b.sem_smst_security_id = a.pos_contract_id");
                QryCommPosition.Append(PositionCond);
                QryCommPosition.Append(whereCondOI);
                QryCommPosition.Append(" and a.pos_contract_id =b.sem_smst_security_id ");
                QryCommPosition.Append(" group  by a.pos_exch_id,a.ord_client_id,a.productid, a.pos_contract_id, b.instrument_name,");
                QryCommPosition.Append(" b.symbol, b.option_type,b.strike_price, a.ord_btm_book_type,b.expiry_date,b.Strike_Price,A.ORD_ACC_CODE,a.ORD_CLIENT_SETTLEMENT_TYPE");
                /*CLP3797 End*/

                //Sent Equity Position Query
                sbqryDPosition.Append("select a.pos_exch_id, a.ord_client_id ,a.productid,a.pos_SEM_SMT_SECURITY_ID,'EQUITY' as instrument_name,a.pos_SEM_SMT_SECURITY_ID AS symbol,' ' as option_type,");
                // The ML cumulative equity text reads NetposmlbCummQuery and keeps the pos_cum_*
                // names for its summed columns, as well as its own select list. This is possible
                // because it is returned alone and is never unioned with the other parts.
                sbqryDPosition.Append(" ' ' as expiry_date,' ' as strike_price,cast(sum(a.pos_cum_buy_value) as double) as pos_cum_buy_value,sum(a.pos_cum_buy_qty) as pos_cum_buy_qty ,' ' as AvgBuyPrice,' ' as AvgSellPrice ,");
                sbqryDPosition.Append(" sum(a.pos_cum_sell_qty) as pos_cum_sell_qty,cast(sum(a.pos_cum_sell_value) as double) as pos_cum_sell_value,' 'as Netqty,' ' as NetValue,");
                sbqryDPosition.Append("' ' as AvgNetPrice,a.ord_btm_book_type,");
                sbqryDPosition.Append(" CASE ORD_CLIENT_SETTLEMENT_TYPE when 0 then ''");
                sbqryDPosition.Append(" when 1 then 'NRO PIS'");
                sbqryDPosition.Append(" when 2 then 'NRO NON-PIS'");
                sbqryDPosition.Append(" when 3 then 'NRE PIS'");
                sbqryDPosition.Append(" when 4 then 'NRE NON-PIS'");
                sbqryDPosition.Append(" else '' END  ORD_CLIENT_SETTLEMENT_TYPE,MULTIPLIER_FACTOR , ORD_GOOD_TILL_DATE,ORD_GTC_FLG");
                // Here client_master is alias b and security_exch_map is alias c, the reverse of
                // the other cumulative texts, so any condition written for one cannot be reused
                // unchanged in the other.
                sbqryDPosition.Append(" from NetposmlbCummQuery a, client_master b,security_exch_map c where a.ord_client_id =b.CM_ENTITY_ID and a.pos_SEM_SMT_SECURITY_ID = c.sem_smst_security_id");
                // Mlbpositioncond takes the place of PositionCond here, while whereCondOI is
                // shared with the other cumulative texts.
                sbqryDPosition.Append(Mlbpositioncond);
                sbqryDPosition.Append(whereCondOI);
                // The grouping key is client, product, security, book type and settlement code per
                // exchange, with no contract columns since equity rows have none.
                sbqryDPosition.Append(" group  by a.pos_exch_id,a.ord_client_id,a.productid, a.pos_sem_smt_security_id, a.ord_btm_book_type,a.ORD_CLIENT_SETTLEMENT_TYPE");

                // In the cumulative view, QrydrvPosition is set for segments D, G and F. For any
                // other segment, or when OrderStatusNetPos is null, it keeps whatever value it had
                // before.
                if (OrderStatusNetPos != null && OrderStatusNetPos.ToString() == "Cumm")
                {
                    if (Segment == "D")
                    {
                        // D stores the derivative cumulative text, which the D branch below
                        // returns.
                        QrydrvPosition = DrvPosition.ToString();
                    }
                    else if (Segment == "G")
                    {
                        // G stores the commodity cumulative text, although the G branch below
                        // returns QryCommPosition directly.
                        QrydrvPosition = QryCommPosition.ToString();
                    }
                    else if (Segment == "F")
                    {
                        // F stores the currency cumulative text in the same field that D uses, and
                        // the F branch below returns this field.
                        QrydrvPosition = QryCurrPosition.ToString();
                    }
                }
                // These globals are written on every call that gets this far, whatever the
                // segment. The second one takes OrderStatusNetPos as text, so a null
                // OrderStatusNetPos throws here, because the null check above covers only its own
                // block, and the catch then returns an empty string.
                clsVariables.gstrNetProductmlb = "ML";
                clsVariables.gstrNetRefIDmlb = OrderStatusNetPos.ToString();

                //Combined Watchlist Net Position Query Preparation
                if (Segment == "ALL")
                {
                    // Combined result for every segment: either the cumulative union or the
                    // day-wise union.
                    string Qrystringg = string.Empty;
                    if (OrderStatusNetPos.ToString() == "Cumm")
                    {
                        // In the cumulative combined view, the equity part is the day-wise sbqry
                        // text, while the other three parts are cumulative texts, and no ORDER BY
                        // is added. UNION, unlike UNION ALL, drops rows that are identical across
                        // parts.
                        Qrystringg = sbqry + " union " + DrvPosition.ToString() + " Union " + QryCurrPosition.ToString() + " Union " + QryCommPosition.ToString();
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsVariable.Interoperability == true && clsBALCommon.gobjclsVariable.ViewDetails == true)
                        {
                            // In the day-wise combined view the derivative text leads. The single
                            // ORDER BY sorts the whole union, and uses _qrysortlist when a detail
                            // row is being viewed under interoperability.
                            Qrystringg = sbqryd + " Union " + sbqry.ToString() + " Union " + sbqrys.ToString() + " Union " + sbqryc.ToString() + " order by " + _qrysortlist;

                        }
                        else
                        {
                            // Otherwise the whole day-wise union is sorted by sortlist. None of
                            // the parts carries its own order by here, because each part adds one
                            // only for a single segment.
                            Qrystringg = sbqryd + " Union " + sbqry.ToString() + " Union " + sbqrys.ToString() + " Union " + sbqryc.ToString() + " order by " + sortlist;
                        }
                    }
                    // Segment ALL returns here, so the product test and the per-segment branches
                    // below never apply to it.
                    return Qrystringg;
                }
                else if (Segment == "E" && !(Product == "ML" && OrderStatusNetPos.ToString() == "Cumm"))
                {
                    // Except for product ML in the cumulative view, equity returns the day-wise
                    // text in both views.
                    return sbqry.ToString();
                }
                else if (Segment == "D")
                {
                    // For D, the cumulative text comes from QrydrvPosition, which was set to
                    // DrvPosition above.
                    if (OrderStatusNetPos.ToString() == "Cumm")
                    {
                        return QrydrvPosition;
                    }
                    else
                    {
                        // Non-cumulative D returns the day-wise derivative text, sorted by
                        // sortlist only when it was built from the no-flag view.
                        return sbqryd.ToString();
                    }
                }
                else if (Segment == "G")
                {
                    if (OrderStatusNetPos.ToString() == "Cumm")
                    {
                        // G in the cumulative view returns the commodity cumulative text directly.
                        return QryCommPosition.ToString();
                    }
                    else
                    {
                        // Non-cumulative G returns the day-wise commodity text.
                        return sbqryc.ToString();
                    }
                }
                else if (Segment == "F")
                {
                    if (OrderStatusNetPos.ToString() == "Cumm")
                    {
                        // F also reads QrydrvPosition, which holds the currency cumulative text
                        // because the F case above stored it there.
                        return QrydrvPosition;
                    }
                    else
                    {
                        // Non-cumulative F returns the day-wise currency text.
                        return sbqrys.ToString();
                    }
                }
                else if (Segment == "E" && Product == "ML" && OrderStatusNetPos.ToString() == "Cumm")
                {
                    // Reached only for equity with product ML in the cumulative view, the one case
                    // the earlier E branch excludes.
                    return sbqryDPosition.ToString();
                }
                else
                {
                    // Any other Segment value gives an empty query, the same result a failure
                    // produces.
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                //CLP3528 Added Parameters
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "ClientQueries", "GetNetPositionWholeQuery", ex, string.Empty,
                  clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                // Callers get the same empty string here as for an unknown segment, so an empty
                // result can mean either case; the exception itself goes only to the log.
                return string.Empty;
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal
        /// </summary>
        private static string QuoteValue(object value)
        {
            // Convert.ToString turns a null value into an empty string, and every single quote is
            // doubled; for example, AB'C becomes AB''C, which reads back as AB'C inside '...'.
            // Only quotes are handled, so the result must be placed between single quotes, as
            // every caller here does.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
