#region Using Directives

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.IO.Compression;
using System.Collections.Generic;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Reports

        #region Note Report
        // Generates Note
        private void GenerateNoteReport(clsConstantsEnums.ReportType ReportType)
        {
            // Builds the Note report text file for one report type. The report is an Order Log, a
            // Trades Done or a Net Position report. It writes the exchange sections in a fixed
            // order: BSE, then NSE, then ALL. Per-client headers are placed at the record indexes
            // stored in the ClientList*KeyName maps. Index 0 of each Report* array holds that
            // section's header, and data records start at index 1. Any exception is caught and
            // logged, and is not rethrown to the caller.
            int lintIndex;
            // Rules are built as "".PadLeft(n, '-'). Padding an empty string fills the whole
            // width, so the result is exactly n dashes, for example 290 for Order Log rows or 180
            // for Trades Done rows. lsLine is emptied before each such call because any text left
            // in it would be kept and shorten the run of dashes by its own length. Near the end
            // the same variable carries the ReportEnd trailer or, for other report types, an empty
            // line.
            string lsLine = string.Empty;
            // Entity id printed in Order Log client banners. Trades Done uses lsClientEntityID and
            // Net Position uses lsClientID for the same role, so each report type keeps its own
            // current-client variable.
            string lsEntityId = string.Empty;
            // Holds the DataTable returned by the latest client-name query. Each lookup replaces
            // it, and only row 0 of a non-null, non-empty result is ever read.
            DataTable ldt = new DataTable();
            // Current client key for the Net Position sections. It keeps its value from one banner
            // to the next, so every Cnp* totals lookup between two banners uses the client whose
            // banner was printed last.
            string lsClientID = string.Empty;
            // Scratch text for the formatted buy value in Net Position totals lines, and for the
            // formatted total value in Trades Done client summaries.
            string lsStr = "";
            // Reused for two unrelated purposes: the SQL text of each client-name query, and then
            // the formatted sell value or the buy/sell count in a totals or summary line. The
            // query text is rebuilt just before every ExecuteReader call, so the later reuse never
            // leaks into a lookup.
            string lsInt = "";
            // lsInt1 to lsInt6 hold the remaining columns of a totals line, in declaration order:
            // net value, gross value, net quantity, gross quantity, buy quantity and sell
            // quantity. The four value columns pass through Moneyformat. The four quantities are
            // plain double.ToString text.
            string lsInt1 = "";
            string lsInt2 = "";
            string lsInt3 = "";
            string lsInt4 = "";
            string lsInt5 = "";
            string lsInt6 = "";
            // Trades Done counterpart of lsEntityId. It is the key into the TotalValue* and
            // TotalBuySell* maps when a client summary is written.
            string lsClientEntityID = string.Empty;
            // Receives the report name without folder or extension, as mstrFilename held it on
            // entry. For example, "NOTE1 " is trimmed to "NOTE1".
            string lsLocFileName = string.Empty;
            string lsBk = "";
            // Column caption row for the net position sections. Each PadRight/PadLeft width sets
            // where a group caption sits, so changing one shifts every caption after it. The
            // captions are meant to sit above the columns of the "Client Totals" lines.
            string lsKey = "\r\n|".PadRight(18) + "Contractor Descriptor" + " ".PadRight(18) + "|".PadRight(11) + "Buy Side Values" + " ".PadRight(18) + "|".PadRight(11) + "Sell Side Values" + " ".PadRight(18) + "|".PadRight(25) + "Net Values" + " ".PadRight(25) + "|".PadRight(20) + "Gross Values" + " ".PadRight(20) + "|".PadRight(10) + "Product" + " ".PadRight(10) + "|";
            // Grand-total accumulators for the Net Position report. Each client's totals are added
            // in once per book block, and the sums are printed after all sections.
            double dltotalBuyQtyALL = 0;
            double dlTotalSellQtyALL = 0;
            double dltotalBuyqtyValueALL = 0;
            double dlTotalSellValueALL = 0;
            double dlNetQtyALL = 0;
            double dlNetValueALL = 0; double dlGrossQtyALL = 0;
            double dlGrossValueALL = 0;

            // File creation is inside the try. If the TWS\Reports folder is missing or the file is
            // locked, File.CreateText throws and the catch logs it. No report is produced in that
            // case, and ReportCreated is not set.
            try
            {
                // The bare report name is kept before mstrFilename is turned into a full path. It
                // is later stored in mstrLocFileName for SaveReport.
                lsLocFileName = Convert.ToString(mstrFilename).Trim();
                // The output path is the default directory, then TWS\Reports, then the name plus
                // ".txt". For example, a name "NOTE1" becomes
                // "<DefaultDirectory>\TWS\Reports\NOTE1.txt".
                mstrFilename = Convert.ToString(clsBALCommon.gobjclsVariable.DefaultDirectory + "\\TWS\\Reports\\" + "" + mstrFilename + "" + ".txt").Trim();

                // File.CreateText overwrites any existing file at this path.
                StreamWriter writer = System.IO.File.CreateText(mstrFilename.ToString());

                // The company name is right-aligned in an 80-character field, so it appears
                // roughly centred over the report width.
                writer.WriteLine(clsBALCommon.gobjclsLogin.CompanyName.PadLeft(80, ' '));
                // A non-empty gstrClientId selects the client titles. An empty one selects the
                // operator titles.
                if (!string.IsNullOrEmpty(clsVariables.gstrClientId))
                {
                    // Each title is right-aligned by PadLeft so that it ends at a fixed column: 87
                    // for order log and trades done, 92 for net position. For example, "Client
                    // Order Log Report" has 23 characters, so at width 87 it is preceded by 64
                    // spaces. A report type outside the three Note types matches no branch and
                    // writes no title line here.
                    if (ReportType == clsConstantsEnums.ReportType.NoteTradesDone)
                    {
                        // The leading space is part of the padded text. It counts toward the
                        // 87-character width, so the title still ends at the same column.
                        writer.WriteLine(" Client Trades Done Report".PadLeft(87, ' '));
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.NoteOrderLog)
                    {
                        writer.WriteLine("Client Order Log Report".PadLeft(87, ' '));
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.NoteNetPosition)
                        writer.WriteLine("Client Net Position Report".PadLeft(92, ' '));
                }
                else
                {
                    // Operator titles use the same widths as the client titles. "Operator" is two
                    // characters longer than "Client", so these titles start two columns further
                    // left but end at the same column.
                    if (ReportType == clsConstantsEnums.ReportType.NoteTradesDone)
                    {
                        writer.WriteLine(" Operator Trades Done Report".PadLeft(87, ' '));
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.NoteOrderLog)
                    {
                        writer.WriteLine("Operator Order Log Report".PadLeft(87, ' '));
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.NoteNetPosition)
                        writer.WriteLine("Operator Net Position Report".PadLeft(92, ' '));
                }
                // The report date is the local date at generation time, written in day-month-year
                // form such as 05-Mar-2024.
                writer.WriteLine(System.DateTime.Now.ToString("dd-MMM-yyyy").PadLeft(83, ' '));
                // Only the three Note report types use the per-exchange sections below. Any other
                // type falls to the else branch and dumps Report[0..ReportCounter] line by line.
                if (ReportType == clsConstantsEnums.ReportType.NoteTradesDone || ReportType == clsConstantsEnums.ReportType.NoteOrderLog || ReportType == clsConstantsEnums.ReportType.NoteNetPosition)
                {
                    // An empty Report[1] means there are no data rows. The method then opens the
                    // file as it stands (header only) with the shell's default handler and
                    // returns. It skips the footer and SaveReport.
                    if (Report[1].Trim() == "")
                    {
                        // This message is assigned to lsLine, but the early return below means it
                        // is never written to the file.
                        lsLine = "No Data found. Please contact System Administrator";
                        System.Diagnostics.Process.Start(mstrFilename.ToString());
                        // clsVariables.ReportCreated is not set on this path, so it keeps whatever
                        // value it held before this call.
                        return;
                    }
                    // Order Log section. Rows are 290 characters wide, which sets the length of
                    // the dashed separators.
                    if (ReportType == clsConstantsEnums.ReportType.NoteOrderLog)
                    {
                        #region OrderLog

                        // The log entry is written before any section output. If a later lookup or
                        // key access throws, the log shows which report was in progress ahead of
                        // the catch entry.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.All, "frmMDI : GenerateNoteReport", "Generating Order Confirmation Report...");

                        // A section is printed only when its first data record is non-blank. This
                        // keeps empty BSE/NSE/ALL sections out of the file.
                        if (ReportBSE[1].Trim() != "")
                        {
                            // Section header, then the column header from Report[0]. Both are
                            // framed by 290-dash rules.
                            writer.WriteLine(ReportBSE[0]);
                            lsLine = ("");
                            // Write adds no line break, so the rule, the column header and the
                            // next rule run together on one line unless Report[0] carries its own
                            // line breaks at its start and end.
                            writer.Write(lsLine.PadLeft(290, '-'));
                            // All three exchange sections reuse this one column header from
                            // Report[0]. Only the section title at index 0 of each exchange array
                            // differs.
                            writer.Write(Report[0]);
                            lsLine = ("");
                            writer.Write(lsLine.PadLeft(290, '-'));
                            // Records run from 1 to ReportCounterBSE minus 1. Index 0 is the
                            // header already written.
                            for (lintIndex = 1; lintIndex < ReportCounterBSE; lintIndex++)
                            {
                                // These per-client fields are reset for every record, so a record
                                // with no client header does not carry over a name from a previous
                                // header.
                                lsEntityId = string.Empty;
                                // ClientId and lsclienttype are not declared in this method, so
                                // whatever the last banner stored in them stays on the form after
                                // the report is written.
                                ClientId = string.Empty;
                                lsclienttype = string.Empty;
                                // ClientListBSEKeyName maps a client entity id to the index of
                                // that client's first record. When this index starts a client
                                // group, a client banner is printed before the record.
                                if (ClientListBSEKeyName.ContainsValue(lintIndex))
                                {
                                    // This is a reverse lookup by value. It scans the whole map
                                    // and stops at the first key whose index matches.
                                    foreach (KeyValuePair<string, int> lkvClient in ClientListBSEKeyName)
                                    {
                                        // If two keys map to the same index, the first one met
                                        // during enumeration is used. The break below then stops
                                        // the scan, so the other client gets no banner at that
                                        // index.
                                        if (lkvClient.Value == lintIndex)
                                        {
                                            lsEntityId = lkvClient.Key;

                                            lsInt = "";
                                            // Single quotes are doubled so that an id containing
                                            // an apostrophe stays inside the SQL string literal.
                                            lsInt = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                            // ExecuteReader takes the finished SQL text and
                                            // returns a DataTable. The result is tested for both
                                            // null and zero rows before row 0 is read, and either
                                            // case falls through to the remote lookup.
                                            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                            if (ldt != null && ldt.Rows.Count > 0)
                                            {
                                                // Only the first row's CM_NAME is used if several
                                                // rows match.
                                                ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                            }
                                            else
                                            {
                                                // When the local client master has no row, the name
                                                // is looked up in REMOTE_CLIENT_MASTER. If neither
                                                // table has it, ClientId stays empty.
                                                lsInt = "";
                                                lsInt = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                                if (ldt != null && ldt.Rows.Count > 0)
                                                {
                                                    ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                                }
                                            }

                                            // A non-blank name already cached in ClientNameBSE
                                            // takes precedence over the name from the database. A
                                            // blank cached name keeps the database value.
                                            if (ClientNameBSE.ContainsKey(lkvClient.Key))
                                            {
                                                // Example: a cached " ABC " is trimmed to "ABC" and
                                                // replaces the database name. A cached "   " trims
                                                // to empty and leaves the database name in place.
                                                ClientId = !string.IsNullOrEmpty(ClientNameBSE[lkvClient.Key].Trim()) ? ClientNameBSE[lkvClient.Key].Trim() : ClientId;
                                            }

                                            // The client type comes only from the ClienttypeBSE
                                            // cache. A missing or blank entry leaves it empty.
                                            if (ClienttypeBSE.ContainsKey(lkvClient.Key))
                                            {
                                                lsclienttype = !string.IsNullOrEmpty(ClienttypeBSE[lkvClient.Key].Trim()) ? ClienttypeBSE[lkvClient.Key].Trim() : string.Empty;
                                            }
                                            // The matching key has been handled, so the scan stops
                                            // here instead of walking the rest of the map for this
                                            // record.
                                            break;
                                        }

                                    }
                                    lsLine = ("");
                                    // Both rules begin with CRLF, so the banner block starts on a
                                    // fresh line even when the previous record text did not end
                                    // with a line break.
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    // Banner format is "Client ID :<entity id> : <name> : <type>".
                                    writer.Write("\r\nClient ID :" + lsEntityId + " : " + ClientId + " : " + lsclienttype);
                                    lsLine = ("");
                                    // The banner's closing rule has no trailing break. The record
                                    // written next must start with its own line break to begin on
                                    // the following line.
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                }

                                // The record text is written as-is. Any line breaks must already
                                // be part of the stored record.
                                writer.Write(ReportBSE[lintIndex]);
                            }
                        }

                        // NSE section. It starts with a separator on its own line so it does not
                        // run onto the last BSE record.
                        if (ReportNSE[1].Trim() != "")
                        {
                            lsLine = ("");
                            // WriteLine adds a line break after the rule, so the NSE title starts
                            // on a line of its own. The BSE title, by contrast, is the first thing
                            // written in its section.
                            writer.WriteLine("\r\n" + lsLine.PadLeft(290, '-'));
                            // ReportNSE[0] is the NSE section title. Its records start at index 1,
                            // as in the BSE array.
                            writer.WriteLine(ReportNSE[0]);
                            lsLine = ("");
                            // From here the NSE header block matches BSE: a rule, Report[0] and a
                            // rule, all written without added breaks.
                            writer.Write(lsLine.PadLeft(290, '-'));
                            writer.Write(Report[0]);
                            lsLine = ("");
                            writer.Write(lsLine.PadLeft(290, '-'));
                            // The loop runs to one below the counter, so with ReportCounterNSE
                            // equal to 4 it writes records 1, 2 and 3.
                            for (lintIndex = 1; lintIndex < ReportCounterNSE; lintIndex++)
                            {
                                // Per-record reset as in BSE. An NSE record that starts no group
                                // leaves these three fields empty.
                                lsEntityId = string.Empty;
                                ClientId = string.Empty;
                                lsclienttype = string.Empty;
                                // Banner lookup for NSE follows the BSE steps, but start indexes
                                // come from ClientListNSEKeyName and overrides from ClientNameNSE
                                // and ClienttypeNSE. The same client can therefore show a
                                // different name in each exchange section.
                                if (ClientListNSEKeyName.ContainsValue(lintIndex))
                                {
                                    foreach (KeyValuePair<string, int> lkvClient in ClientListNSEKeyName)
                                    {
                                        if (lkvClient.Value == lintIndex)
                                        {
                                            lsEntityId = lkvClient.Key;

                                            lsInt = "";
                                            lsInt = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                            if (ldt != null && ldt.Rows.Count > 0)
                                            {
                                                ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                            }
                                            else
                                            {
                                                lsInt = "";
                                                lsInt = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                                if (ldt != null && ldt.Rows.Count > 0)
                                                {
                                                    ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                                }
                                            }

                                            if (ClientNameNSE.ContainsKey(lkvClient.Key))
                                            {
                                                ClientId = !string.IsNullOrEmpty(ClientNameNSE[lkvClient.Key].Trim()) ? ClientNameNSE[lkvClient.Key].Trim() : ClientId;
                                            }
                                            if (ClienttypeNSE.ContainsKey(lkvClient.Key))
                                            {
                                                lsclienttype = !string.IsNullOrEmpty(ClienttypeNSE[lkvClient.Key].Trim()) ? ClienttypeNSE[lkvClient.Key].Trim() : string.Empty;
                                            }
                                            break;
                                        }

                                    }
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    writer.Write("\r\nClient ID :" + lsEntityId + " : " + ClientId + " : " + lsclienttype);
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                }

                                writer.Write(ReportNSE[lintIndex]);
                            }
                        }
                        // ALL section. It has the same layout as BSE and NSE, but uses the ALL
                        // client maps and name caches.
                        if (ReportALL[1].Trim() != "")
                        {
                            lsLine = ("");
                            // The leading CRLF and WriteLine put this rule on its own line between
                            // the previous section's last record and the ALL title.
                            writer.WriteLine("\r\n" + lsLine.PadLeft(290, '-'));
                            writer.WriteLine(ReportALL[0]);
                            lsLine = ("");
                            writer.Write(lsLine.PadLeft(290, '-'));
                            writer.Write(Report[0]);
                            lsLine = ("");
                            writer.Write(lsLine.PadLeft(290, '-'));
                            // ReportCounterALL bounds this loop separately from the BSE and NSE
                            // counters, so each section can hold a different number of records.
                            for (lintIndex = 1; lintIndex < ReportCounterALL; lintIndex++)
                            {
                                lsEntityId = string.Empty;
                                ClientId = string.Empty;
                                lsclienttype = string.Empty;
                                // ALL banners use the ALL map and ALL caches. A client present in
                                // both an exchange section and ALL gets a separate banner, with
                                // its own database lookup, in each.
                                if (ClientListALLKeyName.ContainsValue(lintIndex))
                                {
                                    foreach (KeyValuePair<string, int> lkvClient in ClientListALLKeyName)
                                    {
                                        if (lkvClient.Value == lintIndex)
                                        {
                                            lsEntityId = lkvClient.Key;

                                            lsInt = "";
                                            lsInt = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                            if (ldt != null && ldt.Rows.Count > 0)
                                            {
                                                ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                            }
                                            else
                                            {
                                                lsInt = "";
                                                lsInt = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                                if (ldt != null && ldt.Rows.Count > 0)
                                                {
                                                    ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                                }
                                            }

                                            if (ClientNameALL.ContainsKey(lkvClient.Key))
                                            {
                                                ClientId = !string.IsNullOrEmpty(ClientNameALL[lkvClient.Key].Trim()) ? ClientNameALL[lkvClient.Key].Trim() : ClientId;
                                            }
                                            if (ClienttypeALL.ContainsKey(lkvClient.Key))
                                            {
                                                lsclienttype = !string.IsNullOrEmpty(ClienttypeALL[lkvClient.Key].Trim()) ? ClienttypeALL[lkvClient.Key].Trim() : string.Empty;
                                            }
                                            break;
                                        }
                                    }
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    writer.Write("\r\nClient ID :" + lsEntityId + " : " + ClientId + " : " + lsclienttype);
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                }
                                writer.Write(ReportALL[lintIndex]);
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.Interoperability)
                        {
                            // This entry is reached only when the ALL section is empty and the
                            // Interoperability setting is on. An empty BSE or NSE section is never
                            // logged.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.All, "frmMDI : GenerateNoteReport - Order Confirmation", "ReportALL[1] is empty!");
                        }
                        // Closing rule under the last Order Log section.
                        lsLine = ("");
                        // This closing rule is written whenever the Order Log branch runs, even if
                        // every exchange section was empty and nothing but the title block came
                        // before it.
                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));

                        #endregion
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.NoteTradesDone)
                    {
                        #region Tard Done
                        // Trades Done section. Rows are 180 characters wide, so separators here
                        // are 180 dashes.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.All, "frmMDI : GenerateNoteReport", "Generating Trade Confirmation Report...");

                        // Trades Done sections follow the Order Log pattern. The same non-blank
                        // test on index 1 decides whether a section appears at all.
                        if (ReportBSE[1].Trim() != "")
                        {
                            writer.WriteLine(ReportBSE[0]);
                            lsLine = ("");
                            // The Trades Done header block uses 180-dash rules and Write calls.
                            // Report[0] therefore sits between two rules with no extra line breaks
                            // unless it carries its own.
                            writer.Write(lsLine.PadLeft(180, '-'));
                            writer.Write(Report[0]);
                            lsLine = ("");
                            writer.Write(lsLine.PadLeft(180, '-'));

                            // Each record may open a client group and may also close one. A group
                            // of a single record gets both its banner and its summary around that
                            // one record.
                            for (lintIndex = 1; lintIndex < ReportCounterBSE; lintIndex++)
                            {
                                // Here the client fields are reset only when a new client group
                                // starts. lsClientEntityID therefore keeps the current client for
                                // the summary line that follows that client's last record.
                                if (ClientListBSEKeyName.ContainsValue(lintIndex))
                                {
                                    lsClientEntityID = string.Empty;
                                    ClientId = string.Empty;
                                    lsclienttype = string.Empty;
                                    foreach (KeyValuePair<string, int> lkvClient in ClientListBSEKeyName)
                                    {
                                        if (lkvClient.Value == lintIndex)
                                        {
                                            lsClientEntityID = lkvClient.Key;

                                            lsInt = "";
                                            lsInt = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                            if (ldt != null && ldt.Rows.Count > 0)
                                            {
                                                ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                            }
                                            else
                                            {
                                                lsInt = "";
                                                lsInt = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                                if (ldt != null && ldt.Rows.Count > 0)
                                                {
                                                    ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                                }
                                            }

                                            if (ClientNameBSE.ContainsKey(lkvClient.Key))
                                            {
                                                ClientId = !string.IsNullOrEmpty(ClientNameBSE[lkvClient.Key].Trim()) ? ClientNameBSE[lkvClient.Key].Trim() : ClientId;
                                            }
                                            if (ClienttypeBSE.ContainsKey(lkvClient.Key))
                                            {
                                                lsclienttype = !string.IsNullOrEmpty(ClienttypeBSE[lkvClient.Key].Trim()) ? ClienttypeBSE[lkvClient.Key].Trim() : string.Empty;
                                            }
                                            break;
                                        }

                                    }
                                    // Trades Done banners use 180-dash rules, matching the
                                    // narrower trade rows.
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                    writer.Write("\r\nClient ID :" + lsClientEntityID + " : " + ClientId + " : " + lsclienttype);
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                }

                                writer.Write(ReportBSE[lintIndex]);
                                // ClientListBSERecords holds, for each client, the index just past
                                // that client's last record. When lintIndex + 1 matches, this
                                // record closes the group and a client summary is written.
                                if (ClientListBSERecords.ContainsValue(lintIndex + 1))
                                {
                                    // A rule is written between the last record and its summary,
                                    // so the summary reads as a footer for the client group.
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                    lsStr = "";
                                    // The total value is formatted with the user's net-position
                                    // decimal setting. For example, 12345.5 with 2 decimals is
                                    // expected to read as a money string with two places.
                                    lsStr = clsBALCommon.gobjclsFunction.Moneyformat(TotalValueBse[lsClientEntityID].ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    lsInt = "";
                                    // TotalValueBse and TotalBuySellBse are indexed by entity id
                                    // without a ContainsKey check. A client missing from either
                                    // map throws KeyNotFoundException, which ends the report
                                    // through the catch block.
                                    lsInt = TotalBuySellBse[lsClientEntityID].ToString();
                                    // The ten tabs push the summary toward the value columns. Each
                                    // figure is right-aligned in a 16-character field.
                                    writer.WriteLine("\r\n\t\t\t\t\t\t\t\t\t\tClient Summary :TotalBuy/Sell:" + lsInt.PadLeft(16) + " , Total Value:  " + lsStr.PadLeft(16) + " \r\n");
                                    lsLine = ("");
                                    // The next group's banner begins with its own CRLF and rule,
                                    // so two rules appear back to back between client groups.
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                }
                            }
                        }
                        // NSE trades. Report[0] is written with WriteLine here, unlike the BSE
                        // block, so a line break follows the column header.
                        if (ReportNSE[1].Trim() != "")
                        {
                            lsLine = ("");
                            // The leading CRLF ends the last BSE line and WriteLine ends the rule
                            // line, so the NSE title starts on its own line.
                            writer.WriteLine("\r\n" + lsLine.PadLeft(180, '-'));
                            writer.WriteLine(ReportNSE[0]);
                            lsLine = ("");
                            writer.Write(lsLine.PadLeft(180, '-'));
                            writer.WriteLine(Report[0]);
                            lsLine = ("");
                            writer.Write(lsLine.PadLeft(180, '-'));
                            for (lintIndex = 1; lintIndex < ReportCounterNSE; lintIndex++)
                            {
                                // NSE banner positions come from the NSE group-start map. Its
                                // indexes count within ReportNSE, not within the combined report.
                                if (ClientListNSEKeyName.ContainsValue(lintIndex))
                                {
                                    lsClientEntityID = string.Empty;
                                    ClientId = string.Empty;
                                    lsclienttype = string.Empty;
                                    foreach (KeyValuePair<string, int> lkvClient in ClientListNSEKeyName)
                                    {
                                        if (lkvClient.Value == lintIndex)
                                        {
                                            lsClientEntityID = lkvClient.Key;

                                            lsInt = "";
                                            lsInt = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                            if (ldt != null && ldt.Rows.Count > 0)
                                            {
                                                ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                            }
                                            else
                                            {
                                                lsInt = "";
                                                lsInt = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                                if (ldt != null && ldt.Rows.Count > 0)
                                                {
                                                    ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                                }
                                            }

                                            if (ClientNameNSE.ContainsKey(lkvClient.Key))
                                            {
                                                ClientId = !string.IsNullOrEmpty(ClientNameNSE[lkvClient.Key].Trim()) ? ClientNameNSE[lkvClient.Key].Trim() : ClientId;
                                            }
                                            if (ClienttypeNSE.ContainsKey(lkvClient.Key))
                                            {
                                                lsclienttype = !string.IsNullOrEmpty(ClienttypeNSE[lkvClient.Key].Trim()) ? ClienttypeNSE[lkvClient.Key].Trim() : string.Empty;
                                            }
                                            break;
                                        }

                                    }
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                    writer.Write("\r\nClient ID :" + lsClientEntityID + " : " + ClientId + " : " + lsclienttype);
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                }
                                writer.Write(ReportNSE[lintIndex]);
                                // Closes the NSE client group using the NSE totals maps.
                                if (ClientListNSERecords.ContainsValue(lintIndex + 1))
                                {
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                    lsStr = "";
                                    // NSE summaries index TotalValueNse and TotalBuySellNse
                                    // directly, as in BSE. Every client that closes an NSE group
                                    // therefore needs an entry in both maps.
                                    lsStr = clsBALCommon.gobjclsFunction.Moneyformat(TotalValueNse[lsClientEntityID].ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    lsInt = "";
                                    lsInt = TotalBuySellNse[lsClientEntityID].ToString();
                                    writer.WriteLine("\r\n\t\t\t\t\t\t\t\t\t\tClient Summary :TotalBuy/Sell:" + lsInt.PadLeft(16) + " , Total Value:  " + lsStr.PadLeft(16) + " \r\n");
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                }
                            }
                        }
                        // ALL trades. The layout is the same as NSE, with group boundaries taken
                        // from the ALL client maps.
                        if (ReportALL[1].Trim() != "")
                        {
                            lsLine = ("");
                            writer.WriteLine("\r\n" + lsLine.PadLeft(180, '-'));
                            // ReportALL[0] is the ALL section title, written after the rule that
                            // separates it from the NSE output.
                            writer.WriteLine(ReportALL[0]);
                            lsLine = ("");
                            writer.Write(lsLine.PadLeft(180, '-'));
                            writer.WriteLine(Report[0]);
                            lsLine = ("");
                            writer.Write(lsLine.PadLeft(180, '-'));
                            for (lintIndex = 1; lintIndex < ReportCounterALL; lintIndex++)
                            {
                                if (ClientListALLKeyName.ContainsValue(lintIndex))
                                {
                                    lsClientEntityID = string.Empty;
                                    ClientId = string.Empty;
                                    lsclienttype = string.Empty;
                                    foreach (KeyValuePair<string, int> lkvClient in ClientListALLKeyName)
                                    {
                                        if (lkvClient.Value == lintIndex)
                                        {
                                            lsClientEntityID = lkvClient.Key;

                                            lsInt = "";
                                            lsInt = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                            if (ldt != null && ldt.Rows.Count > 0)
                                            {
                                                ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                            }
                                            else
                                            {
                                                lsInt = "";
                                                lsInt = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                                if (ldt != null && ldt.Rows.Count > 0)
                                                {
                                                    ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                                }
                                            }

                                            if (ClientNameALL.ContainsKey(lkvClient.Key))
                                            {
                                                ClientId = !string.IsNullOrEmpty(ClientNameALL[lkvClient.Key].Trim()) ? ClientNameALL[lkvClient.Key].Trim() : ClientId;
                                            }
                                            if (ClienttypeALL.ContainsKey(lkvClient.Key))
                                            {
                                                lsclienttype = !string.IsNullOrEmpty(ClienttypeALL[lkvClient.Key].Trim()) ? ClienttypeALL[lkvClient.Key].Trim() : string.Empty;
                                            }
                                            break;
                                        }
                                    }
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                    writer.Write("\r\nClient ID :" + lsClientEntityID + " : " + ClientId + " : " + lsclienttype);
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                }
                                writer.Write(ReportALL[lintIndex]);
                                // The summary values for the ALL section are read from the NSE
                                // totals maps, keyed by the same entity id.
                                if (ClientListALLRecords.ContainsValue(lintIndex + 1))
                                {
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                    lsStr = "";
                                    lsStr = clsBALCommon.gobjclsFunction.Moneyformat(TotalValueNse[lsClientEntityID].ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    lsInt = "";
                                    lsInt = TotalBuySellNse[lsClientEntityID].ToString();
                                    // The summary layout matches the BSE and NSE summaries: ten
                                    // tabs, then two figures right-aligned in 16-character fields.
                                    writer.WriteLine("\r\n\t\t\t\t\t\t\t\t\t\tClient Summary :TotalBuy/Sell:" + lsInt.PadLeft(16) + " , Total Value:  " + lsStr.PadLeft(16) + " \r\n");
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(180, '-'));
                                }
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.Interoperability)
                        {
                            // Only an empty ALL section is logged, and only when Interoperability
                            // is on, the same as in the Order Log branch.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.All, "frmMDI : GenerateNoteReport - Trade Confirmation", "ReportALL[1] is empty!");
                        }

                        #endregion
                    }
                    else if (ReportType == clsConstantsEnums.ReportType.NoteNetPosition)
                    {
                        #region Note Net Position
                        // Net Position section. Each record is "book|data", where the field before
                        // the first '|' is the book type (RL, SL, OL or AU). Records are expected
                        // to be grouped by book.
                        if (ReportBSE[1].Trim() != "")
                        {
                            // lsBk holds the previous record's book type. It is cleared so the
                            // first record always prints a book header.
                            lsBk = string.Empty;
                            // Records are walked in stored order, and a book header appears each
                            // time the book type changes. If RL records come back after SL
                            // records, a second RL header block is printed.
                            for (lintIndex = 1; lintIndex < ReportCounterBSE; lintIndex++)
                            {
                                // The two-element array is replaced at once by the Split result,
                                // whose length depends on how many '|' the record holds. A record
                                // with no '|' gives one element, and reading element 1 below then
                                // throws into the catch.
                                laRecordsBseNse1 = new string[2];
                                // The fields are split on '|'. Element 0 is the book type.
                                laRecordsBseNse1 = ReportBSE[lintIndex].Trim().Split(new[] { '|' });

                                // A change of book type starts a new block with that book's own
                                // header array, then the caption row and the column header.
                                if (lsBk.Trim() != laRecordsBseNse1[0].Trim())
                                {
                                    // Storing the new book type here stops the header from
                                    // repeating on the next record of the same book.
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    // A book type outside RL/SL/OL/AU prints no book header, but
                                    // it still prints the caption row and column header.
                                    if (lsBk.Trim() == "RL")
                                    {
                                        // RL blocks reuse ReportBSE[0] as their header. The SL, OL
                                        // and AU books have their own arrays, whose index 0 holds
                                        // the header.
                                        writer.WriteLine(ReportBSE[0]);
                                    }
                                    else if (lsBk.Trim() == "SL")
                                    {
                                        writer.WriteLine(ReportBSESl[0]);
                                    }
                                    else if (lsBk.Trim() == "OL")
                                    {
                                        writer.WriteLine(ReportBSEOl[0]);
                                    }
                                    else if (lsBk.Trim() == "AU")
                                    {
                                        writer.WriteLine(ReportBSEAu[0]);
                                    }
                                    // Each new book block prints, in order: the book header, a
                                    // rule, the lsKey caption row, a rule, the column header and a
                                    // closing rule. The last rule has no leading CRLF because
                                    // WriteLine already ended the column header line.
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    writer.Write(lsKey);
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    writer.WriteLine(Report[0]);
                                    lsLine = ("");
                                    writer.Write(lsLine.PadLeft(290, '-'));
                                }
                                // A client banner is printed when this index begins a client
                                // group. There is no leading rule, because the block header just
                                // printed or the previous client's closing rule already sits above
                                // it.
                                if (ClientListBSEKeyName.ContainsValue(lintIndex))
                                {
                                    lsClientID = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> lkvClient in ClientListBSEKeyName)
                                    {
                                        if (lkvClient.Value == lintIndex)
                                        {
                                            lsClientID = lkvClient.Key;

                                            lsInt = "";
                                            lsInt = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                            if (ldt != null && ldt.Rows.Count > 0)
                                            {
                                                ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                            }
                                            else
                                            {
                                                lsInt = "";
                                                lsInt = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                                if (ldt != null && ldt.Rows.Count > 0)
                                                {
                                                    ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                                }
                                            }

                                            if (ClientNameBSE.ContainsKey(lkvClient.Key))
                                            {
                                                ClientId = !string.IsNullOrEmpty(ClientNameBSE[lkvClient.Key].Trim()) ? ClientNameBSE[lkvClient.Key].Trim() : ClientId;
                                            }
                                            if (ClienttypeBSE.ContainsKey(lkvClient.Key))
                                            {
                                                lsclienttype = !string.IsNullOrEmpty(ClienttypeBSE[lkvClient.Key].Trim()) ? ClienttypeBSE[lkvClient.Key].Trim() : string.Empty;
                                            }
                                            break;
                                        }

                                    }
                                    writer.Write("\r\nClient ID :" + lsClientID + " : " + ClientId + " : " + lsclienttype);
                                    lsLine = ("");
                                    // The banner is followed by a single rule, and this client's
                                    // records come straight after it.
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                }
                                // The record is split again, giving the same result as above, and
                                // element 1 (the data part after the book type) is written.
                                laRecordsBseNse1 = new string[2];
                                laRecordsBseNse1 = ReportBSE[lintIndex].Trim().Split(new[] { '|' });

                                // Only the text between the first and second '|' is written, so
                                // the data part must not contain '|' itself. Anything after a
                                // second '|' is dropped from the output.
                                writer.Write(laRecordsBseNse1[1]);

                                // Regular-lot records. When ReportBseRl marks this index as the
                                // client's last RL record, the client's RL totals are read and
                                // printed.
                                if (laRecordsBseNse1[0].Trim() == "RL")
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    // Example: if a client's RL records sit at indexes 3, 4 and 5,
                                    // ReportBseRl holds 6 for that client. The totals are printed
                                    // after record 5 because 5 + 1 equals 6.
                                    if (ReportBseRl.ContainsValue(lintIndex + 1))
                                    {
                                        // All four Cnp* maps are read with lsClientID. A client
                                        // whose RL end index is reached must therefore have an
                                        // entry in each of them, or the first missing one throws.
                                        laRecordsBseNse = new string[2];
                                        // Every Cnp* entry is a "first|second" pair: buy|sell
                                        // quantity, buy|sell value, net qty|net value, gross
                                        // qty|gross value. For example, "100|40" gives buy
                                        // quantity 100 and sell quantity 40. A missing key or a
                                        // non-numeric part throws, and the catch block then ends
                                        // the report.
                                        laRecordsBseNse = CnpTotalBuySellBse[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBse = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBse[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyValueBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBse = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBse[lsClientID].Trim().Split(new[] { '|' });
                                        ldNetQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBse = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBse[lsClientID].Trim().Split(new[] { '|' });
                                        ldGrossQtyBse = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBse = Convert.ToDouble(laRecordsBseNse[1]);

                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        lsStr = "";
                                        // Values are turned into text with double.ToString before
                                        // Moneyformat. Moneyformat receives text such as "1250.5"
                                        // together with the decimal count from
                                        // UserDeimalPrcNetPosition.
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBse.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        // Quantities bypass Moneyformat. double.ToString prints
                                        // 100 as "100" and 2.5 as "2.5", with no fixed number of
                                        // decimals.
                                        lsInt3 = ldNetQtyBse.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQtyBse.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQtyBse.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQtyBse.ToString();
                                        // Column order is buy qty, buy value, sell qty, sell
                                        // value, net qty, net value, gross qty, gross value. The
                                        // pad widths (8, 17, 29, 19, 29, 19, 40, 16) align the
                                        // figures under the lsKey captions.
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));
                                        // Example: a buy quantity of 100 in its 8-wide field
                                        // becomes five spaces followed by "100". PadLeft never
                                        // cuts text, so a figure wider than its field pushes every
                                        // later column to the right.
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        // The client's RL totals are added to the grand totals
                                        // only after their line is printed.
                                        dltotalBuyQtyALL += ldTotalBuyQtyBse;
                                        dlTotalSellQtyALL += ldTotalSellQtyBse;
                                        dltotalBuyqtyValueALL += ldTotalBuyValueBse;
                                        dlTotalSellValueALL += ldTotalSellValueBse;
                                        dlNetQtyALL += ldNetQtyBse;
                                        dlNetValueALL += ldNetValueBse;
                                        dlGrossQtyALL += ldGrossQtyBse;
                                        dlGrossValueALL += ldGrossValueBse;
                                    }
                                }
                                // Stop-loss records use the BseSl totals maps and the ReportBSESl
                                // header array.
                                if (laRecordsBseNse1[0].Trim() == "SL")
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    // The SL end index for this client comes from ReportBseSl,
                                    // counted within ReportBSE like the RL map.
                                    if (ReportBseSl.ContainsValue(lintIndex + 1))
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellBseSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBseSl = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBseSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyValueBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBseSl = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBseSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldNetQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBseSl = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBseSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldGrossQtyBseSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBseSl = Convert.ToDouble(laRecordsBseNse[1]);


                                        // Report[0] is written again here, so the SL records
                                        // dumped below get their own column header inside the BSE
                                        // block.
                                        writer.WriteLine(Report[0]);
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));

                                        // This inner loop reuses lintIndex. After it ends,
                                        // lintIndex equals ReportCounterBSESl, and the outer loop
                                        // continues from there.
                                        for (lintIndex = 1; lintIndex < ReportCounterBSESl; lintIndex++)
                                        {
                                            // Every record in ReportBSESl, from index 1 up to
                                            // ReportCounterBSESl minus 1, is written as stored. No
                                            // client banners are added and no book-type splitting
                                            // is done.
                                            writer.Write(ReportBSESl[lintIndex]);
                                        }
                                        lsLine = ("");
                                        // The SL separator is 240 dashes, narrower than the 290
                                        // used elsewhere in this section.
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                        lsStr = "";
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        lsInt3 = ldNetQtyBseSl.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQtyBseSl.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQtyBseSl.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQtyBseSl.ToString();
                                        // The SL totals line uses the same column widths as the RL
                                        // line, so it lines up under the same lsKey captions.
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));
                                        lsLine = ("");
                                        // A 290-dash rule closes the SL totals, while the rule
                                        // above them is 240 dashes wide.
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        // SL totals are added to the grand totals once per
                                        // matching end index, after their line is printed.
                                        dltotalBuyQtyALL += ldTotalBuyQtyBseSl;
                                        dlTotalSellQtyALL += ldTotalSellQtyBseSl;
                                        dltotalBuyqtyValueALL += ldTotalBuyValueBseSl;
                                        dlTotalSellValueALL += ldTotalSellValueBseSl;
                                        dlNetQtyALL += ldNetQtyBseSl;
                                        dlNetValueALL += ldNetValueBseSl;
                                        dlGrossQtyALL += ldGrossQtyBseSl;
                                        dlGrossValueALL += ldGrossValueBseSl;
                                    }
                                }

                                // Odd-lot records. The OL totals line and the grand-total
                                // additions run for every OL record. Only the loading of new
                                // values waits for ReportBseOl to mark the client's last record,
                                // so earlier OL records print the previously held values.
                                if (laRecordsBseNse1[0].Trim() == "OL")
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    if (ReportBseOl.ContainsValue(lintIndex + 1))
                                    {
                                        laRecordsBseNse = new string[2];
                                        // Each Cnp*BseOl entry must contain a '|'. An entry
                                        // without one splits into a single element, and reading
                                        // element 1 then throws into the catch.
                                        laRecordsBseNse = CnpTotalBuySellBseOl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyBseOl = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueBseOl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyValueBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueBseOl = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetBseOl[lsClientID].Trim().Split(new[] { '|' });
                                        ldNetQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueBseOl = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueBseOl[lsClientID].Trim().Split(new[] { '|' });
                                        ldGrossQtyBseOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueBseOl = Convert.ToDouble(laRecordsBseNse[1]);
                                    }
                                    lsLine = ("");
                                    // The OL totals line has a 240-dash rule above it and a
                                    // 290-dash rule below it.
                                    writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                    lsStr = "";
                                    lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    lsInt = "";
                                    lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    lsInt1 = "";
                                    lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                    lsInt2 = "";
                                    lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                    lsInt3 = "";
                                    lsInt3 = ldNetQtyBseOl.ToString();
                                    lsInt4 = "";
                                    lsInt4 = ldGrossQtyBseOl.ToString();
                                    lsInt5 = "";
                                    lsInt5 = ldTotalBuyQtyBseOl.ToString();
                                    lsInt6 = "";
                                    lsInt6 = ldTotalSellQtyBseOl.ToString();
                                    // This line and the additions below run for every OL record. A
                                    // client with three OL records therefore prints three totals
                                    // lines and adds to the grand totals three times.
                                    writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                         + lsStr.PadLeft(17)
                                         + lsInt6.PadLeft(29)
                                         + lsInt.PadLeft(19)
                                         + lsInt3.PadLeft(29)
                                         + lsInt1.PadLeft(19)
                                         + lsInt4.PadLeft(40)
                                         + lsInt2.PadLeft(16)
                                         + "\t\t\t" + " ".PadRight(5));
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    dltotalBuyQtyALL += ldTotalBuyQtyBseOl;
                                    dlTotalSellQtyALL += ldTotalSellQtyBseOl;
                                    dltotalBuyqtyValueALL += ldTotalBuyValueBseOl;
                                    dlTotalSellValueALL += ldTotalSellValueBseOl;
                                    dlNetQtyALL += ldNetQtyBseOl;
                                    dlNetValueALL += ldNetValueBseOl;
                                    dlGrossQtyALL += ldGrossQtyBseOl;
                                    dlGrossValueALL += ldGrossValueBseOl;
                                }


                            }
                            // This AU block sits after the BSE record loop. It examines the last
                            // record split in the loop, and lintIndex has its value after the loop
                            // ends.
                            if (laRecordsBseNse1[0].Trim() == "AU")
                            {
                                lsBk = laRecordsBseNse1[0].Trim();
                                if (ReportBseAu.ContainsValue(lintIndex + 1))
                                {
                                    laRecordsBseNse = new string[2];
                                    // The AU totals read the BSE Au maps, keyed by the lsClientID
                                    // left by the last banner of the loop.
                                    laRecordsBseNse = CnpTotalBuySellBseAu[lsClientID].Trim().Split(new[] { '|' });
                                    ldTotalBuyQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldTotalSellQtyBseAu = Convert.ToDouble(laRecordsBseNse[1]);


                                    laRecordsBseNse = new string[2];
                                    laRecordsBseNse = CnpTotalValueBseAu[lsClientID].Trim().Split(new[] { '|' });
                                    ldTotalBuyValueBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldTotalSellValueBseAu = Convert.ToDouble(laRecordsBseNse[1]);



                                    laRecordsBseNse = new string[2];
                                    laRecordsBseNse = CnpNetBseAu[lsClientID].Trim().Split(new[] { '|' });
                                    ldNetQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldNetValueBseAu = Convert.ToDouble(laRecordsBseNse[1]);



                                    laRecordsBseNse = new string[2];
                                    laRecordsBseNse = CnpGrossValueBseAu[lsClientID].Trim().Split(new[] { '|' });
                                    ldGrossQtyBseAu = Convert.ToDouble(laRecordsBseNse[0]);
                                    ldGrossValueBseAu = Convert.ToDouble(laRecordsBseNse[1]);

                                    writer.Write(ReportBSEAu[lintIndex]);
                                }
                                // The AU totals line is written whether or not the end-index test
                                // matched. When it did not match, the line shows the values the
                                // ld*BseAu fields already held.
                                lsLine = ("");
                                writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                lsStr = "";
                                lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsInt = "";
                                lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsInt1 = "";
                                lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                lsInt2 = "";
                                lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueBseAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                lsInt3 = "";
                                lsInt3 = ldNetQtyBseAu.ToString();
                                lsInt4 = "";
                                lsInt4 = ldGrossQtyBseAu.ToString();
                                lsInt5 = "";
                                lsInt5 = ldTotalBuyQtyBseAu.ToString();
                                lsInt6 = "";
                                lsInt6 = ldTotalSellQtyBseAu.ToString();
                                writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                         + lsStr.PadLeft(17)
                                         + lsInt6.PadLeft(29)
                                         + lsInt.PadLeft(19)
                                         + lsInt3.PadLeft(29)
                                         + lsInt1.PadLeft(19)
                                         + lsInt4.PadLeft(40)
                                         + lsInt2.PadLeft(16)
                                         + "\t\t\t" + " ".PadRight(5));
                                // The AU client totals line is written a second time, so it
                                // appears twice in the file.
                                writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                          + lsStr.PadLeft(17)
                                          + lsInt6.PadLeft(29)
                                          + lsInt.PadLeft(19)
                                          + lsInt3.PadLeft(29)
                                          + lsInt1.PadLeft(19)
                                          + lsInt4.PadLeft(40)
                                          + lsInt2.PadLeft(16)
                                          + "\t\t\t" + " ".PadRight(5));

                                lsLine = ("");
                                writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                // AU totals are added to the grand totals once, even though their
                                // line is printed twice.
                                dltotalBuyQtyALL += ldTotalBuyQtyBseAu;
                                dlTotalSellQtyALL += ldTotalSellQtyBseAu;
                                dltotalBuyqtyValueALL += ldTotalBuyValueBseAu;
                                dlTotalSellValueALL += ldTotalSellValueBseAu;
                                dlNetQtyALL += ldNetQtyBseAu;
                                dlNetValueALL += ldNetValueBseAu;
                                dlGrossQtyALL += ldGrossQtyBseAu;
                                dlGrossValueALL += ldGrossValueBseAu;
                            }
                        }
                        // NSE net positions. The book handling matches BSE, but RL, SL, OL and AU
                        // form a single if/else chain here.
                        if (ReportNSE[1].Trim() != "")
                        {
                            // lsBk is cleared again so the first NSE record prints a book header,
                            // even when the BSE section ended with the same book type.
                            lsBk = string.Empty;
                            for (lintIndex = 1; lintIndex < ReportCounterNSE; lintIndex++)
                            {
                                laRecordsBseNse1 = new string[2];
                                laRecordsBseNse1 = ReportNSE[lintIndex].Trim().Split(new[] { '|' });
                                if (lsBk.Trim() != laRecordsBseNse1[0].Trim())
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    if (lsBk.Trim() == "RL")
                                    {
                                        // NSE RL blocks are headed by ReportNSE[0]. The other
                                        // books use ReportNSESl, ReportNSEOl and ReportNSEAu.
                                        writer.WriteLine(ReportNSE[0]);
                                    }
                                    else if (lsBk.Trim() == "SL")
                                    {
                                        writer.WriteLine(ReportNSESl[0]);
                                    }
                                    else if (lsBk.Trim() == "OL")
                                    {
                                        writer.WriteLine(ReportNSEOl[0]);
                                    }
                                    else if (lsBk.Trim() == "AU")
                                    {
                                        writer.WriteLine(ReportNSEAu[0]);
                                    }
                                    // The NSE book header block has the same six steps as in BSE,
                                    // all with 290-dash rules.
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    writer.Write(lsKey);
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    writer.WriteLine(Report[0]);
                                    lsLine = ("");
                                    writer.Write(lsLine.PadLeft(290, '-'));
                                }
                                // NSE banners follow the Net Position pattern of banner text then
                                // one rule, using ClientListNSEKeyName and the NSE caches.
                                if (ClientListNSEKeyName.ContainsValue(lintIndex))
                                {
                                    lsClientID = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> lkvClient in ClientListNSEKeyName)
                                    {
                                        if (lkvClient.Value == lintIndex)
                                        {
                                            lsClientID = lkvClient.Key;

                                            lsInt = "";
                                            lsInt = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                            if (ldt != null && ldt.Rows.Count > 0)
                                            {
                                                ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                            }
                                            else
                                            {
                                                lsInt = "";
                                                lsInt = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                                if (ldt != null && ldt.Rows.Count > 0)
                                                {
                                                    ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                                }
                                            }

                                            if (ClientNameNSE.ContainsKey(lkvClient.Key))
                                            {
                                                ClientId = !string.IsNullOrEmpty(ClientNameNSE[lkvClient.Key].Trim()) ? ClientNameNSE[lkvClient.Key].Trim() : ClientId;
                                            }
                                            if (ClienttypeNSE.ContainsKey(lkvClient.Key))
                                            {
                                                lsclienttype = !string.IsNullOrEmpty(ClienttypeNSE[lkvClient.Key].Trim()) ? ClienttypeNSE[lkvClient.Key].Trim() : string.Empty;
                                            }
                                            break;
                                        }

                                    }
                                    writer.Write("\r\nClient ID :" + lsClientID + " : " + ClientId + " : " + lsclienttype);
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                }
                                laRecordsBseNse1 = new string[2];
                                laRecordsBseNse1 = ReportNSE[lintIndex].Trim().Split(new[] { '|' });

                                // As in BSE, only the data part after the book type is written.
                                // The book type shows only through the block header.
                                writer.Write(laRecordsBseNse1[1]);

                                // NSE regular-lot totals use the unsuffixed ld* fields, which the
                                // ALL RL branch below shares.
                                if (laRecordsBseNse1[0].Trim() == "RL")
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    // ReportNseRl marks NSE regular-lot end indexes, counted
                                    // within ReportNSE.
                                    if (ReportNseRl.ContainsValue(lintIndex + 1))
                                    {
                                        laRecordsBseNse = new string[2];
                                        // NSE RL totals come from the Cnp*Nse maps. Each entry is
                                        // a two-part pipe string, parsed the same way as the BSE
                                        // entries.
                                        laRecordsBseNse = CnpTotalBuySellNse[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyQty = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQty = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNse[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyValue = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValue = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNse[lsClientID].Trim().Split(new[] { '|' });
                                        ldNetQty = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValue = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNse[lsClientID].Trim().Split(new[] { '|' });
                                        ldGrossQty = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValue = Convert.ToDouble(laRecordsBseNse[1]);

                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        lsStr = "";
                                        // Values use UserDeimalPrcNetPosition, the same decimal
                                        // setting used for every net position totals line.
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        lsInt3 = ldNetQty.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQty.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQty.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQty.ToString();
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));

                                        // The NSE RL totals line is written a second time, so it
                                        // appears twice.
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                              + lsStr.PadLeft(17)
                                              + lsInt6.PadLeft(29)
                                              + lsInt.PadLeft(19)
                                              + lsInt3.PadLeft(29)
                                              + lsInt1.PadLeft(19)
                                              + lsInt4.PadLeft(40)
                                              + lsInt2.PadLeft(16)
                                              + "\t\t\t" + " ".PadRight(5));

                                        // The NSE RL block closes with a 240-dash rule, narrower
                                        // than the 290-dash rule above its totals.
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                        // NSE RL totals are added to the grand totals once,
                                        // although their line is printed twice.
                                        dltotalBuyQtyALL += ldTotalBuyQty;
                                        dlTotalSellQtyALL += ldTotalSellQty;
                                        dltotalBuyqtyValueALL += ldTotalBuyValue;
                                        dlTotalSellValueALL += ldTotalSellValue;
                                        dlNetQtyALL += ldNetQty;
                                        dlNetValueALL += ldNetValue;
                                        dlGrossQtyALL += ldGrossQty;
                                        dlGrossValueALL += ldGrossValue;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "SL")
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    // An SL record that is not the client's last SL record writes
                                    // only its data part. The nested OL and AU blocks below still
                                    // run for it, so they are written once for each NSE SL record.
                                    if (ReportNseSl.ContainsValue(lintIndex + 1))
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellNseSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyQtySl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtySl = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueNseSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyValueSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueSl = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetNseSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldNetQtySl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueSl = Convert.ToDouble(laRecordsBseNse[1]);

                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueNseSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldGrossQtySl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueSl = Convert.ToDouble(laRecordsBseNse[1]);

                                        // This reuses lintIndex to dump every NSE SL record. The
                                        // SL totals are printed but not added to the grand totals.
                                        for (lintIndex = 1; lintIndex < ReportCounterNSESl; lintIndex++)
                                        {
                                            // The dump writes every stored NSE SL record as is,
                                            // without client banners. It runs after the SL totals
                                            // are loaded and before they are printed.
                                            writer.Write(ReportNSESl[lintIndex]);
                                        }
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        lsStr = "";
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        lsInt3 = ldNetQtySl.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQtySl.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQtySl.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQtySl.ToString();
                                        // The SL totals line uses the *Sl fields, which the ALL SL
                                        // branch later fills with its own figures.
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));

                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                    }
                                    // The NSE OL and AU blocks are printed from inside the SL
                                    // branch, and only when their first record is non-blank. The
                                    // OL figures are whatever the ld*Ol fields currently hold.
                                    if (ReportNSEOl[1].Trim() != "")
                                    {
                                        // The OL title is written with WriteLine right after the
                                        // preceding output, with no rule in front of it.
                                        writer.WriteLine(ReportNSEOl[0]);
                                        lsLine = ("");
                                        // The OL block's rules are 240 dashes, and its caption row
                                        // and column header repeat the ones printed for each book
                                        // block.
                                        writer.Write(lsLine.PadLeft(240, '-'));
                                        writer.Write(lsKey);
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                        writer.WriteLine(Report[0]);
                                        lsLine = ("");
                                        writer.Write(lsLine.PadLeft(240, '-'));
                                        // All NSE OL records from index 1 to ReportCounterNSEOl
                                        // minus 1 are written here, not only those of the current
                                        // client.
                                        for (lintIndex = 1; lintIndex < ReportCounterNSEOl; lintIndex++)
                                        {
                                            writer.Write(ReportNSEOl[lintIndex]);
                                        }

                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                        lsStr = "";
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        lsInt3 = ldNetQtyOl.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQtyOl.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQtyOl.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQtyOl.ToString();
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                    }
                                    // The AU block is printed only if the first stored NSE AU
                                    // record is non-blank. It has the same layout as the OL block
                                    // above.
                                    if (ReportNSEAu[1].Trim() != "")
                                    {
                                        writer.WriteLine(ReportNSEAu[0]);
                                        lsLine = ("");
                                        writer.Write(lsLine.PadLeft(240, '-'));
                                        writer.Write(lsKey);
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                        writer.WriteLine(Report[0]);
                                        lsLine = ("");
                                        writer.Write(lsLine.PadLeft(240, '-'));
                                        for (lintIndex = 1; lintIndex < ReportCounterNSEAu; lintIndex++)
                                        {
                                            writer.Write(ReportNSEAu[lintIndex]);
                                        }
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                        lsStr = "";
                                        // No AU lookup runs in this block, so the ld*Au figures
                                        // are printed as the fields currently hold them.
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        lsInt3 = ldNetQtyAu.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQtyAu.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQtyAu.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQtyAu.ToString();
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        // Only the AU totals from this nested block go into the
                                        // grand totals. The OL block above does not add to them.
                                        dltotalBuyQtyALL += ldTotalBuyQtyAu;
                                        dlTotalSellQtyALL += ldTotalSellQtyAu;
                                        dltotalBuyqtyValueALL += ldTotalBuyValueAu;
                                        dlTotalSellValueALL += ldTotalSellValueAu;
                                        dlNetQtyALL += ldNetQtyAu;
                                        dlNetValueALL += ldNetValueAu;
                                        dlGrossQtyALL += ldGrossQtyAu;
                                        dlGrossValueALL += ldGrossValueAu;
                                    }
                                }
                            }
                        }

                        // ALL net positions. Book headers come from the ReportALL*Str arrays.
                        if (ReportALL[1].Trim() != "")
                        {
                            // lsBk is cleared so the first ALL record prints a book header
                            // regardless of the last NSE book type.
                            lsBk = string.Empty;
                            for (lintIndex = 1; lintIndex < ReportCounterALL; lintIndex++)
                            {
                                laRecordsBseNse1 = new string[2];
                                laRecordsBseNse1 = ReportALL[lintIndex].Trim().Split(new[] { '|' });

                                if (lsBk.Trim() != laRecordsBseNse1[0].Trim())
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    if (lsBk.Trim() == "RL")
                                    {

                                        // ALL RL blocks are headed by ReportALL[0], the same line
                                        // that the Order Log and Trades Done branches print as the
                                        // ALL section title.
                                        writer.WriteLine(ReportALL[0]);
                                    }
                                    else if (lsBk.Trim() == "SL")
                                    {
                                        writer.WriteLine(ReportALLSlStr[0]);
                                    }
                                    else if (lsBk.Trim() == "OL")
                                    {
                                        writer.WriteLine(ReportALLOlStr[0]);
                                    }
                                    else if (lsBk.Trim() == "AU")
                                    {
                                        writer.WriteLine(ReportALLAuStr[0]);
                                    }
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    writer.Write(lsKey);
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                    writer.WriteLine(Report[0]);
                                    lsLine = ("");
                                    writer.Write(lsLine.PadLeft(290, '-'));
                                }
                                // ALL banners use ClientListALLKeyName, whose indexes count within
                                // ReportALL.
                                if (ClientListALLKeyName.ContainsValue(lintIndex))
                                {
                                    lsClientID = string.Empty;
                                    ClientId = string.Empty;
                                    foreach (KeyValuePair<string, int> lkvClient in ClientListALLKeyName)
                                    {
                                        if (lkvClient.Value == lintIndex)
                                        {
                                            lsClientID = lkvClient.Key;

                                            lsInt = "";
                                            lsInt = "Select CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                            if (ldt != null && ldt.Rows.Count > 0)
                                            {
                                                ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                            }
                                            else
                                            {
                                                lsInt = "";
                                                lsInt = "Select CM_NAME from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + lkvClient.Key.Replace("'", "''") + "'";
                                                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lsInt);

                                                if (ldt != null && ldt.Rows.Count > 0)
                                                {
                                                    ClientId = ldt.Rows[0]["CM_NAME"].ToString();
                                                }
                                            }

                                            if (ClientNameALL.ContainsKey(lkvClient.Key))
                                            {
                                                ClientId = !string.IsNullOrEmpty(ClientNameALL[lkvClient.Key].Trim()) ? ClientNameALL[lkvClient.Key].Trim() : ClientId;
                                            }
                                            if (ClienttypeALL.ContainsKey(lkvClient.Key))
                                            {
                                                lsclienttype = !string.IsNullOrEmpty(ClienttypeALL[lkvClient.Key].Trim()) ? ClienttypeALL[lkvClient.Key].Trim() : string.Empty;
                                            }
                                            break;
                                        }

                                    }
                                    writer.Write("\r\nClient ID :" + lsClientID + " : " + ClientId + " : " + lsclienttype);
                                    lsLine = ("");
                                    writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                }
                                laRecordsBseNse1 = new string[2];
                                laRecordsBseNse1 = ReportALL[lintIndex].Trim().Split(new[] { '|' });

                                // Here element 1 (the data part after the book type) is written.
                                writer.Write(laRecordsBseNse1[1]);

                                // The ALL book branches form one if/else chain, as in NSE. Each
                                // branch loads from its own ALL totals maps, so OL and AU are
                                // handled per record here rather than nested inside SL.
                                if (laRecordsBseNse1[0].Trim() == "RL")
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();

                                    // ReportALLRl marks the index just past a client's last RL
                                    // record in the ALL section.
                                    if (ReportALLRl.ContainsValue(lintIndex + 1))
                                    {
                                        laRecordsBseNse = new string[2];
                                        // ALL RL totals overwrite the same unsuffixed ld* fields
                                        // that the NSE RL branch filled.
                                        laRecordsBseNse = CnpTotalBuySellALL[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyQty = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQty = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALL[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyValue = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValue = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALL[lsClientID].Trim().Split(new[] { '|' });
                                        ldNetQty = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValue = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALL[lsClientID].Trim().Split(new[] { '|' });
                                        ldGrossQty = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValue = Convert.ToDouble(laRecordsBseNse[1]);

                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        lsStr = "";
                                        // ALL RL totals are formatted the same way as the NSE RL
                                        // totals, from the same ld* fields.
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        lsInt3 = ldNetQty.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQty.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQty.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQty.ToString();
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));

                                        lsLine = ("");
                                        // The ALL RL totals close with a 240-dash rule.
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                        // Added once per client, at its last ALL RL record.
                                        dltotalBuyQtyALL += ldTotalBuyQty;
                                        dlTotalSellQtyALL += ldTotalSellQty;
                                        dltotalBuyqtyValueALL += ldTotalBuyValue;
                                        dlTotalSellValueALL += ldTotalSellValue;
                                        dlNetQtyALL += ldNetQty;
                                        dlNetValueALL += ldNetValue;
                                        dlGrossQtyALL += ldGrossQty;
                                        dlGrossValueALL += ldGrossValue;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "SL")
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    // ReportALLSl gives the end index of each client's ALL SL
                                    // records.
                                    if (ReportALLSl.ContainsValue(lintIndex + 1))
                                    {
                                        laRecordsBseNse = new string[2];
                                        // ALL SL figures go into the *Sl fields shared with the
                                        // NSE SL branch.
                                        laRecordsBseNse = CnpTotalBuySellALLSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyQtySl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtySl = Convert.ToDouble(laRecordsBseNse[1]);



                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyValueSl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueSl = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldNetQtySl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueSl = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLSl[lsClientID].Trim().Split(new[] { '|' });
                                        ldGrossQtySl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueSl = Convert.ToDouble(laRecordsBseNse[1]);

                                        lsLine = ("");
                                        // ALL SL totals start with a 290-dash rule, wider than the
                                        // 240-dash rule used in the NSE SL block.
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        lsStr = "";
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueSl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        lsInt3 = ldNetQtySl.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQtySl.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQtySl.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQtySl.ToString();
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        // ALL SL totals are added into the grand totals, unlike
                                        // the NSE SL totals.
                                        dltotalBuyQtyALL += ldTotalBuyQtySl;
                                        dlTotalSellQtyALL += ldTotalSellQtySl;
                                        dltotalBuyqtyValueALL += ldTotalBuyValueSl;
                                        dlTotalSellValueALL += ldTotalSellValueSl;
                                        dlNetQtyALL += ldNetQtySl;
                                        dlNetValueALL += ldNetValueSl;
                                        dlGrossQtyALL += ldGrossQtySl;
                                        dlGrossValueALL += ldGrossValueSl;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "OL")
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    // ALL OL figures are loaded and printed only at a client's
                                    // last ALL OL record. The BSE OL branch, by contrast, prints
                                    // for every OL record.
                                    if (ReportALLOl.ContainsValue(lintIndex + 1))
                                    {
                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalBuySellALLOl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyQtyOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyOl = Convert.ToDouble(laRecordsBseNse[1]);



                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLOl[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyValueOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueOl = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLOl[lsClientID].Trim().Split(new[] { '|' });
                                        ldNetQtyOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueOl = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLOl[lsClientID].Trim().Split(new[] { '|' });
                                        ldGrossQtyOl = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueOl = Convert.ToDouble(laRecordsBseNse[1]);

                                        // The OL totals sit between a 240-dash rule above and a
                                        // 290-dash rule below.
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(240, '-'));
                                        lsStr = "";
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueOl.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        lsInt3 = ldNetQtyOl.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQtyOl.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQtyOl.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQtyOl.ToString();
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        dltotalBuyQtyALL += ldTotalBuyQtyOl;
                                        dlTotalSellQtyALL += ldTotalSellQtyOl;
                                        dltotalBuyqtyValueALL += ldTotalBuyValueOl;
                                        dlTotalSellValueALL += ldTotalSellValueOl;
                                        dlNetQtyALL += ldNetQtyOl;
                                        dlNetValueALL += ldNetValueOl;
                                        dlGrossQtyALL += ldGrossQtyOl;
                                        dlGrossValueALL += ldGrossValueOl;
                                    }
                                }
                                else if (laRecordsBseNse1[0].Trim() == "AU")
                                {
                                    lsBk = laRecordsBseNse1[0].Trim();
                                    // The AU branch checks the index against ReportNseAu but reads
                                    // the ALL totals maps.
                                    if (ReportNseAu.ContainsValue(lintIndex + 1))
                                    {
                                        laRecordsBseNse = new string[2];
                                        // ALL AU totals read the Cnp*ALLAu maps, keyed by the
                                        // client of the last banner.
                                        laRecordsBseNse = CnpTotalBuySellALLAu[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyQtyAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellQtyAu = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpTotalValueALLAu[lsClientID].Trim().Split(new[] { '|' });
                                        ldTotalBuyValueAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldTotalSellValueAu = Convert.ToDouble(laRecordsBseNse[1]);


                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpNetALLAu[lsClientID].Trim().Split(new[] { '|' });
                                        ldNetQtyAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldNetValueAu = Convert.ToDouble(laRecordsBseNse[1]);



                                        laRecordsBseNse = new string[2];
                                        laRecordsBseNse = CnpGrossValueALLAu[lsClientID].Trim().Split(new[] { '|' });
                                        ldGrossQtyAu = Convert.ToDouble(laRecordsBseNse[0]);
                                        ldGrossValueAu = Convert.ToDouble(laRecordsBseNse[1]);

                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        lsStr = "";
                                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalBuyValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt = "";
                                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(ldTotalSellValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt1 = "";
                                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(ldNetValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                                        lsInt2 = "";
                                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(ldGrossValueAu.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                                        lsInt3 = "";
                                        lsInt3 = ldNetQtyAu.ToString();
                                        lsInt4 = "";
                                        lsInt4 = ldGrossQtyAu.ToString();
                                        lsInt5 = "";
                                        lsInt5 = ldTotalBuyQtyAu.ToString();
                                        lsInt6 = "";
                                        lsInt6 = ldTotalSellQtyAu.ToString();
                                        writer.Write("\r\n\t\t\t\t\tClient Totals:" + lsInt5.PadLeft(8)
                                             + lsStr.PadLeft(17)
                                             + lsInt6.PadLeft(29)
                                             + lsInt.PadLeft(19)
                                             + lsInt3.PadLeft(29)
                                             + lsInt1.PadLeft(19)
                                             + lsInt4.PadLeft(40)
                                             + lsInt2.PadLeft(16)
                                             + "\t\t\t" + " ".PadRight(5));
                                        lsLine = ("");
                                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                                        // AU totals are added once per matching end index, after
                                        // their line is printed.
                                        dltotalBuyQtyALL += ldTotalBuyQtyAu;
                                        dlTotalSellQtyALL += ldTotalSellQtyAu;
                                        dltotalBuyqtyValueALL += ldTotalBuyValueAu;
                                        dlTotalSellValueALL += ldTotalSellValueAu;
                                        dlNetQtyALL += ldNetQtyAu;
                                        dlNetValueALL += ldNetValueAu;
                                        dlGrossQtyALL += ldGrossQtyAu;
                                        dlGrossValueALL += ldGrossValueAu;
                                    }
                                }
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.Interoperability)
                        {
                            // Only an empty ALL section is logged, and only with Interoperability
                            // on, as in the other two branches.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.All, "frmMDI : GenerateNoteReport - NetPosition Report", "ReportALL[1] is empty!");
                        }
                        #endregion
                    }

                    #region Printing the Grand total Records

                    // The grand totals line is written only for Net Position. It sums every client
                    // totals block that was added above.
                    if (ReportType == clsConstantsEnums.ReportType.NoteNetPosition)
                    {
                        // This block runs after all three sections, so it covers every totals
                        // block that added into the dl*ALL accumulators, across BSE, NSE and ALL.
                        lsLine = ("");
                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                        lsStr = "";
                        // Grand values pass through Moneyformat with the same decimal setting as
                        // the client totals. The quantities below use plain double.ToString.
                        lsStr = clsBALCommon.gobjclsFunction.Moneyformat(dltotalBuyqtyValueALL.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        lsInt = "";
                        lsInt = clsBALCommon.gobjclsFunction.Moneyformat(dlTotalSellValueALL.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        lsInt1 = "";
                        lsInt1 = clsBALCommon.gobjclsFunction.Moneyformat(dlNetValueALL.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        lsInt2 = "";
                        lsInt2 = clsBALCommon.gobjclsFunction.Moneyformat(dlGrossValueALL.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);

                        lsInt3 = "";
                        // Example: client totals with net quantities 100 and -40 sum to 60 in
                        // dlNetQtyALL, which prints as "60".
                        lsInt3 = dlNetQtyALL.ToString();
                        lsInt4 = "";
                        lsInt4 = dlGrossQtyALL.ToString();
                        lsInt5 = "";
                        lsInt5 = dltotalBuyQtyALL.ToString();
                        lsInt6 = "";
                        lsInt6 = dlTotalSellQtyALL.ToString();
                        // The Grand Totals label is one character longer than the Client Totals
                        // label. The first field is padded to 9 instead of 8 to keep the columns
                        // aligned.
                        writer.Write("\r\n\t\t\t\t\tGrand Totals:" + lsInt5.PadLeft(9)
                             + lsStr.PadLeft(17)
                             + lsInt6.PadLeft(29)
                             + lsInt.PadLeft(19)
                             + lsInt3.PadLeft(29)
                             + lsInt1.PadLeft(19)
                             + lsInt4.PadLeft(40)
                             + lsInt2.PadLeft(16)
                             + "\t\t\t" + " ".PadRight(5));
                        // A final 290-dash rule closes the grand totals before the trailer.
                        lsLine = ("");
                        writer.Write("\r\n" + lsLine.PadLeft(290, '-'));
                    }
                    #endregion

                }
                else
                {
                    // This fallback is for non-Note report types. It uses an inclusive bound, so
                    // Report[ReportCounter] is written too.
                    for (lintIndex = 0; lintIndex <= ReportCounter; lintIndex++)
                    {
                        // Each element is written with its own line break, from Report[0] through
                        // Report[ReportCounter]. No banners, sections or totals are produced for
                        // these report types.
                        writer.WriteLine(Report[lintIndex]);
                    }
                }
                lsLine = "";
                if (ReportType == clsConstantsEnums.ReportType.NoteOrderLog || ReportType == clsConstantsEnums.ReportType.NoteTradesDone || ReportType == clsConstantsEnums.ReportType.NoteNetPosition)
                {
                    // Only the Note types get the ReportEnd trailer. Other types write an empty
                    // line instead.
                    lsLine = ReportEnd(false, ReportType);
                }
                // ReportEnd's text is written with WriteLine, so the legend starts on the line
                // after it.
                writer.WriteLine(lsLine);
                if (ReportType == clsConstantsEnums.ReportType.NoteTradesDone || ReportType == clsConstantsEnums.ReportType.NoteOrderLog || ReportType == clsConstantsEnums.ReportType.NoteNetPosition)
                {
                    // The legend explains the abbreviated column names and codes that appear in
                    // the records.
                    writer.WriteLine("Abbreviations & Explanations:");
                    // The legend is fixed text, written in the same order for every Note report.
                    writer.WriteLine("Instr: Instrument");
                    writer.WriteLine("Symb/SecId: Symbol for Derivatives and Currency & Security Id for Equity");
                    writer.WriteLine("ExpDate: Expiry Date of Derivative and Currency contracts, will be shown NA(Not Applicable) for Equity");
                    writer.WriteLine("StrPr: Strike Price of Derivative and Currency contracts, will be shown 0 for Equity");
                    writer.WriteLine("OT: Option Type for Options, will be shown NA(Not Applicable) for Equity & Futures");
                    // The Bk line lists more book codes than the four that the Net Position
                    // branches recognise. Records with any other code still print their data part
                    // but get no totals line.
                    writer.WriteLine("Bk: Book Type i.e RL = Regular Lot, SL = Stop Loss, NT = Negotiated Trade, ST = Special Terms, OL = Odd Lot, AU = Auction, MT = Market If Touch");
                    writer.WriteLine("B/S: Buy/Sell");
                    // Trades Done lists only the confirmed status. The order-based reports list
                    // every order status code.
                    if (ReportType == clsConstantsEnums.ReportType.NoteTradesDone)
                        writer.WriteLine("St: Status i.e. C=Confirmed Trade  ");
                    else
                    {
                        // Order Log and Net Position share this longer list of status codes.
                        writer.WriteLine("St: Status i.e C=Confirmed, M=Modified, E=Transit, R=Returned, Z=Frozen, D=Canceled, T=Traded, G=GTDt Blocked");
                    }

                    // The report relies on fixed-width Courier alignment, so the recommended font
                    // sizes are printed in the file.
                    writer.WriteLine("Please Use Courier Size 9 font to view the report properly in Notepad & Courier Size 7 for printing the report");

                    // The writer is closed, and the file flushed, only inside this block.
                    // SaveReport then works on a complete file.
                    writer.Close();
                    // Setting the reference to null drops the closed writer, and nothing later in
                    // the method uses it.
                    writer = null;
                    // SaveReport reads the bare report name from mstrLocFileName and the
                    // ReportCreated flag, so both are set first.
                    mstrLocFileName = lsLocFileName;
                    // ReportCreated is set only on this Note path, after the file has been closed.
                    clsVariables.ReportCreated = true;
                    // An exception thrown by SaveReport reaches the catch below and is logged
                    // under GenerateNoteReport.
                    SaveReport();
                }
            }
            catch (Exception errormsg)
            {
                // Errors are logged with the exception object. The writer is not closed on this
                // path.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.All, "frmMDI", "GenerateNoteReport", errormsg);
            }
        }
        #endregion
        #endregion
    }
}
