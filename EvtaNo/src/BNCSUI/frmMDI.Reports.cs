/*
 * Declares the frmMDI fields that hold per-client report tables, each keyed by client id and kept
 * in parallel sets for NSE, BSE and ALL. Record counters, names and types, traded quantity and
 * value totals, the Cnp confirmation strings and the Trade N Order line positions each get their
 * own set. The Cnp and report-line sets are further split by book type. None is created here, so
 * each must be assigned before anything reads it. ReportEnd calls Count on the NSE and BSE
 * quantity and value tables, and a null one there makes it log the error and return an empty
 * footer.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        // The lookup tables that ExtractReport rebuilds on each call and the report pages read.
        //Client id -> counter at the client's first record, and one past the client's latest record
        Dictionary<string, int> ClientListNSEKeyName;
        /// <summary>
        /// The BSE and ALL tables use the same keys and meaning as the NSE one above.
        /// </summary>
        Dictionary<string, int> ClientListBSEKeyName;
        Dictionary<string, int> ClientListALLKeyName;
        Dictionary<string, int> ClientListNSERecords;
        Dictionary<string, int> ClientListBSERecords;
        Dictionary<string, int> ClientListALLRecords;

        //client names and client types
        Dictionary<string, string> ClientNameNSE;
        Dictionary<string, string> ClientNameBSE;
        Dictionary<string, string> ClientNameALL;
        Dictionary<string, string> ClienttypeNSE;
        Dictionary<string, string> ClienttypeBSE;
        Dictionary<string, string> ClienttypeALL;

        //Traded Quantity and Value Client Wise
        Dictionary<string, double> TotalBuySellNse;
        Dictionary<string, double> TotalBuySellBse;
        /// <summary>
        /// The ALL quantity and value tables are not part of ReportEnd's grand total, which reads
        /// only the NSE and BSE tables.
        /// </summary>
        Dictionary<string, double> TotalBuySellALL;
        /// <summary>
        /// ReportEnd adds the values of this table and of TotalValueBse into Grand Value before
        /// money formatting.
        /// </summary>
        Dictionary<string, double> TotalValueNse;
        Dictionary<string, double> TotalValueBse;
        Dictionary<string, double> TotalValueALL;

        //Cnp Confirmation: running "a|b" totals per client, one set per book type (unsuffixed = RL)
        Dictionary<string, string> CnpTotalBuySellNse;
        Dictionary<string, string> CnpTotalValueNse;
        Dictionary<string, string> CnpNetNse;
        Dictionary<string, string> CnpGrossValueNse;
        Dictionary<string, string> CnpTotalBuySellBse;
        Dictionary<string, string> CnpTotalValueBse;
        Dictionary<string, string> CnpNetBse;
        Dictionary<string, string> CnpGrossValueBse;
        Dictionary<string, string> CnpTotalBuySellALL;
        Dictionary<string, string> CnpTotalValueALL;
        Dictionary<string, string> CnpNetALL;
        Dictionary<string, string> CnpGrossValueALL;
        /// <summary>
        /// The Sl, Au and Ol groups below repeat the unsuffixed group's layout: TotalBuySell,
        /// TotalValue, Net and GrossValue for each of NSE, BSE and ALL.
        /// </summary>
        Dictionary<string, string> CnpTotalBuySellNseSl;
        Dictionary<string, string> CnpTotalValueNseSl;
        Dictionary<string, string> CnpNetNseSl;
        Dictionary<string, string> CnpGrossValueNseSl;
        Dictionary<string, string> CnpTotalBuySellBseSl;
        Dictionary<string, string> CnpTotalValueBseSl;
        Dictionary<string, string> CnpNetBseSl;
        Dictionary<string, string> CnpGrossValueBseSl;
        Dictionary<string, string> CnpTotalBuySellALLSl;
        Dictionary<string, string> CnpTotalValueALLSl;
        Dictionary<string, string> CnpNetALLSl;
        Dictionary<string, string> CnpGrossValueALLSl;
        Dictionary<string, string> CnpTotalBuySellNseAu;
        Dictionary<string, string> CnpTotalValueNseAu;
        Dictionary<string, string> CnpNetNseAu;
        Dictionary<string, string> CnpGrossValueNseAu;
        Dictionary<string, string> CnpTotalBuySellBseAu;
        Dictionary<string, string> CnpTotalValueBseAu;
        Dictionary<string, string> CnpNetBseAu;
        Dictionary<string, string> CnpGrossValueBseAu;
        Dictionary<string, string> CnpTotalBuySellALLAu;
        Dictionary<string, string> CnpTotalValueALLAu;
        Dictionary<string, string> CnpNetALLAu;
        Dictionary<string, string> CnpGrossValueALLAu;
        Dictionary<string, string> CnpTotalBuySellNseOl;
        Dictionary<string, string> CnpTotalValueNseOl;
        Dictionary<string, string> CnpNetNseOl;
        Dictionary<string, string> CnpGrossValueNseOl;
        Dictionary<string, string> CnpTotalBuySellBseOl;
        Dictionary<string, string> CnpTotalValueBseOl;
        Dictionary<string, string> CnpNetBseOl;
        Dictionary<string, string> CnpGrossValueBseOl;
        Dictionary<string, string> CnpTotalBuySellALLOl;
        Dictionary<string, string> CnpTotalValueALLOl;
        Dictionary<string, string> CnpNetALLOl;
        Dictionary<string, string> CnpGrossValueALLOl;

        //Trade N Order: client id -> report line of the client's row, per book type
        Dictionary<string, int> ReportNseRl;
        Dictionary<string, int> ReportNseSl;
        Dictionary<string, int> ReportNseAu;
        Dictionary<string, int> ReportNseOl;
        Dictionary<string, int> ReportBseRl;
        Dictionary<string, int> ReportBseSl;
        Dictionary<string, int> ReportBseAu;
        Dictionary<string, int> ReportBseOl;
        Dictionary<string, int> ReportALLRl;
        Dictionary<string, int> ReportALLSl;
        Dictionary<string, int> ReportALLAu;
        Dictionary<string, int> ReportALLOl;
    }
}
