/*
 * Turns the check boxes in column 1 of the update request sheet into refresh requests for the main
 * window. CheckForUpdate first resets every download status on clsMain.gobjFrmMdi to NONE and
 * clears the clsVariables update flags and the secMastExch array. It then reads the sheet row by
 * row. Most ticked rows add a name to listOfTablesForFTPUpdate, while a few send their request at
 * once through FtpFileUpdateOrdersTradesRequest, TCP or SendDataToOrs. The collected list and
 * secMastExch go to UpdateRequestSettings in one call, and tmr_update is then started.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmUpdateRequest : Form
    {
        /// <summary>
        /// Row indexes below are fixed sheet positions. Inserting or moving a row in
        /// fpsUpdateRequest_Sheet1 changes which request each check box drives, so the indexes here
        /// must follow the sheet layout.
        /// </summary>
        private void CheckForUpdate()
        {
            // Any exception, such as a null or non-boolean cell value, goes to the catch below.
            // That skips all rows after the failing one, and tmr_update is not started.
            try
            {
                // A fresh list on each call, so tables picked on an earlier run are not requested
                // again.
                listOfTablesForFTPUpdate = new List<string>();
                // Every status goes back to NONE before new requests are sent, so a status left
                // from an earlier run cannot be read as belonging to this run. Only the system
                // message status is set again inside this method, to REQUESTED.
                clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnMcxCmdOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNcdexCmdOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnTrdAllocDnload = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnEqOIDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnDrvOIDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnEqAlgoOIDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnDrvAlgoOIDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnGrabOIDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnSystemMsgDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnObligationsFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnMFSchemeMasterFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnAMCMasterFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnExchSeriesOperationTimeFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnSIPParametersFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnShemeMasterFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnSIPMasterFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnSchemeSwitchMasterFTPDone = DownladStatus.NONE;

                // The request object's own status is reset along with the main window's statuses.
                clsBALCommon.gobjclsUpdateRequest.mblnOnlyFTPDownloadFiles = clsUpdateRequest.DownladStatus.NONE;

                // All orders and trades update flags start false on each call, whatever is ticked
                // below.
                clsVariables.UpdateNSEOrdersAndTrades = false;
                clsVariables.UpdateNSEDRVOrdersAndTrades = false;
                clsVariables.UpdateBSEOrdersAndTrades = false;
                clsVariables.UpdateBSEDRVOrdersAndTrades = false;
                clsVariables.UpdateALLOrdersAndTrades = false;
                clsVariables.UpdateOrdersAndTrades = false;
                clsVariables.UpdateNSECDXOrdersAndTrades = false;
                clsVariables.UpdateBSECDXOrdersAndTrades = false;
                clsVariables.UpdateMCXCMDOrdersAndTrades = false;
                clsVariables.UpdateNCDEXCMDOrdersAndTrades = false;

                // Nine entries. Indexes 0 to 7 hold one flag per exchange for the security master,
                // and index 8 is the extra flag from row 20. Clearing them here keeps an unticked
                // row from reusing an old true.
                for(int i = 0; i < 9; ++i)
                {
                    secMastExch[i] = false;
                }

                {
                    // Convert.ToBoolean returns false for a null cell value, so an empty check box
                    // counts as unticked.
                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[0, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_clientMaster);
                            break;
                    }

                    // Row 1 only opens the orders and trades section. The actual request is sent
                    // from here, not through listOfTablesForFTPUpdate.
                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[1, 1].Value))
                    {
                        case true:
                            // The per-exchange rows 2 to 10 are read only when the text in column
                            // 0 of row 2 equals _fullDownload. Otherwise row 1 being ticked sends
                            // nothing. A null value in that cell throws here and ends the method
                            // through the catch.
                            if (fpsUpdateRequest_Sheet1.Cells[2, 0].Value.ToString() == _fullDownload)
                            {
                                _NSE = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[2, 1].Value);
                                _NSEDrv = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[3, 1].Value);
                                _NSECdx = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[4, 1].Value);
                                _BSE = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[5, 1].Value);
                                _BSEDrv = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[6, 1].Value);
                                _BSECdx = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[7, 1].Value);
                                _MCXCmd = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[8, 1].Value);
                                _NCDEXCmd = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[9, 1].Value);
                                _all = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[10, 1].Value);
                                // The request goes out only if at least one of the nine flags is
                                // true. All nine are passed in the same order as rows 2 to 10.
                                if (_NSE || _NSEDrv || _NSECdx || _BSE || _BSEDrv || _BSECdx || _MCXCmd || _NCDEXCmd || _all)
                                    FtpFileUpdateOrdersTradesRequest(_NSE, _NSEDrv, _NSECdx, _BSE, _BSEDrv, _BSECdx, _MCXCmd, _NCDEXCmd,_all);
                            }

                            break;
                    }

                    // Each exchange row is read only when the matching clsVariables exchange flag
                    // is set. For an exchange without that flag, its entry stays false from the
                    // reset above even if its box is ticked.
                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[11, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_securityMaster);
                            if (clsVariables.gblnNSE)
                            {
                                // The array index is always the row number minus 12. For example,
                                // row 14 goes to index 2 and row 15 to index 3, even though the
                                // code checks them in a different order.
                                secMastExch[0] = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[12, 1].Value);
                            }

                            if (clsVariables.gblnNSEDrv)
                            {
                                secMastExch[1] = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[13, 1].Value);
                            }

                            if (clsVariables.gblnBSE)
                            {
                                secMastExch[3] = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[15, 1].Value);
                            }

                            if (clsVariables.gblnBSEDrv)
                            {
                                secMastExch[4] = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[16, 1].Value);
                            }

                            if (clsVariables.gblnNSECdx)
                            {
                                secMastExch[2] = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[14, 1].Value);
                            }

                            if (clsVariables.gblnBSECdx)
                            {
                                secMastExch[5] = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[17, 1].Value);
                            }

                            if (clsVariables.gblnMCXCmd)
                            {
                                secMastExch[6] = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[18, 1].Value);
                            }

                            if (clsVariables.gblnNCDEXCmd)
                            {
                                secMastExch[7] = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[19, 1].Value);
                            }

                            // Row 20 is read only when all eight exchange entries are true. If any
                            // one is false, for instance because its clsVariables flag is off,
                            // index 8 stays false whatever row 20 shows.
                            if (secMastExch[0] && secMastExch[1] && secMastExch[2] && secMastExch[3] && secMastExch[4] && secMastExch[5] && secMastExch[6] && secMastExch[7])
                                secMastExch[8] = Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[20, 1].Value);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[21, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_spreadMaster);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[22, 1].Value))
                    {
                        case true:
                            // The blotter's rowSequence is rebuilt by FillRowSequence before the
                            // client order book request is sent, so the fresh sequence is in place
                            // ahead of the request.
                            clsMain.gobjFrmMdi.gobjfrmBlotter.rowSequence = clsMain.gobjFrmMdi.gobjfrmBlotter.FillRowSequence();
                            // This request goes over TCP at once and does not add anything to
                            // listOfTablesForFTPUpdate.
                            SendTCPRequestForClientOrderBook();
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[23, 1].Value))
                    {
                        case true:
                            // This is also sent immediately over TCP rather than queued.
                            SendTCPRequestForTradeAllocs();
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[24, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_drvPositions);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[25, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_MLBPositions);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[26, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_CDXPositions);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[27, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_CMDPositions);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[28, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_portfolioMaster);
                            break;
                    }

                    // Row 29 counts only when the GrabOI setting is also true. With GrabOI false,
                    // the row is ignored and its cell value is not even used.
                    switch (clsBALCommon.gobjclsVariable.GrabOI && Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[29, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_grabOI);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[30, 1].Value))
                    {
                        case true:
                            // Sent straight to ORS through the main window. The system message
                            // status is then marked REQUESTED, the one status in this method set
                            // to something other than NONE.
                            clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.gobjclsFunction.SendSystemMessageFTPRequest());
                            clsMain.gobjFrmMdi.mblnSystemMsgDone = DownladStatus.REQUESTED;
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[31, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_obligations);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[32, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_mfShemeMaster);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[33, 1].Value))
                    {
                        case true:
                            // Either NSEMF or BSEMF adds _mfSipMaster, and MFD separately adds
                            // _mfdSipMaster, so both can be queued together. The log line is
                            // written whenever gblnMFD is false, even if _mfSipMaster was just
                            // added.
                            if (clsVariables.gblnNSEMF || clsVariables.gblnBSEMF)
                                listOfTablesForFTPUpdate.Add(_mfSipMaster);
                            if (clsVariables.gblnMFD)
                                listOfTablesForFTPUpdate.Add(_mfdSipMaster);
                            else
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SavingOrders, "frmUdpdateRequest:CheckForUpdate", "Privilege not found for MF SIP Master update.");
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[34, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_mfExchOpTime);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[35, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_mfAMCMaster);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[36, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_mfSIPParameters);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[37, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_preOpenMaster);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[38, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_MFESSM);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[39, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_MFDSSM);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[40, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_quickSIPMaster);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[41, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_quickSIPDetailsMaster);
                            break;
                    }

                    switch (Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[42, 1].Value))
                    {
                        case true:
                            listOfTablesForFTPUpdate.Add(_ofbSecurityMaster);
                            break;
                    }

                    switch(Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[43, 1].Value))
                    {
                        case true:
                            // Each participant master is added when either of its two rows is
                            // ticked. For example, row 44 or row 47 adds _EquParticipantMaster.
                            if(Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[44, 1].Value) ||
                                Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[47, 1].Value))
                            {
                                listOfTablesForFTPUpdate.Add(_EquParticipantMaster);
                            }
                            if(Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[45, 1].Value) ||
                                Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[48, 1].Value))
                            {
                                listOfTablesForFTPUpdate.Add(_DrvParticipantMaster);
                            }
                            if(Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[46, 1].Value) ||
                                Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[49, 1].Value))
                            {
                                listOfTablesForFTPUpdate.Add(_CdxParticipantMaster);
                            }
                            if(Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[50, 1].Value) ||
                                Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[51, 1].Value))
                            {
                                listOfTablesForFTPUpdate.Add(_CmdParticipantMaster);
                            }
                            // Row 52 adds all four participant masters. Nothing here removes
                            // duplicates, so if row 52 and, say, row 44 are both ticked,
                            // _EquParticipantMaster appears twice in the list passed on.
                            if(Convert.ToBoolean(fpsUpdateRequest_Sheet1.Cells[52, 1].Value))
                            {
                                listOfTablesForFTPUpdate.Add(_EquParticipantMaster);
                                listOfTablesForFTPUpdate.Add(_DrvParticipantMaster);
                                listOfTablesForFTPUpdate.Add(_CdxParticipantMaster);
                                listOfTablesForFTPUpdate.Add(_CmdParticipantMaster);
                            }
                            break;
                    }

                    // UpdateRequestSettings is called only when at least one table was queued. If
                    // only the direct requests above were picked (orders and trades, order book,
                    // trade allocations, system messages), it is not called and secMastExch is not
                    // passed on either.
                    if (listOfTablesForFTPUpdate.Count > 0)
                    {
                        // The whole table list and the nine-entry exchange array go over in one
                        // call, so the security master flags travel together with the table names.
                        clsBALCommon.gobjclsUpdateRequest.UpdateRequestSettings(listOfTablesForFTPUpdate,secMastExch);
                    }
                }

                // The timer is started with a 50 ms interval whenever the rows were read without
                // an exception, even if no row was ticked.
                tmr_update.Interval = 50;
                tmr_update.Enabled = true;
                tmr_update.Start();
            }
            catch (Exception ex)
            {
                // Failures are logged as critical under SavingOrders. The method returns without
                // starting the timer and without clearing any request already sent earlier in this
                // call.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.SavingOrders, "frmUpdateRequest", "CheckForUpdate", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, "To be decided", clsConstantsEnums.EnumRequestType.UNDEFINED);
            }
        }
    }
}
