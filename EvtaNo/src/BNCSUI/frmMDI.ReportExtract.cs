/*
 * Reads a '|'-separated report file one line at a time and turns each row into a fixed-width,
 * tab-separated text line. Each line is appended to paged string arrays: the combined Report set,
 * and one set per exchange value BSE, NSE or ALL. The report type passed in picks the column map
 * and layout for trade confirmations, order confirmations or net positions. Along the way the
 * form's fields collect per-client lookup tables: first and latest page positions, names and
 * client types, and running totals for trades and net positions. Net position totals are kept per
 * book type as "first|second" text pairs, which each row splits, adds to and writes back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Processes every line of the file at FilePath in file order under the column map chosen
        /// by ReportType, and leaves all results in the form's fields instead of returning them. A
        /// ReportType other than the three handled cases matches no case of the switch. Every line
        /// is then read and split but adds nothing to any page, counter or table. The page arrays
        /// and paging counters written here are neither created nor reset in this method, so they
        /// must already exist and hold their starting values when it is called.
        /// </summary>
        public void ExtractReport(string FilePath, RaldeVia.MiraVex.clsConstantsEnums.ReportType ReportType)
        {
            // FileMode.Open throws when the file does not exist. This call sits outside the try,
            // so that exception reaches the caller and never reaches the catch below. Once the
            // reader exists, the finally block closes it, and closing a StreamReader also closes
            // this stream.
            FileStream stream = new FileStream(FilePath, FileMode.Open);
            // A StreamReader built on a stream with no encoding argument decodes the text as
            // UTF-8, and switches encoding when the file starts with a byte order mark.
            StreamReader reader = new StreamReader(stream);
            // Every lookup table is rebuilt on each call, so client keys, names and totals from an
            // earlier file never mix into this one. The page counters (liTotalRecs, ReportCounter
            // and the per-exchange counters) and the Report, ReportBSE, ReportNSE and ReportALL
            // arrays are not reset here. Pages are always appended to with +=, so those arrays
            // keep whatever they held before this call.
            ClientListNSEKeyName = new Dictionary<string, int>();
            // Each KeyName table maps a trimmed client id to the page counter value at that
            // client's first record on that exchange. It is also the "seen before" test that
            // decides whether a client's totals start from zero.
            ClientListBSEKeyName = new Dictionary<string, int>();
            //client names
            ClientNameBSE = new Dictionary<string, string>();
            // Both name tables are keyed by the same trimmed client id as the KeyName tables, and
            // they get their one entry on the client's first row for that exchange. A later row
            // that carries a different name for the same id leaves the first name in place,
            // because the name is only added inside the "first seen" branch.
            ClientNameNSE = new Dictionary<string, string>();
            //Client type
            ClienttypeNSE = new Dictionary<string, string>();
            // Client type per client id. Trade and order rows copy it from the file, while net
            // position rows store the "Local " or "Remote" label worked out from the client
            // validation call. In every branch only the first row of a client on an exchange sets
            // it.
            ClienttypeBSE = new Dictionary<string, string>();
            //Traded Quantity Client Wise
            TotalBuySellNse = new Dictionary<string, double>();
            // Sum of the quantity column per client id. Only trade confirmation rows fill it, and
            // the sum is kept as a double, so a fractional quantity is added as it parses rather
            // than cut to a whole number.
            TotalBuySellBse = new Dictionary<string, double>();
            //Traded Value Client Wise
            TotalValueNse = new Dictionary<string, double>();
            // Sum of quantity × price per client id. Only trade confirmation rows fill it, and
            // after each row the sum is cut back to the user's decimal setting through
            // Moneyformat, as the trade branch shows.
            TotalValueBse = new Dictionary<string, double>();
            //On the file - line number
            ClientListBSERecords = new Dictionary<string, int>();
            // The Records tables hold, per client id, the exchange counter plus one at that
            // client's most recent row. Trade and net position rows move the entry on every row of
            // that client. Order rows never add or move it, so for an order file these tables stay
            // empty after the call.
            ClientListNSERecords = new Dictionary<string, int>();

            //Cnp Confirmation BSE/NSE
            CnpTotalBuySellNse = new Dictionary<string, string>();
            // The Cnp tables hold text pairs written as first value, '|', second value, with one
            // pair per client id. Only net position rows fill them, with four measures: buy|sell
            // quantity, buy|sell value, net quantity|net value and gross quantity|gross value.
            // These unsuffixed ones hold the RL book, and the Sl, Ol and Au sets further down hold
            // the other three books.
            CnpTotalBuySellBse = new Dictionary<string, string>();
            CnpTotalValueNse = new Dictionary<string, string>();
            CnpTotalValueBse = new Dictionary<string, string>();
            // Net pairs can hold negative numbers, because the net columns are summed as signed
            // values. A stored "-5|-1200" splits and parses back like any other pair.
            CnpNetNse = new Dictionary<string, string>();
            CnpNetBse = new Dictionary<string, string>();
            CnpGrossValueNse = new Dictionary<string, string>();
            CnpGrossValueBse = new Dictionary<string, string>();

            //Trade N Order
            ReportNseRl = new Dictionary<string, int>();
            // The Report{exchange}{book} tables map a client id to the exchange counter plus one
            // at that client's latest net position row in that book. The first row of a book adds
            // the entry and each later row of the same book replaces it, so the entry follows the
            // most recent row, not the first.
            ReportBseRl = new Dictionary<string, int>();
            ReportNseSl = new Dictionary<string, int>();
            ReportBseSl = new Dictionary<string, int>();
            ReportNseAu = new Dictionary<string, int>();
            ReportBseAu = new Dictionary<string, int>();
            ReportNseOl = new Dictionary<string, int>();
            // Only net position rows fill these eight book tables. Trade and order files leave
            // them empty.
            ReportBseOl = new Dictionary<string, int>();
            // These running totals are fields, not locals. Each one keeps its value from one row
            // to the next until a client's first net position row on an exchange sets it back to
            // zero. The unsuffixed and the Sl, Au and Ol sets are shared by the NSE and ALL
            // branches. The sets with Bse in the name are used only by the BSE branch.
            ldTotalBuyQty = 0;
            ldTotalSellQty = 0;
            ldTotalBuyValue = 0;
            ldTotalSellValue = 0;
            ldNetQty = 0;
            ldNetValue = 0;
            ldGrossQty = 0;
            ldGrossValue = 0;
            // Zeroing the running total fields matters only for the first seed written for a book.
            // Every accumulation step below reads its starting point from the stored text pair,
            // not from these fields. A value left in a field by one client's row therefore cannot
            // leak into another client's totals.
            ldTotalBuyQtyBse = 0;
            ldTotalSellQtyBse = 0;
            ldTotalBuyValueBse = 0;
            ldTotalSellValueBse = 0;
            ldNetQtyBse = 0;
            ldNetValueBse = 0;
            ldGrossQtyBse = 0;
            ldGrossValueBse = 0;
            // The BseAu set holds the scratch totals for AU book rows on BSE. It is overwritten
            // with stored pair plus row figures each time such a row is added.
            ldTotalBuyQtyBseAu = 0;
            ldTotalSellQtyBseAu = 0;
            ldTotalBuyValueBseAu = 0;
            ldTotalSellValueBseAu = 0;
            ldNetQtyBseAu = 0;
            ldNetValueBseAu = 0;
            ldGrossQtyBseAu = 0;
            ldGrossValueBseAu = 0;
            ldTotalBuyQtyBseOl = 0;
            ldTotalSellQtyBseOl = 0;
            ldTotalBuyValueBseOl = 0;
            ldTotalSellValueBseOl = 0;
            ldNetQtyBseOl = 0;
            ldNetValueBseOl = 0;
            ldGrossQtyBseOl = 0;
            ldGrossValueBseOl = 0;

            // The BseSl set plays the same role for SL book rows on BSE.
            ldTotalBuyQtyBseSl = 0;
            ldTotalSellQtyBseSl = 0;
            ldTotalBuyValueBseSl = 0;
            ldTotalSellValueBseSl = 0;
            ldNetQtyBseSl = 0;
            ldNetValueBseSl = 0;
            ldGrossQtyBseSl = 0;
            ldGrossValueBseSl = 0;

            // The unsuffixed Au, Ol and Sl sets are the scratch totals for those books on NSE and
            // on ALL rows alike. The unsuffixed plain set serves the RL book.
            ldTotalBuyQtyAu = 0;
            ldTotalSellQtyAu = 0;
            ldTotalBuyValueAu = 0;
            ldTotalSellValueAu = 0;
            ldNetQtyAu = 0;
            ldNetValueAu = 0;
            ldGrossQtyAu = 0;
            ldGrossValueAu = 0;
            ldTotalBuyQtyOl = 0;
            ldTotalSellQtyOl = 0;
            ldTotalBuyValueOl = 0;
            ldTotalSellValueOl = 0;
            ldNetQtyOl = 0;
            ldNetValueOl = 0;
            ldGrossQtyOl = 0;
            ldGrossValueOl = 0;
            // As with every set above, these fields only carry numbers between the read of a
            // stored pair and its rewrite within one row.
            ldTotalBuyQtySl = 0;
            ldTotalSellQtySl = 0;
            ldTotalBuyValueSl = 0;
            ldTotalSellValueSl = 0;
            ldNetQtySl = 0;
            ldNetValueSl = 0;
            ldGrossQtySl = 0;
            ldGrossValueSl = 0;
            //Cnp Confirmation BSE/NSE
            CnpTotalBuySellNseSl = new Dictionary<string, string>();
            // SL book pairs, with the same "first|second" layout as the RL pairs. Each pair is
            // built by joining two doubles around '|' and is split on that character when read
            // back.
            CnpTotalBuySellBseSl = new Dictionary<string, string>();
            CnpTotalValueNseSl = new Dictionary<string, string>();
            CnpTotalValueBseSl = new Dictionary<string, string>();
            CnpNetNseSl = new Dictionary<string, string>();
            CnpNetBseSl = new Dictionary<string, string>();
            CnpGrossValueNseSl = new Dictionary<string, string>();
            CnpGrossValueBseSl = new Dictionary<string, string>();


            // Per-client packed totals for the OL book.
            CnpTotalBuySellNseOl = new Dictionary<string, string>();
            CnpTotalBuySellBseOl = new Dictionary<string, string>();
            CnpTotalValueNseOl = new Dictionary<string, string>();
            CnpTotalValueBseOl = new Dictionary<string, string>();
            CnpNetNseOl = new Dictionary<string, string>();
            CnpNetBseOl = new Dictionary<string, string>();
            CnpGrossValueNseOl = new Dictionary<string, string>();
            CnpGrossValueBseOl = new Dictionary<string, string>();

            // Per-client packed totals for the AU book.
            CnpTotalBuySellNseAu = new Dictionary<string, string>();
            CnpTotalBuySellBseAu = new Dictionary<string, string>();
            CnpTotalValueNseAu = new Dictionary<string, string>();
            CnpTotalValueBseAu = new Dictionary<string, string>();
            CnpNetNseAu = new Dictionary<string, string>();
            CnpNetBseAu = new Dictionary<string, string>();
            CnpGrossValueNseAu = new Dictionary<string, string>();
            CnpGrossValueBseAu = new Dictionary<string, string>();
            // Tables for rows whose exchange field is "ALL". They mirror the BSE and NSE tables,
            // with their own page counter, ReportCounterALL.
            ClientListALLKeyName = new Dictionary<string, int>();
            // ClientListALLRecords follows the same rule as the BSE and NSE Records tables: the
            // counter plus one at the client's latest row. Only trade and net position rows move
            // it.
            ClientListALLRecords = new Dictionary<string, int>();
            ClientNameALL = new Dictionary<string, string>();
            ClienttypeALL = new Dictionary<string, string>();
            // These are the ALL counterparts of the trade quantity and value sums, filled only
            // when a trade row's exchange field is "ALL".
            TotalBuySellALL = new Dictionary<string, double>();
            TotalValueALL = new Dictionary<string, double>();
            // Per-book latest-page tables for ALL rows. As with BSE and NSE, only net position
            // rows fill them.
            ReportALLRl = new Dictionary<string, int>();
            ReportALLSl = new Dictionary<string, int>();
            ReportALLAu = new Dictionary<string, int>();
            ReportALLOl = new Dictionary<string, int>();
            // The ALL pair tables are grouped here by measure rather than by book. Each name still
            // carries its book suffix, and the unsuffixed name is the RL book.
            CnpTotalBuySellALL = new Dictionary<string, string>();
            CnpTotalBuySellALLAu = new Dictionary<string, string>();
            CnpTotalBuySellALLOl = new Dictionary<string, string>();
            CnpTotalBuySellALLSl = new Dictionary<string, string>();
            // Value pairs for ALL rows, buy value|sell value per client, one table per book.
            CnpTotalValueALL = new Dictionary<string, string>();
            CnpTotalValueALLAu = new Dictionary<string, string>();
            CnpTotalValueALLOl = new Dictionary<string, string>();
            CnpTotalValueALLSl = new Dictionary<string, string>();
            // Net pairs for ALL rows, net quantity|net value per client, one table per book.
            CnpNetALL = new Dictionary<string, string>();
            CnpNetALLAu = new Dictionary<string, string>();
            CnpNetALLOl = new Dictionary<string, string>();
            CnpNetALLSl = new Dictionary<string, string>();
            // Gross pairs for ALL rows, gross quantity|gross value per client, one table per book.
            CnpGrossValueALL = new Dictionary<string, string>();
            CnpGrossValueALLAu = new Dictionary<string, string>();
            CnpGrossValueALLOl = new Dictionary<string, string>();
            CnpGrossValueALLSl = new Dictionary<string, string>();


            // Any exception in the loop (a short line, an unknown product code, a number that does
            // not parse, a duplicate Add) ends the whole read at that row. Rows already appended
            // to the report pages stay there, and the exception is only logged.
            try
            {
                // lsValues is rebuilt for every line, and its length is whatever splitting that
                // line gives. Every column constant used below must therefore be lower than the
                // field count of every row that is not skipped. A shorter row throws
                // IndexOutOfRangeException and ends the read.
                string[] lsValues;
                string lsDetails = string.Empty;
                // EndOfStream is checked before each ReadLine, so inside the loop ReadLine has a
                // line to return. An empty file runs no pass of the loop and leaves every table
                // empty and every page and counter as it was before the call.
                while (!reader.EndOfStream)
                {
                    // Fields are split on '|' without trimming. Each field is trimmed where it is
                    // used. An empty line splits into a single empty field, so the first column
                    // lookup that follows throws and ends the read through the catch.
                    lsValues = reader.ReadLine().Split(Convert.ToChar("|"));
                    // The += appends below build the row from this empty string. Without the
                    // clear, each row's text would carry the text of every earlier row, and those
                    // rows would be appended to the pages again.
                    lsDetails = string.Empty;
                    // A row whose first field is exactly "*" is skipped entirely. It adds nothing
                    // to any page, count or total.
                    if (lsValues[0] != "*")
                    {
                        // The column index constants differ per report type: td_ for trade
                        // confirmations, olog_ for order confirmations and DNP_ for net positions.
                        // The same file layout is read with a different column map for each type.
                        switch (ReportType)
                        {
                            // Trade rows take their client key from the td_ClientId column.
                            // Besides being printed, each row adds to that client's quantity and
                            // value sums for its exchange.
                            case clsConstantsEnums.ReportType.TradeConfirmation:

                                // Clearing the shared string fields first means a value from the
                                // previous row can never leak into this one when a branch below
                                // leaves a field unset.
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;
                                lsProduct = string.Empty;
                                lsclienttype = string.Empty;
                                // Security id and instrument are trimmed once here and reused as
                                // they are. The later comparison with "EQUITY" and the segment
                                // lookup therefore see no spaces around them.
                                lsSecurityId = lsValues[td_SymbolSecID].Trim();
                                lsInstrument = lsValues[td_Instrument].Trim();

                                // Convert.ToString on a string returns that same string, so
                                // lsfield is just the trimmed product code that serves as the
                                // lookup key.
                                string lsfield = Convert.ToString(lsValues[td_Product].Trim());
                                // ProductValuesRev maps the product code in the file to its
                                // display text. An unknown code makes this indexer throw, which
                                // ends the whole read.
                                lsProduct = clsConstantsEnums.ProductValuesRev[lsfield];
                                // An EQUITY row has no expiry, option type or strike, so fixed
                                // placeholders are used and the columns still line up. The strike
                                // "0" is still passed through Moneyformat below, so equity rows
                                // show a formatted zero rather than a blank.
                                if (lsInstrument == "EQUITY")
                                {
                                    // The EQUITY test is an exact, case-sensitive match. An
                                    // instrument written any other way takes the else branch,
                                    // which reads the expiry, option type and strike columns from
                                    // the row.
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    // For any other instrument the expiry, option type and strike
                                    // are taken from the row. The option type comes from the
                                    // td_OrdType column, and the strike text is kept as read until
                                    // the segment rule formats it below.
                                    lsExpdate = lsValues[td_ExpiryDate].Trim();
                                    lsOptType = lsValues[td_OrdType].Trim();
                                    lsStrikePrice = lsValues[td_Strikeprice].Trim();
                                }

                                lsVWAPType = "";


                                // lsVWAPType is only a scratch buffer here. It holds the order or
                                // trade number first, then the formatted strike, price and value
                                // in turn.
                                lsVWAPType = lsValues[td_OrderTradeNo].Trim();
                                // Each row starts with "\r\n", so a page is a run of lines with a
                                // line break in front of every row, including the first. The pad
                                // widths here and below set the column layout, so a width changed
                                // here must also change in the page header that goes with it.
                                lsDetails += "\r\n" + lsVWAPType.PadRight(21) + "\t";
                                // PadRight and PadLeft only add spaces and never cut text. A value
                                // longer than its width, such as a 20-character time in the
                                // 18-wide column, pushes the rest of that row to the right.
                                lsDetails += lsValues[td_BookType].Trim().PadRight(2) + "\t";
                                // The order or trade time is copied as text and is not parsed, so
                                // any date format in the file reaches the page unchanged.
                                lsDetails += lsValues[td_OrdTrdDateTime].Trim().PadRight(18) + "\t";
                                // "EQUITY" is six characters, the same as this column width, so
                                // equity rows fill it exactly.
                                lsDetails += lsInstrument.PadRight(6) + "\t";
                                lsDetails += lsSecurityId.PadRight(15) + "\t";
                                // The expiry column has no trailing tab, so the strike that
                                // follows is right-aligned straight against it.
                                lsDetails += lsExpdate.PadRight(13);
                                // The buffer still holds the order or trade number at this point.
                                // Clearing it keeps that number out of the strike column when the
                                // instrument has no known segment and none of the three formats
                                // runs.
                                lsVWAPType = "";
                                // The number of decimals in the strike depends on the instrument's
                                // segment code: E uses ldDecOne, D uses ldDecTwo and F uses
                                // ldDecFour. An instrument missing from GetSegment, or with any
                                // other code, leaves the strike column blank but still padded to
                                // 10.
                                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(lsInstrument.ToString().Trim()))
                                {
                                    // Segment codes are compared exactly, so a code other than
                                    // "E", "D" or "F", in any case, falls through all three tests.
                                    if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument.Trim()] == "E")
                                    {
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecOne);
                                    }
                                    else if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument.Trim()] == "D")
                                    {
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecTwo);
                                    }
                                    else if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "F")
                                    {
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecFour);
                                    }
                                }
                                // The strike is right-aligned in 10 characters. An empty buffer
                                // gives ten spaces, so the following columns keep their place.
                                lsDetails += lsVWAPType.PadLeft(10) + "\t";
                                // The option type is left-aligned in 2 characters, which fits the
                                // "NA" placeholder of equity rows exactly.
                                lsDetails += lsOptType.PadRight(2) + "\t";
                                // The buy/sell flag is printed as read. It plays no part in the
                                // sums below, which add quantities without a sign.
                                lsDetails += lsValues[td_BuySellInd].Trim().PadRight(2) + "\t";
                                lsDetails += lsValues[td_Qty].Trim().PadLeft(6) + "\t";
                                lsVWAPType = "";
                                // Prices use the user's net position decimal setting, not the
                                // segment decimals used for the strike.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsValues[td_Price].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                // The formatted price is right-aligned in 15 characters.
                                lsDetails += lsVWAPType.PadLeft(15) + "\t";
                                lsVWAPType = "";
                                // The trade value is quantity times price, computed as a double
                                // and then formatted, for example 100 × 245.5 = 24550 shown with
                                // the configured decimals. A quantity or price that does not parse
                                // throws and ends the read.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Convert.ToDouble(lsValues[td_Qty].Trim()) * Convert.ToDouble(lsValues[td_Price].Trim())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsDetails += lsVWAPType.PadLeft(15) + "\t";
                                // Status is right-aligned in 7 characters and product text in 12,
                                // so short codes sit against the right edge of their columns.
                                lsDetails += lsValues[td_Status].Trim().PadLeft(7) + "\t";
                                // The row ends with a tab after the product, like every other
                                // column, and has no trailing line break. The next row's leading
                                // "\r\n" starts the new line.
                                lsDetails += lsProduct.PadLeft(12) + "\t";
                                // liTotalRecs counts every row that is not skipped, across all
                                // exchanges. It drives the paging of the combined report.
                                liTotalRecs++;
                                // Paging example: with liRecordSize 50, the 50th row makes
                                // liTotalRecs 50, and 50 % 50 is 0, so ReportCounter becomes 50 /
                                // 50 + 1 = 2. That row and the following ones go to Report[2],
                                // until the 100th row moves the counter to 3.
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    // If liRecordSize were 0, the modulo above would throw
                                    // DivideByZeroException on the first row, which would end the
                                    // read through the catch.
                                    ReportCounter = liTotalRecs / liRecordSize + 1;
                                }

                                // The combined report gets every row, whatever its exchange.
                                // Report[ReportCounter] must already exist at this index, because
                                // it is indexed directly here and is not grown.
                                Report[ReportCounter] = Report[ReportCounter] + lsDetails;

                                // Each exchange counter is tested against its own value but reset
                                // from the overall liTotalRecs. A page change on one exchange
                                // therefore lands on the page number of the combined report.
                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    // Trace with liRecordSize 50: once BSE rows have pushed
                                    // ReportCounterBSE to 50, and liTotalRecs is 120 on the
                                    // current row, the counter becomes 120 / 50 + 1 = 3. The next
                                    // BSE row then lands in ReportBSE[3]. The test runs on every
                                    // row, not only BSE rows, and a counter of 0 also passes it,
                                    // because 0 % 50 is 0.
                                    ReportCounterBSE = liTotalRecs / liRecordSize + 1;
                                }
                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    // Integer division drops the remainder. With liRecordSize 50,
                                    // a liTotalRecs of 149 gives 149 / 50 + 1 = 3, not a fraction.
                                    ReportCounterNSE = liTotalRecs / liRecordSize + 1;
                                }

                                if (ReportCounterALL % liRecordSize == 0)
                                {
                                    // Because each reset comes from liTotalRecs, an exchange with
                                    // few rows can skip several page numbers at once. For example,
                                    // if the ALL counter reaches 50 on the 400th row overall, it
                                    // becomes 400 / 50 + 1 = 9.
                                    ReportCounterALL = liTotalRecs / liRecordSize + 1;

                                    // This trace entry is written only when the ALL counter moves
                                    // to a new page.
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceData,
                                    "frmMDI : ExtractReport", "ReportCounterALL : " + ReportCounterALL.ToString());
                                }

                                // One trace entry per row records the trimmed exchange text,
                                // whatever it is, so the log grows with the number of rows read.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceData,
                                 "frmMDI : ExtractReport", "Got Exchange as : " + lsValues[td_Exchange].Trim());

                                // Exchange names are matched exactly after trimming, and only
                                // "BSE", "NSE" and "ALL" are handled. A row with any other
                                // exchange still went to the combined report above, but it updates
                                // no client table and no exchange page.
                                if (lsValues[td_Exchange].Trim() == "BSE")
                                {
                                    // The key is the trimmed id, so ids that differ only by spaces
                                    // around them count as one client. The Dictionary uses the
                                    // default ordinal comparer, so ids that differ in upper or
                                    // lower case count as different clients.
                                    if (!ClientListBSEKeyName.ContainsKey(lsValues[td_ClientId].Trim()))
                                    {
                                        // The running quantity and value restart at zero only for
                                        // a client's first row on this exchange. The quantity and
                                        // value of this row are added to them below.
                                        ldTotalQty = 0;
                                        ldTotalValue = 0;
                                        // KeyName stores the counter before this row's increment.
                                        // That is the ReportBSE index this first row is appended
                                        // to further down.
                                        ClientListBSEKeyName.Add(lsValues[td_ClientId].Trim(), ReportCounterBSE);
                                        // Records stores one more than that, which equals
                                        // ReportCounterBSE once this row's increment has run.
                                        ClientListBSERecords.Add(lsValues[td_ClientId].Trim(), ReportCounterBSE + 1);
                                        // Both sums are added as 0 and read back a few lines below
                                        // with this row's figures added. A client seen once
                                        // therefore ends with exactly that row's quantity and
                                        // value.
                                        TotalBuySellBse.Add(lsValues[td_ClientId].Trim(), ldTotalQty);
                                        TotalValueBse.Add(lsValues[td_ClientId].Trim(), ldTotalValue);
                                        // The client name is stored untrimmed in the trade branch.
                                        // The order and net position branches trim it.
                                        ClientNameBSE.Add(lsValues[td_ClientId].Trim(), lsValues[td_Clientname]);
                                        ClienttypeBSE.Add(lsValues[td_ClientId].Trim(), lsValues[td_clienttype].Trim());
                                    }
                                    else
                                    {
                                        // Remove followed by Add replaces the entry with the
                                        // current page position. A plain Add would throw for a
                                        // client that is already present.
                                        ClientListBSERecords.Remove(lsValues[td_ClientId].Trim());
                                        ClientListBSERecords.Add(lsValues[td_ClientId].Trim(), ReportCounterBSE + 1);
                                    }
                                    // The quantity adds up whatever is in the quantity column,
                                    // with no sign from the buy/sell flag. Buys and sells both
                                    // raise the client total.
                                    ldTotalQty = TotalBuySellBse[lsValues[td_ClientId].Trim()] + Convert.ToDouble(lsValues[td_Qty].Trim());
                                    // Value adds quantity × price for this row to the client's
                                    // running value.
                                    ldTotalValue = TotalValueBse[lsValues[td_ClientId].Trim()] + (Convert.ToDouble(lsValues[td_Qty].Trim()) * Convert.ToDouble(lsValues[td_Price].Trim()));

                                    lsVWAPType = "";
                                    // The running value is formatted to the user's decimal setting
                                    // and parsed back, so the stored total carries only those
                                    // decimals. For example, with 2 decimals, 10.004 is stored as
                                    // 10.00 before the next row is added to it.
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    ldTotalValue = Convert.ToDouble(lsVWAPType);
                                    // Both totals are replaced by removing them and adding them
                                    // again, because Dictionary.Add would throw on the existing
                                    // key.
                                    TotalBuySellBse.Remove(lsValues[td_ClientId].Trim());
                                    TotalValueBse.Remove(lsValues[td_ClientId].Trim());
                                    // Trace: a client's first BSE row with quantity 100 at price
                                    // 245.5 stores 100 and 24550. A second row of 50 at 240 raises
                                    // them to 150 and 24550 + 12000 = 36550.
                                    TotalBuySellBse.Add(lsValues[td_ClientId].Trim(), ldTotalQty);
                                    TotalValueBse.Add(lsValues[td_ClientId].Trim(), ldTotalValue);
                                    // The exchange page index is the counter value before it is
                                    // incremented, so this row lands on the page current at the
                                    // time it was read.
                                    ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + lsDetails;
                                    // The exchange counter advances by one per row of that
                                    // exchange. The modulo test at the start of the next row
                                    // decides when it jumps to a new page.
                                    ReportCounterBSE++;
                                }
                                else if (lsValues[td_Exchange].Trim() == "NSE")
                                {
                                    // Same per-client bookkeeping as the BSE branch, written to
                                    // the NSE tables.
                                    if (!ClientListNSEKeyName.ContainsKey(lsValues[td_ClientId].Trim()))
                                    {
                                        // The BSE and NSE tables are separate. A client id that
                                        // trades on both exchanges gets two independent sets of
                                        // sums, names and page entries.
                                        ldTotalQty = 0;
                                        ldTotalValue = 0;
                                        // As for BSE, this is the counter before this row's
                                        // increment, which is the ReportNSE index the row is
                                        // appended to below.
                                        ClientListNSEKeyName.Add(lsValues[td_ClientId].Trim(), ReportCounterNSE);
                                        ClientListNSERecords.Add(lsValues[td_ClientId].Trim(), ReportCounterNSE + 1);
                                        TotalBuySellNse.Add(lsValues[td_ClientId].Trim(), ldTotalQty);
                                        TotalValueNse.Add(lsValues[td_ClientId].Trim(), ldTotalValue);
                                        ClientNameNSE.Add(lsValues[td_ClientId].Trim(), lsValues[td_Clientname]);
                                        ClienttypeNSE.Add(lsValues[td_ClientId].Trim(), lsValues[td_clienttype].Trim());
                                    }
                                    else
                                    {
                                        ClientListNSERecords.Remove(lsValues[td_ClientId].Trim());
                                        ClientListNSERecords.Add(lsValues[td_ClientId].Trim(), ReportCounterNSE + 1);
                                    }
                                    // The NSE quantity sum is unsigned in the same way as the BSE
                                    // one. A sell of 30 after a buy of 100 gives a total of 130.
                                    ldTotalQty = TotalBuySellNse[lsValues[td_ClientId].Trim()] + Convert.ToDouble(lsValues[td_Qty].Trim());
                                    ldTotalValue = TotalValueNse[lsValues[td_ClientId].Trim()] + (Convert.ToDouble(lsValues[td_Qty].Trim()) * Convert.ToDouble(lsValues[td_Price].Trim()));

                                    lsVWAPType = "";
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    ldTotalValue = Convert.ToDouble(lsVWAPType);
                                    TotalBuySellNse.Remove(lsValues[td_ClientId].Trim());
                                    TotalValueNse.Remove(lsValues[td_ClientId].Trim());
                                    TotalBuySellNse.Add(lsValues[td_ClientId].Trim(), ldTotalQty);
                                    TotalValueNse.Add(lsValues[td_ClientId].Trim(), ldTotalValue);
                                    // The row goes to ReportNSE at the counter value that KeyName
                                    // recorded for a new client, before the increment.
                                    ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + lsDetails;
                                    ReportCounterNSE++;
                                }
                                else if (lsValues[td_Exchange].Trim() == "ALL")
                                {
                                    // Same per-client bookkeeping for rows whose exchange field is
                                    // "ALL", written to the ALL tables and ALL pages.
                                    if (!ClientListALLKeyName.ContainsKey(lsValues[td_ClientId].Trim()))
                                    {
                                        // ALL rows share the scratch fields ldTotalQty and
                                        // ldTotalValue with BSE and NSE. Both are recomputed from
                                        // the ALL sums before use, so nothing carries over between
                                        // exchanges.
                                        ldTotalQty = 0;
                                        ldTotalValue = 0;
                                        ClientListALLKeyName.Add(lsValues[td_ClientId].Trim(), ReportCounterALL);
                                        ClientListALLRecords.Add(lsValues[td_ClientId].Trim(), ReportCounterALL + 1);
                                        TotalBuySellALL.Add(lsValues[td_ClientId].Trim(), ldTotalQty);
                                        TotalValueALL.Add(lsValues[td_ClientId].Trim(), ldTotalValue);
                                        ClientNameALL.Add(lsValues[td_ClientId].Trim(), lsValues[td_Clientname]);
                                        ClienttypeALL.Add(lsValues[td_ClientId].Trim(), lsValues[td_clienttype].Trim());
                                    }
                                    else
                                    {
                                        ClientListALLRecords.Remove(lsValues[td_ClientId].Trim());
                                        ClientListALLRecords.Add(lsValues[td_ClientId].Trim(), ReportCounterALL + 1);
                                    }
                                    ldTotalQty = TotalBuySellALL[lsValues[td_ClientId].Trim()] + Convert.ToDouble(lsValues[td_Qty].Trim());
                                    ldTotalValue = TotalValueALL[lsValues[td_ClientId].Trim()] + (Convert.ToDouble(lsValues[td_Qty].Trim()) * Convert.ToDouble(lsValues[td_Price].Trim()));

                                    lsVWAPType = "";
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    ldTotalValue = Convert.ToDouble(lsVWAPType);
                                    TotalBuySellALL.Remove(lsValues[td_ClientId].Trim());
                                    TotalValueALL.Remove(lsValues[td_ClientId].Trim());
                                    TotalBuySellALL.Add(lsValues[td_ClientId].Trim(), ldTotalQty);
                                    TotalValueALL.Add(lsValues[td_ClientId].Trim(), ldTotalValue);
                                    // The ALL page gets the same text as the combined page already
                                    // received for this row.
                                    ReportALL[ReportCounterALL] = ReportALL[ReportCounterALL] + lsDetails;
                                    ReportCounterALL++;
                                }
                                // This trace entry is written after every trade row, whichever
                                // exchange branch ran, including none.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceData,
                                  "frmMDI : ExtractReport - Trade Confirmation", "ReportCounterALL : " + ReportCounterALL.ToString());

                                // ReportCounter is also incremented once per row, besides being
                                // reset on page boundaries. Its value between resets is therefore
                                // not the page index alone.
                                ReportCounter++;
                                // break leaves the switch, and the loop goes on to the next line
                                // of the file.
                                break;
                            // Order rows read the olog_ column map. The product, trail and basket
                            // columns are indexed for every row that is not skipped, so each such
                            // row must have all of them.
                            case clsConstantsEnums.ReportType.OrderConfirmation:

                                // Order confirmations also read the trail fields and the basket
                                // number. They are cleared first, like the other row fields.
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;
                                lsProduct = string.Empty;
                                lsclienttype = string.Empty;
                                lsClientname = string.Empty;
                                lsTrailDesc = string.Empty;
                                lsTrailBookProfitPrice = string.Empty;
                                lsTrlAtMktPrice = string.Empty;
                                lsClientOrderBasketNo = string.Empty;
                                // Client type and name come straight from the file for orders. Net
                                // positions work the client type out instead.
                                lsSecurityId = lsValues[olog_SymbolSecID].Trim();
                                lsInstrument = lsValues[olog_Instrument].Trim();
                                lsclienttype = lsValues[olog_clienttype].Trim();
                                lsClientname = lsValues[olog_Clientname].Trim();
                                string lsField = Convert.ToString(lsValues[olog_Product].Trim());
                                lsProduct = clsConstantsEnums.ProductValuesRev[lsField];
                                lsTrailDesc = lsValues[olog_TrailDesc].Trim();
                                lsTrailBookProfitPrice = lsValues[olog_TrailBookProfitPrice].Trim();
                                lsTrlAtMktPrice = lsValues[olog_TrlAtMktPrice].Trim();
                                lsClientOrderBasketNo = lsValues[olog_ClientOrderBasketNo].Trim();
                                // Same EQUITY placeholder rule as for trades, applied to the olog_
                                // columns.
                                if (lsInstrument == "EQUITY")
                                {
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    lsExpdate = lsValues[olog_ExpiryDate].Trim();
                                    lsOptType = lsValues[olog_OrdType].Trim();
                                    lsStrikePrice = lsValues[olog_Strikeprice].Trim();
                                }
                                lsVWAPType = "";
                                // An order whose status field is "E" shows -1 in place of its
                                // order number. Every other status shows the number from the file.
                                if (lsValues[olog_Status].Trim() == "E")
                                {
                                    // The "-1" text goes through the same 21-character padding as
                                    // a real order number, so the column width does not change for
                                    // these rows.
                                    lsVWAPType = "-1";
                                }
                                else
                                {
                                    lsVWAPType = lsValues[olog_OrderTradeNo].Trim();
                                }
                                // The layout is the same as a trade row up to the strike, but the
                                // price column is 10 wide instead of 15 and the value column is 16
                                // wide.
                                lsDetails += "\r\n" + lsVWAPType.PadRight(21) + "\t";
                                lsDetails += lsValues[olog_BookType].Trim().PadRight(2) + "\t";
                                lsDetails += lsValues[olog_OrdTrdDateTime].Trim().PadRight(18) + "\t";
                                lsDetails += lsInstrument.PadRight(6) + "\t";
                                lsDetails += lsSecurityId.PadRight(15) + "\t";
                                lsDetails += lsExpdate.PadRight(13);
                                // Cleared so that the order number does not appear in the strike
                                // column when the instrument has no known segment.
                                lsVWAPType = "";
                                // Unlike the trade branch, the instrument is not trimmed again
                                // before this lookup. It was already trimmed when read.
                                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(lsInstrument.ToString()))
                                {
                                    if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "E")
                                    {
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecOne);
                                    }
                                    else if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "D")
                                    {
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecTwo);
                                    }
                                    else if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "F")
                                    {
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecFour);
                                    }
                                }
                                lsDetails += lsVWAPType.PadLeft(10) + "\t";
                                lsDetails += lsOptType.PadRight(2) + "\t";
                                lsDetails += lsValues[olog_BuySellInd].Trim().PadRight(2) + "\t";
                                lsDetails += lsValues[olog_Qty].Trim().PadLeft(6) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsValues[olog_Price].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsDetails += lsVWAPType.PadLeft(10) + "\t";
                                lsVWAPType = "";
                                // The order value is quantity × price of this row, for example 200
                                // × 12.25 = 2450, formatted to the user's decimals. For orders it
                                // is only printed and never summed per client.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Convert.ToDouble(lsValues[olog_Qty].Trim()) * Convert.ToDouble(lsValues[olog_Price].Trim())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsDetails += lsVWAPType.PadLeft(16) + "\t";
                                // Status is left-aligned in 2 characters here, while the trade
                                // layout right-aligns it in 7.
                                lsDetails += lsValues[olog_Status].Trim().PadRight(2) + "\t";
                                // The product is padded to only 2 characters here, so longer
                                // product texts push the trailing columns to the right.
                                lsDetails += lsProduct.PadLeft(2) + "\t";
                                // DecodeTrailDesc turns the stored trail description into the text
                                // shown in the report. The trail prices and the basket number are
                                // appended as they appear in the file.
                                lsDetails += clsBALCommon.gobjclsFunction.DecodeTrailDesc(lsValues[olog_TrailDesc].Trim()).PadRight(15) + "\t";
                                // The trail prices are copied as text with no number formatting,
                                // each left-aligned in 25 characters.
                                lsDetails += lsValues[olog_TrailBookProfitPrice].Trim().PadRight(25) + "\t";
                                lsDetails += lsValues[olog_TrlAtMktPrice].Trim().PadRight(25) + "\t";
                                // The basket number ends the row, followed by a tab like every
                                // other column.
                                lsDetails += lsValues[olog_ClientOrderBasketNo].Trim().PadRight(2) + "\t";
                                // Order rows count toward liTotalRecs and the combined paging in
                                // the same way as trade rows.
                                liTotalRecs++;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = liTotalRecs / liRecordSize + 1;
                                }
                                Report[ReportCounter] = Report[ReportCounter] + lsDetails;
                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    ReportCounterBSE = liTotalRecs / liRecordSize + 1;
                                }
                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = liTotalRecs / liRecordSize + 1;
                                }
                                if (ReportCounterALL % liRecordSize == 0)
                                {
                                    ReportCounterALL = liTotalRecs / liRecordSize + 1;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceData,
                                    "frmMDI : ExtractReport - Order Confirmation", "ReportCounterALL : " + ReportCounterALL.ToString());
                                }
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceData,
                                 "frmMDI : ExtractReport - Order Confirmation", "Got Exchange as : " + lsValues[olog_Exchange].Trim());

                                // Orders record only a client's first page, name and type. They
                                // keep no quantity or value totals and no Records entry.
                                if (lsValues[olog_Exchange].Trim() == "BSE")
                                {
                                    // A client first seen on an order row gets its KeyName entry
                                    // at the current BSE counter, which is the index this row is
                                    // appended to below.
                                    if (!ClientListBSEKeyName.ContainsKey(lsValues[olog_ClientId].Trim()))
                                    {
                                        ClientListBSEKeyName.Add(lsValues[olog_ClientId].Trim(), ReportCounterBSE);
                                        // Unlike the trade branch, the name is trimmed before it
                                        // is stored.
                                        ClientNameBSE.Add(lsValues[olog_ClientId].Trim(), lsValues[olog_Clientname].Trim());
                                        ClienttypeBSE.Add(lsValues[olog_ClientId].Trim(), lsValues[olog_clienttype].Trim());
                                    }
                                    ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + lsDetails;
                                    ReportCounterBSE++;
                                }
                                else if (lsValues[olog_Exchange].Trim() == "NSE")
                                {
                                    if (!ClientListNSEKeyName.ContainsKey(lsValues[olog_ClientId].Trim()))
                                    {
                                        ClientListNSEKeyName.Add(lsValues[olog_ClientId].Trim(), ReportCounterNSE);
                                        ClientNameNSE.Add(lsValues[olog_ClientId].Trim(), lsValues[olog_Clientname].Trim());
                                        ClienttypeNSE.Add(lsValues[olog_ClientId].Trim(), lsValues[olog_clienttype].Trim());
                                    }
                                    ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + lsDetails;
                                    ReportCounterNSE++;
                                }
                                else if (lsValues[olog_Exchange].Trim() == "ALL")
                                {
                                    if (!ClientListALLKeyName.ContainsKey(lsValues[olog_ClientId].Trim()))
                                    {
                                        ClientListALLKeyName.Add(lsValues[olog_ClientId].Trim(), ReportCounterALL);
                                        ClientNameALL.Add(lsValues[olog_ClientId].Trim(), lsValues[olog_Clientname].Trim());
                                        ClienttypeALL.Add(lsValues[olog_ClientId].Trim(), lsValues[olog_clienttype].Trim());
                                    }
                                    ReportALL[ReportCounterALL] = ReportALL[ReportCounterALL] + lsDetails;
                                    ReportCounterALL++;
                                }

                                // Logged once per order row after the exchange branch, even when
                                // the exchange matched none of the three values.
                                clsBALCommon.gobjclsFunction.LogInformation(
                                 clsConstantsEnums.EnumLogFOR.TraceData,
                                 "frmMDI : ExtractReport - Order Confirmation",
                                 "ReportCounterALL : " + ReportCounterALL.ToString());
                                ReportCounter++;
                                break;
                            // Net position rows carry totals that are already aggregated: buy,
                            // sell, net and gross quantities and values, plus averages. This
                            // branch adds them up per client and per book type.
                            case clsConstantsEnums.ReportType.NetPositionReport:
                                // Net position rows key clients by the DNP_EntityId column rather
                                // than a client id column, and take the name from DNP_ClientName.
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;
                                lsProduct = string.Empty;
                                lsclienttype = string.Empty;
                                lsSecurityId = lsValues[DNP_SymbolSecID].Trim();
                                lsInstrument = lsValues[DNP_Instrument].Trim();
                                // lsfield is the local variable declared in the trade confirmation
                                // case. The C# switch shares one scope across its cases, and the
                                // variable is assigned here before use.
                                lsfield = Convert.ToString(lsValues[DNP_Product].Trim());
                                lsProduct = clsConstantsEnums.ProductValuesRev[lsfield];
                                if (lsInstrument == "EQUITY")
                                {
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    lsExpdate = lsValues[DNP_ExpiryDate].Trim();
                                    lsOptType = lsValues[DNP_OptType].Trim();
                                    lsStrikePrice = lsValues[DNP_Strikeprice].Trim();
                                }

                                // The book type and a '|' are written before the row's line break,
                                // so they end up at the end of the previous line of the page,
                                // ahead of this row's text.
                                lsDetails += lsValues[DNP_BookType].Trim() + "|";
                                // The instrument column is not padded, unlike the trade and order
                                // layouts. Its width follows the instrument text.
                                lsDetails += "\r\n" + lsInstrument + "\t";
                                // Security id and expiry keep the same widths as the trade and
                                // order layouts, 15 and 13, with no tab after the expiry.
                                lsDetails += lsSecurityId.PadRight(15) + "\t";
                                lsDetails += lsExpdate.PadRight(13);
                                // Cleared so that no earlier value reaches the strike column when
                                // the instrument has no known segment.
                                lsVWAPType = "";
                                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(lsInstrument.ToString()))
                                {
                                    if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "E")
                                    {
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecOne);
                                    }
                                    else if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "D")
                                    {
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecTwo);
                                    }
                                    else if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "F")
                                    {
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecFour);
                                    }
                                }
                                lsDetails += lsVWAPType.PadLeft(10) + "\t";
                                lsDetails += lsOptType.PadRight(2) + "\t";
                                // The buy quantity is trimmed and right-aligned in 6 characters.
                                // The sell, net and gross quantities below use wider columns of
                                // 12, 12 and 15.
                                lsDetails += lsValues[DNP_TotBuy].Trim().PadLeft(6) + "\t";
                                lsVWAPType = "";
                                // The buy value and buy average are each formatted to the user's
                                // decimals and right-aligned in 15 characters.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsValues[DNP_TotBuyVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsDetails += lsVWAPType.PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsValues[DNP_BuyAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsDetails += lsVWAPType.PadLeft(15) + "\t";
                                // Sell, net and gross quantities are padded without trimming, so
                                // any spaces from the file stay inside the column.
                                lsDetails += lsValues[DNP_TotSell].PadLeft(12) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsValues[DNP_TotSellVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsDetails += lsVWAPType.PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsValues[DNP_SellAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsDetails += lsVWAPType.PadLeft(15) + "\t";
                                lsDetails += lsValues[DNP_NetQty].PadLeft(12) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsValues[DNP_NetVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsDetails += lsVWAPType.PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsValues[DNP_NetAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                // The net average column is 17 wide, two more than the other money
                                // columns.
                                lsDetails += lsVWAPType.PadLeft(17) + "\t";
                                lsDetails += lsValues[DNP_GrossQty].PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsValues[DNP_GrossVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsDetails += lsVWAPType.PadLeft(15) + "\t";
                                // The product text is right-aligned in a 40-character column at
                                // the end of the row.
                                lsDetails += lsProduct.PadLeft(40) + "\t";

                                // Net position rows count toward the combined paging in the same
                                // way as trade and order rows.
                                liTotalRecs++;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = liTotalRecs / liRecordSize + 1;
                                }
                                Report[ReportCounter] = Report[ReportCounter] + lsDetails;
                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    ReportCounterBSE = liTotalRecs / liRecordSize + 1;
                                }
                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = liTotalRecs / liRecordSize + 1;
                                }
                                if (ReportCounterALL % liRecordSize == 0)
                                {
                                    ReportCounterALL = liTotalRecs / liRecordSize + 1;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceData,
                                    "frmMDI : ExtractReport - Net Position", "ReportCounterALL : " + ReportCounterALL.ToString());
                                }

                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceData,
                                 "frmMDI : ExtractReport - Net Position", "Got Exchange as : " + lsValues[DNP_Exchange].Trim());

                                // For a BSE row, the first row of a client zeroes the BSE scratch
                                // totals and registers the client. Every row then adds its figures
                                // into the pair set for its book type.
                                if (lsValues[DNP_Exchange].Trim() == "BSE")
                                {

                                    // The first net position row for a client on BSE sets all 32
                                    // BSE running totals to zero. These zeros are then stored in
                                    // the Cnp table for this row's book, and the row's figures are
                                    // added to them below.
                                    if (!ClientListBSEKeyName.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                    {
                                        ldTotalBuyQtyBse = 0;
                                        ldTotalSellQtyBse = 0;
                                        ldTotalBuyValueBse = 0;
                                        ldTotalSellValueBse = 0;
                                        ldNetQtyBse = 0;
                                        ldNetValueBse = 0;
                                        ldGrossQtyBse = 0;
                                        ldGrossValueBse = 0;
                                        ldTotalBuyQtyBseSl = 0;
                                        ldTotalSellQtyBseSl = 0;
                                        ldTotalBuyValueBseSl = 0;
                                        ldTotalSellValueBseSl = 0;
                                        ldNetQtyBseSl = 0;
                                        ldNetValueBseSl = 0;
                                        ldGrossQtyBseSl = 0;
                                        ldGrossValueBseSl = 0;
                                        ldTotalBuyQtyBseAu = 0;
                                        ldTotalSellQtyBseAu = 0;
                                        ldTotalBuyValueBseAu = 0;
                                        ldTotalSellValueBseAu = 0;
                                        ldNetQtyBseAu = 0;
                                        ldNetValueBseAu = 0;
                                        ldGrossQtyBseAu = 0;
                                        ldGrossValueBseAu = 0;
                                        ldTotalBuyQtyBseOl = 0;
                                        ldTotalSellQtyBseOl = 0;
                                        ldTotalBuyValueBseOl = 0;
                                        ldTotalSellValueBseOl = 0;
                                        ldNetQtyBseOl = 0;
                                        ldNetValueBseOl = 0;
                                        ldGrossQtyBseOl = 0;
                                        ldGrossValueBseOl = 0;
                                        // As in the trade branch, KeyName holds the BSE counter
                                        // before this row's increment, which is where the row is
                                        // appended.
                                        ClientListBSEKeyName.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE);
                                        ClientListBSERecords.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                        // The client name is trimmed for net position rows.
                                        ClientNameBSE.Add(lsValues[DNP_EntityId].Trim(), lsValues[DNP_ClientName].Trim());
                                        // ValidateClientD2C1 decides the client type: true gives
                                        // "Remote", false gives "Local ". "Local " carries a
                                        // trailing space so that both labels are six characters
                                        // wide.
                                        Remoteflag =
                                            clsBALCommon.gobjclsValidation.ValidateClientD2C1(lsValues[DNP_EntityId].Trim())
                                                ;
                                        if (!Remoteflag)
                                        {
                                            lsclienttype = "Local ";
                                        }
                                        else
                                        {
                                            lsclienttype = "Remote";
                                        }
                                        ClienttypeBSE.Add(lsValues[DNP_EntityId].Trim(), lsclienttype);
                                        // The first row seeds "0|0" entries only for its own book
                                        // type. Another book type gets its entry later, in the
                                        // else branch, the first time that client shows a row of
                                        // it.
                                        if (lsValues[DNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportBseRl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                // The page recorded for the book is the exchange
                                                // counter plus one, the same convention as
                                                // ClientListBSERecords.
                                                ReportBseRl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                            }
                                            // lstempBseNse is a scratch string reused for each
                                            // pair. Each assignment replaces it, so no text passes
                                            // from one pair to the next.
                                            lstempBseNse = string.Empty;
                                            // All BSE totals were set to 0 just above, so each
                                            // seed written here is the text "0|0". This is the
                                            // same as the literal seed used when a known client
                                            // shows a new book.
                                            lstempBseNse = ldTotalBuyQtyBse + "|" + ldTotalSellQtyBse;
                                            // For a new client, Add is safe only because the Cnp
                                            // tables are rebuilt on every call and this client id
                                            // has no entry in them yet.
                                            CnpTotalBuySellBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueBse + "|" + ldTotalSellValueBse;
                                            CnpTotalValueBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyBse + "|" + ldNetValueBse;
                                            CnpNetBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyBse + "|" + ldGrossValueBse;
                                            CnpGrossValueBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        }
                                        // The four book checks are separate ifs, but a row has one
                                        // book type, so at most one of them seeds anything.
                                        if (lsValues[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportBseSl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportBseSl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyBseSl + "|" + ldTotalSellQtyBseSl;
                                            CnpTotalBuySellBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueBseSl + "|" + ldTotalSellValueBseSl;
                                            CnpTotalValueBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyBseSl + "|" + ldNetValueBseSl;
                                            CnpNetBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyBseSl + "|" + ldGrossValueBseSl;
                                            CnpGrossValueBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        }
                                        if (lsValues[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportBseOl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportBseOl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyBseOl + "|" + ldTotalSellQtyBseOl;
                                            CnpTotalBuySellBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueBseOl + "|" + ldTotalSellValueBseOl;
                                            CnpTotalValueBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyBseOl + "|" + ldNetValueBseOl;
                                            CnpNetBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyBseOl + "|" + ldGrossValueBseOl;
                                            CnpGrossValueBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        }
                                        if (lsValues[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportBseAu.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportBseAu.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyBseAu + "|" + ldTotalSellQtyBseAu;
                                            CnpTotalBuySellBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueBseAu + "|" + ldTotalSellValueBseAu;
                                            CnpTotalValueBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyBseAu + "|" + ldNetValueBseAu;
                                            CnpNetBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyBseAu + "|" + ldGrossValueBseAu;
                                            CnpGrossValueBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        }
                                    }
                                    else
                                    {
                                        // A repeat client on BSE moves its last page pointer to
                                        // this row. A book type the client has not had before gets
                                        // its entry seeded with zeros. A book type already seen
                                        // just has its page pointer moved.
                                        ClientListBSERecords.Remove(lsValues[DNP_EntityId].Trim());
                                        ClientListBSERecords.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                        if (lsValues[DNP_BookType].Trim() == "RL")
                                        {
                                            // Only the first RL row of this client on BSE seeds
                                            // the RL pairs. Later rows keep the stored pair and
                                            // only add to it.
                                            if (!ReportBseRl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportBseRl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                // For a book the client already has, only the page
                                                // pointer moves. The pairs are left to the
                                                // accumulation step below.
                                                ReportBseRl.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportBseRl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                            }
                                        }
                                        if (lsValues[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportBseSl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportBseSl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportBseSl.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportBseSl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                            }
                                        }
                                        if (lsValues[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportBseOl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportBseOl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportBseOl.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportBseOl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                            }
                                        }
                                        if (lsValues[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportBseAu.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportBseAu.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportBseAu.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportBseAu.Add(lsValues[DNP_EntityId].Trim(), ReportCounterBSE + 1);
                                            }
                                        }

                                    }

                                    // This is where the row's figures are added. The stored packed
                                    // pair is split, each half gets this row's matching column
                                    // added, and the pair is written back. For example, a stored
                                    // "100|40" plus TotBuy 20 and TotSell 5 becomes "120|45".
                                    if (lsValues[DNP_BookType].Trim() == "RL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        // A book type other than RL, SL, OL or AU has no Cnp
                                        // entry, so none of these four blocks runs for it. Such a
                                        // row is only appended to the page.
                                        laRecordsBseNse = CnpTotalBuySellBse[lsValues[DNP_EntityId].Trim()].Split('|');
                                        // Net and gross figures are added as they appear in the
                                        // file. A negative net quantity lowers the client's net
                                        // total.
                                        ldTotalBuyQtyBse = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        // Trace: a stored "20|5" with TotBuy 30 and TotSell 10
                                        // gives ldTotalBuyQtyBse 50 and ldTotalSellQtyBse 15.
                                        ldTotalSellQtyBse = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBse[lsValues[DNP_EntityId].Trim()].Split('|');
                                        // Trace for values: a stored "1000|250.5" with TotBuyVal
                                        // 400 and TotSellVal 0 gives 1400 and 250.5.
                                        ldTotalBuyValueBse = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueBse = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBse[lsValues[DNP_EntityId].Trim()].Split('|');
                                        // Net quantity trace: a stored "-10|-2500" with NetQty 4
                                        // and NetVal 1000 gives -6 and -1500.
                                        ldNetQtyBse = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueBse = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBse[lsValues[DNP_EntityId].Trim()].Split('|');
                                        // Gross figures add in the same way. A client with two RL
                                        // rows of gross quantity 30 and 20 ends with 50.
                                        ldGrossQtyBse = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueBse = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        // The four pairs are removed and added again because
                                        // Dictionary.Add cannot overwrite an existing key.
                                        CnpTotalBuySellBse.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueBse.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetBse.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueBse.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyBse + "|" + ldTotalSellQtyBse;
                                        CnpTotalBuySellBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueBse + "|" + ldTotalSellValueBse;
                                        CnpTotalValueBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyBse + "|" + ldNetValueBse;
                                        CnpNetBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyBse + "|" + ldGrossValueBse;
                                        CnpGrossValueBse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                    }
                                    // The same accumulation for the SL book, using the BSE SL
                                    // running totals.
                                    if (lsValues[DNP_BookType].Trim() == "SL")
                                    {
                                        // SL rows read and write only the Sl pair tables and the
                                        // BseSl scratch fields, and leave the RL pairs untouched.
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellBseSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQtyBseSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBseSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueBseSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueBseSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBseSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueBseSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBseSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueBseSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellBseSl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueBseSl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetBseSl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueBseSl.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyBseSl + "|" + ldTotalSellQtyBseSl;
                                        CnpTotalBuySellBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueBseSl + "|" + ldTotalSellValueBseSl;
                                        CnpTotalValueBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyBseSl + "|" + ldNetValueBseSl;
                                        CnpNetBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyBseSl + "|" + ldGrossValueBseSl;
                                        CnpGrossValueBseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                    }
                                    // The same accumulation for the OL book, using the BSE OL
                                    // running totals.
                                    if (lsValues[DNP_BookType].Trim() == "OL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellBseOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQtyBseOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBseOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueBseOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueBseOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBseOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueBseOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBseOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueBseOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellBseOl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueBseOl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetBseOl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueBseOl.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyBseOl + "|" + ldTotalSellQtyBseOl;
                                        CnpTotalBuySellBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueBseOl + "|" + ldTotalSellValueBseOl;
                                        CnpTotalValueBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyBseOl + "|" + ldNetValueBseOl;
                                        CnpNetBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyBseOl + "|" + ldGrossValueBseOl;
                                        CnpGrossValueBseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                    }
                                    // The same accumulation for the AU book, using the BSE AU
                                    // running totals.
                                    if (lsValues[DNP_BookType].Trim() == "AU")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellBseAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQtyBseAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBseAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueBseAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueBseAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBseAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueBseAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBseAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueBseAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellBseAu.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueBseAu.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetBseAu.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueBseAu.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyBseAu + "|" + ldTotalSellQtyBseAu;
                                        CnpTotalBuySellBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueBseAu + "|" + ldTotalSellValueBseAu;
                                        CnpTotalValueBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyBseAu + "|" + ldNetValueBseAu;
                                        CnpNetBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyBseAu + "|" + ldGrossValueBseAu;
                                        CnpGrossValueBseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                    }
                                    // The row is appended to the BSE page even when its book type
                                    // matched none of the four handled types.
                                    ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + lsDetails;
                                    // The BSE counter advances once per BSE row, whatever its book
                                    // type.
                                    ReportCounterBSE++;
                                }
                                else if (lsValues[DNP_Exchange].Trim() == "NSE")
                                {
                                    // NSE keeps the same per-client, per-book bookkeeping as BSE,
                                    // but with the unsuffixed, Sl, Au and Ol running totals. Those
                                    // are the same fields the ALL branch uses. Because the book
                                    // type is a single value, the else-if chain here gives the
                                    // same outcome as the separate if statements in the BSE
                                    // branch.
                                    if (!ClientListNSEKeyName.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                    {
                                        // An NSE client's first row zeroes the unsuffixed, Sl, Au
                                        // and Ol sets that ALL rows also use. Each accumulation
                                        // step starts from the stored pair, so this zeroing does
                                        // not change any ALL client's totals.
                                        ldTotalBuyQty = 0;
                                        ldTotalSellQty = 0;
                                        ldTotalBuyValue = 0;
                                        ldTotalSellValue = 0;
                                        ldNetQty = 0;
                                        ldNetValue = 0;
                                        ldGrossQty = 0;
                                        ldGrossValue = 0;
                                        ldTotalBuyQtySl = 0;
                                        ldTotalSellQtySl = 0;
                                        ldTotalBuyValueSl = 0;
                                        ldTotalSellValueSl = 0;
                                        ldNetQtySl = 0;
                                        ldNetValueSl = 0;
                                        ldGrossQtySl = 0;
                                        ldGrossValueSl = 0;
                                        ldTotalBuyQtyAu = 0;
                                        ldTotalSellQtyAu = 0;
                                        ldTotalBuyValueAu = 0;
                                        ldTotalSellValueAu = 0;
                                        ldNetQtyAu = 0;
                                        ldNetValueAu = 0;
                                        ldGrossQtyAu = 0;
                                        ldGrossValueAu = 0;
                                        ldTotalBuyQtyOl = 0;
                                        ldTotalSellQtyOl = 0;
                                        ldTotalBuyValueOl = 0;
                                        ldTotalSellValueOl = 0;
                                        ldNetQtyOl = 0;
                                        ldNetValueOl = 0;
                                        ldGrossQtyOl = 0;
                                        ldGrossValueOl = 0;
                                        // KeyName and Records for NSE follow the BSE convention:
                                        // the counter before the increment, and the counter plus
                                        // one.
                                        ClientListNSEKeyName.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE);
                                        ClientListNSERecords.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                        ClientNameNSE.Add(lsValues[DNP_EntityId].Trim(), lsValues[DNP_ClientName].Trim());
                                        // Client type for NSE is worked out the same way as for
                                        // BSE, using ValidateClientD2C1 and the six-character
                                        // labels.
                                        Remoteflag =
                                            clsBALCommon.gobjclsValidation.ValidateClientD2C1(lsValues[DNP_EntityId].Trim())
                                                ;
                                        if (!Remoteflag)
                                        {
                                            lsclienttype = "Local ";
                                        }
                                        else
                                        {
                                            lsclienttype = "Remote";
                                        }
                                        ClienttypeNSE.Add(lsValues[DNP_EntityId].Trim(), lsclienttype);
                                        if (lsValues[DNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportNseRl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportNseRl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                            }
                                            // The NSE totals were set to 0 just above, so this
                                            // seed is "0|0" for the RL pairs.
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQty + "|" + ldTotalSellQty;
                                            CnpTotalBuySellNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValue + "|" + ldTotalSellValue;
                                            CnpTotalValueNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQty + "|" + ldNetValue;
                                            CnpNetNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQty + "|" + ldGrossValue;
                                            CnpGrossValueNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportNseSl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportNseSl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtySl + "|" + ldTotalSellQtySl;
                                            CnpTotalBuySellNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueSl + "|" + ldTotalSellValueSl;
                                            CnpTotalValueNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtySl + "|" + ldNetValueSl;
                                            CnpNetNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtySl + "|" + ldGrossValueSl;
                                            CnpGrossValueNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportNseOl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportNseOl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyOl + "|" + ldTotalSellQtyOl;
                                            CnpTotalBuySellNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueOl + "|" + ldTotalSellValueOl;
                                            CnpTotalValueNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyOl + "|" + ldNetValueOl;
                                            CnpNetNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyOl + "|" + ldGrossValueOl;
                                            CnpGrossValueNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportNseAu.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportNseAu.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyAu + "|" + ldTotalSellQtyAu;
                                            CnpTotalBuySellNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueAu + "|" + ldTotalSellValueAu;
                                            CnpTotalValueNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyAu + "|" + ldNetValueAu;
                                            CnpNetNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyAu + "|" + ldGrossValueAu;
                                            CnpGrossValueNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        }
                                    }
                                    else
                                    {
                                        // A repeat NSE client: the page pointer moves to this row,
                                        // and a book type new for this client is seeded with zeros.
                                        ClientListNSERecords.Remove(lsValues[DNP_EntityId].Trim());
                                        ClientListNSERecords.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                        if (lsValues[DNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportNseRl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportNseRl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                // Replacing the entry keeps it pointing at the
                                                // client's latest NSE row in this book.
                                                ReportNseRl.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportNseRl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                            }
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportNseSl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportNseSl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportNseSl.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportNseSl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                            }
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportNseOl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportNseOl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportNseOl.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportNseOl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                            }
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportNseAu.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportNseAu.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportNseAu.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportNseAu.Add(lsValues[DNP_EntityId].Trim(), ReportCounterNSE + 1);
                                            }
                                        }

                                    }

                                    // Adds this row's NSE figures to the client's packed pairs for
                                    // its book type.
                                    if (lsValues[DNP_BookType].Trim() == "RL")
                                    {
                                        // This read needs the client's RL pair to exist already.
                                        // The first-row branch and the repeat branch above both
                                        // create it for RL rows before this point, which is why
                                        // seeding must come before accumulation.
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellNse[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQty = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNse[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValue = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNse[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNse[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellNse.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueNse.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetNse.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueNse.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQty + "|" + ldTotalSellQty;
                                        CnpTotalBuySellNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValue + "|" + ldTotalSellValue;
                                        CnpTotalValueNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQty + "|" + ldNetValue;
                                        CnpNetNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQty + "|" + ldGrossValue;
                                        CnpGrossValueNse.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                    }
                                    else if (lsValues[DNP_BookType].Trim() == "SL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellNseSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQtySl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNseSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNseSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNseSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellNseSl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueNseSl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetNseSl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueNseSl.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtySl + "|" + ldTotalSellQtySl;
                                        CnpTotalBuySellNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueSl + "|" + ldTotalSellValueSl;
                                        CnpTotalValueNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtySl + "|" + ldNetValueSl;
                                        CnpNetNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtySl + "|" + ldGrossValueSl;
                                        CnpGrossValueNseSl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                    }
                                    else if (lsValues[DNP_BookType].Trim() == "OL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellNseOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQtyOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNseOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNseOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNseOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellNseOl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueNseOl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetNseOl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueNseOl.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyOl + "|" + ldTotalSellQtyOl;
                                        CnpTotalBuySellNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueOl + "|" + ldTotalSellValueOl;
                                        CnpTotalValueNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyOl + "|" + ldNetValueOl;
                                        CnpNetNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyOl + "|" + ldGrossValueOl;
                                        CnpGrossValueNseOl.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                    }
                                    else if (lsValues[DNP_BookType].Trim() == "AU")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellNseAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQtyAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNseAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNseAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNseAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellNseAu.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueNseAu.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetNseAu.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueNseAu.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyAu + "|" + ldTotalSellQtyAu;
                                        CnpTotalBuySellNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueAu + "|" + ldTotalSellValueAu;
                                        CnpTotalValueNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyAu + "|" + ldNetValueAu;
                                        CnpNetNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyAu + "|" + ldGrossValueAu;
                                        CnpGrossValueNseAu.Add(lsValues[DNP_EntityId].Trim(), lstempBseNse);
                                    }
                                    // The row goes to the NSE page at the counter value before the
                                    // increment.
                                    ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + lsDetails;
                                    ReportCounterNSE++;
                                }
                                else if (lsValues[DNP_Exchange].Trim() == "ALL")
                                {
                                    // Rows whose exchange is "ALL" follow the same per-client,
                                    // per-book bookkeeping, with their own tables and pages. They
                                    // share the running total fields with NSE.
                                    if (!ClientListALLKeyName.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                    {
                                        ldTotalBuyQty = 0;
                                        ldTotalSellQty = 0;
                                        ldTotalBuyValue = 0;
                                        ldTotalSellValue = 0;
                                        ldNetQty = 0;
                                        ldNetValue = 0;
                                        ldGrossQty = 0;
                                        ldGrossValue = 0;
                                        ldTotalBuyQtySl = 0;
                                        ldTotalSellQtySl = 0;
                                        ldTotalBuyValueSl = 0;
                                        ldTotalSellValueSl = 0;
                                        ldNetQtySl = 0;
                                        ldNetValueSl = 0;
                                        ldGrossQtySl = 0;
                                        ldGrossValueSl = 0;
                                        ldTotalBuyQtyAu = 0;
                                        ldTotalSellQtyAu = 0;
                                        ldTotalBuyValueAu = 0;
                                        ldTotalSellValueAu = 0;
                                        ldNetQtyAu = 0;
                                        ldNetValueAu = 0;
                                        ldGrossQtyAu = 0;
                                        ldGrossValueAu = 0;
                                        ldTotalBuyQtyOl = 0;
                                        ldTotalSellQtyOl = 0;
                                        ldTotalBuyValueOl = 0;
                                        ldTotalSellValueOl = 0;
                                        ldNetQtyOl = 0;
                                        ldNetValueOl = 0;
                                        ldGrossQtyOl = 0;
                                        ldGrossValueOl = 0;
                                        // ALL KeyName and Records use ReportCounterALL with the
                                        // same conventions as the other exchanges.
                                        ClientListALLKeyName.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL);
                                        ClientListALLRecords.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                        ClientNameALL.Add(lsValues[DNP_EntityId].Trim(), lsValues[DNP_ClientName].Trim());
                                        // The same remote check runs for ALL rows, once per new
                                        // ALL client, and feeds ClienttypeALL.
                                        Remoteflag =
                                            clsBALCommon.gobjclsValidation.ValidateClientD2C1(lsValues[DNP_EntityId].Trim())
                                                ;
                                        if (!Remoteflag)
                                        {
                                            lsclienttype = "Local ";
                                        }
                                        else
                                        {
                                            lsclienttype = "Remote";
                                        }
                                        ClienttypeALL.Add(lsValues[DNP_EntityId].Trim(), lsclienttype);
                                        if (lsValues[DNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportALLRl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportALLRl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            // lstempALL plays the same role for the ALL tables
                                            // that lstempBseNse plays for BSE and NSE.
                                            lstempALL = string.Empty;
                                            // The shared fields were set to 0 just above, so this
                                            // seed is "0|0" for the ALL RL pairs.
                                            lstempALL = ldTotalBuyQty + "|" + ldTotalSellQty;
                                            CnpTotalBuySellALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValue + "|" + ldTotalSellValue;
                                            CnpTotalValueALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQty + "|" + ldNetValue;
                                            CnpNetALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQty + "|" + ldGrossValue;
                                            CnpGrossValueALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportALLSl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportALLSl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQtySl + "|" + ldTotalSellQtySl;
                                            CnpTotalBuySellALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValueSl + "|" + ldTotalSellValueSl;
                                            CnpTotalValueALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQtySl + "|" + ldNetValueSl;
                                            CnpNetALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQtySl + "|" + ldGrossValueSl;
                                            CnpGrossValueALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportALLOl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportALLOl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQtyOl + "|" + ldTotalSellQtyOl;
                                            CnpTotalBuySellALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValueOl + "|" + ldTotalSellValueOl;
                                            CnpTotalValueALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQtyOl + "|" + ldNetValueOl;
                                            CnpNetALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQtyOl + "|" + ldGrossValueOl;
                                            CnpGrossValueALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportALLAu.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportALLAu.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQtyAu + "|" + ldTotalSellQtyAu;
                                            CnpTotalBuySellALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValueAu + "|" + ldTotalSellValueAu;
                                            CnpTotalValueALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQtyAu + "|" + ldNetValueAu;
                                            CnpNetALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQtyAu + "|" + ldGrossValueAu;
                                            CnpGrossValueALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        }
                                    }
                                    else
                                    {
                                        // A repeat ALL client: the page pointer moves to this row,
                                        // and a new book type is seeded with zeros.
                                        ClientListALLRecords.Remove(lsValues[DNP_EntityId].Trim());
                                        ClientListALLRecords.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                        if (lsValues[DNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportALLRl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                // A book first seen for a known ALL client is seeded
                                                // with the literal "0|0", the same text a first-row
                                                // seed writes.
                                                ReportALLRl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLRl.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportALLRl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportALLSl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportALLSl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLSl.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportALLSl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportALLOl.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportALLOl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLOl.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportALLOl.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                        else if (lsValues[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportALLAu.ContainsKey(lsValues[DNP_EntityId].Trim()))
                                            {
                                                ReportALLAu.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLAu.Remove(lsValues[DNP_EntityId].Trim());
                                                ReportALLAu.Add(lsValues[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }

                                    }
                                    // Adds this row's figures to the client's ALL pairs for its
                                    // book type. laRecordsBseNse is reused here as the split
                                    // buffer.
                                    if (lsValues[DNP_BookType].Trim() == "RL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        // The stored ALL pair plus this row's columns. For
                                        // example, "0|0" with TotBuy 10 and TotSell 4 becomes
                                        // "10|4".
                                        laRecordsBseNse = CnpTotalBuySellALL[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQty = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALL[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValue = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALL[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALL[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellALL.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueALL.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetALL.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueALL.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQty + "|" + ldTotalSellQty;
                                        CnpTotalBuySellALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValue + "|" + ldTotalSellValue;
                                        CnpTotalValueALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQty + "|" + ldNetValue;
                                        CnpNetALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQty + "|" + ldGrossValue;
                                        CnpGrossValueALL.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    else if (lsValues[DNP_BookType].Trim() == "SL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQtySl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLSl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellALLSl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueALLSl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetALLSl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueALLSl.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQtySl + "|" + ldTotalSellQtySl;
                                        CnpTotalBuySellALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValueSl + "|" + ldTotalSellValueSl;
                                        CnpTotalValueALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQtySl + "|" + ldNetValueSl;
                                        CnpNetALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQtySl + "|" + ldGrossValueSl;
                                        CnpGrossValueALLSl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    else if (lsValues[DNP_BookType].Trim() == "OL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQtyOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLOl[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellALLOl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueALLOl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetALLOl.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueALLOl.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQtyOl + "|" + ldTotalSellQtyOl;
                                        CnpTotalBuySellALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValueOl + "|" + ldTotalSellValueOl;
                                        CnpTotalValueALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQtyOl + "|" + ldNetValueOl;
                                        CnpNetALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQtyOl + "|" + ldGrossValueOl;
                                        CnpGrossValueALLOl.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    else if (lsValues[DNP_BookType].Trim() == "AU")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuy].Trim());
                                        ldTotalSellQtyAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSell].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_TotSellVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_NetQty].Trim());
                                        ldNetValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_NetVal].Trim());
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLAu[lsValues[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(lsValues[DNP_GrossQty].Trim());
                                        ldGrossValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(lsValues[DNP_GrossVal].Trim());
                                        CnpTotalBuySellALLAu.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpTotalValueALLAu.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpNetALLAu.Remove(lsValues[DNP_EntityId].Trim());
                                        CnpGrossValueALLAu.Remove(lsValues[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQtyAu + "|" + ldTotalSellQtyAu;
                                        CnpTotalBuySellALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValueAu + "|" + ldTotalSellValueAu;
                                        CnpTotalValueALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQtyAu + "|" + ldNetValueAu;
                                        CnpNetALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQtyAu + "|" + ldGrossValueAu;
                                        CnpGrossValueALLAu.Add(lsValues[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    // The row goes to the ALL page at the counter value before the
                                    // increment.
                                    ReportALL[ReportCounterALL] = ReportALL[ReportCounterALL] + lsDetails;
                                    ReportCounterALL++;
                                }

                                // One trace entry per net position row after the exchange branch,
                                // carrying the current ALL counter.
                                clsBALCommon.gobjclsFunction.LogInformation(
                                 clsConstantsEnums.EnumLogFOR.TraceData,
                                 "frmMDI : ExtractReport - Net Position",
                                 "ReportCounterALL : " + ReportCounterALL.ToString());
                                // ReportCounter advances once per net position row, as it does for
                                // the other two report types.
                                ReportCounter++;
                                break;

                        }
                    }

                } return;
            }
            catch (Exception ex)
            {
                // Every failure is logged as critical under these fixed labels, whatever the
                // report type. The method then returns normally, so the caller cannot tell a
                // partial read from a full one.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceData, "frmTradesDone",
                               "mobjSocketLayer_TC_INT_RPRT_ORDER_INST_LOG_RESP_Received", ex, "",
                               clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.CellBGCRed
                               , "", clsConstantsEnums.EnumRequestType.ResponseCame);
            }
            finally
            {
                // Close also closes the underlying FileStream. The finally block releases the file
                // on both success and failure, and Dispose after Close has nothing left to
                // release.
                reader.Close();
                reader.Dispose();
            }
            // The try block ends with its own return, so this return is reached only after the
            // catch has logged an exception.
            return;
        }
    }
}
