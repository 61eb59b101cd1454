/*
 * Shows the market-by-price depth and price summary for one selected instrument, with separate
 * panes and buy/sell spreads for NSE and BSE. The constructor that takes the request socket and
 * broadcast layer stores them, sets captions from the resource manager, lays out the four FarPoint
 * spreads, and then attaches the MBP response and broadcast handlers to those two objects.
 * PopulateDataFrmQuery copies a selection from the query window into the read-only text boxes.
 * UnSubscribeBcastEvents reads the per-exchange token fields to drop broadcast registrations. The
 * parameterless constructor skips the spread setup and the event wiring, so the socket fields stay
 * null on that path.
 */
using System.Windows.Forms;
using System;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
	public partial class frmMktByPrice : System.Windows.Forms.Form
	{
		#region "Declaration"

		/// <summary>
		/// Public selection fields that other code can read or write. In this file only
		/// mstrNSEIntSecID is assigned, in PopulateDataFrmQuery, and it takes the token whichever
		/// exchange was chosen.
		/// </summary>
		public string mstrSelExch;
		public string mstrSelInst;
		public string mstrSelSymb;
		public string mstrSelExpDt;
		public string mstrSelStkPrc;
		public string mstrSelOpt;
		public string mstrSelSec;
		public string mstrNSEIntSecID;
		public string mstrBSEIntSecID;
		public string mstrNSEExchSecID;
		public string mstrBSEExchSecID;

		// Market Watch Snapshot class
		private RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot mktSnapShot;

		//Blotter
		private BlotterSnapShot blotterSnapShot;

		//Order
		private OrderSnapshot orderSnapShot;

		//Blotter
		private BlotterQuantity blotterQty;

		//Graph snapshot
		private GraphSnapShot gSnapShot;

		//Columns for the grid
        private const short colDisplay1 = 0;
        /// <summary>
        /// Grid column indices run 0 to 5 as three display/detail pairs, each detail column
        /// directly after its display column.
        /// </summary>
        private const short colDtl1 = 1;
        private const short colDisplay2 = 2;
        private const short colDtl2 = 3;
        private const short colDisplay3 = 4;
        private const short colDtl3 = 5;

		/// <summary>
		/// PopulateDataFrmQuery reads this back from txtMkt after setting the box, so it holds the
		/// same string the user sees.
		/// </summary>
		private string marketType;
		private string proCli;
		private double result;

		//Socket
		private clsSocketLayer mobjSocket;
		//BroadCast Socket
		private clsBcastHandlerLayer mobjBroadCastSocket;

		/// <summary>
		/// Equals the index of the sixth spread row, which GetFarSpreadSettings sets in bold in
		/// every sheet.
		/// </summary>
		private const short RowsTotal = 5;

		private string _TokenId = string.Empty;
		private short mintDecimalCount = 2;

		//NSE Security Id, Exch Id, Inst Type
		private string msNSESecID = string.Empty;
		/// <summary>
		/// These three NSE values are passed together to RemoveTokenIdFromBcast and the streamer
		/// unregister call. An empty msNSESecID makes UnSubscribeBcastEvents skip the NSE branch
		/// entirely.
		/// </summary>
		private string msNSEExchId = string.Empty;
		private string msNSEInstId = string.Empty;

		//BSE Security Id, Exch Id, Inst Type
		private string msBSESecID = string.Empty;
		/// <summary>
		/// The BSE counterpart of the NSE triple above. An empty msBSESecID makes the BSE branch do
		/// nothing.
		/// </summary>
		private string msBSEExchId = string.Empty;
		private string msBSEInstId = string.Empty;

		//Inquiry details
		private string msSide = string.Empty;
		private string msOrderOutQty = string.Empty;
		private string msLimitPrice = string.Empty;
		private string msExchangeInConsideration = string.Empty;
		/// <summary>
		/// Used as the market type argument when unregistering from the streamer, for both NSE and
		/// BSE.
		/// </summary>
		private string msMktType = string.Empty;

		/// <summary>
		/// Replaced by a new instance on each streamer unregistration, so it holds no state between
		/// calls.
		/// </summary>
		private clsStreamerBCast mobjStreamerBCast;

		#endregion "Declaration"

		#region Controls

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.TextBox txtNSEWkLow;
		internal System.Windows.Forms.TextBox txtNSEWkHigh;
		internal System.Windows.Forms.Label lblNSEWkHigh;
		internal System.Windows.Forms.Label lblNSEWkLow;
		internal System.Windows.Forms.TextBox txtNSEUpCkt;
		internal System.Windows.Forms.Label lblNSEUpCkt;
		internal System.Windows.Forms.Label lblErrMsg;
		internal System.Windows.Forms.Button btnClose;
		internal System.Windows.Forms.Button btnReQry;
		internal System.Windows.Forms.TextBox txtNSEVol;
		internal System.Windows.Forms.TextBox txtNSELTP;
		internal System.Windows.Forms.TextBox txtNSEATP;
		internal System.Windows.Forms.TextBox txtNSEPctChg;
		internal System.Windows.Forms.TextBox txtNSEHigh;
		internal System.Windows.Forms.Label lblNSETotVol;
		internal System.Windows.Forms.Label lblNSEATP;
		internal System.Windows.Forms.Label lblNSELTP;
		internal System.Windows.Forms.Label lblNSEPctChg;
		internal System.Windows.Forms.Label lblNSEHigh;
		internal System.Windows.Forms.Label lblNSELow;
		internal System.Windows.Forms.Label lblNSEOpen;
		internal System.Windows.Forms.TextBox txtNSELow;
		internal System.Windows.Forms.TextBox txtNSEOpen;
		internal System.Windows.Forms.Button btnRefresh;
		internal System.Windows.Forms.Label lblMkt;
		internal System.Windows.Forms.ComboBox cboMkt;
		internal System.Windows.Forms.TextBox txtStrikePrice;
		internal System.Windows.Forms.DateTimePicker dtpExpDt;
		internal System.Windows.Forms.ComboBox cboExchId;
		public System.Windows.Forms.TextBox txtSecurityId;
		internal System.Windows.Forms.ComboBox cboOptionType;
		public System.Windows.Forms.Label lblSecurityId;
		public System.Windows.Forms.ComboBox cboInstrument;
		internal System.Windows.Forms.TextBox txtNSELastTrdTime;
		internal System.Windows.Forms.Label lblNSELTTime;
		internal System.Windows.Forms.TextBox txtNSESell;
		internal System.Windows.Forms.TextBox txtNSEBuy;
		internal System.Windows.Forms.Label lblNSETotB;
		private System.Windows.Forms.GroupBox grpNSE;
		private System.Windows.Forms.GroupBox grpBSE;
		internal System.Windows.Forms.Label lblBSETotB;
		internal System.Windows.Forms.TextBox txtBSESell;
		internal System.Windows.Forms.TextBox txtBSEBuy;
		internal System.Windows.Forms.TextBox txtBSEOpen;
		internal System.Windows.Forms.Label lblBSEOpen;
		internal System.Windows.Forms.Label lblBSEUpCkt;
		internal System.Windows.Forms.TextBox txtBSEUpCkt;
		internal System.Windows.Forms.Label lblBSEWkLow;
		internal System.Windows.Forms.Label lblBSEWkHigh;
		internal System.Windows.Forms.TextBox txtBSEWkHigh;
		internal System.Windows.Forms.TextBox txtBSEWkLow;
		private System.Windows.Forms.DataGridView dgNseMBPDtls;
		private System.Windows.Forms.DataGridView dgBseMBPDtls;
		private System.Windows.Forms.TextBox txtExchId;
		private System.Windows.Forms.TextBox txtOptionType;
		private System.Windows.Forms.TextBox txtExpDt;
		private System.Windows.Forms.TextBox txtInst;
		private System.Windows.Forms.TextBox txtMkt;
		private System.Windows.Forms.Label lblClientId;
		private System.Windows.Forms.Label lblRefId;
		private System.Windows.Forms.Label lblSide;
		private System.Windows.Forms.TextBox txtIntRefId;
		private System.Windows.Forms.TextBox txtClientId;
		private FarPoint.Win.Spread.FpSpread fpNSESell;
		private FarPoint.Win.Spread.SheetView fpNSESell_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpNSEBuy;
		private FarPoint.Win.Spread.SheetView fpNSEBuy_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpBSESell;
		private FarPoint.Win.Spread.SheetView fpBSESell_Sheet1;
		private FarPoint.Win.Spread.FpSpread fpBSEBuy;
		private FarPoint.Win.Spread.SheetView fpBSEBuy_Sheet1;
		private System.Windows.Forms.Label lblNSETotS;
		private System.Windows.Forms.Label lblBSETotS;
		internal System.Windows.Forms.TextBox txtNSEClose;
		internal System.Windows.Forms.Label lblNSEClose;
		internal System.Windows.Forms.TextBox txtBSEClose;
		internal System.Windows.Forms.Label lblBSEClose;
		internal System.Windows.Forms.TextBox txtBSEVol;
		internal System.Windows.Forms.TextBox txtBSEATP;
		internal System.Windows.Forms.TextBox txtBSELTP;
		internal System.Windows.Forms.TextBox txtBSEPctChg;
		internal System.Windows.Forms.TextBox txtBSELow;
		internal System.Windows.Forms.TextBox txtBSEHigh;
		internal System.Windows.Forms.Label lblBSETotVol;
		internal System.Windows.Forms.Label lblBSEATP;
		internal System.Windows.Forms.Label lblBSELTP;
		internal System.Windows.Forms.Label lblBSEPctChg;
		internal System.Windows.Forms.Label lblBSEHigh;
		internal System.Windows.Forms.Label lblBSELow;
		internal System.Windows.Forms.Label lblBSELTTime;
		internal System.Windows.Forms.TextBox txtBSELastTrdTime;

		#endregion Controls

		#region Events
		public event frmMDI.PopulateOrderFromMBP MBP_SIM_TO_ORDERS;
		#endregion

		#region Public Properties

		//Snapshot class object
		public RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot MktSnapShot
		{
			// A plain pass-through with no null check; the form keeps exactly the reference it is
			// given.
			set
			{
				mktSnapShot = value;
			}
			get
			{
				return mktSnapShot;
			}
		}

		//Blotter Snapshot class object
		public BlotterSnapShot BlotterSnapShot
		{
			set
			{
				blotterSnapShot = value;
			}
			get
			{
				return blotterSnapShot;
			}
		}

		//Blotter quantity class object
		public BlotterQuantity BlotterQty
		{
			set
			{
				blotterQty = value;
			}
			get
			{
				return blotterQty;
			}
		}

		//Order Snapshot class object
		public OrderSnapshot OrderSnapshot
		{
			set
			{
				orderSnapShot = value;
			}
			get
			{
				return orderSnapShot;
			}
		}

		//GraphSnap class object
		public GraphSnapShot GraphSnapshot
		{
			set
			{
				gSnapShot = value;
			}
			get
			{
				return gSnapShot;
			}
		}

		#endregion Public Properties

		protected override CreateParams CreateParams
		{
			get
			{
				System.Security.Permissions.SecurityPermission sp;
				sp = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
				// A code access security demand for the UnmanagedCode permission. It throws a
				// SecurityException when a caller in the stack lacks that permission, before any
				// window parameters are returned.
				sp.Demand();
				// Starting from the base parameters keeps the window class, styles and caption
				// settings that Form supplies.
				CreateParams cp = base.CreateParams;
				// The OR adds this extended style bit while keeping every extended style the base
				// class already set.
				cp.ExStyle |= 0x2000000; // removes flickering
				return cp;
			}
		}

		#region Form Events

		/// <summary>
		/// This constructor sets only captions. mobjSocket and mobjBroadCastSocket stay null and
		/// the spreads are not configured, yet UnSubscribeEvents and UnSubscribeBcastEvents
		/// dereference both fields.
		/// </summary>
		public frmMktByPrice()
		{
			InitializeComponent();
			InitializeResources();
		}

		public frmMktByPrice(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
		{
			// The sockets must be stored before SubscribeEvents runs at the end, because it
			// attaches handlers to them. InitializeComponent must come before the caption and
			// spread setup, because it creates the controls and sheets they touch.
			this.mobjSocket = mobjSocket;
			this.mobjBroadCastSocket = mobjBroadCastSocket;
			//This call is required by the Windows Form designer.
			InitializeComponent();

			//This function initialises all the captions of controls based on
			//the current language selected.
			InitializeResources();

			//Spread Initialize
			InitializeSpread();

			//This Function will Subscribe Events
			SubscribeEvents();
		}

		#region "InitializeResources"

		/// <summary>
		/// This function initialises all the captions of controls based on the 
		/// current language selected
		/// </summary>
		/// <remarks>
		/// </remarks>
		private void InitializeResources()
		{
			// One try covers every caption, so an exception part way through leaves the later
			// captions unset and is only logged.
			try
			{
				// The form is copied into a local because GetFormSettings takes a ref parameter
				// and this cannot be passed by ref in a class.
				Form PassedForm = this;
                clsUICommon.GetFormSettings(ref PassedForm, clsConstantsEnums.EnumFormWindowType.OperationsWindow);
				// Each caption is looked up by key in the current language's resources.
				// ResourceManager.GetString returns null for a key it does not find.
				this.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_Name");
				btnClose.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_btnClose");
				btnReQry.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_btnQuery");
				lblNSETotVol.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblVolume");
				lblNSETotB.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblTotalBuy");
				lblNSEATP.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblATP");
				lblNSELTP.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblLTP");
				lblNSEPctChg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblPercentageChange");
				lblNSEHigh.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblHighPrice");
				lblNSELow.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblLowPrice");
				lblNSEOpen.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblOpenPrice");
				lblMkt.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblMkt");
				lblSecurityId.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_SecurityID");
				lblNSELTTime.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblTime");
				lblNSEWkHigh.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_WkHigh");
				lblNSEWkLow.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_WkLow");
				lblNSEUpCkt.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_CktLmt");	
                // The BSE labels reuse the NSE resource keys, so the two panes show identical
                // captions.
                lblBSETotVol.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblVolume");
                lblBSETotB.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblTotalBuy");
                lblBSEATP.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblATP");
                lblBSELTP.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblLTP");
                lblBSEPctChg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblPercentageChange");
                lblBSEHigh.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblHighPrice");
                lblBSELow.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblLowPrice");
                lblBSEOpen.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblOpenPrice");
                lblBSELTTime.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_lblTime");
                lblBSEWkHigh.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_WkHigh");
                lblBSEWkLow.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_WkLow");
                lblBSEUpCkt.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_CktLmt");
				lblErrMsg.Text = string.Empty;
			}

			//Error handling
			catch (Exception ex)
			{
				// The exception is logged with high criticality and not rethrown, so construction
				// goes on with whatever captions were already set.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmMktByPrice", "InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.High
									, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.InternalRequest);
			}
		}
		#endregion "Initialize Resources"

		private void InitializeSpread()
		{
			try
			{
				////load all settings
				SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

				// Both exchanges share the same named buy and sell column layouts, so a change to
				// "MarketByPriceBuy" affects the NSE and BSE buy spreads alike. The settings file
				// has to be loaded first.
				SettingsManager.LoadFarPointColumnSettting(fpNSEBuy_Sheet1, "MarketByPriceBuy");
				SettingsManager.LoadFarPointColumnSettting(fpNSESell_Sheet1, "MarketByPriceSell");

				// The ref is not reassigned inside LoadMBPSettings, so the field still points at
				// the same spread afterwards.
				LoadMBPSettings(ref fpNSEBuy);
				LoadMBPSettings(ref fpNSESell);

				SettingsManager.LoadFarPointColumnSettting(fpBSEBuy_Sheet1, "MarketByPriceBuy");
				SettingsManager.LoadFarPointColumnSettting(fpBSESell_Sheet1, "MarketByPriceSell");

				LoadMBPSettings(ref fpBSEBuy);
				LoadMBPSettings(ref fpBSESell);

				// This runs last so that its fixed row and column counts and colours override
				// anything the loaded column settings applied.
				GetFarSpreadSettings();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmMktByPrice", "InitializeSpread", ex, "", clsConstantsEnums.EnumCriticality.High
					, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.InternalRequest);
			}
		}

        /// <summary>
        /// Function to load mbp settings
        /// </summary>
        /// <remarks></remarks>
        public void LoadMBPSettings(ref FpSpread grid)
        {
            try
            {
                // A null spread returns quietly, with nothing logged.
                if (grid == null)
				{
					return;
				}

                // These lock the layout: columns and rows cannot be moved, dragged or undone. Only
                // the first sheet's columns are made non-resizable.
                grid.AllowColumnMove = false;
				grid.AllowRowMove = false;
				grid.AllowDragDrop = false;
				grid.AllowUndo = false;
				grid.Sheets[0].Columns.Default.Resizable = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmMktByPrice", "LoadMBPSettings", ex, "", clsConstantsEnums.EnumCriticality.High
                , clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.InternalRequest);
			}
        }

        /// <summary>
        /// This function sets up the rows, columns, fonts and colours of the
        /// buy and sell spreads at the time of Loading
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void GetFarSpreadSettings()
        {
			try
			{
				// Six rows are inserted at index 0, which creates row 5 so the bold font can be
				// set on it. The buy sheet bolds columns 1 and 2, while the sell sheet bolds
				// columns 0 and 1, mirroring the layout.
				fpNSEBuy_Sheet1.Rows.Add(0,6);
				fpNSEBuy_Sheet1.Cells[5, 1].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold, this.Font.Unit);
				fpNSEBuy_Sheet1.Cells[5, 2].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold, this.Font.Unit);


				fpNSESell_Sheet1.Rows.Add(0, 6);
				fpNSESell_Sheet1.Cells[5, 0].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold, this.Font.Unit);
				fpNSESell_Sheet1.Cells[5, 1].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold, this.Font.Unit);

                // BSE buy and sell sheets get the same six rows and mirrored bold cells as the NSE
                // sheets.
                fpBSEBuy_Sheet1.Rows.Add(0, 6);
				fpBSEBuy_Sheet1.Cells[5, 1].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold, this.Font.Unit);
				fpBSEBuy_Sheet1.Cells[5, 2].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold, this.Font.Unit);


                fpBSESell_Sheet1.Rows.Add(0, 6);
				fpBSESell_Sheet1.Cells[5, 0].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold, this.Font.Unit);
				fpBSESell_Sheet1.Cells[5, 1].Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold, this.Font.Unit);

				//Size the NSE grids
				fpNSEBuy_Sheet1.RowCount = 6;
				// The inserted rows occupy indices 0 to 5, so trimming RowCount to 6 keeps exactly
				// those rows and their bold cells. ColumnCount 3 matches the column indices 0 to 2
				// coloured below.
				fpNSEBuy_Sheet1.ColumnCount = 3;
				fpNSESell_Sheet1.RowCount = 6;
				fpNSESell_Sheet1.ColumnCount = 3;

				// The horizontal scroll bar is hidden whatever the column widths, so columns wider
				// than the control are clipped.
				fpNSEBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
				fpNSESell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

				// Whole columns are coloured: blue for buy and red for sell. Individual cells
				// still take their own colour if one is set.
				fpNSEBuy_Sheet1.Columns[0].ForeColor = System.Drawing.Color.Blue;
				fpNSEBuy_Sheet1.Columns[1].ForeColor = System.Drawing.Color.Blue;
				fpNSEBuy_Sheet1.Columns[2].ForeColor = System.Drawing.Color.Blue;

				fpNSESell_Sheet1.Columns[0].ForeColor = System.Drawing.Color.Red;
				fpNSESell_Sheet1.Columns[1].ForeColor = System.Drawing.Color.Red;
				fpNSESell_Sheet1.Columns[2].ForeColor = System.Drawing.Color.Red;

                // The BSE spreads repeat the NSE sizing, scroll bar and colour rules, so the two
                // panes look alike.
                fpBSEBuy_Sheet1.RowCount = 6;
                fpBSEBuy_Sheet1.ColumnCount = 3;
                fpBSESell_Sheet1.RowCount = 6;
                fpBSESell_Sheet1.ColumnCount = 3;

                fpBSEBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpBSESell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

                fpBSEBuy_Sheet1.Columns[0].ForeColor = System.Drawing.Color.Blue;
                fpBSEBuy_Sheet1.Columns[1].ForeColor = System.Drawing.Color.Blue;
                fpBSEBuy_Sheet1.Columns[2].ForeColor = System.Drawing.Color.Blue;

                fpBSESell_Sheet1.Columns[0].ForeColor = System.Drawing.Color.Red;
                fpBSESell_Sheet1.Columns[1].ForeColor = System.Drawing.Color.Red;
                fpBSESell_Sheet1.Columns[2].ForeColor = System.Drawing.Color.Red;
			}
			catch (Exception ex)
			{
				//Error handling
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmMktByPrice", "GetFarSpreadSettings", ex, "", clsConstantsEnums.EnumCriticality.High
									, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.InternalRequest);
			}
		}

		/// <summary>
		/// Runs when the form first loads. It places the form and clears any leftover error text. A
		/// failure is logged and does not stop the form from opening.
		/// </summary>
		private void frmMktByPrice_Load(Object sender, System.EventArgs e)
		{
			try
			{
				//set form position
				SetFormPosition();

				lblErrMsg.Text = string.Empty;
			}

			//Error handling
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmMktByPrice", "frmMktByPrice_Load", ex, "", clsConstantsEnums.EnumCriticality.High
									, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.InternalRequest);
			}
		}
		private void SetFormPosition()
		{
			// The placement rule itself belongs to SettingsManager; this form asks only for the
			// bottom-left corner.
			SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.BottomLeftCorner);
		}
		#region Broadcast Event Handler and functions

		/// <summary>
		/// There is no try here, so a null socket field throws straight out of the constructor.
		/// Calling this twice adds each handler twice, and every event would then be handled twice.
		/// </summary>
		private void SubscribeEvents()
		{
			mobjSocket.TC_INT_EQU_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
			mobjSocket.TC_INT_EQU_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
			mobjBroadCastSocket.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
			mobjBroadCastSocket.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
		}

		/// <summary>
		/// Removing a freshly created delegate works because delegate equality compares the target
		/// object and method. The handler added in SubscribeEvents is therefore found and removed.
		/// </summary>
		private void UnSubscribeEvents()
		{
			mobjSocket.TC_INT_EQU_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
			mobjSocket.TC_INT_EQU_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
			mobjBroadCastSocket.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
			mobjBroadCastSocket.OnMKTPICBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
		}

		/// <summary>
		/// Exchange is compared case-sensitively to "NSE" and "BSE"; any other value does nothing.
		/// The token fields are not cleared afterwards, so a repeated call sends the removal again.
		/// </summary>
		private void UnSubscribeBcastEvents(string Exchange)
		{
			try
			{
				// The token is removed from the broadcast layer in every mode. Only the TCP_TCP
				// and TCP_UDP modes also build an unregister message for the streamer.
				if (Exchange == "NSE" && msNSESecID != "")
				{
					//Remove the token added for bcast
					mobjBroadCastSocket.RemoveTokenIdFromBcast(
						msNSEExchId, msNSESecID, msNSEInstId);

					//Unregister Streamer
					if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP_TCP ||
						clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP_UDP)
					{
						mobjStreamerBCast = new RaldeVia.MiraVex.clsStreamerBCast();
						byte[] mbytUnRegTokenIdBcast = null;
						// The unregister bytes are built from the stored NSE ids and the market
						// type, then handed to the MDI form to send.
						mbytUnRegTokenIdBcast = mobjStreamerBCast.UnRegTokenIdFromStreamer(msNSEExchId,
							msNSESecID, msNSEInstId, msMktType);
						clsMain.gobjFrmMdi.SendDataToStreamer(mbytUnRegTokenIdBcast);
					}
				}
				// This is a separate if rather than an else-if, but Exchange cannot equal both
				// strings, so at most one branch runs per call.
				if (Exchange == "BSE" && msBSESecID != "")
				{
					//Remove the token added for bcast
					mobjBroadCastSocket.RemoveTokenIdFromBcast(
						msBSEExchId, msBSESecID, msBSEInstId);

					//Unregister Streamer
					if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP_TCP ||
						clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP_UDP)
					{
						mobjStreamerBCast = new RaldeVia.MiraVex.clsStreamerBCast();
						byte[] mbytUnRegTokenIdBcast = null;
						// The same steps as the NSE branch, using the BSE ids.
						mbytUnRegTokenIdBcast = mobjStreamerBCast.UnRegTokenIdFromStreamer(msBSEExchId,
							msBSESecID, msBSEInstId, msMktType);
						clsMain.gobjFrmMdi.SendDataToStreamer(mbytUnRegTokenIdBcast);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including a null broadcast socket, is logged and swallowed, so
				// callers cannot tell whether unregistration happened.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmMktByPrice", "UnSubscribeBcastEvents", ex, "", clsConstantsEnums.EnumCriticality.High
									, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.InternalRequest);
			}
		}

		#endregion

		#endregion Form Events

		#region Public Methods

		public void ShowForm() {
			// Only visibility changes; the socket and broadcast handlers stay attached while the
			// form is hidden.
			this.Visible = true;
		}

		public void HideForm() {
			this.Visible = false;
		}


		/// <summary>
		/// this functions populates the data selected in the Query Selection window.
		/// this data specifies the details of the scrips for which data is displayed
		/// </summary>
		/// <param name="exch"></param>
		/// <param name="inst"></param>
		/// <param name="symbol"></param>
		/// <param name="expDt"></param>
		/// <param name="opt"></param>
		/// <param name="strikePrc"></param>
		/// <param name="token"></param>
		/// <param name="mktType"></param>
		/// <remarks>
		/// </remarks>
		public void PopulateDataFrmQuery(string exch, string inst, string symbol, string expDt, string opt, string strikePrc, string token, string mktType)
		{
			try
			{
				//set exch id in txtbox
				txtExchId.Text = exch;
				// The symbol goes into the box labelled as the security id.
				txtSecurityId.Text = symbol;
				txtMkt.Text = mktType;
				// Reading the value back from the box keeps marketType equal to the displayed
				// text.
				marketType = txtMkt.Text;
				txtInst.Text = inst;
				// Stored as the NSE internal security id whatever exch holds.
				mstrNSEIntSecID = token;


				//convert expDate to dd-MMM-yyyy format
				if (!string.IsNullOrEmpty(expDt))
				{
					// Convert.ToDateTime parses using the current culture. An unparseable value
					// throws FormatException, which lands in the catch below, leaving the boxes
					// set above filled and the expiry, strike and option boxes unchanged. The
					// output format gives a two-digit day, an abbreviated month name and a
					// four-digit year.
					expDt = Convert.ToDateTime(expDt).ToString("dd-MMM-yyyy");
				}

				//Check if the instrument selected is FUTURES or OPTIONS
				if (clsBALCommon.gobjclsVariable.coll_FUTURES[inst.Trim()] == true)
				{
					//set the expiry date
					if (expDt != null)
					{
						// The null check lets an empty string through, so an empty expiry clears
						// the box. On the futures path the strike price and option type boxes keep
						// their previous values.
						txtExpDt.Text = expDt;
					}
				}
				else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[inst.Trim()] == true)
				{
					//set the expiry date
					if (expDt != null)
					{
						txtExpDt.Text = expDt;
					}

					//set the StrikeePrice
					if (strikePrc != null)
					{
						// Strike price and option type are copied as given, with no parsing or
						// formatting.
						txtStrikePrice.Text = strikePrc;
					}

					//set the Option Type(CALL/PUT)
					if (opt != null)
					{
						txtOptionType.Text = opt;
					}
				}
				else
				{
					//clear the controls
					txtExpDt.Text = "";
					// For instruments that are neither futures nor options, all three derivative
					// boxes are blanked so no value from an earlier selection remains.
					txtStrikePrice.Text = "";
					txtOptionType.Text = "";
				}


			}
			//error handling
			catch (Exception ex)
			{
				// Errors are logged with high criticality and swallowed, so the caller gets no
				// sign that the form is only partly filled.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmMktByPrice", "PopulateDataFrmQuery", ex, "", clsConstantsEnums.EnumCriticality.High
									, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.InternalRequest);
			}
		}
		#endregion
	}
}
