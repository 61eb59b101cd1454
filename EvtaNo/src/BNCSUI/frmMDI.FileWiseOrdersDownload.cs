/*
 * Downloads one orders file for a market segment from a remote server over FTP or SFTP,
 * decompresses it and loads it into that segment's orders table, then records per-exchange
 * completion status in frmMDI fields. Control runs in two passes. A switch on the transcode picks
 * the remote path, the local path and the target table, then downloads; a failed download sets the
 * matching status fields to ERROR and returns early. A second if-chain on the same transcode saves
 * the file to the database, stamps the history table, refreshes pending orders and sets the status
 * fields to DONE. The whole routine runs on the form's UI thread, and the finally block closes the
 * SFTP connection whenever SFTP mode is configured.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using RKLib.ExportData;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using TormeDex;
using System.Text;
using Encoding = System.Text.Encoding;
using System.IO.Compression;
using FarPoint.Win.Spread.CellType;


namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// transcode selects the segment branch, exch names which exchange's status fields are
        /// updated, and filename is the remote file name inside OrdersFtpPath. linkfilename is
        /// passed through to SaveToDb and also decides whether pending orders are refreshed. Only
        /// four transcodes do any work. CA_FTP_ORDERS_BSE, CA_FTP_ORDERS_CDX_BSE and any other
        /// value fall through both passes untouched. For those values only the finally block has
        /// any effect.
        /// </summary>
        private void FTPOrdersFile(clsConstantsEnums.EnumInternalTranscode transcode, string exch, string filename, string linkfilename, List<string> filetoberad)
        {
            if (InvokeRequired) // 컨트롤이 생성된 스레드와 다른 스레드에서 접속했다면
            {
                // Re-enters this same method on the thread that owns the form, passing along every
                // argument unchanged. Invoke blocks until that call finishes. The return stops
                // this thread from running the body a second time. Because the return comes before
                // the try, the finally block and its SFTP close run only in the marshalled call.
                Invoke(new delFTPOrdersFile(FTPOrdersFile), transcode, exch, filename, linkfilename, filetoberad);
                return;
            }

            string strSQLQuery = string.Empty; //Write SQL Query to be excuted.
            string sFTPPath = string.Empty; //write FTP server path  (server)
            string sFTPLocalPath = string.Empty; //write FTP server path  (local)
            // Name of the table the downloaded rows are written to. It is set in each working
            // switch case and read by SaveToDb in the second pass.
            string _ordersTables = string.Empty;
            // Stays false if RegistryFTPMode is neither Ftp nor Sftp. In that case no download is
            // tried and the failure branch runs, marking the exchange ERROR.
            bool status = false;
            // Every working case sets this to "gz", so the decompress step runs after each
            // successful download.
            string sExtension = string.Empty;

            try
            {
                // The first pass only resolves paths and downloads the file. Loading the data
                // happens after the switch, so a case that ends with break on success continues
                // into the matching branch below.
                switch (transcode)
                {
                    case clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_NSE:
                        {
                            #region "CA_FTP_ORDERS_NSE"
                            
                            sExtension = "gz";

                            // The remote path is joined with '/' and the local path with '\'. For
                            // example, OrdersFtpPath "/orders" with filename "eq.gz" gives the
                            // remote path "/orders/eq.gz" and the local path
                            // ApplicationFTPDirectory + "\eq.gz".
                            sFTPPath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/" + filename;
                            sFTPLocalPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + filename;
                            // The target is the table named by the _ordersTradesE field. The same
                            // field is passed to UpdateHistoryTable in the second pass, so both
                            // calls refer to one table.
                            _ordersTables = _ordersTradesE;

                            // The login server, id and password are the same for both modes. Only
                            // the download routine differs.
                            if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Ftp)
                            {
                                status = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, sFTPPath, sFTPLocalPath);
                            }
                            else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Sftp)
                            {
                                status = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, sFTPPath, sFTPLocalPath);
                            }

                            // On success the messages report the compressed local path, because
                            // decompression has not happened yet.
                            if (status)
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI:FTPOrdersFile", "File Downloaded from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath, null, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INFO);

                                if (sExtension == "gz")
                                {
                                    // The path returned by Decompress replaces the downloaded
                                    // path. SaveToDb later reads from that returned path, not from
                                    // the .gz file.
                                    sFTPLocalPath = clsFunctions.Decompress(sFTPLocalPath);
                                }
                                else if (sExtension == "txt")
                                {
                                    sFTPLocalPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + sFTPLocalPath;
                                }
                            }
                            else
                            {
                                // On failure the user is notified and the event is logged. The
                                // exchange status fields are then marked ERROR before the method
                                // returns without touching the database.
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded Failed from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI.FtpDownloadFiles", "File Downloaded Failed from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath, null, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INFO);

                                // The test repeats the case label, so inside this case it always
                                // passes.
                                if (transcode == clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_NSE)
                                {
                                    // exch is compared with ==, which is an exact, case-sensitive
                                    // match. A value such as "nse" or "MCX" matches none of the
                                    // branches, so no status field changes before the return.
                                    if (exch == "NSE")
                                    {
                                        mblnNseFileEqOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseFileEqOrdDone : " + mblnNseFileEqOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "EqOrders(NSE) update (FTP) received", "EqOrders(NSE) update (FTP) Response failed.");
                                    }
                                    else if (exch == "BSE")
                                    {
                                        mblnBseFileEqOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseFileEqOrdDone : " + mblnBseFileEqOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "EqOrders(BSE) update (FTP) received", "EqOrders(BSE) update (FTP) Response failed.");
                                    }
                                    else if (exch == "ALL")
                                    {
                                        // "ALL" covers both exchanges, so both equity status
                                        // fields are set to ERROR together.
                                        mblnBseFileEqOrdDone = DownladStatus.ERROR;
                                        mblnNseFileEqOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseFileEqOrdDone : " + mblnBseFileEqOrdDone.ToString() + " FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseFileEqOrdDone : " + mblnNseFileEqOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "EqOrders(ALL) update (FTP) received", "EqOrders(ALL) update (FTP) Response failed.");
                                    }
                                }
                                // This early return skips the second pass, so SaveToDb,
                                // UpdateHistoryTable and the pending-order refresh never run for a
                                // failed download. The finally block still closes an SFTP
                                // connection.
                                return;
                            }
                            #endregion 
                            break;
                        }
                    // This case sets no path and downloads nothing. No branch after the switch
                    // handles this transcode, so the call does nothing apart from the finally
                    // block.
                    case clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_BSE:
                        {
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_DRV_NSE:
                        {
                            #region "CA_FTP_ORDERS_DRV_NSE"

                            sExtension = "gz";

                            sFTPPath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/" + filename;
                            sFTPLocalPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + filename;
                            // The derivatives branch follows the same steps as the equity one. The
                            // difference is that rows go to the _ordersTradesD table and the Drv
                            // status fields are used.
                            _ordersTables = _ordersTradesD;

                            if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Ftp)
                            {
                                status = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, sFTPPath, sFTPLocalPath);
                            }
                            else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Sftp)
                            {
                                status = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, sFTPPath, sFTPLocalPath);
                            }

                            // The exchange flags are left unchanged here. They are set to DONE
                            // only after the database load below succeeds without an exception.
                            if (status)
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI.FtpDownloadFiles", "File Downloaded from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath, null, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INFO);

                                if (sExtension == "gz")
                                {
                                    sFTPLocalPath = clsFunctions.Decompress(sFTPLocalPath);
                                }
                                else if (sExtension == "txt")
                                {
                                    sFTPLocalPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + sFTPLocalPath;
                                }
                            }
                            else
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded Failed from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI.FtpDownloadFiles", "File Downloaded Failed from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath, null, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INFO);

                                if (transcode == clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_DRV_NSE)
                                {
                                    if (exch == "NSE")
                                    {
                                        // Marks only the NSE derivatives download as failed. The
                                        // BSE field keeps whatever value it already had.
                                        mblnNseFileDrvOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + mblnNseFileDrvOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI:DrvOrders(NSE) update (FTP) received", "DrvOrders(NSE) update (FTP) Response failed.");
                                    }
                                    else if (exch == "BSE")
                                    {
                                        mblnBseFileDrvOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + mblnBseFileDrvOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMFI:DrvOrders(BSE) update (FTP) received", "DrvOrders(BSE) update (FTP) Response failed.");
                                    }
                                    else if (exch == "ALL")
                                    {
                                        mblnNseFileDrvOrdDone = DownladStatus.ERROR;
                                        mblnBseFileDrvOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + mblnBseFileDrvOrdDone.ToString() + "  FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + mblnNseFileDrvOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMFI:DrvOrders(ALL) update (FTP) received", "DrvOrders(ALL) update (FTP) Response failed.");
                                    }
                                }
                                // Leaves before the derivatives load, with the finally block still
                                // closing any SFTP session.
                                return;
                            }

                            #endregion 
                            break;
                        }
                    case clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_CDX_NSE:
                        {
                            #region "CA_FTP_ORDERS_CDX_NSE"

                            sExtension = "gz";

                            sFTPPath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/" + filename;
                            sFTPLocalPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + filename;
                            // This segment writes to the _ordersTradesC table and uses the Cdx
                            // status fields. Otherwise it follows the same download, decompress
                            // and failure steps as the cases above.
                            _ordersTables = _ordersTradesC;

                            if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Ftp)
                            {
                                status = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, sFTPPath, sFTPLocalPath);
                            }
                            else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Sftp)
                            {
                                status = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, sFTPPath, sFTPLocalPath);
                            }

                            if (status)
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI:FTPOrdersFile", "File Downloaded from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath, null, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INFO);

                                if (sExtension == "gz")
                                {
                                    sFTPLocalPath = clsFunctions.Decompress(sFTPLocalPath);
                                }
                                else if (sExtension == "txt")
                                {
                                    sFTPLocalPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + sFTPLocalPath;
                                }
                            }
                            else
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded Failed from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI.FtpDownloadFiles", "File Downloaded Failed from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath, null, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INFO);

                                if (transcode == clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_CDX_NSE)
                                {
                                    if (exch == "NSE")
                                    {
                                        mblnNseFileCdxOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone : " + mblnNseFileCdxOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "CdxOrders(NSE) update (FTP) received", "CdxOrders(NSE) update (FTP) Response failed.");
                                    }
                                    else if (exch == "BSE")
                                    {
                                        mblnBseFileCdxOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone : " + mblnBseFileCdxOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "CdxOrders(BSE) update (FTP) received", "CdxOrders(BSE) update (FTP) Response failed.");
                                    }
                                    else if (exch == "ALL")
                                    {
                                        // Both Cdx status fields become ERROR when the request
                                        // covered both exchanges.
                                        mblnBseFileCdxOrdDone = DownladStatus.ERROR;
                                        mblnNseFileCdxOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() :  clsMain.gobjFrmMdi.mblnBseFileCdxOrdDone : " + mblnBseFileCdxOrdDone.ToString() + " FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseFileCdxOrdDone : " + mblnNseFileCdxOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "CdxOrders(ALL) update (FTP) received", "CdxOrders(ALL) update (FTP) Response failed.");
                                    }
                                }
                                // A failed Cdx download exits here, so the Cdx counter reset and
                                // the pending-order refresh in the second pass are skipped.
                                return;
                            }

                            #endregion 
                            break;
                        }
                    // Like CA_FTP_ORDERS_BSE, this case exits the switch without downloading. No
                    // branch after the switch matches it.
                    case clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_CDX_BSE:
                        {
                            #region "CA_FTP_ORDERS_CDX_BSE"
                            break;
                            #endregion
                        }
                    case clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_CURRENCY:
                        {
                            #region "CA_FTP_ORDERS_CURRENCY"

                            sExtension = "gz";

                            sFTPPath = clsBALCommon.gobjclsLogin.OrdersFtpPath + "/" + filename;
                            sFTPLocalPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + filename;
                            // Unlike the other cases, the table name here is a fixed string rather
                            // than a field. The second pass also passes "CMD_ORDERS" directly to
                            // UpdateHistoryTable.
                            _ordersTables = "CMD_ORDERS";

                            if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Ftp)
                            {
                                status = clsBALCommon.gobjclsFunction.FtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, sFTPPath, sFTPLocalPath);
                            }
                            else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Sftp)
                            {
                                status = clsBALCommon.gobjclsFunction.SFtpFileDownload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, sFTPPath, sFTPLocalPath);
                            }

                            if (status)
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI.FtpDownloadFiles", "File Downloaded from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath, null, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INFO);

                                if (sExtension == "gz")
                                {
                                    sFTPLocalPath = clsFunctions.Decompress(sFTPLocalPath);
                                }
                                else if (sExtension == "txt")
                                {
                                    sFTPLocalPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\" + sFTPLocalPath;
                                }
                            }
                            else
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("File Downloaded Failed from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI.FtpDownloadFiles", "File Downloaded Failed from Server " + sFTPPath + " to Local Machine " + sFTPLocalPath, null, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INFO);

                                if (transcode == clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_CURRENCY)
                                {
                                    // This segment uses "MCX" and "NCDEX" as exchange keys instead
                                    // of "NSE" and "BSE". "ALL" still means both.
                                    if (exch == "MCX")
                                    {
                                        mblnMcxFileCmdOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone : " + mblnMcxFileCmdOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMDI:CmdOrders(MCX) update (FTP) received", "CmdOrders(MCX) update (FTP) Response failed.");
                                    }
                                    else if (exch == "NCDEX")
                                    {
                                        mblnNCdexFileCmdOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone : " + mblnNCdexFileCmdOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMFI:CmdOrders(NCDEX) update (FTP) received", "CmdOrders(NCDEX) update (FTP) Response failed.");
                                    }
                                    else if (exch == "ALL")
                                    {
                                        mblnMcxFileCmdOrdDone = DownladStatus.ERROR;
                                        mblnNCdexFileCmdOrdDone = DownladStatus.ERROR;
                                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNCdexFileCmdOrdDone : " + mblnNCdexFileCmdOrdDone.ToString() + "  FTPOrdersFile() : clsMain.gobjFrmMdi.mblnMcxFileCmdOrdDone : " + mblnMcxFileCmdOrdDone.ToString());
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "frmMFI:DrvOrders(ALL) update (FTP) received", "DrvOrders(ALL) update (FTP) Response failed.");
                                    }
                                }
                                // Leaves before the CMD_ORDERS load. The SFTP close in finally
                                // still applies.
                                return;
                            }


                            #endregion 
                            break;
                        }
                    }


                // The second pass is reached only after a successful download in one of the four
                // working cases. sFTPLocalPath now holds the path returned by Decompress.
                if (transcode == clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_NSE)
                {
                    #region "CA_FTP_ORDERS_NSE"
                    // A read over ORDERS runs and the transaction is committed and restarted
                    // before the bulk save. This is done only in the equity branch; the other
                    // branches call SaveToDb directly.
                    strSQLQuery = "SELECT * FROM ORDERS";
                    clsBALCommon.gobjclsFunction.ExecuteReader(strSQLQuery);
                    clsBALCommon.gobjclsFunction.CommitRestartTranscation();
                    // false and linkfilename are passed unchanged. exch lets SaveToDb tell which
                    // exchange the rows came from.
                    clsBALCommon.gobjclsUpdateRequest.SaveToDb(sFTPLocalPath, _ordersTables, false, linkfilename, exch);
                    // When either flag is set, the equity counter is reset to 0 after the load.
                    // When neither is set, EquCount keeps its value.
                    if (clsVariables.isLoadedUpdateRequest || clsVariables.isLoadedMissedTrade)
                    {
                        clsBALCommon.gobjclsVariable.EquCount = 0;
                    }

                    // Stamps the equity table's history entry with the current local time.
                    // DateTime.Now.ToString() uses the current culture's date format.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesE, true, 0, DateTime.Now.ToString());

                    // A linkfilename of exactly "O" skips the pending-order refresh. The save and
                    // history update above still happen. All three exch branches make the same
                    // call, so the checks only stop an unrecognised exch from triggering it.
                    if (linkfilename != "O")
                    {
                        if (exch == "NSE")
                            clsBALCommon.gobjclsDownloads.UpdatePendingOrders(0, false, exch);
                        else if (exch == "BSE")
                            clsBALCommon.gobjclsDownloads.UpdatePendingOrders(0, false, exch);
                        else if (exch == "ALL")
                            clsBALCommon.gobjclsDownloads.UpdatePendingOrders(0, false, exch);
                    }
                    // The DONE flags are set only after the save, history and refresh steps have
                    // finished. An exception in any of them jumps to the catch, and no status
                    // field changes.
                    if (exch == "NSE")
                    {
                        mblnNseFileEqOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone : " + mblnNseFileEqOrdDone.ToString());

                    }
                    else if (exch == "BSE")
                    {
                        mblnBseFileEqOrdDone = DownladStatus.DONE;
                        // The value logged here is read from mblnBseEqOrdFTPDone, not from the
                        // field assigned on the line above.
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone : " + mblnBseEqOrdFTPDone.ToString());
                    }
                    else if (exch == "ALL")
                    {
                        // "ALL" marks both equity exchanges DONE at once.
                        mblnNseFileEqOrdDone = DownladStatus.DONE;
                        mblnBseFileEqOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone : " + mblnBseEqOrdFTPDone.ToString() + "FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone : " + mblnNseFileEqOrdDone.ToString());
                    }


                    #endregion
                }
                else if (transcode == clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_DRV_NSE)
                {
                    #region "CA_FTP_ORDERS_DRV_NSE"
                    // The derivatives load skips the ORDERS read and the commit/restart and calls
                    // SaveToDb directly on the decompressed path.
                    clsBALCommon.gobjclsUpdateRequest.SaveToDb(sFTPLocalPath, _ordersTables, false, linkfilename, exch);
                    if (clsVariables.isLoadedUpdateRequest || clsVariables.isLoadedMissedTrade)
                    {
                        // Same reset rule as the equity branch, applied to DrvCount.
                        clsBALCommon.gobjclsVariable.DrvCount = 0;
                    }

                    clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesD, true, 0, DateTime.Now.ToString());

                    // An "O" link file skips UpdatePendingDrvOrders, exactly as in the equity
                    // branch.
                    if (linkfilename != "O")
                    {
                        if (exch == "NSE")
                            clsBALCommon.gobjclsDownloads.UpdatePendingDrvOrders(0, false, exch);
                        else if (exch == "BSE")
                            clsBALCommon.gobjclsDownloads.UpdatePendingDrvOrders(0, false, exch);
                        else if (exch == "ALL")
                            clsBALCommon.gobjclsDownloads.UpdatePendingDrvOrders(0, false, exch);
                    }
                    // Only the NSE, BSE or ALL value of exch decides which derivatives fields
                    // become DONE. Any other value leaves both unchanged.
                    if (exch == "NSE")
                    {
                        mblnNseFileDrvOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + mblnNseFileDrvOrdDone.ToString());
                    }
                    else if (exch == "BSE")
                    {
                        mblnBseFileDrvOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + mblnBseFileDrvOrdDone.ToString());
                    }
                    else if (exch == "ALL")
                    {
                        mblnNseFileDrvOrdDone = DownladStatus.DONE;
                        mblnBseFileDrvOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + mblnBseFileDrvOrdDone.ToString() + "FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + mblnNseFileDrvOrdDone.ToString());
                    }

                    #endregion
                }
                else if (transcode == clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_CDX_NSE)
                {
                    #region "CA_FTP_ORDERS_CDX_NSE"
                    // The Cdx load writes to the table chosen in the switch, which is
                    // _ordersTradesC.
                    clsBALCommon.gobjclsUpdateRequest.SaveToDb(sFTPLocalPath, _ordersTables, false, linkfilename, exch);
                    if (clsVariables.isLoadedUpdateRequest || clsVariables.isLoadedMissedTrade)
                    {
                        // Same reset rule as the equity branch, applied to CdxCount.
                        clsBALCommon.gobjclsVariable.CdxCount = 0;
                    }

                    clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesC, true, 0, DateTime.Now.ToString());

                    // Pending Cdx orders are refreshed unless linkfilename is "O".
                    if (linkfilename != "O")
                    {
                        if (exch == "NSE")
                            clsBALCommon.gobjclsDownloads.UpdatePendingCdxOrders(0, false, exch);
                        else if (exch == "BSE")
                            clsBALCommon.gobjclsDownloads.UpdatePendingCdxOrders(0, false, exch);
                        else if (exch == "ALL")
                            clsBALCommon.gobjclsDownloads.UpdatePendingCdxOrders(0, false, exch);
                    }
                    // Sets the Cdx flags for the exchange or exchanges that were loaded.
                    if (exch == "NSE")
                    {
                        mblnNseFileCdxOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseCdxOrdFTPDone : " + mblnNseFileCdxOrdDone.ToString());
                    }
                    else if (exch == "BSE")
                    {
                        mblnBseFileCdxOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseCdxOrdFTPDone : " + mblnBseFileCdxOrdDone.ToString());
                    }
                    else if (exch == "ALL")
                    {
                        mblnNseFileCdxOrdDone = DownladStatus.DONE;
                        mblnBseFileCdxOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseCdxOrdFTPDone : " + mblnBseFileCdxOrdDone.ToString() + "FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseCdxOrdFTPDone : " + mblnNseFileCdxOrdDone.ToString());
                    }

                    #endregion
                }
                else if (transcode == clsConstantsEnums.EnumInternalTranscode.CA_FTP_ORDERS_CURRENCY)
                {
                    #region "CA_FTP_ORDERS_CMD"
                    // This branch has no counter reset after the save, unlike the three branches
                    // above.
                    clsBALCommon.gobjclsUpdateRequest.SaveToDb(sFTPLocalPath, _ordersTables, false, linkfilename, exch);
                  
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("CMD_ORDERS", true, 0, DateTime.Now.ToString());
                    // An "O" link file skips the pending commodity-order refresh.
                    if (linkfilename != "O")
                    {
                        if (exch == "MCX")
                            clsBALCommon.gobjclsDownloads.UpdatePendingCmdOrders(0, false, exch);
                        else if (exch == "NCDEX")
                            clsBALCommon.gobjclsDownloads.UpdatePendingCmdOrders(0, false, exch);
                        else if (exch == "ALL")
                            clsBALCommon.gobjclsDownloads.UpdatePendingCmdOrders(0, false, exch);
                    }
                    // The MCX and NCDEX status fields become DONE here. The accompanying log lines
                    // print the derivatives fields rather than these ones.
                    if (exch == "MCX")
                    {
                        mblnMcxFileCmdOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + mblnNseFileDrvOrdDone.ToString());
                    }
                    else if (exch == "NCDEX")
                    {
                        mblnNCdexFileCmdOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + mblnBseFileDrvOrdDone.ToString());
                    }
                    else if (exch == "ALL")
                    {
                        mblnMcxFileCmdOrdDone = DownladStatus.DONE;
                        mblnNCdexFileCmdOrdDone = DownladStatus.DONE;
                        clsBALCommon.gobjclsFunction.LogData("FTPOrdersFile() : clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + mblnBseFileDrvOrdDone.ToString() + "FTPOrdersFile() : clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + mblnNseFileDrvOrdDone.ToString());
                    }

                    #endregion
                }
            }
            catch (Exception e)
            {
                // Any exception from the download, decompression or database steps is logged as a
                // fatal error and then swallowed. The caller gets no signal, and the status fields
                // keep the value they had before the call.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRMMDI, "MDI", "Orders", e, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
            finally
            {
                // This runs on every exit from the try, including the early failure returns and
                // the transcodes that do nothing. An SFTP session is closed even when no SFTP
                // download was attempted in this call.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Sftp)
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
        }
    }
}
