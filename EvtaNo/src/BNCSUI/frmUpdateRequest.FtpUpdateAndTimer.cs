#region NameSpaces

using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

#endregion

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Summary description for Update Request Form.
    /// </summary>
    public partial class frmUpdateRequest : Form
    {
        #region "private functions"
        /// <summary>
        /// Doubles each single quote so an embedded quote stays inside the SQL string literal; a
        /// null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Confirms with the dealer, clears the stored orders for each selected segment and
        /// exchange, then sends one update request per selected and enabled feed to the order
        /// server. Returns false only when the dealer declines; failures after that are logged and
        /// the method still returns true.
        /// </summary>
        private bool FtpUpdateOrdersTrades(bool _NSE, bool _NSEDrv, bool _BSE, bool _BSEDrv, bool _NSECdx, bool _BSECdx, bool _all)
        {
            var InitObject = new InteractiveStructure.INT_UPDATE_COMMON_REQ();
            byte[] _bMessage = null;
            bool bRet = true;
            try
            {
              // This fixed timestamp is sent as the last-update time in every request below, so
              // each request covers the full history rather than changes since a recent point; it
              // is built from its parts, so it does not depend on the current culture.
              DateTime dt1980 = new DateTime(1889, 12, 31, 0, 0, 0);
              string strExch = "";
              string strSegment = "";
                if (MessageBox.Show( "Updation of Orders and Trades may take some time. Would you like to continue ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    bRet = false;
                    return bRet;
                }
              // Derivative tables are cleared only when a derivative exchange is enabled, whatever
              // the _NSEDrv and _BSEDrv flags say.
              if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv)
              {
                  clsBALCommon.gobjclsFunction.CreateCSV(_ordersTradesD, 0);
                  clsBALCommon.gobjclsFunction.CreateCSV(_pendingOrdersD, 0);
                if (_NSEDrv)
                {
                    // User type 'H' deletes straight from the database; other users have their
                    // rows removed through TcpDeleteLdb instead.
                    if (clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        string strQuery = "Delete from DRV_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='NSE'";
                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                        strQuery = "Delete from PENDING_DRV_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='NSE'";
                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                    }
                    else
                    {
                        TcpDeleteLdb(_ordersTradesD, "NSE", "O");
                        TcpDeleteLdb(_pendingOrdersD, "NSE", "O");
                    }
                }
                  if (_BSEDrv)
                  {
                      if (clsBALCommon.gobjclsLogin.UserType == 'H')
                      {
                          string strQuery = "Delete from DRV_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='BSE'";
                          clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                          strQuery = "Delete from PENDING_DRV_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='BSE'";
                          clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                      }
                      else
                      {
                          TcpDeleteLdb(_ordersTradesD, "BSE", "O");
                          TcpDeleteLdb(_pendingOrdersD, "BSE", "O");
                      }
                  }
              }
              if (clsVariables.gblnBSE || clsVariables.gblnNSE)
              {
                  // Clearing every exchange is chosen only when both equity exchanges are enabled
                  // and both are selected; in every other case one exchange is named, and when
                  // both flags are set without both enabled, the enabled one is named.
                  if (clsVariables.gblnBSE & clsVariables.gblnNSE & _BSE & _NSE)
                      _deleteExch = string.Empty;
                        else
                        {
                            if (_NSE)
                                _deleteExch = "NSE";
                            if (_BSE && (clsVariables.gblnBSE || !_NSE))
                                _deleteExch = "BSE";
                  }
                  if (_NSE || _BSE)
                  {
                      clsBALCommon.gobjclsFunction.CreateCSV(_ordersTradesE, 0);
                      clsBALCommon.gobjclsFunction.CreateCSV(_pendingOrdersE, 0);
                      if (clsBALCommon.gobjclsLogin.UserType == 'H')
                      {
                          // An empty _deleteExch drops the exchange filter and deletes every
                          // equity order for the entity across exchanges.
                          if (_deleteExch==string.Empty)
                          {
                              string strQuery = "Delete from ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' ";
                              clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                              strQuery = "Delete from PENDING_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' ";
                              clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                          }
                          else
                          {
                              string strQuery = "Delete from ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='" + _deleteExch + "'";
                              clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                              strQuery = "Delete from PENDING_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='" + _deleteExch + "'";
                              clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                          }
                      }
                      else
                      {
                          // In this branch _deleteExch may be empty or carry an earlier value when
                          // neither exchange condition above set it, so the exchange argument can
                          // differ from the selection.
                          TcpDeleteLdb(_ordersTradesE, _deleteExch, "O");
                          TcpDeleteLdb(_pendingOrdersE, _deleteExch, "O");
                      }
                  }
              }

              if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
              {
                  clsBALCommon.gobjclsFunction.CreateCSV("CDX_ORDERS", 0);
                  clsBALCommon.gobjclsFunction.CreateCSV("PENDING_CDX_ORDERS", 0);
                  if (_NSECdx)
                  {
                      if (clsBALCommon.gobjclsLogin.UserType == 'H')
                      {
                          string strQuery = "Delete from CDX_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='NSE'";
                          clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                          strQuery = "Delete from PENDING_CDX_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='NSE'";
                          clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                      }
                      else
                      {
                          TcpDeleteLdb("CDX_ORDERS", "NSE", "O");
                          TcpDeleteLdb("PENDING_CDX_ORDERS", "NSE", "O");
                      }
                  }
                  if (_BSECdx)
                  {
                      if (clsBALCommon.gobjclsLogin.UserType == 'H')
                      {
                          string strQuery = "Delete from CDX_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='BSE'";
                          clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                          strQuery = "Delete from PENDING_CDX_ORDERS where ORD_EPM_EM_ENTITY_ID = '" + SqlValue(clsVariables.gstrEntityID) + "' and ORD_EXCH_ID='BSE'";
                          clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);
                      }
                      else
                      {
                          TcpDeleteLdb("CDX_ORDERS", "BSE", "O");
                          TcpDeleteLdb("PENDING_CDX_ORDERS", "BSE", "O");
                      }
                  }


              }
              // All six update flags are set before sending; the loop below sets to false only the
              // flags of the feeds actually requested.
              clsVariables.gbCdxOrdersBSE_UpdateFtp = true;
              clsVariables.gbCdxOrdersNSE_UpdateFtp = true;
              clsVariables.gbDrvOrdersBSE_UpdateFtp = true;
              clsVariables.gbDrvOrdersNSE_UpdateFtp = true;
              clsVariables.gbEqOrdersBSE_UpdateFtp = true;
              clsVariables.gbEqOrdersNSE_UpdateFtp = true;

              // arr must be cleared each run so a feed requested earlier is not sent again when it
              // is not selected now; index 0 to 5 map to BSE equity, BSE derivative, NSE equity,
              // NSE derivative, NSE currency and BSE currency.
              _tCounter = 0;
                while (_tCounter <= 5)
                {
                    //Reset flag
                    arr[_tCounter] = false;
                    _tCounter += 1;
                }


              // A feed is requested only when its exchange is enabled and the dealer picked it;
              // marking it REQUESTED holds back the completion check in tmr_update_Tick until the
              // download reports DONE.
              if (clsVariables.gblnBSE & _BSE)
              {
                  arr[0] = true;
                  clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone = DownladStatus.REQUESTED;
                }
                if (clsVariables.gblnBSEDrv & _BSEDrv)
                {
                    arr[1] = true;
                    clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone = DownladStatus.REQUESTED;
                }
                if (clsVariables.gblnNSE & _NSE)
                {
                    arr[2] = true;
                    clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone = DownladStatus.REQUESTED;
                }
                if (clsVariables.gblnNSEDrv & _NSEDrv)
                {
                    arr[3] = true;
                    clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone = DownladStatus.REQUESTED;
                }
                if (clsVariables.gblnNSECdx & _NSECdx)
                {
                    arr[4] = true;
                    clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone = DownladStatus.REQUESTED;
                }
                if (clsVariables.gblnBSECdx & _BSECdx)
                {
                    arr[5] = true;
                    clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone = DownladStatus.REQUESTED;
                }

              _tCounter = 0;
                while (_tCounter <= 5)
                {
                    // Reset each pass so a slot that is not requested never carries the previous
                    // slot's transcode.
                    _transcode = 0;
                    if (arr[_tCounter])
                    {
                        switch (_tCounter)
                        {
                            case 0:
                                strSegment = "E"; strExch = "BSE"; 
                                clsVariables.gbEqOrdersBSE_UpdateFtp = false;

                                // When gstrAFI is set the ALL variant of the transcode is
                                // requested for equity and derivatives; currency has a single
                                // transcode.
                                if (clsVariables.gstrAFI == true)
                                    _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_ALL_EQ);
                                else
                                    _transcode =Convert.ToInt16( clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_E);
                                break;
                            case 1:
                                strSegment = "D"; strExch = "BSE";
                                clsVariables.gbDrvOrdersBSE_UpdateFtp = false;
                                if (clsVariables.gstrAFI == true)
                                    _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_ALL_D);
                                else
                                    _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_D);
                                break;
                            case 2:
                                strSegment = "E"; strExch = "NSE"; 
                                clsVariables.gbEqOrdersNSE_UpdateFtp = false;
                                if (clsVariables.gstrAFI == true)
                                    _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_ALL_EQ);
                                else
                                    _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_E);
                                break;
                            case 3:
                                strSegment = "D"; strExch = "NSE"; 
                                clsVariables.gbDrvOrdersNSE_UpdateFtp = false;
                                if (clsVariables.gstrAFI == true)
                                    _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_ALL_D);
                                else
                                    _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_D);
                                break;
                            case 4:
                                strSegment = "F"; strExch = "NSE"; 
                                clsVariables.gbCdxOrdersNSE_UpdateFtp = false;
                                _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_CDX);
                                break;
                            case 5:
                                strSegment = "F"; strExch = "BSE"; 
                                clsVariables.gbCdxOrdersBSE_UpdateFtp = false;
                                _transcode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_UREQ_ORDERS_TRADES_CDX);
                                break;
                        }

                        // One InitObject is reused for every request, so each field that varies by
                        // feed must be rewritten here before the message is serialized.
                        InitObject.IntReqHeader.SeqNo = 1000;
                        InitObject.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        InitObject.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                        InitObject.IntReqHeader.InternalTransCode = Convert.ToInt16(_transcode);
                        // MsgLength takes the marshalled size of the whole structure, so it has to
                        // be set from the same structure that RawSerialize sends.
                        InitObject.IntReqHeader.MsgLength = System.Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(InitObject));
                        // Exchange id is padded to six characters and segment to one, matching the
                        // fixed-width char fields of the header.
                        InitObject.IntReqHeader.ExcgId = strExch.PadRight(6).ToCharArray();
                        InitObject.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();

                        // Century and Year are split from the four-digit year text, so 1889 gives
                        // Century 18 and Year 89; both are stored as char holding the numeric
                        // value, not the digit character.
                        InitObject.LastUpdTime.Century = System.Convert.ToChar(System.Convert.ToInt16(dt1980.Year.ToString().Substring(0, 2)));
                        InitObject.LastUpdTime.Day = System.Convert.ToChar(dt1980.Day);
                        InitObject.LastUpdTime.Hour = System.Convert.ToChar(dt1980.Hour);
                        InitObject.LastUpdTime.Minute = System.Convert.ToChar(dt1980.Minute);
                        InitObject.LastUpdTime.second = System.Convert.ToChar(dt1980.Second);
                        InitObject.LastUpdTime.month = System.Convert.ToChar(dt1980.Month);
                        InitObject.LastUpdTime.Year = System.Convert.ToChar(System.Convert.ToInt16(dt1980.Year.ToString().Substring(2, 2)));
                        InitObject.LastUpdTime.Filler = 'Z';
                        // The request is logged before Twiddle so the log shows the structure as
                        // built, not its reordered wire form.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, this.ToString(), "Update TCP Request", null,
                          clsBALCommon.gobjclsFunction.StructureToString(InitObject), clsConstantsEnums.EnumCriticality.CRITICAL,
                          clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.S2H);
                        // Twiddle changes the structure in place before serialization, so no field
                        // may be read for its logical value after this call.
                        InitObject.Twiddle();
                        _bMessage = clsBALCommon.RawSerialize(InitObject);
                        clsMain.gobjFrmMdi.SendDataToOrs(_bMessage);
                    }
                    _tCounter += 1;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmUpdateRequest", "FtpUpdateOrdersTrades", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL,
                clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.GLOBAL);
            }
            return bRet;
        }

        /// <summary>
        /// Puts the OIB_ID of the focused blotter's snapshot into cell row 5, column 0; any
        /// failure, including an active child that is not a frmBlotter, is logged and ignored.
        /// </summary>
        private void PopulateOiNumber()
        {
            Form childForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmBlotter.Focused)
                {
                    BlotterSnapShot objShot = ((frmBlotter)(childForm)).GetBlotterSnapShot();
                    if (objShot.OIB_ID.ToString() != null)
                    {
                        fpsUpdateRequest_Sheet1.Cells[5, 0].Value = objShot.OIB_ID.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmUpdateRequest", "PopulateOiNumber", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL,
                clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.GLOBAL);
            }
        }
        #endregion

        #region "control event functions"

        /// <summary>
        /// Clears the main window's reference so a later open creates a new form instead of reusing
        /// a disposed one.
        /// </summary>
        private void frmUpdateRequest_FormClosing(object sender, FormClosingEventArgs e)
        {
            clsMain.gobjFrmMdi.gobjfrmUpdateRequest= null;
        }
       
        #endregion



        /// <summary>
        /// Finishes the update only when every tracked download, order-info, allocation and system
        /// message status is NONE or DONE; while any one is still REQUESTED or otherwise pending,
        /// the tick does nothing and the timer keeps polling.
        /// </summary>
        public void tmr_update_Tick(object sender, EventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.DONE)
                {
                    if (clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.DONE)
                    {
                        if (clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.DONE)
                        {
                            if (clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.DONE)
                            {
                                if (clsBALCommon.gobjclsUpdateRequest.mblnOnlyFTPDownloadFiles == clsUpdateRequest.DownladStatus.DONE || clsBALCommon.gobjclsUpdateRequest.mblnOnlyFTPDownloadFiles == clsUpdateRequest.DownladStatus.NONE)
                                {
                                    if (clsMain.gobjFrmMdi.mblnEqOIDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnEqOIDone == DownladStatus.DONE)
                                    {
                                        if (clsMain.gobjFrmMdi.mblnDrvOIDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnDrvOIDone == DownladStatus.DONE)
                                        {
                                            if (clsMain.gobjFrmMdi.mblnEqAlgoOIDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnEqAlgoOIDone == DownladStatus.DONE)
                                            {
                                                if (clsMain.gobjFrmMdi.mblnDrvAlgoOIDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnDrvAlgoOIDone == DownladStatus.DONE)
                                                {
                                                    if (clsMain.gobjFrmMdi.mblnTrdAllocDnload == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnTrdAllocDnload == DownladStatus.DONE)
                                                    {
                                                        if (clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnNseCDXOrdFTPDone == DownladStatus.DONE)
                                                        {
                                                            if (clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnBseCDXOrdFTPDone == DownladStatus.DONE)
                                                            {
                                                                if (clsMain.gobjFrmMdi.mblnSystemMsgDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnSystemMsgDone == DownladStatus.DONE)
                                                                {
                                                                    // The timer is stopped before the message box so
                                                                    // further ticks cannot show the completion message
                                                                    // again while it is open.
                                                                    tmr_update.Enabled = false;
                                                                    tmr_update.Stop();
                                                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Process Completed", MessageBoxButtons.OK, MessageBoxIcon.None);
                                                                    btnUpdate.Enabled = true;
                                                                    fpsUpdateRequest.Enabled = true;
                                                                    // The update button and grid are enabled again only
                                                                    // here, so the dealer cannot start a second update
                                                                    // until every pending download has finished.
                                                                    clsBALCommon.gobjclsFunction.CommitRestartTranscation();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GENERAL, "frmUpdateRequest", "tmr_update_Tick", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL,
                clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.GLOBAL);
            }
        }

    }
}
