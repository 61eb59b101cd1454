/*
 * Holds the per-client lookup tables that the form's report pages share, keyed by client id:
 * record counters, client names, traded quantity and value totals, "a|b" text totals for four book
 * types, and each client's report line per book type. Every NSE and BSE table is declared without
 * an initializer and stays null until it is assigned, so reading one first throws
 * NullReferenceException. The ALL tables are empty dictionaries from the moment the form is
 * constructed. All keys use the default ordinal comparer, so client ids that differ only in case
 * are separate entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : Form
    {
        // The lookup tables that ExtractReport fills and the report pages read. ExtractReport rebuilds
        // the NSE and BSE tables on each call; the ALL tables are created here, once per window.
        //Client id -> counter at the client's first record, and one past the client's latest record
        Dictionary<string, int> ClientListNSEKeyName;
        /// <summary>
        /// Reading a client that was never added through the indexer throws KeyNotFoundException;
        /// TryGetValue or ContainsKey avoids that.
        /// </summary>
        Dictionary<string, int> ClientListBSEKeyName;
        Dictionary<string, int> ClientListALLKeyName = new Dictionary<string, int>();
        /// <summary>
        /// Together with ClientListNSEKeyName this bounds a client's records: a client first seen
        /// at counter 4 and last at 6 has 4 there and 7 here, a span of 7 - 4 = 3 records.
        /// </summary>
        Dictionary<string, int> ClientListNSERecords;
        Dictionary<string, int> ClientListBSERecords;
        Dictionary<string, int> ClientListALLRecords = new Dictionary<string, int>();

        //client names
        Dictionary<string, string> ClientNameALL = new Dictionary<string, string>();

        //Traded Quantity and Value Client Wise
        Dictionary<string, double> TotalBuySellNse;
        /// <summary>
        /// These totals are doubles, so repeated sums can carry binary rounding, such as 0.1 + 0.2
        /// giving 0.30000000000000004; round before comparing or printing them.
        /// </summary>
        Dictionary<string, double> TotalBuySellBse;
        Dictionary<string, double> TotalValueNse;
        Dictionary<string, double> TotalValueBse;

        //Cnp Confirmation: running "a|b" totals per client, one set per book type (unsuffixed = RL)
        Dictionary<string, string> CnpTotalBuySellNse;
        /// <summary>
        /// Because each total is text, a new amount can't be added in place: the value has to be
        /// split at '|', both parts converted and added, and the result joined again before it is
        /// stored.
        /// </summary>
        Dictionary<string, string> CnpTotalValueNse;
        Dictionary<string, string> CnpNetNse;
        Dictionary<string, string> CnpGrossValueNse;
        Dictionary<string, string> CnpTotalBuySellBse;
        Dictionary<string, string> CnpTotalValueBse;
        Dictionary<string, string> CnpNetBse;
        Dictionary<string, string> CnpGrossValueBse;
        /// <summary>
        /// The ALL tables are never null, so they can be cleared and refilled without first being
        /// assigned.
        /// </summary>
        Dictionary<string, string> CnpTotalBuySellALL = new Dictionary<string, string>();
        Dictionary<string, string> CnpTotalValueALL = new Dictionary<string, string>();
        Dictionary<string, string> CnpNetALL = new Dictionary<string, string>();
        Dictionary<string, string> CnpGrossValueALL = new Dictionary<string, string>();
        /// <summary>
        /// The Sl group, like the Au and Ol groups after it, repeats the unsuffixed set's four
        /// tables for NSE, BSE and ALL, so another book type needs all twelve declared the same
        /// way.
        /// </summary>
        Dictionary<string, string> CnpTotalBuySellNseSl;
        Dictionary<string, string> CnpTotalValueNseSl;
        Dictionary<string, string> CnpNetNseSl;
        Dictionary<string, string> CnpGrossValueNseSl;
        Dictionary<string, string> CnpTotalBuySellBseSl;
        Dictionary<string, string> CnpTotalValueBseSl;
        Dictionary<string, string> CnpNetBseSl;
        Dictionary<string, string> CnpGrossValueBseSl;
        Dictionary<string, string> CnpTotalBuySellALLSl = new Dictionary<string, string>();
        Dictionary<string, string> CnpTotalValueALLSl = new Dictionary<string, string>();
        Dictionary<string, string> CnpNetALLSl = new Dictionary<string, string>();
        Dictionary<string, string> CnpGrossValueALLSl = new Dictionary<string, string>();
        Dictionary<string, string> CnpTotalBuySellNseAu;
        Dictionary<string, string> CnpTotalValueNseAu;
        Dictionary<string, string> CnpNetNseAu;
        Dictionary<string, string> CnpGrossValueNseAu;
        Dictionary<string, string> CnpTotalBuySellBseAu;
        Dictionary<string, string> CnpTotalValueBseAu;
        Dictionary<string, string> CnpNetBseAu;
        Dictionary<string, string> CnpGrossValueBseAu;
        Dictionary<string, string> CnpTotalBuySellALLAu = new Dictionary<string, string>();
        Dictionary<string, string> CnpTotalValueALLAu = new Dictionary<string, string>();
        Dictionary<string, string> CnpNetALLAu = new Dictionary<string, string>();
        Dictionary<string, string> CnpGrossValueALLAu = new Dictionary<string, string>();
        Dictionary<string, string> CnpTotalBuySellNseOl;
        Dictionary<string, string> CnpTotalValueNseOl;
        Dictionary<string, string> CnpNetNseOl;
        Dictionary<string, string> CnpGrossValueNseOl;
        Dictionary<string, string> CnpTotalBuySellBseOl;
        Dictionary<string, string> CnpTotalValueBseOl;
        Dictionary<string, string> CnpNetBseOl;
        Dictionary<string, string> CnpGrossValueBseOl;
        Dictionary<string, string> CnpTotalBuySellALLOl = new Dictionary<string, string>();
        Dictionary<string, string> CnpTotalValueALLOl = new Dictionary<string, string>();
        Dictionary<string, string> CnpNetALLOl = new Dictionary<string, string>();
        Dictionary<string, string> CnpGrossValueALLOl = new Dictionary<string, string>();

        //Trade N Order: client id -> report line of the client's row, per book type
        Dictionary<string, int> ReportNseRl;
        /// <summary>
        /// Dictionary.Add with a client id already present throws ArgumentException; assigning
        /// through the indexer replaces the client's line instead.
        /// </summary>
        Dictionary<string, int> ReportNseSl;
        Dictionary<string, int> ReportNseAu;
        Dictionary<string, int> ReportNseOl;
        Dictionary<string, int> ReportBseRl;
        Dictionary<string, int> ReportBseSl;
        Dictionary<string, int> ReportBseAu;
        Dictionary<string, int> ReportBseOl;
        Dictionary<string, int> ReportALLRl = new Dictionary<string, int>();
        Dictionary<string, int> ReportALLSl = new Dictionary<string, int>();
        Dictionary<string, int> ReportALLAu = new Dictionary<string, int>();
        Dictionary<string, int> ReportALLOl = new Dictionary<string, int>();
    }
}
