/*
 * Declares the controls of a Windows Forms preferences dialog as fields, in three regions. The
 * first holds combo boxes, some public. The second holds tab pages, group boxes, inputs and labels
 * for order slicing and general preferences. The third holds the algorithm tabs, with their
 * parameter inputs and start and end time pickers. Nothing here creates a control, so every
 * reference-type field is null until assigned, and reading a member through it before then throws
 * NullReferenceException.
 */
using EvtaNo;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmAlgoPreferences : System.Windows.Forms.Form
	{

		#region "Properties"

		/// <summary>
		/// These four combo boxes are public, so any code holding a form instance can read or
		/// replace them. Renaming one or changing its type breaks every such caller, not just this
		/// class.
		/// </summary>
		public ComboBox cboOIType;
		public ComboBox cboProduct;
		public ComboBox cboInstrument;
		public ComboBox cboExchangeList;

		/// <summary>
		/// Unlike the public combo boxes above, this one and those below are private, so only
		/// members of this class can reach them.
		/// </summary>
		private ComboBox cboOptType;

		private ComboBox cboVWAPTyp;

		/// <summary>
		/// Private like cboOptType and cboVWAPTyp, so changes to these two stay inside this class.
		/// </summary>
		private ComboBox cboProCli;
		private ComboBox cboSecList;
		#endregion

		#region "Layout"

		/// <summary>
		/// Two integer fields that nothing here assigns, so each holds zero until some member of
		/// the class sets it.
		/// </summary>
		private int _top;
		private int _left;
		/// <summary>
		/// Declared as System.ComponentModel.IContainer and, like the controls, null until
		/// assigned.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Tab control from the extended control namespace imported at the top, declared as the
		/// TabControlEx type rather than the standard TabControl.
		/// </summary>
		private TabControlEx tbMultiOrd;
		/// <summary>
		/// Price-tab inputs use the extended types TextBoxEx, RadioButtonEx and ComboBoxEx, so code
		/// that reads or assigns them must match those declared types.
		/// </summary>
		private TabPage tbPrice;
		private GroupBox gbQty;
		private TextBoxEx txtNoOfOrders;
		private TextBoxEx txtQtyPer;
		private TextBoxEx txtOrdQty;
		private RadioButtonEx rdbNoOfOrders;
		private RadioButtonEx rdbOutOrdPerc;
		private RadioButtonEx rdbOrdQty;
		private GroupBox gbSelection;
		private GroupBox gbPriceCond;
		/// <summary>
		/// The price-condition group pairs increment and decrement text boxes with a choice between
		/// percent and value radio buttons, alongside price, limit-price and protection inputs.
		/// </summary>
		private Label lblPerVal;
		private TextBoxEx txtDec;
		private TextBoxEx txtInc;
		private RadioButtonEx rdbVal;
		private RadioButtonEx rdbPercent;
		private Label lblInc;
		private Label lblDec;
		private Label lblPLimitPrice;
		private Label lblPrice;
		private TextBoxEx txtPLimitPrice;
		private TextBoxEx txtPrice;
		private TextBoxEx txtPMKTProt;
		private Label lblPMKTProt;
		private ComboBoxEx cboPrice;
		private Label lblRefPrice;
		/// <summary>
		/// The price-quantity tab repeats the price tab's layout under a PQ prefix and adds a
		/// second group of increment and decrement fields for quantity.
		/// </summary>
		private TabPage tbPriceQty;
		private GroupBox gbPQSelection;
		private GroupBox gbPQPriceCond;
		private Label lblPQPricePerVal;
		private TextBoxEx txtPQPriceDec;
		private TextBoxEx txtPQPriceInc;
		private RadioButtonEx rdbPQPriceVal;
		private RadioButtonEx rdbPQPricePercent;
		/// <summary>
		/// label6, label7, label13 and label14 are generic names, so only the field order hints
		/// which inputs they sit beside.
		/// </summary>
		private Label label6;
		private Label label7;
		private Label lblPQLimitPrice;
		private Label lblPQPrice;
		private TextBoxEx txtPQLimitPrice;
		private TextBoxEx txtPQPrice;
		private TextBoxEx txtPQMKTProt;
		private Label lblPQMProt;
		private ComboBoxEx cboPQPrice;
		private Label lblPQRefPrice;
		private GroupBox gbPQQty;
		private Label lblPQNoOfOrders;
		private GroupBox groupBox1;
		private Label lblPQPerVal;
		private TextBoxEx txtPQDec;
		private TextBoxEx txtPQInc;
		private RadioButtonEx rdbPQVal;
		private RadioButtonEx rdbPQPercent;
		private Label label13;
		private Label label14;
		private TextBoxEx txtPQNoOfOrders;
		private TextBoxEx txtPQQtyPer;
		private TextBoxEx txtPQOrdQty;
		private RadioButtonEx rdbPQOutOrdPerc;
		private RadioButtonEx rdbPQOrdQty;
		/// <summary>
		/// The price-time tab splits many quantity and percentage inputs into NSE and BSE pairs, so
		/// a change to one exchange's field usually has a matching twin to update.
		/// </summary>
		private TabPage tbPriceTime;
		private GroupBox gbPTQuantityCond;
		private TextBoxEx txtPTOrdNSE;
		private Label lblPTBSEQtyCond;
		private Label lblPTNSEQtyCond;
		private TextBoxEx txtPTNoOrdBSE;
		private TextBoxEx txtPTPerBSE;
		private TextBoxEx txtPTOrdBSE;
		private TextBoxEx txtPTNoOrdNSE;
		private TextBoxEx txtPTPerNSE;
		private RadioButtonEx rdbPTNoOrdCond;
		private RadioButtonEx rdbPTPerQtyCond;
		private RadioButtonEx rdbPTQtyCond;
		private CheckBoxEx chkPTSendDirect;
		private CheckBoxEx chkPTAutoGen;
		private Label lblPTStrategy;
		private ComboBoxEx cboPTStrategy;
		private GroupBox gbPTTimeCond;
		private Label lblPTTimeInt;
		private Label lblPTToTime;
		private Label lblPTFromtime;
		private TextBoxEx txtPTTimeInt;
		/// <summary>
		/// Two FarPoint spreadsheet controls serve as the from and to time inputs, and no SheetView
		/// field is declared for either of them.
		/// </summary>
		private FpSpread fpsPTToTime;
		private FpSpread fpsPTFromTime;
		private GroupBox gbPTPriceCond;
		private Label lblPTLmtPrice;
		private Label lblPTPrice;
		private TextBoxEx txtPTLmtPrice;
		private TextBoxEx txtPTPrice;
		private TextBoxEx txtPTMProt;
		private Label lblPTMProt;
		private ComboBoxEx cboPTPrice;
		private Label lblPTRefPrice;
		private GroupBox gbPTPercentage;
		private Label label4;
		private Label label3;
		private TextBoxEx txtPTBsePer;
		private TextBoxEx txtPTNsePer;
		/// <summary>
		/// Quantity and percentage groups each hold one NSE and one BSE text box, with the
		/// selection group's two radio buttons beside them.
		/// </summary>
		private GroupBox gbPTQuantity;
		private Label label2;
		private Label label1;
		private TextBoxEx txtPTBseQty;
		private TextBoxEx txtPTNseQty;
		private GroupBox gbPTSelection;
		private RadioButtonEx rdbPTPercentage;
		private RadioButtonEx rdbPTQty;
		/// <summary>
		/// The volume-time tab keeps its reference price, limit price and protection inputs in
		/// gbPrice, and its base and send exchange combos in gbQuantity.
		/// </summary>
		private TabPage tbVolumeTime;
		private ComboBoxEx cboVTExchForSend;
		private CheckBoxEx chkDirectExchange;
		private GroupBox gbPrice;
		private TextBoxEx txtVTMProt;
		private Label lblVTMProt;
		private TextBoxEx txtVTLimitPrice;
		private ComboBoxEx cboVTReferencePrice;
		private Label lblVTLimitPrice;
		private Label lblVTRefPrice;
		private GroupBox gbTime;
		private Label lblVTIntMin;
		private Label lblVTFomTime;
		private TextBoxEx txtVTIntMin;
		/// <summary>
		/// fpSpread1 is the only spreadsheet in this tab, and it also has no companion SheetView
		/// field.
		/// </summary>
		private FpSpread fpSpread1;
		private GroupBox gbQuantity;
		private TextBoxEx txtVTIncQuntity;
		private ComboBoxEx cboVTExchForBaseVol;
		private Label lblVTExchForSend;
		private Label lblVTIncQuantity;
		private Label lblVTExchBaseVol;
		/// <summary>
		/// Cancel and Apply buttons with an error label, declared between the order tabs and the
		/// general preference tabs.
		/// </summary>
		private Button btnCancel;
		private Label lblError;
		private Button btnApply;
		/// <summary>
		/// This tab page and several later ones are internal, so any code in the same assembly can
		/// reach them. Other tab pages, such as tbPrice, stay private.
		/// </summary>
		internal TabPage tbPrefDfltVal;
		/// <summary>
		/// Slice end times come as four DateTimePicker controls, one for each pairing of NSE or BSE
		/// with Equ or Drv.
		/// </summary>
		private GroupBox gboSliceEndTime;
		private DateTimePicker dtNSEEqu;
		private DateTimePicker dtBSEEqu;
		private DateTimePicker dtNSEDrv;
		private DateTimePicker dtBSEDrv;
		private CheckBox chkSliceReAdjust;
		/// <summary>
		/// Each slice-time spreadsheet below has a matching SheetView field with the suffix
		/// _Sheet1, declared right after it.
		/// </summary>
		private FpSpread fpSprdBSEDrvSlicetime;
		private SheetView fpSprdBSEDrvSlicetime_Sheet1;
		private FpSpread fpSprdBSEEqSlicetime;
		private SheetView fpSprdBSEEqSlicetime_Sheet1;
		private FpSpread fpSprdNSEDrvSlicetime;
		private SheetView fpSprdNSEDrvSlicetime_Sheet1;
		private FpSpread fpSprdNSEEqSlicetime;
		private SheetView fpSprdNSEEqSlicetime_Sheet1;
		private Label lblNseDrvEndTime;
		private Label lblBseDrvEndTime;
		private Label lblBseEquEndTime;
		private Label lblNseEquEndTime;
		/// <summary>
		/// Strategy selection and flush-out interval inputs use plain WinForms types, not the
		/// extended ones used on the order tabs.
		/// </summary>
		private ComboBox cboStrategies;
		private Label lblPTStrategies;
		private Label lblFlushtimeMin;
		private TextBox txtFlushoutInterval;
		private Label lblFlushtimerInterval;
		private Label lblSecList;
		private Label lblProCli;
		private Label lblVWAPTyp;
		private Label lblOptTyp;
		/// <summary>
		/// Client id and the exchange, instrument, product and OI type labels are internal, while
		/// the combo boxes they label are public, declared at the top of the class.
		/// </summary>
		internal Label lblPreferedLanguage;
		internal TextBox txtClientId;
		internal Label lblOIType;
		internal Label lblProduct;
		internal Label lblClientId;
		internal Label lblInstrument;
		internal Label lblExchange;
		/// <summary>
		/// Order-entry preferences mix private check boxes with internal ones such as chkilliquid,
		/// chkDiscQty and chkConfOrder, so only the internal ones are reachable from elsewhere in
		/// the assembly.
		/// </summary>
		internal TabPage tbPrefOrdEntry;
		private CheckBox chkEquLot;
		internal CheckBox chkilliquid;
		private CheckBox chkWeightageDistribution;
		private CheckBox chkRestrictLimitOrd;
		private CheckBox chkLimitPrice;
		private CheckBox chkDisplayMktPrice;
		private CheckBox chkSeriesSelect;
		private CheckBox chkColorQryAsOE;
		/// <summary>
		/// Protection text boxes and buy and sell colour labels are split by NSE and BSE. The
		/// colour labels with the Set suffix are mostly internal, but lblBSESellColorSet is
		/// private.
		/// </summary>
		private TextBox txtNSEProt;
		private TextBox txtBSEProt;
		private Label lblBSEProt;
		private Label lblNSEProt;
		private Label lblBSESellColorSet;
		internal Label lblBSEBuyColorSet;
		private Label lblBSESellColor;
		private Label lBLBSEBuyColor;
		internal Label lblNSESellColorSet;
		internal Label lblNSEBuyColorSet;
		internal Button btnResetColor;
		internal Label lblSellColor;
		internal Label lblBuyColor;
		internal Label lblPerWarn;
		internal GroupBox grpOrdQty;
		/// <summary>
		/// Two radio buttons inside grpOrdQty. Because they share one group box, WinForms lets only
		/// one of them be checked at a time.
		/// </summary>
		internal RadioButton rbtnAvailableLot;
		internal RadioButton rbtnMinLot;
		internal TextBox txtPerWarn;
		internal CheckBox chkDiscQty;
		internal CheckBox chkConfOrder;
		internal CheckBox chkPrcWarn;
		/// <summary>
		/// Market-watch preferences hold two DataGridView controls, dgExch for exchange colours and
		/// dgMktWatch inside the preview group.
		/// </summary>
		internal TabPage tbPrefMktWtch;
		private CheckBox chkAllowBPSCalc;
		private Button btnGridLineColor;
		internal RadioButton rbtnDec;
		private GroupBox grpExchClr;
		private DataGridView dgExch;
		internal GroupBox gbxSingleMWSelect;
		internal CheckBox chkApplyToAll;
		private GroupBox grpPreview;
		private DataGridView dgMktWatch;
		private Button btnHeaderFont;
		private GroupBox grpbxGridLines;
		private CheckBox chkVert;
		private CheckBox chkHori;
		private Button btnFont;
		private Button btnBackcolor;
		/// <summary>
		/// CheckedListBox of columns, with the font, back-colour and grid-line check boxes nearby.
		/// </summary>
		private CheckedListBox chklstbxColumns;
		internal ComboBox cboMW;
		internal Label lblMWSelect;
		/// <summary>
		/// rbtnAsc and rbtnDec are internal radio buttons declared apart from each other. Whether
		/// they are exclusive depends on which container holds them, and nothing here shows that.
		/// </summary>
		internal RadioButton rbtnAsc;
		internal Button btnDefMWSetting;
		internal ComboBox cboSortColumns;
		internal Button btnSaveAsDefault;
		internal CheckBox chkEnableAutoSort;
		/// <summary>
		/// Hot-key text boxes are internal, except txtSecDetails, txtSysMsg and txtSnapQuote, which
		/// are private along with their labels.
		/// </summary>
		internal TabPage tbPrefHotKeys;
		private TextBox txtSecDetails;
		private TextBox txtSysMsg;
		private TextBox txtSnapQuote;
		private Label lblSecDet;
		private Label lblSysMsg;
		private Label lblSnapQuote;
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
		internal Label lblNetPos;
		internal Label lblMBO;
		internal Label lblMktWtch;
		internal Label lblBulkPending;
		internal Label lblMBPSummary;
		internal Label lblPrvTrd;
		internal Label lblActLog;
		internal Label lblMBP;
		internal Label lblMI;
		internal Label lblPending;
		internal Label lblSell;
		internal Label lblBuy;
		/// <summary>
		/// Appearance settings hold theme, toolbar, ticker, clock and decimal inputs, all internal,
		/// plus a private ContainerControl.
		/// </summary>
		internal TabPage tbPrefAppear;
		private ContainerControl containerControl1;
		internal ComboBox cboUIThemes;
		internal Label lblUITheme;
		internal Button btnExchTime;
		internal Button btnToolbar;
		internal GroupBox grpDisplaySettings;
		internal RadioButton rdbCustom;
		internal RadioButton rdbRelative;
		internal ComboBox cboDecimalPrecision;
		internal Label lblDecimalPrecision;
		internal TextBox txtNumberSeparator;
		/// <summary>
		/// textBox1 is a generic name with no label tied to it in these declarations.
		/// </summary>
		internal TextBox textBox1;
		internal Label lblNumberSeparator;
		internal Button btnTicker;
		internal Button btnClock;
		internal Label label8;
		internal CheckBox chkDecimal;
		internal CheckBox chkClock;
		internal CheckBox chkTicker;
		internal Label lblAppBackColorSet;
		internal Label lblAppBack;
		internal Button btnLoad;
		internal Button btnClear;
		/// <summary>
		/// A picture box with load and clear buttons, under lblBackPicture.
		/// </summary>
		internal PictureBox pboxBackPic;
		internal Label lblBackPicture;
		/// <summary>
		/// tabPage1 carries a generic name. Its restart, beep-interval, decimal and tick-size
		/// inputs and its check boxes are all private.
		/// </summary>
		private TabPage tabPage1;
		private TextBox txtRestartInterval;
		private TextBox textBox2;
		private TextBox txtOIBeepInterval;
		private ComboBox cboAvgPrcCOB;
		private ComboBox cboNetPosDecimal;
		private Label lblRestartInterval;
		private Label label9;
		private Label lblOIBeepInterval;
		private Label lblAvgPrc;
		private Label lblDecimalPrcNetPostn;
		private TextBox txtDrvTickSize;
		private Label lblDrvTickSize;
		private Label lblEqTickSize;
		private TextBox txtEqTickSize;
		private Label lblTick;
		private CheckBox chkDrvLot;
		private CheckBox chkQueries;
		private CheckBox chkDispSingRowSysMg;
		private CheckBox chkSimMBP;
		private CheckBox chkDownloadSysMsg;
		private CheckBox chkShowPopFrOIVMsg;
		private CheckBox chkAutoRefOrd;
		/// <summary>
		/// The order-instruction tab pairs blotter column, font, colour and grid-line settings with
		/// a preview grid, dgvBlotterPreview, and buttons to save or load a blotter default.
		/// </summary>
		private TabPage tbOrderInstruction;
		internal GroupBox gbOiFilter;
		internal CheckBoxEx chkOIFilter;
		internal Button btnSaveBlotterDefault;
		internal Button btnLoadBlotterDefault;
		private GroupBox groupBox2;
		private DataGridView dgvBlotterPreview;
		private Button btnForeBlotter;
		private GroupBox groupBox3;
		private CheckBox chkVerticalBlotter;
		private CheckBox chkHorizontalBlotter;
		private Button btnFontBlotter;
		private Button btnBackBlotterColor;
		internal GroupBox grpOIBlotterColumns;
		internal CheckedListBox chklstBlotterColumns;
		internal GroupBox grpStatusColors;
		/// <summary>
		/// Internal spreadsheet for OI status header colours, paired with its internal SheetView.
		/// </summary>
		internal FpSpread fpsPreferencesOIStatusHeader;
		internal SheetView fpsPreferencesOIStatusHeader_Sheet1;
		/// <summary>
		/// The brokerage tab keeps a profile combo and add, modify, delete and save buttons. Its
		/// buy and sell text boxes are grouped by NSE or BSE, equity or derivative, and future or
		/// option.
		/// </summary>
		private TabPage tbBrokerage;
		private Label lblProfileName;
		private Button btnSave;
		private Button btnDelete;
		private Button btnModify;
		private Button btnAdd;
		private ComboBox cboProfileName;
		private GroupBox grpBSEDerPerc;
		private Label lblBrokForBSEDrvOptSell;
		private Label lblBrokForBSEDrvOptBuy;
		private Label lblBrokForBSEDrvFutSell;
		private Label lblBrokForBSEDrvFutBuy;
		private TextBox txtBrokForBSEDrvOptSell;
		private TextBox txtBrokForBSEDrvOptBuy;
		private TextBox txtBrokForBSEDrvFutSell;
		private TextBox txtBrokForBSEDrvFutBuy;
		private GroupBox grpNSEDerPerc;
		private Label lblBrokForDrvOptSell;
		private Label lblBrokForDrvOptBuy;
		private Label lblBrokForDrvFutSell;
		private Label lblBrokForDrvFutBuy;
		private TextBox txtBrokForDrvOptSell;
		private TextBox txtBrokForDrvOptBuy;
		private TextBox txtBrokForDrvFutSell;
		private TextBox txtBrokForDrvFutBuy;
		private GroupBox grpBSEEquity;
		private Label lblBrokForBSEEquSell;
		private Label lblBrokForBSEEquBuy;
		private TextBox txtBrokForBSEEquSell;
		private TextBox txtBrokForBSEEquBuy;
		private GroupBox grpNSEEquity;
		private Label lblBrokForNSEEquSell;
		private Label lblBrokForNSEEquBuy;
		private TextBox txtBrokForNSEEquSell;
		private TextBox txtBrokForNSEEquBuy;
		/// <summary>
		/// The broadcast tab holds three private check boxes.
		/// </summary>
		private TabPage tbBroadCast;
		private CheckBox chkAuctionMsg;
		private CheckBox chkNseGen;
		private CheckBox chkNseDrvGen;
		#endregion

		#region "Pref Algorithm Settings"

		/// <summary>
		/// The algorithm tab control is a TabControlEx. tbGeneral, tbPOV, tbTWAP, tbVWAP and
		/// tbIceberg are internal, while tbCashArb, tbRollover and tbSwitch are private.
		/// </summary>
		private TabControlEx tbAlgoPreferences;
		internal TabPage tbGeneral;
		internal TabPage tbPOV;
		internal TabPage tbTWAP;
		internal TabPage tbVWAP;
		private TabPage tbCashArb;
		private TabPage tbRollover;
		private TabPage tbSwitch;
		internal TabPage tbIceberg;
		/// <summary>
		/// The general group holds exchange, NSE and BSE quantity percentage inputs.
		/// </summary>
		private GroupBox gbGeneral;
		private TextBox txtNSE;
		private Label lblNSEQtyPer;
		private Label lblBSEQtyPer;
		private TextBox txtBSE;
		private Label lblExch;
		private ComboBox cboExch;
		private GroupBox gbTickSize;
		/// <summary>
		/// Tick-size text boxes numbered 0 to 5 are declared in the order 0, 3, 1, 4, 2, 5. Field
		/// order has no effect on layout or tab order, so the numeric suffix is the only ordering
		/// these declarations give.
		/// </summary>
		private TextBox txtTickSize0;
		private Label lblTickSize0;
		private Label lblTickSize3;
		private TextBox txtTickSize3;
		private TextBox txtTickSize1;
		private Label lblTickSize1;
		private Label lblTickSize4;
		private TextBox txtTickSize4;
		private TextBox txtTickSize2;
		private Label lblTickSize2;
		private Label lblTickSize5;
		private TextBox txtTickSize5;
		/// <summary>
		/// POV parameters appear in several forms. Max order quantity has both a combo box and a
		/// text box, and randomness has both a check box and a text box.
		/// </summary>
		private GroupBox gbPOV;
		private TextBox txtpovbulktradeqtyexcluded;
		private ComboBox cboPOVRefPriceLevel;
		private ComboBox cboPOVMaxOrderQty;
		private TextBox txtPOVAggressionMonitoringInterval;
		private TextBox txtPOVRandomness;
		private TextBox txtPOVTargetPerVol;
		private TextBox txtPOVMaxOrderQty;
		private TextBox txtPovSliceInterval;
		private ComboBox cboPovAggressiveness;
		private Label lblpovbulktradeqtyexcluded;
		private Label lblPOVTargetPerVol;
		private Label lblPOVAggressionMonitoringInterval;
		private CheckBox chkPOVRandomness;
		private Label lblPOVSliceInterval;
		private Label lblPOVMaxOrderQty;
		private Label lblPOVAggressiveness;
		/// <summary>
		/// TWAP repeats the POV pattern and adds a reference price type combo and a max
		/// percent-of-volume text box.
		/// </summary>
		private GroupBox gbTWAP;
		private TextBox txttwapbulktradeqtyexcluded;
		private ComboBox cboTWAPRefPriceLevel;
		private TextBox txtTwapSliceInterval;
		private TextBox txtTwapMaxPerVol;
		private TextBox txtTWAPAggressionMonitoringInterval;
		private Label label11;
		private TextBox txtTWAPRandomness;
		private TextBox txtTWAPAggression;
		private TextBox txtTWAPMaxOrderQtyPer;
		private ComboBox cboTwapRefPriceType;
		private Label lbltwapbulktradeqtyexcluded;
		private Label lblTwapSliceInterval;
		private Label lblTwapMaxPerVol;
		private Label lblTWAPAggressiveness;
		private CheckBox chkTWAPRandomness;
		private Label lblTWAPMaxOrderQty;
		private Label lblTwapRefPriceType;
		private Label lblTWAPAggressionMonitoringInterval;
		/// <summary>
		/// VWAP splits randomness into separate quantity and time check box and text box pairs.
		/// Slice and sub-slice intervals have their own text boxes.
		/// </summary>
		private GroupBox gbVWAP;
		private ComboBox cboVWAPRefPriceLevel;
		private TextBox txtTargetVWAP;
		private TextBox txtVwapSliceInterval;
		private Label lblSliceInterval;
		private Label lblVWAPMaxOrderQty;
		private ComboBox cboVwapAggressiveness;
		private Label lblAggressiveness;
		private TextBox txtVwapAggMonInterval;
		private TextBox txtVwapMaxOrderMod;
		private Label lblMaxOrderMod;
		private TextBox txtVwapMaxPerVol;
		private ComboBox cboTargetVWAP;
		private Label label16;
		/// <summary>
		/// These four controls form two check box and text box pairs, one for quantity and one for
		/// time.
		/// </summary>
		private CheckBox chkVWAPQtyRandomness;
		private TextBox txtVWAPQtyRandomness;
		private CheckBox chkVWAPTimeRandomness;
		private TextBox txtVWAPTimeRandomness;
		private TextBox txtVwapSubSliceInterval;
		private Label lblTargetVWAP;
		private TextBox txtVWAPMaxOrderQtyPer;
		private Label lblMaxPerVol;
		private Label lblSubSliceInterval;
		private Label lblAggMonInterv;
		/// <summary>
		/// Iceberg has min and max disclosed-quantity inputs, each as a combo box and a text box,
		/// and a randomness check box with no text box beside it.
		/// </summary>
		private GroupBox gbIceberg;
		private TextBox txticebergbulktradeqtyexcluded;
		private Label lblicebergbulktradeqtyexcluded;
		private ComboBox cboIcebergMaxDiscQty;
		private ComboBox cboIcebergMinDiscQty;
		private ComboBox cboIcebergRefPriceLevel;
		private TextBox txtIcebergMaxDiscQty;
		private Label lblIcebergMaxPerVolume;
		private TextBox txtIcebergMaxPerVolume;
		private Label label15;
		private ComboBox cboIcebergRefPriceType;
		private CheckBox chkIcebergRandomness;
		private TextBox txtIcebergAggressionMonitoringInterval;
		private Label lblIcebergRefPriceType;
		private TextBox txtIcebergOrderInterval;
		private Label lbIceberglOI;
		private TextBox txtIcebergMinDiscQty;
		private Label lblIcebergMIDQ;
		private Label lblIcebergMDQ;
		private Label lblIcebergAggressionMonitoringInterval;
		/// <summary>
		/// The gbFutCash group sets algo process, quantity cap, tick size, wait time, aggression
		/// and target price difference inputs, plus a liquidate check box.
		/// </summary>
		private GroupBox gbFutCash;
		private ComboBox cboAlgoProcess;
		private ComboBox cboQtyCap;
		private TextBox txtThresholdQty;
		private TextBox txtTickSize;
		private TextBox txtMaxOrderQty;
		private Label lblTickSize;
		private TextBox txtWaitTime;
		private ComboBox cboAggressionLevel;
		private ComboBox cboTargetDiffType;
		private TextBox txtCapValue;
		private TextBox txtTargetPriceDiff;
		private TextBox txtFactorOfLeg2;
		private TextBox txtMinTargetPriceDiff;
		private TextBox txtVisibleCashQty;
		private TextBox txtAutoAggressionMonitoringInterval;
		private CheckBox chkLiquidate;
		private Label lblAlgoProcess;
		private Label lblThresholdQty;
		private Label lblMaxOrderQty;
		private Label lblWaitTime;
		private Label lblQtyCap;
		private CheckBox chkStrictPriceDiff;
		private Label lblTargetDiffType;
		private Label lblCapValue;
		private Label lblTargetPriceDiff;
		private Label lblFactorOfLeg2;
		private Label lblMinTargetPriceDiff;
		private Label lblAggressionLevel;
		private Label lblVisibleCashQty;
		private Label lblAutoAggressionMonitoringInterval;
		/// <summary>
		/// Rollover fields carry an RO prefix and repeat most gbFutCash inputs. They leave out
		/// threshold quantity, visible cash quantity and liquidate, and add an action-setting combo
		/// and text box.
		/// </summary>
		private GroupBox gbRollover;
		private Label label5;
		private TextBox txtROMaxOrderQty;
		private Label lblROMaxOrderQty;
		private TextBox txtROTickSize;
		private Label lblRoWaitTime;
		private TextBox txtROWaitTime;
		private Label lblActionSettingType;
		private ComboBox cboActionSetting;
		private Label lblActionSetting;
		private TextBox txtActionSetting;
		private Label lblROQtyCap;
		private Label lblROAlgoProcess;
		private CheckBox chkROStrictPriceDiff;
		private ComboBox cboROQtyCap;
		private ComboBox cboROAlgoProcess;
		private ComboBox cboROAggressionLevel;
		private Label lblROTargetDiffType;
		private ComboBox cboROTargetDiffType;
		private Label lblROCapValue;
		private TextBox txtROCapValue;
		private TextBox txtROTargetPriceDiff;
		private Label lblROTargetPriceDiff;
		private Label lblROFactorOfLeg2;
		private TextBox txtROFactorOfLeg2;
		private TextBox txtROMinTargetPriceDiff;
		private Label lblROMinTargetPriceDiff;
		private Label lblROAggressionLevel;
		private Label lblROAutoAggressionMonitoringInterval;
		private TextBox txtROAutoAggressionMonitoringInterval;
		/// <summary>
		/// Switch inputs carry the generic names textBox7, textBox8 and comboBox1. The
		/// quantity-cap, charges and algo-strategy labels are declared beside them, but nothing
		/// here ties a label to a control.
		/// </summary>
		private GroupBox gbSwitch;
		private TextBox textBox7;
		private Label lblSwitchQtyCap;
		private Label lblSwitchCharges;
		private TextBox textBox8;
		private Label lblSwitchAlgoStrategy;
		private ComboBox comboBox1;
		/// <summary>
		/// Each algorithm has a time group with a start label and an end label: POV, TWAP, VWAP,
		/// Iceberg, CA, RO and Switch. Their pickers are declared at the end of the region.
		/// </summary>
		private GroupBox gbPOVTime;
		private Label lblPOVStartTime;
		private Label lblPOVEndTime;
		/// <summary>
		/// Algo blotter column list with an auto-refresh check box and its value text box.
		/// </summary>
		internal GroupBox gbAlgoBlotter;
		internal CheckedListBox chklstAlgoBlotterColumns;
		private TextBox txtAlogAutoRefreshValue;
		private CheckBox chkAlgoAutoRefresh;
		private GroupBox gbTWAPTime;
		private Label lblTWAPStartTime;
		private Label lblTWAPEndTime;
		private GroupBox gbVWAPTime;
		private Label lblVWAPStartTime;
		private Label lblVWAPEndTime;
		private GroupBox gbIcebergTime;
		private Label lblIcebergStartTime;
		private Label lblIcebergEndTime;
		private GroupBox gbCATime;
		private Label lblCAStartTime;
		private Label lblCAEndTime;
		private GroupBox gbROTime;
		private Label lblROStartTime;
		private Label lblROEndTime;
		private GroupBox gbSwitchTime;
		private Label lblSwitchStartTime;
		private Label lblSwitchEndTime;
		/// <summary>
		/// Market-protection percentage text boxes exist for Iceberg, TWAP, POV, VWAP, CA and RO,
		/// each with a label. Switch has none.
		/// </summary>
		private TextBox txtIcebergMktProtPct;
		private Label lblIcebergMktProtPct;
		private TextBox txtTWAPMktProtPct;
		private Label lblTWAPMktProtPct;
		private TextBox txtMLPriceRangePct;
		private Label lblMLPriceRangePct;
		/// <summary>
		/// Volume-at-exchange combo boxes exist for POV, TWAP, VWAP and Iceberg only.
		/// </summary>
		private ComboBox cboPOVVolAtExch;
		private Label lblPOVVolAtExch;
		private ComboBox cboTWAPVolAtExch;
		private Label lblTWAPVolAtExch;
		private ComboBox cboVWAPVolAtExch;
		private Label lblVWAPVolAtExch;
		private ComboBox cboIcebergVolAtExch;
		private Label lblIcebergVolAtExch;
		private TextBox txtPOVMktProtPct;
		private Label lblPOVMktProtPct;
		private TextBox txtVWAPMktProtPct;
		private Label lblVWAPMktProtPct;
		private TextBox txtCAMktProtPct;
		private Label lblCAMktProtPct;
		private TextBox txtROMktProtPct;
		private Label lblROMktProtPct;
		/// <summary>
		/// Seven start and end pairs of DateTimePickerEx, one for each time group declared above.
		/// Whatever code reads them must keep the POV, TWAP, VWAP, Iceberg, CA, RO and Switch pairs
		/// matched.
		/// </summary>
		private DateTimePickerEx dtPOVEndTime;
		private DateTimePickerEx dtPOVStartTime;
		private DateTimePickerEx dtTWAPEndTime;
		private DateTimePickerEx dtTWAPStartTime;
		private DateTimePickerEx dtVWAPEndTime;
		private DateTimePickerEx dtVWAPStartTime;
		private DateTimePickerEx dtIcebergEndTime;
		private DateTimePickerEx dtIcebergStartTime;
		private DateTimePickerEx dtCAEndTime;
		private DateTimePickerEx dtCAStartTime;
		private DateTimePickerEx dtROEndTime;
		private DateTimePickerEx dtROStartTime;
		private DateTimePickerEx dtSwitchEndTime;
		private DateTimePickerEx dtSwitchStartTime;
		#endregion

	}
}
