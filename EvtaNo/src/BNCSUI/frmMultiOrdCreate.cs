/*
 * A Windows Forms dialog holds a large set of designer-built input controls, several FarPoint
 * spread column keys and format constants, plus references to a blotter snapshot, a quantity
 * snapshot and a socket layer. Its main constructor builds the controls, turns off Home and End
 * inside the spread, prepares a time-only cell type and loads application settings from the
 * configured XML path. Any failure during that setup is logged rather than thrown. Callers can
 * move focus to the exchange combo box, and can ask CheckForOpen, which answers false once the
 * Generate button is disabled. The window is created with the composited extended style.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;



namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Summary description for Multi_Order_Create.
    /// </summary>
    public partial class frmMultiOrdCreate : System.Windows.Forms.Form
    {
        #region Global memebers

        string _ssExpiryDate1 = string.Empty;
        string _ssExpiryDate2 = string.Empty;

        string _msExch = string.Empty;
        string _msSettler = string.Empty;

        string lsExpiryDate1 = string.Empty;
        string lsExpiryDate2 = string.Empty;
        /// <summary>
        /// Starts true, unlike the other flags here, which start false or empty.
        /// </summary>
        bool chkForLastSliceOrder = true;
        string lsCliExch = string.Empty;
        string errorMsg = string.Empty;

        /// <summary>
        /// Handed in by the three-argument constructor and left null by the parameterless one.
        /// </summary>
        BlotterSnapShot _snapshot;
        BlotterQuantity _quantitySnapshot;
        clsSocketLayer _socketLayer;

        private FarPoint.Win.Spread.CellType.DateTimeCellType _timeFormat;

        #region Constants

        /// <summary>
        /// The ampersand marks the following letter as the access key, so both captions underline S
        /// and respond to Alt+S.
        /// </summary>
        private const string _sendText = "&Send";
        private const string _saveText = "&Save";
        private const string _blank = "";
        /// <summary>
        /// Zero kept both as text and as a double, so text fields and numeric values can be
        /// compared against a ready-made zero.
        /// </summary>
        private const string _zero = "0";
        private const double _dblZero = 0.00;

        /// <summary>
        /// Not const, so it can be changed at runtime even though it starts at 0.
        /// </summary>
        private long freezeQuantity = 0;

        /// <summary>
        /// Time Format
        /// </summary>
        private const string _timeStringFormat = "HH:mm:ss";

        /// <summary>
        /// Date Format
        /// </summary>
        private const string _dateStringFormat = "DD-MM-YYYY";

        /// <summary>
        /// Price Format
        /// </summary>
        private const string _priceFormat = "#####.00";

        /// <summary>
        /// Default Time
        /// </summary>
        private string _defaultTime = "00:00:00";

        #endregion Constants

        /// <summary>
        /// Running values for a row index, price, quantity and disclosed quantity. All of them
        /// start at zero.
        /// </summary>
        int _mlNextRow = 0;
        double _mdPrice = 0.00;
        double _mdQty = 0.00;
        double _mdDiscQty = 0.00;
        bool mbclear = false; //When user Clears the Values in the MultiOrderCreate

        #region Columns Index

        /// <summary>
        /// Columns are identified by these string keys rather than by numeric positions, so each
        /// name must match exactly wherever it is used.
        /// </summary>
        const string col_EXCHANGE = "EXCHANGE";
        const string col_PRICE = "PRICE";
        const string col_LIMITPRICE = "LIMITPRICE";
        const string col_QUANTITY = "QUANTITY";
        const string col_ORDERTIME = "ORDERTIME";
        const string col_ORDERTIMESEC = "ORDERTIMESEC";
        private const string col_INCQTYPER = "INCQTYPER";
        const string col_TIMEINTERVAL = "TIMEINTERVAL";
        const string col_DISCLOSED_QTY = "DISCLOSED_QTY";

        #endregion Columns Index

        ControlsToFocus mobjControlToFocus;

        #endregion Global members

        #region Controls

        /// <summary>
        /// Designer fields from here on are assigned inside InitializeComponent, which both
        /// constructors call first. Until it has run, every one of them is null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Label lblSecurity;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblOutQty;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label lblOmsId;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblCustId;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.TabPage tbPrice;
        private System.Windows.Forms.TabPage tbPriceQty;
        private System.Windows.Forms.TabPage tbPriceTime;
        private System.Windows.Forms.GroupBox gbPTSelection;
        private System.Windows.Forms.TabPage tbVolumeTime;
        private System.Windows.Forms.GroupBox gbPTQuantity;
        private System.Windows.Forms.GroupBox gbPTPriceCond;
        private System.Windows.Forms.GroupBox gbPTPercentage;
        private System.Windows.Forms.Label lblBSEPTQty;
        private System.Windows.Forms.Label lblPTNSEQty;
        private System.Windows.Forms.Label lblPTMProt;
        private System.Windows.Forms.Label lblPTRefPrice;
        private System.Windows.Forms.Label lblPTBSEPer;
        private System.Windows.Forms.Label lblPTNSEPer;
        private System.Windows.Forms.Label lblPTLmtPrice;
        private System.Windows.Forms.Label lblPTPrice;
        private System.Windows.Forms.GroupBox gbPTTimeCond;
        private System.Windows.Forms.Label lblPTFromtime;
        private System.Windows.Forms.Label lblPTTimeInt;
        private System.Windows.Forms.Label lblPTToTime;
        private System.Windows.Forms.Label lblPTStrategy;
        private System.Windows.Forms.GroupBox gbPTQuantityCond;
        private System.Windows.Forms.Label lblPTBSEQtyCond;
        private System.Windows.Forms.Label lblPTNSEQtyCond;
        private FarPoint.Win.Spread.FpSpread fpsMainSpread;
        private FarPoint.Win.Spread.SheetView fpsMainSheet;
        private System.Windows.Forms.Label lblErrMessage;
        private System.Windows.Forms.GroupBox gbPrice;
        private System.Windows.Forms.GroupBox gbTime;
        private System.Windows.Forms.GroupBox gbQuantity;
        private System.Windows.Forms.Label lblVTExchForSend;
        private System.Windows.Forms.Label lblVTIncQuantity;
        private System.Windows.Forms.Label lblVTExchBaseVol;
        private System.Windows.Forms.Label lblVTLimitPrice;
        private System.Windows.Forms.Label lblVTRefPrice;
        private System.Windows.Forms.Label lblVTIntMin;
        private System.Windows.Forms.Label lblVTFomTime;
        private System.Windows.Forms.Label lblVTMProt;
        private TextBoxEx txtSecurity;
        private TextBoxEx txtExpiry;
        private TextBoxEx txtStrikePrice;
        private TextBoxEx txtOmsId;
        private TextBoxEx txtBuySell;
        private TextBoxEx txtOutQuantity;
        private TextBoxEx txtCustId;
        private TextBoxEx txtClientId;
        private TextBoxEx txtPTBseQty;
        private TextBoxEx txtPTNseQty;
        private TextBoxEx txtPTBsePer;
        private TextBoxEx txtPTNsePer;
        private TextBoxEx txtPTMProt;
        private TextBoxEx txtPTLmtPrice;
        private TextBoxEx txtPTPrice;
        private TextBoxEx txtPTTimeInt;
        private TextBoxEx txtPTNoOrdBSE;
        private TextBoxEx txtPTPerBSE;
        private TextBoxEx txtPTOrdBSE;
        private TextBoxEx txtPTNoOrdNSE;
        private TextBoxEx txtPTPerNSE;
        private TextBoxEx txtPTOrdNSE;
        private TextBoxEx txtProductID;
        private TextBoxEx txtOptionType;
        private TextBoxEx txtInstrument;
        private TextBoxEx txtVTLimitPrice;
        private TextBoxEx txtVTIntMin;
        private TextBoxEx txtVTIncQuntity;
        private ComboBoxEx cboExchange;
        private RadioButtonEx rdbPTPercentage;
        private RadioButtonEx rdbPTQty;
        private ComboBoxEx cboPTPrice;
        private CheckBoxEx chkPTSendDirect;
        private CheckBoxEx chkPTAutoGen;
        private ComboBoxEx cboPTStrategy;
        private RadioButtonEx rdbPTNoOrdCond;
        private RadioButtonEx rdbPTPerQtyCond;
        private RadioButtonEx rdbPTQtyCond;
        private CheckBoxEx chkDirectExchange;
        private ComboBoxEx cboVTExchForSend;
        private ComboBoxEx cboVTExchForBaseVol;
        private ComboBoxEx cboVTReferencePrice;
        private TextBoxEx txtVTMProt;
        private TabControlEx tbMultiOrd;
        private System.Windows.Forms.GroupBox gbSelection;
        private System.Windows.Forms.Label lblPLimitPrice;
        private System.Windows.Forms.Label lblPrice;
        private TextBoxEx txtPLimitPrice;
        private TextBoxEx txtPrice;
        private TextBoxEx txtPMKTProt;
        private System.Windows.Forms.Label lblPMKTProt;
        private ComboBoxEx cboPrice;
        private System.Windows.Forms.Label lblRefPrice;
        private System.Windows.Forms.GroupBox gbQty;
        private TextBoxEx txtNoOfOrders;
        private TextBoxEx txtQtyPer;
        private TextBoxEx txtOrdQty;
        private RadioButtonEx rdbNoOfOrders;
        private RadioButtonEx rdbOutOrdPerc;
        private RadioButtonEx rdbOrdQty;
        private System.Windows.Forms.GroupBox gbPriceCond;
        private TextBoxEx txtInc;
        private System.Windows.Forms.Label lblDec;
        private System.Windows.Forms.Label lblInc;
        private TextBoxEx txtDec;
        private System.Windows.Forms.Label lblPerVal;
        private System.Windows.Forms.GroupBox gbPQQty;
        private TextBoxEx txtPQNoOfOrders;
        private TextBoxEx txtPQQtyPer;
        private TextBoxEx txtPQOrdQty;
        private RadioButtonEx rdbPQOutOrdPerc;
        private RadioButtonEx rdbPQOrdQty;
        private System.Windows.Forms.GroupBox gbPQSelection;
        private System.Windows.Forms.GroupBox gbPQPriceCond;
        private System.Windows.Forms.Label lblPQPricePerVal;
        private TextBoxEx txtPQPriceDec;
        private TextBoxEx txtPQPriceInc;
        private System.Windows.Forms.Label lblPQIncPrice;
        private System.Windows.Forms.Label lblPQDecPrice;
        private System.Windows.Forms.Label lblPQLimitPrice;
        private System.Windows.Forms.Label lblPQPrice;
        private TextBoxEx txtPQLimitPrice;
        private TextBoxEx txtPQPrice;
        private TextBoxEx txtPQMKTProt;
        private System.Windows.Forms.Label lblPQMProt;
        private ComboBoxEx cboPQPrice;
        private System.Windows.Forms.Label lblPQRefPrice;
        private System.Windows.Forms.GroupBox grpPQIncDecQty;
        private System.Windows.Forms.Label lblPQPerVal;
        private TextBoxEx txtPQDec;
        private TextBoxEx txtPQInc;
        private RadioButtonEx rdbPQVal;
        private RadioButtonEx rdbPQPercent;
        private System.Windows.Forms.Label lblPQIncQty;
        private System.Windows.Forms.Label lblPQDecQty;
        private System.Windows.Forms.Label lblPQNoOfOrders;
        /// <summary>
        /// Two WinForms timers. They raise Tick on the UI thread only while enabled.
        /// </summary>
        private System.Windows.Forms.Timer tmrMultiOrd;
        private System.Windows.Forms.Timer timerFormUnload;
        private CheckBoxEx chkRestrict;
        private DateTimePickerEx dtpPTToTime;
        private DateTimePickerEx dtpPTFromTime;
        private DateTimePickerEx dtpVTFromTimeSheet;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSend;
        private RadioButtonEx rdbPQPricePercent;
        private RadioButtonEx rdbPQPriceVal;
        private RadioButtonEx rdbPercent;
        private RadioButtonEx rdbVal;
        private System.Windows.Forms.GroupBox gbDQPT;
        private System.Windows.Forms.Label lblDQNSEAbsolutePT;
        private System.Windows.Forms.TextBox txtDQNseAbsPT;
        private System.Windows.Forms.TextBox txtDQBseAbsPT;
        private System.Windows.Forms.Label lblDQBSEAbsolutePT;
        private System.Windows.Forms.TextBox txtDQPerPT;
        private System.Windows.Forms.Label lblDQPerPT;
        private System.Windows.Forms.GroupBox gbDQPQ;
        private System.Windows.Forms.TextBox txtDQPerVT;
        private System.Windows.Forms.Label lblDQPerVT;
        private System.Windows.Forms.TextBox txtDQAbsPQ;
        private System.Windows.Forms.Label lblDQAbsolutePQ;
        private System.Windows.Forms.TextBox txtDQPerPQ;
        private System.Windows.Forms.Label lblDQPerPQ;
        private System.Windows.Forms.GroupBox gbDQP;
        private System.Windows.Forms.TextBox txtDQPerP;
        private System.Windows.Forms.Label lblDQPerP;
        private System.Windows.Forms.TextBox txtDQAbsP;
        private System.Windows.Forms.Label lblDQAbsP;
        private System.Windows.Forms.GroupBox gbDQVT;
        private System.Windows.Forms.GroupBox grpPriceStrategy;
        private ComboBoxEx cboPriceStrategy;
        private System.Windows.Forms.Label lblPriceStrategy;
        private System.Windows.Forms.Panel pnlFrmComponent;
        /// <summary>
        /// Three background workers. Their DoWork handlers run off the UI thread, so any control
        /// access from them has to be marshalled back.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwGenerateSlices;
        private System.ComponentModel.BackgroundWorker bwSlicesSend;
        private System.ComponentModel.BackgroundWorker bwSaveSlices;

        #endregion Controls

        /// <summary>
        /// Imports the user32 function that brings a window to the foreground. The handle is passed
        /// as an int rather than an IntPtr.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern int SetForegroundWindow(int hwnd);

        /// <summary>
        /// Paints the form and its children double-buffered (WS_EX_COMPOSITED).
        /// </summary>
        protected override CreateParams CreateParams
        {
            // The getter is read when the window handle is created, so the extra style applies
            // from the first paint onward.
            get
            {
                // Demands unmanaged-code permission before touching the base parameters. A failed
                // demand raises a SecurityException straight out of the getter, because nothing
                // here catches it.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // The OR adds the composited bit while keeping every extended style the base class
                // already set.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Only builds the controls. The snapshot, quantity snapshot and socket references stay
        /// null, the time cell type is never created, and no settings are loaded.
        /// </summary>
        public frmMultiOrdCreate()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Full constructor. Setup runs in a fixed order: controls, spread key overrides, time cell
        /// type, the three references, and finally settings.
        /// </summary>
        public frmMultiOrdCreate(BlotterSnapShot snapshot, BlotterQuantity quantitySnapshot, clsSocketLayer socketLayer)
        {
            // Every step sits inside one try block. If, for example, LoadSettings throws, the
            // three references are already stored because they are assigned before it, and the
            // form is still returned to the caller.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                //Home & End keys do nothing in the spread.
                fpsMainSpread.GetInputMap(InputMapMode.WhenAncestorOfFocused).Put(new Keystroke(Keys.Home, Keys.None), FarPoint.Win.Spread.SpreadActions.None);
                // Only the unmodified Home and End keystrokes are remapped. The
                // WhenAncestorOfFocused map applies while focus is anywhere inside the spread,
                // including an active cell editor.
                fpsMainSpread.GetInputMap(InputMapMode.WhenAncestorOfFocused).Put(new Keystroke(Keys.End, Keys.None), FarPoint.Win.Spread.SpreadActions.None);

                // Built once and held in a field. CustomFormat makes the cell type use
                // UserDefinedFormat, so it shows time only, such as 09:15:00, with no date part.
                _timeFormat = new FarPoint.Win.Spread.CellType.DateTimeCellType();
                _timeFormat.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.CustomFormat;
                _timeFormat.UserDefinedFormat = _timeStringFormat;

                //
                _snapshot = snapshot;
                // Stored as given, without checks. A null argument here only fails later, when a
                // member uses it.
                _quantitySnapshot = quantitySnapshot;
                _socketLayer = socketLayer;

                // Settings are read from the path held in the global variable object each time
                // this constructor runs, not once per application.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

            }
            catch (Exception ErrorReport)
            {
                // The exception is logged with show-and-log criticality and red output, then
                // swallowed. The form's Name is joined directly to the labels with no separator,
                // so a form named "F" is logged as "FfrmMultiOrdCreate" and "FAutoGeneration".
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exceptions, this.Name + "frmMultiOrdCreate", this.Name + "AutoGeneration",
                ErrorReport, "", clsConstantsEnums.EnumCriticality.showandlogInformation,
                clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.NonTransaction);
            }
        }

        #region SetFocus
        /// <summary>
        /// Sets the focus on the exchange box
        /// </summary>
        public void SetFocus()
        {
            // In WinForms, Focus returns false rather than throwing when the combo box cannot take
            // focus, for example while it is hidden or disabled. The catch covers other failures.
            try
            {
                this.cboExchange.Focus();
            }
            catch (Exception ex)
            {
                // Unlike the constructor's log call, this one passes the current local time as
                // text along with the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exceptions, "", " frmMultiOrdcreate : SetFocus", ex, "", clsConstantsEnums.EnumCriticality.showandlogInformation, clsConstantsEnums.EnumRespOutputColor.red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NonTransaction);
            }
        }
        #endregion


        #region CheckForOpen
        /// <summary>
        /// Answers true unless the Generate button is disabled, so callers can tell whether the
        /// form is idle or busy.
        /// </summary>
        public bool CheckForOpen()
        {
            // Starts true, so the method also returns true if reading the button state throws and
            // the catch runs.
            bool _blFlag = true;

            try
            {

                // Enabled is false when the button itself or any of its parent containers is
                // disabled, so disabling a panel that holds Generate also makes this return false.
                if (!btnGenerate.Enabled)
                {
                    _blFlag = false;
                }
            }
            catch (Exception ex)
            {
                // Logged under the SetFocus label even though the failure happened here, so a log
                // search for this method name will not find the entry.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exceptions, "", " frmMultiOrdcreate : SetFocus", ex, "", clsConstantsEnums.EnumCriticality.showandlogInformation, clsConstantsEnums.EnumRespOutputColor.red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NonTransaction);
            }
            // Both the normal path and the exception path reach this single return.
            return _blFlag;
        }
        #endregion CheckForOpen
    }
}
