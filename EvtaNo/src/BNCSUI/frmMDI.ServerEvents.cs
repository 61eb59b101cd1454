using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Broadcast and order server notices
        /// <summary>
        /// Shows the order server's time, carried as binary century, year, month, day, hour,
        /// minute and second, in the status bar.
        /// </summary>
        private void mobjBcastSocketLayer_OnServerTimeBcastArrival(SERVER_TIME_BCAST outServerTime)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<SERVER_TIME_BCAST>(mobjBcastSocketLayer_OnServerTimeBcastArrival), new object[] { outServerTime });
                return;
            }
            try
            {
                var time = outServerTime.ServerTime;
                tslblMessage.Text = "Server Time : " + new DateTime(time.Century * 100 + time.Year, time.month, time.Day, time.Hour, time.Minute, time.second).ToString("dd-MMM-yyyy HH:mm:ss");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " OnServerTimeBcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Keeps clsVariable.SOD_EOD_Status in step with the equity start/end of day status the
        /// server broadcasts (a digit in the order of clsConstantsEnums.SodEodStatus).
        /// </summary>
        private void mobjBcastSocketLayer_OnEquSodEodStatusChange(MS_EQU_SOD_EOD_STATUS_CHANGE EquSodEodStatusChange)
        {
            int status = EquSodEodStatusChange.Status == null || EquSodEodStatusChange.Status.Length == 0 ? -1 : EquSodEodStatusChange.Status[0] - '0';
            if (Enum.IsDefined(typeof(clsConstantsEnums.SodEodStatus), status))
            {
                clsBALCommon.gobjclsVariable.SOD_EOD_Status = (clsConstantsEnums.SodEodStatus)status;
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("EQUITY SOD/EOD Status : " + clsBALCommon.gobjclsVariable.SOD_EOD_Status.ToString());
            }
        }

        /// <summary>
        /// NSE market open (8, 58, 94) or close (9, 59, 95) for equity "E", derivatives "D" or
        /// commodities "G". As for the BSE closing session, the equity close marks the NSE session
        /// closed and, once BSE has closed too, stamps the VWAP end time of the day-end equity
        /// instructions; the derivative close stamps the others.
        /// </summary>
        private void mobjBcastSocketLayer_TC_MARKET_CHANGE_SESSION_MSG_BCAST(string segment, int transcode)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string, int>(mobjBcastSocketLayer_TC_MARKET_CHANGE_SESSION_MSG_BCAST), new object[] { segment, transcode });
                return;
            }
            try
            {
                if (transcode != 9 && transcode != 59 && transcode != 95)
                    return;
                if (segment == "E")
                    clsConstantsEnums.gbNseCloseSession = true;
                if (!clsVariables.gstrAFI || !(clsVariables.gstrUserType == 'H'.ToString() || clsVariables.gstrUserType == 'T'.ToString()))
                    return;
                if (segment == "E" && (!clsVariables.gblnBSE || clsConstantsEnums.gbBseCloseSession))
                    gobjfrmBlotter.DisplayVWAPEndTime("EQUITY");
                else if (segment == "D")
                    gobjfrmBlotter.DisplayVWAPEndTime("DERIVATIVE");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "TC_MARKET_CHANGE_SESSION_MSG_BCAST", "", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.White, string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Confirmation of an order instruction allocation: stored and shown on the blotter as
        /// the plain instruction confirmation is.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                FIX_LOCAL_OI_RESP structResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<FIX_LOCAL_OI_RESP>.GetStructure(data);
                structResp.Twiddle();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORPROCESSDATA, "mobjSocketLayer_TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP_Received", string.Empty, null, clsBALCommon.gobjclsFunction.StructureToString(structResp));
                if (structResp.IntRespHeader.ErrorId != 0)
                    return;
                BlotterDetail objBlotterDetail;
                string strBlotterStatus = gobjfrmBlotter.GetBlotterStatus(structResp.subOIRespData.dIntOINum);
                if (clsBALCommon.gobjclsDbUpdate.InsertOIToDatabase(structResp, strBlotterStatus, out objBlotterDetail))
                {
                    gobjfrmBlotter.AddBlotterDetail(objBlotterDetail);
                    gobjfrmBlotter.UpdateHistoryTableForOI();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "MDI", "mobjSocketLayer_TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }

        /// <summary>
        /// The instructions of a bulk reassignment now belong to the D2 user named in the notice.
        /// When that is this user, their orders and trades are downloaded again.
        /// </summary>
        private void mobjSocketLayer_TC_INT_BULK_REASSGN_CMPLT_RESP(byte[] data)
        {
            try
            {
                INT_BULK_REASSGN_CMPLT_RESP resp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<INT_BULK_REASSGN_CMPLT_RESP>.GetStructure(data);
                resp.Twiddle();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "mobjSocketLayer_TC_INT_BULK_REASSGN_CMPLT_RESP", "Bulk reassignment completed for user ID : " + resp.D2UserId.ToString());
                if (resp.IntRespHeader.ErrorId == 0 && resp.D2UserId.ToString() == clsBALCommon.gobjclsVariable.LoginID)
                {
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Bulk reassignment completed. Updating OI Orders and Trades.");
                    UpdateOrdersST();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "mobjSocketLayer_TC_INT_BULK_REASSGN_CMPLT_RESP", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOG_HIGH, clsConstantsEnums.EnumRespOutputColor.MAKE_RED, string.Empty);
            }
        }

        /// <summary>
        /// A trade the risk system could not take (equity or derivative): its error goes to the
        /// system messages.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_RMS_ERROR_TRADE_RSP(byte[] data)
        {
            try
            {
                INT_ERRORRESPONCESEND structResError = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                structResError.Twiddle();
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(structResError.IntRespHeader.MsgCode.ToString() + ";RMS Trade Error : " + structResError.ErrorMessage);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "MDI", "mobjSocketLayer_TC_INT_EQU_RMS_ERROR_TRADE_RSP", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }

        /// <summary>
        /// An order instruction moved to another security: the blotter row, the instruction and
        /// its audit trail follow.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LOCAL_OI_SERIES_CHANGE_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_LOCAL_OI_SERIES_CHANGE_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                FIX_SERIES_CHANGE_RESP resp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<FIX_SERIES_CHANGE_RESP>.GetStructure(data);
                resp.Twiddle();
                if (resp.IntRespHeader.ErrorId == 0)
                    gobjfrmBlotter.UpdateBlotterAndOIForChangeSeries(clsBALCommon.gobjclsFunction.getString(resp.cIntSecId_a).Trim(), resp.intOrdNum, resp.IntRespHeader.MsgCode, resp.oiSerialNo);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "MDI", "mobjSocketLayer_TC_INT_LOCAL_OI_SERIES_CHANGE_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }
        #endregion
    }
}
