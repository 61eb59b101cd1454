/*
 * Writes one of several trading reports as a fixed-width text file, using rows and totals that are
 * already held on the form, and picks a body layout by report type. Control runs from the path and
 * the company, title and date lines, through one body, to the end text, the legend, the close and
 * the window or export step. Each client block start looks up its name in CLIENT_MASTER and then
 * in REMOTE_CLIENT_MASTER. The CNP body overwrites the form's ld* total fields and the Dealer body
 * adds into some of them, so both leave changed values behind. Each return path and the catch
 * block set clsVariables.ReportCreated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Data.OleDb;
using RaldeVia.BRAVERELComponentLayer;

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : Form
    {
        /// <summary>
        /// Writes the selected report as a fixed-width text file under
        /// DefaultDirectory\TWS\Reports, using the rows already built in the Report* arrays, the
        /// client lists and the Cnp* and Total* dictionaries. Index 0 of each Report* array holds
        /// its section heading and rows start at index 1. When gbWindow is set, the finished file
        /// is opened; when gbFile is set, the bare file name is kept for export.
        /// </summary>
        private void GenerateNoteReport(clsConstantsEnums.ReportType ReportType)
        {
            // One counter serves every row loop below. Each loop starts it again at 1, or at 0 in
            // the generic body, so no value carries from one section into the next.
            int intRecord;
            // Scratch text used for unrelated jobs: the SQL of each name lookup, an empty string
            // that is padded into dash rules, and at the end the text returned by ReportEnd. Read
            // it only right after the assignment that sets it for the job at hand.
            string strRecord = string.Empty;

            // Id of the latest client block start. The trade-done and CNP bodies clear it only
            // when a new block starts. That lets the end-of-block code, several rows later, still
            // use it as the key into the totals dictionaries. Clearing it on every row would leave
            // that key empty when the summary is reached.
            string lstrClientId = string.Empty;

            // Each name lookup replaces this table with the result of ExecuteReader. The empty
            // table created here is not read before the first lookup overwrites it.
            System.Data.DataTable dtGetData = new System.Data.DataTable();

            string lstrFilename = string.Empty;
            // Book code of the previous CNP row. A section header is written only when a row's
            // code differs from this value. Each of the three CNP passes clears it first, so the
            // opening row of each pass writes a header.
            string lstrBookType = "";

            // Money-formatted totals for the Bse-named regular book. The Dealer body fills them
            // once from the ld*Bse fields as they stand. The CNP body refills them for each client
            // whose regular block closes, so their meaning depends on which body is running.
            string ldblTotalBuyValueBse = "";
            string ldblTotalSellValueBse = "";
            string ldblNetValueBse = "";
            // The gross strings pair with the gross quantity Temp strings. On every totals line
            // the gross quantity takes a 40-wide field and the gross value a 16-wide one, after
            // the net value's 19-wide field.
            string ldblGrossValueBse = "";

            // Money-formatted suffix-less totals. The Dealer body assigns them twice: first for
            // the ReportNSE regular line, and again after the += block for the Grand Totals line.
            // The later assignment has to stay after that block so it picks up the summed fields.
            string ldblTotalBuyValue = "";
            string ldblTotalSellValue = "";
            string ldblNetValue = "";
            string ldblGrossValue = "";

            // Bse-suffixed auction, odd-lot and stop-loss strings, four for each book. Each group
            // is filled from its own ld*BseAu, ld*BseOl or ld*BseSl fields just before its totals
            // line is written, so the groups do not affect each other.
            string ldblTotalBuyValueBseAu = "";
            string ldblTotalSellValueBseAu = "";
            string ldblNetValueBseAu = "";
            string ldblGrossValueBseAu = "";

            string ldblTotalBuyValueBseOl = "";
            string ldblTotalSellValueBseOl = "";
            string ldblNetValueBseOl = "";
            string ldblGrossValueBseOl = "";

            string ldblTotalBuyValueBseSl = "";
            string ldblTotalSellValueBseSl = "";
            string ldblNetValueBseSl = "";
            string ldblGrossValueBseSl = "";

            // The Au, Ol and Sl strings without Bse hold the formatted totals for the ReportNSEAu,
            // ReportNSEOl and ReportNSESl sections of the Dealer body, and for the matching books
            // of the CNP ReportNSE pass.
            string ldblTotalBuyValueAu = "";
            string ldblTotalSellValueAu = "";
            string ldblNetValueAu = "";
            string ldblGrossValueAu = "";

            string ldblTotalBuyValueOl = "";
            string ldblTotalSellValueOl = "";
            string ldblNetValueOl = "";
            string ldblGrossValueOl = "";

            string ldblTotalBuyValueSl = "";
            string ldblTotalSellValueSl = "";
            string ldblNetValueSl = "";
            string ldblGrossValueSl = "";

            // The AllStr strings serve every combined Dealer section, each book of the combined
            // CNP pass and the CNP grand totals. Each use overwrites them, so no value carries
            // from one section to another.
            string ldblTotalBuyValueAllStr = "";
            string ldblTotalSellValueAllStr = "";
            string ldblNetValueAllStr = "";
            string ldblGrossValueAllStr = "";

            // These two hold the money-formatted total value of the client whose trade-done block
            // has just closed. The value is read from TotalValueBse or TotalValueNse under the
            // current id.
            string ldblTotalValueBseTemp = "";
            string ldblTotalValueNseTemp = "";
            // Quantity strings are plain double.ToString() text; they do not go through
            // Moneyformat. The Bse-named ones also carry the quantities for the combined Dealer
            // sections, the combined CNP pass and the CNP grand totals, so the name does not say
            // which array a value came from.
            string ldblTotalBuyQtyBseTemp = "";
            string ldblTotalSellQtyBseTemp = "";
            string ldblTotalBuyQtyNseTemp = "";
            string ldblTotalSellQtyNseTemp = "";
            string ldblNetQtyBseTemp = "";
            string ldblNetQtyNseTemp = "";
            string ldblGrossQtyBseTemp = "";
            string ldblGrossQtyNseTemp = "";
            // Column header shared by the Dealer, remote net position and CNP sections. The pad
            // widths here have to stay in step with the PadLeft widths of the "Client Totals" and
            // "Grand Totals" lines, or the totals will no longer sit under their headings.
            string ClientDetails = "\r\n|".PadRight(18) + "Contractor Descriptor" + " ".PadRight(18) + "|".PadRight(11) + "Buy Side Values" + " ".PadRight(18) + "|".PadRight(11) + "Sell Side Values" + " ".PadRight(18) + "|".PadRight(25) + "Net Values" + " ".PadRight(25) + "|".PadRight(20) + "Gross Values" + " ".PadRight(20) + "|";

            // lobjFile is declared inside this block, so the catch below has no reference it could
            // use to close the writer.
            try
            {
                // Keep the bare name before mstrFilename is replaced by the full path. This bare
                // name is what mstrLocFileName receives when gbFile is set.
                lstrFilename = Convert.ToString(mstrFilename).Trim();
                // mstrFilename is overwritten with the full path, so calling this again without
                // resetting it would nest the path a second time.
                mstrFilename = Convert.ToString(clsBALCommon.gobjclsVariable.DefaultDirectory + "\\TWS\\Reports\\" + mstrFilename + ".txt").Trim();

                // File.CreateText replaces any existing report of the same name.
                StreamWriter lobjFile = File.CreateText(mstrFilename.ToString());
                // The centring pads (90, 87, 92 and so on) are fixed character counts tuned for
                // each title. They do not adapt to the length of the title or the company name.
                lobjFile.WriteLine(clsBALCommon.gobjclsLogin.CompanyName.PadLeft(90, ' '));

                // The title chain names twelve report types. Any other value gets no title line,
                // and further down it falls through to the generic body, which writes Report rows
                // 0 to ReportCounter.
                if (ReportType == clsConstantsEnums.ReportType.TradeDone)
                {
                    // Worked example: this title has 18 characters, so PadLeft(87) puts 69 spaces
                    // before it. A longer title with the same 87 starts further left, so titles
                    // are right-aligned to a column rather than centred.
                    lobjFile.WriteLine("Trades Done Report".PadLeft(87, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.EntryLog)
                {
                    // 16 characters padded to 87 gives 71 leading spaces, two more than the Trades
                    // Done title above.
                    lobjFile.WriteLine("Order Log Report".PadLeft(87, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.ConfirmsfortheDay)
                {
                    // 27 characters padded to 92 gives 65 leading spaces.
                    lobjFile.WriteLine("Confirms for the Day Report".PadLeft(92, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.EntryInstrLog)
                {
                    // This title alone is written without padding.
                    lobjFile.WriteLine("Order Instruction Log Report");
                }
                else if (ReportType == clsConstantsEnums.ReportType.OrderBook)
                {
                    // OrderBook reports carry the Order Status title. Its 19 characters padded to
                    // 87 give 68 leading spaces.
                    lobjFile.WriteLine("Order Status Report".PadLeft(87, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.CNP)
                {
                    // 26 characters padded to 92 gives 66 leading spaces. The Dealer title below
                    // has the same length and the same padding, so both start in the same column.
                    lobjFile.WriteLine("Client Net Position Report".PadLeft(92, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.Dealer)
                {
                    lobjFile.WriteLine("Dealer Net Position Report".PadLeft(92, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.NRIDemat)
                {
                    // 16 characters padded to 87 gives 71 leading spaces, the same start column as
                    // Order Log Report.
                    lobjFile.WriteLine("NRI Demat Report".PadLeft(87, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.BankHoldRel)
                {
                    // 24 characters padded to 91 gives 67 leading spaces.
                    lobjFile.WriteLine("Bank Hold Release Report".PadLeft(91, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.RemoteClntTradeDone)
                {
                    // 33 characters padded to 87 gives 54 leading spaces, so this title starts 15
                    // columns left of Trades Done Report, which uses the same width.
                    lobjFile.WriteLine("Remote Clients Trades Done Report".PadLeft(87, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.RemoteClntOrderLog)
                {
                    // 31 characters padded to 87 gives 56 leading spaces.
                    lobjFile.WriteLine("Remote Clients Order Log Report".PadLeft(87, ' '));
                }
                else if (ReportType == clsConstantsEnums.ReportType.RemoteClntNetPos)
                {
                    // 34 characters padded to 92 gives 58 leading spaces.
                    lobjFile.WriteLine("Remote Clients Net Position Report".PadLeft(92, ' '));
                    
                }
                // The report date is the machine's current date, not a trade date taken from the
                // data.
                lobjFile.WriteLine(DateTime.Now.ToString("dd-MMM-yyyy").PadLeft(83, ' '));

                // Confirms for the Day has a body of its own: a blank line, the rows of Report
                // from index 1, then its own end marker. Among the twelve titled types it is the
                // only one for which ReportEnd is not called below. Report[1] must exist and must
                // not be null, or Trim throws into the catch.
                if (ReportType == clsConstantsEnums.ReportType.ConfirmsfortheDay)
                {
                    strRecord = "";
                    // WriteLine of an empty string leaves one blank line between the date and
                    // either the first row or the repeated title.
                    lobjFile.WriteLine(strRecord);
                    // An empty first data row means nothing was collected. The file is closed and
                    // opened showing only the headings and the title line; the report ends as a
                    // reply without records does, and the reply handler's wait ends.
                    if (Report[1].Trim() == "")
                    {
                        strRecord = "No Data found. Please contact System Administrator";
                        // On this exit the title is written a second time, unpadded, below the
                        // padded title and the date.
                        lobjFile.WriteLine("Confirms for the Day Report");
                        // The writer is closed before Process.Start receives the path, so
                        // everything written so far has been flushed to the file by then.
                        lobjFile.Close();
                        // The message goes to the form's label only. Apart from the repeated
                        // title, nothing about the empty result goes into the file.
                        lblErrorMsg.Text = "No Records Found";
                        // EnableControls runs before DisableControlsForReportTypes here and on the
                        // other exits. Anything both calls change ends up as the second call
                        // leaves it.
                        EnableControls();
                        DisableControlsForReportTypes();
                        // The flag is set before the viewer launch. If Process.Start throws, the
                        // catch logs the failure and sets the flag again.
                        clsVariables.ReportCreated = true;
                        // Unlike the normal ending, this exit calls Process.Start whether or not
                        // gbWindow is set. It also leaves mstrLocFileName unassigned even when
                        // gbFile is set.
                        System.Diagnostics.Process.Start(mstrFilename.ToString());
                        // Returning here skips the ReportEnd step and the legend, so an empty
                        // Confirms report has no end marker.
                        return;
                    }
                    // Rows 1 to ReportCounter-1 are written. Row 0, the column header, is not
                    // written for this report, and Write adds no line break, so each row must
                    // carry its own.
                    for (intRecord = 1; intRecord < ReportCounter; intRecord++)
                    {
                        lobjFile.Write(Report[intRecord]);
                    }
                    // The end marker is written here, before the common ending further down.
                    strRecord = "** REPORT ENDS HERE **";
                    // WriteLine follows the last row directly, so the marker shares that row's
                    // line unless the row ends with a line break. For this type it is the only end
                    // text, because ReportEnd is not called for it.
                    lobjFile.WriteLine(strRecord);
                }
                else if (ReportType == clsConstantsEnums.ReportType.TradeDone || ReportType == clsConstantsEnums.ReportType.EntryLog || ReportType == clsConstantsEnums.ReportType.EntryInstrLog || ReportType == clsConstantsEnums.ReportType.OrderBook || ReportType == clsConstantsEnums.ReportType.CNP || ReportType == clsConstantsEnums.ReportType.Dealer || ReportType == clsConstantsEnums.ReportType.NRIDemat || ReportType == clsConstantsEnums.ReportType.BankHoldRel || ReportType == clsConstantsEnums.ReportType.RemoteClntTradeDone || ReportType == clsConstantsEnums.ReportType.RemoteClntOrderLog || ReportType == clsConstantsEnums.ReportType.RemoteClntNetPos)
                {
                    // Same empty-data exit as above: the headings are kept, the file is opened.
                    if (Report[1].Trim() == "")
                    {
                        strRecord = "No Data found. Please contact System Administrator";
                        // Closing here leaves a file with only the company, title and date lines.
                        // No rules, end text or legend are added on this exit.
                        lobjFile.Close();
                        // The label is set whether or not gbWindow is set, unlike the Report
                        // Generated message on the normal ending, which is set only on the window
                        // path.
                        lblErrorMsg.Text = "No Records Found";
                        EnableControls();
                        DisableControlsForReportTypes();
                        // As in the Confirms exit, the flag is set before Process.Start, and
                        // Process.Start runs regardless of gbWindow.
                        clsVariables.ReportCreated = true;
                        System.Diagnostics.Process.Start(mstrFilename.ToString());
                        return;
                    }
                    // Order logs use 250-character separator lines. The BSE section is printed
                    // before the NSE section, and each is skipped when its first row is blank.
                    if ((ReportType == clsConstantsEnums.ReportType.EntryLog || ReportType == clsConstantsEnums.ReportType.OrderBook || ReportType == clsConstantsEnums.ReportType.RemoteClntOrderLog))
                    {
                        // Only the first data row of ReportBSE is tested. If that row is blank,
                        // the whole section is skipped even when later rows hold text. A null
                        // ReportBSE[1] throws NullReferenceException into the catch.
                        if (ReportBSE[1].Trim() != "")
                            {
                                // The section heading is row 0 of ReportBSE. The column header
                                // written next is row 0 of Report, which both order-log sections
                                // share.
                                lobjFile.WriteLine(ReportBSE[0]);
                                strRecord = "";
                                // Worked example: an empty string padded to 250 with '-' is
                                // exactly 250 dashes. Write adds no break, so the column header
                                // that follows continues this line unless Report[0] begins with
                                // one.
                                lobjFile.Write(strRecord.PadLeft(250, '-'));
                                lobjFile.Write(Report[0]);
                                strRecord = "";
                                lobjFile.Write(strRecord.PadLeft(250, '-'));
                                // Rows 1 to ReportCounterBSE-1 are read. ReportCounterBSE must not
                                // exceed the number of entries in ReportBSE; otherwise indexing
                                // past the end throws into the catch and leaves the file half
                                // written.
                                for (intRecord = 1; intRecord < ReportCounterBSE; intRecord++)
                                {
                                    // Both ids are cleared on every row, and only block-start rows
                                    // set them again. Nothing in this loop reads them after the
                                    // client header is written.
                                    lstrClientId = string.Empty;
                                    // ClientId is a form field rather than a local, so its value
                                    // outlives this call. In this loop it is reset on every row,
                                    // so after the loop it is empty unless the last row started a
                                    // block.
                                    ClientId = string.Empty;
                                    // ClientList*KeyName maps a client id to the row index where
                                    // that client's block begins. A client header is printed only
                                    // on rows that start a block, found by scanning the values.
                                    if (ClientListBSEKeyName.ContainsValue(intRecord))
                                    {
                                        // The map is keyed by id, so finding the id for a row
                                        // index takes this second scan of the whole map, after
                                        // ContainsValue has already scanned the values once.
                                        foreach (KeyValuePair<string, int> lobjKeyValue in ClientListBSEKeyName)
                                        {

                                            // Dictionary values are expected to be unique row
                                            // indices. If two clients shared an index, the first
                                            // match found would give the name, and the id of the
                                            // last match would still be printed.
                                            if (lobjKeyValue.Value == intRecord)
                                            {
                                                // The id is recorded before any database query, so
                                                // it is printed even when neither table returns a
                                                // name.
                                                lstrClientId = lobjKeyValue.Key;
                                                strRecord = "";
                                                // Single quotes in the id are doubled so the value
                                                // stays inside the SQL string literal.
                                                strRecord = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                // A null result and an empty table are handled
                                                // alike: both send the lookup on to the
                                                // REMOTE_CLIENT_MASTER query.
                                                dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                {
                                                    // Only the first row returned is used if
                                                    // CLIENT_MASTER holds several rows for the id.
                                                    ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                    // Breaking stops the scan at the first key whose
                                                    // name is found, so the remaining keys are not
                                                    // examined.
                                                    break;
                                                }
                                                else
                                                {


                                                    // Fallback for ids not found in CLIENT_MASTER. The
                                                    // loop ends after this lookup whether or not a name
                                                    // is found, so an unknown id is printed with an
                                                    // empty name.
                                                    strRecord = "";
                                                    strRecord = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                    // The second query runs only for ids that
                                                    // CLIENT_MASTER does not return, so one block start
                                                    // costs one or two database round trips.
                                                    dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                    if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                    {
                                                        ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        // The client header is a rule, a Client ID line and
                                        // another rule. Worked example: id C01 with name ABC
                                        // prints 'Client ID :C01 : ABC'. An id found in neither
                                        // table prints 'Client ID :C01 : ' with nothing after the
                                        // last colon.
                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(250, '-'));
                                        lobjFile.Write("\r\nClient ID :" + lstrClientId + " : " + ClientId);
                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(250, '-'));

                                    }

                                    // The data row is written whether or not a client header came
                                    // before it. Rows before the first block start therefore print
                                    // with no client header.
                                    lobjFile.Write(ReportBSE[intRecord]);
                                }
                            }
                            // The NSE section uses its own counter and its own client list. Its
                            // row indices start again at 1 and have no link to the BSE indices.
                            if (ReportNSE[1].Trim() != "")
                            {
                                strRecord = "";
                                // The rule before the ReportNSE heading is written with WriteLine
                                // after a leading break, so it stands on its own line and is
                                // followed by a break, whether or not the ReportBSE section ran.
                                lobjFile.WriteLine("\r\n" + strRecord.PadLeft(250, '-'));

                                // The heading comes from ReportNSE row 0. It is followed by the
                                // same shared Report[0] column header used in the ReportBSE
                                // section.
                                lobjFile.WriteLine(ReportNSE[0]);
                                strRecord = "";
                                lobjFile.Write(strRecord.PadLeft(250, '-'));
                                lobjFile.Write(Report[0]);
                                strRecord = "";
                                lobjFile.Write(strRecord.PadLeft(250, '-'));
                                // ReportCounterNSE bounds the ReportNSE rows in the same way that
                                // ReportCounterBSE bounds ReportBSE above. The two counters are
                                // independent.
                                for (intRecord = 1; intRecord < ReportCounterNSE; intRecord++)
                                {
                                    // As in the ReportBSE loop, the ids are reset on every row and
                                    // set again only at block starts.
                                    lstrClientId = string.Empty;
                                    ClientId = string.Empty;
                                    if (ClientListNSEKeyName.ContainsValue(intRecord))
                                    {
                                        // Same two-table lookup as in the ReportBSE section,
                                        // driven here by ClientListNSEKeyName. A client that
                                        // appears in both sections is looked up once in each.
                                        foreach (KeyValuePair<string, int> lobjKeyValue in ClientListNSEKeyName)
                                        {
                                            if (lobjKeyValue.Value == intRecord)
                                            {
                                                lstrClientId = lobjKeyValue.Key;

                                                strRecord = "";
                                                strRecord = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                {
                                                    ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                    break;
                                                }
                                                else
                                                {

                                                    strRecord = "";
                                                    strRecord = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                    dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                    if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                    {
                                                        ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                    }
                                                    break;
                                                }

                                            }
                                        }
                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(250, '-'));
                                        lobjFile.Write("\r\nClient ID :" + lstrClientId + " : " + ClientId);
                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(250, '-'));

                                    }

                                    lobjFile.Write(ReportNSE[intRecord]);
                                }
                            }
                            // Closing rule for the whole order log, written even when both
                            // sections were skipped.
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(250, '-'));
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.TradeDone || ReportType == clsConstantsEnums.ReportType.RemoteClntTradeDone)
                    {
                        // Trades done use 180-character separator lines and add a per-client
                        // summary after each client's last row.
                        if (ReportBSE[1].Trim() != "")
                        {
                            // Trade-done sections follow the order-log layout but use 180-wide
                            // rules. The heading is written with WriteLine, so the rule that
                            // follows starts on a new line.
                            lobjFile.WriteLine(ReportBSE[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(180, '-'));
                            lobjFile.Write(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(180, '-'));
                            for (intRecord = 1; intRecord < ReportCounterBSE; intRecord++)
                            {
                                // ContainsValue scans every value in the map, so this test costs
                                // one full scan per row. A section with many rows and many clients
                                // pays for both before any database query runs.
                                if (ClientListBSEKeyName.ContainsValue(intRecord))
                                {
                                    // Unlike the order-log loop, the ids are cleared inside this
                                    // test. Between block starts lstrClientId therefore keeps the
                                    // id that the end-of-block summary below uses as its key.
                                    lstrClientId = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> lobjKeyValue in ClientListBSEKeyName)
                                    {
                                        if (lobjKeyValue.Value == intRecord)
                                        {
                                            lstrClientId = lobjKeyValue.Key;
                                            strRecord = "";
                                            strRecord = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                            dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                            if (dtGetData != null && dtGetData.Rows.Count > 0)
                                            {
                                                ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                break;
                                            }
                                            else
                                            {

                                                strRecord = "";
                                                strRecord = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                {
                                                    ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                }
                                                break;
                                            }

                                        }
                                    }
                                    // The client header has the same three lines as in the
                                    // order-log layout, but with 180-wide rules.
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(180, '-'));
                                    lobjFile.Write("\r\nClient ID :" + lstrClientId + " : " + ClientId);
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(180, '-'));
                                }
                                // The row is written before the end-of-block test, so a client's
                                // summary comes after that client's last row.
                                lobjFile.Write(ReportBSE[intRecord]);

                                // ClientList*Records holds, for each client, the index one past
                                // that client's last row. The summary is printed when the next
                                // index matches. For example, rows 3 to 5 belong to a client whose
                                // value is 6, so the summary follows row 5.
                                if (ClientListBSERecords.ContainsValue((intRecord + 1)))
                                {
                                    strRecord = "";
                                    // This rule and the one after the summary frame the Client
                                    // Summary line. Each starts with a break, so each sits on its
                                    // own line.
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(180, '-'));

                                    ldblTotalValueBseTemp = "";
                                    // TotalValueBse and TotalBuySellBse are read under the id from
                                    // the most recent client header. An id missing from these
                                    // dictionaries throws KeyNotFoundException, which the catch
                                    // below logs, and the report is left partly written.
                                    ldblTotalValueBseTemp = clsBALCommon.gobjclsFunction.Moneyformat(TotalValueBse[lstrClientId].ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    // The summary line opens with \r\n and ten tabs and ends with
                                    // \r\n, and WriteLine then adds another break, so two blank
                                    // lines come before the closing rule. Worked example: a
                                    // quantity '1500' padded to 16 gets 12 leading spaces.
                                    ldblTotalBuyQtyBseTemp = "";
                                    ldblTotalBuyQtyBseTemp = TotalBuySellBse[lstrClientId].ToString();

                                    // Buy and sell quantity share one field here. The value is
                                    // printed exactly as stored, padded to 16 characters.
                                    lobjFile.WriteLine("\r\n\t\t\t\t\t\t\t\t\t\tClient Summary :TotalBuy/Sell:" + ldblTotalBuyQtyBseTemp.PadLeft(16) + " , Total Value:  " + ldblTotalValueBseTemp.PadLeft(16) + " \r\n");
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(180, '-'));
                                }
                            }
                        }
                        // Runs whether or not the ReportBSE section ran. Its leading rule is
                        // written with WriteLine after a break, so it starts on a new line after
                        // any ReportBSE output.
                        if (ReportNSE[1].Trim() != "")
                        {
                            strRecord = "";
                            lobjFile.WriteLine("\r\n" + strRecord.PadLeft(180, '-'));
                            lobjFile.WriteLine(ReportNSE[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(180, '-'));
                            // Unlike the BSE branch, this uses WriteLine, so one extra line break
                            // follows the column header in the NSE section.
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(180, '-'));
                            for (intRecord = 1; intRecord < ReportCounterNSE; intRecord++)
                            {
                                if (ClientListNSEKeyName.ContainsValue(intRecord))
                                {
                                    lstrClientId = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> lobjKeyValue in ClientListNSEKeyName)
                                    {
                                        if (lobjKeyValue.Value == intRecord)
                                        {
                                            lstrClientId = lobjKeyValue.Key;
                                            strRecord = "";
                                            strRecord = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                            dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                            if (dtGetData != null && dtGetData.Rows.Count > 0)
                                            {
                                                ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                break;
                                            }
                                            else
                                            {

                                                strRecord = "";
                                                strRecord = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                {
                                                    ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                }
                                                break;
                                            }

                                        }
                                    }
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(180, '-'));
                                    lobjFile.Write("\r\nClient ID :" + lstrClientId + " : " + ClientId);
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(180, '-'));

                                }
                                lobjFile.Write(ReportNSE[intRecord]);
                                // Same end-of-client rule as the BSE branch: the stored value is
                                // the index after the client's last row.
                                if (ClientListNSERecords.ContainsValue((intRecord + 1)))
                                {
                                    // This summary reads TotalValueNse and TotalBuySellNse under
                                    // the id from the latest ReportNSE block start, and prints
                                    // them in the same format as the ReportBSE summary.
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(180, '-'));
                                    // Moneyformat receives the stored total as text, together with
                                    // UserDeimalPrcNetPosition, the same decimal setting that the
                                    // net-position layouts use.
                                    ldblTotalValueNseTemp = "";
                                    ldblTotalValueNseTemp = clsBALCommon.gobjclsFunction.Moneyformat(TotalValueNse[lstrClientId].ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    ldblTotalBuyQtyNseTemp = "";
                                    ldblTotalBuyQtyNseTemp = TotalBuySellNse[lstrClientId].ToString();
                                    lobjFile.WriteLine("\r\n\t\t\t\t\t\t\t\t\t\tClient Summary :TotalBuy/Sell:" + ldblTotalBuyQtyNseTemp.PadLeft(16) + " , Total Value:  " + ldblTotalValueNseTemp.PadLeft(16) + " \r\n");
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(180, '-'));
                                }
                            }
                        }
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.Dealer || ReportType == clsConstantsEnums.ReportType.RemoteClntNetPos)
                    {
                        // Dealer and remote net position reports print one section per exchange
                        // and book type. Each section uses the running totals already held in the
                        // ld* fields. Client names are not looked up here.
                        if (ReportBSE[1].Trim() != "")
                        {
                            // Each Dealer section writes its heading, a 240-wide rule, the
                            // ClientDetails header, a rule, the shared Report[0] column header, a
                            // rule, its rows, a closing rule and one totals line.
                            lobjFile.WriteLine(ReportBSE[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            // Rows here carry no client headers and no book prefix. They are
                            // written exactly as stored, bounded by ReportCounterBSE.
                            for (intRecord = 1; intRecord < ReportCounterBSE; intRecord++)
                            {
                                lobjFile.Write(ReportBSE[intRecord]);
                            }
                            // The closing rule starts with a break, so it sits on its own line
                            // below the last row even when that row has no trailing break.
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            // Nothing is added up in this section. It formats the ld*Bse field
                            // values as they stand when the method is entered.
                            ldblTotalBuyValueBse = "";
                            // Moneyformat receives the double converted to a string with the
                            // current culture, along with the user's decimal setting for net
                            // positions.
                            ldblTotalBuyValueBse = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueBse = "";
                            ldblTotalSellValueBse = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueBse = "";
                            ldblNetValueBse = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueBse = "";
                            ldblGrossValueBse = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            // Quantities skip Moneyformat and print through double.ToString().
                            // Worked example: 1500.0 prints as 1500, and a fractional quantity
                            // prints its decimals with the current culture's separator.
                            ldblNetQtyBseTemp = "";
                            ldblNetQtyBseTemp = ldNetQtyBse.ToString();

                            ldblGrossQtyBseTemp = "";
                            ldblGrossQtyBseTemp = ldGrossQtyBse.ToString();


                            // The buy quantity fills an 8-wide field on the totals line. '1500'
                            // gets 4 leading spaces, while a 9-digit quantity is not cut and
                            // pushes every later column one place right.
                            ldblTotalBuyQtyBseTemp = "";
                            ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBse.ToString();

                            ldblTotalSellQtyBseTemp = "";
                            ldblTotalSellQtyBseTemp = ldTotalSellQtyBse.ToString();

                            // Column widths 8/17/29/19/29/19/40/16 line up under the ClientDetails
                            // header. The Grand Totals line uses 9 for its first column because
                            // its label is one character longer.
                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueBse.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueBse.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueBse.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueBse.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            // After this closing rule the next section's heading is written with
                            // WriteLine, and it continues this rule's line unless the heading text
                            // begins with a break.
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }
                        // BSE SLL start
                        if (ReportBSESl[1].Trim() != "")
                        {
                            // Stop-loss section: rows come from ReportBSESl, bounded by
                            // ReportCounterBSESl, and totals from the ld*BseSl fields, in the same
                            // layout as the regular section.
                            lobjFile.WriteLine(ReportBSESl[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterBSESl; intRecord++)
                            {
                                lobjFile.Write(ReportBSESl[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            // These strings are filled only from the Sl fields, so this totals
                            // line does not depend on the regular-book line above.
                            ldblTotalBuyValueBseSl = "";
                            ldblTotalBuyValueBseSl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueBseSl = "";
                            ldblTotalSellValueBseSl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueBseSl = "";
                            ldblNetValueBseSl = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueBseSl = "";
                            ldblGrossValueBseSl = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            // The Temp quantity strings are shared with the regular section and
                            // are overwritten here. The regular totals line has already been
                            // written by this point, so its output is unaffected.
                            ldblNetQtyBseTemp = "";
                            ldblNetQtyBseTemp = ldNetQtyBseSl.ToString();

                            ldblGrossQtyBseTemp = "";
                            ldblGrossQtyBseTemp = ldGrossQtyBseSl.ToString();


                            ldblTotalBuyQtyBseTemp = "";
                            ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseSl.ToString();

                            ldblTotalSellQtyBseTemp = "";
                            ldblTotalSellQtyBseTemp = ldTotalSellQtyBseSl.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueBseSl.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueBseSl.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueBseSl.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueBseSl.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }
                        // BSE SLL END

                        // BSE OL Start

                        if (ReportBSEOl[1].Trim() != "")
                        {
                            // Odd-lot section: rows come from ReportBSEOl, bounded by
                            // ReportCounterBSEOl, and totals from the ld*BseOl fields.
                            lobjFile.WriteLine(ReportBSEOl[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterBSEOl; intRecord++)
                            {
                                lobjFile.Write(ReportBSEOl[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            ldblTotalBuyValueBseOl = "";
                            ldblTotalBuyValueBseOl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueBseOl = "";
                            ldblTotalSellValueBseOl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueBseOl = "";
                            ldblNetValueBseOl = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueBseOl = "";
                            ldblGrossValueBseOl = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            ldblNetQtyBseTemp = "";
                            ldblNetQtyBseTemp = ldNetQtyBseOl.ToString();

                            ldblGrossQtyBseTemp = "";
                            ldblGrossQtyBseTemp = ldGrossQtyBseOl.ToString();


                            ldblTotalBuyQtyBseTemp = "";
                            ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseOl.ToString();

                            ldblTotalSellQtyBseTemp = "";
                            ldblTotalSellQtyBseTemp = ldTotalSellQtyBseOl.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueBseOl.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueBseOl.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueBseOl.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueBseOl.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }
                        //End OL BSE Start
                        // Start Auction BSE 

                        if (ReportBSEAu[1].Trim() != "")
                        {
                            // Auction section: rows come from ReportBSEAu, bounded by
                            // ReportCounterBSEAu, and totals from the ld*BseAu fields.
                            lobjFile.WriteLine(ReportBSEAu[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterBSEAu; intRecord++)
                            {
                                lobjFile.Write(ReportBSEAu[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            ldblTotalBuyValueBseAu = "";
                            ldblTotalBuyValueBseAu = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueBseAu = "";
                            ldblTotalSellValueBseAu = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueBseAu = "";
                            ldblNetValueBseAu = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueBseAu = "";
                            ldblGrossValueBseAu = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            ldblNetQtyBseTemp = "";
                            ldblNetQtyBseTemp = ldNetQtyBseAu.ToString();

                            ldblGrossQtyBseTemp = "";
                            ldblGrossQtyBseTemp = ldGrossQtyBseAu.ToString();


                            ldblTotalBuyQtyBseTemp = "";
                            ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseAu.ToString();

                            ldblTotalSellQtyBseTemp = "";
                            ldblTotalSellQtyBseTemp = ldTotalSellQtyBseAu.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueBseAu.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueBseAu.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueBseAu.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueBseAu.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }
                        // End Auction BSE
                        // NSE start
                        if (ReportNSE[1].Trim() != "")
                        {
                            // The ReportNSE regular section reads the suffix-less ld* fields. The
                            // += block further down folds every other book into those same fields,
                            // so this section must be written before that block, or its totals
                            // would include the other books.
                            lobjFile.WriteLine(ReportNSE[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterNSE; intRecord++)
                            {
                                lobjFile.Write(ReportNSE[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            // These four strings are assigned here and again after the += block.
                            // The values written on this line are the ones from before the sums.
                            ldblTotalBuyValue = "";
                            ldblTotalBuyValue = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValue = "";
                            ldblTotalSellValue = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValue = "";
                            ldblNetValue = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValue = "";
                            ldblGrossValue = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            ldblNetQtyNseTemp = "";
                            ldblNetQtyNseTemp = ldNetQty.ToString();

                            ldblGrossQtyNseTemp = "";
                            ldblGrossQtyNseTemp = ldGrossQty.ToString();


                            ldblTotalBuyQtyNseTemp = "";
                            ldblTotalBuyQtyNseTemp = ldTotalBuyQty.ToString();

                            ldblTotalSellQtyNseTemp = "";
                            ldblTotalSellQtyNseTemp = ldTotalSellQty.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyNseTemp.PadLeft(8) + ldblTotalBuyValue.PadLeft(17) + ldblTotalSellQtyNseTemp.PadLeft(29) + ldblTotalSellValue.PadLeft(19) + ldblNetQtyNseTemp.PadLeft(29) + ldblNetValue.PadLeft(19) + ldblGrossQtyNseTemp.PadLeft(40) + ldblGrossValue.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                        }
                        // NSE SLL Start
                        if (ReportNSESl[1].Trim() != "")
                        {
                            // ReportNSESl section: totals from the ld*Sl fields, rows bounded by
                            // ReportCounterNSESl.
                            lobjFile.WriteLine(ReportNSESl[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterNSESl; intRecord++)
                            {
                                lobjFile.Write(ReportNSESl[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            ldblTotalBuyValueSl = "";
                            ldblTotalBuyValueSl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueSl = "";
                            ldblTotalSellValueSl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueSl = "";
                            ldblNetValueSl = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueSl = "";
                            ldblGrossValueSl = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            ldblNetQtyNseTemp = "";
                            ldblNetQtyNseTemp = ldNetQtySl.ToString();

                            ldblGrossQtyNseTemp = "";
                            ldblGrossQtyNseTemp = ldGrossQtySl.ToString();


                            ldblTotalBuyQtyNseTemp = "";
                            ldblTotalBuyQtyNseTemp = ldTotalBuyQtySl.ToString();

                            ldblTotalSellQtyNseTemp = "";
                            ldblTotalSellQtyNseTemp = ldTotalSellQtySl.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyNseTemp.PadLeft(8) + ldblTotalBuyValueSl.PadLeft(17) + ldblTotalSellQtyNseTemp.PadLeft(29) + ldblTotalSellValueSl.PadLeft(19) + ldblNetQtyNseTemp.PadLeft(29) + ldblNetValueSl.PadLeft(19) + ldblGrossQtyNseTemp.PadLeft(40) + ldblGrossValueSl.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }

                        //NSE SLL END
                        // NSE OL Start

                        if (ReportNSEOl[1].Trim() != "")
                        {
                            // ReportNSEOl section: totals from the ld*Ol fields, rows bounded by
                            // ReportCounterNSEOl.
                            lobjFile.WriteLine(ReportNSEOl[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterNSEOl; intRecord++)
                            {
                                lobjFile.Write(ReportNSEOl[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            ldblTotalBuyValueOl = "";
                            ldblTotalBuyValueOl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueOl = "";
                            ldblTotalSellValueOl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueOl = "";
                            ldblNetValueOl = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueOl = "";
                            ldblGrossValueOl = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            ldblNetQtyNseTemp = "";
                            ldblNetQtyNseTemp = ldNetQtyOl.ToString();

                            ldblGrossQtyNseTemp = "";
                            ldblGrossQtyNseTemp = ldGrossQtyOl.ToString();


                            ldblTotalBuyQtyNseTemp = "";
                            ldblTotalBuyQtyNseTemp = ldTotalBuyQtyOl.ToString();

                            ldblTotalSellQtyNseTemp = "";
                            ldblTotalSellQtyNseTemp = ldTotalSellQtyOl.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyNseTemp.PadLeft(8) + ldblTotalBuyValueOl.PadLeft(17) + ldblTotalSellQtyNseTemp.PadLeft(29) + ldblTotalSellValueOl.PadLeft(19) + ldblNetQtyNseTemp.PadLeft(29) + ldblNetValueOl.PadLeft(19) + ldblGrossQtyNseTemp.PadLeft(40) + ldblGrossValueOl.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }
                        //End OL NSE Start
                        // Start Auction NSE 

                        if (ReportNSEAu[1].Trim() != "")
                        {
                            // ReportNSEAu section: totals from the ld*Au fields, rows bounded by
                            // ReportCounterNSEAu.
                            lobjFile.WriteLine(ReportNSEAu[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterNSEAu; intRecord++)
                            {
                                lobjFile.Write(ReportNSEAu[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            ldblTotalBuyValueAu = "";
                            ldblTotalBuyValueAu = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueAu = "";
                            ldblTotalSellValueAu = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueAu = "";
                            ldblNetValueAu = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueAu = "";
                            ldblGrossValueAu = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            ldblNetQtyNseTemp = "";
                            ldblNetQtyNseTemp = ldNetQtyAu.ToString();

                            ldblGrossQtyNseTemp = "";
                            ldblGrossQtyNseTemp = ldGrossQtyAu.ToString();


                            ldblTotalBuyQtyNseTemp = "";
                            ldblTotalBuyQtyNseTemp = ldTotalBuyQtyAu.ToString();

                            ldblTotalSellQtyNseTemp = "";
                            ldblTotalSellQtyNseTemp = ldTotalSellQtyAu.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyNseTemp.PadLeft(8) + ldblTotalBuyValueAu.PadLeft(17) + ldblTotalSellQtyNseTemp.PadLeft(29) + ldblTotalSellValueAu.PadLeft(19) + ldblNetQtyNseTemp.PadLeft(29) + ldblNetValueAu.PadLeft(19) + ldblGrossQtyNseTemp.PadLeft(40) + ldblGrossValueAu.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }
                        // End Auction NSE

                        if (ReportALL[1].Trim() != "")
                        {
                            // Combined regular section: rows come from ReportALL, bounded by
                            // ReportCounterALL. Its totals add the Bse-named and suffix-less
                            // regular fields at write time. The += block has not run yet, so
                            // ldTotalBuyValue here still holds the ReportNSE regular figure.
                            lobjFile.WriteLine(ReportALL[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterALL; intRecord++)
                            {
                                lobjFile.Write(ReportALL[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            // Worked example: ldTotalBuyValueBse 1000 and ldTotalBuyValue 2500
                            // give 3500, which Moneyformat then formats with the net-position
                            // decimal setting.
                            ldblTotalBuyValueAllStr = "";
                            // Only the regular-book figures are summed here. The SL, OL and AU
                            // combined sections below take their figures from the BSE book totals
                            // alone.
                            ldblTotalBuyValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat((ldTotalBuyValueBse + ldTotalBuyValue).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueAllStr = "";
                            ldblTotalSellValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat((ldTotalSellValueBse + ldTotalSellValue).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueAllStr = "";
                            ldblNetValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat((ldNetValueBse + ldNetValue).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueAllStr = "";
                            ldblGrossValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat((ldGrossValueBse + ldGrossValue).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            // Quantities are summed the same way before ToString: ldNetQtyBse 40
                            // and ldNetQty -10 print as 30.
                            ldblNetQtyBseTemp = "";
                            ldblNetQtyBseTemp = (ldNetQtyBse + ldNetQty).ToString();

                            ldblGrossQtyBseTemp = "";
                            ldblGrossQtyBseTemp = (ldGrossQtyBse + ldGrossQty).ToString();


                            ldblTotalBuyQtyBseTemp = "";
                            ldblTotalBuyQtyBseTemp = (ldTotalBuyQtyBse + ldTotalBuyQty).ToString();

                            ldblTotalSellQtyBseTemp = "";
                            ldblTotalSellQtyBseTemp = (ldTotalSellQtyBse + ldTotalSellQty).ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueAllStr.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueAllStr.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueAllStr.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueAllStr.PadLeft(16) + "\t\t\t" + " ".PadRight(5));

                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                        }
                        //NSE SLL + BSE SLL START
                        if (ReportALLSlStr[1].Trim() != "")
                        {
                            // Combined stop-loss section: rows come from ReportALLSlStr, bounded
                            // by ReportCounterALLSl, in the Dealer section layout.
                            lobjFile.WriteLine(ReportALLSlStr[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterALLSl; intRecord++)
                            {
                                lobjFile.Write(ReportALLSlStr[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            ldblTotalBuyValueAllStr = "";
                            // The combined stop-loss section prints the BSE stop-loss totals
                            // unchanged. No NSE values are added.
                            ldblTotalBuyValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueAllStr = "";
                            ldblTotalSellValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueAllStr = "";
                            ldblNetValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueAllStr = "";
                            ldblGrossValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            ldblNetQtyBseTemp = "";
                            ldblNetQtyBseTemp = ldNetQtyBseSl.ToString();

                            ldblGrossQtyBseTemp = "";
                            ldblGrossQtyBseTemp = ldGrossQtyBseSl.ToString();


                            ldblTotalBuyQtyBseTemp = "";
                            ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseSl.ToString();

                            ldblTotalSellQtyBseTemp = "";
                            ldblTotalSellQtyBseTemp = ldTotalSellQtyBseSl.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueAllStr.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueAllStr.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueAllStr.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueAllStr.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }

                        // NSE SLL + BES SLL END
                        //NSE OL + BSE OL START

                        if (ReportALLOlStr[1].Trim() != "")
                        {
                            // Combined odd-lot section: rows come from ReportALLOlStr, bounded by
                            // ReportCounterALLOl.
                            lobjFile.WriteLine(ReportALLOlStr[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterALLOl; intRecord++)
                            {
                                lobjFile.Write(ReportALLOlStr[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            ldblTotalBuyValueAllStr = "";
                            // The combined odd-lot section prints the BSE odd-lot totals
                            // unchanged.
                            ldblTotalBuyValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueAllStr = "";
                            ldblTotalSellValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueAllStr = "";
                            ldblNetValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueAllStr = "";
                            ldblGrossValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            ldblNetQtyBseTemp = "";
                            ldblNetQtyBseTemp = ldNetQtyBseOl.ToString();

                            ldblGrossQtyBseTemp = "";
                            ldblGrossQtyBseTemp = ldGrossQtyBseOl.ToString();


                            ldblTotalBuyQtyBseTemp = "";
                            ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseOl.ToString();

                            ldblTotalSellQtyBseTemp = "";
                            ldblTotalSellQtyBseTemp = ldTotalSellQtyBseOl.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueAllStr.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueAllStr.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueAllStr.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueAllStr.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }
                        //NSE OL + BSE OL END
                        // AU NSE + AU BSE START

                        if (ReportALLAuStr[1].Trim() != "")
                        {
                            // Combined auction section: rows come from ReportALLAuStr, bounded by
                            // ReportCounterALLAu.
                            lobjFile.WriteLine(ReportALLAuStr[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            lobjFile.Write(ClientDetails);
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            lobjFile.WriteLine(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(240, '-'));
                            for (intRecord = 1; intRecord < ReportCounterALLAu; intRecord++)
                            {
                                lobjFile.Write(ReportALLAuStr[intRecord]);
                            }
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                            ldblTotalBuyValueAllStr = "";
                            // The combined auction section prints the BSE auction totals
                            // unchanged.
                            ldblTotalBuyValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblTotalSellValueAllStr = "";
                            ldblTotalSellValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblNetValueAllStr = "";
                            ldblNetValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                            ldblGrossValueAllStr = "";
                            ldblGrossValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                            ldblNetQtyBseTemp = "";
                            ldblNetQtyBseTemp = ldNetQtyBseAu.ToString();

                            ldblGrossQtyBseTemp = "";
                            ldblGrossQtyBseTemp = ldGrossQtyBseAu.ToString();


                            ldblTotalBuyQtyBseTemp = "";
                            ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseAu.ToString();

                            ldblTotalSellQtyBseTemp = "";
                            ldblTotalSellQtyBseTemp = ldTotalSellQtyBseAu.ToString();

                            lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueAllStr.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueAllStr.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueAllStr.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueAllStr.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                            strRecord = "";
                            lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));


                        }

                        // END AU NSE + AU BSE
                        ldTotalBuyQty += (ldTotalBuyQtyBse + ldTotalBuyQtyBseAu + ldTotalBuyQtyBseOl + ldTotalBuyQtyBseSl + ldTotalBuyQtySl + ldTotalBuyQtyOl + ldTotalBuyQtyAu);
                        // Each += adds into the class field itself, so afterwards every
                        // suffix-less field holds its earlier value plus the seven other book
                        // fields. Worked example: ldTotalBuyValue 2500, with ldTotalBuyValueBse
                        // 1000 and the other six at 0, ends at 3500.
                        ldTotalBuyValue += (ldTotalBuyValueBse + ldTotalBuyValueBseAu + ldTotalBuyValueBseOl + ldTotalBuyValueBseSl + ldTotalBuyValueAu + ldTotalBuyValueSl + ldTotalBuyValueOl);
                        // These fields are not reset here. Anything that reads them later sees the
                        // summed values unless something clears them first.
                        ldNetQty += (ldNetQtyBse + ldNetQtyBseAu + ldNetQtyBseSl + ldNetQtyBseOl + ldNetQtyAu + ldNetQtySl + ldNetQtyOl);
                        ldNetValue += (ldNetValueBse + ldNetValueBseAu + ldNetValueBseSl + ldNetValueBseOl + ldNetValueSl + ldNetValueOl + ldNetValueAu);
                        ldGrossQty += (ldGrossQtyBse + ldGrossQtyBseAu + ldGrossQtyBseOl + ldGrossQtyBseSl + ldGrossQtyAu + ldGrossQtyOl + ldGrossQtySl);
                        ldGrossValue += (ldGrossValueBse + ldGrossValueBseAu + ldGrossValueBseOl + ldGrossValueBseSl + ldGrossValueAu + ldGrossValueOl + ldGrossValueSl);
                        ldTotalSellQty += (ldTotalSellQtyBse + ldTotalSellQtyBseAu + ldTotalSellQtyBseSl + ldTotalSellQtyBseOl + ldTotalSellQtyAu + ldTotalSellQtySl + ldTotalSellQtyOl);
                        ldTotalSellValue += (ldTotalSellValueBse + ldTotalSellValueBseAu + ldTotalSellValueBseOl + ldTotalSellValueBseSl + ldTotalSellValueAu + ldTotalSellValueOl + ldTotalSellValueSl);

                        // These strings are taken from the accumulated fields, so they must be
                        // formatted after the += block above.
                        ldblTotalBuyValue = "";
                        ldblTotalBuyValue = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        ldblTotalSellValue = "";
                        ldblTotalSellValue = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        ldblNetValue = "";
                        ldblNetValue = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        ldblGrossValue = "";
                        ldblGrossValue = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                        ldblNetQtyNseTemp = "";
                        ldblNetQtyNseTemp = ldNetQty.ToString();

                        ldblGrossQtyNseTemp = "";
                        ldblGrossQtyNseTemp = ldGrossQty.ToString();


                        ldblTotalBuyQtyNseTemp = "";
                        ldblTotalBuyQtyNseTemp = ldTotalBuyQty.ToString();

                        ldblTotalSellQtyNseTemp = "";
                        ldblTotalSellQtyNseTemp = ldTotalSellQty.ToString();
                        strRecord = "";
                        // The last section already ended with a rule, so this one puts two rules
                        // in a row before the Grand Totals line.
                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                        // Grand totals are written once, after all sections, even when every
                        // section was skipped.
                        lobjFile.Write("\r\n\t\t\t\t\tGrand Totals:" + ldblTotalBuyQtyNseTemp.PadLeft(9) + ldblTotalBuyValue.PadLeft(17) + ldblTotalSellQtyNseTemp.PadLeft(29) + ldblTotalSellValue.PadLeft(19) + ldblNetQtyNseTemp.PadLeft(29) + ldblNetValue.PadLeft(19) + ldblGrossQtyNseTemp.PadLeft(40) + ldblGrossValue.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                        strRecord = "";
                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.CNP)
                    {
                        // CNP keeps its grand totals in locals starting at 0, so they do not
                        // depend on values left in the class fields.
                        double ldGrandTotalBuyQty = 0;
                        double ldGrandTotalSellQty = 0;
                        double ldGrandTotalBuyValue = 0;
                        double ldGrandTotalSellValue = 0;
                        double ldGrandNetQty = 0;
                        double ldGrandNetValue = 0;
                        double ldGrandGrossQty = 0;
                        double ldGrandGrossValue = 0;

                        // BSE client net position
                        if (ReportBSE[1].Trim() != "")
                        {
                            // Cleared so that the first ReportBSE row differs from it and opens a
                            // section header.
                            lstrBookType = string.Empty;
                            // Every row appears to have the form "book|text", where the part
                            // before the first '|' is the book code (RL, SL, OL or AU) and [1] is
                            // the printed text. A row with no '|' throws IndexOutOfRangeException
                            // on [1].
                            for (intRecord = 1; intRecord < ReportCounterBSE; intRecord++)
                            {
                                // Worked example: the row '\r\nRL|  text' is trimmed to 'RL|
                                // text' and split into 'RL' and '  text'. Trim acts on the whole
                                // row, so whitespace at its end is removed as well, while spaces
                                // right after the '|' stay.
                                laRecordsBseNse1 = ReportBSE[intRecord].Trim().Split('|');
                                // A new section header is written each time the book code changes,
                                // so rows must arrive grouped by book. Interleaved books would
                                // repeat the header once per change.
                                if (lstrBookType.Trim() != laRecordsBseNse1[0].Trim())
                                {
                                    // The new code is stored before the title test, so later rows
                                    // of the same book skip the header.
                                    lstrBookType = laRecordsBseNse1[0].Trim();
                                    // A book code other than RL, SL, OL or AU gets the separators
                                    // and column header but no section title.
                                    if (lstrBookType == "RL")
                                    {
                                        // RL takes its title from ReportBSE row 0. SL, OL and AU
                                        // take theirs from row 0 of ReportBSESl, ReportBSEOl and
                                        // ReportBSEAu. The CNP body reads no other rows of those
                                        // three arrays.
                                        lobjFile.WriteLine(ReportBSE[0]);
                                    }
                                    else if (lstrBookType == "SL")
                                    {
                                        lobjFile.WriteLine(ReportBSESl[0]);
                                    }
                                    else if (lstrBookType == "OL")
                                    {
                                        lobjFile.WriteLine(ReportBSEOl[0]);
                                    }
                                    else if (lstrBookType == "AU")
                                    {
                                        lobjFile.WriteLine(ReportBSEAu[0]);
                                    }
                                    // This header block differs from the Dealer one. The first
                                    // rule starts with a break, and the rule after Report[0] has
                                    // none, so the next text continues that rule's line unless it
                                    // begins with a break.
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                    lobjFile.Write(ClientDetails);
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                    lobjFile.WriteLine(Report[0]);
                                    lobjFile.Write(strRecord.PadLeft(240, '-'));
                                }
                                // In CNP the client header is one Client ID line followed by a
                                // rule. There is no rule before it, unlike the order-log and trade
                                // layouts.
                                if (ClientListBSEKeyName.ContainsValue(intRecord))
                                {
                                    lstrClientId = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> lobjKeyValue in ClientListBSEKeyName)
                                    {
                                        if (lobjKeyValue.Value == intRecord)
                                        {
                                            lstrClientId = lobjKeyValue.Key;
                                            // The CLIENT_MASTER then REMOTE_CLIENT_MASTER lookup
                                            // runs once per block start in each of the three CNP
                                            // passes, so a client that appears in several passes
                                            // is queried several times.
                                            strRecord = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                            dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                            if (dtGetData != null && dtGetData.Rows.Count > 0)
                                            {
                                                ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                break;
                                            }
                                            else
                                            {
                                                strRecord = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                {
                                                    ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    // Written even when neither table holds the id, in which case
                                    // nothing follows the last colon.
                                    lobjFile.Write("\r\nClient ID :" + lstrClientId + " : " + ClientId);
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                }
                                // Only the text after the book code is written. Any further '|'
                                // fields in the row are dropped.
                                lobjFile.Write(laRecordsBseNse1[1]);

                                // The book code decides which Cnp* dictionaries and which
                                // end-of-block map apply. A row whose code is none of the four is
                                // still written but closes no block, so no client totals follow
                                // it.
                                if (laRecordsBseNse1[0].Trim() == "RL")
                                {
                                    // The CNP maps hold the index one past each client's last row.
                                    if (ReportBseRl.ContainsValue(intRecord + 1))
                                    {
                                        // Each Cnp* value is split on '|' into two parts. Worked
                                        // example: '200|150' from CnpTotalBuySellBse gives a buy
                                        // quantity of 200 and a sell quantity of 150. The value,
                                        // net and gross entries split the same way.
                                        laRecordsBseNse = CnpTotalBuySellBse[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBse = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueBse[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBse = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetBse[lstrClientId].Trim().Split('|');
                                        ldNetQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBse = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueBse[lstrClientId].Trim().Split('|');
                                        ldGrossQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBse = Convert.ToDouble(laRecordsBseNse[1]);

                                        // A rule opens the client totals block. Together with the
                                        // rule after the totals line, it frames a single Client
                                        // Totals line.
                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        // The ld*Bse class fields now hold this client's figures,
                                        // replacing the earlier ones. The Dealer layout prints
                                        // these same fields directly.
                                        ldblTotalBuyValueBse = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueBse = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueBse = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueBse = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyBseTemp = ldNetQtyBse.ToString();
                                        ldblGrossQtyBseTemp = ldGrossQtyBse.ToString();
                                        ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBse.ToString();
                                        ldblTotalSellQtyBseTemp = ldTotalSellQtyBse.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueBse.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueBse.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueBse.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueBse.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        // Each client's totals are added to the grand total once,
                                        // when that client's block ends.
                                        ldGrandTotalBuyQty += ldTotalBuyQtyBse;
                                        // Worked example: RL clients with buy quantities 200 and
                                        // 300 leave ldGrandTotalBuyQty at 500, before the other
                                        // books and passes add to it.
                                        ldGrandTotalSellQty += ldTotalSellQtyBse;
                                        ldGrandTotalBuyValue += ldTotalBuyValueBse;
                                        ldGrandTotalSellValue += ldTotalSellValueBse;
                                        ldGrandNetQty += ldNetQtyBse;
                                        ldGrandNetValue += ldNetValueBse;
                                        ldGrandGrossQty += ldGrossQtyBse;
                                        ldGrandGrossValue += ldGrossValueBse;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "SL")
                                {
                                    // Stop-loss rows close a block when ReportBseSl holds the next
                                    // index. This client's figures go into the ld*BseSl fields.
                                    if (ReportBseSl.ContainsValue(intRecord + 1))
                                    {
                                        laRecordsBseNse = CnpTotalBuySellBseSl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBseSl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueBseSl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBseSl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetBseSl[lstrClientId].Trim().Split('|');
                                        ldNetQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBseSl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueBseSl[lstrClientId].Trim().Split('|');
                                        ldGrossQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBseSl = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        ldblTotalBuyValueBseSl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueBseSl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueBseSl = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueBseSl = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyBseTemp = ldNetQtyBseSl.ToString();
                                        ldblGrossQtyBseTemp = ldGrossQtyBseSl.ToString();
                                        ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseSl.ToString();
                                        ldblTotalSellQtyBseTemp = ldTotalSellQtyBseSl.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueBseSl.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueBseSl.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueBseSl.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueBseSl.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtyBseSl;
                                        ldGrandTotalSellQty += ldTotalSellQtyBseSl;
                                        ldGrandTotalBuyValue += ldTotalBuyValueBseSl;
                                        ldGrandTotalSellValue += ldTotalSellValueBseSl;
                                        ldGrandNetQty += ldNetQtyBseSl;
                                        ldGrandNetValue += ldNetValueBseSl;
                                        ldGrandGrossQty += ldGrossQtyBseSl;
                                        ldGrandGrossValue += ldGrossValueBseSl;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "OL")
                                {
                                    // Odd-lot rows close a block through ReportBseOl and fill the
                                    // ld*BseOl fields.
                                    if (ReportBseOl.ContainsValue(intRecord + 1))
                                    {
                                        laRecordsBseNse = CnpTotalBuySellBseOl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBseOl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueBseOl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBseOl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetBseOl[lstrClientId].Trim().Split('|');
                                        ldNetQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBseOl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueBseOl[lstrClientId].Trim().Split('|');
                                        ldGrossQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBseOl = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        ldblTotalBuyValueBseOl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueBseOl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueBseOl = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueBseOl = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyBseTemp = ldNetQtyBseOl.ToString();
                                        ldblGrossQtyBseTemp = ldGrossQtyBseOl.ToString();
                                        ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseOl.ToString();
                                        ldblTotalSellQtyBseTemp = ldTotalSellQtyBseOl.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueBseOl.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueBseOl.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueBseOl.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueBseOl.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtyBseOl;
                                        ldGrandTotalSellQty += ldTotalSellQtyBseOl;
                                        ldGrandTotalBuyValue += ldTotalBuyValueBseOl;
                                        ldGrandTotalSellValue += ldTotalSellValueBseOl;
                                        ldGrandNetQty += ldNetQtyBseOl;
                                        ldGrandNetValue += ldNetValueBseOl;
                                        ldGrandGrossQty += ldGrossQtyBseOl;
                                        ldGrandGrossValue += ldGrossValueBseOl;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "AU")
                                {
                                    // Auction rows close a block through ReportBseAu and fill the
                                    // ld*BseAu fields.
                                    if (ReportBseAu.ContainsValue(intRecord + 1))
                                    {
                                        laRecordsBseNse = CnpTotalBuySellBseAu[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBseAu = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueBseAu[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBseAu = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetBseAu[lstrClientId].Trim().Split('|');
                                        ldNetQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBseAu = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueBseAu[lstrClientId].Trim().Split('|');
                                        ldGrossQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBseAu = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        ldblTotalBuyValueBseAu = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueBseAu = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueBseAu = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueBseAu = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyBseTemp = ldNetQtyBseAu.ToString();
                                        ldblGrossQtyBseTemp = ldGrossQtyBseAu.ToString();
                                        ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseAu.ToString();
                                        ldblTotalSellQtyBseTemp = ldTotalSellQtyBseAu.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueBseAu.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueBseAu.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueBseAu.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueBseAu.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtyBseAu;
                                        ldGrandTotalSellQty += ldTotalSellQtyBseAu;
                                        ldGrandTotalBuyValue += ldTotalBuyValueBseAu;
                                        ldGrandTotalSellValue += ldTotalSellValueBseAu;
                                        ldGrandNetQty += ldNetQtyBseAu;
                                        ldGrandNetValue += ldNetValueBseAu;
                                        ldGrandGrossQty += ldGrossQtyBseAu;
                                        ldGrandGrossValue += ldGrossValueBseAu;
                                    }
                                }
                            }
                        }

                        // NSE client net position
                        if (ReportNSE[1].Trim() != "")
                        {
                            // The NSE pass resets the book type so that its first row always
                            // writes a section header.
                            lstrBookType = string.Empty;
                            // Rows 1 to ReportCounterNSE-1 of ReportNSE, each split into book code
                            // and text as in the ReportBSE pass.
                            for (intRecord = 1; intRecord < ReportCounterNSE; intRecord++)
                            {
                                laRecordsBseNse1 = ReportNSE[intRecord].Trim().Split('|');
                                if (lstrBookType.Trim() != laRecordsBseNse1[0].Trim())
                                {
                                    lstrBookType = laRecordsBseNse1[0].Trim();
                                    if (lstrBookType == "RL")
                                    {
                                        // Titles come from ReportNSE row 0 and from row 0 of the
                                        // ReportNSE book arrays, mirroring the ReportBSE pass.
                                        lobjFile.WriteLine(ReportNSE[0]);
                                    }
                                    else if (lstrBookType == "SL")
                                    {
                                        lobjFile.WriteLine(ReportNSESl[0]);
                                    }
                                    else if (lstrBookType == "OL")
                                    {
                                        lobjFile.WriteLine(ReportNSEOl[0]);
                                    }
                                    else if (lstrBookType == "AU")
                                    {
                                        lobjFile.WriteLine(ReportNSEAu[0]);
                                    }
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                    lobjFile.Write(ClientDetails);
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                    lobjFile.WriteLine(Report[0]);
                                    lobjFile.Write(strRecord.PadLeft(240, '-'));
                                }
                                // lstrClientId is not cleared at the start of this pass. Until the
                                // first ReportNSE block start it still holds the last id from the
                                // ReportBSE pass, and any end-of-block row reached before then
                                // uses that id as its key.
                                if (ClientListNSEKeyName.ContainsValue(intRecord))
                                {
                                    lstrClientId = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> lobjKeyValue in ClientListNSEKeyName)
                                    {
                                        if (lobjKeyValue.Value == intRecord)
                                        {
                                            lstrClientId = lobjKeyValue.Key;
                                            strRecord = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                            dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                            if (dtGetData != null && dtGetData.Rows.Count > 0)
                                            {
                                                ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                break;
                                            }
                                            else
                                            {
                                                strRecord = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                {
                                                    ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    lobjFile.Write("\r\nClient ID :" + lstrClientId + " : " + ClientId);
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                }
                                lobjFile.Write(laRecordsBseNse1[1]);

                                if (laRecordsBseNse1[0].Trim() == "RL")
                                {
                                    if (ReportNseRl.ContainsValue(intRecord + 1))
                                    {
                                        // This reuses the NSE regular-book fields. Their values
                                        // are replaced for every client, not accumulated.
                                        laRecordsBseNse = CnpTotalBuySellNse[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQty = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQty = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueNse[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValue = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValue = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetNse[lstrClientId].Trim().Split('|');
                                        ldNetQty = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValue = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueNse[lstrClientId].Trim().Split('|');
                                        ldGrossQty = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValue = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        // These are the same strings the Dealer layout uses for
                                        // its ReportNSE regular line. Here they hold one client's
                                        // figures.
                                        ldblTotalBuyValue = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValue = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValue = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValue = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyNseTemp = ldNetQty.ToString();
                                        ldblGrossQtyNseTemp = ldGrossQty.ToString();
                                        ldblTotalBuyQtyNseTemp = ldTotalBuyQty.ToString();
                                        ldblTotalSellQtyNseTemp = ldTotalSellQty.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyNseTemp.PadLeft(8) + ldblTotalBuyValue.PadLeft(17) + ldblTotalSellQtyNseTemp.PadLeft(29) + ldblTotalSellValue.PadLeft(19) + ldblNetQtyNseTemp.PadLeft(29) + ldblNetValue.PadLeft(19) + ldblGrossQtyNseTemp.PadLeft(40) + ldblGrossValue.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQty;
                                        ldGrandTotalSellQty += ldTotalSellQty;
                                        ldGrandTotalBuyValue += ldTotalBuyValue;
                                        ldGrandTotalSellValue += ldTotalSellValue;
                                        ldGrandNetQty += ldNetQty;
                                        ldGrandNetValue += ldNetValue;
                                        ldGrandGrossQty += ldGrossQty;
                                        ldGrandGrossValue += ldGrossValue;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "SL")
                                {
                                    if (ReportNseSl.ContainsValue(intRecord + 1))
                                    {
                                        // Stop-loss figures for the ReportNSE pass go into the
                                        // ld*Sl fields, and blocks close through ReportNseSl.
                                        laRecordsBseNse = CnpTotalBuySellNseSl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtySl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtySl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueNseSl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueSl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetNseSl[lstrClientId].Trim().Split('|');
                                        ldNetQtySl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueSl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueNseSl[lstrClientId].Trim().Split('|');
                                        ldGrossQtySl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueSl = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        ldblTotalBuyValueSl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueSl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueSl = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueSl = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyNseTemp = ldNetQtySl.ToString();
                                        ldblGrossQtyNseTemp = ldGrossQtySl.ToString();
                                        ldblTotalBuyQtyNseTemp = ldTotalBuyQtySl.ToString();
                                        ldblTotalSellQtyNseTemp = ldTotalSellQtySl.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyNseTemp.PadLeft(8) + ldblTotalBuyValueSl.PadLeft(17) + ldblTotalSellQtyNseTemp.PadLeft(29) + ldblTotalSellValueSl.PadLeft(19) + ldblNetQtyNseTemp.PadLeft(29) + ldblNetValueSl.PadLeft(19) + ldblGrossQtyNseTemp.PadLeft(40) + ldblGrossValueSl.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtySl;
                                        ldGrandTotalSellQty += ldTotalSellQtySl;
                                        ldGrandTotalBuyValue += ldTotalBuyValueSl;
                                        ldGrandTotalSellValue += ldTotalSellValueSl;
                                        ldGrandNetQty += ldNetQtySl;
                                        ldGrandNetValue += ldNetValueSl;
                                        ldGrandGrossQty += ldGrossQtySl;
                                        ldGrandGrossValue += ldGrossValueSl;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "OL")
                                {
                                    if (ReportNseOl.ContainsValue(intRecord + 1))
                                    {
                                        // Odd-lot figures go into the ld*Ol fields, and blocks
                                        // close through ReportNseOl.
                                        laRecordsBseNse = CnpTotalBuySellNseOl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtyOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyOl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueNseOl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueOl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetNseOl[lstrClientId].Trim().Split('|');
                                        ldNetQtyOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueOl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueNseOl[lstrClientId].Trim().Split('|');
                                        ldGrossQtyOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueOl = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        ldblTotalBuyValueOl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueOl = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueOl = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueOl = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyNseTemp = ldNetQtyOl.ToString();
                                        ldblGrossQtyNseTemp = ldGrossQtyOl.ToString();
                                        ldblTotalBuyQtyNseTemp = ldTotalBuyQtyOl.ToString();
                                        ldblTotalSellQtyNseTemp = ldTotalSellQtyOl.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyNseTemp.PadLeft(8) + ldblTotalBuyValueOl.PadLeft(17) + ldblTotalSellQtyNseTemp.PadLeft(29) + ldblTotalSellValueOl.PadLeft(19) + ldblNetQtyNseTemp.PadLeft(29) + ldblNetValueOl.PadLeft(19) + ldblGrossQtyNseTemp.PadLeft(40) + ldblGrossValueOl.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtyOl;
                                        ldGrandTotalSellQty += ldTotalSellQtyOl;
                                        ldGrandTotalBuyValue += ldTotalBuyValueOl;
                                        ldGrandTotalSellValue += ldTotalSellValueOl;
                                        ldGrandNetQty += ldNetQtyOl;
                                        ldGrandNetValue += ldNetValueOl;
                                        ldGrandGrossQty += ldGrossQtyOl;
                                        ldGrandGrossValue += ldGrossValueOl;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "AU")
                                {
                                    if (ReportNseAu.ContainsValue(intRecord + 1))
                                    {
                                        // Auction figures go into the ld*Au fields, and blocks
                                        // close through ReportNseAu.
                                        laRecordsBseNse = CnpTotalBuySellNseAu[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtyAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyAu = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueNseAu[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueAu = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetNseAu[lstrClientId].Trim().Split('|');
                                        ldNetQtyAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueAu = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueNseAu[lstrClientId].Trim().Split('|');
                                        ldGrossQtyAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueAu = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        ldblTotalBuyValueAu = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueAu = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueAu = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueAu = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyNseTemp = ldNetQtyAu.ToString();
                                        ldblGrossQtyNseTemp = ldGrossQtyAu.ToString();
                                        ldblTotalBuyQtyNseTemp = ldTotalBuyQtyAu.ToString();
                                        ldblTotalSellQtyNseTemp = ldTotalSellQtyAu.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyNseTemp.PadLeft(8) + ldblTotalBuyValueAu.PadLeft(17) + ldblTotalSellQtyNseTemp.PadLeft(29) + ldblTotalSellValueAu.PadLeft(19) + ldblNetQtyNseTemp.PadLeft(29) + ldblNetValueAu.PadLeft(19) + ldblGrossQtyNseTemp.PadLeft(40) + ldblGrossValueAu.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtyAu;
                                        ldGrandTotalSellQty += ldTotalSellQtyAu;
                                        ldGrandTotalBuyValue += ldTotalBuyValueAu;
                                        ldGrandTotalSellValue += ldTotalSellValueAu;
                                        ldGrandNetQty += ldNetQtyAu;
                                        ldGrandNetValue += ldNetValueAu;
                                        ldGrandGrossQty += ldGrossQtyAu;
                                        ldGrandGrossValue += ldGrossValueAu;
                                    }
                                }
                            }
                        }

                        // Combined client net position
                        if (ReportALL[1].Trim() != "")
                        {
                            // Combined pass over ReportALL. It reads the CnpALL* maps and stores
                            // the figures in the BSE-named fields.
                            lstrBookType = string.Empty;
                            // Rows 1 to ReportCounterALL-1 of ReportALL, split into book code and
                            // text as in the other passes.
                            for (intRecord = 1; intRecord < ReportCounterALL; intRecord++)
                            {
                                laRecordsBseNse1 = ReportALL[intRecord].Trim().Split('|');
                                if (lstrBookType.Trim() != laRecordsBseNse1[0].Trim())
                                {
                                    lstrBookType = laRecordsBseNse1[0].Trim();
                                    if (lstrBookType == "RL")
                                    {
                                        // Titles come from ReportALL row 0 and from row 0 of
                                        // ReportALLSlStr, ReportALLOlStr and ReportALLAuStr.
                                        lobjFile.WriteLine(ReportALL[0]);
                                    }
                                    else if (lstrBookType == "SL")
                                    {
                                        lobjFile.WriteLine(ReportALLSlStr[0]);
                                    }
                                    else if (lstrBookType == "OL")
                                    {
                                        lobjFile.WriteLine(ReportALLOlStr[0]);
                                    }
                                    else if (lstrBookType == "AU")
                                    {
                                        lobjFile.WriteLine(ReportALLAuStr[0]);
                                    }
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                    lobjFile.Write(ClientDetails);
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                    lobjFile.WriteLine(Report[0]);
                                    lobjFile.Write(strRecord.PadLeft(240, '-'));
                                }
                                // Client names here come from ClientListALLKeyName, whose indices
                                // refer to ReportALL rows.
                                if (ClientListALLKeyName.ContainsValue(intRecord))
                                {
                                    // The ids are cleared only at block starts, so the
                                    // end-of-block code below keys the CnpALL* dictionaries with
                                    // the id from the latest ReportALL block start.
                                    lstrClientId = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> lobjKeyValue in ClientListALLKeyName)
                                    {
                                        if (lobjKeyValue.Value == intRecord)
                                        {
                                            lstrClientId = lobjKeyValue.Key;
                                            strRecord = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                            dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                            if (dtGetData != null && dtGetData.Rows.Count > 0)
                                            {
                                                ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                break;
                                            }
                                            else
                                            {
                                                strRecord = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                {
                                                    ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    lobjFile.Write("\r\nClient ID :" + lstrClientId + " : " + ClientId);
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                }
                                lobjFile.Write(laRecordsBseNse1[1]);

                                if (laRecordsBseNse1[0].Trim() == "RL")
                                {
                                    // ReportALLRl holds the end-of-block indices for the regular
                                    // rows of ReportALL.
                                    if (ReportALLRl.ContainsValue(intRecord + 1))
                                    {
                                        laRecordsBseNse = CnpTotalBuySellALL[lstrClientId].Trim().Split('|');
                                        // The BSE regular-book fields are overwritten with
                                        // combined figures. Anything that reads them later in this
                                        // call sees the combined values.
                                        ldTotalBuyQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBse = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueALL[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBse = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetALL[lstrClientId].Trim().Split('|');
                                        ldNetQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBse = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueALL[lstrClientId].Trim().Split('|');
                                        ldGrossQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBse = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        // Combined figures print through the AllStr strings, and
                                        // their quantities through the Bse-named Temp strings.
                                        ldblTotalBuyValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyBseTemp = ldNetQtyBse.ToString();
                                        ldblGrossQtyBseTemp = ldGrossQtyBse.ToString();
                                        ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBse.ToString();
                                        ldblTotalSellQtyBseTemp = ldTotalSellQtyBse.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueAllStr.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueAllStr.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueAllStr.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueAllStr.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtyBse;
                                        ldGrandTotalSellQty += ldTotalSellQtyBse;
                                        ldGrandTotalBuyValue += ldTotalBuyValueBse;
                                        ldGrandTotalSellValue += ldTotalSellValueBse;
                                        ldGrandNetQty += ldNetQtyBse;
                                        ldGrandNetValue += ldNetValueBse;
                                        ldGrandGrossQty += ldGrossQtyBse;
                                        ldGrandGrossValue += ldGrossValueBse;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "SL")
                                {
                                    if (ReportALLSl.ContainsValue(intRecord + 1))
                                    {
                                        laRecordsBseNse = CnpTotalBuySellALL[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBseSl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueALLSl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBseSl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetALLSl[lstrClientId].Trim().Split('|');
                                        ldNetQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBseSl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueALLSl[lstrClientId].Trim().Split('|');
                                        ldGrossQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBseSl = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        ldblTotalBuyValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyBseTemp = ldNetQtyBseSl.ToString();
                                        ldblGrossQtyBseTemp = ldGrossQtyBseSl.ToString();
                                        ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseSl.ToString();
                                        ldblTotalSellQtyBseTemp = ldTotalSellQtyBseSl.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueAllStr.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueAllStr.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueAllStr.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueAllStr.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtyBseSl;
                                        ldGrandTotalSellQty += ldTotalSellQtyBseSl;
                                        ldGrandTotalBuyValue += ldTotalBuyValueBseSl;
                                        ldGrandTotalSellValue += ldTotalSellValueBseSl;
                                        ldGrandNetQty += ldNetQtyBseSl;
                                        ldGrandNetValue += ldNetValueBseSl;
                                        ldGrandGrossQty += ldGrossQtyBseSl;
                                        ldGrandGrossValue += ldGrossValueBseSl;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "OL")
                                {
                                    if (ReportBseOl.ContainsValue(intRecord + 1))
                                    {
                                        laRecordsBseNse = CnpTotalBuySellALLOl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBseOl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueALLOl[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBseOl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetALLOl[lstrClientId].Trim().Split('|');
                                        ldNetQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBseOl = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueALLOl[lstrClientId].Trim().Split('|');
                                        ldGrossQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBseOl = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        ldblTotalBuyValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyBseTemp = ldNetQtyBseOl.ToString();
                                        ldblGrossQtyBseTemp = ldGrossQtyBseOl.ToString();
                                        ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseOl.ToString();
                                        ldblTotalSellQtyBseTemp = ldTotalSellQtyBseOl.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueAllStr.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueAllStr.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueAllStr.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueAllStr.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtyBseOl;
                                        ldGrandTotalSellQty += ldTotalSellQtyBseOl;
                                        ldGrandTotalBuyValue += ldTotalBuyValueBseOl;
                                        ldGrandTotalSellValue += ldTotalSellValueBseOl;
                                        ldGrandNetQty += ldNetQtyBseOl;
                                        ldGrandNetValue += ldNetValueBseOl;
                                        ldGrandGrossQty += ldGrossQtyBseOl;
                                        ldGrandGrossValue += ldGrossValueBseOl;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "AU")
                                {
                                    if (ReportBseAu.ContainsValue(intRecord + 1))
                                    {
                                        laRecordsBseNse = CnpTotalBuySellALLAu[lstrClientId].Trim().Split('|');
                                        ldTotalBuyQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBseAu = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpTotalValueALLAu[lstrClientId].Trim().Split('|');
                                        ldTotalBuyValueBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBseAu = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpNetALLAu[lstrClientId].Trim().Split('|');
                                        ldNetQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBseAu = Convert.ToDouble(laRecordsBseNse[1]);
                                        laRecordsBseNse = CnpGrossValueALLAu[lstrClientId].Trim().Split('|');
                                        ldGrossQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBseAu = Convert.ToDouble(laRecordsBseNse[1]);

                                        strRecord = "";
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                                        ldblTotalBuyValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblTotalSellValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblGrossValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        ldblNetQtyBseTemp = ldNetQtyBseAu.ToString();
                                        ldblGrossQtyBseTemp = ldGrossQtyBseAu.ToString();
                                        ldblTotalBuyQtyBseTemp = ldTotalBuyQtyBseAu.ToString();
                                        ldblTotalSellQtyBseTemp = ldTotalSellQtyBseAu.ToString();

                                        lobjFile.Write("\r\n\t\t\t\t\tClient Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(8) + ldblTotalBuyValueAllStr.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueAllStr.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueAllStr.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueAllStr.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));

                                        ldGrandTotalBuyQty += ldTotalBuyQtyBseAu;
                                        ldGrandTotalSellQty += ldTotalSellQtyBseAu;
                                        ldGrandTotalBuyValue += ldTotalBuyValueBseAu;
                                        ldGrandTotalSellValue += ldTotalSellValueBseAu;
                                        ldGrandNetQty += ldNetQtyBseAu;
                                        ldGrandNetValue += ldNetValueBseAu;
                                        ldGrandGrossQty += ldGrossQtyBseAu;
                                        ldGrandGrossValue += ldGrossValueBseAu;
                                    }
                                }
                            }
                        }

                        // Grand totals for CNP come only from the local accumulators, which cover
                        // the clients whose summary rows were printed.
                        strRecord = "";
                        // If no client block closed in any pass, every accumulator is still 0. The
                        // quantities then print as 0 and the values as Moneyformat's rendering of
                        // 0.
                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                        ldblTotalBuyValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrandTotalBuyValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        ldblTotalSellValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrandTotalSellValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        ldblNetValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrandNetValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        ldblGrossValueAllStr = clsBALCommon.gobjclsFunction.Moneyformat(ldGrandGrossValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        ldblNetQtyBseTemp = ldGrandNetQty.ToString();
                        ldblGrossQtyBseTemp = ldGrandGrossQty.ToString();
                        // Worked example: a grand buy quantity of 500 in the 9-wide first field
                        // gets 6 leading spaces.
                        ldblTotalBuyQtyBseTemp = ldGrandTotalBuyQty.ToString();
                        ldblTotalSellQtyBseTemp = ldGrandTotalSellQty.ToString();

                        lobjFile.Write("\r\n\t\t\t\t\tGrand Totals:" + ldblTotalBuyQtyBseTemp.PadLeft(9) + ldblTotalBuyValueAllStr.PadLeft(17) + ldblTotalSellQtyBseTemp.PadLeft(29) + ldblTotalSellValueAllStr.PadLeft(19) + ldblNetQtyBseTemp.PadLeft(29) + ldblNetValueAllStr.PadLeft(19) + ldblGrossQtyBseTemp.PadLeft(40) + ldblGrossValueAllStr.PadLeft(16) + "\t\t\t" + " ".PadRight(5));
                        strRecord = "";
                        lobjFile.Write("\r\n" + strRecord.PadLeft(240, '-'));
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.NRIDemat || ReportType == clsConstantsEnums.ReportType.BankHoldRel)
                    {
                        // NRI demat and bank-hold reports print rows from Report[] but take the
                        // loop bound and client starts from the NSE counter and list. These must
                        // therefore describe the same rows.
                        if (Report[1].Trim() != "")
                        { 
                            // This layout uses 150-wide rules and prints Report[0] as its column
                            // header, with no separate section heading line.
                            strRecord = "";
                            lobjFile.WriteLine("\r\n" + strRecord.PadLeft(150, '-'));
                            lobjFile.Write(Report[0]);
                            strRecord = "";
                            lobjFile.Write(strRecord.PadLeft(150, '-'));

                            
                            // Rows 1 to ReportCounterNSE-1 of Report[] are written. Row 0 is
                            // written above as the column header.
                            for (intRecord = 1; intRecord < ReportCounterNSE; intRecord++)
                            {
                                // The ids are cleared on every row. In this layout no summary
                                // reads them afterwards.
                                lstrClientId = string.Empty;
                                ClientId = string.Empty;
                                if (ClientListNSEKeyName.ContainsValue(intRecord))
                                {
                                    foreach (KeyValuePair<string, int> lobjKeyValue in ClientListNSEKeyName)
                                    {
                                        if (lobjKeyValue.Value == intRecord)
                                        {
                                            lstrClientId = lobjKeyValue.Key;
                                            strRecord = "";
                                            strRecord = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                            dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                            if (dtGetData != null && dtGetData.Rows.Count > 0)
                                            {
                                                ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                break;
                                            }
                                            else
                                            {

                                                strRecord = "";
                                                strRecord = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lobjKeyValue.Key.Replace("'", "''") + "'";
                                                dtGetData = clsBALCommon.gobjclsFunction.ExecuteReader(strRecord);
                                                if (dtGetData != null && dtGetData.Rows.Count > 0)
                                                {
                                                    ClientId = dtGetData.Rows[0]["CM_NAME"].ToString();
                                                }
                                                break;
                                            }


                                        }
                                    }
                                    // The client header uses the three-line order-log form, with
                                    // 150-wide rules.
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(150, '-'));
                                    lobjFile.Write("\r\nClient ID :" + lstrClientId + " : " + ClientId);
                                    strRecord = "";
                                    lobjFile.Write("\r\n" + strRecord.PadLeft(150, '-'));
                                }

                                lobjFile.Write(Report[intRecord]);
                            }
                        }
                        // The closing rule is written even when the first data row is blank.
                        strRecord = "";
                        lobjFile.Write("\r\n" + strRecord.PadLeft(150, '-'));
                    }
                    
                }
                else
                {
                    // This path writes rows 0 to ReportCounter inclusive, each as its own line.
                    for (intRecord = 0; intRecord <= ReportCounter; intRecord++)
                    {
                        // Worked example: with ReportCounter 3, rows 0 to 3 are written, so Report
                        // needs at least four entries. WriteLine gives every row its own line
                        // break, unlike the Write-based layouts above.
                        lobjFile.WriteLine(Report[intRecord]);
                    }
                }

                // Confirms for the Day, and any type outside the two lists below, get no ReportEnd
                // text. EntryInstrLog passes the outer type test above but matches none of the
                // inner bodies, so when data is present its end text follows the date line
                // directly.
                strRecord = "";
                // ReportEnd is called with true for the trade-done types and false for the others.
                // Its closing text is written on a line of its own.
                if (ReportType == clsConstantsEnums.ReportType.TradeDone || ReportType == clsConstantsEnums.ReportType.RemoteClntTradeDone)
                {
                     strRecord = ReportEnd(true, ReportType);
                     lobjFile.Write("\r\n" + strRecord);
                }
                else if (ReportType == clsConstantsEnums.ReportType.EntryLog || ReportType == clsConstantsEnums.ReportType.EntryInstrLog || ReportType == clsConstantsEnums.ReportType.OrderBook || ReportType == clsConstantsEnums.ReportType.CNP || ReportType == clsConstantsEnums.ReportType.Dealer || ReportType == clsConstantsEnums.ReportType.NRIDemat || ReportType == clsConstantsEnums.ReportType.BankHoldRel || ReportType == clsConstantsEnums.ReportType.RemoteClntOrderLog || ReportType == clsConstantsEnums.ReportType.RemoteClntNetPos)
                {
                    strRecord = ReportEnd(false, ReportType);
                    lobjFile.Write("\r\n" + strRecord);
                }
                
                // The abbreviation legend is printed for trade, order and position reports. The
                // status line differs because trade reports carry only confirmed trades.
                if (ReportType == clsConstantsEnums.ReportType.TradeDone || ReportType == clsConstantsEnums.ReportType.EntryLog || ReportType == clsConstantsEnums.ReportType.OrderBook || ReportType == clsConstantsEnums.ReportType.CNP|| ReportType == clsConstantsEnums.ReportType.Dealer || ReportType == clsConstantsEnums.ReportType.RemoteClntTradeDone || ReportType == clsConstantsEnums.ReportType.RemoteClntOrderLog || ReportType == clsConstantsEnums.ReportType.RemoteClntNetPos)
                {
                    // The heading starts with \n alone, so this break is a bare line feed, unlike
                    // the \r\n pairs written elsewhere.
                    lobjFile.WriteLine("\nAbbreviations & Explanations:");
                    lobjFile.WriteLine("Instr: Instrument");
                    lobjFile.WriteLine("Symb/SecId: Symbol for Derivatives and Currency & Security Id for Equity");
                    lobjFile.WriteLine("ExpDate: Expiry Date of Derivative and Currency contracts, will be shown NA(Not Applicable) for Equity");
                    lobjFile.WriteLine("StrPr: Strike Price of Derivative and Currency contracts, will be shown 0 for Equity");
                    lobjFile.WriteLine("OT: Option Type for Options, will be shown NA(Not Applicable) for Equity & Futures");
                    // The CNP body recognises only four of these book codes: RL, SL, OL and AU.
                    lobjFile.WriteLine("Bk: Book Type i.e RL = Regular Lot, SL = Stop Loss, NT = Negotiated Trade, ST = Special Terms, OL = Odd Lot, AU = Auction, MT = Market If Touch");
                    lobjFile.WriteLine("B/S: Buy/Sell");
                    // Trade-done types get the single-status line. The other types that get the
                    // legend get the full status list.
                    if (ReportType == clsConstantsEnums.ReportType.TradeDone || ReportType == clsConstantsEnums.ReportType.RemoteClntTradeDone)
                    {
                        lobjFile.WriteLine("St: Status i.e. C=Confirmed Trade  ");
                    }
                    else
                    {
                        lobjFile.WriteLine("St: Status i.e C=Confirmed, M=Modified, E=Transit, R=Returned, Z=Frozen, D=Canceled, T=Traded, G=GTDt Blocked");
                    }                    
                    // The layout assumes a fixed-width font. The column widths above are measured
                    // in characters.
                    lobjFile.WriteLine("Please Use Courier Size 9 font to view the report properly in Notepad & Courier Size 7 for printing the report");
                }
                else if (ReportType == clsConstantsEnums.ReportType.NRIDemat)
                {                    
                    // NRI demat gets only the font note. BankHoldRel, EntryInstrLog and Confirms
                    // for the Day get no trailing notes.
                    lobjFile.WriteLine("Explanations:");
                    lobjFile.WriteLine("Please Use Courier Size 9 font to view the report properly in Notepad & Courier Size 7 for printing the report");
                }

                // Setting lobjFile to null only drops the reference. The file itself is released
                // by Close, before the viewer opens it.
                lobjFile.Close();
                lobjFile = null;
                    // gbWindow is tested twice, once for the viewer and once for the controls.
                    // Both tests read the same flag, so they run or skip together, unless
                    // Process.Start throws; in that case the catch resets the controls instead.
                    if (clsVariables.gbWindow)
                {
                    System.Diagnostics.Process.Start(mstrFilename.ToString());
                }
                // The controls are re-enabled only when running with a window. A run for file
                // export leaves them in their current state.
                if (clsVariables.gbWindow)
                {
                    // On this ending the controls are reset only under gbWindow, whereas the
                    // empty-data exits and the catch reset them unconditionally.
                    EnableControls();
                    DisableControlsForReportTypes();
                    // The Report Generated message replaces the label text only on the window
                    // path.
                    lblErrorMsg.Text = "Report Generated";
                }

                // gbFile is checked independently of gbWindow, so a single call can both open the
                // viewer and set the export name.
                if (clsVariables.gbFile)
                {
                    // Export gets the bare name captured before the path was added, not the full
                    // path.
                    mstrLocFileName = lstrFilename;
                }
                // Set on success, on the empty-data exits and in the catch block (the reply
                // handler waits for it).
                clsVariables.ReportCreated = true;

            }
            catch (Exception objExce)
            {
                // Failures, including missing dictionary keys or unparsable totals, are logged
                // with criticality H and are not rethrown. The file may be left partly written and
                // still open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientApp, "frmTradesDone", "GenerateNoteReport", objExce, "", clsConstantsEnums.EnumCriticality.H, clsConstantsEnums.EnumRespOutputColor.Info);
                // The controls are re-enabled so the form remains usable after a failed run,
                // whether or not a window is shown, and the reply handler's wait ends.
                EnableControls();
                // Same order as the other exits: EnableControls first, then the per-type
                // disabling.
                DisableControlsForReportTypes();
                clsVariables.ReportCreated = true;
            }
        }
    }
}
