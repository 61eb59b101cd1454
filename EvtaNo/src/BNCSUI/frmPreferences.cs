/*
 * A Windows Forms preferences dialog that declares its controls (grids, spread sheets, check
 * boxes, text boxes and dialogs), column indexes, brokerage mode codes, working values and a pair
 * of header tag lookups. Construction runs three initialisation calls in a fixed order, starting
 * with InitializeComponent. The window is created with composited painting through the
 * CreateParams override. The shared state is plain fields on the form instance, so any method of
 * the class reads and changes the same values.
 */
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread.CellType;
using Microsoft.VisualBasic.CompilerServices;
using RKLib.ExportData;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmPreferences : System.Windows.Forms.Form
	{

		#region Variable Declaration

		// flag to detect when the form is loaded
		private bool mblnFormLoaded;

		// Flag to store the current mode of operation  in Custom Broker screen

		private const int lBrokerageNew = 1;
		/// <summary>
		/// The three mode codes are distinct (1, 2, 3), so comparing lBrokerageOperation against
		/// one of them identifies exactly one mode.
		/// </summary>
		private const int lBrokerageModify = 2;
		private const int lBrokerageDelete = 3;
		/// <summary>
		/// Starts in the new mode (value 1) until code assigns another of the three constants.
		/// </summary>
		private int lBrokerageOperation = lBrokerageNew;
		private string blank = string.Empty;

		#endregion Variable Declaration

		#region constants

		/// <summary>
		/// Zero-based cell positions for one grid: identifier 0, exchange 1, data 2, colour 3, in
		/// that left-to-right order.
		/// </summary>
		private const int colExchId = 0;
		private const int colExch = 1;
		private const int colData = 2;
		private const int colColor = 3;
		//Column Selection
		private const int colSelect = 0;
		/// <summary>
		/// colSelect reuses 0, the same number as colExchId, so these positions only make sense
		/// against a different grid from the four above; indexing one grid with the other set would
		/// address the wrong column.
		/// </summary>
		private const int colColName = 1;
		private const int colSorting = 2;
		private const int colSortDir = 3;
		#endregion constants

		#region General - Variables and Functions

		/// <summary>
		/// reslt and result are separate fields of different types (int and double) despite the
		/// similar names, so writing one never changes the other.
		/// </summary>
		private int reslt;
		private double result = 0;
		private string _wallpaper;
		private string _BlotterbackColor;
		private string _BlotterforeColor;

		private const string _blank = "";
		/// <summary>
		/// second, minute and interval are doubles while finalTimeSec is a long, so putting a
		/// fractional time into finalTimeSec needs an explicit cast that drops the fraction, e.g.
		/// 90.7 becomes 90.
		/// </summary>
		private double second = 0;
		private double minute = 0;
		private double interval = 0;
		private long finalTimeSec = 0;

		private System.Drawing.Font fntHeader;
		private System.Drawing.Font fntContent;

		#endregion

		#region SysMsgRowCntVariable

		/// <summary>
		/// Starts false on every new form instance; nothing in the constructor sets it.
		/// </summary>
		bool SetSysMsgRowCntFlg = false;

		#endregion

		#region Header Tag Maps

		/// <summary>
		/// The two maps are meant to be inverses of each other: index to tag here, tag to index
		/// below. Each entry added to one needs its mirror added to the other. Dictionary.Add
		/// throws on a duplicate key, so a tag or index can appear only once in each map.
		/// </summary>
		Dictionary<int, HeaderTags> IndexToTagMap = new Dictionary<int, HeaderTags>();
		/// <summary>
		/// Looking up a tag that was never added throws KeyNotFoundException with the indexer, so
		/// TryGetValue is the form to use when the tag may be absent.
		/// </summary>
		Dictionary<HeaderTags, int> TagStringToIndexMap = new Dictionary<HeaderTags, int>();

		#endregion

		#region Form Close

		/// <summary>
		/// Null until code assigns a market watch form; the constructor does not set it.
		/// </summary>
		private frmMarketWatch lobjMarketWatch;
		#endregion Form Close

		#region Controls

		private System.ComponentModel.IContainer components;
		internal TextBox txtPerWarn;
		internal CheckBox chkPrcWarn;
		internal ComboBox cboMW;
		internal TextBox txtClientId;
		/// <summary>
		/// These combo boxes are public rather than internal, so any code holding a frmPreferences
		/// instance, even from another assembly, can read or change their items and selection.
		/// </summary>
		public ComboBox cboInstrument;
		public ComboBox cboExchangeList;
		internal TextBox txtNetPos;
		internal TextBox txtMBO;
		internal TextBox txtMktWtch;
		internal TextBox txtBulkPending;
		internal TextBox txtMBPSummary;
		internal TextBox txtPrvTrd;
		internal TextBox txtActLog;
		internal TextBox txtMBP;
		internal TextBox txtMI;
		internal TextBox txtPending;
		internal TextBox txtSell;
		internal TextBox txtBuy;
		internal Label lblMBO;
		internal ComboBox cboUIThemes;
		internal Label lblUITheme;
		internal ComboBox cboDecimalPrecision;
		internal TextBox txtNumberSeparator;
		internal TextBox txtTickSize;
		internal Label lblNumberSeparator;
		internal PictureBox pboxBackPic;
		internal ColorDialog cldColor;
		internal FontDialog fntSelectFont;
		internal Label lblErrMsg;
		private ContainerControl containerControl1;
		private DataGridView dgExch;
		private ColorDialog colordlg;
		private DataGridView dgMktWatch;
		private GroupBox grpbxGridLines;
		private CheckBox chkHori;
		private CheckBox chkVert;
		private Button btnBackcolor;
		private Button btnGridLineColor;
		private Button btnFont;
		private FontDialog fontdlg;
		private CheckedListBox chklstbxColumns;
		private GroupBox grpExchClr;
		private TabPage tbGeneral;
		private CheckBox chkDrvLot;
		private CheckBox chkQueries;
		private CheckBox chkDispSingRowSysMg;
		private CheckBox chkSimMBP;
		private CheckBox chkDownloadSysMsg;
		private CheckBox chkShowPopFrOIVMsg;
		private CheckBox chkAutoRefOrd;
		private Label lblOIBeepInterval;
		private Label lblAvgPrc;
		private Label lblDecimalPrcNetPostn;
		private TextBox txtRestartInterval;
		private TextBox txtWaitTime;
		private TextBox txtOIBeepInterval;
		private ComboBox cboAvgPrcCOB;
		private ComboBox cboNetPosDecimal;
		private Label lblRestartInterval;
		private Label lblWaitTime;
		private ComboBox cboVWAPTyp;
		private ComboBox cboOptType;
		private Label lblVWAPTyp;
		private Label lblOptTyp;
		private Label lblSecList;
		private ComboBox cboProCli;
		private Label lblProCli;
		private Label lblPTStrategies;
		private Label lblFlushtimeMin;
		private TextBox txtFlushoutInterval;
		private Label lblFlushtimerInterval;
		private ComboBox cboSecList;
		private GroupBox gboSliceEndTime;
		private Label lblNseDrvEndTime;
		private Label lblBseDrvEndTime;
		private Label lblBseEquEndTime;
		private Label lblNseEquEndTime;
		private ComboBox cboStrategies;
		private Label lblBSESellColor;
		private Label lBLBSEBuyColor;
		private Label lblSellColorSet;
		internal Label lblBSEBuyColorSet;
		private Label lblBSEProt;
		private Label lblNSEProt;
		private TextBox txtNSEProt;
		private TextBox txtBSEProt;
		private CheckBox chkRestrictLimitOrd;
		private CheckBox chkLimitPrice;
		private CheckBox chkDisplayMktPrice;
		private CheckBox chkSeriesSelect;
		private CheckBox chkColorQryAsOE;
		private Label lblErrMessage;
		private TextBox txtSecDetails;
		private TextBox txtSysMsg;
		private TextBox txtSnapQuote;
		private Label lblSecDet;
		private Label lblSysMsg;
		private Label lblSnapQuote;
		private TabPage tbOrderInstruction;
		internal GroupBox grpOIBlotterColumns;
		internal CheckedListBox chklstBlotterColumns;
		internal GroupBox grpStatusColors;
		/// <summary>
		/// FarPoint spread control whose first sheet is held separately in the next field, so the
		/// sheet can be reached without indexing the spread's Sheets collection.
		/// </summary>
		internal FarPoint.Win.Spread.FpSpread fpsPreferencesOIStatusHeader;
		internal FarPoint.Win.Spread.SheetView fpsPreferencesOIStatusHeader_Sheet1;
		internal Button btnLoadBlotterDefault;
		private GroupBox groupBox2;
		private DataGridView dgvBlotterPreview;
		private Button btnForeBlotter;
		private GroupBox groupBox3;
		private CheckBox chkVerticalBlotter;
		private CheckBox chkHorizontalBlotter;
		private Button btnFontBlotter;
		private Button btnBackBlotterColor;
		internal Button btnSaveBlotterDefault;
		private TabControlEx tbPreferences;
		internal GroupBox gbOiFilter;
		internal CheckBoxEx chkOIFilter;
		private CheckBox chkAllowBPSCalc;
		private CheckBox chkSliceReAdjust;
		public ComboBox cboOIType;
		internal Label lblOIType;
		private CheckBox chkWeightageDistribution;
		internal CheckBox chkilliquid;
		private TabPage tbBrokerage;
		private GroupBox grpBSEDerPerc;
		private GroupBox grpNSEDerPerc;
		private GroupBox grpBSEEquity;
		private GroupBox grpNSEEquity;
		private TextBox txtBrokForNSEEquBuy;
		private Label lblBrokForBSEEquSell;
		private TextBox txtBrokForBSEEquSell;
		private TextBox txtBrokForBSEEquBuy;
		private Label lblBrokForNSEEquSell;
		private Label lblBrokForNSEEquBuy;
		private TextBox txtBrokForNSEEquSell;
		private Label lblBrokForDrvOptSell;
		private Label lblBrokForDrvOptBuy;
		private Label lblBrokForDrvFutSell;
		private Label lblBrokForDrvFutBuy;
		private TextBox txtBrokForDrvOptSell;
		private TextBox txtBrokForDrvOptBuy;
		private TextBox txtBrokForDrvFutSell;
		private TextBox txtBrokForDrvFutBuy;
		private TextBox txtBrokForBSEDrvOptSell;
		private TextBox txtBrokForBSEDrvOptBuy;
		private TextBox txtBrokForBSEDrvFutSell;
		private TextBox txtBrokForBSEDrvFutBuy;
		private Label lblBrokForBSEDrvOptSell;
		private Label lblBrokForBSEDrvOptBuy;
		private Label lblBrokForBSEDrvFutSell;
		private Label lblBrokForBSEDrvFutBuy;
		private Button btnSave;
		private Button btnDelete;
		private Button btnModify;
		private Button btnAdd;
		private ComboBox cboProfileName;
		private Label lblProfileName;
		private CheckBox chkEquLot;
		private TabPage tbBroadCast;
		private CheckBox chkAlgoMessage;
		private CheckBox chkApplyToRows;
		internal TextBox txtRowHeight;
		internal Label lblRowHeight;
		internal CheckBox chkShowClock;
		private FontDialog fontdlgmktWatch;
		internal TextBox txtAppBackColorSet;
		internal GroupBox gbUserTheme;
		/// <summary>
		/// One spread control with two sheet views declared beside it. Which sheet is shown depends
		/// on what is added to the spread's Sheets collection, not on these field declarations.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpUserTheme;
		private FarPoint.Win.Spread.SheetView fpSpreadTheme_Sheet;
		private FarPoint.Win.Spread.SheetView fpUITheme_Sheet;
		internal Button btnApplyUserTheme;
		private CheckBox chkGrabOIAlert;
		private Label lblBulkDealQtyPer;
		private TextBox txtBulkDealQtyPer;
		private CheckBox chkNseEquDeftCust;
		private ComboBox cboSlicingTick;
		private Label lblSlicingTick;
		private CheckBox chkEnableAlerts;
		private PictureBox picRupeeSymbol;
		private TextBox txtDrvTickSize;
		private Label lblDrvTickSize;
		private Label lblEqTickSize;
		private TextBox txtEqTickSize;
		private Label lblTick;
		private CheckBox chkFlrWarning;
		private DateTimePickerEx dtNSEEqu;
		private DateTimePickerEx dtBSEDrv;
		private DateTimePickerEx dtBSEEqu;
		private DateTimePickerEx dtNSEDrv;
		private CheckBox chkCommaSeperator;
		private CheckBox chkSysMsgRowCnt;
		private CheckBox chkCumulativeVWAP;
		public ComboBox cboProduct;
		private CheckBox chkAutoLock;
		private TextBox txtAutoLock;
		private TextBox txtCDXTickSize;
		private Label lblCDXTickSize;
		private GroupBox groupBox1;
		private CheckBox chkCDXGen;
		private CheckBox chkAuctionMsg;
		private CheckBox chkNseGen;
		private CheckBox chkNseDrvGen;
		private GroupBox gbOrdersMsg;
		private CheckBox chkExcErrorMsgs;
		private CheckBox chkTradeMsgs;
		private CheckBox chkExcMsgs;
		private CheckBox chkInternalMsgs;
		private GroupBox gbSysMsgTab;
		private CheckBox chkOIMessagesTab;
		private CheckBox chkErrorMessagesTab;
		private CheckBox chkAlgoMessagesTab;
		private CheckBox chkTradeMsgTab;
		private CheckBox chkOrdersMsgsTab;
		private CheckBox chkLmtPopUp;
		private CheckBox chkMcxCmdGen;
		private Label lblBrokForBSEEquBuy;
		private GroupBox grpPerWarn;
		private TextBox txtPerWarnCUR;
		private TextBox txtPerWarnIDX;
		private TextBox txtPerWarnSTK;
		private CheckBox chkPerWarnCur;
		private CheckBox chkPerWarnStk;
		private CheckBox chkPerWarnIdx;

		#endregion Controls

		#region Constructor

		/// <summary>
		/// Called by Windows Forms when the window handle is created. The value returned here
		/// decides the native window styles for this form.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				// Under code access security this Demand throws SecurityException when a caller in
				// the stack lacks unmanaged-code permission, which stops the handle from being
				// created.
				new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
				// Starting from the base parameters keeps every style the Form already sets. The
				// OR below only adds the composited bit and clears none of the existing extended
				// bits.
				CreateParams cp = base.CreateParams;
				// WS_EX_COMPOSITED
				cp.ExStyle |= 0x02000000;
				// With WS_EX_COMPOSITED, Windows paints the form and all child controls
				// bottom-to-top in one double-buffered pass. That reduces flicker on a form with
				// this many grids and controls, but it can slow redrawing.
				return cp;
			}
		}

		/// <summary>
		/// InitializeComponent runs first, so the two calls after it see the control fields already
		/// assigned. Moving them ahead of it would run them while those fields are still null,
		/// causing NullReferenceException on any control access.
		/// </summary>
		public frmPreferences()
		{
			InitializeComponent();
			InitializeResources();
			// Runs last, after resources are initialised, so it sees both the created controls and
			// whatever InitializeResources has set.
			InitializeUserThemeSpread();
		}

		#endregion Constructor
	}
}
