/*
 * Two menu handlers send operator report requests, one for trades and one for net positions,
 * through SendReportRequest. SaveReport lets the user copy a produced report to a .txt file.
 * DownloadReport fetches a compressed report over FTP or SFTP, decompresses it and passes it to
 * ExtractReport and then GenerateNoteReport. The handlers set mstrFilename and reset ldTotalQty
 * and ldTotalValue, and SaveReport later copies from that same mstrFilename. DownloadReport
 * rebuilds the form's report arrays and counters on every call, so each run starts with no rows
 * from an earlier one.
 */
#region Using Directives

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Xsl;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a trades request and sends it with SendReportRequest. Most fields are fixed, and
        /// only the product flags, the client and the file name depend on the session.
        /// </summary>
        private void mnuoptrtradeconfirmation_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A space is used as the "empty" value for every timestamp field below, not '\0'.
                char cNull = ' ';
                // The product string starts with "9", and one '0' or '1' is then added for each of
                // five exchange flags.
                String strProduct = "9";
                String strExchangeSegment = string.Empty;
                string strClient = string.Empty;
                string strDealerId = string.Empty;
                string strContractType = string.Empty;
                string strInstrumentName = string.Empty;
                string strStrickPrice = string.Empty;
                double ldOrderQty = 0;
                short lsReportNumber = 0;
                string strMarketType = string.Empty;
                string fileUserType = "";
                lsClient = string.Empty;
                mstrFilename = string.Empty;
                // The report number is the only value that differs from the net position request
                // built by mnuOptrNetPosition_Click.
                lsReportNumber = -8976;
                // The file name prefix and suffix depend on whether a client id is set. Without
                // one, the login user id is used and the prefix says "Operator".
                if (!String.IsNullOrEmpty(clsVariables.gstrClientId))
                {                    
                    mstrFilename = "Client_TradesReport_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsVariables.gstrClientId;
                }
                else
                {
                    mstrFilename = "Operator_TradesReport_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                }
                strExchangeSegment = "NSE";
                strContractType = "E";
                // With NSE and NSE Cdx on and the rest off, the appends give
                // "9"+"1"+"0"+"0"+"0"+"1" = "910001", a six-character string.
                strProduct += (clsVariables.gblnNSE) ? "1" : "0";
                strProduct += (clsVariables.gblnNSEDrv) ? "1" : "0";
                strProduct += (clsVariables.gblnBSE) ? "1" : "0";
                strProduct += (clsVariables.gblnBSEDrv) ? "0" : "0";
                strProduct += (clsVariables.gblnNSECdx) ? "1" : "0";
                strInstrumentName = "SS";
                strStrickPrice = "%";
                // A user of type 'T' always gets "%" for the client, even when gstrClientId is
                // set. Other users are narrowed to gstrClientId if one is set.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    strClient = "%";
                }
                else if (!String.IsNullOrEmpty(clsVariables.gstrClientId))
                {
                    strClient = clsVariables.gstrClientId;
                }
                else
                {
                    strClient = "%";
                }
                strDealerId = "%";
                // The quantity goes out as -1, as the other fields below go out as "%", wherever
                // this request sets no specific filter.
                ldOrderQty = -1;
                // Both timestamps have every field set to cNull before being passed by value. A C#
                // local struct must be fully assigned before it can be passed this way.
                InteractiveStructure.INT_TIMESTAMP lsttLastTradedTime;
                lsttLastTradedTime.Century = cNull;
                lsttLastTradedTime.Year = cNull;
                lsttLastTradedTime.Day = cNull;
                lsttLastTradedTime.month = cNull;
                lsttLastTradedTime.Hour = cNull;
                lsttLastTradedTime.Minute = cNull;
                lsttLastTradedTime.second = cNull;
                lsttLastTradedTime.Filler = cNull;
                InteractiveStructure.INT_TIMESTAMP lsttOrderModifiedTime;
                lsttOrderModifiedTime.Century = cNull;
                lsttOrderModifiedTime.Year = cNull;
                lsttOrderModifiedTime.Day = cNull;
                lsttOrderModifiedTime.month = cNull;
                lsttOrderModifiedTime.Hour = cNull;
                lsttOrderModifiedTime.Minute = cNull;
                lsttOrderModifiedTime.second = cNull;
                lsttOrderModifiedTime.Filler = cNull;
                strMarketType = "%";
                fileUserType = clsBALCommon.gobjclsLogin.UserId;
                // The flag is cleared before the request goes out, so any later check of it
                // reflects this request rather than an earlier one.
                clsVariables.ReportCreated = false;
                // The thirteen arguments go in the order SendReportRequest declares. Both report
                // handlers in this file build the same list, apart from the report number.
                SendReportRequest(lsReportNumber, strExchangeSegment, strContractType, strProduct, strInstrumentName, strStrickPrice, strClient, strDealerId
                    , ldOrderQty, lsttLastTradedTime, lsttOrderModifiedTime, strMarketType, fileUserType);
                // Running totals are zeroed after sending, so figures from an earlier report are
                // not carried into the next one.
                ldTotalQty = 0;
                ldTotalValue = 0;
            }
            catch (Exception startupExcepton)
            {
                // Any failure while building or sending the request is logged as critical and is
                // not shown to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICE_CONNECTIVITY, "frmMDI", "btnOptrOrdConfirmation_Click", startupExcepton, "", clsConstantsEnums.EnumCriticality.CRITICAL
                                                                            , clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }
        /// <summary>
        /// Builds the same request as the trades handler, apart from the report number and the "NP"
        /// in the file name. A change to one handler's filters usually needs the same change in the
        /// other.
        /// </summary>
        private void mnuOptrNetPosition_Click(object sender, System.EventArgs e)
        {
            try
            {
                char cNull = ' ';
                String strProduct = "9";
                String strExchangeSegment = string.Empty;
                string strClient = string.Empty;
                string strDealerId = string.Empty;
                string strContractType = string.Empty;
                string strInstrumentName = string.Empty;
                string strStrickPrice = string.Empty;
                double ldOrderQty = 0;
                short lsReportNumber = 0;
                string strMarketType = string.Empty;
                string fileUserType = "";
                lsClient = string.Empty;
                mstrFilename = string.Empty;
                // The report number that selects the net position report in the request.
                lsReportNumber = -8978;
                if (!String.IsNullOrEmpty(clsVariables.gstrClientId))
                {                    
                    mstrFilename = "Client_NP_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsVariables.gstrClientId;
                }
                else
                {
                    mstrFilename = "Operator_NP_" + DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss") + "_" + clsBALCommon.gobjclsLogin.UserId;
                }
                strExchangeSegment = "NSE";
                strContractType = "E";
                strProduct += (clsVariables.gblnNSE) ? "1" : "0";
                strProduct += (clsVariables.gblnNSEDrv) ? "1" : "0";
                strProduct += (clsVariables.gblnBSE) ? "1" : "0";
                strProduct += (clsVariables.gblnBSEDrv) ? "0" : "0";
                strProduct += (clsVariables.gblnNSECdx) ? "1" : "0";
                strInstrumentName = "SS";
                strStrickPrice = "%";
                // The client rule here is the same as in the trades handler: type 'T' users get
                // "%", and other users get gstrClientId if it is set.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    strClient = "%";
                }
                else if (!String.IsNullOrEmpty(clsVariables.gstrClientId))
                {
                    strClient = clsVariables.gstrClientId;
                }
                else
                {
                    strClient = "%";
                }
                strDealerId = "%";
                ldOrderQty = -1;
                InteractiveStructure.INT_TIMESTAMP lsttLastTradedTime;
                lsttLastTradedTime.Century = cNull;
                lsttLastTradedTime.Year = cNull;
                lsttLastTradedTime.Day = cNull;
                lsttLastTradedTime.month = cNull;
                lsttLastTradedTime.Hour = cNull;
                lsttLastTradedTime.Minute = cNull;
                lsttLastTradedTime.second = cNull;
                lsttLastTradedTime.Filler = cNull;
                InteractiveStructure.INT_TIMESTAMP lsttOrderModifiedTime;
                lsttOrderModifiedTime.Century = cNull;
                lsttOrderModifiedTime.Year = cNull;
                lsttOrderModifiedTime.Day = cNull;
                lsttOrderModifiedTime.month = cNull;
                lsttOrderModifiedTime.Hour = cNull;
                lsttOrderModifiedTime.Minute = cNull;
                lsttOrderModifiedTime.second = cNull;
                lsttOrderModifiedTime.Filler = cNull;
                strMarketType = "%";
                fileUserType = clsBALCommon.gobjclsLogin.UserId;
                // Cleared before sending, exactly as in the trades handler.
                clsVariables.ReportCreated = false;
                SendReportRequest(lsReportNumber, strExchangeSegment, strContractType, strProduct, strInstrumentName, strStrickPrice, strClient, strDealerId
                    , ldOrderQty, lsttLastTradedTime, lsttOrderModifiedTime, strMarketType, fileUserType);
                ldTotalQty = 0;
                ldTotalValue = 0;
            }
            catch (Exception startupExcepton)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICE_CONNECTIVITY, "frmMDI", "btnOptrOrdConfirmation_Click", startupExcepton, "", clsConstantsEnums.EnumCriticality.CRITICAL
                                                                            , clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }
        
        /// <summary>
        /// Asks the user for a destination and copies the file named by mstrFilename there. It
        /// relies on a report handler having set that name and on the file existing by the time the
        /// user saves.
        /// </summary>
        private void SaveReport()
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = "Save Report Files";
                // CheckFileExists is off so the user can type a new name. CheckPathExists keeps
                // the folder part valid.
                saveFileDialog1.CheckFileExists = false;
                saveFileDialog1.CheckPathExists = true;
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.Filter = "(*.txt)|*.txt";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                // mstrLocFileName supplies the suggested name. If it is null, ToString throws and
                // the outer catch logs the error.
                saveFileDialog1.FileName = mstrLocFileName.ToString();
                try
                {
                    // Any result other than OK, including closing the dialog, is treated as a
                    // cancel and shows an information message.
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        // An empty file name after OK is rejected with a warning, and nothing is
                        // copied.
                        if (saveFileDialog1.FileName != "")
                        {
                            // An existing target is deleted first because File.Copy without the
                            // overwrite flag throws IOException when the destination exists.
                            if (File.Exists(saveFileDialog1.FileName))
                                File.Delete(saveFileDialog1.FileName);

                            // The source is mstrFilename as set by the handlers. If that file is
                            // missing or locked, the inner catch reports it to the user.
                            File.Copy(mstrFilename.ToString(), saveFileDialog1.FileName);
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Report Saved");
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Enter proper File name", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                    else
                    {
                        // Returning here skips the "Report Saved" system message, which is sent
                        // only after a successful copy.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Operation Cancelled By User", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                catch (Exception fileexception)
                {
                    // File errors are both shown to the user with the exception message and
                    // logged. Failures outside this block are only logged by the outer catch.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Problem while saving file. Error Msg: " + fileexception.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICE_CONNECTIVITY, "frmMDI", "saveFileDialog1.ShowDialog", fileexception, "", clsConstantsEnums.EnumCriticality.CRITICAL
                                                                            , clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.RESPONSE);
                }
            }

            catch (Exception Ex)
            {
                // Reached by failures while setting up the dialog, such as a null mstrLocFileName,
                // and these are logged without any message to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICE_CONNECTIVITY, "frmMDI", "SaveReport", Ex, "", clsConstantsEnums.EnumCriticality.CRITICAL
                                                                            , clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }
        /// <summary>
        /// Takes the report type as an object, unboxes it to clsConstantsEnums.ReportType, fills
        /// header rows for that type, downloads the file and hands it on for extraction. A value of
        /// another type makes the cast throw, and the outer catch logs it.
        /// </summary>
        private void DownloadReport(Object reportType)
        {
            bool downloaded = false;
            String serverFilePath = "";
            String appFilePath = "";
            string fileExtension = "";

            // These sizes set how many rows every report array can hold.
            liMaxRecordSize = 900000000;
            liRecordSize = 30000;
            // 900000000 / 30000 = 30000 slots in each of the string arrays allocated below.
            liReportArraySize = liMaxRecordSize / liRecordSize;
            try
            {
                // The cast sits inside the try, so a bad argument is logged rather than escaping
                // the method.
                clsConstantsEnums.ReportType reportToDownload = (clsConstantsEnums.ReportType)reportType;
                // The record total and every per-exchange and per-book counter are reset to 1, so
                // each download starts counting afresh.
                liTotalRecs = 0;
                ReportCounter = 1;
                ReportCounterNSE = 1;
                ReportCounterBSE = 1;
                ReportCounterNSESl = 1;
                ReportCounterBSESl = 1;
                ReportCounterNSEAu = 1;
                ReportCounterNSEOl = 1;
                // New arrays replace the old ones, dropping all rows from any earlier download.
                // Every slot starts as null until it is written.
                Report = new String[liReportArraySize];
                ReportNSE = new String[liReportArraySize];
                ReportBSE = new String[liReportArraySize];
                ReportCounterALL = 1;
                ReportALL = new String[liReportArraySize];
                ReportALLAuStr = new String[liReportArraySize];
                ReportALLOlStr = new String[liReportArraySize];
                ReportALLSlStr = new String[liReportArraySize];
                ReportNSESl = new String[liReportArraySize];
                ReportBSESl = new String[liReportArraySize];
                ReportNSEOl = new String[liReportArraySize];
                ReportBSEOl = new String[liReportArraySize];
                ReportNSEAu = new String[liReportArraySize];
                ReportBSEAu = new String[liReportArraySize];
                fileExtension = ".gz";
                #region Initialize the headers
                // Each case sets the server and local paths and writes the header into slot 0,
                // with an empty string in slot 1. A type matching no case leaves both paths empty
                // and writes no headers.
                switch (reportToDownload)
                {
                    case clsConstantsEnums.ReportType.OPTR_TRADES_CONFIRM:
                        serverFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/OperatorTradesResp" + clsBALCommon.gobjclsLogin.UserId + fileExtension;
                        appFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\OperatorTradesRep" + clsBALCommon.gobjclsLogin.UserId + fileExtension;
                        // PadRight only pads strings shorter than the given width. For example,
                        // "\tBk" is three characters, so PadRight(2) leaves it unchanged, and the
                        // tabs do most of the column spacing.
                        Report[0] = ("\r\nExchOrd/TradeNo").PadRight(21) +
                             ("\tBk").PadRight(2) +
                             ("\tTradeDateTime").PadRight(18) +
                             ("\tInstr").PadRight(6) +
                             ("\tSymb/SecId").PadRight(15) +
                             ("\tExpDate").PadRight(9) +
                             ("\tStrPr").PadRight(7) +
                             ("\tOT").PadRight(2) +
                             ("\tB/S").PadRight(5) +
                             ("\tQty").PadRight(6) +
                             ("\t\tPrice").PadRight(10) +
                             ("\tValue").PadRight(15) + "St".PadRight(8) + "Product".PadRight(2) + "\r\n";
                        // The trades and order cases fill only the NSE, BSE and ALL exchange
                        // headers, leaving the book-specific arrays with null slots.
                        ReportNSE[0] = "\r\nExchange :  NSE\r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE\r\n";
                        ReportALL[0] = "\r\nExchange :  ALL\r\n";
                        ReportALL[1] = "";
                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";
                        break;
                    case clsConstantsEnums.ReportType.OPTR_ORD_CONFRIM:
                        serverFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/OperatorOrderLog" + clsBALCommon.gobjclsLogin.UserId + fileExtension;
                        appFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\OperatorOrderLog" + clsBALCommon.gobjclsLogin.UserId + fileExtension;
                        Report[0] = ("\r\nExchOrd/TradeNo").PadRight(21) +
                             ("\tBk").PadRight(2) +
                             ("\tTradeDateTime").PadRight(18) +
                             ("\tInstr").PadRight(6) +
                             ("\tSymb/SecId").PadRight(15) +
                             ("\tExpDate").PadRight(9) +
                             ("\tStrPr").PadRight(7) +
                             ("\tOT").PadRight(2) +
                             ("\tB/S").PadRight(2) +
                             ("\tQty").PadRight(6) +
                             ("\tPrice").PadRight(8) +
                             ("\t\t\tValue").PadRight(15) +
                             ("\tSt").PadRight(10) + "Product".PadRight(2) +
                             ("\tTrailDesc").PadRight(21) +
                             ("\tTrailBookProfitPrice").PadRight(25) +
                             ("\tTrlAtMktPrice").PadRight(20) +
                             ("\tClientOrderBasketNo.").PadRight(25) + "\r\n";
                        ReportNSE[0] = "\r\nExchange :  NSE\r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE\r\n";
                        ReportALL[0] = "\r\nExchange :  ALL\r\n";
                        ReportALL[1] = "";
                        Report[1] = "";
                        ReportNSE[1] = "";
                        ReportBSE[1] = "";
                        break;
                    // The dealer net position case writes a header for every book (RL, AU, OL and
                    // SL) for NSE, BSE and ALL, because its rows are split by book as well as by
                    // exchange.
                    case clsConstantsEnums.ReportType.OPTR_DEALER_NP:
                        serverFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/OperatorDealerNPResp" + clsBALCommon.gobjclsLogin.UserId + fileExtension;
                        appFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\DealerNP" + clsBALCommon.gobjclsLogin.UserId + fileExtension;

                        Report[0] = ("\r\nInstr").PadRight(6) +
                                            ("\tSymb/SecId").PadRight(15) +
                                            ("\tExpDate").PadRight(9) +
                                            ("\tStrPr").PadRight(7) +
                                            ("\tOT").PadRight(2) +
                                            ("\tTotBuy").PadRight(10) +
                                            ("\tTotBuyVal").PadRight(13) +
                                            ("\tBuyAvg").PadRight(10) +
                                            ("\tTotSell").PadRight(10) +
                                            ("\tTotSellVal").PadRight(13) +
                                            ("\tSellAvg").PadRight(10) +
                                            ("\tNetQty").PadRight(10) +
                                            ("\tNetValue").PadRight(13) +
                                            ("\tNetAvg").PadRight(10) +
                                            ("\t\tGrossQty").PadRight(10) +
                                            ("\tGrossValue").PadRight(40) +
                                            ("\tProduct").PadRight(15) + "\r\n";
                        // RL headers go into the plain NSE, BSE and ALL arrays, while the AU, OL
                        // and SL books each have their own arrays.
                        ReportNSE[0] = "\r\nExchange :  NSE   Book: RL \r\n";
                        ReportBSE[0] = "\r\nExchange :  BSE   Book: RL \r\n";
                        ReportALL[0] = "\r\nExchange :  ALL   Book: RL \r\n";
                        ReportALLAuStr[0] = "\r\nExchange :  ALL   Book: AU \r\n";
                        ReportALLOlStr[0] = "\r\nExchange :  ALL   Book: OL \r\n";
                        ReportALLSlStr[0] = "\r\nExchange :  ALL   Book: SL \r\n";
                        ReportALLAuStr[1] = "";
                        ReportALLOlStr[1] = "";
                        ReportALLSlStr[1] = "";
                        ReportALL[1] = "";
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
                        break;
                }
                #endregion
                // The download path depends on the registry mode. If the mode is neither FTP nor
                // SFTP, no download is attempted and downloaded stays false.
                if ((clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP))
                {
                    downloaded = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                serverFilePath, appFilePath);
                }
                else if ((clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP))
                {
                    downloaded = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                serverFilePath, appFilePath);
                }

                // A failed download goes straight to the failure message, with no extraction. The
                // arrays and counters reset above stay empty.
                if (downloaded)
                {
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Generating Report..");
                    // fileExtension was set to ".gz" above, so the file passes through
                    // clsFunctions.Decompress. Its return value replaces appFilePath as the path
                    // read next.
                    switch (fileExtension)
                    {
                        case ".gz":
                            appFilePath = clsFunctions.Decompress(appFilePath);
                            break;
                        case ".txt":
                            appFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + appFilePath;
                            break;
                    }
                    // ExtractReport gets the local path and report type, then GenerateNoteReport
                    // gets the type alone. The second call works from whatever state the first
                    // leaves in the form's fields.
                    ExtractReport(appFilePath, reportToDownload);
                    GenerateNoteReport(reportToDownload);
                }
                else
                {
                    // Shown both for a download that returned false and for an unsupported FTP
                    // mode.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("File Download Failed from Server", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception startupExcepton)
            {
                // Any exception from the cast, the download, decompression or report generation
                // ends up here and is logged as critical.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICE_CONNECTIVITY, "frmMDI", "DownloadReport", startupExcepton, "", clsConstantsEnums.EnumCriticality.CRITICAL
                                                                            , clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }
    }
}
