/*
 * Asks the order server to resend the equity and derivative orders for the current entity. The
 * same request struct is filled and sent once per enabled segment. The method then blocks until
 * both segment flags read true, and afterwards rebuilds the pending orders, order instructions and
 * blotter from the refreshed tables. A short method forwards a call to the broadcast socket layer.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EvtaNo;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using RKLib.ExportData;
using System;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmMDI : Form
	{


		/// <summary>
		/// Segments are picked by instrument: "EQUITY" runs only the equity branch, "ALL" runs
		/// both, and any other value runs only the derivative branch.
		/// </summary>
		private void UpdateOIOrdersTrades(string instrument)
		{
			string segment = string.Empty;
			string exchange = string.Empty;
			string query = string.Empty;
			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_UPDATE_COMMON_REQ request = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_UPDATE_COMMON_REQ();
			byte[] packet = null;
			// This fixed timestamp is split into the request's time fields: century 18, year 89,
			// month 12, day 31, with zero hour, minute and second.
			DateTime lastUpdateTime = new DateTime(1889, 12, 31, 0, 0, 0);
			try
			{
				clsVariables.gbDrvOrdersBSE_UpdateFtp = false;
				clsVariables.gbDrvOrdersNSE_UpdateFtp = false;
				clsVariables.gbEqOrdersBSE_UpdateFtp = false;
				clsVariables.gbEqOrdersNSE_UpdateFtp = false;
				// Doubles every apostrophe so the entity ID stays inside the quoted SQL literal; a
				// null ID concatenates as an empty string.
				string entityId = clsVariables.gstrEntityID?.Replace("'", "''");
				if (instrument == "EQUITY" || instrument == "ALL")
				{
					if (clsVariables.gblnBSE || clsVariables.gblnNSE)
					{
						// Rows for any other entity are removed before the server's response
						// arrives, so only this entity's orders remain.
						query = "Delete from ORDERS where ORD_EPM_EM_ENTITY_ID != '" + entityId + "'";
						clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query);
						query = "Delete from Pending_ORDERS where  ORD_EPM_EM_ENTITY_ID != '" + entityId + "'";
						clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query);
						// Cleared before sending; it must become true again before the wait loop
						// further down can exit.
						clsVariables.gbSTOIOrdersTradesEqu = false;
						segment = "E";
						// NSE takes priority when both equity exchanges are enabled, so only one
						// equity request is sent.
						if (clsVariables.gblnNSE)
						{
							exchange = "NSE";
						}
						else if (clsVariables.gblnBSE)
						{
							exchange = "BSE";
						}
						request.IntReqHeader.SeqNo = 1000;
						request.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
						request.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
						request.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TR_ORD_DELE_RES);
						// The length is the marshalled size of the whole struct, header included.
						request.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(request));
						// The exchange code is right-padded to the six-character field, e.g. "NSE"
						// becomes "NSE" plus three spaces.
						request.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
						request.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
						// The century is the numeric value of the first two year digits (18),
						// stored as a char code, not as a digit character.
						request.LastUpdTime.Century = (char)Convert.ToInt16(lastUpdateTime.Year.ToString().Substring(0, 2));
						request.LastUpdTime.Day = (char)lastUpdateTime.Day;
						request.LastUpdTime.Hour = (char)lastUpdateTime.Hour;
						request.LastUpdTime.Minute = (char)lastUpdateTime.Minute;
						request.LastUpdTime.second = (char)lastUpdateTime.Second;
						request.LastUpdTime.month = (char)lastUpdateTime.Month;
						request.LastUpdTime.Year = (char)Convert.ToInt16(lastUpdateTime.Year.ToString().Substring(2, 2));
						request.LastUpdTime.Filler = 'Z';
						// Called after every field is set and before serializing, so the sent
						// bytes reflect the twiddled struct.
						request.Twiddle();
						packet = clsBALCommon.RawSerialize(request);
						clsMain.gobjFrmMdi.SendDataToOrs(packet);
					}
					else
					{
						clsVariables.gbSTOIOrdersTradesEqu = true;
					}
				}
				else
				{
					// A skipped segment is marked done at once so the wait loop does not wait for
					// it.
					clsVariables.gbSTOIOrdersTradesEqu = true;
				}
				// For "ALL" the first test alone is already true; "EQUITY" is the only value that
				// skips this branch.
				if (instrument != "EQUITY" || instrument == "ALL")
				{
					if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
					{
						query = "Delete from DRV_ORDERS where  ORD_EPM_EM_ENTITY_ID != '" + entityId + "'";
						clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query);
						query = "Delete from Pending_DRV_ORDERS where  ORD_EPM_EM_ENTITY_ID != '" + entityId + "'";
						clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query);
						clsVariables.gbSTOIOrdersTradesDrv = false;
						segment = "D";
						if (clsVariables.gblnNSEDrv)
						{
							exchange = "NSE";
						}
						else if (clsVariables.gblnBSEDrv)
						{
							exchange = "BSE";
						}
						// The request object from the equity branch is reused; every header and
						// time field is overwritten, so nothing from the equity send carries over.
						request.IntReqHeader.SeqNo = 1000;
						request.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
						request.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
						request.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TR_ORD_DELE_RES_DRV);
						request.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(request));
						request.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
						request.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();
						request.LastUpdTime.Century = (char)Convert.ToInt16(lastUpdateTime.Year.ToString().Substring(0, 2));
						request.LastUpdTime.Day = (char)lastUpdateTime.Day;
						request.LastUpdTime.Hour = (char)lastUpdateTime.Hour;
						request.LastUpdTime.Minute = (char)lastUpdateTime.Minute;
						request.LastUpdTime.second = (char)lastUpdateTime.Second;
						request.LastUpdTime.month = (char)lastUpdateTime.Month;
						request.LastUpdTime.Year = (char)Convert.ToInt16(lastUpdateTime.Year.ToString().Substring(2, 2));
						request.LastUpdTime.Filler = 'Z';
						request.Twiddle();
						packet = clsBALCommon.RawSerialize(request);
						clsMain.gobjFrmMdi.SendDataToOrs(packet);
					}
					else
					{
						clsVariables.gbSTOIOrdersTradesDrv = true;
					}
				}
				else
				{
					clsVariables.gbSTOIOrdersTradesDrv = true;
				}
				clsBALCommon.gobjclsVariable.avoidupdatefordelegation = true;
				// Polls every 5 ms on the calling thread with no timeout; a sent segment keeps its
				// flag false until something sets it.
				while (!clsVariables.gbSTOIOrdersTradesEqu || !clsVariables.gbSTOIOrdersTradesDrv)
				{
					Thread.Sleep(5);
				}
				clsBALCommon.gobjclsVariable.avoidupdatefordelegation = false;
				// The follow-up reloads run only for exchanges that are enabled.
				if (clsVariables.gblnBSE || clsVariables.gblnNSE)
				{
					clsBALCommon.gobjclsDownloads.UpdatePendingOrders(0.0, false);
				}
				if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
				{
					clsBALCommon.gobjclsDownloads.UpdatePendingDrvOrders(0.0, false);
				}
				clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_From_Orders(0.0);
				clsBALCommon.gobjclsorderBlotter.UpdateAlgoOIFromOrdersOIWise(0.0);
				clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateBlotterAfterUpdateOrders();
				clsMain.gobjFrmMdi.gobjfrmBlotter.ApplySetting();
				// This flag is only reset when every step succeeds; an exception jumps past it.
				clsVariables.isSingleOIOrdersUpdate = false;
			}
			catch (Exception ex)
			{
				// Exceptions are logged and swallowed, so the caller is not told whether the
				// refresh finished.
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ClsInteractiveResponse, ex);
			}
		}

		/// <summary>
		/// Wraps the broadcast layer's general message call so any exception it throws is logged
		/// rather than passed to the caller.
		/// </summary>
		public void CallGeneralMsgFunction()
		{
			try
			{
				mobjBcastSocketLayer.GeneralMsgMessageBCast();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ClsInteractiveResponse, ex);
			}
		}
	}
}
