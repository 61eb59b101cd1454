/*
 * Shows a client's open positions in a FarPoint spread, with filter controls above it and a
 * convert-to-delivery panel below it. Loading the form closes any open cover-positions form and
 * applies the saved window and column settings. It then sets up the client ID box for the user
 * type, hides the derivative filters when neither NSE derivatives nor NSE currency is enabled, and
 * fills the combo boxes through PopulateData and initialiseExch. At the end of loading it records
 * two heights and shrinks the form so the conversion panel is hidden. increased_decreased_Height
 * relies on those recorded heights, so it gives correct results only after Load has run.
 */
#region NameSpaces defined
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Threading;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
#endregion

namespace EvtaNo.BNCSUI
{
    /// <summary>
    ///     This Form is the OpenPositions
    /// </summary>
    public partial class frmOpenPositions : System.Windows.Forms.Form
    {
        #region Variables
        /// <summary>
        /// Set only by the constructors that take a socket layer; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private clsSocketLayer mobjSocketLayer = null;
        /// <summary>
        /// Set by the three-argument constructor or later through the MobjBroadcastSocketLayer
        /// property.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadcastSocketLayer = null;
        clsOpenPositions mobjOpenPositions = new clsOpenPositions();
        /// <summary>
        /// increased_height is the form's height at load with the conversion panel included, and
        /// form_load_height is that height minus the panel's height. For example, a form 600 high
        /// with a 150-high panel gives 600 and 450. Both values are captured in Load and read by
        /// increased_decreased_Height.
        /// </summary>
        int increased_height, form_load_height;
        int queryCount;
        string lstrTempInst = string.Empty;
        Dictionary<string, double> dictLtpValuesOpenPos = new Dictionary<string, double>();
        Dictionary<string, List<int>> SecList = new Dictionary<string, List<int>>();
        List<string> BCastOpenPosSubList = new List<string>();
        Dictionary<string, Double> dictOLDM2MLtpValuesOpenPos = new Dictionary<string, double>();
        List<string> lstSentBcastSubToken = new List<string>();
        long respCount = 0;
        bool hasEntered = false;
        string OpenPosClientID = string.Empty, OldOpenPosClientID = string.Empty;
        List<INT_OPEN_POSITION_DATA_RESP> lstOpenPosition = new List<INT_OPEN_POSITION_DATA_RESP>();
        public List<INT_PREV_DAY_EMAR_POS_DATA_RESP> lstEmarginPosition = new List<INT_PREV_DAY_EMAR_POS_DATA_RESP>();
        private List<INT_DRV_CUMM_POSITION_RESP> lstDrvCommPosition = new List<INT_DRV_CUMM_POSITION_RESP>();
        private clsOpenPositions mobjclsOpenPositions = new clsOpenPositions();        
        int noOfResreceivedInOpenPosition = 0;
        int noOfResSentInOpenPosition = 0;
        bool isAutoRefreshOn = false;
        object[,] OpenPositionSheet = null;
        public RaldeVia.MiraVex.clsStreamerBCast MobjStreamerBCastSocket { get; set; }
        string lsCTDExch = string.Empty;
        private string instrument = string.Empty;
        private const string disableBoth = "Both";
        private const string enableOne = "One";
        #endregion

        #region Controls
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_spread;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblOptionType;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.ComboBox cboExchId;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.Label lblProductid;
        private System.Windows.Forms.TextBox txtSecurityId;
        private System.Windows.Forms.ComboBox cboInst;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.ComboBox cboCheck;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.ComboBox cboOptType;
        private FarPoint.Win.Spread.FpSpread fpOpenPosition;
        private FarPoint.Win.Spread.SheetView fpOpenPosition_Sheet1;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnSquareOff;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnClose;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtpExpiryDate;
        private System.Windows.Forms.Label lblErrormsg;
        private System.Windows.Forms.Label lblCTDSecurityId;
        private System.Windows.Forms.Label lblQtyToBeConverted;
        private System.Windows.Forms.Label lblNetQty;
        private System.Windows.Forms.Label lblCTDProduct;
        private System.Windows.Forms.Label lblCTDClientId;
        private System.Windows.Forms.Label lblCTDDate;
        private System.Windows.Forms.TextBox txtCTDClientId;
        private System.Windows.Forms.TextBox txtCTDSecurityId;
        private System.Windows.Forms.TextBox txtCTDDate;
        private System.Windows.Forms.TextBox txtCTDProductID;
        private System.Windows.Forms.TextBox txtNetQty;
        private System.Windows.Forms.TextBox txtQuantityToBeConverted;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelconverttodelivery;
        private System.Windows.Forms.Button btnEmarginDetails;
        private System.Windows.Forms.Timer tmrAutoRefresh;
        private System.Windows.Forms.Timer tmOpenpositionRefresh;
        private System.Windows.Forms.TextBox txtGrossPL;
        private System.Windows.Forms.Label lblGrossPL;
        private System.Windows.Forms.TextBox txtGrossUnrealizedPL;
        private System.Windows.Forms.Label lblGrossUnrealizedPL;
        private System.Windows.Forms.Button btnSqrOffATOrder;
        private System.Windows.Forms.ComboBox cboToProduct;
        private System.Windows.Forms.Label lblToProduct;
        private System.Windows.Forms.Button btnConvertPrevPositions;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.Label lblSegment;
        #endregion

        #region spreadColumns
        /// <summary>
        /// Zero-based column indexes into the open-position sheet, from dbDate (0) to
        /// dbRealisedPorLpercentage (20); cells and visibility are addressed through these rather
        /// than by header text.
        /// </summary>
        private const int dbDate = 0;
        private const int dbExch = 1;
        private const int dbSymbol = 2;
        private const int dbProduct = 3;
        private const int dbInstrument = 4;
        private const int dbExpiryDate = 5;
        private const int dbStrikePrice = 6;
        private const int dbOptType = 7;
        private const int dbBuyQty = 8;
        private const int dbSellQty = 9;
        private const int dbNetQty = 10;
        private const int dbPendBuyOrdQty = 11;
        private const int dbPendSellOrdQty = 12;
        private const int dbAvgTradePrice = 13;
        private const int dbLTP = 14;
        private const int dbProfitorLoss = 15;
        private const int dbPorLpercentage = 16;
        private const int dbCTD = 17;
        private const int dbSquareOffDate = 18;
        private const int dbRealisedProfitorLoss = 19;
        private const int dbRealisedPorLpercentage = 20;
        #endregion

        /// <summary>
        /// Replaces or reads the broadcast layer; a value set here overrides the one passed to the
        /// three-argument constructor.
        /// </summary>
        public clsBcastHandlerLayer MobjBroadcastSocketLayer
        {
            get { return mobjBroadcastSocketLayer; }
            set { mobjBroadcastSocketLayer = value; }
        }

        /// <summary>
        /// Purpose                    :   Constructor of frmOpenPositions
        /// Parameters                 :   None
        /// Return                     :   None
        /// </summary> 
        public frmOpenPositions()
        {
            // Creates the form with no socket or broadcast layers; both fields stay null.
            InitializeComponent();
        }

        /// <summary>
        /// Purpose                    :   Constructor of frmOpenPositions
        /// Parameters                 :   clsSocketLayer socketLayer
        /// Return                     :   None
        /// </summary> 
        public frmOpenPositions(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            InitializeComponent();
        }

        /// <summary>
        /// Purpose                    :   Constructor of frmOpenPositions  which is called when MarketWatch is hidden
        /// Parameters                 :   clsSocketLayer socketLayer
        /// </summary> 
        public frmOpenPositions(clsSocketLayer socketLayer, clsBcastHandlerLayer mobjBroadCastSocket, RaldeVia.MiraVex.clsStreamerBCast mobjStreamerBCastSocket)
        {
            // Stores all three layers before the controls are built, so they are in place before
            // any control event can fire.
            mobjSocketLayer = socketLayer;
            mobjBroadcastSocketLayer = mobjBroadCastSocket;
            MobjStreamerBCastSocket = mobjStreamerBCastSocket;
            InitializeComponent();
            // The MouseMove handler on the error label is attached only in this constructor; forms
            // built by the other two constructors do not get it.
            lblErrormsg.MouseMove += new MouseEventHandler(lblErrormsg_MouseMove);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Adding WS_EX_COMPOSITED makes Windows paint the form and its child controls
                // bottom-to-top with double buffering, which cuts flicker when the grid and labels
                // are redrawn often.
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000; //WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Purpose                        :: To set the values initially in all the combobox.
        /// </summary>
        /// <param name="senser"></param>
        /// <param name="e"></param>
        private void frmOpenPositions_Load(Object senser, System.EventArgs e)
        {
            try
            {
                // Closes the cover open-positions form, if it is still live, before this one
                // finishes loading. The global reference is then cleared so later checks see null
                // rather than a disposed form.
                if (clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions != null && !clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.CloseForm();
                    clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions = null;
                }
                Form lobjForm = this;
                // The form is passed through a local variable because GetFormSettings takes the
                // form by ref.
                clsUICommon.GetFormSettings(ref lobjForm, clsConstantsEnums.EnumFormWindowType.ACTIVATE);
                SubscribeEvents();
                // Load FarPoint Column Settings if exists
                SettingsManager.LoadFarPointColumnSettting(fpOpenPosition_Sheet1, "OPENPOSITIONS");
                // Hiding this column right after the saved settings are applied means a saved
                // layout cannot make the realised P/L percentage column visible.
                fpOpenPosition.Sheets[0].SetColumnVisible(dbRealisedPorLpercentage, false); //always hide realised ltp percentage
                // Column moving is turned off, so columns keep the positions that the db* index
                // constants refer to.
                fpOpenPosition.AllowColumnMove = false;
                // An operator Speedex user's client ID is fixed to the global client ID, trimmed
                // and made read-only, and focus starts at the exchange combo. All other users type
                // a client ID, and focus starts in that box.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    txtClientId.Text = RaldeVia.MiraVex.clsVariables.gstrClientId.Trim();
                    txtClientId.Enabled = false;
                    cboExchId.Focus();
                }
                else
                {
                    txtClientId.Enabled = true;
                    txtClientId.Focus();
                }

                // Expiry date, strike price and option type filters are shown only when the NSE
                // derivatives or NSE currency flag is set. The BSE derivative flags play no part
                // in this check.
                if (!RaldeVia.MiraVex.clsVariables.gblnNSEDrv && !RaldeVia.MiraVex.clsVariables.gblnNSECdx ) 
                {
                    lblExpDate.Visible = false;
                    dtpExpiryDate.Visible = false;
                    lblStrikePrice.Visible = false;
                    txtStrikePrice.Visible = false;
                    lblOptionType.Visible = false;
                    cboOptType.Visible = false;
                }
                // Lets only numeric key presses into the quantity-to-convert box, using the shared
                // keypress filter.
                txtQuantityToBeConverted.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                // Fills the exchange, product and order-type combos before the height is measured.
                PopulateData();
                    panelconverttodelivery.Visible = false;
                    // The heights are read from and written to the form held in
                    // clsMain.gobjFrmMdi.gobjfrmOpenPositions, not through this.
                    increased_height = clsMain.gobjFrmMdi.gobjfrmOpenPositions.Height;
                    form_load_height = increased_height - panelconverttodelivery.Height;
                    // The form starts shrunk, with the conversion panel hidden and disabled.
                    // Calling increased_decreased_Height with "INC" later restores the recorded
                    // full height.
                    increased_decreased_Height("DEC");                                       
                    // The Emargin details button is visible from the start but stays disabled.
                    btnEmarginDetails.Visible = true; 
                    btnEmarginDetails.Enabled = false;
                    EnableDisableTimer();
                btnConvert.Text = "Convert";
                // Hides the realised percentage column a second time, this time through the
                // Columns collection, after everything else in Load has run.
                fpOpenPosition_Sheet1.Columns[dbRealisedPorLpercentage].Visible = false; //always hide realised ltp percentage
            }
            catch (Exception ex)
            {
                // An exception is logged for developers as MAJOR and is not rethrown. The form
                // stays open with only the steps that finished before the failure applied.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmOpenPositions_Load", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAJOR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.UNKNOWN);
            }
        }

        /// <summary>
        /// Purpose                        :: To increase or decrease the height of the form.
        /// </summary>
        /// <param name="lstr"></param>
        private void increased_decreased_Height(String lstr)
        {
            try
            {
                // Only the exact strings "DEC" and "INC" are acted on; any other value leaves the
                // height and the panel as they are.
                if (lstr == "DEC")
                {
                    // Shrinking the form also disables the conversion panel, but this method does
                    // not change the panel's Visible flag.
                    clsMain.gobjFrmMdi.gobjfrmOpenPositions.Height = form_load_height;
                    panelconverttodelivery.Enabled = false;
                }
                else if (lstr == "INC")
                {
                    clsMain.gobjFrmMdi.gobjfrmOpenPositions.Height = increased_height;
                    panelconverttodelivery.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation (clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmOpenPositions_increased_decreased_height", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAJOR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.UNKNOWN);                             
            }
        }

        /// <summary>
        /// Purpose                        :: To populate the form.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                // Exchanges are loaded first, then product types, then order types. The product
                // list is built from whatever text the instrument and segment combos hold at this
                // point.
                initialiseExch();
                // The trimmed instrument text is passed as both the first and the second argument,
                // and the segment text as the third.
                PopulateProductType(cboInst.Text.Trim(), cboInst.Text.Trim(), cboSegment.Text.Trim());
                PopulateOrderType();
               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmOpenPositions_PopulateData", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAJOR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.UNKNOWN);                
            }
        }

        /// <summary>
        /// Purpose                     :: To initialise Exchange.
        /// </summary>
        private void initialiseExch()
        {
            try
            {
                // With interoperability on, the combo offers only "ALL" and is locked. Otherwise
                // NSE is added if any NSE flag (cash, derivatives or currency) is set, and BSE is
                // added the same way for the BSE flags.
                if (!RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.Interoperability)
                {
                    if (RaldeVia.MiraVex.clsVariables.gblnNSE || RaldeVia.MiraVex.clsVariables.gblnNSEDrv || RaldeVia.MiraVex.clsVariables.gblnNSECdx)
                    {
                        cboExchId.Items.Add("NSE");
                    }
                    if (RaldeVia.MiraVex.clsVariables.gblnBSE || RaldeVia.MiraVex.clsVariables.gblnBSEDrv || RaldeVia.MiraVex.clsVariables.gblnBSECdx)
                    {
                        cboExchId.Items.Add("BSE");
                    }
                    // A count above one means both NSE and BSE were added. For example, with
                    // gblnNSE and gblnBSEDrv set, the items become NSE, BSE, ALL; with only NSE
                    // flags set, the list holds just NSE and no ALL is added.
                    if (cboExchId.Items.Count > 1)
                    {
                        cboExchId.Items.Add("ALL");
                    }
                }
                else
                {
                    cboExchId.Items.Add("ALL");
                    cboExchId.Enabled = false;
                }
                // Selects the first item, which is NSE, BSE or ALL depending on the branch taken.
                // If no exchange flag is set, the list is empty and this assignment throws
                // ArgumentOutOfRangeException, which the catch below logs.
                cboExchId.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEVELOPER, "frmOpenPositions_InitialiseExch", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAJOR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.UNKNOWN);
            }
        }

        private void cboExchId_Click(Object sender, System.EventArgs e)
        {
        }
    }
}
