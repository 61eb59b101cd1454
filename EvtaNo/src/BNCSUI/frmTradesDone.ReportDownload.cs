/*
 * Downloads a compressed report file for the logged-in user over FTP or SFTP and passes it to the
 * form's report generators. DownloadReport resets the report buffers and counters the form shares,
 * writes heading lines into slot 0 of the buffers the chosen report type uses, and builds matching
 * server and local paths from the login's FTP folder and user id. After a successful download the
 * file is decompressed, ExtractReport fills the buffers from it, and one of three generators
 * writes the output, chosen by the Word radio button and the report type. A failed download or any
 * exception sets the error label and re-enables the form's controls, and the SFTP connection is
 * closed on every exit.
 */
#pragma warning disable 1591
#pragma warning disable IDE0049 // Simplify Names
#region NameSpaces
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.IO;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.IO.Compression;
using RKLib;
using RKLib.ExportData;
using static RaldeVia.MiraVex.clsConstantsEnums;
using Microsoft.Win32;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : Form
    {
        #region FTP
        /// <summary>
        /// Takes the report type as an object and casts it, so any value that is not a ReportType
        /// throws InvalidCastException inside the try and ends as "Report Generation Failed". The
        /// method works only through form fields: it resets the buffers, fills in their headings,
        /// downloads, then calls ExtractReport and a generator that read those same fields. It
        /// therefore has to run in full before any generator is called.
        /// </summary>
        void DownloadReport(object reportType)
        {
            // Stays false unless one of the two download calls reports success, so an FTP mode
            // that matches neither branch is handled as a failed download.
            bool blnFileDownloadResult = false;
            string FTPServerFilePath = "";
            string LocalFilePath = "";
            string strFileExtens = "";
            try
            {
                // The cast is the first statement in the try, so a wrong argument type is caught
                // and logged like any other failure.
                RaldeVia.MiraVex.clsConstantsEnums.ReportType intreportType = (RaldeVia.MiraVex.clsConstantsEnums.ReportType)reportType;

                // Every counter restarts at 1 on each run, so counts and row positions from an
                // earlier report never carry into this one.
                liTotalRecs = 0;
                ReportCounter = 1;
                ReportCounterNSE = 1;
                ReportCounterBSE = 1;

                ReportCounterNSESl = 1;
                ReportCounterBSESl = 1;

                ReportCounterNSEAu = 1;
                ReportCounterBSEAu = 1;

                ReportCounterNSEOl = 1;
                ReportCounterBSEOl = 1;


                // Each buffer is reallocated at liReportArraySize on every call instead of being
                // cleared, so rows from a previous report are discarded. The switch below puts a
                // heading only into slot 0 of the buffers its report type uses. Buffers the chosen
                // type does not touch stay all null.
                Report = new string[liReportArraySize];
                ReportNSE = new string[liReportArraySize];
                ReportBSE = new string[liReportArraySize];

                ReportNSESl = new string[liReportArraySize];
                ReportBSESl = new string[liReportArraySize];

                ReportNSEOl = new string[liReportArraySize];
                ReportBSEOl = new string[liReportArraySize];

                ReportNSEAu = new string[liReportArraySize];
                ReportBSEAu = new string[liReportArraySize];

                // The ALL buffers collect rows across both exchanges. Only the three net-position
                // cases give them headings.
                ReportCounterALL = 1;
                ReportALL = new string[liReportArraySize];
                ReportALLAuStr = new string[liReportArraySize];
                ReportALLOlStr = new string[liReportArraySize];
                ReportALLSlStr = new string[liReportArraySize];

                // Shown before the download starts, because the download and the decompression can
                // take a noticeable time on the UI.
                lblErrorMsg.Text = "Generating Report...";

                // The extension is fixed here and reused in every path below and in the
                // decompression switch after the download.
                strFileExtens = ".gz";
                string ProductDetails = "";
                // ProductDetails is used only in the OrderLog plain-text heading. It is "Product"
                // for a user of type 'O' or when the remote-client box is ticked, and empty
                // otherwise. An empty value still takes two characters after PadRight(2), so the
                // later columns stay aligned.
                if (clsBALCommon.gobjclsLogin.UserType == 'O' || chkRemoteClient.Checked)
                {
                    ProductDetails = "Product";
                }

                // Each case sets the server and local file paths and the heading rows for one
                // report type. Every case uses the same scheme of folder, fixed prefix, user id
                // and ".gz".
                switch (intreportType)
                {
                    case ReportType.Trades:
                        // Example: with OrdersFtpPath "/orders", UserId "U1" and
                        // ApplicationFTPDirectory "C:\ftp", the server path is
                        // "/orders/TradesRepU1.gz" and the local path is "C:\ftp\TradesRepU1.gz".
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/TradesRep" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\TradesRep" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        // The Word heading is tab-separated and includes the Exch. and ClientId
                        // columns. The plain-text heading drops them and relies on the separate
                        // NSE and BSE exchange headings set just below.
                        if (rbWord.Checked)
                        {
                            Report[0] = "\r\nExch.\tExchOrd/TradeNo\tBk\tTradeDateTime\tInstr\tSymb/SecId\tExpDate\tStrPr\tOT\tB/S\tQty\tPrice\tValue\tSt\tClientId\r\n";
                        }
                        else
                        {
                            // PadRight pads only strings shorter than the given width, so some
                            // calls add nothing. For example, "\tBk".PadRight(2) is already three
                            // characters long. "\r\nExchOrd/TradeNo" is 17 characters, so
                            // PadRight(21) adds four spaces.
                            Report[0] = "\r\nExchOrd/TradeNo".PadRight(21) + "\tBk".PadRight(2) + "\tTradeDateTime".PadRight(18) + "\tInstr".PadRight(6) + "\tSymb/SecId".PadRight(15) + "\tExpDate".PadRight(9) + "\tStrPr".PadRight(7) + "\tOT".PadRight(2) + "\tB/S".PadRight(5) + "\tQty".PadRight(6) + "\t\tPrice".PadRight(10) + "\tValue".PadRight(15) + "St".PadRight(2) + "\r\n";
                        }
                        // The exchange headings go into slot 0 of the per-exchange buffers, so
                        // rows are listed under NSE and BSE separately.
                        ReportNSE[0] = "\r\nExchange :  NSE\r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE\r\n";

                        // Slot 1 of each buffer is set to an empty string instead of being left
                        // null.
                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";
                        break;

                    // Order logs have extra trailing-order and basket columns. Unlike the Trades
                    // Word heading, this Word heading uses a bare "\n" line ending.
                    case ReportType.OrderLog:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/OrderLog" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\OrderLog" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        if (rbWord.Checked)
                        {
                            Report[0] = "\nExch.\tExchOrd/TradeNo\tBk\tTradeDateTime\tInstr\tSymb/SecId\tExpDate\tStrPr\tOT\tB/S\tQty\tPrice\tValue\tSt\tClientId\tTrailDesc\tTrailBookProfitPrice\tTrlAtMktPrice\tClientOrderBasketNo.\n";
                        }
                        else
                        {
                            // ProductDetails sits between the St column and the trailing-order
                            // columns, so its width affects where every later heading starts.
                            Report[0] = "\r\nExchOrd/TradeNo".PadRight(21) + "\tBk".PadRight(2) + "\tTradeDateTime".PadRight(18) + "\tInstr".PadRight(6) + "\tSymb/SecId".PadRight(15) + "\tExpDate".PadRight(9) + "\tStrPr".PadRight(7) + "\tOT".PadRight(2) + "\tB/S".PadRight(2) + "\tQty".PadRight(6) + "\tPrice".PadRight(8) + "\t\t\tValue".PadRight(15) + "\tSt".PadRight(10) + ProductDetails.PadRight(2) + "\tTrailDesc".PadRight(15) + "\tTrailBookProfitPrice".PadRight(25) + "\tTrlAtMktPrice".PadRight(20) + "\tClientOrderBasketNo.".PadRight(25) + "\r\n";
                        }
                        ReportNSE[0] = "\r\nExchange :  NSE\r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE\r\n";

                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";
                        break;

                    // The confirmations report sets only its paths and slot 1 of Report, and
                    // writes no heading here.
                    case ReportType.ConfirmationsReport:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/ConfirmsRep" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\ConfirmsRep" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        Report[1] = "";
                        break;

                    // The OIB log uses the same tab-separated heading in both output modes and
                    // sets only Report[0]. Its per-exchange buffers keep no heading.
                    case ReportType.OIBLog:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/OIBLog" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\OIBLog" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        Report[0] = "\r\nOI Number\tOMSId\tClientId\tInstrument\tSymbol/SecurityId\tExpiryDate\tStrikePrice\tOT\tB/S\tQty\tLimitPrice\tOrdType\tExchId\tCF\tVWAPType\tHI\tEI\tSendingTime\tStatus\tDealer\tExecQty\tAvgPrice\tOutStdQty\tOrderReceiptTime\r\n";
                        break;

                    // The server file name ("OrderStatusResp") and the local file name
                    // ("OrderStatus") differ. Only the local one is used after the download.
                    case ReportType.OrderStatus:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/OrderStatusResp" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\OrderStatus" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        if (rbWord.Checked)
                        {
                            Report[0] = "\nExch.\tOrderNo\tBk\tOrderDateTime\tInstr\tSymb/SecId\tExpDate\tStrPr\tOT\tB/S\tQty\tBalQty\tPrice\tBalValue\tSt\tClientId\n";
                        }
                        else
                        {
                            Report[0] = "\r\nOrderNo".PadRight(21) + "\tBk".PadRight(2) + "\tOrderDateTime".PadRight(18) + "\tInstr".PadRight(6) + "\tSymb/SecId".PadRight(15) + "\tExpDate".PadRight(9) + "\tStrPr".PadRight(7) + "\tOT".PadRight(2) + "\tB/S".PadRight(2) + "\tQty".PadRight(6) + "\t\tBalQty".PadRight(6) + "\t\tPrice".PadRight(12) + "\tBalValue".PadRight(10) + "\tSt".PadRight(2) + "\r\n";
                        }
                        ReportNSE[0] = "\r\nExchange :  NSE\r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE\r\n";

                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";
                        break;

                    // Client net position is downloaded from "DayClientNPResp" and saved locally
                    // as "ClientNP". Its heading columns are totals and averages per instrument,
                    // not individual orders.
                    case ReportType.DealerNetPosition:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/DayClientNPResp" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\ClientNP" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        if (rbWord.Checked)
                        {
                            Report[0] = "\nExch.\tBk\tInstr\tSymb/SecId\tExpDate\tStrPr\tOT\tTotBuy\tTotBuyVal\tBuyAvg\tTotSell\tTotSellVal\tSellAvg\tNetQty\tNetValue\tNetAvg\tGrossQty\tGrossValue\tClientId\n";
                        }
                        else
                        {
                            Report[0] = "\r\nInstr".PadRight(6) + "\tSymb/SecId".PadRight(15) + "\tExpDate".PadRight(9) + "\tStrPr".PadRight(7) + "\tOT".PadRight(2) + "\tTotBuy".PadRight(10) + "\tTotBuyVal".PadRight(13) + "\tBuyAvg".PadRight(10) + "\tTotSell".PadRight(10) + "\tTotSellVal".PadRight(13) + "\tSellAvg".PadRight(10) + "\tNetQty".PadRight(10) + "\tNetValue".PadRight(13) + "\tNetAvg".PadRight(10) + "\t\tGrossQty".PadRight(10) + "\tGrossValue".PadRight(13) + "\r\n";
                        }

                        // Net-position reports are split by book as well as by exchange. RL
                        // headings go into the main NSE and BSE buffers, while AU, OL and SL have
                        // buffers of their own.
                        ReportNSE[0] = "\r\nExchange :  NSE   Book: RL \r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE   Book: RL \r\n";

                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";

                        // The three book-specific buffer sets for each exchange get their headings
                        // and cleared slot 1 only in the net-position cases. Other report types
                        // leave them without headings.
                        ReportNSEAu[0] = "\r\nExchange :  NSE   Book: AU \r\n";
                        ReportBSEAu[0] = "\r\nExchange :  BSE   Book: AU \r\n";

                        ReportNSEOl[0] = "\r\nExchange :  NSE   Book: OL \r\n";
                        ReportBSEOl[0] = "\r\nExchange :  BSE   Book: OL \r\n";

                        ReportNSESl[0] = "\r\nExchange :  NSE   Book: SL \r\n";
                        ReportBSESl[0] = "\r\nExchange :  BSE   Book: SL \r\n";

                        ReportNSEAu[1] = "";
                        ReportBSEAu[1] = "";

                        ReportNSEOl[1] = "";
                        ReportBSEOl[1] = "";

                        ReportNSESl[1] = "";
                        ReportBSESl[1] = "";

                        // The ALL buffers repeat the four-book split for both exchanges combined.
                        ReportALL[0] = "\r\nExchange :  ALL   Book: RL \r\n";
                        ReportALL[1] = "";
                        ReportALLAuStr[0] = "\r\nExchange :  ALL   Book: AU \r\n";
                        ReportALLOlStr[0] = "\r\nExchange :  ALL   Book: OL \r\n";
                        ReportALLSlStr[0] = "\r\nExchange :  ALL   Book: SL \r\n";
                        ReportALLAuStr[1] = "";
                        ReportALLOlStr[1] = "";
                        ReportALLSlStr[1] = "";
                        break;

                    // Dealer net position uses the same heading layout and book split as the
                    // client net position case. It drops only ClientId from the Word heading and
                    // uses its own server and local file names.
                    case ReportType.DealerNPReport:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/DayDealerNPResp" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\DealerNP" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        if (rbWord.Checked)
                        {
                            Report[0] = "\nExch.\tBk\tInstr\tSymb/SecId\tExpDate\tStrPr\tOT\tTotBuy\tTotBuyVal\tBuyAvg\tTotSell\tTotSellVal\tSellAvg\tNetQty\tNetValue\tNetAvg\tGrossQty\tGrossValue\n";
                        }
                        else
                        {
                            Report[0] = "\r\nInstr".PadRight(6) + "\tSymb/SecId".PadRight(15) + "\tExpDate".PadRight(9) + "\tStrPr".PadRight(7) + "\tOT".PadRight(2) + "\tTotBuy".PadRight(10) + "\tTotBuyVal".PadRight(13) + "\tBuyAvg".PadRight(10) + "\tTotSell".PadRight(10) + "\tTotSellVal".PadRight(13) + "\tSellAvg".PadRight(10) + "\tNetQty".PadRight(10) + "\tNetValue".PadRight(13) + "\tNetAvg".PadRight(10) + "\t\tGrossQty".PadRight(10) + "\tGrossValue".PadRight(13) + "\r\n";
                        }
                        ReportNSE[0] = "\r\nExchange :  NSE   Book: RL \r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE   Book: RL \r\n";

                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";

                        ReportNSEAu[0] = "\r\nExchange :  NSE   Book: AU \r\n";
                        ReportBSEAu[0] = "\r\nExchange :  BSE   Book: AU \r\n";

                        ReportNSEOl[0] = "\r\nExchange :  NSE   Book: OL \r\n";
                        ReportBSEOl[0] = "\r\nExchange :  BSE   Book: OL \r\n";

                        ReportNSESl[0] = "\r\nExchange :  NSE   Book: SL \r\n";
                        ReportBSESl[0] = "\r\nExchange :  BSE   Book: SL \r\n";

                        ReportNSEAu[1] = "";
                        ReportBSEAu[1] = "";

                        ReportNSEOl[1] = "";
                        ReportBSEOl[1] = "";

                        ReportNSESl[1] = "";
                        ReportBSESl[1] = "";

                        ReportALL[0] = "\r\nExchange :  ALL   Book: RL \r\n";
                        ReportALL[1] = "";
                        ReportALLAuStr[0] = "\r\nExchange :  ALL   Book: AU \r\n";
                        ReportALLOlStr[0] = "\r\nExchange :  ALL   Book: OL \r\n";
                        ReportALLSlStr[0] = "\r\nExchange :  ALL   Book: SL \r\n";
                        ReportALLAuStr[1] = "";
                        ReportALLOlStr[1] = "";
                        ReportALLSlStr[1] = "";
                        break;

                    // The NRI demat report writes a padded heading only in plain-text mode. In
                    // Word mode Report[0] stays null. ReportNSE gets an empty heading, and
                    // ReportBSE is not used.
                    case ReportType.NRIReport:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/NRIDematReport_" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\NRIDematReport_" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        if (!rbWord.Checked)
                        {
                            Report[0] = "\r\nEntity Id".PadRight(15) + "\tSett.Type".PadRight(10) + "\tScrip Id".PadRight(20) + "\tMax Hold Qty".PadRight(20) + "\tTotal Hold Qty".PadRight(20) + "\tAvail Hold Qty".PadRight(20) + "\r\n";
                        }
                        ReportNSE[0] = "";
                        Report[1] = "";
                        ReportNSE[1] = "";
                        break;

                    // The bank hold/release report has the same structure as the NRI case: a
                    // padded heading only outside Word mode, and an empty NSE heading.
                    case ReportType.BankHoldRelReport:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/BankHoldRelReport_" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\BankHoldRelReport_" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        if (!rbWord.Checked)
                        {
                            Report[0] = "\r\nBank Name".PadRight(35) + "\tAccount No".PadRight(10) + "\tTransactionNo".PadRight(20) + "\tTransactionType".PadRight(20) + "\tTransactionDateTime".PadRight(20) + "\tTransferredAmt".PadRight(20) + "\tChannel".PadRight(20) + "\tSettlementType".PadRight(20) + "\tRemarks".PadRight(20) + "\r\n";
                        }
                        ReportNSE[0] = "";
                        Report[1] = "";
                        ReportNSE[1] = "";
                        break;

                    // Remote trades use exactly the same headings as the Trades case and differ
                    // only in the file names.
                    case ReportType.RemoteTradesReport:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/RemoteTradesResp" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\RemoteTradesResp" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        if (rbWord.Checked)
                        {
                            Report[0] = "\r\nExch.\tExchOrd/TradeNo\tBk\tTradeDateTime\tInstr\tSymb/SecId\tExpDate\tStrPr\tOT\tB/S\tQty\tPrice\tValue\tSt\tClientId\r\n";
                        }
                        else
                        {
                            Report[0] = "\r\nExchOrd/TradeNo".PadRight(21) + "\tBk".PadRight(2) + "\tTradeDateTime".PadRight(18) + "\tInstr".PadRight(6) + "\tSymb/SecId".PadRight(15) + "\tExpDate".PadRight(9) + "\tStrPr".PadRight(7) + "\tOT".PadRight(2) + "\tB/S".PadRight(5) + "\tQty".PadRight(6) + "\t\tPrice".PadRight(10) + "\tValue".PadRight(15) + "St".PadRight(2) + "\r\n";
                        }
                        ReportNSE[0] = "\r\nExchange :  NSE\r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE\r\n";

                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";
                        break;

                    // The remote order log has the trade-style columns without the trailing-order,
                    // basket and product columns of the local order log.
                    case ReportType.RemoteOrderLog:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/RemoteOrderLog" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\RemoteOrderLog" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        if (rbWord.Checked)
                        {
                            Report[0] = "\nExch.\tExchOrd/TradeNo\tBk\tTradeDateTime\tInstr\tSymb/SecId\tExpDate\tStrPr\tOT\tB/S\tQty\tPrice\tValue\tSt\tClientId\n";
                        }
                        else
                        {
                            Report[0] = "\r\nExchOrd/TradeNo".PadRight(21) + "\tBk".PadRight(2) + "\tTradeDateTime".PadRight(18) + "\tInstr".PadRight(6) + "\tSymb/SecId".PadRight(15) + "\tExpDate".PadRight(9) + "\tStrPr".PadRight(7) + "\tOT".PadRight(2) + "\tB/S".PadRight(2) + "\tQty".PadRight(6) + "\tPrice".PadRight(8) + "\t\t\tValue".PadRight(15) + "\tSt".PadRight(2) + "\r\n";
                        }
                        ReportNSE[0] = "\r\nExchange :  NSE\r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE\r\n";

                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";
                        break;

                    // The remote dealer net position repeats the dealer net-position headings and
                    // book split. Its local file name is spelled out in full.
                    case ReportType.RemoteDealerNetPosition:
                        FTPServerFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/RemoteDealerNPResp" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\RemoteDealerNetPosition" + clsBALCommon.gobjclsLogin.UserId + strFileExtens;
                        if (rbWord.Checked)
                        {
                            Report[0] = "\nExch.\tBk\tInstr\tSymb/SecId\tExpDate\tStrPr\tOT\tTotBuy\tTotBuyVal\tBuyAvg\tTotSell\tTotSellVal\tSellAvg\tNetQty\tNetValue\tNetAvg\tGrossQty\tGrossValue\n";
                        }
                        else
                        {
                            Report[0] = "\r\nInstr".PadRight(6) + "\tSymb/SecId".PadRight(15) + "\tExpDate".PadRight(9) + "\tStrPr".PadRight(7) + "\tOT".PadRight(2) + "\tTotBuy".PadRight(10) + "\tTotBuyVal".PadRight(13) + "\tBuyAvg".PadRight(10) + "\tTotSell".PadRight(10) + "\tTotSellVal".PadRight(13) + "\tSellAvg".PadRight(10) + "\tNetQty".PadRight(10) + "\tNetValue".PadRight(13) + "\tNetAvg".PadRight(10) + "\t\tGrossQty".PadRight(10) + "\tGrossValue".PadRight(13) + "\r\n";
                        }

                        ReportNSE[0] = "\r\nExchange :  NSE   Book: RL \r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE   Book: RL \r\n";

                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";

                        ReportNSEAu[0] = "\r\nExchange :  NSE   Book: AU \r\n";
                        ReportBSEAu[0] = "\r\nExchange :  BSE   Book: AU \r\n";

                        ReportNSEOl[0] = "\r\nExchange :  NSE   Book: OL \r\n";
                        ReportBSEOl[0] = "\r\nExchange :  BSE   Book: OL \r\n";

                        ReportNSESl[0] = "\r\nExchange :  NSE   Book: SL \r\n";
                        ReportBSESl[0] = "\r\nExchange :  BSE   Book: SL \r\n";

                        ReportNSEAu[1] = "";
                        ReportBSEAu[1] = "";

                        ReportNSEOl[1] = "";
                        ReportBSEOl[1] = "";

                        ReportNSESl[1] = "";
                        ReportBSESl[1] = "";

                        ReportALL[0] = "\r\nExchange :  ALL   Book: RL \r\n";
                        Report[1] = "";
                        ReportALL[1] = "";
                        ReportALLAuStr[0] = "\r\nExchange :  ALL   Book: AU \r\n";
                        ReportALLOlStr[0] = "\r\nExchange :  ALL   Book: OL \r\n";
                        ReportALLSlStr[0] = "\r\nExchange :  ALL   Book: SL \r\n";
                        ReportALLAuStr[1] = "";
                        ReportALLOlStr[1] = "";
                        ReportALLSlStr[1] = "";
                        break;
                }

                // The protocol comes from a registry-backed setting. Both download calls take the
                // same server, credentials and paths and return a success flag.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP)
                {
                    blnFileDownloadResult = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, FTPServerFilePath, LocalFilePath);
                }

                else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                {
                    // This is the only branch that uses SFTP. The connection is still closed in
                    // the finally block whichever branch ran.
                    blnFileDownloadResult = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, FTPServerFilePath, LocalFilePath);
                }

                // The message changes slightly from the one set before the download, so the label
                // updates once the file has arrived.
                if (blnFileDownloadResult)
                {
                    lblErrorMsg.Text = "Generating Report..";

                    // With the extension fixed to ".gz" above, the decompression branch is the one
                    // taken.
                    switch (strFileExtens)
                    {
                        case ".gz":
                            // Decompress returns a new path that replaces LocalFilePath, so
                            // ExtractReport reads the decompressed file rather than the archive.
                            LocalFilePath = clsFunctions.Decompress(LocalFilePath);
                            break;
                        case ".txt":
                            LocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + LocalFilePath;
                            break;
                    }


                    // ExtractReport must run before any generator, because the generators read the
                    // buffers and counters it fills after the headings set above.
                    ExtractReport(LocalFilePath, intreportType);

                    // Word mode produces the tab-separated layout whose headings were chosen with
                    // rbWord above. Plain-text mode uses the padded layout.
                    if (rbWord.Checked)
                    {
                        GenerateReport(intreportType);
                    }
                    else
                    {
                        // A CSV order log is produced only when the report is OrderLog and the
                        // organisation setting equals this exact string. Any other report type or
                        // organisation falls through to the plain-text generator.
                        if ((intreportType == ReportType.OrderLog) && clsVariables.gstrOrganisation == "NORBENO")
                        {
                            GenerateCsvOrderLogReport(intreportType);
                        }
                        else
                        {
                            GenerateNoteReport(intreportType);
                        }
                    }
                }
                else
                {
                    // The controls are re-enabled and the report-type restrictions applied again
                    // here, because no generator runs on this path.
                    lblErrorMsg.Text = "File Download Failed from Server";
                    EnableControls();
                    DisableControlsForReportTypes();
                }
                // The finally block still runs after this return, so the SFTP connection is closed
                // on success too.
                return;
            }
            catch (Exception ex)
            {
                // An exception is logged to file, then the user is told and the controls are
                // enabled again with the report-type restrictions applied.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.File, "frmTradesDone", "DownloadReport", ex, "", clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.None);
                lblErrorMsg.Text = "Report Generation Failed";
                EnableControls();
                DisableControlsForReportTypes();
            }
            finally
            {
                // Runs on every exit, whether success, download failure or exception, and whatever
                // protocol was used.
                clsBALCommon.gobjclsFunction.SftpConnClose();
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
#pragma warning restore IDE0049 // Simplify Names
