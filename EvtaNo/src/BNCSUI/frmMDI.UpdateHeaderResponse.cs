/*
 * Handles the socket layer's common update-response header for order downloads and records the
 * outcome on the MDI form. The handler is moved onto the UI thread, turns the raw bytes into a
 * response structure, and reads the exchange id and record count from it. It then branches on the
 * error id and on groups of transcodes. Depending on the group, it sets a per-exchange status
 * field to DONE or ERROR, sets a global flag, or calls FTPOrdersFile when records exist, and it
 * posts system messages and log entries. Two transcodes also refresh the order blotter afterwards,
 * and any exception marks the matching status as ERROR.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using Microsoft.VisualBasic;
using System.IO.Compression;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI 
{
	/// <summary>
	/// Summary description for frmMDI
	/// </summary>
	public partial class frmMDI : Form
{
    /// <summary>
    /// Called by the socket layer with the transcode and the raw relay bytes. The transcode picks
    /// the group of status fields or flags to change. The exchange and record count from the
    /// payload pick which of the pair changes and whether FTPOrdersFile is called.
    /// </summary>
    private void mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received(clsConstantsEnums.EnumInternalTranscode transcode, byte[] pRelayDataReceived)
    {
        // Declared outside the try so the catch block can read it. If an exception occurs before
        // the exchange id is read, the value stays empty, matches neither "NSE" nor "BSE", and the
        // catch block sets no status.
        string exchange = string.Empty;
        // Stays 0 until the record count is read. Zero is the case that marks a download as
        // finished without calling FTPOrdersFile.
        int intNoOfRec = 0;
        try
        {
            // Events from the socket layer can arrive on a non-UI thread. In that case the same
            // method is queued onto the form's thread, and this call does nothing else.
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI-thread call returns. The repeated call finds
                // InvokeRequired false and takes the else branch, which has its own exception
                // handling. The delegate type must match this method's signature.
                this.Invoke(new frmMDI.DelegateForCrossThreading(this.mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received), new object[]
                {
                    transcode,
                    pRelayDataReceived
                });
            }
            else
            {
                InteractiveStructure.INT_UPDATE_COMMON_RESP objUpdateCommonResp = default(InteractiveStructure.INT_UPDATE_COMMON_RESP);
                // Builds the response structure from the received byte array. It is a value type,
                // so the default assigned on the line above is simply replaced.
                objUpdateCommonResp = StructureFactory<InteractiveStructure.INT_UPDATE_COMMON_RESP>.GetStructure(pRelayDataReceived);
                // Twiddle runs on the local copy before any of its fields are read below, so every
                // value used afterwards comes from the twiddled structure.
                objUpdateCommonResp.Twiddle();
                // The exchange id is converted to a string and trimmed. The NSE/BSE comparisons
                // below are exact and case-sensitive. Any other value skips every branch and
                // reaches only the blotter step at the end.
                exchange = clsBALCommon.gobjclsFunction.getString(objUpdateCommonResp.IntRespHdr.ExcgId).Trim();
                // The total record count decides, in each success branch, whether the download is
                // complete at once (0) or whether FTPOrdersFile is called to fetch the records.
                intNoOfRec = objUpdateCommonResp.TotalNumOfRec;
                // An ErrorId of zero is treated as success. Any other value takes the failure
                // branch further down.
                if (objUpdateCommonResp.ErrorId == 0)
                {
                    // For these two transcodes the blotter's single-timer flag is cleared if the
                    // blotter exists. The same step is repeated on the failure path and in the
                    // catch block, so it happens however the response ends.
                    if ((int)transcode == -8926 || (int)transcode == -8923)
                    {
                        if (this.gobjfrmBlotter != null)
                        {
                            this.gobjfrmBlotter.SetTimerForSingleOIFTP = false;
                        }
                    }
                    // Each case group owns its own pair of NSE/BSE status fields or its own global
                    // flag. Adding a transcode means placing it in the right group here and in
                    // both switches below.
                    switch ((int)transcode)
                    {
                        // These three transcodes share the EqOrders handling. Example: -8926 with
                        // "NSE" and 0 records clears the blotter timer flag, posts the messages
                        // and sets mblnNseEqOrdFTPDone to DONE. The same input with 25 records
                        // calls FTPOrdersFile(-8926, "NSE") instead and leaves the field unchanged
                        // here.
                        case -8930:
                        case -8926:
                        case -8849:
                            if (exchange == "NSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "EqOrders(NSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                // The log entry repeats the system message with the record count,
                                // but without the trailing source text.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(NSE) update (FTP) received", "EqOrders(NSE) update (FTP) Response successful. No Of Records : " + intNoOfRec.ToString());
                                // With no records to fetch, the download is marked DONE right
                                // away. Otherwise this method leaves the status field alone and
                                // hands over to FTPOrdersFile.
                                if (intNoOfRec == 0)
                                {
                                    this.mblnNseEqOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone : " + this.mblnNseEqOrdFTPDone.ToString() + " tolNoOfRec " + intNoOfRec.ToString());
                                }
                                else
                                {
                                    // The original transcode and the trimmed exchange are both
                                    // passed on, so FTPOrdersFile receives the same inputs this
                                    // method switched on.
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            else if (exchange == "BSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "EqOrders(BSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(BSE) update (FTP) received", "EqOrders(BSE) update (FTP) Response successful. No Of Records : " + intNoOfRec.ToString());
                                // This BSE branch mirrors the NSE one above but writes
                                // mblnBseEqOrdFTPDone.
                                if (intNoOfRec == 0)
                                {
                                    this.mblnBseEqOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone : " + this.mblnBseEqOrdFTPDone.ToString() + " tolNoOfRec " + intNoOfRec.ToString());
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            break;
                        // This transcode uses the same EqOrders messages but keeps no per-exchange
                        // status field. Completion is shown by the shared global
                        // gbSTOIOrdersTradesEqu, the same flag for NSE and BSE.
                        case -2344:
                            if (exchange == "NSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "EqOrders(NSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(NSE) update (FTP) received", "EqOrders(NSE) update (FTP) Response successful. No Of Records : " + intNoOfRec.ToString());
                                if (intNoOfRec == 0)
                                {
                                    // Set only when the count is zero. With records, FTPOrdersFile
                                    // is called and this method does not touch the flag.
                                    clsVariables.gbSTOIOrdersTradesEqu = true;
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            else if (exchange == "BSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "EqOrders(BSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(BSE) update (FTP) received", "EqOrders(BSE) update (FTP) Response successful. No Of Records : " + intNoOfRec.ToString());
                                if (intNoOfRec == 0)
                                {
                                    clsVariables.gbSTOIOrdersTradesEqu = true;
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            break;
                        // These three transcodes share the DrvOrders handling, with the same
                        // structure as the equity group but writing the Drv status fields.
                        case -8929:
                        case -8923:
                        case -8845:
                            if (exchange == "NSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "DrvOrders(NSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(NSE) update (FTP) received", "DrvOrders(NSE) update (FTP) Response  successful. No Of Records : " + intNoOfRec.ToString());
                                // Zero records marks mblnNseDrvOrdFTPDone DONE. A positive count
                                // defers to FTPOrdersFile.
                                if (intNoOfRec == 0)
                                {
                                    this.mblnNseDrvOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + this.mblnNseDrvOrdFTPDone.ToString() + " tolNoOfRec " + intNoOfRec.ToString());
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            else if (exchange == "BSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "DrvOrders(BSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(BSE) update (FTP) received", "DrvOrders(BSE) update (FTP) Response  successful. No Of Records : " + intNoOfRec.ToString());
                                // This BSE branch matches the NSE one above but writes
                                // mblnBseDrvOrdFTPDone.
                                if (intNoOfRec == 0)
                                {
                                    this.mblnBseDrvOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + this.mblnBseDrvOrdFTPDone.ToString() + " tolNoOfRec " + intNoOfRec.ToString());
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            break;
                        // This transcode is the derivative counterpart of the group above with no
                        // status field. Both exchanges set the single global
                        // gbSTOIOrdersTradesDrv.
                        case -2346:
                            if (exchange == "NSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "DrvOrders(NSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(NSE) update (FTP) received", "DrvOrders(NSE) update (FTP) Response  successful. No Of Records : " + intNoOfRec.ToString());
                                if (intNoOfRec == 0)
                                {
                                    // Only the zero-record case sets the flag here. The failure
                                    // branch sets it unconditionally.
                                    clsVariables.gbSTOIOrdersTradesDrv = true;
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            else if (exchange == "BSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "DrvOrders(BSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(BSE) update (FTP) received", "DrvOrders(BSE) update (FTP) Response  successful. No Of Records : " + intNoOfRec.ToString());
                                if (intNoOfRec == 0)
                                {
                                    clsVariables.gbSTOIOrdersTradesDrv = true;
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            break;
                        // The single transcode for CDXOrders. It writes mblnNseCDXOrdFTPDone or
                        // mblnBseCDXOrdFTPDone.
                        case -2666:
                            if (exchange == "NSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "CDXOrders(NSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "CDXOrders(NSE) update (FTP) received", "CDXOrders(NSE) update (FTP) Response  successful. No Of Records : " + intNoOfRec.ToString());
                                // Example: "NSE" with 0 records sets the NSE CDX status to DONE.
                                // With 12 records it calls FTPOrdersFile(-2666, "NSE").
                                if (intNoOfRec == 0)
                                {
                                    this.mblnNseCDXOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone : " + this.mblnNseCDXOrdFTPDone.ToString() + " tolNoOfRec " + intNoOfRec.ToString());
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            else if (exchange == "BSE")
                            {
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(string.Concat(new string[]
                                {
                                    "CDXOrders(BSE) update (FTP) Response successful. No Of Records : ",
                                    intNoOfRec.ToString(),
                                    "From ORS"
                                }));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "CDXOrders(BSE) update (FTP) received", "CDXOrders(BSE) update (FTP) Response  successful. No Of Records : " + intNoOfRec.ToString());
                                // This BSE branch matches the NSE one, using mblnBseCDXOrdFTPDone.
                                if (intNoOfRec == 0)
                                {
                                    this.mblnBseCDXOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone : " + this.mblnBseCDXOrdFTPDone.ToString() + " tolNoOfRec " + intNoOfRec.ToString());
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // Failure path: the timer flag is cleared here exactly as on the success path,
                    // before the status is updated.
                    if ((int)transcode == -8926 || (int)transcode == -8923)
                    {
                        if (this.gobjfrmBlotter != null)
                        {
                            this.gobjfrmBlotter.SetTimerForSingleOIFTP = false;
                        }
                    }
                    // On failure, most groups record ERROR for the reported exchange and post a
                    // "failed" message. The record count is not consulted, except in the -2666
                    // case.
                    switch ((int)transcode)
                    {
                        case -8930:
                        case -8926:
                        case -8849:
                            if (exchange == "NSE")
                            {
                                // ERROR is written before logging, so the logged value shows the
                                // new status.
                                this.mblnNseEqOrdFTPDone = DownladStatus.ERROR;
                                clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone : " + this.mblnNseEqOrdFTPDone.ToString());
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("EqOrders(NSE) update (FTP) Response failed.");
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(NSE) update (FTP) received", "EqOrders(NSE) update (FTP) Response failed.");
                            }
                            else if (exchange == "BSE")
                            {
                                this.mblnBseEqOrdFTPDone = DownladStatus.ERROR;
                                clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone : " + this.mblnBseEqOrdFTPDone.ToString());
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("EqOrders(BSE) update (FTP) Response failed.");
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(BSE) update (FTP) received", "EqOrders(BSE) update (FTP) Response failed.");
                            }
                            break;
                        // On failure this group still sets gbSTOIOrdersTradesEqu to true, just as
                        // a zero-record success does. Only the message text, which says
                        // "STupdate", tells the two outcomes apart.
                        case -2344:
                            if (exchange == "NSE")
                            {
                                clsVariables.gbSTOIOrdersTradesEqu = true;
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("EqOrders(NSE) STupdate (FTP) Response failed.");
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(NSE) update (FTP) received", "EqOrders(NSE) update (FTP) Response failed.");
                            }
                            else if (exchange == "BSE")
                            {
                                clsVariables.gbSTOIOrdersTradesEqu = true;
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("EqOrders(BSE) STupdate (FTP) Response failed.");
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(BSE) update (FTP) received", "EqOrders(BSE) update (FTP) Response failed.");
                            }
                            break;
                        case -8929:
                        case -8923:
                        case -8845:
                            // The Drv status for the reported exchange becomes ERROR.
                            // FTPOrdersFile is not called, whatever the record count.
                            if (exchange == "NSE")
                            {
                                this.mblnNseDrvOrdFTPDone = DownladStatus.ERROR;
                                clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + this.mblnNseDrvOrdFTPDone.ToString());
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("DrvOrders(NSE) update (FTP) Response failed.");
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(NSE) update (FTP) received", "DrvOrders(NSE) update (FTP) Response failed.");
                            }
                            else if (exchange == "BSE")
                            {
                                this.mblnBseDrvOrdFTPDone = DownladStatus.ERROR;
                                clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + this.mblnBseDrvOrdFTPDone.ToString());
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("DrvOrders(BSE) update (FTP) Response failed.");
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(BSE) update (FTP) received", "DrvOrders(BSE) update (FTP) Response failed.");
                            }
                            break;
                        // As with the equity counterpart, the derivative global flag is set to
                        // true on failure for either exchange.
                        case -2346:
                            if (exchange == "NSE")
                            {
                                clsVariables.gbSTOIOrdersTradesDrv = true;
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("DrvOrders(NSE) STupdate (FTP) Response failed.");
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(NSE) update (FTP) received", "DrvOrders(NSE) update (FTP) Response failed.");
                            }
                            else if (exchange == "BSE")
                            {
                                clsVariables.gbSTOIOrdersTradesDrv = true;
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("DrvOrders(BSE) STupdate (FTP) Response failed.");
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(BSE) update (FTP) received", "DrvOrders(BSE) update (FTP) Response failed.");
                            }
                            break;
                        // In this case the failure branch also looks at the record count. Example:
                        // ErrorId 3 with 0 records sets the NSE CDX status to ERROR, then
                        // overwrites it with DONE. ErrorId 3 with 10 records leaves ERROR and
                        // still calls FTPOrdersFile(-2666, "NSE").
                        case -2666:
                            if (exchange == "NSE")
                            {
                                this.mblnNseCDXOrdFTPDone = DownladStatus.ERROR;
                                clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone : " + this.mblnNseCDXOrdFTPDone.ToString());
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("CDXOrders(NSE) STupdate (FTP) Response failed.");
                                // Because this check runs after ERROR is assigned, a zero count
                                // always ends with the status at DONE.
                                if (intNoOfRec == 0)
                                {
                                    this.mblnNseCDXOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone : " + this.mblnNseCDXOrdFTPDone.ToString() + " tolNoOfRec " + intNoOfRec.ToString());
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            else if (exchange == "BSE")
                            {
                                this.mblnBseCDXOrdFTPDone = DownladStatus.ERROR;
                                clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone : " + this.mblnBseCDXOrdFTPDone.ToString());
                                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("CDXOrders(BSE) STupdate (FTP) Response failed.");
                                // This BSE branch has the same order: ERROR is assigned first,
                                // then replaced by DONE when the count is 0, or kept while
                                // FTPOrdersFile is called when records exist.
                                if (intNoOfRec == 0)
                                {
                                    this.mblnBseCDXOrdFTPDone = DownladStatus.DONE;
                                    clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone : " + this.mblnBseCDXOrdFTPDone.ToString() + " tolNoOfRec " + intNoOfRec.ToString());
                                }
                                else
                                {
                                    FTPOrdersFile(transcode, exchange);
                                }
                            }
                            break;
                    }
                }
                // Runs after either the success or the failure branch, but not after an exception,
                // and only for these two transcodes. The blotter is reached through
                // clsMain.gobjFrmMdi, not through this instance.
                if ((int)transcode == -8849 || (int)transcode == -8845)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                    {
                        // The delegation flag suppresses exactly one refresh. It is cleared on the
                        // line after this block whenever the blotter exists, whether or not the
                        // refresh ran. If the blotter is null, the flag is left set.
                        if (!clsBALCommon.gobjclsVariable.avoidblotterupdateafterdelegation)
                        {
                            // Order instructions are refreshed from the orders first, and then the
                            // blotter is redrawn from that result. The two calls keep this order.
                            clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_From_Orders();
                            clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateBlotterAfterUpdateOrders();
                        }
                        clsBALCommon.gobjclsVariable.avoidblotterupdateafterdelegation = false;
                    }
                }
            }
        }
        catch (Exception excepErr)
        {
            // Logs the exception at medium criticality under the MDI/Orders labels before any
            // status is changed.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "MDI", "Orders", excepErr, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, (clsConstantsEnums.EnumRequestType)5);
            // The exception path also clears the single-timer flag for the same two transcodes, so
            // the flag does not stay set when parsing or handling throws.
            if ((int)transcode == -8926 || (int)transcode == -8923)
            {
                if (this.gobjfrmBlotter != null)
                {
                    this.gobjfrmBlotter.SetTimerForSingleOIFTP = false;
                }
            }
            // The exception switch has no case for -2344 or -2346, so their global flags keep
            // whatever value they had. If the exception came from FTPOrdersFile after a successful
            // response, the status set here ends as ERROR.
            switch ((int)transcode)
            {
                case -8930:
                case -8926:
                case -8849:
                    // Reached only if exchange was already read as "NSE". An exception thrown
                    // earlier, while parsing, leaves exchange empty and skips this branch.
                    if (exchange == "NSE")
                    {
                        this.mblnNseEqOrdFTPDone = DownladStatus.ERROR;
                        clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone : " + this.mblnNseEqOrdFTPDone.ToString());
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Exception EqOrders(NSE) update (FTP) Response failed.");
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(NSE) update (FTP) received", "EqOrders(NSE) update (FTP) Response failed.");
                    }
                    else if (exchange == "BSE")
                    {
                        // The BSE equity status becomes ERROR, and the system message is prefixed
                        // with "Exception" so it can be told apart from a server-reported failure.
                        this.mblnBseEqOrdFTPDone = DownladStatus.ERROR;
                        clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone : " + this.mblnBseEqOrdFTPDone.ToString());
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Exception EqOrders(BSE) update (FTP) Response failed.");
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "EqOrders(BSE) update (FTP) received", "EqOrders(BSE) update (FTP) Response failed.");
                    }
                    break;
                case -8929:
                case -8923:
                case -8845:
                    // The derivative group is handled like the equity group: ERROR for the
                    // exchange that was read, with the value logged after it is assigned.
                    if (exchange == "NSE")
                    {
                        this.mblnNseDrvOrdFTPDone = DownladStatus.ERROR;
                        clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone : " + this.mblnNseDrvOrdFTPDone.ToString());
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Exception DrvOrders(NSE) update (FTP) Response failed.");
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(NSE) update (FTP) received", "DrvOrders(NSE) update (FTP) Response failed.");
                    }
                    else if (exchange == "BSE")
                    {
                        this.mblnBseDrvOrdFTPDone = DownladStatus.ERROR;
                        clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone : " + this.mblnBseDrvOrdFTPDone.ToString());
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Exception DrvOrders(BSE) update (FTP) Response failed.");
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "DrvOrders(BSE) update (FTP) received", "DrvOrders(BSE) update (FTP) Response failed.");
                    }
                    break;
                // Unlike the failure branch, this path always leaves the CDX status at ERROR and
                // never calls FTPOrdersFile, whatever the record count.
                case -2666:
                    if (exchange == "NSE")
                    {
                        this.mblnNseCDXOrdFTPDone = DownladStatus.ERROR;
                        clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone : " + this.mblnNseCDXOrdFTPDone.ToString());
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Exception CDXOrders(NSE) update (FTP) Response failed.");
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "CDXOrders(NSE) update (FTP) received", "CDXOrders(NSE) update (FTP) Response failed.");
                    }
                    else if (exchange == "BSE")
                    {
                        // The BSE CDX status is set to ERROR, which ends the handling for this
                        // transcode in the exception path.
                        this.mblnBseCDXOrdFTPDone = DownladStatus.ERROR;
                        clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_UPDATE_COMMON_RESP_HDR_Received :  clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone : " + this.mblnBseCDXOrdFTPDone.ToString());
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Exception CDXOrders(BSE) update (FTP) Response failed.");
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSUI, "CDXOrders(BSE) update (FTP) received", "CDXOrders(BSE) update (FTP) Response failed.");
                    }
                    break;
            }
        }
    }
}
}
