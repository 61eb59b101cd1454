/*
 * Handles replies that arrive on the order socket for order instructions (acceptance,
 * done-for-day, new instruction and local confirmation) and for error responses. It also sends a
 * market status request, sends broadcast subscriptions in batches, and saves the open market watch
 * windows. Each socket handler, when called off the UI thread, re-invokes itself on the form's
 * thread. It then maps the byte array onto its structure, calls Twiddle before reading any field,
 * and logs the result. The four instruction handlers act only when the header ErrorId is zero:
 * they write through the database layer, push the result to the blotter and then refresh the
 * blotter's OI history table. SendMwLoginRequest drains the shared request dictionary in chunks of
 * up to 50, starting at mintkeyStartcount and advancing it, so each call resumes where the last
 * one stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using System.Net.Sockets;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Xml.XPath;
using Size = System.Drawing.Size;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This form is parent window of Trader Workstation
    /// </summary>
    public partial class frmMDI : Form
    {

        /// <summary>
        /// Get Order Instruction Reply from Exchange.
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_OI_RESP_ACCEPT_Receieved(byte[] data)
        {
            // When the socket layer raises this on its own thread, Invoke runs the same method
            // with the same buffer on the form's thread and blocks until it returns; that second
            // call takes the else branch, so all form access below happens on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_OI_RESP_ACCEPT_Receieved), new object[] {data});
            }
            else
            {
                InteractiveStructure.FIX_OI_RESP_ACK_REJ structResAckOR = new InteractiveStructure.FIX_OI_RESP_ACK_REJ();
                structResAckOR = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.FIX_OI_RESP_ACK_REJ>.GetStructure(data);

                // Every field read below, including the ErrorId check, comes after this call, so
                // it must stay between deserializing and the first field access.
                structResAckOR.Twiddle();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, this.ToString(),
                                                            "mobjSocketLayer_TC_INT_OI_RESP_ACCEPT_Receieved", null,
                                                            clsBALCommon.gobjclsFunction.StructureToString(
                                                                structResAckOR));

                // A non-zero ErrorId is only logged above; unlike the new-instruction handler, no
                // message box is shown for a rejected acceptance.
                if (structResAckOR.IntRespHeader.ErrorId == 0)
                {
                    bool strBlotterStaus = clsBALCommon.gobjclsVariable.GrabOI;

                    // The null check comes first, so the flag is read only when the algo creator
                    // window exists; that window is closed only when it exists and its flag is
                    // set.
                    if(gobjfrmAlgoOrderCreater != null && gobjfrmAlgoOrderCreater.FixAlgoAcceptManualOrReject)
                    {
                        gobjfrmAlgoOrderCreater.UnloadForm();
                    }
                    // The blotter gets the acknowledgement first, then icon 2, then the history
                    // refresh; the refresh therefore sees the row already updated.
                    gobjfrmBlotter.UpdateOIAckResponse(structResAckOR);
                    gobjfrmBlotter.AddIcon(2, false);
                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                }
            }
        }

        /// <summary>
        /// Get DONE FOR DAY Respose from Exchange
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_OI_DONE_FOR_DAY_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_OI_DONE_FOR_DAY_RESP_Received), new object[] { data });
            }
            else
            {
                InteractiveStructure.FIX_OI_DONE_FOR_THE_DAY_RESP structResDFD = new InteractiveStructure.FIX_OI_DONE_FOR_THE_DAY_RESP();
                structResDFD = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.FIX_OI_DONE_FOR_THE_DAY_RESP>.GetStructure(data);

                structResDFD.Twiddle();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, this.ToString(),
                                                            "mobjSocketLayer_TC_INT_OI_DONE_FOR_DAY_RESP_Received", null,
                                                            clsBALCommon.gobjclsFunction.StructureToString(
                                                                structResDFD));
                if (structResDFD.IntRespHeader.ErrorId == 0)
                {
                 BlotterDFD objDFDData;
                    // The returned bool picks the branch, but objDFDData is read in both: on
                    // success it feeds the blotter, on failure its ErrorMessage is shown.
                    if (clsBALCommon.gobjclsDbUpdate.UpdateOIDFDResponse(structResDFD, out objDFDData))
                    {
                        long intvolume = 0, IntMqty = 0;
                        // Both counters start at zero and are filled by reference from the blotter
                        // for this OI number; whatever they hold afterwards, including zeros, is
                        // then stored by the three-argument UpdateOIDFDResponse.
                        clsMain.gobjFrmMdi.gobjfrmBlotter.GetExchVolume(structResDFD.OINumber,ref intvolume, ref IntMqty  );
                        clsBALCommon.gobjclsDbUpdate.UpdateOIDFDResponse(structResDFD.OINumber, intvolume, IntMqty);
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateDFDResponse(objDFDData);
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();

                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(objDFDData.ErrorMessage, MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Warning);
                        // On a failed update the warning is shown first and then the blotter row
                        // for this OI number, passed as text, has its status refreshed.
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateBlotterStatusAfterSlicing(Convert.ToString(structResDFD.OINumber));
                    }
                }
            }
        }

        /// <summary>
        /// Get Order Instruction Response From Exchange.
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_OI_REQ_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_OI_REQ_Received), new object[] { data });
            }
            else
            {
                InteractiveStructure.FIX_OI_REQUEST structResOR = new InteractiveStructure.FIX_OI_REQUEST();

                structResOR = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.FIX_OI_REQUEST>.GetStructure(data);

                structResOR.Twiddle();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, this.ToString(),
                                                            "mobjSocketLayer_TC_INT_OI_REQ_Received", null,
                                                            clsBALCommon.gobjclsFunction.StructureToString(
                                                                structResOR));

                if (structResOR.IntRespHeader.ErrorId == 0)
                {
                   BlotterDetail objBlotterDetail;

                    // The blotter row is produced by the database insert, so nothing reaches the
                    // blotter unless the insert returns true.
                    if (clsBALCommon.gobjclsDbUpdate.InsertOIToDatabase(structResOR, out objBlotterDetail))
                    {

                        // Only these three message codes open the pending DMA request display;
                        // every successfully inserted instruction, whatever its code, still gets a
                        // blotter row, icon 1 and a history refresh.
                        if (structResOR.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.REQUTEMARKETORDER) ||
                            structResOR.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.REQORDERLESORDER)||
                            structResOR.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.FINANCEPOSTING))
                        {
                            ShowPendingDMAReq();
                        }
                        
                        clsMain.gobjFrmMdi.gobjfrmBlotter.AddBlotterDetail(objBlotterDetail);
                        gobjfrmBlotter.AddIcon(1, false);
                        // The flag is set after each successful insert and is not cleared anywhere
                        // in this file.
                        clsBALCommon.gobjclsVariable.lbOIflag = true;
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                    }

                }
                else
                {
                    // The error path logs and then shows a modal box, which holds the UI thread,
                    // and with it the Invoke caller, until the user dismisses it.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, this.ToString(), "Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(structResOR));
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Error occured .Unable to process OI", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }


            }
        }

        /// <summary>
        /// Get Order Instruction Conf Respone from exchange.
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_LOCAL_OI_CONF_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_LOCAL_OI_CONF_RESP_Received), new object[] { data });
            }
            else
            {
                InteractiveStructure.FIX_LOCAL_OI_RESP structResOICONF = new InteractiveStructure.FIX_LOCAL_OI_RESP();

                structResOICONF = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.FIX_LOCAL_OI_RESP>.GetStructure(data);

                structResOICONF.Twiddle();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA,
                                                            "mobjSocketLayer_TC_INT_LOCAL_OI_CONF_RESP_Received",
                                                            string.Empty,
                                                            null, clsBALCommon.gobjclsFunction.StructureToString(
                                                                structResOICONF));

                if (structResOICONF.IntRespHeader.ErrorId == 0)
                {
                 BlotterDetail objBlotterDetail;

                    // The current blotter status for this OI number is read before the insert and
                    // passed to it, so the stored confirmation carries the status the row had when
                    // the reply arrived.
                    string strBlotterStaus = gobjfrmBlotter.GetBlotterStatus(structResOICONF.subOIRespData.dIntOINum);

                    {
                        if (clsBALCommon.gobjclsDbUpdate.InsertOIToDatabase(structResOICONF, strBlotterStaus, out objBlotterDetail))
                        {
                            // The blotter is focused before the row is added, so the updated grid
                            // is the active window.
                            clsMain.gobjFrmMdi.gobjfrmBlotter.Focus();
                            clsMain.gobjFrmMdi.gobjfrmBlotter.AddBlotterDetail(objBlotterDetail);
                            clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                        }
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, this.ToString(), "Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(structResOICONF));
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Error occured .Unable to process OI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The new-instruction window is closed whether or not the confirmation carried an
                // error; the bulk-assign window is told only of a success.
                if(gobjfrmNewOrderInstruction!=null)
                {
                    gobjfrmNewOrderInstruction.UnloadForm();
                }
                if (gobjfrmBulkAssign != null && structResOICONF.IntRespHeader.ErrorId == 0)
                {
                    gobjfrmBulkAssign.ShowSuccessMsg(structResOICONF.subOIRespData.dIntOINum.ToString());
                }
            }
        }

        /// <summary>
        /// Get Error Response form Exchange.
        /// </summary>
        /// <param name="data"></param>

        private void mobjSocketLayer_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ERROR_RSP_Received), new object[] { data });
            }
            else
            {
                InteractiveStructure.INT_ERRORRESPONCESEND structResError = new InteractiveStructure.INT_ERRORRESPONCESEND();

                structResError = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);

                structResError.Twiddle();

              

                // While the cover-orders window is open, it gets the raw bytes and the method
                // returns after logging; none of the message display, system message, exit or
                // socket-state checks below run in that case.
                if (gobjfrmCoverOrders != null)
                {
                    gobjfrmCoverOrders.CoverOrderErrorReceived(data);
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, this.ToString(), "Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(structResError));

                    return;
                }
                bool isShowErrorMessage = true;
                // Messages containing a pipe are suppressed when the first part is exactly "B" or
                // "S", or when there are exactly two parts and the first is longer than one
                // character. For example, "AB|text" splits into two parts and is suppressed, while
                // "X|a|b" has three parts and starts with "X", so it is shown.
                if (structResError.ErrorMessage.Contains("|"))
                {
                    string[] errorMsg = structResError.ErrorMessage.Split('|');

                    if (errorMsg[0].ToString() == "B" || errorMsg[0].ToString() == "S" || (errorMsg.Length == 2 && errorMsg[0].ToString().Length > 1))
                    {
                        isShowErrorMessage = false;
                    }
                    
                }

                if (isShowErrorMessage)
                {

                    // The message box, and the nested ErrorId 97 exit, happen only while the
                    // system messages window is closed; when it is open the error still goes to
                    // the log and to system messages below.
                    if (clsMain.gobjFrmMdi.gobjfrmSystemMessages == null)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(structResError.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (structResError.IntRespHeader.ErrorId == 97) //User Does Not Exist
                        {
                            if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                            {
                                // Environment.Exit ends the process at once with code 1, without
                                // going through the form-closing path that Application.Exit uses
                                // further down.
                                Environment.Exit(1);
                            }
                        }

                    }

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, this.ToString(), "Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(structResError));

                    // Each error that is not suppressed is also forwarded as a system message,
                    // with the fixed prefix in front of the server text.
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(("ORS Error Message:" + structResError.ErrorMessage));

                    //Following case is created because, order has to be stopped if user is logged off from exchange.
                    if (structResError.IntRespHeader.ErrorId == 98)
                    {
                        // Both flags are set before the warning box and Application.Exit, so forms
                        // closing during shutdown can read them. Application.Exit returns, so the
                        // GTD check below still runs.
                        clsBALCommon.gobjclsVariable.isSessionForceLogOff = true;

                        clsBALCommon.gobjclsFunction.MessageBoxShow(structResError.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        clsBALCommon.gobjclsVariable.ForcefulExit = true;
                        System.Windows.Forms.Application.Exit();


                    }

                    if (clsMain.gobjFrmMdi.gobjfrmGTDOrderBook != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.DisableEnableButtons(true);
                    }

                }
              

                // The socket state is checked for every error that passes the cover-order return,
                // whether or not its message was suppressed; the flag is raised when the order
                // socket is closed, closing or in error.
                if (mobjSocketLayer.mobjMartixSock.State == WinsockStates.Closed || mobjSocketLayer.mobjMartixSock.State == WinsockStates.closing || mobjSocketLayer.mobjMartixSock.State == WinsockStates.Error)
                {
                    clsVariables.isOrsErrorReceived = true;
                }
                // The streamer flag is considered only in these two broadcast modes; in other
                // modes the selective broadcast socket is not inspected.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCastOnly || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BothBcastSelectiveBCast)
                {
                    if (mobjSelectiveBcast.mobjSelectiveSock.State == WinsockStates.Closed || mobjSelectiveBcast.mobjSelectiveSock.State == WinsockStates.Error || mobjSelectiveBcast.mobjSelectiveSock.State == WinsockStates.Error)
                    {
                        clsVariables.isStreamerErrorReceived = true;
                    }
                }
            }
        }

        /// <summary>
        /// Send Market status request
        /// </summary>
        public void SendMarketStatusRequest()
        {
            InteractiveStructure.INT_EXCH_MARKET_STATUS_REQ structReq = new InteractiveStructure.INT_EXCH_MARKET_STATUS_REQ();
            // The status is set to REQUESTED before the request is built, so it stays REQUESTED
            // even when an exception below is caught and nothing is sent.
            mblnMarketData = DownladStatus.REQUESTED;
            try
            {

                // The exchange id comes from the first set flag in this fixed order and is padded
                // to six characters; if no flag is set, the header keeps its default ExcgId.
                if (clsVariables.gblnNSE)
                {
                    structReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    structReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    structReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    structReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                }
                else if (clsVariables.gblnNSECdx)
                {
                    structReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }


                // Length and sequence number are fixed literals here, not computed from the
                // structure.
                structReq.IntReqHeader.MsgLength = 32;
                structReq.IntReqHeader.SeqNo = 52453;
                structReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INTERACTIVE_EXCNGMKTSTATUSREQ);
                // If LoginID cannot be converted to an integer, the exception is caught below,
                // logged, and no request is sent.
                structReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                structReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The header segment is "E" under gblnNSE or gblnBSE and "D" under either
                // derivatives flag.
                if (clsVariables.gblnNSE)
                {
                    structReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    structReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    structReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    structReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSECdx)
                {
                    structReq.IntReqHeader.ExcgId = "F".PadRight(6).ToCharArray();
                }
                // The body always asks for segment '%' and exchange "ALL" padded to six, whatever
                // the header says; Twiddle runs after every field is set and before RawSerialize,
                // so a field assigned after it would skip that step.
                structReq.Segment = Convert.ToChar('%');
                structReq.Exchange = "ALL".PadRight(6).ToCharArray();
                structReq.Twiddle();
                byte[] data;
                data = clsBALCommon.RawSerialize(structReq);
                clsMain.gobjFrmMdi.SendDataToOrs(data);

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, exp);
            }
        }

        /// <summary>
        /// Send Mw login Msg
        /// </summary>
        private void SendMwLoginRequest()
        {
            try
            {
                List<string> lstDataReq = new List<string>();
                // Keys are taken in order from mintkeyStartcount and each is removed once read,
                // stopping at 50 per call. Example: with a start of 0 and a total of 120, calls
                // send keys 0–49, 50–99 and 100–119, leaving the start at 120; a fourth call finds
                // no keys and sends nothing. A missing key makes the indexer throw, which is
                // logged below without advancing the start.
                for (int intCount = mintkeyStartcount; intCount <= mintTotalRecCount - 1; intCount++)
                {
                    lstDataReq.Add(mdctReqCollection[intCount]);
                    mdctReqCollection.Remove(intCount);
                    if (lstDataReq.Count == 50)
                    {
                        break;
                    }
                }
                if (lstDataReq.Count > 0)
                {
                    // The start advances by the number actually collected, so a short final batch
                    // moves it exactly to mintTotalRecCount.
                    mintkeyStartcount += lstDataReq.Count;
                    SendDataToBcastService(lstDataReq);
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, exp);
            }
        }

        /// <summary>
        /// Send DAta To Broadcast Serevice
        /// </summary>
        /// <param name="plstReqData"></param>
        private void SendDataToBcastService(List<string> plstReqData)
        {
            try
            {
                string strExchID, strToken, strSecType;

                foreach (string strReq in plstReqData)
                {
                    // Each entry is expected as exchange|token|security type; an entry with fewer
                    // than three parts throws on indexing, and the catch below then drops the rest
                    // of the batch.
                    string[] arStrBcastData = strReq.Split(Convert.ToChar("|"));
                    strExchID = arStrBcastData[0];
                    strToken = arStrBcastData[1];
                    strSecType = arStrBcastData[2];

                    // Entries are queued only in BroadcastOnly mode; in any other mode the loop
                    // parses each entry but queues nothing.
                    if (clsConstantsEnums.EnumBCastMode.BroadcastOnly.Equals(clsVariables.RegistryBCastMode))
                    {
                        BCastQ.EnqueBCast(new BcastEntry() { exchId = strExchID, Token = strToken, SecId = strSecType });
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, "SendDataToBcastService", string.Empty, exp, string.Empty, clsConstantsEnums.EnumCriticality.ALERT, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.S_EXCEPTION);
            }
        }

        /// <summary>
        /// Save Market Watches
        /// </summary>
        private void SaveOpenMktWatch()
        {
            string strTabTag = string.Empty;
          
            try
            {
                if (MdiChildren.Length > 0)
                {
                    
                    // Each login has its own folder, created on first use. All existing files are
                    // deleted before saving, so after this pass the folder holds only the windows
                    // saved now.
                    string strTemplatePath = clsBALCommon.gobjclsVariable.ApplicationMktWtchSaveDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID;
                    
                    if (!(System.IO.Directory.Exists(strTemplatePath)))
                    {
                        System.IO.Directory.CreateDirectory(strTemplatePath);
                    }
                    System.IO.DirectoryInfo objParentFolder = new System.IO.DirectoryInfo(strTemplatePath);
                    foreach (System.IO.FileInfo objhIstoryFiles in objParentFolder.GetFiles())
                    {
                        objhIstoryFiles.Delete();
                    }

                    foreach (Form childForm in MdiChildren)
                    {

                        // Only MDI children registered in the market watch collection are saved;
                        // other child windows are skipped.
                        if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(childForm))
                        {
                        // In BroadcastOnly mode every row with a non-empty instrument type and
                        // security ID is queued with AddDel "DEL" before the window's layout is
                        // saved; rows run from 0 to NonEmptyRowCount minus one.
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BroadcastOnly)
                        {
                            MarketWatchSnapShot MWSnapShot = new MarketWatchSnapShot();
                            
                            clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)childForm;
                            for (int index = 0; index <= clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.NonEmptyRowCount - 1; index++)
                            {
                                MWSnapShot = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(index);

                                if (MWSnapShot.InstrumentType != null && MWSnapShot.InstrumentType.ToString() != "" && MWSnapShot.SecurityID.ToString() != "")
                                {
                                    BCastQ.EnqueBCast(new BcastEntry() { exchId = MWSnapShot.ExchID.ToString().Trim(), Token = MWSnapShot.SecurityID.ToString().Trim(), SecId = MWSnapShot.InstrumentType.ToString().Trim(), AddDel = "DEL" });
                                }
                            }
                        }

                        gobjMarketWatch = (frmMarketWatch)childForm;

                        // The file name is the window title plus ".xml", so the title decides
                        // where each window's layout is written.
                        string strSettingsPath = System.IO.Path.Combine(strTemplatePath, gobjMarketWatch.Text + ".xml");

                        gobjMarketWatch.mwControl1.SaveConfig(strSettingsPath);

                        // The entry is removed using the window title as the key, so the
                        // collection holds the saved windows under their Text.
                        clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(childForm.Text);
                    }
                        
                    }
                }
            }
            catch (Exception exp)
            {
                // An exception in any window stops the loop; windows not yet reached are neither
                // saved nor removed from the collection, and the failure is only logged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, "Save MktWatch", "", exp, "", clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.S_EXCEPTION);
            }
        }

    }
}
