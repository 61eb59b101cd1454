/*
 * Reads one pipe-delimited export file and turns each line into a formatted report row, with the
 * layout, routing and bookkeeping chosen by ReportType. Every counted row is appended to the
 * combined Report buffer at ReportCounter, and most report types also append it to per-exchange or
 * per-book-type buffers, record where each client or entity starts and ends, and fold its numbers
 * into running totals kept in the form's fields. Paging rests on liTotalRecs and liRecordSize,
 * which, like the page buffers, the counters and lsClient, keep their values between calls, so
 * their starting state belongs to the caller. The rbWord option switches several layouts between a
 * Word form and a text form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.IO.Compression;

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : Form
    {
        /// <summary>
        /// Parses the pipe-delimited file at FilePath line by line and appends a formatted row per
        /// record to the paged Report buffers. Depending on ReportType, it also appends to the
        /// per-exchange and per-book-type buffers and updates the per-client, per-entity and
        /// file-wide totals. All those dictionaries and totals are reset at the start, so every
        /// call describes one file only. The page counters and lsClient are not reset here.
        /// </summary>
        public void ExtractReport(String FilePath, clsConstantsEnums.ReportType ReportType)
        {
            // Local to this call, so it starts empty every time. Only the client flash case writes
            // it. It receives the display name resolved from the row's client id and is then
            // compared with lsClient, a form field that still holds the last name seen, possibly
            // from an earlier call. The heading logic needs both values: this local carries the
            // current row's name, and lsClient carries the previous row's.
            String lsCurrentClientName = string.Empty;
            // The file is opened before the try block, so a missing or locked file throws to the
            // caller and never reaches the log call in the catch below.
            StreamReader objReader = new StreamReader(new FileStream(FilePath, FileMode.Open));
            // The KeyName dictionaries map each client to the counter of their first row on that
            // exchange. The Records dictionaries map each client to one past their latest row.
            ClientListNSEKeyName = new Dictionary<string, int>();
            ClientListBSEKeyName = new Dictionary<string, int>();
            // TotalBuySellNse and TotalValueNse map a client id to two doubles, a running quantity
            // sum and a running value sum. Only the trade log and exercise log cases read or write
            // them. Each seeds zero on a client's first NSE row and replaces the entry on every
            // later row. After any other report type these dictionaries are left empty by this
            // reset, so they carry data only after one of those two report types.
            TotalBuySellNse = new Dictionary<string, double>();
            TotalBuySellBse = new Dictionary<string, double>();
            TotalValueNse = new Dictionary<string, double>();
            TotalValueBse = new Dictionary<string, double>();
            // The Records dictionaries are filled only where an end marker is kept: the trade log,
            // exercise log and client net position cases. The order logs, the order status log,
            // the depository case and the bank case store only start counters in the KeyName
            // dictionaries, so after those reports the Records dictionaries stay empty. Each entry
            // is rewritten on every row for its client, so at the end of the file it points one
            // past that client's final row on the exchange.
            ClientListBSERecords = new Dictionary<string, int>();
            ClientListNSERecords = new Dictionary<string, int>();
            // The Cnp dictionaries hold running totals as "a|b" strings per client, one dictionary
            // per pair: buy and sell quantity, buy and sell value, net quantity and value, gross
            // quantity and value.
            CnpTotalBuySellNse = new Dictionary<string, string>();
            // The BSE pair dictionaries mirror the NSE ones and are touched only by the client net
            // position case. Each value holds two numbers joined by '|', for example "125|50".
            // Every row for a client splits the stored text, adds the row's figures and writes the
            // joined result back. The string is therefore both the running total and its only
            // storage; nothing else in this method keeps these per-client sums.
            CnpTotalBuySellBse = new Dictionary<string, string>();
            CnpTotalValueNse = new Dictionary<string, string>();
            CnpTotalValueBse = new Dictionary<string, string>();
            CnpNetNse = new Dictionary<string, string>();
            CnpNetBse = new Dictionary<string, string>();
            CnpGrossValueNse = new Dictionary<string, string>();
            CnpGrossValueBse = new Dictionary<string, string>();
            // These map a client id to one past the exchange counter of that client's latest row
            // in one book type. For example, ReportBseSl covers BSE rows of book type SL. Only the
            // client net position case fills them. For a client already seen on the exchange,
            // whether the client is present here also decides whether the four pair strings for
            // that book type still need zero seeds before accumulation, so an entry here goes
            // together with its four pairs.
            ReportNseRl = new Dictionary<string, int>();
            ReportBseRl = new Dictionary<string, int>();
            ReportNseSl = new Dictionary<string, int>();
            ReportBseSl = new Dictionary<string, int>();
            ReportNseAu = new Dictionary<string, int>();
            ReportBseAu = new Dictionary<string, int>();
            ReportNseOl = new Dictionary<string, int>();
            ReportBseOl = new Dictionary<string, int>();

            // These file-wide totals start at zero for every call. The net-position branches also
            // zero them again when a new client or entity is first seen.
            ldTotalBuyQty = 0; 
            // The unsuffixed fields carry the RL book totals for NSE rows and for rows marked ALL
            // in the net-position cases. They are form fields, not locals, so whatever the last
            // processed row left in them remains after this method returns. Because of this reset,
            // a call that reads no net-position rows ends with all of them at zero rather than
            // with the previous file's figures.
            ldTotalSellQty = 0; 
            ldTotalBuyValue = 0; 
            ldTotalSellValue = 0; 
            ldNetQty = 0;
            ldNetValue = 0;
            ldGrossQty = 0;
            ldGrossValue = 0;

            // The Bse fields hold BSE RL totals. The detailed and consolidated net position cases
            // add each row to them with +=, so they sum the whole file. The client net position
            // case instead assigns them from a client's stored pair plus the row. After that case
            // they hold the running totals of the last client whose BSE RL row was processed, not
            // totals for the file.
            ldTotalBuyQtyBse = 0;
            ldTotalSellQtyBse = 0;
            ldTotalBuyValueBse = 0;
            ldTotalSellValueBse = 0;
            ldNetQtyBse = 0;
            ldNetValueBse = 0;
            ldGrossQtyBse = 0;
            ldGrossValueBse = 0;

            // The BseAu fields collect BSE rows of book type AU. In the detailed and consolidated
            // cases their branch is the final else after RL, SL and OL, so they also take BSE rows
            // with any other book type, including an empty one. A row whose book type is spelt
            // differently therefore raises these totals instead of being dropped from them.
            ldTotalBuyQtyBseAu = 0;
            ldTotalSellQtyBseAu = 0;
            ldTotalBuyValueBseAu = 0;
            ldTotalSellValueBseAu = 0;
            ldNetQtyBseAu = 0;
            ldNetValueBseAu = 0;
            ldGrossQtyBseAu = 0;
            ldGrossValueBseAu = 0;

            // The BseOl fields collect only BSE rows whose trimmed book type is exactly OL. The
            // comparison is case-sensitive, so a lowercase "ol" falls through to the AU totals in
            // the detailed and consolidated cases and to no totals in the client net position
            // case.
            ldTotalBuyQtyBseOl = 0;
            ldTotalSellQtyBseOl = 0;
            ldTotalBuyValueBseOl = 0;
            ldTotalSellValueBseOl = 0;
            ldNetQtyBseOl = 0;
            ldNetValueBseOl = 0;
            ldGrossQtyBseOl = 0;
            ldGrossValueBseOl = 0;

            // The BseSl fields collect BSE rows with book type SL. Like every set here, they are
            // zeroed at the start of each call and again when the client net position case meets a
            // client on BSE for the first time, so that the seed strings built from them start at
            // zero.
            ldTotalBuyQtyBseSl = 0;
            ldTotalSellQtyBseSl = 0;
            ldTotalBuyValueBseSl = 0;
            ldTotalSellValueBseSl = 0;
            ldNetQtyBseSl = 0;
            ldNetValueBseSl = 0;
            ldGrossQtyBseSl = 0;
            ldGrossValueBseSl = 0;

            // The Au fields without an exchange suffix serve both NSE and ALL rows of book type
            // AU. In the detailed and consolidated cases they also take any NSE or ALL row whose
            // book type is not RL, SL or OL. Because of this sharing, a detailed file that mixes
            // NSE and ALL rows adds both into the same totals.
            ldTotalBuyQtyAu = 0;
            ldTotalSellQtyAu = 0;
            ldTotalBuyValueAu = 0;
            ldTotalSellValueAu = 0;
            ldNetQtyAu = 0;
            ldNetValueAu = 0;
            ldGrossQtyAu = 0;
            ldGrossValueAu = 0;

            // The Ol fields without an exchange suffix hold the OL totals of NSE and ALL rows.
            // They also serve as seeds for a client's or entity's OL pair strings in the client
            // and consolidated net position cases, which zero them just before building the seeds.
            ldTotalBuyQtyOl = 0;
            ldTotalSellQtyOl = 0;
            ldTotalBuyValueOl = 0;
            ldTotalSellValueOl = 0;
            ldNetQtyOl = 0;
            ldNetValueOl = 0;
            ldGrossQtyOl = 0;
            ldGrossValueOl = 0;

            // The Sl fields follow the same NSE and ALL sharing as the Ol and Au sets. They seed
            // the SL pair strings when a new client or entity is first seen, and the detailed and
            // consolidated cases add NSE and ALL SL rows into them.
            ldTotalBuyQtySl = 0;
            ldTotalSellQtySl = 0;
            ldTotalBuyValueSl = 0;
            ldTotalSellValueSl = 0;
            ldNetQtySl = 0;
            ldNetValueSl = 0;
            ldGrossQtySl = 0;
            ldGrossValueSl = 0;

            // One set of string-pair dictionaries per book type. The unsuffixed sets above serve
            // RL.
            CnpTotalBuySellNseSl = new Dictionary<string, string>();
            // There is one set of four pair dictionaries per exchange and book type, keyed by
            // client id. The unsuffixed sets created earlier serve RL. Only the client net
            // position case writes any of them, so every other report type leaves all of them
            // empty after this reset.
            CnpTotalBuySellBseSl = new Dictionary<string, string>();
            CnpTotalValueNseSl = new Dictionary<string, string>();
            CnpTotalValueBseSl = new Dictionary<string, string>();
            CnpNetNseSl = new Dictionary<string, string>();
            CnpNetBseSl = new Dictionary<string, string>();
            CnpGrossValueNseSl = new Dictionary<string, string>();
            CnpGrossValueBseSl = new Dictionary<string, string>();

            // The OL pair dictionaries are seeded the first time a client has an OL row on the
            // exchange. They are then updated on every later OL row of that client, through the
            // same split, add and rejoin cycle as RL.
            CnpTotalBuySellNseOl = new Dictionary<string, string>();
            CnpTotalBuySellBseOl = new Dictionary<string, string>();
            CnpTotalValueNseOl = new Dictionary<string, string>();
            CnpTotalValueBseOl = new Dictionary<string, string>();
            CnpNetNseOl = new Dictionary<string, string>();
            CnpNetBseOl = new Dictionary<string, string>();
            CnpGrossValueNseOl = new Dictionary<string, string>();
            CnpGrossValueBseOl = new Dictionary<string, string>();

            // The AU pair dictionaries complete the set. A book type outside RL, SL, OL and AU has
            // no dictionary, so the client net position case keeps no per-client totals for it,
            // although the row itself is still listed.
            CnpTotalBuySellNseAu = new Dictionary<string, string>();
            CnpTotalBuySellBseAu = new Dictionary<string, string>();
            CnpTotalValueNseAu = new Dictionary<string, string>();
            CnpTotalValueBseAu = new Dictionary<string, string>();
            CnpNetNseAu = new Dictionary<string, string>();
            CnpNetBseAu = new Dictionary<string, string>();
            CnpGrossValueNseAu = new Dictionary<string, string>();
            CnpGrossValueBseAu = new Dictionary<string, string>();

            // Any exception inside this loop ends the whole read. Rows already appended to the
            // page buffers stay, so the report is cut short at the failing line rather than
            // skipping just that line.
            try
            {
                // RowRecord holds the fields of the current line only. Each Split replaces it, so
                // no field from an earlier line can reach the next iteration. All cases index it
                // by fixed constants named after their report type.
                String[] RowRecord;
                // ValueString collects one formatted row. Every case builds it by repeated
                // concatenation onto the text it already holds, so its starting value at each
                // iteration decides whether a row begins clean.
                String ValueString = string.Empty;
                // EndOfStream is checked before every read. An empty file skips the loop entirely:
                // nothing is appended, liTotalRecs and every counter keep their values, and the
                // dictionaries stay as freshly created above. The totals stay at the zero they
                // were just given.
                while (!objReader.EndOfStream)
                {
                    // Fields are read by fixed index, so a line with fewer pipe-separated fields
                    // than the largest index used in its case throws IndexOutOfRangeException.
                    // That stops the read at the outer catch.
                    RowRecord = objReader.ReadLine().Split(Convert.ToChar("|"));
                    // Without this reset each row would begin with the text of every earlier row,
                    // because all the cases append with ValueString = ValueString + ... and none
                    // assigns the row fresh.
                    ValueString = string.Empty;
                    // A line whose first field is "*" is skipped entirely. It adds nothing to the
                    // buffers and does not advance liTotalRecs.
                    if (RowRecord[0] == "*")
                    {
                        // The marker must be the whole first field and is compared without Trim. A
                        // line "*|x" is skipped, but " *|x" with a leading space goes on to its
                        // report case and is processed as data, usually failing on the field
                        // conversions.
                        continue;
                    }
                    // Each case builds ValueString and then does its own paging and routing; no
                    // step is shared after the switch. A change to how rows are counted or paged
                    // therefore has to be repeated in every case that pages, because nothing
                    // outside the cases applies it.
                    switch (ReportType)
                    {
                        // The trade log case writes one executed trade per line. Per client and
                        // exchange it keeps the counter of the first row, an end marker one past
                        // the latest row, a quantity sum over both sides and a value sum that is
                        // rounded after each row.
                        case clsConstantsEnums.ReportType.TradeLogReport:
                            {
                                // These security fields are form fields shared by several cases,
                                // so they are cleared before each row. lsSymbol is cleared but not
                                // set in this case; the row shows the security id instead of a
                                // symbol.
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;

                                // The security id goes into the row as read, only trimmed. Unlike
                                // the order instruction case, no Security table lookup is made, so
                                // instrument, expiry and strike all come straight from the line as
                                // well.
                                lsSecurityId = RowRecord[td_SymbolSecID].Trim();
                                lsInstrument = RowRecord[td_Instrument].Trim();

                                // Equity rows have no expiry, option type or strike in the file,
                                // so fixed placeholders are used. The strike of "0" still goes
                                // through the segment formatting below.
                                if (lsInstrument == "EQUITY")
                                {
                                    // The test is an exact match on the trimmed text. An
                                    // instrument written "Equity" or "EQ" takes the other branch,
                                    // where expiry, option type and strike are read from the row.
                                    // The strike "0" set here still passes through the segment
                                    // formatting below, so an equity row's strike column depends
                                    // on whether EQUITY is a key of GetSegment.
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    // Derivative rows read the option type from the td_OrdType
                                    // position. Expiry and strike are kept as trimmed text, and
                                    // only the strike is reformatted later.
                                    lsExpdate = RowRecord[td_ExpiryDate].Trim();
                                    lsOptType = RowRecord[td_OrdType].Trim();
                                    lsStrikePrice = RowRecord[td_Strikeprice].Trim();
                                }

                                // rbWord switches between the Word layout (exchange first, client
                                // id last, "\n" row end) and the text layout (leading CRLF, padded
                                // order number).
                                if (rbWord.Checked)
                                {
                                    // In Word mode each row opens with the exchange and then the
                                    // order or trade number, tab-separated, with no line break
                                    // before them. The line break comes at the end of the row
                                    // instead, after the client id.
                                    ValueString = ValueString + RowRecord[td_Exchange].Trim() + "\t";
                                    // Word mode sends the trade number through Moneyformat with
                                    // zero decimals, while text mode writes the trimmed raw text.
                                    // The same trade can therefore show its number differently in
                                    // the two layouts.
                                    ValueString = ValueString + clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[td_OrderTradeNo].Trim(), 0) + "\t";
                                }
                                else
                                {
                                    // lsVWAPType is a form field used here as scratch text. It is
                                    // cleared and reassigned for the trade number, the strike, the
                                    // price and the value in turn, so at any point its content is
                                    // whichever column was formatted last.
                                    lsVWAPType = "";
                                    lsVWAPType = RowRecord[td_OrderTradeNo].Trim();

                                    // In text mode each row starts with CRLF. In Word mode the row
                                    // instead ends with "\n" after the client id (see further
                                    // down), so the two modes delimit rows at opposite ends.
                                    ValueString = ValueString + "\r\n" + lsVWAPType.PadRight(21) + "\t";
                                }
                                // PadRight only adds spaces and never shortens. A two-letter book
                                // type such as RL fills its column exactly, while a longer value
                                // is written whole and pushes every later column of the row to the
                                // right.
                                ValueString = ValueString + RowRecord[td_BookType].Trim().PadRight(2) + "\t";
                                // The order or trade date-time is padded to 18 characters. A
                                // 12-character value, for example, gains six trailing spaces
                                // before the tab, so the next column starts at the same position
                                // on every row.
                                ValueString = ValueString + RowRecord[td_OrdTrdDateTime].Trim().PadRight(18) + "\t";
                                // The instrument is left-aligned in 6 characters. EQUITY fills the
                                // width exactly, and longer names keep their full length.
                                ValueString = ValueString + (lsInstrument).PadRight(6) + "\t";
                                ValueString = ValueString + (lsSecurityId).PadRight(15) + "\t";
                                // Expiry is padded to 13 with no tab after it. The right-aligned
                                // strike column that follows starts immediately after these 13
                                // characters, and its own leading spaces act as the separator.
                                ValueString = ValueString + lsExpdate.PadRight(13);
                                //Changes done for numeric format for strike price
                                lsVWAPType = "";
                                // The strike is formatted only when the instrument is in
                                // GetSegment. Otherwise an empty string is padded to width 10, so
                                // the column keeps its width but shows blank.
                                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(lsInstrument.ToString().Trim()))
                                {
                                    // The number of strike decimals depends on the segment code:
                                    // ldDecOne for "E", ldDecTwo for "D", ldDecFour for "F".
                                    if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument.Trim()] == "E")
                                    {
                                        // Only the decimal-count argument differs between the
                                        // three branches, which all format the same lsStrikePrice.
                                        // A segment code other than E, D or F leaves lsVWAPType
                                        // empty, which prints the same blank column as an
                                        // instrument missing from GetSegment.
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
                                // PadLeft right-aligns the strike in 10 characters, so a
                                // 6-character result such as 250.00 gets four leading spaces. An
                                // empty strike becomes ten spaces, which keeps every later column
                                // aligned.
                                ValueString = ValueString + lsVWAPType.PadLeft(10) + "\t";

                                // Equity rows print NA here. Other rows print the trimmed
                                // option-type field, left-aligned to 2.
                                ValueString = ValueString + lsOptType.PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[td_BuySellInd].Trim().PadRight(2) + "\t";
                                // Quantity is right-aligned to 6 as text, with no numeric check at
                                // this point. The value column below parses it and throws if it is
                                // not a number.
                                ValueString = ValueString + RowRecord[td_Qty].Trim().PadLeft(6) + "\t";
                                lsVWAPType = "";
                                // Price is formatted with the user's UserDeimalPrcNetPosition
                                // setting. The same setting is used for the value column and for
                                // the rounded value totals further down, so the row and the totals
                                // show matching precision.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[td_Price].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";

                                lsVWAPType = "";
                                // Trade value is computed here from quantity times price, not read
                                // from the file. Non-numeric quantity or price throws and ends the
                                // read.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Convert.ToDouble(RowRecord[td_Qty].Trim()) * Convert.ToDouble(RowRecord[td_Price].Trim())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                // For example, quantity 100 at price 12.5 gives 1250, which is
                                // formatted with the user's decimal setting and right-aligned in
                                // 15 characters.
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                // Status is right-aligned to 7, while the order status log
                                // right-aligns it to 3 and the order log left-aligns it to 5.
                                ValueString = ValueString + RowRecord[td_Status].Trim().PadLeft(7) + "\t";
                                if (rbWord.Checked)
                                {
                                    // Only the Word layout has a client column, placed last and
                                    // followed by a newline. The text layout carries no client id
                                    // and no trailing line ending, and relies on the next row's
                                    // leading CRLF.
                                    ValueString = ValueString + RowRecord[td_ClientId].Trim() + "\n";
                                }

                                // liTotalRecs counts every non-skipped row across all exchanges
                                // and drives all the page rollovers.
                                liTotalRecs += 1;
                                // Page rollover: once liTotalRecs reaches a multiple of
                                // liRecordSize, the counter jumps to the next page index. With
                                // liRecordSize 50, the 50th record sets ReportCounter to 50 / 50 +
                                // 1 = 2, and the 100th sets it to 3.
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                // ReportCounter also rises by one after every row at the end of
                                // this case, so between rollovers consecutive rows go into
                                // consecutive slots. For example, a ReportCounter of 49 at the
                                // 50th record is reset to 2, the row is appended to slot 2, and
                                // the counter then moves on to 3.
                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                // The exchange counters are tested on their own value but reset
                                // from liTotalRecs. An exchange page therefore only restarts when
                                // that exchange's own counter lands on a multiple of liRecordSize.
                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    // For example, with liRecordSize 50, a ReportCounterBSE of 50
                                    // and liTotalRecs at 120, the BSE counter becomes 120 / 50 + 1
                                    // = 3 before any BSE row is placed.
                                    ReportCounterBSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    // The NSE counter is tested on every row, whichever exchange
                                    // the row belongs to, so it can be reset here even while a BSE
                                    // row is being processed.
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                // The exchange comparison is exact after Trim, so "bse" or "B"
                                // matches neither branch. Such rows still go into Report and
                                // advance ReportCounter, but they leave the exchange buffers,
                                // counters and totals untouched.
                                if (RowRecord[td_Exchange].Trim() == "BSE")
                                {
                                    #region BSE
                                    // The first row for a client on this exchange records the
                                    // counter where that client starts (KeyName) and seeds zero
                                    // totals. Later rows only move the end marker in
                                    // ClientListBSERecords.
                                    if (!ClientListBSEKeyName.ContainsKey(RowRecord[td_ClientId].Trim()))
                                    {
                                        // ldTotalQty and ldTotalValue are form fields reused as
                                        // scratch. Zeroing them here only provides the seed values
                                        // added on the next lines; the accumulation below
                                        // overwrites them from the dictionaries.
                                        ldTotalQty = 0;
                                        ldTotalValue = 0;

                                        // The KeyName entry is added once per client in a call and
                                        // never changed afterwards. It records where that client's
                                        // BSE rows begin, even when rows of other clients come in
                                        // between.
                                        ClientListBSEKeyName.Add(RowRecord[td_ClientId].Trim(), ReportCounterBSE);
                                        // ClientListBSERecords always holds one past the counter
                                        // of the client's latest row. With ReportCounterBSE at 7,
                                        // it stores 8.
                                        ClientListBSERecords.Add(RowRecord[td_ClientId].Trim(), ReportCounterBSE + 1);
                                        // Seeding zero totals lets the accumulation below index
                                        // both dictionaries without a missing-key case on the
                                        // client's first row.
                                        TotalBuySellBse.Add(RowRecord[td_ClientId].Trim(), ldTotalQty);
                                        TotalValueBse.Add(RowRecord[td_ClientId].Trim(), ldTotalValue);
                                    }
                                    else
                                    {
                                        // Dictionary has no in-place update here, so the old end
                                        // marker is removed before the new one is added. Adding
                                        // without the Remove would throw on the duplicate key.
                                        ClientListBSERecords.Remove(RowRecord[td_ClientId].Trim());
                                        // For example, a client whose last BSE row sat at counter
                                        // 12 has 13 recorded. Their next BSE row at counter 20
                                        // replaces it with 21.
                                        ClientListBSERecords.Add(RowRecord[td_ClientId].Trim(), ReportCounterBSE + 1);
                                    }
                                    // Quantity is added as a raw sum regardless of buy or sell
                                    // side. A buy of 100 and a sell of 40 give a total of 140.
                                    ldTotalQty = TotalBuySellBse[RowRecord[td_ClientId].Trim()] + Convert.ToDouble(RowRecord[td_Qty].Trim());
                                    // Value is quantity times price, added to the client's running
                                    // value. For example, 100 at 12.5 adds 1250.
                                    ldTotalValue = TotalValueBse[RowRecord[td_ClientId].Trim()] + (Convert.ToDouble(RowRecord[td_Qty].Trim()) * Convert.ToDouble(RowRecord[td_Price].Trim()));

                                    // The new running value is formatted with the user's decimal
                                    // setting and parsed back. The stored total therefore carries
                                    // the formatted value rather than the raw product sum, and
                                    // rounding is applied to every partial sum.
                                    lsVWAPType = "";
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    ldTotalValue = Convert.ToDouble(lsVWAPType);
                                    // Both totals are removed and re-added so each client key
                                    // keeps a single entry holding the new sums.
                                    TotalBuySellBse.Remove(RowRecord[td_ClientId].Trim());
                                    TotalValueBse.Remove(RowRecord[td_ClientId].Trim());
                                    TotalBuySellBse.Add(RowRecord[td_ClientId].Trim(), ldTotalQty);
                                    TotalValueBse.Add(RowRecord[td_ClientId].Trim(), ldTotalValue);

                                    // The BSE buffer receives the same text already appended to
                                    // Report, so a BSE row appears in both listings: in Report at
                                    // ReportCounter and here at ReportCounterBSE.
                                    ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + ValueString;

                                    // The BSE counter only advances for BSE rows, so BSE pages
                                    // count BSE rows alone. ReportCounter below advances for every
                                    // row.
                                    ReportCounterBSE += 1;

                                    #endregion
                                }
                                else if (RowRecord[td_Exchange].Trim() == "NSE")
                                {
                                    // Mirrors the BSE block for NSE rows. Rows from any other
                                    // exchange go only into the combined Report buffer and touch
                                    // no per-client totals.
                                    if (!ClientListNSEKeyName.ContainsKey(RowRecord[td_ClientId].Trim()))
                                    {
                                        // NSE totals are seeded the same way. ldTotalQty and
                                        // ldTotalValue are shared with the BSE branch, which works
                                        // because each branch assigns them before reading them.
                                        ldTotalQty = 0;
                                        ldTotalValue = 0;

                                        // ClientListNSEKeyName keeps the counter of the client's
                                        // first NSE row. A client trading on both exchanges has
                                        // separate, independent entries in the BSE and NSE
                                        // dictionaries.
                                        ClientListNSEKeyName.Add(RowRecord[td_ClientId].Trim(), ReportCounterNSE);
                                        ClientListNSERecords.Add(RowRecord[td_ClientId].Trim(), ReportCounterNSE + 1);
                                        TotalBuySellNse.Add(RowRecord[td_ClientId].Trim(), ldTotalQty);
                                        TotalValueNse.Add(RowRecord[td_ClientId].Trim(), ldTotalValue);
                                    }
                                    else
                                    {
                                        ClientListNSERecords.Remove(RowRecord[td_ClientId].Trim());
                                        ClientListNSERecords.Add(RowRecord[td_ClientId].Trim(), ReportCounterNSE + 1);
                                    }
                                    // The quantity sum adds both sides. A buy of 70 followed by a
                                    // sell of 30 leaves a total of 100, not a net of 40.
                                    ldTotalQty = TotalBuySellNse[RowRecord[td_ClientId].Trim()] + Convert.ToDouble(RowRecord[td_Qty].Trim());
                                    ldTotalValue = TotalValueNse[RowRecord[td_ClientId].Trim()] + (Convert.ToDouble(RowRecord[td_Qty].Trim()) * Convert.ToDouble(RowRecord[td_Price].Trim()));

                                    lsVWAPType = "";
                                    // As on BSE, the running value is rounded through Moneyformat
                                    // after every row, so rounding applies to each partial sum and
                                    // not once at the end.
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    ldTotalValue = Convert.ToDouble(lsVWAPType);
                                    TotalBuySellNse.Remove(RowRecord[td_ClientId].Trim());
                                    TotalValueNse.Remove(RowRecord[td_ClientId].Trim());
                                    TotalBuySellNse.Add(RowRecord[td_ClientId].Trim(), ldTotalQty);
                                    TotalValueNse.Add(RowRecord[td_ClientId].Trim(), ldTotalValue);

                                    // The row goes into the slot at ReportCounterNSE and the
                                    // counter then steps one past it, which is the value just
                                    // stored as the client's end marker.
                                    ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + ValueString;
                                    ReportCounterNSE += 1;
                                }
                                // ReportCounter advances for every trade row, whichever exchange
                                // matched, because Report holds the combined listing.
                                ReportCounter += 1;
                            }
                            break;
                        // The order log case writes one order per line. Per exchange it records
                        // only each client's first counter, with no end markers and no totals. One
                        // organisation code switches the whole case to a comma-separated layout.
                        case clsConstantsEnums.ReportType.OrderLogReport:
                            {
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;
                                // The trail and basket fields are cleared along with the security
                                // fields. The trail and basket columns below read straight from
                                // the row and do not use these fields.
                                lsTrailDesc = string.Empty;
                                lsTrailBookProfitPrice = string.Empty;
                                lsTrlAtMktPrice = string.Empty;
                                lsClientOrderBasketNo = string.Empty;

                                lsSecurityId = RowRecord[olog_SymbolSecID].Trim();
                                lsInstrument = RowRecord[olog_Instrument].Trim();

                                if (lsInstrument == "EQUITY")
                                {
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    // As in the trade log, derivative rows read the option type
                                    // from the olog_OrdType position, and expiry and strike are
                                    // kept as trimmed text.
                                    lsExpdate = RowRecord[olog_ExpiryDate].Trim();
                                    lsOptType = RowRecord[olog_OrdType].Trim();
                                    lsStrikePrice = RowRecord[olog_Strikeprice].Trim();
                                }

                              
                                // For this organisation code the row is written comma-separated
                                // with no padding, then `continue` skips the tab-padded layout
                                // below. The paging and exchange bookkeeping is repeated inside
                                // this block for that reason.
                                if (clsVariables.gstrOrganisation == "NORBENO")
                                {
                                    // The comma layout starts with the order number, has no
                                    // exchange column and no leading line break. Each row ends
                                    // with CRLF instead.
                                    lsVWAPType = "";
                                    // An order with status "E" shows -1 in place of its order
                                    // number. The same rule is applied in the tab layout and in
                                    // the order status log.
                                    if (RowRecord[olog_Status].Trim() == "E")
                                    {
                                        // Status is trimmed before the comparison, so " E " with
                                        // spaces also prints -1.
                                        lsVWAPType = "-1";
                                    }
                                    else
                                    {
                                        lsVWAPType = RowRecord[olog_OrderTradeNo].Trim();
                                    }

                                    // Values are joined with bare commas, without padding or
                                    // quoting, so each field appears exactly as trimmed from the
                                    // source line.
                                    ValueString = ValueString + lsVWAPType + ",";
                                    ValueString = ValueString + RowRecord[olog_BookType].Trim() + ",";
                                    ValueString = ValueString + RowRecord[olog_OrdTrdDateTime].Trim() + ",";
                                    ValueString = ValueString + lsInstrument + ",";
                                    ValueString = ValueString + lsSecurityId + ",";
                                    ValueString = ValueString + lsExpdate + ",";
                                    //Changes done for numeric format for strike price
                                    lsVWAPType = "";
                                    // lsInstrument is already trimmed, so this key test matches
                                    // the one used by the tab layout further down.
                                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(lsInstrument.ToString()))
                                    {
                                        if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "E")
                                        {
                                            lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecOne);
                                            // In this comma layout the formatted strike is also
                                            // written back into lsStrikePrice. The value appended
                                            // next still comes from lsVWAPType.
                                            lsStrikePrice = lsVWAPType;
                                        }
                                        else if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "D")
                                        {
                                            lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecTwo);
                                            lsStrikePrice = lsVWAPType;
                                        }
                                        else if (clsBALCommon.gobjclsVariable.GetSegment[lsInstrument] == "F")
                                        {
                                            lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(lsStrikePrice, ldDecFour);
                                            lsStrikePrice = lsVWAPType;
                                        }
                                    }
                                    // An instrument missing from GetSegment, or with a segment
                                    // other than E, D or F, leaves the strike empty, which shows
                                    // as two adjacent commas in the row.
                                    ValueString = ValueString + lsVWAPType + ",";
                                    ValueString = ValueString + lsOptType + ",";
                                    ValueString = ValueString + RowRecord[olog_BuySellInd].Trim() + ",";
                                    // Quantity is written raw here, but the value column below
                                    // still parses it. A non-numeric quantity throws there and
                                    // ends the read.
                                    ValueString = ValueString + RowRecord[olog_Qty].Trim() + ",";
                                    lsVWAPType = "";
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[olog_Price].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    ValueString = ValueString + lsVWAPType + ",";
                                    lsVWAPType = "";
                                    // Value is quantity times price, formatted with the user's
                                    // decimals. For example, 20 at 7.25 gives 145.
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Convert.ToDouble(RowRecord[olog_Qty].Trim()) * Convert.ToDouble(RowRecord[olog_Price].Trim())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    ValueString = ValueString + lsVWAPType + ",";
                                    ValueString = ValueString + RowRecord[olog_Status].Trim() + ",";
                                    // The dealer id closes the row unless Word mode appends the
                                    // client id after it.
                                    ValueString = ValueString + RowRecord[olog_DealerId].Trim();
                                    // The client id here follows the dealer id after a comma.
                                    if (rbWord.Checked)
                                    {
                                        ValueString = ValueString + "," + RowRecord[olog_ClientId].Trim();
                                    }
                                    // CRLF ends the row here, whereas the tab layouts put CRLF at
                                    // the start of each row. The two layouts therefore differ in
                                    // where the first and last line breaks fall in the buffer.
                                    ValueString = ValueString + "\r\n";

                                    // Paging is repeated inside this block because the continue at
                                    // its end skips the paging code of the tab layout.
                                    liTotalRecs += 1;
                                    if (liTotalRecs % liRecordSize == 0)
                                    {
                                        ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                    }

                                    Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                    if (ReportCounterBSE % liRecordSize == 0)
                                    {
                                        ReportCounterBSE = (liTotalRecs / liRecordSize) + 1;
                                    }

                                    if (ReportCounterNSE % liRecordSize == 0)
                                    {
                                        ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                    }

                                    // Routing reads olog_Exchange, a column that the comma layout
                                    // itself does not print.
                                    if (RowRecord[olog_Exchange].Trim() == "BSE")
                                    {
                                        #region BSE
                                        // Order-type reports record only where each client first
                                        // appears. Unlike trades, no end marker or totals are
                                        // kept.
                                        if (!ClientListBSEKeyName.ContainsKey(RowRecord[olog_ClientId].Trim()))
                                        {
                                            // A client's first BSE order fixes their start
                                            // counter; later orders leave it unchanged.
                                            ClientListBSEKeyName.Add(RowRecord[olog_ClientId].Trim(), ReportCounterBSE);
                                        }

                                        ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + ValueString;

                                        ReportCounterBSE += 1;

                                        #endregion
                                    }
                                    else if (RowRecord[olog_Exchange].Trim() == "NSE")
                                    {
                                        if (!ClientListNSEKeyName.ContainsKey(RowRecord[olog_ClientId].Trim()))
                                        {
                                            ClientListNSEKeyName.Add(RowRecord[olog_ClientId].Trim(), ReportCounterNSE);
                                        }

                                        ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + ValueString;
                                        ReportCounterNSE += 1;
                                    }
                                    // The continue that follows targets the while loop, since a
                                    // switch section is not a loop, so the next source line is
                                    // read at once.
                                    ReportCounter += 1;
                                    // Skips the padded layout so this row is not appended a second
                                    // time.
                                    continue;
                                }

                                // Word mode puts the exchange and the order number first and does
                                // not apply the -1 rule for status E; the order number is printed
                                // as read.
                                if (rbWord.Checked)
                                {
                                    ValueString = ValueString + RowRecord[olog_Exchange].Trim() + "\t";
                                    // Unlike the trade log, the Word layout writes the raw order
                                    // number padded to 15, without Trim or Moneyformat.
                                    ValueString = ValueString + RowRecord[olog_OrderTradeNo].PadRight(15) + "\t";
                                }
                                else
                                {
                                    lsVWAPType = "";
                                    if (RowRecord[olog_Status].Trim() == "E")
                                    {
                                        // Text mode prints -1 for status E, left-aligned to 21
                                        // like any other order number.
                                        lsVWAPType = "-1";
                                    }
                                    else
                                    {
                                        lsVWAPType = RowRecord[olog_OrderTradeNo].Trim();
                                    }

                                    // For example, order number 12345 becomes 12345 followed by 16
                                    // spaces and a tab, after a leading CRLF.
                                    ValueString = ValueString + "\r\n" + lsVWAPType.PadRight(21) + "\t";
                                }
                                ValueString = ValueString + RowRecord[olog_BookType].Trim().PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[olog_OrdTrdDateTime].Trim().PadRight(18) + "\t";
                                ValueString = ValueString + (lsInstrument).PadRight(6) + "\t";
                                ValueString = ValueString + (lsSecurityId).PadRight(15) + "\t";
                                ValueString = ValueString + lsExpdate.PadRight(13);


                                //Changes done for numeric format for strike price
                                lsVWAPType = "";
                                // The strike is formatted the same way as in the trade log, with
                                // the decimal count chosen by the segment code.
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
                                // When no segment matched, ten spaces keep the column width.
                                ValueString = ValueString + lsVWAPType.PadLeft(10) + "\t";
                                ValueString = ValueString + lsOptType.PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[olog_BuySellInd].Trim().PadRight(2) + "\t";
                                // Quantity is right-aligned to 6 as read.
                                ValueString = ValueString + RowRecord[olog_Qty].Trim().PadLeft(6) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[olog_Price].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                // Price is right-aligned to 10 here, narrower than the trade log's
                                // 15.
                                ValueString = ValueString + (lsVWAPType).PadLeft(10) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Convert.ToDouble(RowRecord[olog_Qty].Trim()) * Convert.ToDouble(RowRecord[olog_Price].Trim())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                // Value is right-aligned to 16, one wider than in the trade log.
                                ValueString = ValueString + (lsVWAPType).PadLeft(16) + "\t";
                                // Status is left-aligned here, padded to 5, while the trade log
                                // right-aligns it to 7.
                                ValueString = ValueString + RowRecord[olog_Status].Trim().PadRight(5) + "\t";
                                // Field 14 is read by literal index here rather than through a
                                // named olog_ constant.
                                ValueString = ValueString + RowRecord[14].Trim().PadRight(15) + "\t";

                                // The trail description is passed through DecodeTrailDesc before
                                // it is padded to 10.
                                ValueString = ValueString + clsBALCommon.gobjclsFunction.DecodeTrailDesc(RowRecord[olog_TrailDesc].Trim()).PadRight(10) + "\t";
                                // The trail book-profit price and the trail-at-market price are
                                // written as read, each left-aligned to 20, without Moneyformat.
                                ValueString = ValueString + RowRecord[olog_TrailBookProfitPrice].Trim().PadRight(20) + "\t";
                                ValueString = ValueString + RowRecord[olog_TrlAtMktPrice].Trim().PadRight(20) + "\t";
                                // The basket number is left-aligned to 2.
                                ValueString = ValueString + RowRecord[olog_ClientOrderBasketNo].Trim().PadRight(2) + "\t";
                                if (rbWord.Checked)
                                {
                                    // Word mode ends the row with the client id and a newline.
                                    ValueString = ValueString + RowRecord[olog_ClientId].Trim() + "\n";
                                }

                                liTotalRecs += 1; 
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                // Order rows go into Report and the exchange buffer as in the
                                // trade log, but the exchange branches store only start counters.
                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    ReportCounterBSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (RowRecord[olog_Exchange].Trim() == "BSE")
                                {
                                    #region BSE
                                    if (!ClientListBSEKeyName.ContainsKey(RowRecord[olog_ClientId].Trim()))
                                    {
                                        ClientListBSEKeyName.Add(RowRecord[olog_ClientId].Trim(), ReportCounterBSE);
                                    }

                                    ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + ValueString;

                                    ReportCounterBSE += 1;

                                    #endregion
                                }
                                else if (RowRecord[olog_Exchange].Trim() == "NSE")
                                {
                                    if (!ClientListNSEKeyName.ContainsKey(RowRecord[olog_ClientId].Trim()))
                                    {
                                        ClientListNSEKeyName.Add(RowRecord[olog_ClientId].Trim(), ReportCounterNSE);
                                    }

                                    ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + ValueString;
                                    ReportCounterNSE += 1;
                                }
                                ReportCounter += 1;
                            }
                            break;
                        // The client flash case writes one sentence per trade and groups
                        // consecutive rows under a client heading. It fills only Report and
                        // touches no exchange buffer, counter or dictionary.
                        case clsConstantsEnums.ReportType.ClientFlashReportUI:
                            {
                                // liQty starts at 1 and is overwritten by the out parameter of
                                // GetSecurityName for derivative rows. The equity branch never
                                // divides by it.
                                int liQty = 1;

                                // Instrument "E" takes the equity wording. Every other instrument
                                // is worded as a future or an option.
                                if (RowRecord[cfd_Instrument].Trim() == "E")
                                {
                                    // The client id is resolved to a display name before the
                                    // comparison, so two different ids that resolve to the same
                                    // name in consecutive rows share one heading.
                                    lsCurrentClientName = clsBALCommon.gobjclsValidation.GetClientname(RowRecord[cfd_ClientId].Trim());

                                    // A client heading is written only when the resolved client
                                    // name differs from the previous row's. Rows for one client
                                    // must therefore be consecutive in the file, or the heading
                                    // repeats.
                                    if (lsCurrentClientName.Trim() != lsClient.Trim())
                                    {
                                        // The heading is a line break, the name, " : " and another
                                        // line break, all placed before this row's text.
                                        ValueString = ValueString + Environment.NewLine + lsCurrentClientName + " : " + Environment.NewLine;
                                        // lsClient is a field, so the previous-client check
                                        // carries across calls unless it is reset elsewhere.
                                        lsClient = lsCurrentClientName;
                                    }
                                    // Equity rows call clsFunction's GetSecurityName with the
                                    // security id alone. Derivative rows call the form's own
                                    // GetSecurityName with the expiry as well and receive liQty
                                    // back.
                                    ValueString = ValueString + clsBALCommon.gobjclsFunction.GetSecurityName(RowRecord[cfd_SymbolSecID].Trim().ToString()) + " ";
                                    // Quantity is written as read, including any spaces around it.
                                    ValueString = ValueString + RowRecord[cfd_Qty].ToString() + " ";

                                    // Any side other than "B" is printed as Sell.
                                    if (RowRecord[cfd_BuySellInd].ToString() == "B")
                                    {
                                        ValueString = ValueString + "Buy ";
                                    }
                                    else
                                    {
                                        ValueString = ValueString + "Sell ";
                                    }
                                    ValueString = ValueString + "@ ";
                                    // Price is formatted with the user's decimal setting.
                                    ValueString = ValueString + clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[cfd_Price].ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition) + " ";
                                    ValueString = ValueString + "on ";
                                    // With these parts an equity line reads like "<security> 100
                                    // Buy @ <price> on <exchange> ; S/D: <settlement date>".
                                    ValueString = ValueString + RowRecord[cfd_Exchange].ToString() + " ";
                                    ValueString = ValueString + "; S/D: " + RowRecord[cfd_SettlementDate].ToString() + " \r\n";
                                }
                                else
                                {
                                    lsCurrentClientName = clsBALCommon.gobjclsValidation.GetClientname(RowRecord[cfd_ClientId].Trim());

                                    if (lsCurrentClientName.Trim() != lsClient.Trim())
                                    {
                                        // Derivative headings omit the " : " that the equity
                                        // heading carries.
                                        ValueString = ValueString + Environment.NewLine + lsCurrentClientName + Environment.NewLine;
                                        lsClient = lsCurrentClientName;
                                    }

                                    // liQty is filled here through the out parameter and used
                                    // below as the divisor.
                                    ValueString = ValueString + GetSecurityName(RowRecord[cfd_SymbolSecID].Trim().ToString(), RowRecord[cfd_ExpiryDate].ToString(), out liQty) + " ";                                    

                                    // coll_FUTURES and coll_OPTIONS are indexed directly. An
                                    // instrument missing from them throws KeyNotFoundException,
                                    // which ends the read.
                                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[RowRecord[cfd_Instrument].ToString().Trim()] == true)
                                    {
                                        // coll_FUTURES is consulted first, so an instrument
                                        // flagged in both collections is labelled FUTURES.
                                        ValueString = ValueString + "FUTURES: ";
                                    }
                                    else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[RowRecord[cfd_Instrument].ToString().Trim()] == true)
                                    {
                                        // An instrument flagged in neither collection gets no
                                        // label but still goes through the call or put step below.
                                        ValueString = ValueString + "OPTIONS: ";
                                    }
                                    // Call/put and strike are written for every non-future
                                    // instrument. The option type must be non-empty, or
                                    // Substring(0, 1) throws.
                                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[RowRecord[cfd_Instrument].ToString().Trim()] == false)
                                    {
                                        // Only the first character is tested. CE or CALL gives
                                        // CALL, and anything else, such as PE, gives PUT.
                                        if (RowRecord[cfd_OptionType].ToString().Substring(0, 1) == "C")
                                        {
                                            ValueString = ValueString + " CALL ";
                                        }
                                        else
                                        {
                                            ValueString = ValueString + " PUT ";
                                        }
                                        //Changes done for numeric format for strike price
                                        if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(RowRecord[cfd_Instrument].ToString()))
                                        {
                                            if (clsBALCommon.gobjclsVariable.GetSegment[RowRecord[cfd_Instrument].ToString().Trim()] == "D")
                                            {
                                                // Only segments D and F print a strike in this
                                                // sentence; segment E and unknown segments print
                                                // none.
                                                ValueString = ValueString + clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[cfd_Strikeprice], ldDecTwo) + " ";
                                            }
                                            else if (clsBALCommon.gobjclsVariable.GetSegment[RowRecord[cfd_Instrument].ToString().Trim()] == "F")
                                            {
                                                ValueString = ValueString + clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[cfd_Strikeprice], ldDecFour) + " ";
                                            }
                                        }
                                    }                                    

                                    // This is integer division, done before the result is stored
                                    // in a double. A quantity of 250 with liQty 100 gives 2, not
                                    // 2.5. A liQty of 0 throws DivideByZeroException.
                                    double ldQty = Convert.ToInt64(RowRecord[cfd_Qty]) / liQty;

                                    // Convert.ToString of the whole-number quotient gives text
                                    // without decimals, for example 2.
                                    ValueString = ValueString + Convert.ToString(ldQty) + " ";

                                    if (RowRecord[cfd_BuySellInd].ToString() == "B")
                                    {
                                        // Any side other than B prints SOLD.
                                        ValueString = ValueString + "BOUGHT ";
                                    }
                                    else
                                    {
                                        ValueString = ValueString + "SOLD ";
                                    }

                                    // The Lots/Shares unit word is only added for non-future rows,
                                    // and it follows lbSShowInLots.
                                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[RowRecord[cfd_Instrument].ToString().Trim()] == false)
                                    {
                                        if (lbSShowInLots)
                                        {
                                            // Lots or Shares follows lbSShowInLots for every
                                            // non-future row.
                                            ValueString = ValueString + "Lots ";
                                        }
                                        else
                                        {
                                            ValueString = ValueString + "Shares ";
                                        }
                                    }

                                    ValueString = ValueString + "@ ";
                                    // The derivative sentence ends with the formatted price and
                                    // CRLF. It has no exchange and no settlement date, unlike the
                                    // equity sentence.
                                    ValueString = ValueString + clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[cfd_Price].ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition) + "\r\n";
                                }

                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                // Flash rows go into Report only; no exchange counter is tested or
                                // advanced.
                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                ReportCounter += 1;
                            }
                            break;
                        // The order instruction case resolves each security id through the
                        // Security table and writes 24 tab-separated columns into Report only,
                        // with no Word variant and no padding.
                        case clsConstantsEnums.ReportType.OrderInstructionFile:
                            {
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;
                                // lsVWAPType is cleared here and then set by the code switch below
                                // to one of four labels.
                                lsVWAPType = string.Empty;

                                // The security id is the only identifying field taken from the
                                // row. Symbol, instrument, expiry, strike and option type all come
                                // from the lookup.
                                lsSecurityId = RowRecord[oi_SecurityId].Trim();
                                // Single quotes in the id are doubled so the id can sit inside the
                                // quoted DataTable filter expression.
                                DataRow[] ldrSecurity = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.Security, "SEM_SMST_SECURITY_ID = '" + lsSecurityId.Replace("'", "''") + "'");
                                // When the lookup returns null, symbol, instrument, expiry, strike
                                // and option type stay empty, and the row is still written with
                                // those columns blank.
                                if (ldrSecurity != null)
                                {
                                    // This assumes the lookup returned at least one row. An empty
                                    // array passes the null check and throws on index 0.
                                    if (ldrSecurity[0]["SYMBOL"] != null)
                                    {
                                        // A database null in a DataRow column is DBNull.Value, not
                                        // null, so it passes this check and ToString writes it as
                                        // empty text.
                                        lsSymbol = ldrSecurity[0]["SYMBOL"].ToString();
                                    }

                                    if (ldrSecurity[0]["INSTRUMENT_NAME"] != null)
                                    {
                                        lsInstrument = ldrSecurity[0]["INSTRUMENT_NAME"].ToString();
                                    }

                                    // EQUITY instruments print NA for expiry and option type and 0
                                    // for strike, without reading those lookup columns.
                                    if (lsInstrument == "EQUITY")
                                    {
                                        lsExpdate = "NA";
                                        lsOptType = "NA";
                                        lsStrikePrice = "0";
                                    }
                                    else if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrument.Trim()] == true)
                                    {
                                        if (ldrSecurity[0]["EXPIRY_DATE"] != null)
                                        {
                                            // Futures take the expiry from the lookup through
                                            // ConvToFormDate and print NA and 0 for option type
                                            // and strike.
                                            lsExpdate = clsBALCommon.gobjclsFunction.ConvToFormDate(ldrSecurity[0]["EXPIRY_DATE"].ToString());
                                        }

                                        lsOptType = "NA";
                                        lsStrikePrice = "0";
                                    }
                                    else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrument.Trim()] == true)
                                    {
                                        // Options take expiry, option type and strike from the
                                        // lookup. The strike is written as the column's text,
                                        // without Moneyformat.
                                        if (ldrSecurity[0]["EXPIRY_DATE"] != null)
                                        {
                                            lsExpdate = clsBALCommon.gobjclsFunction.ConvToFormDate(ldrSecurity[0]["EXPIRY_DATE"].ToString());
                                        }

                                        if (ldrSecurity[0]["OPTION_TYPE"] != null)
                                        {
                                            lsOptType = ldrSecurity[0]["OPTION_TYPE"].ToString();
                                        }

                                        if (ldrSecurity[0]["STRIKE_PRICE"] != null)
                                        {
                                            lsStrikePrice = ldrSecurity[0]["STRIKE_PRICE"].ToString();
                                        }
                                    }
                                }


                                // The VWAP code must parse as an integer, or int.Parse throws.
                                // Codes outside 1 to 4 fall back to Deal-Rept, the same label as
                                // code 2.
                                switch (int.Parse(RowRecord[oi_VWAPType].Trim()))
                                {
                                    // For example, a field of " 3 " trims to 3 and prints
                                    // Exe-DayEnd, while 0 or 7 prints Deal-Rept.
                                    case 1:
                                        lsVWAPType = "Deal-DayEnd";
                                        break;
                                    case 2:
                                        lsVWAPType = "Deal-Rept";
                                        break;
                                    case 3:
                                        lsVWAPType = "Exe-DayEnd";
                                        break;
                                    case 4:
                                        lsVWAPType = "Exe-Rept";
                                        break;
                                    default:
                                        lsVWAPType = "Deal-Rept";
                                        break;
                                }

                                // The internal id opens the row with no leading line break. Rows
                                // are separated only by the newline at the end of the previous
                                // row.
                                ValueString = ValueString + RowRecord[oi_InternalId].Trim() + "\t";
                                ValueString = ValueString + RowRecord[oi_OrderInst].Trim() + "\t";
                                // Client id is the third column in every row of this layout,
                                // whereas most other layouts show it only in Word mode.
                                ValueString = ValueString + RowRecord[oi_ClientId].Trim() + "\t";
                                ValueString = ValueString + lsInstrument + "\t";
                                ValueString = ValueString + lsSymbol + "\t";
                                ValueString = ValueString + lsExpdate + "\t";
                                // Strike is written as the lookup's text, unformatted.
                                ValueString = ValueString + lsStrikePrice + "\t";
                                ValueString = ValueString + lsOptType + "\t";
                                ValueString = ValueString + RowRecord[oi_Side].Trim() + "\t";
                                ValueString = ValueString + RowRecord[oi_OrderQuantity].Trim() + "\t";
                                // Price and average price go through Moneyformat with the user's
                                // decimals, while quantities are written as read.
                                ValueString = ValueString + clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[oi_Price].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition) + "\t";
                                ValueString = ValueString + RowRecord[oi_OrdType].Trim() + "\t";
                                ValueString = ValueString + RowRecord[oi_Exchange].Trim() + "\t";
                                ValueString = ValueString + RowRecord[oi_CarryFwd].Trim() + "\t";
                                // The label from the switch sits between carry-forward and the two
                                // instruction fields.
                                ValueString = ValueString + lsVWAPType + "\t";
                                ValueString = ValueString + RowRecord[oi_HInst].Trim() + "\t";
                                ValueString = ValueString + RowRecord[oi_ExInst].Trim() + "\t";
                                ValueString = ValueString + RowRecord[oi_SendingTime].Trim() + "\t";
                                ValueString = ValueString + RowRecord[oi_Status].Trim() + "\t";
                                ValueString = ValueString + RowRecord[oi_Dealer].Trim() + "\t";
                                ValueString = ValueString + RowRecord[oi_ExecutedQuantity].Trim() + "\t";
                                ValueString = ValueString + clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[oi_AveragePrice].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition) + "\t";
                                ValueString = ValueString + RowRecord[oi_OutStandingQuantity].Trim() + "\t";
                                // Only the last column ends in "\n". The row carries no leading
                                // CRLF in this report.
                                ValueString = ValueString + RowRecord[oi_OrderReceiptTime].Trim() + "\n";
                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                // Order instructions are paged into Report only; they have no
                                // exchange split.
                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                ReportCounter += 1;
                            }
                            break;
                        // The order status log case lists each order with its order and balance
                        // quantities. It files rows into Report and the exchange buffers and keeps
                        // only start counters.
                        case clsConstantsEnums.ReportType.OrderStatusLog:
                            {
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;

                                lsSecurityId = RowRecord[oslog_SymbolSecID].Trim();
                                lsInstrument = RowRecord[oslog_Instrument].Trim();
                                if (lsInstrument == "EQUITY")
                                {
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    lsExpdate = RowRecord[oslog_ExpiryDate].Trim();
                                    lsOptType = RowRecord[oslog_OrdType].Trim();
                                    lsStrikePrice = RowRecord[oslog_Strikeprice].Trim();
                                }

                                if (rbWord.Checked)
                                {
                                    ValueString = ValueString + RowRecord[oslog_Exchange].Trim() + "\t";
                                    // Word mode prints the order number through Moneyformat with
                                    // zero decimals and does not apply the -1 rule for status E.
                                    ValueString = ValueString + clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[oslog_OrderTradeNo].Trim(), 0) + "\t";
                                }
                                else
                                {
                                    lsVWAPType = "";
                                    if (RowRecord[oslog_Status].Trim() == "E")
                                    {
                                        lsVWAPType = "-1";
                                    }
                                    else
                                    {
                                        // Text mode also sends the order number through
                                        // Moneyformat with zero decimals, unlike the order log,
                                        // which prints it raw.
                                        lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[oslog_OrderTradeNo].Trim(), 0);
                                    }

                                    // Each text row begins with CRLF and the number left-aligned
                                    // to 21.
                                    ValueString = ValueString + "\r\n" + lsVWAPType.PadRight(21) + "\t";
                                }
                                ValueString = ValueString + RowRecord[oslog_BookType].Trim().PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[oslog_OrdTrdDateTime].Trim().PadRight(18) + "\t";
                                ValueString = ValueString + (lsInstrument).PadRight(6) + "\t";
                                ValueString = ValueString + (lsSecurityId).PadRight(15) + "\t";
                                ValueString = ValueString + lsExpdate.PadRight(13);
                                //Changes done for numeric format for strike price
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
                                ValueString = ValueString + lsVWAPType.PadLeft(10) + "\t";

                                ValueString = ValueString + lsOptType.PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[oslog_BuySellInd].Trim().PadRight(2) + "\t";
                                // Order quantity is right-aligned to 6 as read.
                                ValueString = ValueString + RowRecord[oslog_Qty].Trim().PadLeft(6) + "\t";
                                // Balance quantity is shown next to order quantity. The value
                                // column below is balance quantity times price, not original
                                // quantity times price.
                                ValueString = ValueString + RowRecord[oslog_BalQty].Trim().PadLeft(12) + "\t";

                                lsVWAPType = "";
                                // Price uses width 15 in this layout.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[oslog_Price].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";

                                lsVWAPType = "";
                                // For example, a balance of 30 at 10.5 prints a value of 315,
                                // whatever the original order quantity was.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Convert.ToDouble(RowRecord[oslog_BalQty].Trim()) * Convert.ToDouble(RowRecord[oslog_Price].Trim())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(16) + "\t";

                                //Status P is shown as C
                                if (RowRecord[oslog_Status].Trim() == "P")
                                {
                                    // PadLeft(3) gives two spaces and then C. Other statuses are
                                    // right-aligned to 3 as read, and a longer status keeps its
                                    // full length.
                                    ValueString = ValueString + "C".PadLeft(3) + "\t";
                                }
                                else
                                {
                                    ValueString = ValueString + RowRecord[oslog_Status].Trim().PadLeft(3) + "\t";
                                }
                                if (rbWord.Checked)
                                {
                                    ValueString = ValueString + RowRecord[oslog_ClientId].Trim() + "\n";
                                }


                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    ReportCounterBSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                // Routing and start counters follow the order log. No end markers
                                // or totals are kept for status rows.
                                if (RowRecord[oslog_Exchange].Trim() == "BSE")
                                {
                                    #region BSE
                                    if (!ClientListBSEKeyName.ContainsKey(RowRecord[oslog_ClientId].Trim()))
                                    {
                                        ClientListBSEKeyName.Add(RowRecord[oslog_ClientId].Trim(), ReportCounterBSE);
                                    }

                                    ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + ValueString;

                                    ReportCounterBSE += 1;

                                    #endregion
                                }
                                else if (RowRecord[oslog_Exchange].Trim() == "NSE")
                                {
                                    if (!ClientListNSEKeyName.ContainsKey(RowRecord[oslog_ClientId].Trim()))
                                    {
                                        ClientListNSEKeyName.Add(RowRecord[oslog_ClientId].Trim(), ReportCounterNSE);
                                    }

                                    ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + ValueString;
                                    ReportCounterNSE += 1;
                                }
                                ReportCounter += 1;
                            }
                            break;
                        // The client net position case takes rows that already carry per-security
                        // buy, sell, net and gross figures. Per client and book type it sums them
                        // into the Cnp pair dictionaries, and it places each row in Report and in
                        // its exchange buffer.
                        case clsConstantsEnums.ReportType.ClientNetPositionReport:
                            {
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;

                                lsSecurityId = RowRecord[CNP_SymbolSecID].Trim();
                                lsInstrument = RowRecord[CNP_Instrument].Trim();

                                if (lsInstrument == "EQUITY")
                                {
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    // Derivative rows read the option type from CNP_OrdType and
                                    // the strike from CNP_Strikeprice.
                                    lsExpdate = RowRecord[CNP_ExpiryDate].Trim();
                                    lsOptType = RowRecord[CNP_OrdType].Trim();
                                    lsStrikePrice = RowRecord[CNP_Strikeprice].Trim();
                                }

                                if (rbWord.Checked)
                                {
                                    // Word mode leads with the exchange, the book type and the
                                    // unpadded instrument.
                                    ValueString = ValueString + RowRecord[CNP_Exchange].Trim() + "\t";
                                    ValueString = ValueString + RowRecord[CNP_BookType].Trim() + "\t";
                                    ValueString = ValueString + (lsInstrument) + "\t";
                                }
                                else
                                {
                                    // In text mode the book type is followed by "|" and the CRLF
                                    // comes after it, so each book type marker sits at the end of
                                    // the previous line.
                                    ValueString = ValueString + RowRecord[CNP_BookType].Trim() + "|";
                                    // For example, book type RL gives "RL|", then CRLF, then the
                                    // instrument and a tab.
                                    ValueString = ValueString + "\r\n" + (lsInstrument) + "\t";
                                }
                                ValueString = ValueString + (lsSecurityId).PadRight(15) + "\t";
                                ValueString = ValueString + lsExpdate.PadRight(13);
                                //Changes done for numeric format for strike price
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
                                // Strike is left-aligned to 10 here, unlike the right-aligned
                                // strike of the trade and order logs.
                                ValueString = ValueString + lsVWAPType.PadRight(10) + "\t";
                                ValueString = ValueString + lsOptType.PadRight(2) + "\t";
                                // Buy quantity is trimmed before padding, while the sell, net and
                                // gross quantities below are padded as read.
                                ValueString = ValueString + RowRecord[CNP_TotBuy].Trim().PadLeft(6) + "\t";
                                lsVWAPType = "";
                                // Buy value and buy average are each formatted with the user's
                                // decimals and right-aligned to 15.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[CNP_TotBuyVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[CNP_BuyAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                // TotSell is padded untrimmed to 12, so a leading space in the
                                // field counts toward the width.
                                ValueString = ValueString + RowRecord[CNP_TotSell].PadLeft(12) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[CNP_TotSellVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[CNP_SellAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + lsVWAPType.PadLeft(15) + "\t";
                                // Net quantity is right-aligned to 12 as read. A negative value
                                // keeps its sign because no parsing is done here.
                                ValueString = ValueString + RowRecord[CNP_NetQty].PadLeft(12) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[CNP_NetVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                lsVWAPType = "";
                                // Net average gets the widest numeric column, 17.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[CNP_NetAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(17) + "\t";
                                ValueString = ValueString + RowRecord[CNP_GrossQty].PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[CNP_GrossVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                if (rbWord.Checked)
                                {
                                    ValueString = ValueString + RowRecord[CNP_ClientId].Trim() + "\n";
                                }


                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                // Every net-position row lands in Report before any exchange
                                // routing, so Report receives each row whatever its exchange.
                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    ReportCounterBSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                // ReportCounterALL is paged like the other counters. Each rollover
                                // is logged with the new page index.
                                if (ReportCounterALL % liRecordSize == 0)
                                {
                                    // With liRecordSize 50 and liTotalRecs 150, ReportCounterALL
                                    // becomes 150 / 50 + 1 = 4.
                                    ReportCounterALL = (liTotalRecs / liRecordSize) + 1;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmTradesDone : ExtractReport - Net Position", "ReportCounterALL : " + ReportCounterALL.ToString());
                                }


                                // The logged exchange is read through the DNP_ index, while the
                                // branch below tests the CNP_ index.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmTradesDone : ExtractReport - Net Position", "Got Exchange as : " + RowRecord[DNP_Exchange].Trim());
                                if (RowRecord[CNP_Exchange].Trim() == "BSE")
                                {
                                    #region BSE
                                    // On a client's first BSE row, every BSE book type's
                                    // accumulator fields are zeroed, so the seeded strings below
                                    // start at "0|0".
                                    if (!ClientListBSEKeyName.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                    {
                                        //START FOR EACH SEGMENT
                                        ldTotalBuyQtyBse = 0;
                                        // Zeroing is needed because these fields still hold the
                                        // previous client's totals, and the seed strings below are
                                        // built from them.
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
                                        //END FOR EACH SEGMENT

                                        ClientListBSEKeyName.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE);
                                        // KeyName keeps the client's first counter. Records keeps
                                        // the latest counter plus one.
                                        ClientListBSERecords.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                        //BSE - RL
                                        if (RowRecord[CNP_BookType].Trim() == "RL")
                                        {
                                            // The first row of a book type seeds four
                                            // "buy|sell"-style strings for this client. The
                                            // accumulation after the if/else then reads them back
                                            // and adds this row.
                                            if (!ReportBseRl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                // For a client new to BSE, ReportBseRl cannot hold
                                                // them yet. Both dictionaries start empty in this
                                                // call, and ReportBseRl gains a client only after
                                                // ClientListBSEKeyName does.
                                                ReportBseRl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            // The pair format is "first|second" built from
                                            // double.ToString. It is split on '|' and parsed again
                                            // below, so a separator that formats numbers with '|'
                                            // would corrupt it.
                                            lstempBseNse = ldTotalBuyQtyBse.ToString() + "|" + ldTotalSellQtyBse.ToString();
                                            // Because it is built from fields zeroed just above,
                                            // the seed here is 0|0, the same as the literal seeds
                                            // in the existing-client branch.
                                            CnpTotalBuySellBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueBse.ToString() + "|" + ldTotalSellValueBse.ToString();
                                            CnpTotalValueBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyBse.ToString() + "|" + ldNetValueBse.ToString();
                                            CnpNetBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyBse.ToString() + "|" + ldGrossValueBse.ToString();
                                            // Gross quantity and gross value travel together in
                                            // one pair.
                                            CnpGrossValueBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        }

                                        //BSE - SL
                                        if (RowRecord[CNP_BookType].Trim() == "SL")
                                        {
                                            // The book-type tests here are separate ifs, but a
                                            // trimmed book type can equal at most one of them.
                                            if (!ReportBseSl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportBseSl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyBseSl.ToString() + "|" + ldTotalSellQtyBseSl.ToString();
                                            CnpTotalBuySellBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueBseSl.ToString() + "|" + ldTotalSellValueBseSl.ToString();
                                            CnpTotalValueBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyBseSl.ToString() + "|" + ldNetValueBseSl.ToString();
                                            CnpNetBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyBseSl.ToString() + "|" + ldGrossValueBseSl.ToString();
                                            CnpGrossValueBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        }

                                        //BSE - OL
                                        if (RowRecord[CNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportBseOl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportBseOl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyBseOl.ToString() + "|" + ldTotalSellQtyBseOl.ToString();
                                            CnpTotalBuySellBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueBseOl.ToString() + "|" + ldTotalSellValueBseOl.ToString();
                                            CnpTotalValueBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyBseOl.ToString() + "|" + ldNetValueBseOl.ToString();
                                            CnpNetBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyBseOl.ToString() + "|" + ldGrossValueBseOl.ToString();
                                            CnpGrossValueBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        }

                                        //BSE - AU
                                        if (RowRecord[CNP_BookType].Trim() == "AU")
                                        {
                                            // A book type outside RL, SL, OL and AU seeds nothing
                                            // for a new client, and no accumulation block below
                                            // matches it.
                                            if (!ReportBseAu.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportBseAu.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyBseAu.ToString() + "|" + ldTotalSellQtyBseAu.ToString();
                                            CnpTotalBuySellBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueBseAu.ToString() + "|" + ldTotalSellValueBseAu.ToString();
                                            CnpTotalValueBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyBseAu.ToString() + "|" + ldNetValueBseAu.ToString();
                                            CnpNetBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyBseAu.ToString() + "|" + ldGrossValueBseAu.ToString();
                                            CnpGrossValueBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        }


                                    }
                                    else
                                    {
                                        // On later rows only the end marker moves. The per-book
                                        // strings are seeded only the first time this client has
                                        // that book type.
                                        ClientListBSERecords.Remove(RowRecord[CNP_ClientId].Trim());
                                        // For example, a row at counter 37 moves the client's end
                                        // marker to 38.
                                        ClientListBSERecords.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                        //BSE - RL
                                        if (RowRecord[CNP_BookType].Trim() == "RL")
                                        {
                                            // The first row of a book type for an existing client
                                            // seeds zeroed strings. Later rows of the same book
                                            // type only move its end marker.
                                            if (!ReportBseRl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                // A client already on BSE but new to RL gets an RL
                                                // marker and four zero pairs here.
                                                ReportBseRl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                // Later RL rows only move the RL end marker. The
                                                // totals are updated in the accumulation block
                                                // further down.
                                                ReportBseRl.Remove(RowRecord[CNP_ClientId].Trim());
                                                ReportBseRl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                            }
                                        }

                                        //BSE - SL
                                        if (RowRecord[CNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportBseSl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportBseSl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportBseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                                ReportBseSl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                            }
                                        }

                                        //BSE - OL
                                        if (RowRecord[CNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportBseOl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportBseOl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportBseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                                ReportBseOl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                            }
                                        }

                                        //BSE - AU
                                        if (RowRecord[CNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportBseAu.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportBseAu.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportBseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                                ReportBseAu.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterBSE + 1);
                                            }
                                        }

                                    }


                                    //BSE - RL
                                    if (RowRecord[CNP_BookType].Trim() == "RL")
                                    {
                                        // Unpacks the stored pair, adds this row's values, then
                                        // rewrites the pair. For example, "100|40" plus TotBuy 25
                                        // and TotSell 10 becomes "125|50".
                                        laRecordsBseNse = new string[2];
                                        // Every write to these dictionaries joins exactly two
                                        // numbers with one '|', so index 0 holds the first number
                                        // and index 1 the second.
                                        laRecordsBseNse = CnpTotalBuySellBse[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        // For example, a stored 100|40 with TotBuy 25 gives a buy
                                        // quantity of 125.
                                        ldTotalBuyQtyBse = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuy].Trim());
                                        ldTotalSellQtyBse = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBse[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        // Values add the same way: 5000|2000 plus TotBuyVal 1250
                                        // and TotSellVal 500 gives 6250 and 2500.
                                        ldTotalBuyValueBse = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuyVal].Trim());
                                        ldTotalSellValueBse = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBse[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        // Net figures are summed as given, so a NetQty of -20
                                        // lowers the client's net quantity by 20.
                                        ldNetQtyBse = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_NetQty].Trim());
                                        ldNetValueBse = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBse[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldGrossQtyBse = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_GrossQty].Trim());
                                        ldGrossValueBse = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_GrossVal].Trim());

                                        // All four entries are removed and re-added so each client
                                        // key holds exactly one updated pair per dictionary.
                                        CnpTotalBuySellBse.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpTotalValueBse.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpNetBse.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpGrossValueBse.Remove(RowRecord[CNP_ClientId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyBse.ToString() + "|" + ldTotalSellQtyBse.ToString();
                                        CnpTotalBuySellBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueBse.ToString() + "|" + ldTotalSellValueBse.ToString();
                                        CnpTotalValueBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyBse.ToString() + "|" + ldNetValueBse.ToString();
                                        CnpNetBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyBse.ToString() + "|" + ldGrossValueBse.ToString();
                                        CnpGrossValueBse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                    }

                                    //BSE - SL
                                    if (RowRecord[CNP_BookType].Trim() == "SL")
                                    {
                                        // Depends on the seeding above having run for this book
                                        // type. Without an entry for this client, the indexer
                                        // throws KeyNotFoundException.
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellBseSl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        // SL sums use the Sl-suffixed Bse fields, so the RL and SL
                                        // totals of one client stay separate.
                                        ldTotalBuyQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuy].Trim());
                                        ldTotalSellQtyBseSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBseSl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyValueBseSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuyVal].Trim());
                                        ldTotalSellValueBseSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBseSl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldNetQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_NetQty].Trim());
                                        ldNetValueBseSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBseSl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldGrossQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_GrossQty].Trim());
                                        ldGrossValueBseSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_GrossVal].Trim());

                                        CnpTotalBuySellBseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpTotalValueBseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpNetBseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpGrossValueBseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyBseSl.ToString() + "|" + ldTotalSellQtyBseSl.ToString();
                                        CnpTotalBuySellBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueBseSl.ToString() + "|" + ldTotalSellValueBseSl.ToString();
                                        CnpTotalValueBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyBseSl.ToString() + "|" + ldNetValueBseSl.ToString();
                                        CnpNetBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyBseSl.ToString() + "|" + ldGrossValueBseSl.ToString();
                                        CnpGrossValueBseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                    }

                                    //BSE - OL
                                    if (RowRecord[CNP_BookType].Trim() == "OL")
                                    {
                                        // OL accumulation mirrors RL on its own dictionaries and
                                        // fields.
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellBseOl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuy].Trim());
                                        ldTotalSellQtyBseOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBseOl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyValueBseOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuyVal].Trim());
                                        ldTotalSellValueBseOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBseOl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldNetQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_NetQty].Trim());
                                        ldNetValueBseOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBseOl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldGrossQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_GrossQty].Trim());
                                        ldGrossValueBseOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_GrossVal].Trim());

                                        CnpTotalBuySellBseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpTotalValueBseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpNetBseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpGrossValueBseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyBseOl.ToString() + "|" + ldTotalSellQtyBseOl.ToString();
                                        CnpTotalBuySellBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueBseOl.ToString() + "|" + ldTotalSellValueBseOl.ToString();
                                        CnpTotalValueBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyBseOl.ToString() + "|" + ldNetValueBseOl.ToString();
                                        CnpNetBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyBseOl.ToString() + "|" + ldGrossValueBseOl.ToString();
                                        CnpGrossValueBseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                    }

                                    //BSE - AU
                                    if (RowRecord[CNP_BookType].Trim() == "AU")
                                    {
                                        // After this block, the Au fields hold the running totals
                                        // of the client whose AU row was processed last.
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellBseAu[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuy].Trim());
                                        ldTotalSellQtyBseAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBseAu[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyValueBseAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuyVal].Trim());
                                        ldTotalSellValueBseAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBseAu[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldNetQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_NetQty].Trim());
                                        ldNetValueBseAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBseAu[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldGrossQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_GrossQty].Trim());
                                        ldGrossValueBseAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_GrossVal].Trim());

                                        CnpTotalBuySellBseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpTotalValueBseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpNetBseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpGrossValueBseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyBseAu.ToString() + "|" + ldTotalSellQtyBseAu.ToString();
                                        CnpTotalBuySellBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueBseAu.ToString() + "|" + ldTotalSellValueBseAu.ToString();
                                        CnpTotalValueBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyBseAu.ToString() + "|" + ldNetValueBseAu.ToString();
                                        CnpNetBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyBseAu.ToString() + "|" + ldGrossValueBseAu.ToString();
                                        CnpGrossValueBseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                    }

                                    // Every BSE row lands in ReportBSE regardless of book type.
                                    // The book type only selects which totals are updated.
                                    ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + ValueString;

                                    // Incrementing after the append makes the BSE counter equal to
                                    // the end marker just stored for this client.
                                    ReportCounterBSE += 1;

                                    #endregion
                                }
                                else if (RowRecord[CNP_Exchange].Trim() == "NSE")
                                {
                                    // Same per-client, per-book-type accumulation as BSE, using
                                    // the NSE fields. Here the book types are an else-if chain, so
                                    // any unrecognised book type updates no totals.
                                    if (!ClientListNSEKeyName.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                    {
                                        // On a client's first NSE row, the unsuffixed, Sl, Au and
                                        // Ol fields are zeroed so that the seed strings built
                                        // below start from zero.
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

                                        // NSE bookkeeping uses the same counter-plus-one end
                                        // marker as BSE.
                                        ClientListNSEKeyName.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE);
                                        ClientListNSERecords.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                        //NSE - RL
                                        if (RowRecord[CNP_BookType].Trim() == "RL")
                                        {
                                            // The NSE book types form an else-if chain, so at most
                                            // one of them runs.
                                            if (!ReportNseRl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportNseRl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQty.ToString() + "|" + ldTotalSellQty.ToString();
                                            CnpTotalBuySellNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValue.ToString() + "|" + ldTotalSellValue.ToString();
                                            CnpTotalValueNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQty.ToString() + "|" + ldNetValue.ToString();
                                            CnpNetNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQty.ToString() + "|" + ldGrossValue.ToString();
                                            CnpGrossValueNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        }
                                        //NSE - SL
                                        else if (RowRecord[CNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportNseSl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportNseSl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtySl.ToString() + "|" + ldTotalSellQtySl.ToString();
                                            CnpTotalBuySellNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueSl.ToString() + "|" + ldTotalSellValueSl.ToString();
                                            CnpTotalValueNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtySl.ToString() + "|" + ldNetValueSl.ToString();
                                            CnpNetNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtySl.ToString() + "|" + ldGrossValueSl.ToString();
                                            CnpGrossValueNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        }
                                        //NSE - OL
                                        else if (RowRecord[CNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportNseOl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportNseOl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyOl.ToString() + "|" + ldTotalSellQtyOl.ToString();
                                            CnpTotalBuySellNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueOl.ToString() + "|" + ldTotalSellValueOl.ToString();
                                            CnpTotalValueNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyOl.ToString() + "|" + ldNetValueOl.ToString();
                                            CnpNetNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyOl.ToString() + "|" + ldGrossValueOl.ToString();
                                            CnpGrossValueNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        }
                                        //NSE - AU
                                        else if (RowRecord[CNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportNseAu.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportNseAu.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                            }
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyQtyAu.ToString() + "|" + ldTotalSellQtyAu.ToString();
                                            CnpTotalBuySellNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldTotalBuyValueAu.ToString() + "|" + ldTotalSellValueAu.ToString();
                                            CnpTotalValueNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldNetQtyAu.ToString() + "|" + ldNetValueAu.ToString();
                                            CnpNetNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            lstempBseNse = string.Empty;
                                            lstempBseNse = ldGrossQtyAu.ToString() + "|" + ldGrossValueAu.ToString();
                                            CnpGrossValueNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        }
                                    }
                                    else
                                    {
                                        // For a client already on NSE, only the client end marker
                                        // is moved before the book-type handling.
                                        ClientListNSERecords.Remove(RowRecord[CNP_ClientId].Trim());
                                        ClientListNSERecords.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                        if (RowRecord[CNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportNseRl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportNseRl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);

                                                lstempBseNse = string.Empty;
                                                // A client new to the RL book on NSE gets zeroed
                                                // pairs in all four RL dictionaries.
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportNseRl.Remove(RowRecord[CNP_ClientId].Trim());
                                                ReportNseRl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                            }
                                        }
                                        else if (RowRecord[CNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportNseSl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportNseSl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportNseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                                ReportNseSl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                            }
                                        }
                                        else if (RowRecord[CNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportNseOl.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportNseOl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportNseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                                ReportNseOl.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                            }
                                        }
                                        else if (RowRecord[CNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportNseAu.ContainsKey(RowRecord[CNP_ClientId].Trim()))
                                            {
                                                ReportNseAu.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalBuySellNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpTotalValueNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpNetNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                                lstempBseNse = string.Empty;
                                                lstempBseNse = "0|0";
                                                CnpGrossValueNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                            }
                                            else
                                            {
                                                ReportNseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                                ReportNseAu.Add(RowRecord[CNP_ClientId].Trim(), ReportCounterNSE + 1);
                                            }
                                        }
                                    }

                                    //NSE - RL
                                    if (RowRecord[CNP_BookType].Trim() == "RL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellNse[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        // For example, 0|0 plus TotBuy 300 and TotSell 100 gives
                                        // 300 and 100.
                                        ldTotalBuyQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuy].Trim());
                                        ldTotalSellQty = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNse[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyValue = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuyVal].Trim());
                                        ldTotalSellValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNse[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldNetQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_NetQty].Trim());
                                        ldNetValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNse[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldGrossQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_GrossQty].Trim());
                                        ldGrossValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_GrossVal].Trim());

                                        // Removing all four entries before adding any keeps the
                                        // Add calls from meeting existing keys.
                                        CnpTotalBuySellNse.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpTotalValueNse.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpNetNse.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpGrossValueNse.Remove(RowRecord[CNP_ClientId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQty.ToString() + "|" + ldTotalSellQty.ToString();
                                        CnpTotalBuySellNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValue.ToString() + "|" + ldTotalSellValue.ToString();
                                        CnpTotalValueNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQty.ToString() + "|" + ldNetValue.ToString();
                                        CnpNetNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQty.ToString() + "|" + ldGrossValue.ToString();
                                        CnpGrossValueNse.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                    }
                                    //NSE - SL
                                    else if (RowRecord[CNP_BookType].Trim() == "SL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellNseSl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuy].Trim());
                                        ldTotalSellQtySl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNseSl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyValueSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuyVal].Trim());
                                        ldTotalSellValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNseSl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldNetQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_NetQty].Trim());
                                        ldNetValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNseSl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldGrossQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_GrossQty].Trim());
                                        ldGrossValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_GrossVal].Trim());

                                        CnpTotalBuySellNseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpTotalValueNseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpNetNseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpGrossValueNseSl.Remove(RowRecord[CNP_ClientId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtySl.ToString() + "|" + ldTotalSellQtySl.ToString();
                                        CnpTotalBuySellNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueSl.ToString() + "|" + ldTotalSellValueSl.ToString();
                                        CnpTotalValueNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtySl.ToString() + "|" + ldNetValueSl.ToString();
                                        CnpNetNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtySl.ToString() + "|" + ldGrossValueSl.ToString();
                                        CnpGrossValueNseSl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                    }
                                    //NSE - OL
                                    else if (RowRecord[CNP_BookType].Trim() == "OL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        // OL rows update only the Ol dictionaries and the
                                        // unsuffixed Ol fields.
                                        laRecordsBseNse = CnpTotalBuySellNseOl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuy].Trim());
                                        ldTotalSellQtyOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNseOl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyValueOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuyVal].Trim());
                                        ldTotalSellValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNseOl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldNetQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_NetQty].Trim());
                                        ldNetValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNseOl[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldGrossQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_GrossQty].Trim());
                                        ldGrossValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_GrossVal].Trim());

                                        CnpTotalBuySellNseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpTotalValueNseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpNetNseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpGrossValueNseOl.Remove(RowRecord[CNP_ClientId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyOl.ToString() + "|" + ldTotalSellQtyOl.ToString();
                                        CnpTotalBuySellNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueOl.ToString() + "|" + ldTotalSellValueOl.ToString();
                                        CnpTotalValueNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyOl.ToString() + "|" + ldNetValueOl.ToString();
                                        CnpNetNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyOl.ToString() + "|" + ldGrossValueOl.ToString();
                                        CnpGrossValueNseOl.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                    }
                                    //NSE - AU
                                    else if (RowRecord[CNP_BookType].Trim() == "AU")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellNseAu[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuy].Trim());
                                        ldTotalSellQtyAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNseAu[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldTotalBuyValueAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_TotBuyVal].Trim());
                                        ldTotalSellValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNseAu[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldNetQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_NetQty].Trim());
                                        ldNetValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNseAu[RowRecord[CNP_ClientId].Trim()].Split('|');
                                        ldGrossQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[CNP_GrossQty].Trim());
                                        ldGrossValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[CNP_GrossVal].Trim());

                                        CnpTotalBuySellNseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpTotalValueNseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpNetNseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                        CnpGrossValueNseAu.Remove(RowRecord[CNP_ClientId].Trim());
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyQtyAu.ToString() + "|" + ldTotalSellQtyAu.ToString();
                                        CnpTotalBuySellNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldTotalBuyValueAu.ToString() + "|" + ldTotalSellValueAu.ToString();
                                        CnpTotalValueNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldNetQtyAu.ToString() + "|" + ldNetValueAu.ToString();
                                        CnpNetNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                        lstempBseNse = string.Empty;
                                        lstempBseNse = ldGrossQtyAu.ToString() + "|" + ldGrossValueAu.ToString();
                                        CnpGrossValueNseAu.Add(RowRecord[CNP_ClientId].Trim(), lstempBseNse);
                                    }

                                    // NSE rows of every book type share the ReportNSE buffer.
                                    ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + ValueString;
                                    // The NSE counter steps past this row, matching the end marker
                                    // just stored.
                                    ReportCounterNSE += 1;
                                }
                                else if (RowRecord[CNP_Exchange].Trim() == "ALL")
                                {
                                    // Rows marked ALL are keyed by the DNP_EntityId field, not by
                                    // the client id. The client id is kept in ClientNameALL so it
                                    // can be shown against each entity.
                                    if (!ClientListALLKeyName.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                    {
                                        // A new entity zeroes the same fields the NSE branch uses,
                                        // since ALL rows and NSE rows share the unsuffixed, Sl, Au
                                        // and Ol totals.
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

                                        // The entity's first ALL row records the current ALL
                                        // counter as its start.
                                        ClientListALLKeyName.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL);
                                        // The end marker is the ALL counter plus one, the value
                                        // the counter holds after this row is appended.
                                        ClientListALLRecords.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                        // ClientNameALL is filled only on the entity's first row,
                                        // so the first client id seen for an entity is the one
                                        // stored.
                                        ClientNameALL.Add(RowRecord[DNP_EntityId].Trim(), RowRecord[CNP_ClientId].Trim());
                                        //ALL - RL
                                        if (RowRecord[DNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportALLRl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLRl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            else
                                            {
                                                // On first sight of an entity this key cannot
                                                // already exist in the other dictionaries, but
                                                // ReportALLRl is still updated in place if it holds
                                                // the entity.
                                                ReportALLRl[RowRecord[DNP_EntityId].Trim()] = ReportCounterALL + 1;
                                            }
                                            lstempALL = string.Empty;
                                            // Because it is built from fields zeroed above, the
                                            // entity's RL pairs start at zero.
                                            lstempALL = ldTotalBuyQty.ToString() + "|" + ldTotalSellQty.ToString();
                                            CnpTotalBuySellALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValue.ToString() + "|" + ldTotalSellValue.ToString();
                                            CnpTotalValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQty.ToString() + "|" + ldNetValue.ToString();
                                            CnpNetALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQty.ToString() + "|" + ldGrossValue.ToString();
                                            CnpGrossValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        }
                                        //ALL - SL
                                        else if (RowRecord[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportALLSl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLSl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            else
                                            {
                                                ReportALLRl[RowRecord[DNP_EntityId].Trim()] = ReportCounterALL + 1;
                                            }
                                            // The SL seeds use the Sl fields zeroed a moment
                                            // before.
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQtySl.ToString() + "|" + ldTotalSellQtySl.ToString();
                                            CnpTotalBuySellALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValueSl.ToString() + "|" + ldTotalSellValueSl.ToString();
                                            CnpTotalValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQtySl.ToString() + "|" + ldNetValueSl.ToString();
                                            CnpNetALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQtySl.ToString() + "|" + ldGrossValueSl.ToString();
                                            CnpGrossValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        }
                                        //ALL - OL
                                        else if (RowRecord[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportALLOl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLOl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            else
                                            {
                                                ReportALLRl[RowRecord[DNP_EntityId].Trim()] = ReportCounterALL + 1;
                                            }
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQtyOl.ToString() + "|" + ldTotalSellQtyOl.ToString();
                                            CnpTotalBuySellALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValueOl.ToString() + "|" + ldTotalSellValueOl.ToString();
                                            CnpTotalValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQtyOl.ToString() + "|" + ldNetValueOl.ToString();
                                            CnpNetALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQtyOl.ToString() + "|" + ldGrossValueOl.ToString();
                                            CnpGrossValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        }
                                        //ALL - AU
                                        else if (RowRecord[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportALLAu.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLAu.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            else
                                            {
                                                ReportALLRl[RowRecord[DNP_EntityId].Trim()] = ReportCounterALL + 1;
                                            }
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQtyAu.ToString() + "|" + ldTotalSellQtyAu.ToString();
                                            CnpTotalBuySellALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValueAu.ToString() + "|" + ldTotalSellValueAu.ToString();
                                            CnpTotalValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQtyAu.ToString() + "|" + ldNetValueAu.ToString();
                                            CnpNetALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQtyAu.ToString() + "|" + ldGrossValueAu.ToString();
                                            CnpGrossValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        }
                                    }
                                    else
                                    {
                                        // For an entity already seen, only its end marker and the
                                        // per-book end markers are moved. The totals are seeded
                                        // only on the first row of each book type.
                                        ClientListALLRecords.Remove(RowRecord[DNP_EntityId].Trim());
                                        ClientListALLRecords.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                        if (RowRecord[DNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportALLRl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                // An entity already seen but new to RL gets its RL
                                                // marker and four zero pairs.
                                                ReportALLRl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                // Later RL rows of the entity only move the RL
                                                // marker.
                                                ReportALLRl.Remove(RowRecord[DNP_EntityId].Trim());
                                                ReportALLRl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                        else if (RowRecord[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportALLSl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLSl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                                ReportALLSl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                        else if (RowRecord[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportALLOl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLOl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                                ReportALLOl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                        else if (RowRecord[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportALLAu.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLAu.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                                ReportALLAu.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                    }

                                    //ALL - RL
                                    if (RowRecord[DNP_BookType].Trim() == "RL")
                                    {
                                        // Accumulates this ALL row into the entity's stored pairs,
                                        // the same way as the NSE and BSE branches.
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALL[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        // For example, 10|0 plus TotBuy 15 and TotSell 5 gives 25
                                        // and 5.
                                        ldTotalBuyQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalSellQty = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALL[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValue = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());
                                        ldTotalSellValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALL[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldNetQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALL[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        CnpTotalBuySellALL.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpTotalValueALL.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpNetALL.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpGrossValueALL.Remove(RowRecord[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQty.ToString() + "|" + ldTotalSellQty.ToString();
                                        CnpTotalBuySellALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValue.ToString() + "|" + ldTotalSellValue.ToString();
                                        CnpTotalValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQty.ToString() + "|" + ldNetValue.ToString();
                                        CnpNetALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQty.ToString() + "|" + ldGrossValue.ToString();
                                        CnpGrossValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    //ALL - SL
                                    else if (RowRecord[DNP_BookType].Trim() == "SL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLSl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalSellQtySl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLSl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLSl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLSl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        CnpTotalBuySellALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpTotalValueALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpNetALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpGrossValueALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQtySl.ToString() + "|" + ldTotalSellQtySl.ToString();
                                        CnpTotalBuySellALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValueSl.ToString() + "|" + ldTotalSellValueSl.ToString();
                                        CnpTotalValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQtySl.ToString() + "|" + ldNetValueSl.ToString();
                                        CnpNetALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQtySl.ToString() + "|" + ldGrossValueSl.ToString();
                                        CnpGrossValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    //ALL - OL
                                    else if (RowRecord[DNP_BookType].Trim() == "OL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLOl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalSellQtyOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLOl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLOl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLOl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        CnpTotalBuySellALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpTotalValueALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpNetALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpGrossValueALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQtyOl.ToString() + "|" + ldTotalSellQtyOl.ToString();
                                        CnpTotalBuySellALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValueOl.ToString() + "|" + ldTotalSellValueOl.ToString();
                                        CnpTotalValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQtyOl.ToString() + "|" + ldNetValueOl.ToString();
                                        CnpNetALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQtyOl.ToString() + "|" + ldGrossValueOl.ToString();
                                        CnpGrossValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    //ALL - AU
                                    else if (RowRecord[DNP_BookType].Trim() == "AU")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLAu[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalSellQtyAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLAu[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLAu[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLAu[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        CnpTotalBuySellALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpTotalValueALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpNetALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpGrossValueALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQtyAu.ToString() + "|" + ldTotalSellQtyAu.ToString();
                                        CnpTotalBuySellALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValueAu.ToString() + "|" + ldTotalSellValueAu.ToString();
                                        CnpTotalValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQtyAu.ToString() + "|" + ldNetValueAu.ToString();
                                        CnpNetALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQtyAu.ToString() + "|" + ldGrossValueAu.ToString();
                                        CnpGrossValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                    }

                                    // ALL rows are appended to ReportALL whatever their book type.
                                    ReportALL[ReportCounterALL] = ReportALL[ReportCounterALL] + ValueString;
                                    // The ALL counter moves past the row, matching the stored end
                                    // marker.
                                    ReportCounterALL += 1;
                                }

                                // ReportCounter advances for every net-position row, including
                                // rows from exchanges that match none of the branches.
                                ReportCounter += 1;
                            }
                            break;
                        // The detailed net position case formats the same columns as the client
                        // net position case but has no client column. It routes each row by
                        // exchange and book type into its own buffer and sums the figures into
                        // file-wide fields.
                        case clsConstantsEnums.ReportType.DetailedNetPosition:
                            {
                               
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;

                                lsSecurityId = RowRecord[DNP_SymbolSecID].Trim();
                                lsInstrument = RowRecord[DNP_Instrument].Trim();

                                // Detailed net position keeps running totals in plain fields
                                // rather than per-client dictionaries, so the totals cover the
                                // whole file and not one client.
                                if (lsInstrument == "EQUITY")
                                {
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    lsExpdate = RowRecord[DNP_ExpiryDate].Trim();
                                    // The option type comes from DNP_OptType here, not from an
                                    // order-type position.
                                    lsOptType = RowRecord[DNP_OptType].Trim();
                                    lsStrikePrice = RowRecord[DNP_Strikeprice].Trim();
                                }

                               
                                if (rbWord.Checked)
                                {
                                    // Word mode leads with the exchange and the book type; the
                                    // text layout shows neither.
                                    ValueString = ValueString + RowRecord[DNP_Exchange].Trim() + "\t";
                                    ValueString = ValueString + RowRecord[DNP_BookType].Trim() + "\t";
                                    ValueString = ValueString + (lsInstrument) + "\t";
                                }
                                else
                                {
                                    // In this text layout the instrument is padded to 6. The
                                    // client net position text layout does not pad it.
                                    ValueString = ValueString + "\r\n" + (lsInstrument).PadRight(6) + "\t";
                                }
                                ValueString = ValueString + (lsSecurityId).PadRight(15) + "\t";
                                ValueString = ValueString + lsExpdate.PadRight(13);
                                //Changes done for numeric format for strike price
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
                                // Strike is left-aligned to 10, as in the client net position
                                // layout.
                                ValueString = ValueString + lsVWAPType.PadRight(10) + "\t";
                                ValueString = ValueString + lsOptType.PadRight(2) + "\t";
                                // TotBuy, TotSell, NetQty and GrossQty are padded untrimmed, so
                                // any surrounding spaces in the file count toward the column
                                // width.
                                ValueString = ValueString + RowRecord[DNP_TotBuy].PadLeft(6) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_TotBuyVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_BuyAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                ValueString = ValueString + RowRecord[DNP_TotSell].PadLeft(12) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_TotSellVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_SellAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + lsVWAPType.PadLeft(15) + "\t";
                                ValueString = ValueString + RowRecord[DNP_NetQty].PadLeft(12) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_NetVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_NetAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(17) + "\t";
                                ValueString = ValueString + RowRecord[DNP_GrossQty].PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_GrossVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                // The text layout ends the row with a tab and relies on the next
                                // row's leading CRLF.
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";

                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                // The full row goes to Report whatever its exchange or book type.
                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    ReportCounterBSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterALL % liRecordSize == 0)
                                {
                                    ReportCounterALL = (liTotalRecs / liRecordSize) + 1;
                                }

                                // Each book-type buffer has its own counter, and each is paged
                                // against liTotalRecs the same way as the exchange counters.
                                if (ReportCounterBSEAu % liRecordSize == 0)
                                {
                                    // For example, ReportCounterBSEAu at 100 with liTotalRecs 260
                                    // and liRecordSize 50 becomes 6.
                                    ReportCounterBSEAu = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSEAu % liRecordSize == 0)
                                {
                                    ReportCounterNSEAu = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterBSEOl % liRecordSize == 0)
                                {
                                    ReportCounterBSEOl = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSEOl % liRecordSize == 0)
                                {
                                    ReportCounterNSEOl = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterBSESl % liRecordSize == 0)
                                {
                                    ReportCounterBSESl = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSESl % liRecordSize == 0)
                                {
                                    ReportCounterNSESl = (liTotalRecs / liRecordSize) + 1;
                                }

                                // ReportCounterALL is tested a second time here. The first test
                                // has already moved it off a multiple unless liTotalRecs /
                                // liRecordSize + 1 is itself a multiple.
                                if (ReportCounterALL % liRecordSize == 0)
                                {
                                    ReportCounterALL = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterALLAu % liRecordSize == 0)
                                {
                                    ReportCounterALLAu = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterALLOl % liRecordSize == 0)
                                {
                                    ReportCounterALLOl = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterALLSl % liRecordSize == 0)
                                {
                                    ReportCounterALLSl = (liTotalRecs / liRecordSize) + 1;
                                }

                                // Rows whose exchange is none of BSE, NSE or ALL appear only in
                                // Report and add to no totals.
                                if (RowRecord[DNP_Exchange].Trim() == "BSE")
                                {
                                    //BSE - RL
                                    if (RowRecord[DNP_BookType].Trim() == "RL")
                                    {
                                        // These are += sums over the whole file, not per client.
                                        // For example, 300 and 200 bought on two BSE RL rows give
                                        // 500.
                                        ldTotalBuyQtyBse += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueBse += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyBse += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueBse += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyBse += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueBse += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyBse += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueBse += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        // BSE RL rows go to ReportBSE, while SL, OL and AU rows
                                        // have their own BSE buffers.
                                        ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + ValueString;

                                        ReportCounterBSE += 1;
                                    }
                                    //BSE - SL
                                    else if (RowRecord[DNP_BookType].Trim() == "SL")
                                    {
                                        ldTotalBuyQtyBseSl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueBseSl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyBseSl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueBseSl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyBseSl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueBseSl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyBseSl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueBseSl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        // SL rows have their own buffer and counter, so each book
                                        // type is paged on its own.
                                        ReportBSESl[ReportCounterBSESl] = ReportBSESl[ReportCounterBSESl] + ValueString;

                                        ReportCounterBSESl += 1;
                                    }
                                    //BSE - OL
                                    else if (RowRecord[DNP_BookType].Trim() == "OL")
                                    {
                                        ldTotalBuyQtyBseOl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueBseOl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyBseOl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueBseOl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyBseOl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueBseOl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyBseOl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueBseOl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportBSEOl[ReportCounterBSEOl] = ReportBSEOl[ReportCounterBSEOl] + ValueString;

                                        ReportCounterBSEOl += 1;
                                    }
                                    //BSE - AU
                                    else
                                    {
                                        // This else takes AU and every unrecognised book type.
                                        ldTotalBuyQtyBseAu += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueBseAu += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyBseAu += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueBseAu += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyBseAu += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueBseAu += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyBseAu += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueBseAu += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportBSEAu[ReportCounterBSEAu] = ReportBSEAu[ReportCounterBSEAu] + ValueString;

                                        ReportCounterBSEAu += 1;
                                    }
                                }
                                else if (RowRecord[DNP_Exchange].Trim() == "NSE")
                                {
                                    //NSE - RL
                                    if (RowRecord[DNP_BookType].Trim() == "RL")
                                    {
                                        // NSE RL totals and ALL RL totals share the same fields
                                        // (ldTotalBuyQty and the rest), so a file mixing both
                                        // exchanges sums them together.
                                        ldTotalBuyQty += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValue += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQty += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValue += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQty += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValue += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQty += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValue += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        // NSE RL rows go to ReportNSE.
                                        ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + ValueString;
                                        ReportCounterNSE += 1;
                                    }

                                    //NSE - SL
                                    else if (RowRecord[DNP_BookType].Trim() == "SL")
                                    {
                                        ldTotalBuyQtySl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueSl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtySl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueSl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtySl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueSl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtySl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueSl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportNSESl[ReportCounterNSESl] = ReportNSESl[ReportCounterNSESl] + ValueString;
                                        ReportCounterNSESl += 1;
                                    }
                                    //NSE - OL
                                    else if (RowRecord[DNP_BookType].Trim() == "OL")
                                    {
                                        ldTotalBuyQtyOl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueOl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyOl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueOl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyOl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueOl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyOl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueOl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportNSEOl[ReportCounterNSEOl] = ReportNSEOl[ReportCounterNSEOl] + ValueString;
                                        ReportCounterNSEOl += 1;
                                    }
                                    //NSE - AU
                                    else
                                    {
                                        // As on BSE, this else collects AU and any other book
                                        // type.
                                        ldTotalBuyQtyAu += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueAu += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyAu += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueAu += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyAu += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueAu += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyAu += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueAu += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportNSEAu[ReportCounterNSEAu] = ReportNSEAu[ReportCounterNSEAu] + ValueString;
                                        ReportCounterNSEAu += 1;
                                    }
                                }
                                else if (RowRecord[DNP_Exchange].Trim() == "ALL")
                                {
                                    //ALL - RL
                                    if (RowRecord[DNP_BookType].Trim() == "RL")
                                    {
                                        ldTotalBuyQty += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValue += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQty += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValue += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQty += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValue += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQty += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValue += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        // ALL RL rows go to ReportALL, while SL, OL and AU rows
                                        // use the Str-suffixed buffers.
                                        ReportALL[ReportCounterALL] = ReportALL[ReportCounterALL] + ValueString;
                                        ReportCounterALL += 1;
                                    }
                                    //ALL - SL
                                    else if (RowRecord[DNP_BookType].Trim() == "SL")
                                    {
                                        ldTotalBuyQtySl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueSl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtySl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueSl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtySl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueSl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtySl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueSl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportALLSlStr[ReportCounterALLSl] = ReportALLSlStr[ReportCounterALLSl] + ValueString;
                                        ReportCounterALLSl += 1;
                                    }
                                    //ALL - OL
                                    else if (RowRecord[DNP_BookType].Trim() == "OL")
                                    {
                                        ldTotalBuyQtyOl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueOl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyOl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueOl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyOl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueOl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyOl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueOl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportALLOlStr[ReportCounterALLOl] = ReportALLOlStr[ReportCounterALLOl] + ValueString;
                                        ReportCounterALLOl += 1;
                                    }
                                    //ALL - AU
                                    else
                                    {
                                        ldTotalBuyQtyAu += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueAu += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyAu += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueAu += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyAu += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueAu += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyAu += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueAu += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportALLAuStr[ReportCounterALLAu] = ReportALLAuStr[ReportCounterALLAu] + ValueString;
                                        ReportCounterALLAu += 1;
                                    }
                                }

                                // ReportCounter advances once per detailed row, whatever routing
                                // happened above.
                                ReportCounter += 1;
                            }
                            break;
                        // The depository net position case writes one holding line per row into
                        // Report only. Its three quantity columns take their decimal count from
                        // the fractional digits, and new entities get start counters in the NSE
                        // client list.
                        case clsConstantsEnums.ReportType.DepositoryNetPosition:
                            {
                                // Each row opens with CRLF and the entity id left-aligned to 15.
                                ValueString = ValueString + "\r\n" + RowRecord[NDR_EntityId].Trim().PadRight(15) + "\t";
                                // The settlement type must parse as a 16-bit integer, or
                                // Convert.ToInt16 throws and ends the read. fillSettlementtype
                                // turns it into the display text.
                                short x = Convert.ToInt16(RowRecord[NDR_SettleType]);
                                // fillSettlementtype receives the parsed short, and its result is
                                // left-aligned to 10.
                                ValueString = ValueString + clsBALCommon.gobjclsFunction.fillSettlementtype(x).PadRight(10) + "\t";
                                // The scrip id is left-aligned to 15.
                                ValueString = ValueString + RowRecord[NDR_ScripId].Trim().PadRight(15) + "\t";
                                lsVWAPType = "";

                                // A holding whose fractional part is exactly "00000" is shown with
                                // ldDecOne decimals. Anything else gets ldDecFour. The value must
                                // contain a '.', or indexing [1] throws and ends the read.
                                if (RowRecord[NDR_MaxHold].Trim().Split('.')[1] == "00000")
                                {
                                    // For example, 1500.00000 takes this branch with ldDecOne,
                                    // while 1500.25000 and 1500.000 take the ldDecFour branch,
                                    // since the comparison is with exactly five zeros.
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[NDR_MaxHold].Trim(), ldDecOne);
                                }
                                else
                                {
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[NDR_MaxHold].Trim(), ldDecFour);
                                }
                                // Holdings are right-aligned to 20.
                                ValueString = ValueString + (lsVWAPType).PadLeft(20) + "\t";
                                lsVWAPType = "";

                                // Total holding uses the same five-zero rule as the maximum
                                // holding above.
                                if (RowRecord[NDR_TotalHold].Trim().Split('.')[1] == "00000")
                                {
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[NDR_TotalHold].Trim(), ldDecOne);
                                }
                                else
                                {
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[NDR_TotalHold].Trim(), ldDecFour);
                                }                               
                                ValueString = ValueString + (lsVWAPType).PadLeft(20) + "\t";
                                
                                lsVWAPType = "";
                                if (RowRecord[NDR_AvailHold].Trim().Split('.')[1] == "00000")
                                {
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[NDR_AvailHold].Trim(), ldDecOne);
                                }
                                else
                                {
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[NDR_AvailHold].Trim(), ldDecFour);
                                }

                                // The last column ends in a newline, so the row sits between the
                                // CRLF at its start and the newline at its end.
                                ValueString = ValueString + (lsVWAPType).PadLeft(20) + "\n";

                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                // ReportCounter is tested for rollover a second time after the
                                // append, in addition to the liTotalRecs test above.
                                if (ReportCounter % liRecordSize == 0)
                                {
                                    // For example, with liRecordSize 50, a ReportCounter of 100
                                    // after the append is set to liTotalRecs / 50 + 1 before the
                                    // usual += 1 below.
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    // The NSE counter is paged here only so that it can serve as
                                    // the start counter stored for new entities below.
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                // Depository rows register entities in the NSE client list,
                                // whatever exchange they belong to. Only the first counter per
                                // entity is kept.
                                if (!ClientListNSEKeyName.ContainsKey(RowRecord[NDR_EntityId].Trim()))
                                {
                                    ClientListNSEKeyName.Add(RowRecord[NDR_EntityId].Trim(), ReportCounterNSE);
                                }

                                // The NSE counter advances for every depository row even though
                                // nothing is written to ReportNSE.
                                ReportCounterNSE += 1;

                                ReportCounter += 1;
                            }
                            break;
                        // The bank transfer case writes one fixed-width line per transfer into
                        // Report only and records each client's first counter in the NSE client
                        // list.
                        case clsConstantsEnums.ReportType.BankTransferReport:
                            {
                                // The bank name is left-aligned to 35 after a leading CRLF.
                                ValueString = ValueString + "\r\n" + RowRecord[br_BankName].Trim().PadRight(35) + "\t";
                                
                                lsVWAPType = "";
                                // The account number goes through Moneyformat with ldDecOne
                                // decimals, so it is shown as a formatted number, not as raw text.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[br_AccNo], ldDecOne);
                                // These columns end with fixed padding and no tab, unlike the
                                // tab-separated columns around them.
                                ValueString += (lsVWAPType).Trim().PadRight(20);                                
                                lsVWAPType = "";
                                
                                // The transaction number is formatted like the account number,
                                // then trimmed and left-aligned to 20 with no tab.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[br_TransactionNo], ldDecOne);
                                ValueString += (lsVWAPType).Trim().PadRight(20);

                                // Transaction type and date-time are tab-terminated, at widths 20
                                // and 15.
                                ValueString = ValueString + RowRecord[br_TransactionType].Trim().PadRight(20) + "\t";
                                ValueString = ValueString + RowRecord[br_TransactionDateTime].Trim().PadRight(15) + "\t";

                                lsVWAPType = "";                                
                                // The transferred amount also uses ldDecOne, not the user's price
                                // decimals.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[br_TransferredAmt], ldDecOne);
                                // The amount is left-aligned to 30 after trimming, rather than
                                // right-aligned as amounts are in the other layouts.
                                ValueString += (lsVWAPType).Trim().PadRight(30);
                                
                                // Channel and settlement type are tab-terminated at widths 10 and
                                // 20.
                                ValueString = ValueString + RowRecord[br_Channel].Trim().PadRight(10) + "\t";
                                ValueString = ValueString + RowRecord[br_SettlementType].Trim().PadRight(20) + "\t";
                                // Remarks close the row at width 45 with no line ending; the next
                                // row's leading CRLF separates them.
                                ValueString += RowRecord[br_Remarks].Trim().PadRight(45);
                                
                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                if (ReportCounter % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                // Bank transfer rows register client ids in the NSE client list,
                                // the same way depository rows do.
                                if (!ClientListNSEKeyName.ContainsKey(RowRecord[br_ClientId].Trim()))
                                {
                                    // The stored counter comes from ReportCounterNSE, which
                                    // advances for every bank row below.
                                    ClientListNSEKeyName.Add(RowRecord[br_ClientId].Trim(), ReportCounterNSE);
                                }

                                ReportCounterNSE += 1;

                                ReportCounter += 1;
                            }
                            break;
                        // Exercise rows share the td_ positions and the totals dictionaries with
                        // the trade log, so a call fills those dictionaries for whichever of the
                        // two report types it was given.
                        case clsConstantsEnums.ReportType.ExcerciseLogReport:
                            {
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;

                                // The exercise log reads the same td_ field positions as the trade
                                // log and builds the same row layout and per-client totals.
                                lsSecurityId = RowRecord[td_SymbolSecID].Trim();
                                lsInstrument = RowRecord[td_Instrument].Trim();

                                if (lsInstrument == "EQUITY")
                                {
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    lsExpdate = RowRecord[td_ExpiryDate].Trim();
                                    lsOptType = RowRecord[td_OrdType].Trim();
                                    lsStrikePrice = RowRecord[td_Strikeprice].Trim();
                                }

                                if (rbWord.Checked)
                                {
                                    ValueString = ValueString + RowRecord[td_Exchange].Trim() + "\t";
                                    ValueString = ValueString + clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[td_OrderTradeNo].Trim(), 0) + "\t";
                                }
                                else
                                {
                                    lsVWAPType = "";
                                    lsVWAPType = RowRecord[td_OrderTradeNo].Trim();

                                    // Text mode writes the raw trade number left-aligned to 21.
                                    ValueString = ValueString + "\r\n" + lsVWAPType.PadRight(21) + "\t";
                                }
                                ValueString = ValueString + RowRecord[td_BookType].Trim().PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[td_OrdTrdDateTime].Trim().PadRight(18) + "\t";
                                ValueString = ValueString + (lsInstrument).PadRight(6) + "\t";
                                ValueString = ValueString + (lsSecurityId).PadRight(15) + "\t";
                                ValueString = ValueString + lsExpdate.PadRight(13);
                                //Changes done for numeric format for strike price
                                lsVWAPType = "";
                                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(lsInstrument.ToString().Trim()))
                                {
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
                                ValueString = ValueString + lsVWAPType.PadLeft(10) + "\t";
                                ValueString = ValueString + lsOptType.PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[td_BuySellInd].Trim().PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[td_Qty].Trim().PadLeft(6) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[td_Price].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";

                                lsVWAPType = "";
                                // Value is quantity times price; for example, 75 at 4 gives 300
                                // before formatting.
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Convert.ToDouble(RowRecord[td_Qty].Trim()) * Convert.ToDouble(RowRecord[td_Price].Trim())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";                                
                                ValueString = ValueString + RowRecord[td_Status].Trim().PadLeft(7) + "\t";
                                if (rbWord.Checked)
                                {
                                    ValueString = ValueString + RowRecord[td_ClientId].Trim() + "\n";
                                }
                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    ReportCounterBSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (RowRecord[td_Exchange].Trim() == "BSE")
                                {
                                    #region BSE
                                    if (!ClientListBSEKeyName.ContainsKey(RowRecord[td_ClientId].Trim()))
                                    {
                                        ldTotalQty = 0;
                                        ldTotalValue = 0;

                                        // The start counter and the seeded zero totals follow the
                                        // trade log rules.
                                        ClientListBSEKeyName.Add(RowRecord[td_ClientId].Trim(), ReportCounterBSE);
                                        ClientListBSERecords.Add(RowRecord[td_ClientId].Trim(), ReportCounterBSE + 1);
                                        TotalBuySellBse.Add(RowRecord[td_ClientId].Trim(), ldTotalQty);
                                        TotalValueBse.Add(RowRecord[td_ClientId].Trim(), ldTotalValue);
                                    }
                                    else
                                    {
                                        ClientListBSERecords.Remove(RowRecord[td_ClientId].Trim());
                                        ClientListBSERecords.Add(RowRecord[td_ClientId].Trim(), ReportCounterBSE + 1);
                                    }
                                    // Same raw quantity sum and per-row rounded value as the trade
                                    // log. For example, exercising 50 at 20 adds 1000 to the
                                    // client's value.
                                    ldTotalQty = TotalBuySellBse[RowRecord[td_ClientId].Trim()] + Convert.ToDouble(RowRecord[td_Qty].Trim());
                                    ldTotalValue = TotalValueBse[RowRecord[td_ClientId].Trim()] + (Convert.ToDouble(RowRecord[td_Qty].Trim()) * Convert.ToDouble(RowRecord[td_Price].Trim()));

                                    lsVWAPType = "";
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    // The value total is again parsed back from Moneyformat's
                                    // output after every row.
                                    ldTotalValue = Convert.ToDouble(lsVWAPType);
                                    TotalBuySellBse.Remove(RowRecord[td_ClientId].Trim());
                                    TotalValueBse.Remove(RowRecord[td_ClientId].Trim());
                                    TotalBuySellBse.Add(RowRecord[td_ClientId].Trim(), ldTotalQty);
                                    TotalValueBse.Add(RowRecord[td_ClientId].Trim(), ldTotalValue);

                                    ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + ValueString;
                                    ReportCounterBSE += 1;
                                    #endregion
                                }
                                else if (RowRecord[td_Exchange].Trim() == "NSE")
                                {
                                    if (!ClientListNSEKeyName.ContainsKey(RowRecord[td_ClientId].Trim()))
                                    {
                                        ldTotalQty = 0;
                                        ldTotalValue = 0;

                                        ClientListNSEKeyName.Add(RowRecord[td_ClientId].Trim(), ReportCounterNSE);
                                        ClientListNSERecords.Add(RowRecord[td_ClientId].Trim(), ReportCounterNSE + 1);
                                        TotalBuySellNse.Add(RowRecord[td_ClientId].Trim(), ldTotalQty);
                                        TotalValueNse.Add(RowRecord[td_ClientId].Trim(), ldTotalValue);
                                    }
                                    else
                                    {
                                        ClientListNSERecords.Remove(RowRecord[td_ClientId].Trim());
                                        ClientListNSERecords.Add(RowRecord[td_ClientId].Trim(), ReportCounterNSE + 1);
                                    }
                                    // The NSE quantity total is a raw sum of both sides, as on
                                    // BSE.
                                    ldTotalQty = TotalBuySellNse[RowRecord[td_ClientId].Trim()] + Convert.ToDouble(RowRecord[td_Qty].Trim());
                                    ldTotalValue = TotalValueNse[RowRecord[td_ClientId].Trim()] + (Convert.ToDouble(RowRecord[td_Qty].Trim()) * Convert.ToDouble(RowRecord[td_Price].Trim()));
                                    lsVWAPType = "";
                                    lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    ldTotalValue = Convert.ToDouble(lsVWAPType);
                                    TotalBuySellNse.Remove(RowRecord[td_ClientId].Trim());
                                    TotalValueNse.Remove(RowRecord[td_ClientId].Trim());
                                    TotalBuySellNse.Add(RowRecord[td_ClientId].Trim(), ldTotalQty);
                                    TotalValueNse.Add(RowRecord[td_ClientId].Trim(), ldTotalValue);

                                    ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + ValueString;
                                    ReportCounterNSE += 1;
                                }
                                ReportCounter += 1;
                            }
                            break;
                        // The resubmitted-orders case uses the order log's tab layout without
                        // field 14, the trail columns and the basket column, and it has no comma
                        // layout.
                        case clsConstantsEnums.ReportType.OrderLogReportWithResubmittedOrders:
                            {
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;

                                lsSecurityId = RowRecord[olog_SymbolSecID].Trim();
                                lsInstrument = RowRecord[olog_Instrument].Trim();
                                if (lsInstrument == "EQUITY")
                                {
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    lsExpdate = RowRecord[olog_ExpiryDate].Trim();
                                    lsOptType = RowRecord[olog_OrdType].Trim();
                                    lsStrikePrice = RowRecord[olog_Strikeprice].Trim();
                                }

                                if (rbWord.Checked)
                                {
                                    ValueString = ValueString + RowRecord[olog_Exchange].Trim() + "\t";
                                    // Same as the order log's Word layout: the raw order number
                                    // padded to 15.
                                    ValueString = ValueString + RowRecord[olog_OrderTradeNo].PadRight(15) + "\t";
                                }
                                else
                                {
                                    lsVWAPType = "";
                                    // Status E becomes -1 only in text mode, as in the order log.
                                    if (RowRecord[olog_Status].Trim() == "E")
                                    {
                                        lsVWAPType = "-1";
                                    }
                                    else
                                    {
                                        lsVWAPType = RowRecord[olog_OrderTradeNo].Trim();
                                    }

                                    ValueString = ValueString + "\r\n" + lsVWAPType.PadRight(21) + "\t";
                                }
                                ValueString = ValueString + RowRecord[olog_BookType].Trim().PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[olog_OrdTrdDateTime].Trim().PadRight(18) + "\t";
                                ValueString = ValueString + (lsInstrument).PadRight(6) + "\t";
                                ValueString = ValueString + (lsSecurityId).PadRight(15) + "\t";
                                ValueString = ValueString + lsExpdate.PadRight(13);
                                //Changes done for numeric format for strike price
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
                                ValueString = ValueString + lsVWAPType.PadLeft(10) + "\t";
                                ValueString = ValueString + lsOptType.PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[olog_BuySellInd].Trim().PadRight(2) + "\t";
                                ValueString = ValueString + RowRecord[olog_Qty].Trim().PadLeft(6) + "\t";

                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[olog_Price].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                // Price is right-aligned to 10 and value to 16, the same widths as
                                // in the order log.
                                ValueString = ValueString + (lsVWAPType).PadLeft(10) + "\t";
  
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Convert.ToDouble(RowRecord[olog_Qty].Trim()) * Convert.ToDouble(RowRecord[olog_Price].Trim())), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(16) + "\t";
                                // Status is padded to 2 here, where the plain order log pads it to
                                // 5.
                                ValueString = ValueString + RowRecord[olog_Status].Trim().PadRight(2) + "\t";
                                if (rbWord.Checked)
                                {
                                    // Word mode ends the row with the client id and a newline.
                                    ValueString = ValueString + RowRecord[olog_ClientId].Trim() + "\n";
                                }


                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    ReportCounterBSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (RowRecord[olog_Exchange].Trim() == "BSE")
                                {
                                    #region BSE
                                    if (!ClientListBSEKeyName.ContainsKey(RowRecord[olog_ClientId].Trim()))
                                    {
                                        // Only start counters are kept per exchange, with no end
                                        // markers or totals.
                                        ClientListBSEKeyName.Add(RowRecord[olog_ClientId].Trim(), ReportCounterBSE);
                                    }

                                    ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + ValueString;

                                    ReportCounterBSE += 1;

                                    #endregion
                                }
                                else if (RowRecord[olog_Exchange].Trim() == "NSE")
                                {
                                    if (!ClientListNSEKeyName.ContainsKey(RowRecord[olog_ClientId].Trim()))
                                    {
                                        ClientListNSEKeyName.Add(RowRecord[olog_ClientId].Trim(), ReportCounterNSE);
                                    }

                                    ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + ValueString;
                                    ReportCounterNSE += 1;
                                }
                                ReportCounter += 1;
                            }
                            break;
                        // The consolidated net position case lays out rows like the detailed
                        // report. It keeps ALL rows per entity as pair strings, as the client net
                        // position case does, while BSE and NSE rows add to file-wide fields.
                        case clsConstantsEnums.ReportType.ConsolidatedNetPosition:
                            {
                                lsSecurityId = string.Empty;
                                lsSymbol = string.Empty;
                                lsInstrument = string.Empty;
                                lsExpdate = string.Empty;
                                lsStrikePrice = string.Empty;
                                lsOptType = string.Empty;

                                lsSecurityId = RowRecord[DNP_SymbolSecID].Trim();
                                lsInstrument = RowRecord[DNP_Instrument].Trim();

                                // Consolidated net position builds its rows like the detailed
                                // report, but pads the strike to the left rather than the right.
                                if (lsInstrument == "EQUITY")
                                {
                                    lsExpdate = "NA";
                                    lsOptType = "NA";
                                    lsStrikePrice = "0";
                                }
                                else
                                {
                                    lsExpdate = RowRecord[DNP_ExpiryDate].Trim();
                                    lsOptType = RowRecord[DNP_OptType].Trim();
                                    lsStrikePrice = RowRecord[DNP_Strikeprice].Trim();
                                }

                                if (rbWord.Checked)
                                {
                                    ValueString = ValueString + RowRecord[DNP_Exchange].Trim() + "\t";
                                    ValueString = ValueString + RowRecord[DNP_BookType].Trim() + "\t";
                                    // Word mode leads with the exchange, the book type and the
                                    // instrument, as in the detailed report.
                                    ValueString = ValueString + (lsInstrument) + "\t";
                                }
                                else
                                {
                                    // Each text row starts with CRLF and the instrument padded to
                                    // 6.
                                    ValueString = ValueString + "\r\n" + (lsInstrument).PadRight(6) + "\t";
                                }
                                ValueString = ValueString + (lsSecurityId).PadRight(15) + "\t";
                                ValueString = ValueString + lsExpdate.PadRight(13);
                                //Changes done for numeric format for strike price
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
                                ValueString = ValueString + lsVWAPType.PadLeft(10) + "\t";
                                ValueString = ValueString + lsOptType.PadRight(2) + "\t";
                                // Quantities are padded untrimmed, as in the detailed report.
                                ValueString = ValueString + RowRecord[DNP_TotBuy].PadLeft(6) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_TotBuyVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_BuyAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                ValueString = ValueString + RowRecord[DNP_TotSell].PadLeft(12) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_TotSellVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_SellAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + lsVWAPType.PadLeft(15) + "\t";
                                ValueString = ValueString + RowRecord[DNP_NetQty].PadLeft(12) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_NetVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_NetAvg].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(17) + "\t";
                                ValueString = ValueString + RowRecord[DNP_GrossQty].PadLeft(15) + "\t";
                                lsVWAPType = "";
                                lsVWAPType = clsBALCommon.gobjclsFunction.Moneyformat(RowRecord[DNP_GrossVal].Trim(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                ValueString = ValueString + (lsVWAPType).PadLeft(15) + "\t";

                                liTotalRecs += 1;
                                if (liTotalRecs % liRecordSize == 0)
                                {
                                    ReportCounter = (liTotalRecs / liRecordSize) + 1;
                                }

                                // The row is added to Report before any routing.
                                Report[ReportCounter] = Report[ReportCounter] + ValueString;

                                if (ReportCounterBSE % liRecordSize == 0)
                                {
                                    ReportCounterBSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSE % liRecordSize == 0)
                                {
                                    ReportCounterNSE = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterALL % liRecordSize == 0)
                                {
                                    ReportCounterALL = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterBSEAu % liRecordSize == 0)
                                {
                                    ReportCounterBSEAu = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSEAu % liRecordSize == 0)
                                {
                                    ReportCounterNSEAu = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterBSEOl % liRecordSize == 0)
                                {
                                    ReportCounterBSEOl = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSEOl % liRecordSize == 0)
                                {
                                    ReportCounterNSEOl = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterBSESl % liRecordSize == 0)
                                {
                                    ReportCounterBSESl = (liTotalRecs / liRecordSize) + 1;
                                }

                                if (ReportCounterNSESl % liRecordSize == 0)
                                {
                                    ReportCounterNSESl = (liTotalRecs / liRecordSize) + 1;
                                }

                                // BSE and NSE rows are summed into file-wide fields here, as in
                                // the detailed report. Only ALL rows are tracked per entity.
                                if (RowRecord[DNP_Exchange].Trim() == "BSE")
                                {
                                    //BSE - RL
                                    if (RowRecord[DNP_BookType].Trim() == "RL")
                                    {
                                        // BSE RL figures are summed across every BSE RL row of the
                                        // file; for example, 200 and 300 bought give 500.
                                        ldTotalBuyQtyBse += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueBse += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyBse += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueBse += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyBse += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueBse += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyBse += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueBse += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportBSE[ReportCounterBSE] = ReportBSE[ReportCounterBSE] + ValueString;

                                        ReportCounterBSE += 1;
                                    }
                                    //BSE - SL
                                    else if (RowRecord[DNP_BookType].Trim() == "SL")
                                    {
                                        ldTotalBuyQtyBseSl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueBseSl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyBseSl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueBseSl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyBseSl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueBseSl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyBseSl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueBseSl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportBSESl[ReportCounterBSESl] = ReportBSESl[ReportCounterBSESl] + ValueString;

                                        ReportCounterBSESl += 1;
                                    }
                                    //BSE - OL
                                    else if (RowRecord[DNP_BookType].Trim() == "OL")
                                    {
                                        ldTotalBuyQtyBseOl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueBseOl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyBseOl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueBseOl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyBseOl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueBseOl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyBseOl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueBseOl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportBSEOl[ReportCounterBSEOl] = ReportBSEOl[ReportCounterBSEOl] + ValueString;

                                        ReportCounterBSEOl += 1;
                                    }
                                    //BSE - AU
                                    else
                                    {
                                        // Any BSE book type other than RL, SL or OL is summed into
                                        // the Au fields and buffer.
                                        ldTotalBuyQtyBseAu += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueBseAu += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyBseAu += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueBseAu += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyBseAu += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueBseAu += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyBseAu += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueBseAu += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportBSEAu[ReportCounterBSEAu] = ReportBSEAu[ReportCounterBSEAu] + ValueString;

                                        ReportCounterBSEAu += 1;
                                    }
                                }
                                else if (RowRecord[DNP_Exchange].Trim() == "NSE")
                                {
                                    //NSE - RL
                                    if (RowRecord[DNP_BookType].Trim() == "RL")
                                    {
                                        // NSE RL rows add to the unsuffixed fields, the same
                                        // fields that the ALL branch below zeroes when a new
                                        // entity appears.
                                        ldTotalBuyQty += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValue += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQty += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValue += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQty += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValue += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQty += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValue += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportNSE[ReportCounterNSE] = ReportNSE[ReportCounterNSE] + ValueString;
                                        ReportCounterNSE += 1;
                                    }
                                    //NSE - SL
                                    else if (RowRecord[DNP_BookType].Trim() == "SL")
                                    {
                                        ldTotalBuyQtySl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueSl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtySl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueSl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtySl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueSl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtySl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueSl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportNSESl[ReportCounterNSESl] = ReportNSESl[ReportCounterNSESl] + ValueString;
                                        ReportCounterNSESl += 1;
                                    }
                                    //NSE - OL
                                    else if (RowRecord[DNP_BookType].Trim() == "OL")
                                    {
                                        ldTotalBuyQtyOl += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueOl += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyOl += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueOl += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyOl += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueOl += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyOl += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueOl += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportNSEOl[ReportCounterNSEOl] = ReportNSEOl[ReportCounterNSEOl] + ValueString;
                                        ReportCounterNSEOl += 1;
                                    }
                                    //NSE - AU
                                    else
                                    {
                                        // This else takes AU and any unrecognised NSE book type.
                                        ldTotalBuyQtyAu += Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalBuyValueAu += Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());

                                        ldTotalSellQtyAu += Convert.ToDouble(RowRecord[DNP_TotSell].Trim());
                                        ldTotalSellValueAu += Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        ldNetQtyAu += Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueAu += Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        ldGrossQtyAu += Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueAu += Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        ReportNSEAu[ReportCounterNSEAu] = ReportNSEAu[ReportCounterNSEAu] + ValueString;
                                        ReportCounterNSEAu += 1;
                                    }
                                }
                                else if (RowRecord[DNP_Exchange].Trim() == "ALL")
                                {
                                    // ALL rows are grouped by DNP_EntityId, with start and end
                                    // markers and per-book pair strings.
                                    if (!ClientListALLKeyName.ContainsKey(RowRecord[DNP_EntityId].Trim()))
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

                                        ClientListALLKeyName.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL);
                                        ClientListALLRecords.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                        // ClientNameALL records the client id of the entity's
                                        // first ALL row, read from the CNP_ClientId position.
                                        ClientNameALL.Add(RowRecord[DNP_EntityId].Trim(), RowRecord[CNP_ClientId].Trim());
                                        //ALL - RL
                                        if (RowRecord[DNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportALLRl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                // In this report the ALL per-book markers and the
                                                // end marker are taken from ReportCounterALL plus
                                                // one.
                                                ReportALLRl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            // Because it is built from fields just zeroed, the
                                            // entity's RL pairs start at zero.
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQty.ToString() + "|" + ldTotalSellQty.ToString();
                                            CnpTotalBuySellALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValue.ToString() + "|" + ldTotalSellValue.ToString();
                                            CnpTotalValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQty.ToString() + "|" + ldNetValue.ToString();
                                            CnpNetALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQty.ToString() + "|" + ldGrossValue.ToString();
                                            CnpGrossValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        }
                                        //ALL - SL
                                        else if (RowRecord[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportALLSl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLSl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQtySl.ToString() + "|" + ldTotalSellQtySl.ToString();
                                            CnpTotalBuySellALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValueSl.ToString() + "|" + ldTotalSellValueSl.ToString();
                                            CnpTotalValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQtySl.ToString() + "|" + ldNetValueSl.ToString();
                                            CnpNetALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQtySl.ToString() + "|" + ldGrossValueSl.ToString();
                                            CnpGrossValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        }
                                        //ALL - OL
                                        else if (RowRecord[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportALLOl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLOl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQtyOl.ToString() + "|" + ldTotalSellQtyOl.ToString();
                                            CnpTotalBuySellALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValueOl.ToString() + "|" + ldTotalSellValueOl.ToString();
                                            CnpTotalValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQtyOl.ToString() + "|" + ldNetValueOl.ToString();
                                            CnpNetALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQtyOl.ToString() + "|" + ldGrossValueOl.ToString();
                                            CnpGrossValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        }
                                        //ALL - AU
                                        else if (RowRecord[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportALLAu.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLAu.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyQtyAu.ToString() + "|" + ldTotalSellQtyAu.ToString();
                                            CnpTotalBuySellALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldTotalBuyValueAu.ToString() + "|" + ldTotalSellValueAu.ToString();
                                            CnpTotalValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldNetQtyAu.ToString() + "|" + ldNetValueAu.ToString();
                                            CnpNetALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            lstempALL = string.Empty;
                                            lstempALL = ldGrossQtyAu.ToString() + "|" + ldGrossValueAu.ToString();
                                            CnpGrossValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        }
                                    }
                                    else
                                    {
                                        ClientListALLRecords.Remove(RowRecord[DNP_EntityId].Trim());
                                        // The end marker for an entity already seen is likewise
                                        // taken from the ALL counter.
                                        ClientListALLRecords.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                        // An existing entity either moves its book marker or, for
                                        // a book type seen for the first time, gets zero pairs
                                        // seeded.
                                        if (RowRecord[DNP_BookType].Trim() == "RL")
                                        {
                                            if (!ReportALLRl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLRl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);

                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLRl.Remove(RowRecord[DNP_EntityId].Trim());
                                                ReportALLRl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                        else if (RowRecord[DNP_BookType].Trim() == "SL")
                                        {
                                            if (!ReportALLSl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLSl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                                ReportALLSl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                        else if (RowRecord[DNP_BookType].Trim() == "OL")
                                        {
                                            if (!ReportALLOl.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLOl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                                ReportALLOl.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                        else if (RowRecord[DNP_BookType].Trim() == "AU")
                                        {
                                            if (!ReportALLAu.ContainsKey(RowRecord[DNP_EntityId].Trim()))
                                            {
                                                ReportALLAu.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalBuySellALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpTotalValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpNetALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                                lstempALL = string.Empty;
                                                lstempALL = "0|0";
                                                CnpGrossValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                            }
                                            else
                                            {
                                                ReportALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                                ReportALLAu.Add(RowRecord[DNP_EntityId].Trim(), ReportCounterALL + 1);
                                            }
                                        }
                                    }

                                    //ALL - RL
                                    if (RowRecord[DNP_BookType].Trim() == "RL")
                                    {
                                        // Accumulates this ALL row into the entity's stored pairs.
                                        // For example, a stored "10|4" plus NetQty 5 and NetVal 2
                                        // becomes "15|6".
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALL[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        // For example, 40|10 plus TotBuy 60 and TotSell 20 gives
                                        // 100 and 30.
                                        ldTotalBuyQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalSellQty = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALL[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValue = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());
                                        ldTotalSellValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALL[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldNetQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALL[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQty = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValue = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        CnpTotalBuySellALL.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpTotalValueALL.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpNetALL.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpGrossValueALL.Remove(RowRecord[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        // The updated pairs are written back as double.ToString
                                        // text for the entity's next row.
                                        lstempALL = ldTotalBuyQty.ToString() + "|" + ldTotalSellQty.ToString();
                                        CnpTotalBuySellALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValue.ToString() + "|" + ldTotalSellValue.ToString();
                                        CnpTotalValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQty.ToString() + "|" + ldNetValue.ToString();
                                        CnpNetALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQty.ToString() + "|" + ldGrossValue.ToString();
                                        CnpGrossValueALL.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    //ALL - SL
                                    else if (RowRecord[DNP_BookType].Trim() == "SL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLSl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalSellQtySl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLSl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueSl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLSl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLSl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtySl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueSl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        CnpTotalBuySellALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpTotalValueALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpNetALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpGrossValueALLSl.Remove(RowRecord[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQtySl.ToString() + "|" + ldTotalSellQtySl.ToString();
                                        CnpTotalBuySellALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValueSl.ToString() + "|" + ldTotalSellValueSl.ToString();
                                        CnpTotalValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQtySl.ToString() + "|" + ldNetValueSl.ToString();
                                        CnpNetALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQtySl.ToString() + "|" + ldGrossValueSl.ToString();
                                        CnpGrossValueALLSl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    //ALL - OL
                                    else if (RowRecord[DNP_BookType].Trim() == "OL")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLOl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalSellQtyOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLOl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLOl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLOl[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyOl = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueOl = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        CnpTotalBuySellALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpTotalValueALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpNetALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpGrossValueALLOl.Remove(RowRecord[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQtyOl.ToString() + "|" + ldTotalSellQtyOl.ToString();
                                        CnpTotalBuySellALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValueOl.ToString() + "|" + ldTotalSellValueOl.ToString();
                                        CnpTotalValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQtyOl.ToString() + "|" + ldNetValueOl.ToString();
                                        CnpNetALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQtyOl.ToString() + "|" + ldGrossValueOl.ToString();
                                        CnpGrossValueALLOl.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                    }
                                    //ALL - AU
                                    else if (RowRecord[DNP_BookType].Trim() == "AU")
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLAu[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuy].Trim());
                                        ldTotalSellQtyAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSell].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLAu[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldTotalBuyValueAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_TotBuyVal].Trim());
                                        ldTotalSellValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_TotSellVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLAu[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldNetQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_NetQty].Trim());
                                        ldNetValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_NetVal].Trim());

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLAu[RowRecord[DNP_EntityId].Trim()].Split('|');
                                        ldGrossQtyAu = Convert.ToDouble(laRecordsBseNse[0]) + Convert.ToDouble(RowRecord[DNP_GrossQty].Trim());
                                        ldGrossValueAu = Convert.ToDouble(laRecordsBseNse[1]) + Convert.ToDouble(RowRecord[DNP_GrossVal].Trim());

                                        CnpTotalBuySellALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpTotalValueALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpNetALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                        CnpGrossValueALLAu.Remove(RowRecord[DNP_EntityId].Trim());
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyQtyAu.ToString() + "|" + ldTotalSellQtyAu.ToString();
                                        CnpTotalBuySellALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldTotalBuyValueAu.ToString() + "|" + ldTotalSellValueAu.ToString();
                                        CnpTotalValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldNetQtyAu.ToString() + "|" + ldNetValueAu.ToString();
                                        CnpNetALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                        lstempALL = string.Empty;
                                        lstempALL = ldGrossQtyAu.ToString() + "|" + ldGrossValueAu.ToString();
                                        CnpGrossValueALLAu.Add(RowRecord[DNP_EntityId].Trim(), lstempALL);
                                    }

                                    // The ALL row is appended to ReportALL and the ALL counter
                                    // advances, matching the markers above.
                                    ReportALL[ReportCounterALL] = ReportALL[ReportCounterALL] + ValueString;
                                    ReportCounterALL += 1;
                                }

                                // ReportCounter advances for every consolidated row.
                                ReportCounter += 1;
                            }
                            break;
                        // An unlisted report type reads and discards every line without counting
                        // it.
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under a fixed source and method label, whichever report
                // type failed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_ORDER_INST_LOG_RESP_Received", ex);
            }
            finally
            {
                // The reader is closed in finally, so the file handle is released both after the
                // last line and after an exception.
                objReader.Close();
                // Closing the StreamReader also closes the FileStream it wraps. The reader is not
                // reused, so each call reads its file once from the start.
                objReader.Dispose();
            }
        }
    }
}
