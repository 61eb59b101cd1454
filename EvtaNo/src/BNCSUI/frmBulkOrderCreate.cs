/*
 * Sets up a Windows Forms window built around a FarPoint spread grid and tabbed panels of text
 * boxes, radio buttons, combo boxes and time pickers. The constants supply grid column keys,
 * display formats and button captions, and the private fields hold working state next to the
 * designer-declared controls. The constructor holds the only logic here, and its order matters: it
 * builds the controls, loads resources, turns off Home and End inside the main spread, prepares a
 * 24-hour time cell type, keeps the three objects it is given, and finally loads application
 * settings from a shared path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Threading;
using System.Data.SqlClient;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderCreate : Form
    {
        #region Constants

        //Grid's column names
        private const string col_OINUMBER = "OINUMBER";
        private const string col_SLICES = "SLICES";
        private const string col_QUANTITY = "QUANTITY";
        private const string col_ERRORMSG = "ERRORMSG";
        /// <summary>
        /// A 24-hour pattern, so a quarter past two in the afternoon with nine seconds reads
        /// 14:15:09; _timeFormat uses it, and _defaultTime below follows the same shape.
        /// </summary>
        private const string _timeStringFormat = "HH:mm:ss";
        private const string _dateStringFormat = "DD-MM-YYYY";
        /// <summary>
        /// In WinForms captions the ampersand marks the next letter as the access key, so this text
        /// shows as Send with S underlined and Alt+S presses the button.
        /// </summary>
        private const string _sendText = "&Send";
        /// <summary>
        /// Same access key as _sendText, so if both captions are visible at once, Alt+S goes to
        /// whichever of them comes first in tab order.
        /// </summary>
        private const string _saveText = "&Save";
        private const string _blank = "";
        private const string _zero = "0";
        /// <summary>
        /// Under .NET custom numeric formatting, 1234.5 becomes "1234.50", and 0.5 becomes ".50"
        /// because a # placeholder writes no leading zero; more than five integer digits still
        /// print in full.
        /// </summary>
        private const string _priceFormat = "#####.00";

        #endregion

        #region private objects

        //Object of snapshot class contains snapshot properties and methods
        private BlotterSnapShot _snapshot;

        //Object of quantity class contains quantity properties and methods
        private BlotterQuantity _quantitySnapshot;

        //Object of socketLayer class contains socket methods
        private clsSocketLayer _socketLayer;

        string lsCliExch = string.Empty;
        string _ssExpiryDate1 = string.Empty;
        string _ssExpiryDate2 = string.Empty;
        string _msSettler = string.Empty;
        string _defaultTime = "00:00:00";
        string lsExpiryDate1 = string.Empty;
        string lsExpiryDate2 = string.Empty;
        string _errmsg = string.Empty;

        Queue<bool> mobjIsValid = new Queue<bool>();
        /// <summary>
        /// Built in the constructor with a user-defined format, so any cell given this type shows
        /// its value as hours, minutes and seconds only.
        /// </summary>
        FarPoint.Win.Spread.CellType.DateTimeCellType _timeFormat;

        long freezeQuantity;
        bool mbClear = false;
        int minoofslices;
        long mlSliceqty = 0;
        int miMinLot = 0;
        int mcount;
        bool mbdrvlot;

        //Components which we wants to focus above all other components 
        //after completion of particular task if message box calls
        private CntrlToFocus mobjControlToFocus;
        private DataTable dtSliceData;

        #endregion

        #region Controls

        private IContainer components;
        private Panel pnlData;
        private TextBoxEx txtInstrument;
        private TextBoxEx txtOutQuantity;
        private Label lblOutQty;
        private Label lblInstrument;
        private ComboBoxEx cboExchange;
        private Label lblExchange;
        private TabControlEx tbMultiOrd;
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
        private TabPage tbPriceQty;
        private GroupBox gbPQSelection;
        private GroupBox gbPQPriceCond;
        private Label lblPQPricePerVal;
        private TextBoxEx txtPQPriceDec;
        private TextBoxEx txtPQPriceInc;
        private RadioButtonEx rdbPQPriceVal;
        private RadioButtonEx rdbPQPricePercent;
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
        private TabPage tbPriceTime1;
        private Label lblErrMessage;
        private GroupBox gbPTQuantityCond1;
        private TextBoxEx txtPTOrdNSE1;
        private Label lblPTBSEQtyCond;
        private Label lblPTNSEQtyCond;
        private TextBoxEx txtPTNoOrdBSE1;
        private TextBoxEx txtPTPerBSE1;
        private TextBoxEx txtPTOrdBSE1;
        private TextBoxEx txtPTNoOrdNSE1;
        private TextBoxEx txtPTPerNSE1;
        private RadioButtonEx rdbPTNoOrdCond1;
        private RadioButtonEx rdbPTPerQtyCond1;
        private RadioButtonEx rdbPTQtyCond1;
        private Label lblPTStrategy;
        private GroupBox gbPTTimeCond1;
        private Label lblPTTimeInt;
        private Label lblPTToTime;
        private Label lblPTFromtime;
        private TextBoxEx txtPTTimeInt1;
        private FpSpread fpsPTToTime1;
        private TabControlEx tbBulkOrder;
        private TabPage tbPriceTime;
        private GroupBox gbPTQuantityCond;
        private TextBoxEx txtPTOrdNSE;
        private Label lblPTQtyBSE;
        private Label lblPTQtyNSE;
        private TextBoxEx txtPTNoOrdBSE;
        private TextBoxEx txtPTPerBSE;
        private TextBoxEx txtPTOrdBSE;
        private TextBoxEx txtPTNoOrdNSE;
        private TextBoxEx txtPTPerNSE;
        private CheckBoxEx chkPTSendDirect;
        private CheckBoxEx chkPTAutoGen;
        private Label lblPTPTStrategy;
        private ComboBoxEx cboPTStrategy;
        private GroupBox gbPTTimeCond;
        private Label lblPTTimeInterval;
        private Label lblPTTo;
        private Label lblPTFrom;
        private TextBoxEx txtPTTimeInt;
        private GroupBox gbPTPriceCond;
        private TextBoxEx txtPTMProt;
        private Label lblPTMProt;
        private ComboBoxEx cboPTPrice;
        private Label lblPTRefPrice;
        private GroupBox gbPTPercentage;
        private Label lblPTPerBSE;
        private Label lblPTPerNSE;
        private TextBoxEx txtPTBsePer;
        private TextBoxEx txtPTNsePer;
        private GroupBox gbPTQuantity;
        private Label lblPTQuantityBSE;
        private Label lblPTQuantityNSE;
        private TextBoxEx txtPTBseQty;
        private TextBoxEx txtPTNseQty;
        private GroupBox gbPTSelection;
        private RadioButtonEx rdbPTPercentage;
        private RadioButtonEx rdbPTQty;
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
        private GroupBox gbQuantity;
        private TextBoxEx txtVTIncQuntity;
        private ComboBoxEx cboVTExchForBaseVol;
        private Label lblVTExchForSend;
        private Label lblVTIncQuantity;
        private Label lblVTExchBaseVol;
        private FpSpread fpsMainSpread;
        private SheetView fpsMainSheet;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and declares its own Timer,
        /// which would make the short name ambiguous.
        /// </summary>
        private System.Windows.Forms.Timer timerFormUnload;
        private CheckBoxEx chkRestrict;
        private Button btnClose;
        private Button btnClear;
        private Button btnSend;
        private Button btnGenerate;
        private TextBox txtDQPerPT;
        private Label lblDQPerPT;
        private GroupBox gbDQPerVT;
        private Label lblDQPerVT;
        private TextBox txtDQPerVT;
        private DateTimePickerEx dtpPTFromTime;
        private DateTimePickerEx dtpPTToTime;
        private DateTimePickerEx dtpVTFromTimeSheet;
        private BackgroundWorker bwGenerateSlices;
        private Panel pnlFrmComponent;

        #endregion

        /// <summary>
        /// Wires the form to the three objects supplied by its creator and prepares grid behaviour
        /// before the form is shown; each call below relies on the ones before it having run.
        /// </summary>
        public frmBulkOrderCreate(BlotterSnapShot snapshot, BlotterQuantity quantitySnapshot, clsSocketLayer socketLayer)
        {
            // Creates every control declared above, so it must run first: the input-map calls and
            // any use of fpsMainSpread would hit a null reference before this point.
            InitializeComponent();
            //Calls InitializeResources funtion to initialize resources
            InitializeResources();
            // Mapping Home to SpreadActions.None makes the key do nothing while focus is on the
            // spread or any control inside it, which is what WhenAncestorOfFocused covers, instead
            // of the spread's default jump to the start of the row.
            fpsMainSpread.GetInputMap(InputMapMode.WhenAncestorOfFocused).Put(new Keystroke(Keys.Home, Keys.None), SpreadActions.None);
            // End gets the same treatment, so neither key moves the active cell while the grid has
            // focus.
            fpsMainSpread.GetInputMap(InputMapMode.WhenAncestorOfFocused).Put(new Keystroke(Keys.End, Keys.None), SpreadActions.None);
            // Set up once here rather than per cell, so any cells given this type share one
            // formatter reading "HH:mm:ss".
            _timeFormat = new DateTimeCellType();
            // UserDefined has to be chosen first, or the UserDefinedFormat string set on the next
            // line would not govern how the value is shown.
            _timeFormat.DateTimeFormat = DateTimeFormat.UserDefined;
            _timeFormat.UserDefinedFormat = _timeStringFormat;
            // The three arguments are stored as given, with no null check, so a missing object
            // shows up only when a later method uses the matching field.
            _snapshot = snapshot;
            _quantitySnapshot = quantitySnapshot;
            _socketLayer = socketLayer;
            // Reads settings from the path kept on the shared clsBALCommon variable object; it
            // runs every time this form is constructed, after the controls exist, so anything
            // loaded here is available to the form's later handlers.
            SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
        }
    }
}
