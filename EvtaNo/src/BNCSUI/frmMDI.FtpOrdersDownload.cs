/*
 * Downloads a per-user orders file over FTP or SFTP, decompresses it into the local application
 * FTP directory and loads it into the database. The registry mode picks the transfer method, and
 * the request kind picks one of four product groups: equity, derivatives, CDX or commodity. Each
 * group builds its own file name and log reference, then runs the same steps: download, report,
 * decompress, save. Results are published through form-level status fields per exchange and
 * product, set to DONE or ERROR, and through shared STOI flags in clsVariables, since the method
 * returns nothing. History rows and security or pending-order updates run only after the save, and
 * the SFTP connection is closed in the finally block on every exit path.
 */
namespace EvtaNo.BNCSUI
{
    using System;
    using System.Windows.Forms;

    using RaldeVia.MiraVex;

    /// <summary>
    /// This form is the main MDI form of the application.
    /// </summary>
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Files will be downloaded from FTP and the .gz file is decompressed in the application FTP directory. 
        /// </summary>
        /// <param name="transcode">Enum value represents the type of the request.</param>
        /// <param name="exch">for Exchnage specific ftp downlaoding.</param>
        private void FTPOrdersFile(clsConstantsEnums.EnumInternalTranscode transcode,string exch)
        {
            // These locals start empty and are filled by whichever case matches. If transcode
            // matches none of the cases, the try block does nothing and only the finally block
            // runs.
            string fileName = string.Empty;
            string fullFilePath = string.Empty;
            string fileType = string.Empty;
            string tempPath = string.Empty;
            string strLogRefID = string.Empty;
            // This stays false unless a download call runs and reports success. When
            // RegistryFTPMode is neither FTP nor SFTP, no call is made, so the request follows the
            // failure branch and returns without saving anything.
            bool blnFtpStatus = false;
            try
            {
                // Each product group repeats the same sequence: build the names, download, and on
                // failure record ERROR or clear the STOI flag and return. On success it
                // decompresses, saves to the database and sets the status.
                switch (transcode)
                {
                    // These four equity request kinds share one download. The inner switch after
                    // the download then separates the plain order load, the STOI load, and the
                    // AGMT and Refresh loads.
                    case clsConstantsEnums.EnumInternalTranscode.FtpEQOrder:
                    case clsConstantsEnums.EnumInternalTranscode.FtpEQOrderAGMT:
                    case clsConstantsEnums.EnumInternalTranscode.FtpEQOrderRefresh:
                    case clsConstantsEnums.EnumInternalTranscode.FtpEQOrderSTOI:

                        fileType = "gz";
                        // The file name joins the prefix, the exchange and the user id. For
                        // example, exch "NSE" with UserId "AB12" gives "OrderEquNSEAB12.gz".
                        // Because the exchange is part of the name, NSE and BSE downloads use
                        // separate remote and local files.
                        fileName = "OrderEqu" + exch + clsBALCommon.gobjclsLogin.UserId + "." + fileType;
                        // The remote path puts a forward slash after OrdersFtpPath, while the
                        // local path built next puts a backslash under ApplicationFTPDirectory.
                        // Both end in the same file name.
                        fullFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/" + fileName;
                        tempPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + fileName;
                        // This log reference goes to SaveToDb. The same _ordersTradesE value is
                        // also the history table key written after a plain equity load.
                        strLogRefID = _ordersTradesE;

                        // SFTP - Secure File Transfer Protocol
                        if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP)
                        {
                            // Server, login id and password all come from the login object. The
                            // boolean return decides between the success branch and the failure
                            // branch below.
                            blnFtpStatus = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                                                                        fullFilePath, tempPath);

                        }
                        else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                        {
                            // The SFTP download takes the same arguments as the FTP one. Its
                            // connection is closed in the finally block, not here.
                            blnFtpStatus = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                                                                        fullFilePath, tempPath);
                        }
                        // Only a reported success reaches decompression and the database save. A
                        // failure returns from the method before the inner switch runs.
                        if (blnFtpStatus)
                        {
                             // The message and the log entry are written before decompression, so
                             // they show the compressed file's path, not the extracted one.
                             clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded from Server " + fullFilePath + " to Local Machine " + tempPath);
                              clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "clsLogon.FtpDownloadFiles", "File Downloaded from Server " + fullFilePath + " to Local Machine " + tempPath,
                                                                          null, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Information);

                            if (fileType == "gz")
                            {
                                // tempPath is replaced by the path that Decompress returns. That
                                // returned path is what SaveToDb reads below.
                                tempPath = clsFunctions.Decompress(tempPath); 
                            }
                            else if (fileType == "txt")
                            {
                                tempPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + tempPath;
                            }
                        }
                        else
                        {
                           // The failure is reported with the same two paths as the success
                           // message. Here tempPath still names the compressed local file that was
                           // requested.
                           clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded Failed from Server " + fullFilePath + " to Local Machine " + tempPath);
                           clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "clsLogon.FtpDownloadFiles", "File Downloaded Failed from Server " + fullFilePath + " to Local Machine " + tempPath,
                                                                       null, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Information);


                           // Non-STOI requests record the failure in the per-exchange equity
                           // status field. STOI requests clear the shared equity STOI flag in the
                           // else branch instead. Any exch other than "NSE" or "BSE" changes
                           // nothing and goes straight to the return.
                           if (transcode == clsConstantsEnums.EnumInternalTranscode.FtpEQOrder || transcode == clsConstantsEnums.EnumInternalTranscode.FtpEQOrderAGMT || transcode == clsConstantsEnums.EnumInternalTranscode.FtpEQOrderRefresh)
                            {
                                //To avoid that mix download packate is loaded
                                if (exch == "NSE")
                                {
                                    // Assigning ERROR overwrites any DONE value left in the field
                                    // by an earlier request, so readers of mblnNseEqOrdFTPDone see
                                    // this request's outcome.
                                    mblnNseEqOrdFTPDone = DownladStatus.ERROR;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone : " + mblnNseEqOrdFTPDone);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "EqOrders(NSE) update (FTP) received", "EqOrders(NSE) update (FTP) Response failed.");
                                }
                                else if (exch == "BSE")
                                {
                                    // This is the BSE counterpart; it writes only the BSE equity
                                    // field and leaves the NSE field as it was.
                                    mblnBseEqOrdFTPDone = DownladStatus.ERROR;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone : " + mblnBseEqOrdFTPDone);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "EqOrders(BSE) update (FTP) received", "EqOrders(BSE) update (FTP) Response failed.");
                                }
                            }
                            else
                            {
                                //This Code is added to Stop In-Out service immediatly if we found that File is not found on FTP Server
                                if (exch == "NSE")
                                {
                                    // Both NSE and BSE clear the same gbSTOIOrdersTradesEqu flag,
                                    // so a failed STOI download for either exchange turns the flag
                                    // off for equity as a whole.
                                    clsVariables.gbSTOIOrdersTradesEqu = false;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "EqOrders(NSE) update (FTP) received", "EqOrders(NSE) update (FTP) Response failed.");
                                }
                                else if (exch == "BSE")
                                {
                                    clsVariables.gbSTOIOrdersTradesEqu = false;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "EqOrders(BSE) update (FTP) received", "EqOrders(BSE) update (FTP) Response failed.");
                                }
                            }
                            // Returning here skips decompression, SaveToDb, history rows and
                            // pending-order updates. The finally block still runs and closes the
                            // SFTP connection when in SFTP mode.
                            return;
                        }
                        
                        // This switch is reached only after a successful download and
                        // decompression, so tempPath now holds the decompressed path.
                        switch (transcode)
                        {
                            case clsConstantsEnums.EnumInternalTranscode.FtpEQOrder:
                                
                                // The plain equity order load is the only equity case that passes
                                // true as the third SaveToDb argument; STOI, AGMT and Refresh pass
                                // false.
                                clsBALCommon.gobjclsUpdateRequest.SaveToDb(tempPath, strLogRefID, true);

                                // History rows are written only for the plain load. They are keyed
                                // by _ordersTradesE and "EQUITY_SYSTEM_MESGS", and both use
                                // CurrentCmDate converted with ToString().
                                clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesE, true, 0, 
                                clsBALCommon.gobjclsLogin.CurrentCmDate.ToString());
                                clsBALCommon.gobjclsFunction.UpdateHistoryTable("EQUITY_SYSTEM_MESGS", true, 0,
                                                                                                clsBALCommon.gobjclsLogin.CurrentCmDate.ToString());
                                if (exch == "NSE")
                                {
                                    // UpdPendOrd runs before the status is set to DONE, so once
                                    // the field reads DONE, the pending-order update for that
                                    // exchange has already returned.
                                    clsBALCommon.gobjclsDownloads.UpdPendOrd(exch);
                                    mblnNseEqOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone : " + mblnNseEqOrdFTPDone);
                                }
                                else if (exch == "BSE")
                                {
                                    clsBALCommon.gobjclsDownloads.UpdPendOrd(exch);
                                    mblnBseEqOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone : " + mblnBseEqOrdFTPDone);
                                }
                                break;

                            // The STOI load saves the file and then sets the shared equity STOI
                            // flag. It writes no history rows and leaves the per-exchange status
                            // fields untouched.
                            case clsConstantsEnums.EnumInternalTranscode.FtpEQOrderSTOI:
                                clsBALCommon.gobjclsUpdateRequest.SaveToDb(tempPath, strLogRefID, false);
                                if (exch == "NSE")
                                {
                                    // Either exchange sets the same flag to true, the reverse of
                                    // the failure branch, which sets it to false.
                                    clsVariables.gbSTOIOrdersTradesEqu = true;
                                }
                                else if (exch == "BSE")
                                {
                                    clsVariables.gbSTOIOrdersTradesEqu = true;
                                }
                                break;

                            // Only FtpEQOrderAGMT and FtpEQOrderRefresh reach this default, as the
                            // two remaining equity kinds. The file is saved with false and the
                            // status set to DONE, with no history rows or pending-order updates.
                            default:
                                clsBALCommon.gobjclsUpdateRequest.SaveToDb(tempPath, strLogRefID, false);
                                if (exch == "NSE")
                                {
                                    mblnNseEqOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone : " + mblnNseEqOrdFTPDone);
                                }
                                else if (exch == "BSE")
                                {
                                    mblnBseEqOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone : " + mblnBseEqOrdFTPDone);
                                }
                                break;
                        }
                        break;

                    // Derivatives follow the equity sequence, with their own prefix, the log
                    // reference _ordersTradesD and their own status fields.
                    case clsConstantsEnums.EnumInternalTranscode.FtpDrVOrder:
                    case clsConstantsEnums.EnumInternalTranscode.FtpDrVOrderAGMT:
                    case clsConstantsEnums.EnumInternalTranscode.FtpDrVOrderRefresh:
                    case clsConstantsEnums.EnumInternalTranscode.FtpDrVOrderSTOI:

                        fileType = "gz";
                
                        // For example, exch "BSE" with UserId "AB12" gives "OrderDrvBSEAB12.gz",
                        // so derivatives files are also kept apart per exchange.
                        fileName = "OrderDrv" + exch + clsBALCommon.gobjclsLogin.UserId + "." + fileType;
                        fullFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/" + fileName;
                        tempPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + fileName;
                        strLogRefID = _ordersTradesD;
                        // SFTP - Secure File Transfer Protocol
                        if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP)
                        {
                            // Same transfer choice as the equity group. If the mode matches
                            // neither branch, blnFtpStatus keeps its initial false.
                            blnFtpStatus = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                                                                        fullFilePath, tempPath);

                        }
                        else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                        {
                            blnFtpStatus = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                                                                        fullFilePath, tempPath);
                        }
                        if (blnFtpStatus)
                        {
                            // The success message is sent before decompression and shows the
                            // compressed local path.
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded from Server " + fullFilePath + " to Local Machine " + tempPath);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "clsLogon.FtpDownloadFiles", "File Downloaded from Server " + fullFilePath + " to Local Machine " + tempPath,
                                                                        null, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Information);

                            if (fileType == "gz")
                            {
                                // The path returned by Decompress replaces tempPath and is the one
                                // passed to SaveToDb in the switch below.
                                tempPath = clsFunctions.Decompress(tempPath);
                            }
                            else if (fileType == "txt")
                            {
                                tempPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + tempPath;
                            }
                           
                        }
                        else
                        {
                            // The failure is reported and logged before the status fields or STOI
                            // flag are touched, so the log entry exists even if a later step
                            // throws.
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded Failed from Server " + fullFilePath + " to Local Machine " + tempPath);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "clsLogon.FtpDownloadFiles", "File Downloaded Failed from Server " + fullFilePath + " to Local Machine " + tempPath,
                                                                        null, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Information);
                            // As with equity, non-STOI kinds mark the per-exchange derivatives
                            // status ERROR. FtpDrVOrderSTOI instead clears gbSTOIOrdersTradesDrv.
                            if (transcode == clsConstantsEnums.EnumInternalTranscode.FtpDrVOrder || transcode == clsConstantsEnums.EnumInternalTranscode.FtpDrVOrderAGMT || transcode == clsConstantsEnums.EnumInternalTranscode.FtpDrVOrderRefresh)
                            {
                                //To avoid that mix download packate is loaded
                                if (exch == "NSE")
                                {
                                    // Assigning ERROR replaces any earlier DONE, so the NSE
                                    // derivatives field reflects this failed request.
                                    mblnNseDrvOrdFTPDone = DownladStatus.ERROR;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + mblnNseDrvOrdFTPDone);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "DrvOrders(NSE) update (FTP) received", "DrvOrders(NSE) update (FTP) Response failed.");
                                    
                                }
                                else if (exch == "BSE")
                                {
                                    mblnBseDrvOrdFTPDone = DownladStatus.ERROR;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + mblnBseDrvOrdFTPDone);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "DrvOrders(BSE) update (FTP) received", "DrvOrders(BSE) update (FTP) Response failed.");
                                }
                            }
                            else
                            {
                                //This Code is added to Stop In-Out service immediatly if we found that File is not found on FTP Server
                                if (exch == "NSE")
                                {
                                    // Both exchanges clear the single shared derivatives STOI
                                    // flag, gbSTOIOrdersTradesDrv.
                                    clsVariables.gbSTOIOrdersTradesDrv = false;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "DrvOrders(NSE) update (FTP) received", "DrvOrders(NSE) update (FTP) Response failed.");
                                }
                                else if (exch == "BSE")
                                {
                                    clsVariables.gbSTOIOrdersTradesDrv = false;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "DrvOrders(BSE) update (FTP) received", "DrvOrders(BSE) update (FTP) Response failed.");
                                }
                            }
                            // The early return skips the save and all updates. The finally block
                            // still closes the SFTP connection in SFTP mode.
                            return;
                        }
                        switch (transcode)
                        {
                            case clsConstantsEnums.EnumInternalTranscode.FtpDrVOrder:
                       
                                // The plain derivatives load passes true to SaveToDb. It then
                                // writes history rows for _ordersTradesD and "SYSTEM_MESGS", both
                                // dated with CurrentDrvDate rather than the equity date.
                                clsBALCommon.gobjclsUpdateRequest.SaveToDb(tempPath, strLogRefID, true);
                                clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesD, true, 0, clsBALCommon.gobjclsLogin.CurrentDrvDate.ToString());
                                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsLogin.CurrentDrvDate.ToString());
                                if (exch == "NSE")
                                {
                                    // UpdDrvSecDtls takes no exchange and runs before
                                    // UpdDrvPendOrd(exch). Both finish before the status becomes
                                    // DONE, and the BSE branch repeats the same order.
                                    clsBALCommon.gobjclsDownloads.UpdDrvSecDtls();
                                    clsBALCommon.gobjclsDownloads.UpdDrvPendOrd(exch);
                                    mblnNseDrvOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + mblnNseDrvOrdFTPDone);
                                }
                                else if (exch == "BSE")
                                {
                                    clsBALCommon.gobjclsDownloads.UpdDrvSecDtls();
                                    clsBALCommon.gobjclsDownloads.UpdDrvPendOrd(exch);
                                    mblnBseDrvOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + mblnBseDrvOrdFTPDone);
                                }
                                break;

                            // The STOI load saves with false and then sets gbSTOIOrdersTradesDrv
                            // to true for either exchange. It writes no history rows and does not
                            // touch the status fields.
                            case clsConstantsEnums.EnumInternalTranscode.FtpDrVOrderSTOI:
                                clsBALCommon.gobjclsUpdateRequest.SaveToDb(tempPath, strLogRefID, false);
                                if (exch == "NSE")
                                {
                                    clsVariables.gbSTOIOrdersTradesDrv = true;
                                }
                                else if (exch == "BSE")
                                {
                                    clsVariables.gbSTOIOrdersTradesDrv = true;
                                }
                                break;

                            // Only FtpDrVOrderAGMT and FtpDrVOrderRefresh reach this default. The
                            // file is saved with false and the per-exchange status set to DONE,
                            // with no security or pending-order refresh.
                            default:
                                clsBALCommon.gobjclsUpdateRequest.SaveToDb(tempPath, strLogRefID, false);
                                if (exch == "NSE")
                                {
                                    mblnNseDrvOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + mblnNseDrvOrdFTPDone);
                                }
                                else if (exch == "BSE")
                                {
                                    mblnBseDrvOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + mblnBseDrvOrdFTPDone);
                                }
                                break;
                        }
                        break;

                    // CDX has a single request kind, so there is no STOI flag and no default
                    // branch. Its file name also omits the exchange.
                    case clsConstantsEnums.EnumInternalTranscode.FtpCDXOrder:
                        fileType = "gz";
                        // For example, UserId "AB12" gives "CdxOrdersAB12.gz" for both NSE and BSE
                        // requests, so both exchanges download the same remote file to the same
                        // local path.
                        fileName = "CdxOrders" + clsBALCommon.gobjclsLogin.UserId + "." + fileType;
                        fullFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/" + fileName;
                        tempPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + fileName;
                        // _ordersTradesC serves as both the SaveToDb log reference and the CDX
                        // history table key.
                        strLogRefID = _ordersTradesC;
                        
                        // SFTP - Secure File Transfer Protocol
                        if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP)
                        {
                            blnFtpStatus = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                                                                        fullFilePath, tempPath);

                        }
                        else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                        {
                            blnFtpStatus = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                                                                        fullFilePath, tempPath);
                        }
                        if (blnFtpStatus)
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded from Server " + fullFilePath + " to Local Machine " + tempPath);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "clsLogon.FtpDownloadFiles", "File Downloaded from Server " + fullFilePath + " to Local Machine " + tempPath,
                                                                        null, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Information);

                            if (fileType == "gz")
                            {
                                // tempPath becomes the decompressed path returned here, which the
                                // save below reads.
                                tempPath = clsFunctions.Decompress(tempPath);
                            }
                            else if (fileType == "txt")
                            {
                                tempPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + tempPath;
                            }
                        }
                        else
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded Failed from Server " + fullFilePath + " to Local Machine " + tempPath);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "clsLogon.FtpDownloadFiles", "File Downloaded Failed from Server " + fullFilePath + " to Local Machine " + tempPath,
                                                                        null, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Information);
                            // On failure, only the per-exchange CDX status is set to ERROR, since
                            // this group has no STOI flag. Any exch other than NSE or BSE only
                            // returns.
                            if (transcode == clsConstantsEnums.EnumInternalTranscode.FtpCDXOrder)
                            {
                                //To avoid that mix download packate is loaded
                                if (exch == "NSE")
                                {
                                    mblnNseCDXOrdFTPDone = DownladStatus.ERROR;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone : " + mblnNseCDXOrdFTPDone);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "CDXOrders(NSE) update (FTP) received", "CDXOrders(NSE) update (FTP) Response failed.");
                                }
                                else if (exch == "BSE")
                                {
                                    mblnBseCDXOrdFTPDone = DownladStatus.ERROR;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone : " + mblnBseCDXOrdFTPDone);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "CDXOrders(BSE) update (FTP) received", "CDXOrders(BSE) update (FTP) Response failed.");
                                }
                            }
                            return;
                        }
                        // Only FtpCDXOrder reaches this case, so this block runs after each
                        // successful CDX download.
                        if (transcode == clsConstantsEnums.EnumInternalTranscode.FtpCDXOrder)
                        {
                            
                            clsBALCommon.gobjclsUpdateRequest.SaveToDb(tempPath, strLogRefID, true);
                           // CDX history rows use CurrentDrvDate, the same date as derivatives,
                           // under _ordersTradesC and "SYSTEM_MESGS".
                           clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesC, true, 0, clsBALCommon.gobjclsLogin.CurrentDrvDate.ToString());
                            clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsLogin.CurrentDrvDate.ToString());
                            if (exch == "NSE")
                            {
                                // As with derivatives, security details are refreshed before
                                // pending orders, and both finish before the status is set to
                                // DONE. For an exch other than NSE or BSE, the file is saved and
                                // history is written, but no refresh or status change happens.
                                clsBALCommon.gobjclsDownloads.UpdCDXSecDtls();
                                clsBALCommon.gobjclsDownloads.UpdCDXPendOrd(exch);
                                mblnNseCDXOrdFTPDone = DownladStatus.DONE;
                                clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone : " + mblnNseCDXOrdFTPDone);
                            }
                            else if (exch == "BSE")
                            {
                                clsBALCommon.gobjclsDownloads.UpdCDXSecDtls();
                                clsBALCommon.gobjclsDownloads.UpdCDXPendOrd(exch);
                                mblnBseCDXOrdFTPDone = DownladStatus.DONE;
                                clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone : " + mblnBseCDXOrdFTPDone);
                            }
                        }
                        break;

                    // Commodity requests use the exchanges "MCX" and "NCDEX" instead of NSE and
                    // BSE. The status fields are named for those two exchanges.
                    case clsConstantsEnums.EnumInternalTranscode.FtpCMDOrder:
                        fileType = "gz";
                        // For example, exch "MCX" with UserId "AB12" gives "OrderCmdMCXAB12.gz".
                        fileName = "OrderCmd" + exch + clsBALCommon.gobjclsLogin.UserId + "." + fileType;
                        fullFilePath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/" + fileName;
                        tempPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + fileName;
                        // The literal "CMD_ORDERS" is both the SaveToDb log reference and, below,
                        // the history table key.
                        strLogRefID = "CMD_ORDERS";
                        
                        // SFTP - Secure File Transfer Protocol
                        if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP)
                        {
                            blnFtpStatus = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                                                                        fullFilePath, tempPath);

                        }
                        else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                        {
                            blnFtpStatus = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword,
                                                                                                        fullFilePath, tempPath);
                        }
                        if (blnFtpStatus)
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded from Server " + fullFilePath + " to Local Machine " + tempPath);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "clsLogon.FtpDownloadFiles", "File Downloaded from Server " + fullFilePath + " to Local Machine " + tempPath,
                                                                        null, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Information);

                            if (fileType == "gz")
                            {
                                // The decompressed path returned here replaces tempPath before the
                                // save.
                                tempPath = clsFunctions.Decompress(tempPath);
                            }
                            else if (fileType == "txt")
                            {
                                tempPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + tempPath;
                            }
                        }
                        else
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded Failed from Server " + fullFilePath + " to Local Machine " + tempPath);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "clsLogon.FtpDownloadFiles", "File Downloaded Failed from Server " + fullFilePath + " to Local Machine " + tempPath,
                                                                        null, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Information);
                            // Failure marks mblnMcxCmdOrdFTPDone or mblnNcdexCmdOrdFTPDone as
                            // ERROR. Any other exch only returns, leaving both fields unchanged.
                            if (transcode == clsConstantsEnums.EnumInternalTranscode.FtpCMDOrder)
                            {
                                //To avoid that mix download packate is loaded
                                if (exch == "MCX")
                                {
                                    mblnMcxCmdOrdFTPDone = DownladStatus.ERROR;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnMcxCmdOrdFTPDone : " + mblnMcxCmdOrdFTPDone);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "DrvOrders(NSE) update (FTP) received", "DrvOrders(NSE) update (FTP) Response failed.");
                                }
                                else if (exch == "NCDEX")
                                {
                                    mblnNcdexCmdOrdFTPDone = DownladStatus.ERROR;
                                    clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNcdexCmdOrdFTPDone : " + mblnNcdexCmdOrdFTPDone);
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "DrvOrders(BSE) update (FTP) received", "DrvOrders(BSE) update (FTP) Response failed.");
                                }
                            }
                            return;
                        }
                        if (transcode == clsConstantsEnums.EnumInternalTranscode.FtpCMDOrder)
                        {
                            // The commodity load passes true to SaveToDb, then writes history rows
                            // for "CMD_ORDERS" and "SYSTEM_MESGS" dated with CurrentDrvDate.
                            clsBALCommon.gobjclsUpdateRequest.SaveToDb(tempPath, strLogRefID, true);
                            clsBALCommon.gobjclsFunction.UpdateHistoryTable("CMD_ORDERS", true, 0, clsBALCommon.gobjclsLogin.CurrentDrvDate.ToString());
                            clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESGS", true, 0, clsBALCommon.gobjclsLogin.CurrentDrvDate.ToString());
                            if (exch == "MCX")
                            {
                                // UpdCmdSecDtls runs before UpdCmdPendOrd(exch), and the MCX
                                // status is set to DONE only after both return. The NCDEX branch
                                // follows the same order.
                                clsBALCommon.gobjclsDownloads.UpdCmdSecDtls();
                                clsBALCommon.gobjclsDownloads.UpdCmdPendOrd(exch);
                                mblnMcxCmdOrdFTPDone = DownladStatus.DONE;
                                clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnMcxCmdOrdFTPDone : " + mblnMcxCmdOrdFTPDone);
                            }
                            else if (exch == "NCDEX")
                            {
                                clsBALCommon.gobjclsDownloads.UpdCmdSecDtls();
                                clsBALCommon.gobjclsDownloads.UpdCmdPendOrd(exch);
                                mblnNcdexCmdOrdFTPDone = DownladStatus.DONE;
                                clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnNcdexCmdOrdFTPDone : " + mblnNcdexCmdOrdFTPDone);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
               // Any exception from download, decompression, the save or the updates is logged
               // with the Red colour and the Error request type. Fields set before the exception
               // keep their new values; fields due later in the sequence keep their old ones.
               clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SPR, "MDI", "Orders", ex,
                                                           string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Error);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller still sees the failure after it is logged.
                throw;
            }
            finally
            {
                // SFTP - Secure File Transfer Protocol
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                {
                    // This runs after a success, an early return or a rethrown exception. It also
                    // runs when no case matched and no SFTP call was made. In FTP mode, nothing is
                    // closed here.
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
        }
    }
}
