/*
 * Holds remote order-query parameters and turns socket query responses into populated child
 * windows. The order and pending-order snapshot builders fill parameter objects; SendQueryOrders
 * and SendRefreshOrders copy them into form fields, and GetQueryParameters and
 * GetRefreshParameters rebuild snapshots from those fields. The two Send methods share several
 * fields, so whichever ran last sets them. The socket handlers move to the UI thread and parse
 * each packet into a structure. They buffer structures while MsgType is 'D' and, on any other
 * MsgType, close competing windows and hand the whole batch to the activity-log or net-position
 * window.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO.Compression;
using System.Runtime.CompilerServices;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;


using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using EvtaNo.BNCSUI;

using RKLib.ExportData;
using Microsoft.Win32;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums;


namespace EvtaNo.BNCSUI
{
	public partial class frmMDI:Form
	{




		/// <summary>
		/// Copies each argument into a new PendingOrdersSnapShot and returns it. If an assignment
		/// throws, the exception is logged and the partly filled object is still returned, never
		/// null.
		/// </summary>
		public PendingOrdersSnapShot SetPendingRefreshOrdersValues(EnumInternalTranscode lnQryTcode, string exchange, string lsBookType, string lsClientId, string segment, string lsProduct, string lsordstatus, string lsOnOffMktStatus, double lsOMSId, string exchseg, double requestOrderNo, string Instrument , int ordTypFilter)
		{
			PendingOrdersSnapShot objPendingOrdrPrm = new PendingOrdersSnapShot();
			try
			{
				objPendingOrdrPrm.lnQryTcode = lnQryTcode;
				objPendingOrdrPrm.Exch = exchange;
				objPendingOrdrPrm.Book = lsBookType;
				objPendingOrdrPrm.ClientId = lsClientId;
				objPendingOrdrPrm.Segment = segment;
				objPendingOrdrPrm.Product = lsProduct;
				objPendingOrdrPrm.ordstatus = lsordstatus;
				objPendingOrdrPrm.OnOffMktStatus = lsOnOffMktStatus;
				objPendingOrdrPrm.OMSId = lsOMSId;
				objPendingOrdrPrm.exchseg = exchseg;
				objPendingOrdrPrm.requestOrderNo = requestOrderNo;
				objPendingOrdrPrm.Instrument = Instrument;
                objPendingOrdrPrm.ordstatus = lsordstatus;
                objPendingOrdrPrm.orderTypeFilter = ordTypFilter;

            }
			catch(Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "frmMDI", "SetPendingRefreshOrdersValues", Ex, string.Empty, EnumCriticality.Fatal, EnumRespOutputColor.BLACK, "To be decided", EnumRequestType.ExceptionMessage);
			}
			return objPendingOrdrPrm;
		}


		/// <summary>
		/// Builds an OrdersQuerySnapShot from the arguments; like the pending builder, it logs any
		/// exception and returns whatever was filled in up to that point.
		/// </summary>
		public OrdersQuerySnapShot SetQueryOrdersValues(
			 string exchange, string segment, string Instrument, string lsBookType, string lsSymbol, string lsExpiryDate, string lsOpt, string lsClientType, string lsBookId, string lsProductId, double lsOMSId, string lsOrderStatus, string IntRefId, string StrPrice, string ClientId, int ordTypFilter )
		{
			OrdersQuerySnapShot objOrdQryParam = new OrdersQuerySnapShot();
			try
			{
				objOrdQryParam.Exch = exchange;
				objOrdQryParam.Segment = segment;
				objOrdQryParam.Instrument = Instrument;
				objOrdQryParam.Book = lsBookType;
				objOrdQryParam.symbol = lsSymbol;
				objOrdQryParam.expiryDate = lsExpiryDate;
				objOrdQryParam.Opt = lsOpt;
				objOrdQryParam.clientType = lsClientType;
				objOrdQryParam.bookId = lsBookId;
				objOrdQryParam.ProductId = lsProductId;
				objOrdQryParam.OMSId = Convert.ToString(lsOMSId);
				objOrdQryParam.OrderStatus = lsOrderStatus;
				objOrdQryParam.IntRefId = IntRefId;
				objOrdQryParam.StrPrice = StrPrice;
				objOrdQryParam.ClientId = ClientId;
                objOrdQryParam.orderTypeFilter = ordTypFilter;

            }
			catch(Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "frmMDI", "SetQueryOrdersValues", Ex, string.Empty, EnumCriticality.Fatal, EnumRespOutputColor.BLACK, "To be decided", EnumRequestType.ExceptionMessage);
			}
			return objOrdQryParam;
		}

		/// <summary>
		/// Stores the query parameters in form fields so GetQueryParameters can rebuild them later.
		/// Book, ClientId, Exch, OMSId, ProductId, Segment, OrderStatus and orderTypeFilter go into
		/// the same fields SendRefreshOrders writes, so a later refresh call overwrites them.
		/// </summary>
		public void SendQueryOrders(OrdersQuerySnapShot QueryOrderValues)
		{
			try
			{
				refreshBook = QueryOrderValues.Book;
				refreshClientId = QueryOrderValues.ClientId;
				refreshExch = QueryOrderValues.Exch;
				QueryClientType = QueryOrderValues.clientType;
				refreshOMSId = Convert.ToDouble(QueryOrderValues.OMSId);
				QueryInstrument = QueryOrderValues.Instrument;
				QuerySymbol = QueryOrderValues.symbol;
				refreshProduct = QueryOrderValues.ProductId;
				refreshSegment = QueryOrderValues.Segment;
				QueryExpiryDate = QueryOrderValues.expiryDate;
				QueryOption = QueryOrderValues.Opt;
				QueryBookId = QueryOrderValues.bookId;
				refreshOrdstatus = QueryOrderValues.OrderStatus;
				QueryRefId = QueryOrderValues.IntRefId;
				QueryStrkPrc = QueryOrderValues.StrPrice;
				clientQueryOrdTypeFilter = QueryOrderValues.orderTypeFilter;

			}
			catch(Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File,"frmMDI-SendRefreshOrders","frmMDI-SendQueryOrders",Ex,"",EnumCriticality.Information,EnumRespOutputColor.BLACK,"",EnumRequestType.InfoMessage);
			}
		}

		/// <summary>
		/// Stores the pending-order refresh parameters in form fields for GetRefreshParameters.
		/// Instrument is not stored, so it cannot be read back from here. The shared fields (book,
		/// client, exchange, OMS id, product, segment, status, filter) replace any values
		/// SendQueryOrders left.
		/// </summary>
		public void SendRefreshOrders(PendingOrdersSnapShot PendingRefreshOrderValues)
		{
			try
			{
				lnQryTranscode = PendingRefreshOrderValues.lnQryTcode;
				refreshBook = PendingRefreshOrderValues.Book;
				refreshClientId =  PendingRefreshOrderValues.ClientId;
				refreshExch = PendingRefreshOrderValues.Exch;
				refreshExchseg = PendingRefreshOrderValues.exchseg;
				refreshOMSId = PendingRefreshOrderValues.OMSId;
				refreshOnOffMktStatus = PendingRefreshOrderValues.OnOffMktStatus;
				refreshOrdstatus = PendingRefreshOrderValues.ordstatus;
				refreshProduct = PendingRefreshOrderValues.Product;
				refreshSegment = PendingRefreshOrderValues.Segment;
				refreshBookOrderNo = PendingRefreshOrderValues.requestOrderNo;
				clientQueryOrdTypeFilter = PendingRefreshOrderValues.orderTypeFilter;
			}
			catch(Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File,"frmMDI-SendRefreshOrders","frmMDI-SendRefreshOrders",Ex,"",EnumCriticality.Information,EnumRespOutputColor.BLACK,"",EnumRequestType.InfoMessage);
			}
		}


		/// <summary>
		/// Rebuilds a PendingOrdersSnapShot from the stored fields. Instrument is never set here,
		/// so it keeps the snapshot's default value.
		/// </summary>
		public PendingOrdersSnapShot GetRefreshParameters()
		{
			PendingOrdersSnapShot objpendingOrderPrm = new PendingOrdersSnapShot();

			try
			{
				objpendingOrderPrm.lnQryTcode = lnQryTranscode;
				objpendingOrderPrm.Exch = refreshExch;
				objpendingOrderPrm.Book = refreshBook;
				objpendingOrderPrm.ClientId = refreshClientId;
				objpendingOrderPrm.Segment = refreshSegment;
				objpendingOrderPrm.Product = refreshProduct;
				objpendingOrderPrm.ordstatus = refreshOrdstatus;
				objpendingOrderPrm.OnOffMktStatus = refreshOnOffMktStatus;
				objpendingOrderPrm.OMSId = refreshOMSId;
				objpendingOrderPrm.exchseg = refreshExchseg;
				objpendingOrderPrm.requestOrderNo = refreshBookOrderNo;
				objpendingOrderPrm.orderTypeFilter = clientQueryOrdTypeFilter;

            }
			catch(Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "frmMDI", "GetRefreshParameters", Ex, string.Empty, EnumCriticality.Fatal, EnumRespOutputColor.BLACK, "To be decided", EnumRequestType.ExceptionMessage);

			}
			return objpendingOrderPrm;
		}

		/// <summary>
		/// orderTypeFilter is copied back from the last stored order-type filter; OnOffMktStatus
		/// comes only from the pending-order refresh.
		/// </summary>
		public OrdersQuerySnapShot GetQueryParameters()
		{
			OrdersQuerySnapShot objOrdQryParam = new OrdersQuerySnapShot();
			try
			{
				// Fields shared with the refresh path come back with whichever Send method wrote
				// them last, so a pending refresh after a query changes what this returns.
				objOrdQryParam.Book = refreshBook;
				objOrdQryParam.ClientId = refreshClientId;
				objOrdQryParam.Exch = refreshExch;
				objOrdQryParam.clientType = QueryClientType;
				// Converts the stored double back to text, so a value of 0 (for example after a
				// null OMSId) returns as "0".
				objOrdQryParam.OMSId = Convert.ToString(refreshOMSId);
				objOrdQryParam.Instrument = QueryInstrument;
				objOrdQryParam.symbol = QuerySymbol;
				objOrdQryParam.ProductId = refreshProduct;
				objOrdQryParam.Segment = refreshSegment;
				objOrdQryParam.expiryDate = QueryExpiryDate;
				objOrdQryParam.Opt = QueryOption;
				objOrdQryParam.bookId = QueryBookId;
				objOrdQryParam.OrderStatus = refreshOrdstatus;
				objOrdQryParam.IntRefId = QueryRefId;
				objOrdQryParam.StrPrice = QueryStrkPrc;
				objOrdQryParam.OnOffMktStatus = refreshOnOffMktStatus;
				objOrdQryParam.orderTypeFilter = clientQueryOrdTypeFilter;
			}
			catch(Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "frmMDI", "GetQueryParameters", Ex, string.Empty, EnumCriticality.Fatal, EnumRespOutputColor.BLACK, "To be decided", EnumRequestType.ExceptionMessage);

			}
			return objOrdQryParam;
		}

		/// <summary>
		/// Activity Log
		/// </summary>
		private void mobjSocketLayer_TC_EQTY_ACTLOG_QRY_RESP_Received(byte[] data)
		{
			// Socket callbacks arrive off the UI thread. Invoke re-runs this handler on the UI
			// thread and blocks the caller until it finishes; the return stops the rest from
			// running a second time on the socket thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_EQTY_ACTLOG_QRY_RESP_Received), new object[] { data });
				return;
			}

			try
			{
				// The oldORS setting picks which response structure layout the bytes are parsed
				// into. Each layout has its own buffer list and populate method.
				if (clsVariables.oldORS == 1)
				{
					INT_ORD_MOD_CAN_QRY_RESP_OLD objOrders = new INT_ORD_MOD_CAN_QRY_RESP_OLD();
					objOrders = StructureFactory<INT_ORD_MOD_CAN_QRY_RESP_OLD>.GetStructure(data);
					// Called on every parsed structure before it is buffered, in both layouts.
					objOrders.Twiddle();
					if (mlstActivityLogDataOld == null)
						mlstActivityLogDataOld = new List<INT_ORD_MOD_CAN_QRY_RESP_OLD>();
					mlstActivityLogDataOld.Add(objOrders);
					// Packets with MsgType 'D' only accumulate. The first packet with any other
					// MsgType is added to the list and then triggers display, so a batch of three
					// 'D' packets plus one final packet shows four rows of input.
					if (objOrders.MsgType != 'D')
					{
						UnloadClientQuery();
						Populate_Remote_ActivityLogDetailsOld(mlstActivityLogDataOld);
						// Clearing the field makes the next response start a new batch instead of
						// adding to one already shown.
						mlstActivityLogDataOld = null;
					}
				}
				else
				{
					INT_ORD_MOD_CAN_QRY_RESP objOrders = new INT_ORD_MOD_CAN_QRY_RESP();
					objOrders = StructureFactory<INT_ORD_MOD_CAN_QRY_RESP>.GetStructure(data);
					objOrders.Twiddle();
					if (mlstActivityLogData == null)
						mlstActivityLogData = new List<INT_ORD_MOD_CAN_QRY_RESP>();
					mlstActivityLogData.Add(objOrders);
					if (objOrders.MsgType != 'D')
					{
						UnloadClientQuery();
						Populate_Remote_ActivityLogDetails(mlstActivityLogData);
						mlstActivityLogData = null;
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "mobjSocketLayer_TC_EQTY_ACTLOG_QRY_RESP_Received", string.Empty, ex, string.Empty, EnumCriticality.Information, EnumRespOutputColor.BLACK, string.Empty, EnumRequestType.ExceptionMessage);
			}
		}

		/// <summary>
		/// Builds the activity-log view for a finished batch. It closes the net-position,
		/// pending-order, pending-trade and previous-trade windows, and reuses a visible
		/// activity-log window or creates and shows a new one. It then fills the grid through
		/// PopulateTableForOrders. An empty list throws on index 0, and that exception is logged.
		/// </summary>
		private void Populate_Remote_ActivityLogDetails(List<INT_ORD_MOD_CAN_QRY_RESP> mlstActivityLogData)
		{
			DataTable mdtOrderDatas = new DataTable();
			DataTable mdtActivityLogTempDatas = new DataTable();
			DataSet dtSetTempDatas = new DataSet();
			// Set before the try block, so the remote flag is raised even if building the view
			// later fails.
			clsVariables.gbRemoteFlag = true;

			try
			{
				clsBALCommon.gobjclsVariable.IsSpreadActivityLog = false;
				clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;
				// Only the first record's header code is checked. That value turns the
				// activity-log spread flag on; any other value clears the pending-orders,
				// activity-log and previous-trades flags.
				if (mlstActivityLogData[0].IntRespHeader.MsgCode == -7766)
				{
					clsBALCommon.gobjclsVariable.IsSpreadActivityLog = true;
				}
				else
				{
					clsBALCommon.gobjclsVariable.IsSpreadPendingOrders = false;
					clsBALCommon.gobjclsVariable.IsSpreadActivityLog = false;
					clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = false;
				}

				// Each window is closed only if it is not disposed, and its reference is then
				// cleared. A disposed window keeps its stale reference.
				if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
				{
					if (!clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
						clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
					}
				}
				if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
				{
					if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
						clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
					}
				}
				if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
				{
					if (!clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
						clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
					}
				}
				if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
				{
					if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
						clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
					}
				}
				// A hidden activity-log window is dropped without being closed, so the next check
				// creates a fresh visible one in its place.
				if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
				{
					if (clsMain.gobjFrmMdi.gobjfrmActivityLog.Visible == false)
					{
						clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
					}
				}
				// The new window is owned by the MDI form and kept out of the taskbar.
				if (clsMain.gobjFrmMdi.gobjfrmActivityLog == null || clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
				{
					clsMain.gobjFrmMdi.gobjfrmActivityLog = new frmActivityLog(mobjSocketLayer);
					clsMain.gobjFrmMdi.gobjfrmActivityLog.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmActivityLog.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmActivityLog.Show();
				}

				//Populate Order Details for Selected Client
				if (gobjfrmActivityLog != null)
				{
					mdtOrderDatas = GetRemoteOITableStructure();
					mdtActivityLogTempDatas = GetRemoteOITableStructure();
					// The title uses the client id stored by the last Send call. A null
					// refreshClientId throws here, and the grid is left unpopulated.
					clsMain.gobjFrmMdi.gobjfrmActivityLog.Text = " Activity Log for Client " + refreshClientId.ToString();
					// Two empty tables with the same structure are passed in, and the DataSet
					// built from them is what the window displays.
					dtSetTempDatas = PopulateTableForOrders(mdtOrderDatas, mdtActivityLogTempDatas, mlstActivityLogData);
					gobjfrmActivityLog.PopulateD2C1ActivityLogDetails(dtSetTempDatas);
				}

				// This clears only the parameter; the caller separately nulls the buffered field.
				mlstActivityLogData = null;
			}
			catch (Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "Populate_Remote_ActivityLogDetails", string.Empty, Ex, string.Empty, EnumCriticality.Information, EnumRespOutputColor.BLACK, string.Empty, EnumRequestType.ExceptionMessage);
			}
		}

		/// <summary>
		/// Same flow as Populate_Remote_ActivityLogDetails but for the old structure layout. It
		/// does not check the header code, so the pending-orders and previous-trades flags are left
		/// as they were.
		/// </summary>
		private void Populate_Remote_ActivityLogDetailsOld(List<INT_ORD_MOD_CAN_QRY_RESP_OLD> mlstActivityLogData)
		{
			DataTable mdtOrderDatas = new DataTable();
			DataTable mdtActivityLogTempDatas = new DataTable();
			DataSet dtSetTempDatas = new DataSet();
			clsVariables.gbRemoteFlag = true;

			try
			{
				clsBALCommon.gobjclsVariable.IsSpreadActivityLog = false;
				clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;

				if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
				{
					if (!clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
						clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
					}
				}
				if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
				{
					if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
						clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
					}
				}
				if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
				{
					if (!clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
						clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
					}
				}
				if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
				{
					if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
						clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
					}
				}
				if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
				{
					if (clsMain.gobjFrmMdi.gobjfrmActivityLog.Visible == false)
					{
						clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
					}
				}
				if (clsMain.gobjFrmMdi.gobjfrmActivityLog == null || clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
				{
					clsMain.gobjFrmMdi.gobjfrmActivityLog = new frmActivityLog(mobjSocketLayer);
					clsMain.gobjFrmMdi.gobjfrmActivityLog.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmActivityLog.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmActivityLog.Show();
				}

				//Populate Order Details for Selected Client
				if (gobjfrmActivityLog != null)
				{
					mdtOrderDatas = GetRemoteOITableStructure();
					mdtActivityLogTempDatas = GetRemoteOITableStructure();
					clsMain.gobjFrmMdi.gobjfrmActivityLog.Text = " Activity Log for Client " + refreshClientId.ToString();
					// The old-layout table builder maps the older structure into the same table
					// layout the activity-log window expects.
					dtSetTempDatas = PopulateTableForOrdersOld(mdtOrderDatas, mdtActivityLogTempDatas, mlstActivityLogData);
					gobjfrmActivityLog.PopulateD2C1ActivityLogDetails(dtSetTempDatas);
				}

				mlstActivityLogData = null;
			}
			catch (Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "Populate_Remote_ActivityLogDetailsOld", string.Empty, Ex, string.Empty, EnumCriticality.Information, EnumRespOutputColor.BLACK, string.Empty, EnumRequestType.ExceptionMessage);
			}

		}

		/// <summary>
		/// Net-position responses follow the same pattern: marshal to the UI thread, parse, buffer
		/// while MsgType is 'D', and display the batch on any other MsgType.
		/// </summary>
		private void mobjSocketLayer_TC_DRV_D2C1_NETPOS_QRY_RESP_Received(byte[] data)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_DRV_D2C1_NETPOS_QRY_RESP_Received), new object[] { data });
				return;
			}
			try
			{
				INT_NETPOS_QRY_RESP objOrders = new INT_NETPOS_QRY_RESP();
				objOrders = StructureFactory<INT_NETPOS_QRY_RESP>.GetStructure(data);
				objOrders.Twiddle();
				if (mlstNetPosRespData == null)
					mlstNetPosRespData = new List<INT_NETPOS_QRY_RESP>();
				mlstNetPosRespData.Add(objOrders);
				if (objOrders.MsgType != 'D')
				{
					UnloadClientQuery();
					Populate_Remote_NetPositionsDetails(mlstNetPosRespData);
					mlstNetPosRespData = null;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "mobjSocketLayer_TC_DRV_D2C1_NETPOS_QRY_RESP_Received", string.Empty, ex, string.Empty, EnumCriticality.Information, EnumRespOutputColor.BLACK, string.Empty, EnumRequestType.ExceptionMessage);
			}
		}

		/// <summary>
		/// Shows a finished net-position batch either in the net-position window or in the
		/// position-details window if one exists. A new net-position window is forced only for a
		/// direct net-position query that did not come from the pending-order path. Other callers
		/// reuse whatever window is open.
		/// </summary>
		private void Populate_Remote_NetPositionsDetails(List<INT_NETPOS_QRY_RESP> mlstNetPosRespData)
		{
			DataTable dtNetPositions = new DataTable();
			DataTable dtNetTempDatas = new DataTable();
			DataTable dtTempDatas = new DataTable();
			DataSet dtSetTempDatas = new DataSet();
			clsVariables.gbRemoteFlag = true;
			try
			{
				// A hidden net-position window reference is dropped so a later branch creates a
				// new one.
				if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
				{
					if (clsMain.gobjFrmMdi.gobjfrmNetPosition.Visible == false)
					{
						clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
					}
				}
				// For a direct net-position query, the other order windows are closed and the
				// net-position window is always rebuilt, even if one is still open and visible.
				if (clsVariables.pendingOrderNetPosition == false && clsBALCommon.gobjclsVariable.Queries == EnumQueries.NetPositionQry)
				{
					if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
					{
						if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
						{
							clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
							clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
						}
					}
					if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
					{
						if (!clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
						{
							clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
							clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
						}
					}
					if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
					{
						if (!clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
						{
							clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
							clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
						}
					}
					if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
					{
						if (!clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
						{
							clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
							clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
						}
					}
					// Both branches end with a new frmNetPosition; the else branch closes the old
					// one first so only one stays open.
					if (clsMain.gobjFrmMdi.gobjfrmNetPosition == null || clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmNetPosition = new frmNetPosition(mobjSocketLayer, mobjBcastSocketLayer);
					}
					else
					{
						clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
						clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
						clsMain.gobjFrmMdi.gobjfrmNetPosition = new frmNetPosition(mobjSocketLayer, mobjBcastSocketLayer);
					}
					clsMain.gobjFrmMdi.gobjfrmNetPosition.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmNetPosition.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmNetPosition.Show();
				}
				// When the details window exists it receives the data instead of the net-position
				// window, whether or not that window exists.
				if (gobjfrmNetPosition != null && gobjfrmViewNetPositionDetails == null)
				{
					dtNetPositions = GetRemoteNetPositionTableStructure();
					dtSetTempDatas = PopulateTableForNetPositions(dtNetPositions, mlstNetPosRespData);
					gobjfrmNetPosition.PopulateD2C1NetPositions(dtSetTempDatas);
				}
				else if (gobjfrmViewNetPositionDetails != null)
				{
					// The details window gets the same table structure and filling as the main
					// net-position window.
					dtNetPositions = GetRemoteNetPositionTableStructure();
					dtSetTempDatas = PopulateTableForNetPositions(dtNetPositions, mlstNetPosRespData);
					gobjfrmViewNetPositionDetails.PopulateD2C1NetPositions(dtSetTempDatas);
				}
				else
				{
					// Reached only when both windows are null, so a net-position window is created
					// and shown before it is filled.
					if (clsMain.gobjFrmMdi.gobjfrmNetPosition == null || clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
					{
						clsMain.gobjFrmMdi.gobjfrmNetPosition = new frmNetPosition(mobjSocketLayer, mobjBcastSocketLayer);
					}
					clsMain.gobjFrmMdi.gobjfrmNetPosition.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmNetPosition.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmNetPosition.Show();
					dtNetPositions = GetRemoteNetPositionTableStructure();
					dtSetTempDatas = PopulateTableForNetPositions(dtNetPositions, mlstNetPosRespData);
					gobjfrmNetPosition.PopulateD2C1NetPositions(dtSetTempDatas);
				}
				// Clears only the parameter; the handler nulls the buffered field after this
				// returns.
				mlstNetPosRespData = null;
			}
			catch (Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "Populate_Remote_NetPositionsDetails", string.Empty, Ex, string.Empty, EnumCriticality.Information, EnumRespOutputColor.BLACK, string.Empty, EnumRequestType.ExceptionMessage);
			}
		}

	}
}
