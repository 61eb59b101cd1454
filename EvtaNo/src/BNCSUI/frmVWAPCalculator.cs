/*
 * Works out, for one security, how much quantity could be bought or sold from the top five price
 * levels of the market-by-price book while keeping the volume-weighted average price at a target,
 * which is either the market average carried in the feed or a buy and sell price the user types.
 * RefreshData checks the chosen exchange, market type, instrument and contract, registers the
 * exchange token for broadcasts (and with the streamer in streamer modes), then sends an MBP
 * request through the MDI form. Interactive replies and later NSE or BSE broadcasts are moved onto
 * the UI thread, written into the five-row buy and sell grids, and each ends by calling
 * VWAPCalculation, which reads its inputs back from those grid cells and labels. Its results stay
 * in the cumulative quantity and price fields, which GetVWAPSnapshot packages after a grid
 * double-click raises MBP_VWAP_CALC_TO_ORDERS. Closing the form unregisters the token and detaches
 * every socket handler it attached.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using BroadcastStructures = RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace EvtaNo.BNCSUI
{
	/// <summary>
	/// Form whose constructor attaches to the socket and broadcast objects straight away, so
	/// replies and broadcasts reach it from construction, before Load has filled the combos. The
	/// MDI form keeps a reference to it in gobjfrmVWAPCalculator, which the close paths reset to
	/// null.
	/// </summary>
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmVWAPCalculator : System.Windows.Forms.Form
	{

		/// <summary>
		/// Interactive socket used only for its MBP response events; outgoing requests go through
		/// the MDI form's SendDataToOrs instead.
		/// </summary>
		clsSocketLayer mobjSocket;
		/// <summary>
		/// Broadcast handler that raises the NSE MBP and BSE market-picture events and keeps the
		/// token list changed by AddTokenIdToBcast and RemoveTokenIdFromBcast.
		/// </summary>
		clsBcastHandlerLayer mobjBroadCastSocket;
        /// <summary>
        /// A new instance is created before each streamer registration and each unregistration;
        /// only the request bytes it builds are sent from here.
        /// </summary>
        clsStreamerBCast mobjStreamerBCast;
		/// <summary>
		/// Buy grid column order: exchange, order count, quantity, price, matching the headers set
		/// in InitializeComponent and the indices the load and calculation code use.
		/// </summary>
		const short COL_BUY_EXCHANGE = 0;
		const short COL_BUY_ORDER = 1;
		const short COL_BUY_QUANTITY = 2;
		const short COL_BUY_PRICE = 3;

		/// <summary>
		/// Sell grid columns run the other way, price first and exchange last.
		/// </summary>
		const short COL_SELL_PRICE = 0;
		const short COL_SELL_QUANTITY = 1;
		const short COL_SELL_ORDER = 2;
		const short COL_SELL_EXCHANGE = 3;

		/// <summary>
		/// Parsed from the OI number of an order snapshot and handed back through GetVWAPSnapshot;
		/// stays 0 when the form was not filled from an order.
		/// </summary>
		private double mdInternalRefId;
		/// <summary>
		/// Total quantity from the last buy-side calculation; VWAPCalculation zeroes it first and
		/// sets it only when that side is computed, so a skipped or blocked side reports 0.
		/// </summary>
		private double mdBuyCumulativeQty;
		private double mdSellCumulativeQty;
		/// <summary>
		/// Price of the last ask level whose quantity went into the buy calculation; RefreshData
		/// zeroes it, but VWAPCalculation does not, so it keeps its value when a later run stops at
		/// the first level.
		/// </summary>
		private double mdBuyPrice;
		private double mdSellPrice;

		/// <summary>
		/// Static lock object, shared by every instance of the form, held while a broadcast
		/// rewrites the grid cells.
		/// </summary>
		private static object calcThread = new object();

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.GroupBox grpMktUserVWAP;
		internal TextBoxEx txtUserVWAPSell;
		internal TextBoxEx txtUserVWAPBuy;
		internal FarPoint.Win.Spread.FpSpread fpsBuy;
		internal FarPoint.Win.Spread.SheetView fpsBuy_Sheet;
		internal FarPoint.Win.Spread.FpSpread fpsSell;
		internal FarPoint.Win.Spread.SheetView fpsSell_Sheet;
		internal System.Windows.Forms.Label lblSymbol;
		internal System.Windows.Forms.Label lblInstrument;
		internal System.Windows.Forms.Label lblMktType;
		internal System.Windows.Forms.Label lblExchange;
		public ComboBoxEx cboInstType;
		private System.Windows.Forms.Label lblExpiry;
		private System.Windows.Forms.TextBox txtStrikePrice;
		private System.Windows.Forms.Label lblStrikePrice;
		private System.Windows.Forms.ComboBox cboOption;
		private System.Windows.Forms.Label lblOption;
		private System.Windows.Forms.MaskedTextBox txtExpiryDt;
		internal System.Windows.Forms.RadioButton rdoUserVWAP;
		internal System.Windows.Forms.Label lblSellVWAP;
		internal System.Windows.Forms.Label lblBuyVWAP;
		internal System.Windows.Forms.RadioButton rdoMktVWAP;
		internal System.Windows.Forms.Label lblMktVWAP;
		internal ComboBoxEx cboMktType;
		internal ComboBoxEx cboExchange;
		internal TextBoxEx txtSymbol;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.Label lblErrorMsg;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button btnExit;
		internal System.Windows.Forms.Label lblBuyCalVWAP;
		internal System.Windows.Forms.Label lblSellCalQty;
		internal System.Windows.Forms.Label lblSellCalVWAP;
		internal System.Windows.Forms.Label lblBuyCalQty;
		internal System.Windows.Forms.Label lblSellStatus;
		internal System.Windows.Forms.Label lblBuyStatus;

		/// <summary>
		/// Raised on a grid double-click when the matching side has a non-zero calculated quantity;
		/// carries a key, the MBP source kind and the order side.
		/// </summary>
		public event frmMDI.PopulateOrderFromMBP MBP_VWAP_CALC_TO_ORDERS;

		/// <summary>
		/// Set only by the order-snapshot PopulateData; when it stays empty GetVWAPSnapshot skips
		/// the client-type lookup and sends an empty pro/client value.
		/// </summary>
		private string msClientID = string.Empty;
		/// <summary>
		/// Buy/sell text copied from an order snapshot and passed back unchanged in the snapshot.
		/// </summary>
		private string mdSide = string.Empty;

		/// <summary>
		/// Exchange token returned by ValidateSecurity; broadcast records and derivative replies
		/// are matched against it, and unregistration sends it.
		/// </summary>
		private string msExchSecID = string.Empty;
		/// <summary>
		/// Symbol as typed; equity MBP replies are matched against this rather than the token.
		/// </summary>
		private string msSecID = string.Empty;
		private string msExchId = string.Empty;
		private string msInstId = string.Empty;
		/// <summary>
		/// Token for which broadcast registration last ran to completion; comparing it with a newly
		/// validated token decides whether to unregister the old one and register the new one.
		/// </summary>
		private string ExchId = string.Empty;
		private string msMktType = string.Empty;
		/// <summary>
		/// Decimal places for non-currency, non-commodity prices; F and C segments use
		/// clsVariables.DecimalSettingforCdx instead.
		/// </summary>
		private short mintDecimalCount = 2;


		/// <summary>
		/// Demands unmanaged-code permission first, so the property throws if the caller lacks it,
		/// then ORs one extra extended-style flag onto the parameters the base form builds.
		/// </summary>
		protected override  CreateParams CreateParams
		{
			get
			{

				System.Security.Permissions.SecurityPermission securityPermission = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
				securityPermission.Demand();

				CreateParams createParams = base.CreateParams;
				createParams.ExStyle |= 0x02000000;
				return createParams;
			}
		}

		/// <summary>
		/// InitializeComponent must run before InitializeResources because the latter writes text
		/// and colours into the controls it creates; events are attached last so no handler runs
		/// against missing controls.
		/// </summary>
		public frmVWAPCalculator(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
		{
			this.mobjSocket = mobjSocket;
			this.mobjBroadCastSocket = mobjBroadCastSocket;
			InitializeComponent();
			InitializeResources();
			SubscribeEvents();
		}

		/// <summary>
		/// Positions the form and fills it; any failure is logged and the form still opens.
		/// </summary>
		private void frmVWAPCalculator_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				SetFormPosition();
				PopulateData();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void SetFormPosition()
		{
			SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER_FORM);
		}

		/// <summary>
		/// GetFormSettings takes the form by ref, so it is passed through a local. Resource strings
		/// replace the designer captions, and the buy results are drawn blue and sell results red,
		/// matching the grid row colours.
		/// </summary>
		private void InitializeResources()
		{
			Form pobjForm;
			try
			{
				pobjForm = this;
				clsUICommon.GetFormSettings(ref pobjForm, clsConstantsEnums.EnumFormWindowType.EN_MDICHILD_FORM);
				this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator");
				this.lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblExchange");
				this.lblMktType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblMktType");
				this.lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblInstrument");
				this.lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblSymbol");
				this.lblExpiry.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblExpiry");
				this.lblStrikePrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblStrikePrice");
				this.lblOption.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblOption");
				this.rdoMktVWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_rdoMktVWAP");
				this.rdoUserVWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_rdoUserVWAP");
				this.lblBuyVWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblBuyVWAP");
				this.lblSellVWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblSellVWAP");
				this.lblMktVWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblMktVWAP");
				this.lblBuyStatus.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblBuyStatus");
				this.lblSellStatus.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_lblSellStatus");
				this.btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_btnRefresh");
				this.btnExit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmVWAPCalculator_btnExit");
				
				lblBuyStatus.ForeColor = Color.Blue;
				lblBuyCalQty.ForeColor = Color.Blue;
				lblBuyCalVWAP.ForeColor = Color.Blue;
				lblSellStatus.ForeColor = Color.Red;
				lblSellCalQty.ForeColor = Color.Red;
				lblSellCalVWAP.ForeColor = Color.Red;

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Restores saved column settings for each grid under its own key and stops the user
		/// reordering columns, which keeps the on-screen order matching the header layout the code
		/// writes against.
		/// </summary>
		public void InitializeSpread()
		{
			try
			{
                SettingsManager.LoadFarPointColumnSettting(fpsBuy_Sheet, "VWAPCalculatorBuy");
				fpsBuy.AllowColumnMove = false;
				fpsBuy.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;	

                SettingsManager.LoadFarPointColumnSettting(fpsSell_Sheet, "VWAPCalculatorSell");
				fpsSell.AllowColumnMove = false;
				fpsSell.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// The commodity MBP response goes to the derivative handler, so it is parsed with the
		/// derivative layout and matched by exchange token.
		/// </summary>
		private void SubscribeEvents()
		{
			this.mobjSocket.TC_INT_EQU_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
			this.mobjSocket.TC_INT_DRV_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBP_RESP);
			this.mobjSocket.TC_INT_CMD_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBP_RESP);
			this.mobjBroadCastSocket.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
			this.mobjBroadCastSocket.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
		}

		/// <summary>
		/// Delegates compare equal by target and method, so the new delegates built here remove the
		/// ones SubscribeEvents added.
		/// </summary>
		private void UnSubscribeEvents()
		{
			this.mobjSocket.TC_INT_EQU_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
			this.mobjSocket.TC_INT_DRV_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBP_RESP);
			this.mobjSocket.TC_INT_CMD_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBP_RESP);
			this.mobjBroadCastSocket.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
			this.mobjBroadCastSocket.OnMKTPICBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
		}

		/// <summary>
		/// Reads msExchId, msExchSecID, msInstId and msMktType, so it must run before RefreshData
		/// overwrites them with the new contract; with no token yet nothing was registered and
		/// nothing is sent.
		/// </summary>
		private void UnSubscribeBcastEvents()
		{
			if (msExchSecID != "")
			{
				mobjBroadCastSocket.RemoveTokenIdFromBcast(msExchId, msExchSecID, msInstId);
				if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.PROXY_STREAMER_BCAST || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER)
				{
					mobjStreamerBCast = new clsStreamerBCast();
					byte[] bytes = null;
					bytes = mobjStreamerBCast.UnRegTokenIdFromStreamer(msExchId, msExchSecID, msInstId, msMktType);
					clsMain.gobjFrmMdi.SendDataToStreamer(bytes);
				}
			}
		}

		/// <summary>
		/// The combo is sorted, so when both exchanges are enabled BSE lands at index 0 and is
		/// selected first. Setting the index raises SelectedIndexChanged, which fills the
		/// instruments; with neither exchange enabled the index assignment throws and is only
		/// logged.
		/// </summary>
		private void PopulateExchange()
		{
			try
			{
				if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv || clsVariables.gblnNSECdx)
				{
					cboExchange.Items.Add("NSE");
				}
				if (clsVariables.gblnBSE)
				{
					cboExchange.Items.Add("BSE");
				}
				cboExchange.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// PopulateInstrumentType takes the combo by ref as an object, hence the local. NSE gets
		/// equity, derivative futures and options, and currency futures and options by flag; BSE
		/// gets equity only. Selecting index 0 raises the instrument change handler, which clears
		/// the symbol and contract fields.
		/// </summary>
		private void PopulateInstrument()
		{
			try
			{
				object cboInst = this.cboInstType;
				this.cboInstType.Items.Clear();
				if (cboExchange.Text == "NSE")
				{
					if (clsVariables.gblnNSE)
					{
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref cboInst, "EQUITY", "ALL");
					}
					if (clsVariables.gblnNSEDrv)
					{
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref cboInst, "FUT", "D");
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref cboInst, "OPT", "D");
					}
					if (clsVariables.gblnNSECdx)
					{
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref cboInst, "FUT", "F");
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref cboInst, "OPT", "F");
					}
				}
				else if (cboExchange.Text == "BSE")
				{
					if (clsVariables.gblnBSE)
					{
						clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref cboInst, "EQUITY", "ALL");
					}
				}
				cboInstType.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Fixed list in a sorted combo; index 1 is NL, the default market type.
		/// </summary>
		private void PopulateMktType()
		{
			try
			{
				cboMktType.Items.Clear();
				cboMktType.Items.Add("AU");
				cboMktType.Items.Add("NL");
				cboMktType.Items.Add("OL");
				cboMktType.SelectedIndex = 1;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Loads the option types stored for the current exchange and instrument, doubling quotes
		/// in the values; with no rows the combo stays empty and nothing is selected.
		/// </summary>
		private void PopulateOptionType()
		{
			try
			{
				cboOption.Items.Clear();
				DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("select distinct OPTION_TYPE from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = '" + cboExchange.Text.Replace("'", "''") + "' and INSTRUMENT_NAME = '" + cboInstType.Text.Replace("'", "''") + "'");
				if (dt != null)
				{
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						cboOption.Items.Add(dt.Rows[i]["OPTION_TYPE"].ToString());
					}
					if (cboOption.Items.Count != 0)
					{
						cboOption.SelectedIndex = 0;
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// Grid settings come first, then exchange (which also fills instruments), market type and
		/// instruments again. The KeyPress handlers are attached here, once per Load. The symbol
		/// box is empty at this point, so the closing RefreshData stops at its symbol check and
		/// shows the prompt.
		/// </summary>
		private void PopulateData()
		{
			try
			{
				InitializeSpread();
				PopulateExchange();
				PopulateMktType();
				PopulateInstrument();
				this.rdoMktVWAP.Checked = true;
				lblErrorMsg.Text = "";
				this.txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
				this.txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength);
				RefreshData();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// Fills the form from a market-watch row and refreshes. Spread rows are refused with a
		/// message. Exchange is set before instrument and instrument before symbol, because
		/// changing the exchange reloads instruments and changing the instrument clears the symbol
		/// and contract boxes.
		/// </summary>
		public void PopulateData(MarketWatchSnapShot snapShotWatchMkt)
		{
			try
			{
				if (snapShotWatchMkt.MktType == "SS")
				{
					lblErrorMsg.Text = "Spread OI's are not allowed";
					return;
				}
				this.cboExchange.Text = snapShotWatchMkt.ExchID.Trim();
				this.cboMktType.Text = snapShotWatchMkt.MktType.Trim();
				this.cboInstType.Text = snapShotWatchMkt.InstrumentType.Trim();
				if (snapShotWatchMkt.InstrumentType.Trim() == "EQUITY")
				{
					this.txtSymbol.Text = snapShotWatchMkt.SecurityName.Trim();
				}
				else
				{
					this.txtSymbol.Text = snapShotWatchMkt.SecurityName.Trim();
					this.txtExpiryDt.Text = snapShotWatchMkt.ExpiryDate.Trim();
					// Only instruments in the options collection take a strike price and option
					// type; futures stop at the expiry date.
					if (clsBALCommon.gobjclsVariable.coll_OPTIONS[snapShotWatchMkt.InstrumentType.Trim()])
					{
						this.txtStrikePrice.Text = snapShotWatchMkt.StrikePrice.Trim();
						this.cboOption.Text = snapShotWatchMkt.OptionType.Trim();
					}
				}
				RefreshData();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Same field order as the market-watch overload, but from an order snapshot; it also keeps
		/// the client id, OI number and side, which GetVWAPSnapshot later returns with the
		/// calculated values.
		/// </summary>
		public void PopulateData(OrderSnapshot snapshotBlotter)
		{
			try
			{
				if (snapshotBlotter.mktType == "SS")
				{
					lblErrorMsg.Text = "Spread OI's are not allowed";
					return;
				}
				this.cboExchange.Text = snapshotBlotter.exch.Trim();
				this.cboMktType.Text = snapshotBlotter.mktType.Trim();
				this.cboInstType.Text = snapshotBlotter.instrument.Trim();
				if (snapshotBlotter.instrument.Trim() == "EQUITY")
				{
					this.txtSymbol.Text = snapshotBlotter.symbol.Trim();
				}
				else
				{
					this.txtSymbol.Text = snapshotBlotter.symbol.Trim();
					this.txtExpiryDt.Text = snapshotBlotter.expDt.Trim();
					if (clsBALCommon.gobjclsVariable.coll_OPTIONS[snapshotBlotter.instrument.Trim()])
					{
						this.txtStrikePrice.Text = snapshotBlotter.strPrice.Trim();
						this.cboOption.Text = snapshotBlotter.opt.Trim();
					}
				}
				msClientID = snapshotBlotter.clientId.Trim();
				mdInternalRefId = clsBALCommon.gobjclsFunction.ConvertToDouble(snapshotBlotter.OINo.Trim());
				mdSide = snapshotBlotter.buySell.Trim();
				RefreshData();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Clears both user targets, then sets which contract fields apply: equity disables expiry,
		/// strike and option; futures enable expiry only; options enable all three and reload
		/// option types. An instrument in neither collection only loses the targets.
		/// </summary>
		private void cboInstType_SelectedIndexChanged(object sender, System.EventArgs eventArgs)
		{
			try
			{
				txtUserVWAPBuy.Text = string.Empty;
				txtUserVWAPSell.Text = string.Empty;
				if (this.cboInstType.Text == "EQUITY")
				{
					txtSymbol.Text = "";
					lblExpiry.Enabled = false;
					txtExpiryDt.Text = "";
					txtExpiryDt.Enabled = false;
					lblStrikePrice.Enabled = false;
					txtStrikePrice.Text = "";
					txtStrikePrice.Enabled = false;
					lblOption.Enabled = false;
					cboOption.Items.Clear();
					cboOption.Enabled = false;
				}
				else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstType.Text])
				{
					txtSymbol.Text = "";
					lblExpiry.Enabled = true;
					txtExpiryDt.Text = "";
					txtExpiryDt.Enabled = true;
					lblStrikePrice.Enabled = false;
					txtStrikePrice.Text = "";
					txtStrikePrice.Enabled = false;
					lblOption.Enabled = false;
					cboOption.Items.Clear();
					cboOption.Enabled = false;
				}
				else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text])
				{
					txtSymbol.Text = "";
					lblExpiry.Enabled = true;
					txtExpiryDt.Text = "";
					txtExpiryDt.Enabled = true;
					lblStrikePrice.Enabled = true;
					txtStrikePrice.Text = "";
					txtStrikePrice.Enabled = true;
					lblOption.Enabled = true;
					cboOption.Enabled = true;
					PopulateOptionType();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Any exchange change rebuilds the instrument list, which in turn resets the symbol and
		/// contract fields.
		/// </summary>
		private void cboExchange_SelectedIndexChanged(object sender, System.EventArgs eventArgs)
		{
			try
			{
				PopulateInstrument();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// Double-click on the symbol box opens the shared security search.
		/// </summary>
		private void txtSymbol_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
		{
			ShowSecurityList();
		}
		/// <summary>
		/// Uses one security list form owned by the MDI form. It is tagged with the same enum value
		/// that SetSecurityDataSent checks and is given the current exchange, symbol, instrument
		/// and, for non-equity, expiry as search criteria.
		/// </summary>
		private void ShowSecurityList()
		{
			try
			{
				if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
				{
					clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.gEN_VOLATILITY_CALCULATOR;
					// A handler is attached on each open; SetSecurityDataSent detaches it after
					// one delivery.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += SetSecurityDataSent;
				    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
				    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
				    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstType.Text.ToString();
					if (cboInstType.Text.ToString() != "EQUITY")
					{
						clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = this.txtExpiryDt.Text;
						clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstType.Text.ToString();
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
				}
				else
				{
					// For an existing list form this path also enables the expiry box for
					// non-equity instruments and calls LoadForm after Show.
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.gEN_VOLATILITY_CALCULATOR;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += SetSecurityDataSent;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstType.Text;
					if (cboInstType.Text != "EQUITY")
					{
						this.txtExpiryDt.Enabled = true;
						clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = this.txtExpiryDt.Text;
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// The shared list form may be answering another form, so only a call tagged with this
		/// form's enum is taken. Exchange is copied first because changing it reloads instruments
		/// and clears the symbol. The book is not fetched here; the next RefreshData, through the
		/// Refresh button or Enter as AcceptButton, does that.
		/// </summary>
		private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
		{
			try
			{
				if ((penumForm == clsConstantsEnums.EnumForms.gEN_VOLATILITY_CALCULATOR && clsMain.gobjFrmMdi.gobjfrmSecurityList != null))
				{
					this.cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
					this.txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
					if (this.cboInstType.Text.ToString() != "EQUITY")
					{
						this.txtExpiryDt.Text = (clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry).ToString();
						this.txtStrikePrice.Text = (clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice).ToString();
						this.cboOption.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= SetSecurityDataSent;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// Manual refresh re-validates and re-requests the book even when the contract is
		/// unchanged.
		/// </summary>
		private void btnRefresh_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			RefreshData();
		}
		/// <summary>
		/// Validates the contract, moves the broadcast registration to its token if it changed, and
		/// sends an MBP request; results arrive later through the response or broadcast handlers.
		/// </summary>
		private void RefreshData()
		{
			try
			{
				string lsExchID = string.Empty;
				string lsMktType = string.Empty;
				string lsSecurityID = string.Empty;
				string lsInstrumentID = string.Empty;
				string lsExpiryDete = string.Empty;
				string lsStrikePrice = string.Empty;
				string lsOptionType = string.Empty;
				string lsExchSecID = string.Empty;
				lblErrorMsg.Text = "";
				// Both grids are reset to five blank rows before any check, so a failed check
				// leaves empty grids.
				fpsBuy_Sheet.Rows.Clear();
				fpsBuy_Sheet.Rows.Count = 5;
				fpsSell_Sheet.Rows.Clear();
				fpsSell_Sheet.Rows.Count = 5;
				// An empty symbol stops here, before the result labels and stored values are
				// reset, so they keep the previous run's numbers.
				if (txtSymbol.Text.Trim() == "")
				{
					lblErrorMsg.Text = "Please enter a Security ID";
					return;
				}
				// Clears the shown results and the stored quantities and prices used by
				// GetVWAPSnapshot.
				lblBuyCalQty.Text = "0";
				lblSellCalQty.Text = "0";
				lblBuyCalVWAP.Text = "0.00";
				lblSellCalVWAP.Text = "0.00";
				mdBuyCumulativeQty = 0;
				mdBuyCumulativeQty = 0;
				mdSellCumulativeQty = 0;
				mdSellCumulativeQty = 0;
				mdBuyPrice = 0;
				mdBuyPrice = 0;
				mdSellPrice = 0;
				mdSellPrice = 0;
				lsExchID = cboExchange.Text;
				lsMktType = cboMktType.Text;
				lsSecurityID = txtSymbol.Text.Trim();
				lsInstrumentID = cboInstType.Text;
				lsExpiryDete = txtExpiryDt.Text.Trim();
				lsStrikePrice = txtStrikePrice.Text.Trim();
				lsOptionType = cboOption.Text;
				// Futures need an expiry; options need expiry, option type and strike; equity
				// needs none of them.
				if (lsInstrumentID != "EQUITY")
				{
					if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrumentID.Trim()])
					{
						if (lsExpiryDete == "")
						{
							lblErrorMsg.Text = "Please enter Expiry Date";
							return;
						}
					}
					else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrumentID.Trim()])
					{
						if ((lsExpiryDete == "" || lsOptionType == "" || lsStrikePrice == ""))
						{
							lblErrorMsg.Text = "Please enter all fields";
							return;
						}
					}
				}
				// ValidateSecurity returns the exchange token through the ref argument; on failure
				// the previous contract and its registration are kept.
				if (clsBALCommon.gobjclsFunction.ValidateSecurity(lsSecurityID, lsInstrumentID, lsExpiryDete, lsOptionType, lsStrikePrice, lsExchID, ref lsExchSecID) == false)
				{
					lblErrorMsg.Text = "Invalid Security ID on " + lsExchID;
					return;
				}
				// The old token is dropped while the ms fields still describe it; they are
				// overwritten just below.
				if (ExchId != lsExchSecID)
				{
					UnSubscribeBcastEvents();
				}
				msExchSecID = lsExchSecID;
				msSecID = lsSecurityID;
				msExchId = lsExchID;
				msInstId = lsInstrumentID;
				msMktType = lsMktType;
				#region "Streamer MBP Registration"
				string lssegment = string.Empty;
				int lnCnt = 0;
				int liIDCnt = 0;
				// The streamer object is recreated on every refresh, even when no registration
				// follows.
				mobjStreamerBCast = new clsStreamerBCast();
				// Registration runs only for a token not registered yet, so repeated refreshes of
				// one contract do not register it twice.
				if (ExchId != msExchSecID)
				{
					mobjBroadCastSocket.AddTokenIdToBcast(lsExchID, msExchSecID, msInstId);
					if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.PROXY_STREAMER_BCAST || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER)
					{
						//using Streamer Thread
						lssegment = clsBALCommon.gobjclsVariable.GetSegment[msInstId];
						// Returns 1 when the token is new to the streamer MBP collection; any
						// other value skips the streamer request.
						lnCnt = mobjStreamerBCast.AddTokenToMBPColl(msExchId, lssegment, msExchSecID);
						if (lnCnt == 1)//new token added
						{
                            //remove existing token if limit exceeds
                            liIDCnt = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
							// The combined token and MBP registrations are checked against
							// SecuritiesAllowed. With 50 allowed, a count of 61 removes the new
							// token, shows the limit message and returns before the MBP request;
							// 55 moves it into the buffer collection instead; 60 matches neither
							// branch and it stays registered.
							if (liIDCnt > clsVariables.SecuritiesAllowed + 10)
							{
								lnCnt = mobjStreamerBCast.RemoveTokenFromMBPColl(msExchId, lssegment, msExchSecID);
								clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								return;
							}
							else if (liIDCnt > clsVariables.SecuritiesAllowed && (liIDCnt < clsVariables.SecuritiesAllowed + 10))
							{
								// The token leaves the MBP collection for the buffer collection,
								// and the buffer call's result decides whether the streamer is
								// told.
								lnCnt = mobjStreamerBCast.RemoveTokenFromMBPColl(msExchId, lssegment, msExchSecID);
								lnCnt = mobjStreamerBCast.AddtoBufferColl(msExchId, lssegment, msExchSecID);
							}
							//send to streamer
							if (lnCnt == 1)//new token added
							{
								byte[] bytes = null;
								// Sends a register request, marked by "R", for the new token's
								// segment.
								bytes = mobjStreamerBCast.StreamerMBPRegUnRegRequest(msExchId, lssegment, msExchSecID, "R");
								clsMain.gobjFrmMdi.SendDataToStreamer(bytes);
							}
						}
					}
					// Recorded only when this path completes; the over-limit return skips it, so
					// the next refresh tries registration again.
					ExchId = msExchSecID;
				}
				#endregion
				// Sent whether or not the token changed, so each refresh asks for a fresh book
				// snapshot.
				SendRequestMBP(lsExchID, lsInstrumentID, lsMktType, lsSecurityID);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Builds and sends one MBP request. Equity sends the symbol as the security id; other
		/// instruments send the token in msExchSecID, which RefreshData sets before calling here.
		/// </summary>
		private void SendRequestMBP(string lsExchID, string lsInstrumentID, string lsMktType, string lsSecurityID)
		{
			try
			{
				InteractiveStructure.INT_MBP_REQ lstMBPReq;
				lstMBPReq = new InteractiveStructure.INT_MBP_REQ();
				// Fixed-width character fields: six for the exchange, thirty for the security id
				// and five for the market type.
				lstMBPReq.IntReqHeader.ExcgId = lsExchID.PadRight(6).ToCharArray();
				// The length is the marshalled size of the whole request structure.
				lstMBPReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(lstMBPReq);
				lstMBPReq.IntReqHeader.SeqNo = 1000;
				lstMBPReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
				lstMBPReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
				if (lsInstrumentID == "EQUITY")
				{
					lstMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(-6617);
					lstMBPReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
					lstMBPReq.SecurityId = lsSecurityID.PadRight(30).ToCharArray();
				}
				else
				{
					// Instruments whose segment is F use one segment letter and all other
					// non-equity instruments use D; both share the same transaction code.
					if ((clsBALCommon.gobjclsVariable.GetSegment[lsInstrumentID] == "F"))
					{
						lstMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(-6603);
						lstMBPReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
						lstMBPReq.SecurityId = msExchSecID.PadRight(30).ToCharArray();
					}
					else
					{
						lstMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(-6603);
						lstMBPReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
						lstMBPReq.SecurityId = msExchSecID.PadRight(30).ToCharArray();
					}
				}
				lstMBPReq.MktType = lsMktType.PadRight(5).ToCharArray();
				// Twiddle runs after every field is set and before RawSerialize, matching the
				// twiddle call the reply path makes after converting the bytes.
				lstMBPReq.Twiddle();
				Byte[] bytesToSend = null;
				bytesToSend = clsBALCommon.RawSerialize(lstMBPReq);
				clsMain.gobjFrmMdi.SendDataToOrs(bytesToSend);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Lets a reply arriving on a socket thread be re-sent to the UI thread with the same
		/// bytes.
		/// </summary>
		private delegate void MBPResponse(Byte[] bytes);
		/// <summary>
		/// Invoke is synchronous, so the socket thread waits while the grids are filled on the UI
		/// thread.
		/// </summary>
		private void mobjSocket_TC_INT_EQU_MBP_RESP(byte[] pRelayDataReceived)
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new MBPResponse(mobjSocket_TC_INT_EQU_MBP_RESP), new object[] { pRelayDataReceived });
					return;
				}
				LoadExchData(pRelayDataReceived);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Parses an equity MBP reply and drops it unless the error id is zero and the exchange,
		/// symbol and market type all match the current selection. Records 0 to 4 are bid levels
		/// and 5 to 9 ask levels. A zero field leaves the cell's earlier text, and the exchange
		/// column is filled only when the level has quantity.
		/// </summary>
		private void LoadExchData(Byte[] pRelayDataReceived)
		{
			try
			{
				InteractiveStructure.INT_MBP_RESP lstreqreply;
				lstreqreply = new InteractiveStructure.INT_MBP_RESP();
				string lsExchId = string.Empty;
				string lsMktType = string.Empty;

				int recCnt = 0;
				// Ask levels start at record 5, after the five bid levels.
				int offset = 5;
				lstreqreply = (InteractiveStructure.INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, lstreqreply.GetType());
				lstreqreply.twiddle();
				lsExchId = cboExchange.Text;
				lsMktType = cboMktType.Text;

				if (lstreqreply.IntRespHeader.ErrorId != 0)
				{
					return;
				}
				if (clsBALCommon.gobjclsFunction.getString(lstreqreply.IntRespHeader.ExcgId) != lsExchId)
				{
					return;
				}
				if (clsBALCommon.gobjclsFunction.getString(lstreqreply.SecIDToken.strSettler) != msSecID)
				{
					return;
				}
				// The reply carries a book type, converted to a market-type string before
				// comparing with the combo.
				if (clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(lstreqreply.BookType.ToString()) != lsMktType)
				{
					return;
				}
				for (int i = 0; i <= 4; i++)
				{
					fpsBuy_Sheet.Rows[i].ForeColor = Color.Blue;
					if (lstreqreply.MBPRecords[recCnt].NoOfOrders != 0)
					{
						fpsBuy_Sheet.Cells[i, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[recCnt].NoOfOrders.ToString(), 0);
					}
					if (lstreqreply.MBPRecords[recCnt].Qty != 0)
					{
						fpsBuy_Sheet.Cells[i, 2].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[recCnt].Qty.ToString(), 0);
						fpsBuy_Sheet.Cells[i, 0].Text = clsBALCommon.gobjclsFunction.getString(lstreqreply.IntRespHeader.ExcgId);
					}
					if (lstreqreply.MBPRecords[recCnt].Price != 0)
					{
						fpsBuy_Sheet.Cells[i, 3].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[recCnt].Price.ToString(), 2);
					}
					recCnt++;
					fpsSell_Sheet.Rows[i].ForeColor = Color.Red;
					if (lstreqreply.MBPRecords[offset].Price != 0)
					{
						fpsSell_Sheet.Cells[i, 0].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[offset].Price.ToString(), 2);
					}
					if (lstreqreply.MBPRecords[offset].Qty != 0)
					{
						fpsSell_Sheet.Cells[i, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[offset].Qty.ToString(), 0);
						fpsSell_Sheet.Cells[i, 3].Text = clsBALCommon.gobjclsFunction.getString(lstreqreply.IntRespHeader.ExcgId);
					}
					if (lstreqreply.MBPRecords[offset].NoOfOrders != 0)
					{
						fpsSell_Sheet.Cells[i, 2].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[offset].NoOfOrders.ToString(), 0);
					}
					offset++;
				}
				// Segment F shows the market average with four decimals, all others with two; the
				// label is then read back as the market target.
				if ((lstreqreply.IntRespHeader.Segment.ToString() == "F"))
				{
					lblMktVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.AverageTradePrice.ToString(), 4);
				}
				else
				{
					lblMktVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.AverageTradePrice.ToString(), 2);
				}
				VWAPCalculation();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Handles both derivative and commodity replies; same UI-thread move as the equity
		/// handler.
		/// </summary>
		private void mobjSocket_TC_INT_DRV_MBP_RESP(byte[] pRelayDataReceived)
		{
			try
			{
				if (this.InvokeRequired)
				{
					this.Invoke(new MBPResponse(mobjSocket_TC_INT_DRV_MBP_RESP), new object[] { pRelayDataReceived });
					return;
				}
				LoadExchDrvData(pRelayDataReceived);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Same layout and filters as LoadExchData, but matched on the exchange token, with counts
		/// and quantities written unformatted and prices using the currency decimal setting for
		/// segment F and mintDecimalCount otherwise.
		/// </summary>
		private void LoadExchDrvData(Byte[] pRelayDataReceived)
		{
			try
			{
				InteractiveStructure.INT_MBP_RESP lstreqreply;
				lstreqreply = new InteractiveStructure.INT_MBP_RESP();
				string lsExchId = string.Empty;
				string lsMktType = string.Empty;
				int i, recCnt = 0;
				int offset = 5;
				lstreqreply = (InteractiveStructure.INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, lstreqreply.GetType());
				lstreqreply.twiddle();
				lsExchId = cboExchange.Text;
				lsMktType = cboMktType.Text;
				if (lstreqreply.IntRespHeader.ErrorId != 0)
				{
					return;
				}
				if (clsBALCommon.gobjclsFunction.getString(lstreqreply.IntRespHeader.ExcgId) != lsExchId)
				{
					return;
				}
				if (clsBALCommon.gobjclsFunction.getString(lstreqreply.SecIDToken.strSettler) != msExchSecID)
				{
					return;
				}
				if (clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(lstreqreply.BookType.ToString()) != lsMktType)
				{
					return;
				}
				for (i = 0; i <= 4; i++)
				{
					fpsBuy_Sheet.Rows[recCnt].ForeColor = Color.Blue;
					if (lstreqreply.MBPRecords[i].NoOfOrders != 0)
					{
						fpsBuy_Sheet.Cells[recCnt, 1].Text = lstreqreply.MBPRecords[i].NoOfOrders.ToString();
					}
					if (lstreqreply.MBPRecords[i].Qty != 0)
					{
						fpsBuy_Sheet.Cells[recCnt, 2].Text = (lstreqreply.MBPRecords[i].Qty).ToString();
						fpsBuy_Sheet.Cells[recCnt, 0].Text = clsBALCommon.gobjclsFunction.getString(lstreqreply.IntRespHeader.ExcgId);
					}
					if (lstreqreply.MBPRecords[i].Price != 0)
					{
						if (lstreqreply.IntRespHeader.Segment.ToString() == "F")
						{
							fpsBuy_Sheet.Cells[recCnt, 3].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[i].Price.ToString(), clsVariables.DecimalSettingforCdx);
						}
						else
						{
							fpsBuy_Sheet.Cells[recCnt, 3].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[i].Price.ToString(), mintDecimalCount);
						}
					}
					fpsSell_Sheet.Rows[recCnt].ForeColor = Color.Red;
					if (lstreqreply.MBPRecords[i + offset].Price != 0)
					{
						if (lstreqreply.IntRespHeader.Segment.ToString() == "F")
						{
							fpsSell_Sheet.Cells[recCnt, 0].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[i + offset].Price.ToString(), clsVariables.DecimalSettingforCdx);
						}
						else
						{
							fpsSell_Sheet.Cells[recCnt, 0].Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.MBPRecords[i + offset].Price.ToString(), mintDecimalCount);
						}
					}
					if (lstreqreply.MBPRecords[i + offset].Qty != 0)
					{
						fpsSell_Sheet.Cells[recCnt, 1].Text = (lstreqreply.MBPRecords[i + offset].Qty).ToString();
						fpsSell_Sheet.Cells[recCnt, 3].Text = clsBALCommon.gobjclsFunction.getString(lstreqreply.IntRespHeader.ExcgId);
					}
					if (lstreqreply.MBPRecords[i + offset].NoOfOrders != 0)
					{
						fpsSell_Sheet.Cells[recCnt, 2].Text = lstreqreply.MBPRecords[i + offset].NoOfOrders.ToString();
					}
					recCnt++;
				}
				if ((lstreqreply.IntRespHeader.Segment.ToString() == "F"))
				{
					lblMktVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.AverageTradePrice.ToString(), clsVariables.DecimalSettingforCdx);
				}
				else
				{
					lblMktVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lstreqreply.AverageTradePrice.ToString(), 2);
				}
				VWAPCalculation();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Runs once per refresh reply or broadcast, reading prices and quantities back from the
		/// grid cell text. For a buy target it walks the ask levels best first, taking each whole
		/// level priced at or below the target and then just enough of the first dearer level to
		/// bring the average up to the target; the sell side walks the bids the same way from
		/// above. The counted quantity and average are shown, and each side is marked reached or
		/// short.
		/// </summary>
		private void VWAPCalculation()
		{
			try
			{
				double expMktVWAPBuy = 0;
				double expMktVWAPSell = 0;
				double marketPriceBuy = 0;
				double marketQtyBuy = 0;
				double calVWAPBuy = 0;
				double calQtyBuy = 0;
				double numVWAPBuy = 0;
				double denVWAPBuy = 0;
				double maxQtyVWAP = 0;
				bool buyVWAPPossible = false;
				bool sellVWAPPossible = false;
				// Zeroed each run so a side that is skipped or blocked reports 0 to
				// GetVWAPSnapshot.
				mdBuyCumulativeQty = 0;
				mdSellCumulativeQty = 0;
				this.lblErrorMsg.Text = "";

				if (rdoUserVWAP.Checked)
				{
					// User mode needs at least one target; a side left blank hides its results and
					// counts as reached, so only the filled side can report short depth.
					if (txtUserVWAPBuy.Text.Trim() == "" && txtUserVWAPSell.Text.Trim() == "")
					{
						this.lblErrorMsg.Text = "Please enter the desired VWAP";
						return;
					}
					if (txtUserVWAPBuy.Text.Trim() != "")
					{
						// A typed target of zero or less stops the run before either side is
						// computed.
						if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtUserVWAPBuy.Text) <= 0)
						{
							this.lblErrorMsg.Text = "The desired Buy VWAP cannot be 0 or less than 0";
							return;
						}
						this.lblBuyCalVWAP.Visible = true;
						this.lblBuyCalQty.Visible = true;
						this.lblBuyStatus.Visible = true;
						expMktVWAPBuy = clsBALCommon.gobjclsFunction.ConvertToDouble(txtUserVWAPBuy.Text.Trim());
					}
					else
					{
						this.lblBuyCalVWAP.Visible = false;
						this.lblBuyCalQty.Visible = false;
						this.lblBuyStatus.Visible = false;
						buyVWAPPossible = true; //No Buy vwap checks required
					}
					if (txtUserVWAPSell.Text.Trim() != "")
					{
						if (clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtUserVWAPSell.Text) <= 0)
						{
							this.lblErrorMsg.Text = "The desired Sell VWAP cannot be 0 or less than 0";
							return;
						}
						this.lblSellCalVWAP.Visible = true;
						this.lblSellCalQty.Visible = true;
						this.lblSellStatus.Visible = true;
						expMktVWAPSell = clsBALCommon.gobjclsFunction.ConvertToDouble(txtUserVWAPSell.Text.Trim());
					}
					else
					{
						this.lblSellCalVWAP.Visible = false;
						this.lblSellCalQty.Visible = false;
						this.lblSellStatus.Visible = false;
						sellVWAPPossible = true; //No sell vwap checks required
					}
				}
				else if (rdoMktVWAP.Checked)
				{
					this.lblBuyCalVWAP.Visible = true;
					this.lblBuyCalQty.Visible = true;
					this.lblBuyStatus.Visible = true;
					this.lblSellCalVWAP.Visible = true;
					this.lblSellCalQty.Visible = true;
					this.lblSellStatus.Visible = true;
					// Market mode needs a market average in the label; without one nothing is
					// computed and only the prompt is shown.
					if (lblMktVWAP.Text.Trim() == "")
					{
						this.lblErrorMsg.Text = "Market VWAP not available at this time";
						return;
					}
					// Market mode uses the same average as both the buy and the sell target.
					expMktVWAPBuy = clsBALCommon.gobjclsFunction.ConvertToDouble(this.lblMktVWAP.Text.Trim());
					expMktVWAPSell = clsBALCommon.gobjclsFunction.ConvertToDouble(this.lblMktVWAP.Text.Trim());
				}
				string lsSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInstType.Text];
				// A zero target skips the side, leaving its flag false, so the final message
				// reports insufficient depth for it.
				if (expMktVWAPBuy != 0)
				{
					// Buying takes from the ask side, so the sell grid is read: price from column
					// 0 and quantity from column 1.
					for (int i = 0; i < fpsSell_Sheet.NonEmptyRowCount; i++)
					{
						marketPriceBuy = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[i, 0].Text.Trim());
						marketQtyBuy = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSell_Sheet.Cells[i, 1].Text.Trim());
						// When the best ask is already above the target no purchase can average
						// down to it; the result is hidden and the side is marked reached so no
						// depth error is shown.
						if (i == 0 && marketPriceBuy > expMktVWAPBuy)
						{
							this.lblBuyCalQty.Text = "0";
							this.lblBuyCalQty.Visible = false;
							this.lblBuyCalVWAP.Visible = false;
							this.lblBuyStatus.Text = "No Security can be Bought at Specified VWAP";
							buyVWAPPossible = true; //No VWAP check can be done
							break;
						}
						// A level at or below the target keeps the average at or below it, so its
						// whole quantity is taken.
						if ((marketPriceBuy <= expMktVWAPBuy))
						{
							numVWAPBuy += (marketPriceBuy * marketQtyBuy);
							denVWAPBuy += marketQtyBuy;
							mdBuyPrice = marketPriceBuy;
						}
						else
						{
							// With nothing taken yet there is no average to raise, and the walk
							// ends.
							if (denVWAPBuy > 0)
							{
								calVWAPBuy = (numVWAPBuy / denVWAPBuy);
							}
							else
							{
								calVWAPBuy = 0;
								break;
							}
							// Solving (num + p*q) / (den + q) = T for q gives q = (T - avg) * den
							// / (p - T). Asks 100 x 10 and 102 x 20 with target 101: avg 100, (101
							// - 100) * 10 = 10, 10 / (102 - 101) = 10.
							maxQtyVWAP = ((expMktVWAPBuy - calVWAPBuy) * denVWAPBuy);
							if (!(maxQtyVWAP > 0))
							{
								break;
							}
							// The part quantity is rounded to whole units.
							maxQtyVWAP = (Math.Round(maxQtyVWAP / (marketPriceBuy - expMktVWAPBuy)));
							// The part fits inside this level, so it is added and the walk stops;
							// in the example 10 of 20 gives (1000 + 1020) / 20 = 101.
							if (maxQtyVWAP <= marketQtyBuy)
							{
								numVWAPBuy += (marketPriceBuy * maxQtyVWAP);
								denVWAPBuy += maxQtyVWAP;
								mdBuyPrice = marketPriceBuy;
								break;
							}
							else
							{
								// The level is too small to reach the target, so all of it is
								// taken and the next dearer level is tried.
								numVWAPBuy += (marketPriceBuy * marketQtyBuy);
								denVWAPBuy += marketQtyBuy;
								mdBuyPrice = marketPriceBuy;
							}
						}
					}
					if (buyVWAPPossible == false)
					{
						if (denVWAPBuy > 0)
						{
							calVWAPBuy = (numVWAPBuy / denVWAPBuy);
							calVWAPBuy = (Math.Round(calVWAPBuy, 4));
						}
						else
						{
							calVWAPBuy = 0;
						}
						// The side counts as reached only when the average, rounded to 4 places,
						// equals the target rounded to 4. When the five visible levels run out
						// before the average climbs to the target, the two differ and the side is
						// reported as having insufficient depth.
						buyVWAPPossible = (calVWAPBuy == Math.Round(expMktVWAPBuy, 4));
						this.lblBuyCalQty.Visible = true;
						this.lblBuyCalVWAP.Visible = true;
						// The shown quantity is the total units taken across levels, 20 in the
						// example above.
						calQtyBuy = (denVWAPBuy);
						this.lblBuyCalQty.Text = Convert.ToString(calQtyBuy);
						// Currency and commodity segments show the average with the configured
						// currency decimals, others with mintDecimalCount.
						if (lsSegment == "F" || lsSegment == "C")
						{
							lblBuyCalVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(calVWAPBuy.ToString(), clsVariables.DecimalSettingforCdx);
						}
						else
						{
							lblBuyCalVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(calVWAPBuy.ToString(), mintDecimalCount);
						}
						this.lblBuyStatus.Text = "Quantity can be Bought at a VWAP of";
						mdBuyCumulativeQty = calQtyBuy;
					}
				}
				// Selling mirrors the buy walk against the bid grid, reusing the same locals after
				// zeroing them.
				if (expMktVWAPSell != 0)
				{
					marketPriceBuy = 0;
					marketQtyBuy = 0;
					calVWAPBuy = 0;
					calQtyBuy = 0;
					numVWAPBuy = 0;
					denVWAPBuy = 0;
					maxQtyVWAP = 0;
					// Bid price comes from column 3 and quantity from column 2 of the buy grid.
					for (int i = 0; i < fpsBuy_Sheet.NonEmptyRowCount; i++)
					{
						marketPriceBuy = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[i, 3].Text.Trim());
						marketQtyBuy = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsBuy_Sheet.Cells[i, 2].Text.Trim());
						// A best bid below the sell target means nothing can be sold at that
						// average or better; the side is marked reached so no depth error is
						// shown.
						if (i == 0 && marketPriceBuy < expMktVWAPSell)
						{
							this.lblSellCalQty.Text = "0";
							this.lblSellCalQty.Visible = false;
							this.lblSellCalVWAP.Visible = false;
							this.lblSellStatus.Text = "No Security can be Sold at Specified VWAP";
							sellVWAPPossible = true; //No VWAP check can be done
							break;
						}
						if ((marketPriceBuy >= expMktVWAPSell))
						{
							numVWAPBuy += (marketPriceBuy * marketQtyBuy);
							denVWAPBuy += marketQtyBuy;
							mdSellPrice = marketPriceBuy;
						}
						else
						{
							if (denVWAPBuy > 0)
							{
								calVWAPBuy = (numVWAPBuy / denVWAPBuy);
							}
							else
							{
								calVWAPBuy = 0;
								break;
							}
							// Mirror of the buy formula: q = (avg - T) * den / (T - p). Bids 100 x
							// 10 and 98 x 30 with target 99: (100 - 99) * 10 = 10, 10 / (99 - 98)
							// = 10, giving (1000 + 980) / 20 = 99.
							maxQtyVWAP = ((calVWAPBuy - expMktVWAPSell) * denVWAPBuy);
							if (!(maxQtyVWAP > 0))
							{
								break;
							}
							maxQtyVWAP = (Math.Round(maxQtyVWAP / (expMktVWAPSell - marketPriceBuy)));
							if (maxQtyVWAP <= marketQtyBuy)
							{
								numVWAPBuy += (marketPriceBuy * maxQtyVWAP);
								denVWAPBuy += maxQtyVWAP;
								mdSellPrice = marketPriceBuy;
								break;
							}
							else
							{
								numVWAPBuy += (marketPriceBuy * marketQtyBuy);
								denVWAPBuy += marketQtyBuy;
								mdSellPrice = marketPriceBuy;
							}
						}
					}
					if (sellVWAPPossible == false)
					{
						if (denVWAPBuy > 0)
						{
							calVWAPBuy = (numVWAPBuy / denVWAPBuy);
							calVWAPBuy = (Math.Round(calVWAPBuy, 4));
						}
						else
						{
							calVWAPBuy = 0;
						}
						sellVWAPPossible = (calVWAPBuy == Math.Round(expMktVWAPSell, 4));
						this.lblSellCalQty.Visible = true;
						this.lblSellCalVWAP.Visible = true;
						calQtyBuy = (denVWAPBuy);
						this.lblSellCalQty.Text = Convert.ToString(calQtyBuy);
						if (lsSegment == "F" || lsSegment == "C")
						{
							lblSellCalVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(calVWAPBuy.ToString(), clsVariables.DecimalSettingforCdx);
						}
						else
						{
							lblSellCalVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(calVWAPBuy.ToString(), mintDecimalCount);
						}
						this.lblSellStatus.Text = "Quantity can be Sold at a VWAP of";
						mdSellCumulativeQty = calQtyBuy;
					}
				}
				// The two flags map to one message: both reached clears it, otherwise it names the
				// side or sides that ran out of depth.
				if (buyVWAPPossible && sellVWAPPossible)
				{
					this.lblErrorMsg.Text = "";
				}
				else if (buyVWAPPossible && sellVWAPPossible == false)
				{
					this.lblErrorMsg.Text = "Insufficient Market Depth for Selling";
				}
				else if (buyVWAPPossible == false && sellVWAPPossible)
				{
					this.lblErrorMsg.Text = "Insufficient Market Depth for Buying";
				}
				else
				{
					this.lblErrorMsg.Text = "Insufficient Depth for both Buying and Selling";
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		/// <summary>
		/// Forwards an NSE MBP broadcast to the update routine, which handles the thread switch.
		/// </summary>
		private void mobjBroadCastSocket_OnMBPBcastArrival(BroadcastStructures.INT_MBP_BCAST MBP)
		{
			UpdateFromNSEBroadcast(MBP);
		}
		private delegate void BcastResponseNSE(BroadcastStructures.INT_MBP_BCAST lobjMBP);
		/// <summary>
		/// BeginInvoke queues the update and returns, so the broadcast thread does not wait on the
		/// UI. Every record whose token matches msExchSecID rewrites all five rows of both grids,
		/// then sets the market average and recalculates.
		/// </summary>
		private void UpdateFromNSEBroadcast(BroadcastStructures.INT_MBP_BCAST lobjMBP)
		{
			try
			{
				string lsExchID = string.Empty;
				short offset = 0;
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new BcastResponseNSE(UpdateFromNSEBroadcast), new object[] { lobjMBP });
					return;
				}
				lsExchID = cboExchange.Text;
				string lsSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInstType.Text.Trim()];
				for (int i = 0; i < lobjMBP.NoOfRecords; i++)
				{
					if (lobjMBP.MboMbpData[i].Token_Id.ToString() == msExchSecID)
					{
						// The grid cells are rewritten while the shared static lock is held; the
						// label update and calculation run after it is released.
						Monitor.Enter(calcThread);
						for (int j = 0; j < 5; j++)
						{
							if (lsSegment == "F" || lsSegment == "C")
							{
								fpsBuy_Sheet.Rows[offset].ForeColor = Color.Blue;
								// The exchange column is filled only when the formatted quantity
								// is not blank.
								if (clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString(), 0).Trim() != "")
								{
									fpsBuy_Sheet.Cells[offset, 0].Text = lsExchID;
								}
								fpsBuy_Sheet.Cells[offset, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyNoOfOrders.ToString(), 0);
								fpsBuy_Sheet.Cells[offset, 2].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString(), 0);
								fpsBuy_Sheet.Cells[offset, 3].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyPrice.ToString(), clsVariables.DecimalSettingforCdx);
								offset++;
							}
							else
							{
								fpsBuy_Sheet.Rows[offset].ForeColor = Color.Blue;
								if (clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString(), 0).Trim() != "")
								{
									fpsBuy_Sheet.Cells[offset, 0].Text = lsExchID;
								}
								fpsBuy_Sheet.Cells[offset, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyNoOfOrders.ToString(), 0);
								fpsBuy_Sheet.Cells[offset, 2].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString(), 0);
								fpsBuy_Sheet.Cells[offset, 3].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyPrice.ToString(), mintDecimalCount);
								offset++;
							}
						}
						// The row index restarts at zero for the sell grid.
						offset = 0;
						for (int j = 0; j < 5; j++)
						{
							fpsSell_Sheet.Rows[offset].ForeColor = Color.Red;
							if (lsSegment == "F" || lsSegment == "C")
							{
								// Sell prices use four decimals for F and C segments and two
								// otherwise, while buy prices use the configured settings.
								fpsSell_Sheet.Cells[offset, 0].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellPrice.ToString(), 4);
							}
							else
							{
								fpsSell_Sheet.Cells[offset, 0].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellPrice.ToString(), 2);
							}
							fpsSell_Sheet.Cells[offset, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellQty.ToString(), 0);
							fpsSell_Sheet.Cells[offset, 2].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellNoOfOrders.ToString(), 0);
							if (clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellQty.ToString(), 0).Trim() != "")
							{
								fpsSell_Sheet.Cells[offset, 3].Text = lsExchID;
							}
							offset++;
						}
						Monitor.Exit(calcThread);
						if (lsSegment == "F" || lsSegment == "C")
						{
							lblMktVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].AverageTradePrice.ToString(), 4);
						}
						else
						{
							lblMktVWAP.Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].AverageTradePrice.ToString(), 2);
						}
						VWAPCalculation();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}
		private void mobjBroadCastSocket_OnMKTPICBcastArrival(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
		{
			UpdateFromBSEBroadcast(MKT_PIC);
		}
		private delegate void BcastResponseBSE(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP);
		/// <summary>
		/// Same flow as the NSE update for a BSE market picture. These records carry no order
		/// counts, so that column shows "-", and the weighted average goes into the label
		/// unformatted before the calculation reads it back.
		/// </summary>
		private void UpdateFromBSEBroadcast(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
		{
			try
			{
				string lsExchID = string.Empty;
				short offset = 0;
				if (this.InvokeRequired)
				{
					this.BeginInvoke(new BcastResponseBSE(UpdateFromBSEBroadcast), new object[] { lobjMBP });
					return;
				}
				lsExchID = cboExchange.Text;
				for (int i = 0; i < lobjMBP.NoOfRecords; i++)
				{
					if (lobjMBP.MboMbpData[i].Token_Id.ToString() == msExchSecID)
					{
						Monitor.Enter(calcThread);
						for (int j = 0; j < 5; j++)
						{
							fpsBuy_Sheet.Rows[offset].ForeColor = Color.Blue;
							fpsBuy_Sheet.Cells[offset, 1].Text = "-";
							fpsBuy_Sheet.Cells[offset, 2].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString(), 0);
							fpsBuy_Sheet.Cells[offset, 3].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyPrice.ToString(), 2);
							if (clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString(), 0) != "")
							{
								fpsBuy_Sheet.Cells[offset, 0].Text = lsExchID;
							}
							offset++;
						}
						offset = 0;
						for (int j = 0; j < 5; j++)
						{
							fpsSell_Sheet.Rows[offset].ForeColor = Color.Red;
							fpsSell_Sheet.Cells[offset, 0].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellPrice.ToString(), 2);
							fpsSell_Sheet.Cells[offset, 1].Text = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellQty.ToString(), 0);
							fpsSell_Sheet.Cells[offset, 2].Text = "-";
							if (clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellQty.ToString(), 0) != "")
							{
								fpsSell_Sheet.Cells[offset, 3].Text = lsExchID;
							}
							offset++;
						}
						Monitor.Exit(calcThread);
						lblMktVWAP.Text = (lobjMBP.MboMbpData[i].WeightedAverage).ToString();
						VWAPCalculation();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// A bid is what a seller hits, so a double-click on the buy grid asks for a SELL order,
		/// and only once a sell quantity has been calculated.
		/// </summary>
		private void fpsBuy_DoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			try
			{
				if (lblSellCalQty.Text == "" || lblSellCalQty.Text == "0")
				{
					return;
				}
				if (MBP_VWAP_CALC_TO_ORDERS != null)
				{
					MBP_VWAP_CALC_TO_ORDERS(sender, new KeyEventArgs(Keys.F2) , clsConstantsEnums.EnumMBP.MBP_VWAP, clsConstantsEnums.EnumOrderSide.SELL);
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}

		}

		/// <summary>
		/// Mirror of the buy-grid handler: an ask double-click asks for a BUY order when a buy
		/// quantity exists.
		/// </summary>
		private void fpsSell_DoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			try
			{
				if (lblBuyCalQty.Text == "" || lblBuyCalQty.Text == "0")
				{
					return;
				}
				if (MBP_VWAP_CALC_TO_ORDERS != null)
				{
					MBP_VWAP_CALC_TO_ORDERS(sender, new KeyEventArgs(Keys.F1), clsConstantsEnums.EnumMBP.MBP_VWAP, clsConstantsEnums.EnumOrderSide.BUY);
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}

		}

		/// <summary>
		/// Packages the contract, the stored results and any order details for the order screen. An
		/// empty exchID tells the caller the book type or client type lookup failed, and
		/// lblErrorMsg says which.
		/// </summary>
		public MBPSnapshot GetVWAPSnapshot(clsConstantsEnums.EnumOrderSide Side)
		{
			MBPSnapshot objMbpVwapSnapShot = new MBPSnapshot();
			try
			{
				string strTemp = string.Empty;
				lblErrorMsg.Text = "";
				objMbpVwapSnapShot.exchID = cboExchange.Text;
				if (cboInstType.Text == "EQUITY")
				{
					// Book types come from the equity or derivative master depending on the
					// instrument, keyed by exchange and market type.
					strTemp = "select BTM_BOOK_TYPE from EQUITY_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID = '" + cboExchange.Text.Replace("'", "''") + "' and BTM_EMM_MKT_TYPE = '" + cboMktType.Text.Replace("'", "''") + "'";
				}
				else
				{
					strTemp = "select BTM_BOOK_TYPE from DRV_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID = '" + cboExchange.Text.Replace("'", "''") + "' and BTM_EMM_MKT_TYPE = '" + cboMktType.Text.Replace("'", "''") + "'";
				}
				DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strTemp);
				if (dt != null)
				{
					if (dt.Rows.Count == 0)
					{
						lblErrorMsg.Text = "Error finding the book type";
						objMbpVwapSnapShot.exchID = string.Empty;
						return objMbpVwapSnapShot;
					}
					// mktTyp is set only when an RL book type exists; otherwise it keeps the
					// snapshot's default.
					for (int i = 0; i < dt.Rows.Count; i++)
					{
						if (dt.Rows[i]["BTM_BOOK_TYPE"].ToString() == "RL")
						{
							objMbpVwapSnapShot.mktTyp = "RL";
						}
					}
				}
				// The VWAP field gets the last price level used in the walk, not the calculated
				// average; cumQty gets the total quantity.
				if ((Side == clsConstantsEnums.EnumOrderSide.BUY))
				{
					objMbpVwapSnapShot.VWAP = (mdBuyPrice).ToString();
					objMbpVwapSnapShot.cumQty = (mdBuyCumulativeQty).ToString();
				}
				else
				{
					objMbpVwapSnapShot.VWAP = (mdSellPrice).ToString();
					objMbpVwapSnapShot.cumQty = (mdSellCumulativeQty).ToString();
				}
				objMbpVwapSnapShot.instrument = cboInstType.Text;
				objMbpVwapSnapShot.security = txtSymbol.Text.Trim();
				objMbpVwapSnapShot.expDt1 = txtExpiryDt.Text.Trim();
				objMbpVwapSnapShot.strikePrc = txtStrikePrice.Text.Trim();
				objMbpVwapSnapShot.optTyp = cboOption.Text;
				objMbpVwapSnapShot.clientId = msClientID;
				// Client type is looked up only for a form filled from an order; a missing client
				// row fails the snapshot.
				if (msClientID != "")
				{
					strTemp = "select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID = '" + msClientID.Replace("'", "''") + "'";
					DataTable dt1 = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strTemp);
					if (dt1 != null)
					{
						if (dt1.Rows.Count == 0)
						{
							lblErrorMsg.Text = "Error finding the client type for ClientID : " + msClientID;
							objMbpVwapSnapShot.exchID = string.Empty;
							return objMbpVwapSnapShot;
						}
						objMbpVwapSnapShot.proCli = dt1.Rows[0]["CM_CLIENT_TYPE"].ToString().Trim();
					}
				}
				else
				{
					objMbpVwapSnapShot.proCli = string.Empty;
				}
				objMbpVwapSnapShot.internalRefId = mdInternalRefId.ToString();
				objMbpVwapSnapShot.side = mdSide;
				objMbpVwapSnapShot.expDt2 = string.Empty;
				objMbpVwapSnapShot.orderTyp = string.Empty;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
			return objMbpVwapSnapShot;
		}

		/// <summary>
		/// KeyPreview is set, so Escape reaches the form even while a child control has focus.
		/// </summary>
		private void frmVWAPCalculator_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			if (eventArgs.KeyCode == Keys.Escape)
			{
				UnloadForm();
			}
		}
		private void btnExit_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				UnloadForm();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Close raises FormClosing and FormClosed, which also clear the MDI reference and do the
		/// unregistration.
		/// </summary>
		private void UnloadForm()
		{
			try
			{
				this.Close();
				clsMain.gobjFrmMdi.gobjfrmVWAPCalculator = null;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		private void frmVWAPCalculator_FormClosing(Object eventSender, FormClosingEventArgs eventArgs)
		{
			try
			{
				clsMain.gobjFrmMdi.gobjfrmVWAPCalculator = null;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Drops the broadcast registration for the current token and detaches all socket handlers
		/// so those objects stop calling into the closed form.
		/// </summary>
		private void frmVWAPCalculator_FormClosed(Object eventSender, FormClosedEventArgs eventArgs)
		{
			try
			{
				UnSubscribeBcastEvents();
				UnSubscribeEvents();
				clsMain.gobjFrmMdi.gobjfrmVWAPCalculator = null;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Shift+F7 in the symbol box opens the same security search as a double-click.
		/// </summary>
		private void txtSymbol_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			if (eventArgs.Shift && eventArgs.KeyCode == Keys.F7)
			{
				ShowSecurityList();
			}
		}

		/// <summary>
		/// Records this form as the active one whenever it gets focus.
		/// </summary>
		private void frmVWAPCalculator_Activated(Object eventSender, EventArgs eventArgs)
		{
			clsBALCommon.gobjclsVariable.ActiveForm = this;
		}
		/// <summary>
		/// Filters keys typed into the buy target. Digits, '.' and backspace pass; anything else
		/// beeps and is swallowed. The decimal and length limits apply only once the text already
		/// contains a point.
		/// </summary>
		private void txtUserVWAPBuy_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
		{
			try
			{
				// Char codes 48 to 57 are digits, 46 is '.', and 8 is backspace; the
				// non-short-circuit | evaluates every test.
				if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57) | (Strings.Asc(eventArgs.KeyChar) == 46 | Strings.Asc(eventArgs.KeyChar) == 8))
				{
					string lssegment;
					if (txtUserVWAPBuy.Text.Contains("."))
					{
						// A second decimal point is always refused.
						if (eventArgs.KeyChar == '.')
						{
							eventArgs.Handled = true;
						}
						lssegment = clsBALCommon.gobjclsVariable.GetSegment[cboInstType.Text];
						if (lssegment == "F" || lssegment == "C")
						{
							// Currency and commodity segments allow four decimals; once four
							// exist, typing is refused unless a selection is being replaced by a
							// non-point key or the whole text is selected.
							if (txtUserVWAPBuy.Text.Split(Convert.ToChar("."))[1].Length >= 4 && txtUserVWAPBuy.SelectedText.Length != txtUserVWAPBuy.Text.Length)
							{
								if (txtUserVWAPBuy.SelectionLength > 0 && eventArgs.KeyChar != '.')
								{
									eventArgs.Handled = false;
								}
								else
								{
									eventArgs.Handled = true;
								}
							}
							// With the caret in the integer part, a digit is allowed while that
							// part is under twelve characters or a selection is being replaced. In
							// "12.34" for an equity, a digit at the end is refused by the
							// two-decimal rule, but at the start this check sets Handled back to
							// false and accepts it.
							if (txtUserVWAPBuy.SelectionStart <= txtUserVWAPBuy.Text.Split(Convert.ToChar("."))[0].Length & eventArgs.KeyChar != '.')
							{
								if (txtUserVWAPBuy.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtUserVWAPBuy.SelectionLength > 0)
								{
									eventArgs.Handled = false;
								}
								else
								{
									eventArgs.Handled = true;
								}
							}
						}
						else
						{
							// Other segments allow two decimals, with the same selection
							// exceptions.
							if (txtUserVWAPBuy.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtUserVWAPBuy.SelectedText.Length != txtUserVWAPBuy.Text.Length)
							{
								if (txtUserVWAPBuy.SelectionLength > 0 && eventArgs.KeyChar != '.')
								{
									eventArgs.Handled = false;
								}
								else
								{
									eventArgs.Handled = true;
								}
							}
							if (txtUserVWAPBuy.SelectionStart <= txtUserVWAPBuy.Text.Split(Convert.ToChar("."))[0].Length & eventArgs.KeyChar != '.')
							{
								if (txtUserVWAPBuy.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtUserVWAPBuy.SelectionLength > 0)
								{
									eventArgs.Handled = false;
								}
								else
								{
									eventArgs.Handled = true;
								}
							}
						}
						// Repeats the integer-part check after either branch, so the
						// caret-before-point decision always has the last word.
						if (txtUserVWAPBuy.SelectionStart <= txtUserVWAPBuy.Text.Split(Convert.ToChar("."))[0].Length & eventArgs.KeyChar != '.')
						{
							if (txtUserVWAPBuy.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtUserVWAPBuy.SelectionLength > 0)
							{
								eventArgs.Handled = false;
							}
							else
							{
								eventArgs.Handled = true;
							}
						}
						// Backspace is always let through, even when an earlier check refused the
						// key.
						if ((eventArgs.KeyChar == 8))
						{
							eventArgs.Handled = false;
						}
					}
				}
				else
				{
					Interaction.Beep();
					eventArgs.Handled = true;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Same key rules as the buy target box, applied to the sell target.
		/// </summary>
		private void txtUserVWAPSell_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
		{
			try
			{
				if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57) | (Strings.Asc(eventArgs.KeyChar) == 46 | Strings.Asc(eventArgs.KeyChar) == 8))
				{
					string lssegment;
					if (txtUserVWAPSell.Text.Contains("."))
					{
						if (eventArgs.KeyChar == '.')
						{
							eventArgs.Handled = true;
						}
						lssegment = clsBALCommon.gobjclsVariable.GetSegment[cboInstType.Text];
						if (lssegment == "F" || lssegment == "C")
						{
							if (txtUserVWAPSell.Text.Split(Convert.ToChar("."))[1].Length >= 4 && txtUserVWAPSell.SelectedText.Length != txtUserVWAPSell.Text.Length)
							{
								if (txtUserVWAPSell.SelectionLength > 0 && eventArgs.KeyChar != '.')
								{
									eventArgs.Handled = false;
								}
								else
								{
									eventArgs.Handled = true;
								}
							}
							if (txtUserVWAPSell.SelectionStart <= txtUserVWAPSell.Text.Split(Convert.ToChar("."))[0].Length & eventArgs.KeyChar != '.')
							{
								if (txtUserVWAPSell.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtUserVWAPSell.SelectionLength > 0)
								{
									eventArgs.Handled = false;
								}
								else
								{
									eventArgs.Handled = true;
								}
							}
						}
						else
						{
							if (txtUserVWAPSell.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtUserVWAPSell.SelectedText.Length != txtUserVWAPSell.Text.Length)
							{
								if (txtUserVWAPSell.SelectionLength > 0 && eventArgs.KeyChar != '.')
								{
									eventArgs.Handled = false;
								}
								else
								{
									eventArgs.Handled = true;
								}
							}
							if (txtUserVWAPSell.SelectionStart <= txtUserVWAPSell.Text.Split(Convert.ToChar("."))[0].Length & eventArgs.KeyChar != '.')
							{
								if (txtUserVWAPSell.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtUserVWAPSell.SelectionLength > 0)
								{
									eventArgs.Handled = false;
								}
								else
								{
									eventArgs.Handled = true;
								}
							}
						}

						if (txtUserVWAPSell.SelectionStart <= txtUserVWAPSell.Text.Split(Convert.ToChar("."))[0].Length & eventArgs.KeyChar != '.')
						{
							if (txtUserVWAPSell.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtUserVWAPSell.SelectionLength > 0)
							{
								eventArgs.Handled = false;
							}
							else
							{
								eventArgs.Handled = true;
							}
						}
						if ((eventArgs.KeyChar == 8))
						{
							eventArgs.Handled = false;
						}
					}
				}
				else
				{
					Interaction.Beep();
					eventArgs.Handled = true;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOGS, System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Disposes the designer container's components before the base form's own disposal.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. Both grids have four columns and five rows, laid out in the orders
		/// the load and calculation code index into; Refresh is the accept button, Exit the cancel
		/// button, and KeyPreview routes keys to the form first.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblSellStatus = new System.Windows.Forms.Label();
			this.lblBuyStatus = new System.Windows.Forms.Label();
			this.lblErrorMsg = new System.Windows.Forms.Label();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.lblBuyCalVWAP = new System.Windows.Forms.Label();
			this.lblSellCalQty = new System.Windows.Forms.Label();
			this.lblSellCalVWAP = new System.Windows.Forms.Label();
			this.lblBuyCalQty = new System.Windows.Forms.Label();
			this.txtStrikePrice = new System.Windows.Forms.TextBox();
			this.cboOption = new System.Windows.Forms.ComboBox();
			this.cboMktType = new ComboBoxEx();
			this.cboExchange = new ComboBoxEx();
			this.txtSymbol = new TextBoxEx();
			this.txtExpiryDt = new System.Windows.Forms.MaskedTextBox();
			this.lblOption = new System.Windows.Forms.Label();
			this.lblStrikePrice = new System.Windows.Forms.Label();
			this.lblExpiry = new System.Windows.Forms.Label();
			this.cboInstType = new ComboBoxEx();
			this.lblSymbol = new System.Windows.Forms.Label();
			this.lblInstrument = new System.Windows.Forms.Label();
			this.lblMktType = new System.Windows.Forms.Label();
			this.lblExchange = new System.Windows.Forms.Label();
			this.fpsSell = new FarPoint.Win.Spread.FpSpread();
			this.fpsSell_Sheet = new FarPoint.Win.Spread.SheetView();
			this.fpsBuy = new FarPoint.Win.Spread.FpSpread();
			this.fpsBuy_Sheet = new FarPoint.Win.Spread.SheetView();
			this.grpMktUserVWAP = new System.Windows.Forms.GroupBox();
			this.txtUserVWAPSell = new TextBoxEx();
			this.txtUserVWAPBuy = new TextBoxEx();
			this.rdoMktVWAP = new System.Windows.Forms.RadioButton();
			this.lblMktVWAP = new System.Windows.Forms.Label();
			this.rdoUserVWAP = new System.Windows.Forms.RadioButton();
			this.lblBuyVWAP = new System.Windows.Forms.Label();
			this.lblSellVWAP = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpsSell)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsSell_Sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsBuy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsBuy_Sheet)).BeginInit();
			this.grpMktUserVWAP.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblSellStatus);
			this.groupBox1.Controls.Add(this.lblBuyStatus);
			this.groupBox1.Controls.Add(this.lblErrorMsg);
			this.groupBox1.Controls.Add(this.btnRefresh);
			this.groupBox1.Controls.Add(this.btnExit);
			this.groupBox1.Controls.Add(this.lblBuyCalVWAP);
			this.groupBox1.Controls.Add(this.lblSellCalQty);
			this.groupBox1.Controls.Add(this.lblSellCalVWAP);
			this.groupBox1.Controls.Add(this.lblBuyCalQty);
			this.groupBox1.Location = new System.Drawing.Point(5, 199);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(505, 88);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			// 
			// lblSellStatus
			// 
			this.lblSellStatus.AutoSize = true;
			this.lblSellStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSellStatus.ForeColor = System.Drawing.Color.Red;
			this.lblSellStatus.Location = new System.Drawing.Point(87, 37);
			this.lblSellStatus.Name = "lblSellStatus";
			this.lblSellStatus.Size = new System.Drawing.Size(205, 13);
			this.lblSellStatus.TabIndex = 28;
			this.lblSellStatus.Text = "Quantity can be Sold at a VWAP of";
			this.lblSellStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblBuyStatus
			// 
			this.lblBuyStatus.AutoSize = true;
			this.lblBuyStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBuyStatus.ForeColor = System.Drawing.Color.Blue;
			this.lblBuyStatus.Location = new System.Drawing.Point(87, 14);
			this.lblBuyStatus.Name = "lblBuyStatus";
			this.lblBuyStatus.Size = new System.Drawing.Size(224, 13);
			this.lblBuyStatus.TabIndex = 25;
			this.lblBuyStatus.Text = "Quantity can be Bought at a VWAP of ";
			this.lblBuyStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblErrorMsg
			// 
			this.lblErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblErrorMsg.ForeColor = System.Drawing.Color.Blue;
			this.lblErrorMsg.Location = new System.Drawing.Point(11, 56);
			this.lblErrorMsg.Name = "lblErrorMsg";
			this.lblErrorMsg.Size = new System.Drawing.Size(322, 23);
			this.lblErrorMsg.TabIndex = 30;
			this.lblErrorMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnRefresh
			// 
			this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnRefresh.Location = new System.Drawing.Point(339, 56);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(74, 23);
			this.btnRefresh.TabIndex = 31;
			this.btnRefresh.Text = "&Refresh";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.btnExit.Location = new System.Drawing.Point(421, 56);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 32;
			this.btnExit.Text = "E&xit";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// lblBuyCalVWAP
			// 
			this.lblBuyCalVWAP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBuyCalVWAP.ForeColor = System.Drawing.Color.Blue;
			this.lblBuyCalVWAP.Location = new System.Drawing.Point(309, 14);
			this.lblBuyCalVWAP.Name = "lblBuyCalVWAP";
			this.lblBuyCalVWAP.Size = new System.Drawing.Size(92, 13);
			this.lblBuyCalVWAP.TabIndex = 26;
			this.lblBuyCalVWAP.Text = "0";
			this.lblBuyCalVWAP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSellCalQty
			// 
			this.lblSellCalQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSellCalQty.ForeColor = System.Drawing.Color.Red;
			this.lblSellCalQty.Location = new System.Drawing.Point(18, 37);
			this.lblSellCalQty.Name = "lblSellCalQty";
			this.lblSellCalQty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblSellCalQty.Size = new System.Drawing.Size(67, 13);
			this.lblSellCalQty.TabIndex = 27;
			this.lblSellCalQty.Text = "0";
			this.lblSellCalQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSellCalVWAP
			// 
			this.lblSellCalVWAP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSellCalVWAP.ForeColor = System.Drawing.Color.Red;
			this.lblSellCalVWAP.Location = new System.Drawing.Point(293, 37);
			this.lblSellCalVWAP.Name = "lblSellCalVWAP";
			this.lblSellCalVWAP.Size = new System.Drawing.Size(92, 13);
			this.lblSellCalVWAP.TabIndex = 29;
			this.lblSellCalVWAP.Text = "0";
			this.lblSellCalVWAP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBuyCalQty
			// 
			this.lblBuyCalQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBuyCalQty.ForeColor = System.Drawing.Color.Blue;
			this.lblBuyCalQty.Location = new System.Drawing.Point(20, 14);
			this.lblBuyCalQty.Name = "lblBuyCalQty";
			this.lblBuyCalQty.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblBuyCalQty.Size = new System.Drawing.Size(65, 13);
			this.lblBuyCalQty.TabIndex = 24;
			this.lblBuyCalQty.Text = "0";
			this.lblBuyCalQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtStrikePrice
			// 
			this.txtStrikePrice.Location = new System.Drawing.Point(392, 16);
			this.txtStrikePrice.Name = "txtStrikePrice";
			this.txtStrikePrice.Size = new System.Drawing.Size(64, 21);
			this.txtStrikePrice.TabIndex = 12;
			this.txtStrikePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cboOption
			// 
			this.cboOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboOption.FormattingEnabled = true;
			this.cboOption.Location = new System.Drawing.Point(460, 16);
			this.cboOption.Name = "cboOption";
			this.cboOption.Size = new System.Drawing.Size(51, 21);
			this.cboOption.TabIndex = 14;
			// 
			// cboMktType
			// 
			this.cboMktType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboMktType.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboMktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMktType.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboMktType.FormattingEnabled = true;
			this.cboMktType.Location = new System.Drawing.Point(59, 16);
			this.cboMktType.Name = "cboMktType";
			this.cboMktType.Size = new System.Drawing.Size(50, 21);
			this.cboMktType.Sorted = true;
			this.cboMktType.TabIndex = 4;
			// 
			// cboExchange
			// 
			this.cboExchange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cboExchange.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboExchange.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboExchange.FormattingEnabled = true;
			this.cboExchange.Location = new System.Drawing.Point(5, 16);
			this.cboExchange.Name = "cboExchange";
			this.cboExchange.Size = new System.Drawing.Size(50, 21);
			this.cboExchange.Sorted = true;
			this.cboExchange.TabIndex = 2;
			this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
			// 
			// txtSymbol
			// 
			this.txtSymbol.AcceptsTab = true;
			this.txtSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtSymbol.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSymbol.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtSymbol.Location = new System.Drawing.Point(197, 16);
			this.txtSymbol.MaxLength = 10;
			this.txtSymbol.Name = "txtSymbol";
			this.txtSymbol.Size = new System.Drawing.Size(103, 21);
			this.txtSymbol.TabIndex = 8;
			this.txtSymbol.DoubleClick += new System.EventHandler(this.txtSymbol_DoubleClick);
			this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
			// 
			// txtExpiryDt
			// 
			this.txtExpiryDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtExpiryDt.Location = new System.Drawing.Point(304, 16);
			this.txtExpiryDt.Name = "txtExpiryDt";
			this.txtExpiryDt.Size = new System.Drawing.Size(84, 21);
			this.txtExpiryDt.TabIndex = 10;
			// 
			// lblOption
			// 
			this.lblOption.AutoSize = true;
			this.lblOption.Location = new System.Drawing.Point(457, 1);
			this.lblOption.Name = "lblOption";
			this.lblOption.Size = new System.Drawing.Size(44, 13);
			this.lblOption.TabIndex = 13;
			this.lblOption.Text = "Option";
			// 
			// lblStrikePrice
			// 
			this.lblStrikePrice.AutoSize = true;
			this.lblStrikePrice.Location = new System.Drawing.Point(389, 1);
			this.lblStrikePrice.Name = "lblStrikePrice";
			this.lblStrikePrice.Size = new System.Drawing.Size(56, 13);
			this.lblStrikePrice.TabIndex = 11;
			this.lblStrikePrice.Text = "Str Price";
			// 
			// lblExpiry
			// 
			this.lblExpiry.AutoSize = true;
			this.lblExpiry.Location = new System.Drawing.Point(301, 1);
			this.lblExpiry.Name = "lblExpiry";
			this.lblExpiry.Size = new System.Drawing.Size(43, 13);
			this.lblExpiry.TabIndex = 9;
			this.lblExpiry.Text = "Expiry";
			// 
			// cboInstType
			// 
			this.cboInstType.BackColor = System.Drawing.SystemColors.Window;
			this.cboInstType.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboInstType.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboInstType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cboInstType.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboInstType.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboInstType.Location = new System.Drawing.Point(113, 16);
			this.cboInstType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cboInstType.Name = "cboInstType";
			this.cboInstType.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboInstType.Size = new System.Drawing.Size(80, 21);
			this.cboInstType.TabIndex = 6;
			this.cboInstType.SelectedIndexChanged += new System.EventHandler(this.cboInstType_SelectedIndexChanged);
			// 
			// lblSymbol
			// 
			this.lblSymbol.AutoSize = true;
			this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSymbol.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSymbol.Location = new System.Drawing.Point(194, 1);
			this.lblSymbol.Name = "lblSymbol";
			this.lblSymbol.Size = new System.Drawing.Size(50, 13);
			this.lblSymbol.TabIndex = 7;
			this.lblSymbol.Text = "Symbol";
			this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblInstrument
			// 
			this.lblInstrument.AutoSize = true;
			this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInstrument.Location = new System.Drawing.Point(110, 1);
			this.lblInstrument.Name = "lblInstrument";
			this.lblInstrument.Size = new System.Drawing.Size(70, 13);
			this.lblInstrument.TabIndex = 5;
			this.lblInstrument.Text = "Instrument";
			this.lblInstrument.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMktType
			// 
			this.lblMktType.AutoSize = true;
			this.lblMktType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMktType.Location = new System.Drawing.Point(56, 1);
			this.lblMktType.Name = "lblMktType";
			this.lblMktType.Size = new System.Drawing.Size(27, 13);
			this.lblMktType.TabIndex = 3;
			this.lblMktType.Text = "Mkt";
			this.lblMktType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblExchange
			// 
			this.lblExchange.AutoSize = true;
			this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblExchange.Location = new System.Drawing.Point(2, 1);
			this.lblExchange.Name = "lblExchange";
			this.lblExchange.Size = new System.Drawing.Size(34, 13);
			this.lblExchange.TabIndex = 1;
			this.lblExchange.Text = "Exch";
			this.lblExchange.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// fpsSell
			// 
			this.fpsSell.AccessibleDescription = "fpsSell, Sheet1, Row 0, Column 0, ";
			this.fpsSell.BackColor = System.Drawing.SystemColors.Control;
			this.fpsSell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpsSell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsSell.Location = new System.Drawing.Point(258, 39);
			this.fpsSell.Name = "fpsSell";
			this.fpsSell.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fpsSell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsSell_Sheet });
			this.fpsSell.Size = new System.Drawing.Size(252, 112);
			this.fpsSell.TabIndex = 16;
			this.fpsSell.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsSell.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsSell_DoubleClick);
			// 
			// fpsSell_Sheet
			// 
			this.fpsSell_Sheet.Reset();
			this.fpsSell_Sheet.SheetName = "Sheet1";
			this.fpsSell_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpsSell_Sheet.ColumnCount = 4;
			this.fpsSell_Sheet.RowCount = 5;
			this.fpsSell_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "Sell Price";
			this.fpsSell_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Sell Qty";
			this.fpsSell_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "Order";
			this.fpsSell_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "Exch";
			this.fpsSell_Sheet.Columns.Get(0).CellType = textCellType1;
			this.fpsSell_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsSell_Sheet.Columns.Get(0).Label = "Sell Price";
			this.fpsSell_Sheet.Columns.Get(0).Resizable = false;
			this.fpsSell_Sheet.Columns.Get(0).Width = 70F;
			this.fpsSell_Sheet.Columns.Get(1).CellType = textCellType2;
			this.fpsSell_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsSell_Sheet.Columns.Get(1).Label = "Sell Qty";
			this.fpsSell_Sheet.Columns.Get(1).Resizable = false;
			this.fpsSell_Sheet.Columns.Get(1).Width = 70F;
			this.fpsSell_Sheet.Columns.Get(2).CellType = textCellType3;
			this.fpsSell_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsSell_Sheet.Columns.Get(2).Label = "Order";
			this.fpsSell_Sheet.Columns.Get(2).Resizable = false;
			this.fpsSell_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpsSell_Sheet.Columns.Get(3).Label = "Exch";
			this.fpsSell_Sheet.Columns.Get(3).Resizable = false;
			this.fpsSell_Sheet.Columns.Get(3).Width = 50F;
			this.fpsSell_Sheet.RowHeader.Columns.Default.Resizable = false;
			this.fpsSell_Sheet.RowHeader.Visible = false;
			this.fpsSell_Sheet.Rows.Default.Height = 18F;
			this.fpsSell_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// fpsBuy
			// 
			this.fpsBuy.AccessibleDescription = "fpsBuy, Sheet1, Row 0, Column 0, ";
			this.fpsBuy.BackColor = System.Drawing.SystemColors.Control;
			this.fpsBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpsBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsBuy.Location = new System.Drawing.Point(5, 39);
			this.fpsBuy.Name = "fpsBuy";
			this.fpsBuy.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fpsBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsBuy_Sheet });
			this.fpsBuy.Size = new System.Drawing.Size(252, 112);
			this.fpsBuy.TabIndex = 15;
			this.fpsBuy.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpsBuy.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsBuy_DoubleClick);
			// 
			// fpsBuy_Sheet
			// 
			this.fpsBuy_Sheet.Reset();
			this.fpsBuy_Sheet.SheetName = "Sheet1";
			this.fpsBuy_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpsBuy_Sheet.ColumnCount = 4;
			this.fpsBuy_Sheet.RowCount = 5;
			this.fpsBuy_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "Exch";
			this.fpsBuy_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Order";
			this.fpsBuy_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "Buy Qty";
			this.fpsBuy_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "Buy Price";
			this.fpsBuy_Sheet.Columns.Get(0).CellType = textCellType4;
			this.fpsBuy_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpsBuy_Sheet.Columns.Get(0).Label = "Exch";
			this.fpsBuy_Sheet.Columns.Get(0).Resizable = false;
			this.fpsBuy_Sheet.Columns.Get(0).Width = 50F;
			this.fpsBuy_Sheet.Columns.Get(1).CellType = textCellType5;
			this.fpsBuy_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsBuy_Sheet.Columns.Get(1).Label = "Order";
			this.fpsBuy_Sheet.Columns.Get(1).Resizable = false;
			this.fpsBuy_Sheet.Columns.Get(2).CellType = textCellType6;
			this.fpsBuy_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsBuy_Sheet.Columns.Get(2).Label = "Buy Qty";
			this.fpsBuy_Sheet.Columns.Get(2).Resizable = false;
			this.fpsBuy_Sheet.Columns.Get(2).Width = 70F;
			this.fpsBuy_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsBuy_Sheet.Columns.Get(3).Label = "Buy Price";
			this.fpsBuy_Sheet.Columns.Get(3).Resizable = false;
			this.fpsBuy_Sheet.Columns.Get(3).Width = 70F;
			this.fpsBuy_Sheet.RowHeader.Columns.Default.Resizable = false;
			this.fpsBuy_Sheet.RowHeader.Visible = false;
			this.fpsBuy_Sheet.Rows.Default.Height = 18F;
			this.fpsBuy_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// grpMktUserVWAP
			// 
			this.grpMktUserVWAP.Controls.Add(this.txtUserVWAPSell);
			this.grpMktUserVWAP.Controls.Add(this.txtUserVWAPBuy);
			this.grpMktUserVWAP.Controls.Add(this.rdoMktVWAP);
			this.grpMktUserVWAP.Controls.Add(this.lblMktVWAP);
			this.grpMktUserVWAP.Controls.Add(this.rdoUserVWAP);
			this.grpMktUserVWAP.Controls.Add(this.lblBuyVWAP);
			this.grpMktUserVWAP.Controls.Add(this.lblSellVWAP);
			this.grpMktUserVWAP.Location = new System.Drawing.Point(5, 149);
			this.grpMktUserVWAP.Name = "grpMktUserVWAP";
			this.grpMktUserVWAP.Size = new System.Drawing.Size(505, 53);
			this.grpMktUserVWAP.TabIndex = 17;
			this.grpMktUserVWAP.TabStop = false;
			// 
			// txtUserVWAPSell
			// 
			this.txtUserVWAPSell.AcceptsTab = true;
			this.txtUserVWAPSell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtUserVWAPSell.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtUserVWAPSell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtUserVWAPSell.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtUserVWAPSell.Location = new System.Drawing.Point(407, 24);
			this.txtUserVWAPSell.MaxLength = 10;
			this.txtUserVWAPSell.Name = "txtUserVWAPSell";
			this.txtUserVWAPSell.Size = new System.Drawing.Size(89, 21);
			this.txtUserVWAPSell.TabIndex = 22;
			this.txtUserVWAPSell.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserVWAPSell_KeyPress);
			// 
			// txtUserVWAPBuy
			// 
			this.txtUserVWAPBuy.AcceptsTab = true;
			this.txtUserVWAPBuy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtUserVWAPBuy.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.txtUserVWAPBuy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtUserVWAPBuy.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.txtUserVWAPBuy.Location = new System.Drawing.Point(301, 24);
			this.txtUserVWAPBuy.MaxLength = 10;
			this.txtUserVWAPBuy.Name = "txtUserVWAPBuy";
			this.txtUserVWAPBuy.Size = new System.Drawing.Size(89, 21);
			this.txtUserVWAPBuy.TabIndex = 21;
			this.txtUserVWAPBuy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserVWAPBuy_KeyPress);
			// 
			// rdoMktVWAP
			// 
			this.rdoMktVWAP.AutoSize = true;
			this.rdoMktVWAP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rdoMktVWAP.Location = new System.Drawing.Point(12, 26);
			this.rdoMktVWAP.Name = "rdoMktVWAP";
			this.rdoMktVWAP.Size = new System.Drawing.Size(83, 17);
			this.rdoMktVWAP.TabIndex = 18;
			this.rdoMktVWAP.TabStop = true;
			this.rdoMktVWAP.Text = "&Mkt VWAP";
			this.rdoMktVWAP.UseVisualStyleBackColor = true;
			// 
			// lblMktVWAP
			// 
			this.lblMktVWAP.BackColor = System.Drawing.Color.White;
			this.lblMktVWAP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMktVWAP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMktVWAP.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblMktVWAP.Location = new System.Drawing.Point(101, 24);
			this.lblMktVWAP.Name = "lblMktVWAP";
			this.lblMktVWAP.Size = new System.Drawing.Size(89, 21);
			this.lblMktVWAP.TabIndex = 19;
			this.lblMktVWAP.Text = "0";
			this.lblMktVWAP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// rdoUserVWAP
			// 
			this.rdoUserVWAP.AutoSize = true;
			this.rdoUserVWAP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.rdoUserVWAP.Location = new System.Drawing.Point(206, 26);
			this.rdoUserVWAP.Name = "rdoUserVWAP";
			this.rdoUserVWAP.Size = new System.Drawing.Size(89, 17);
			this.rdoUserVWAP.TabIndex = 20;
			this.rdoUserVWAP.TabStop = true;
			this.rdoUserVWAP.Text = "&User VWAP";
			this.rdoUserVWAP.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.rdoUserVWAP.UseVisualStyleBackColor = true;
			// 
			// lblBuyVWAP
			// 
			this.lblBuyVWAP.AutoSize = true;
			this.lblBuyVWAP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBuyVWAP.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblBuyVWAP.Location = new System.Drawing.Point(298, 9);
			this.lblBuyVWAP.Name = "lblBuyVWAP";
			this.lblBuyVWAP.Size = new System.Drawing.Size(67, 13);
			this.lblBuyVWAP.TabIndex = 122;
			this.lblBuyVWAP.Text = "&Buy VWAP";
			this.lblBuyVWAP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSellVWAP
			// 
			this.lblSellVWAP.AutoSize = true;
			this.lblSellVWAP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSellVWAP.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSellVWAP.Location = new System.Drawing.Point(404, 9);
			this.lblSellVWAP.Name = "lblSellVWAP";
			this.lblSellVWAP.Size = new System.Drawing.Size(66, 13);
			this.lblSellVWAP.TabIndex = 123;
			this.lblSellVWAP.Text = "&Sell VWAP";
			this.lblSellVWAP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// frmVWAPCalculator
			// 
			this.AcceptButton = this.btnRefresh;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(514, 290);
			this.Controls.Add(this.txtStrikePrice);
			this.Controls.Add(this.cboOption);
			this.Controls.Add(this.cboMktType);
			this.Controls.Add(this.fpsBuy);
			this.Controls.Add(this.cboExchange);
			this.Controls.Add(this.fpsSell);
			this.Controls.Add(this.txtSymbol);
			this.Controls.Add(this.txtExpiryDt);
			this.Controls.Add(this.cboInstType);
			this.Controls.Add(this.lblInstrument);
			this.Controls.Add(this.lblExchange);
			this.Controls.Add(this.lblMktType);
			this.Controls.Add(this.lblOption);
			this.Controls.Add(this.lblSymbol);
			this.Controls.Add(this.lblStrikePrice);
			this.Controls.Add(this.lblExpiry);
			this.Controls.Add(this.grpMktUserVWAP);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVWAPCalculator";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "VWAP Calculator";
			this.Load += new System.EventHandler(this.frmVWAPCalculator_Load);
			this.Activated += new System.EventHandler(this.frmVWAPCalculator_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVWAPCalculator_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVWAPCalculator_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVWAPCalculator_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpsSell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsSell_Sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsBuy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsBuy_Sheet)).EndInit();
			this.grpMktUserVWAP.ResumeLayout(false);
			this.grpMktUserVWAP.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
