/*
 * Drives a WinForms screen for correcting the client code or client type on many trades at once,
 * shown in a FarPoint spread grid. The constructor stores the socket layer and applies saved form
 * and grid-column settings. Load wires the socket's trade-modify, class-rectify and error
 * responses to handlers and sets which filter controls the user's flags allow. Changing the
 * exchange combo resets the new-client inputs and rebuilds the filter panel for NSE or BSE,
 * refilling its lists through the populate helpers. The Show button hands the search off to
 * ShowClick.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Security.Permissions;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkClientCodeCorrection : Form
    {
        #region private varibles
        /// <summary>
        /// Socket layer passed to the constructor; Load subscribes this form's handlers to its
        /// response events, so it must be set before the form loads.
        /// </summary>
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// TradeRowNo uses for updating flag for that trade
        /// </summary>
        private int TradeRowNo;
        /// <summary>
        /// TotalBulkRect uses for updating total trade count for rectification
        /// </summary>
        private int TotalBulkRect;
        /// <summary>
        /// Trade and order identifiers are kept as doubles, not as integer types.
        /// </summary>
        private double ExchTrdNo;
        private double TradePrice;
        private double TradeQty;
        private double OrderNo;
        private double SerialNo;
        private double RefNo;
        private string HandInst = string.Empty;
        private FpSpread fpBuySellOrdDetails;
        private SheetView fpBuySellOrdDetails_Sheet1;
        private FarPoint.Win.Spread.CellType.CheckBoxCellType lchkType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
        private GroupBox grpClientRectification;
        private string OldClient = string.Empty;
        private string BuySell = string.Empty;
        private string SecurityID = string.Empty;
        private string Instr = string.Empty;
        private string Symbol = string.Empty;
        private string ExpDate = string.Empty;
        private string StkPrice = string.Empty;
        private string OptType = string.Empty;
        private string BookType = string.Empty;
        private string MktType = string.Empty;
        private string Settler = string.Empty;
        private string SubClientType = string.Empty;
        private bool noResponseRecieved;
        /// <summary>
        /// Default text for the expiry date field, made of spaces and dashes with no digits.
        /// </summary>
        private string defaultExpdt = "  -  -";
        private Button btnClose;
        private Button btnRectify;
        private Label lblNewClientId;
        private TextBox txtNewClientid;
        private RadioButton rdoClientTypeCorrection;
        private RadioButton rdoClientCodeCorrection;
        private Label lblNewClientType;
        private ComboBox cboNewClientType;
        private TextBox txtNewSettler;
        private GroupBox grpOMS;
        private ComboBox cboOmsId;
        private Label lblOmsId;
        private Button btnSelectAll;
        private Button btnSelect;
        private Button btnDeselect;
        private Button btnSecuritySort;
        private Button btnClientIdSort;
        private Button btnOrdNoSort;
        private GroupBox grpFrame;
        private Button btnShow;
        private ComboBox cboExch;
        private Label lblExch;
        private Label lblTotalTrdQty;
        private Label lblAvgPrice;
        private Label lblNewSettler;
        private Label lblErrorMsg;
        private GroupBox grpOrderDetails;
        private Label lblInst;
        private Label lblSecurity;
        private Label lblExpdate;
        private Label lblStrikePrice;
        private Label lblOptionType;
        private Label lblClientId;
        private ComboBox cboInstrument;
        private TextBox txtExpDate;
        private TextBox txtStrikePrice;
        private ComboBox cboOptType;
        private ComboBox cboSecurityId;
        private ComboBox cboClientId;
        private Label lblSymbol;
        private GroupBox grpSecCli;
        private TextBox txtSecId;
        private Timer tmrBulkClientCodeCorr;
        private Label lblInstOMSId;
        private ComboBox cboInstOmsId;
        private GroupBox grpOMSId;
        private RadioButton rdoOMSId;
        private RadioButton rdoSecIdClient;
        private Button btnRefresh;
        private Panel pnlSortButtons;
        /// <summary>
        /// Data-field names of the grid columns, used to find a column by name instead of by
        /// position.
        /// </summary>
        private const string colTrdORD_SELECTBOX = "SELECTBOX";
        private const string colTrdORD_EXCH_ID = "ORD_EXCH_ID";
        private const string colTrdORD_CLIENT_ID = "ORD_CLIENT_ID";
        private const string colTrdORD_CLIENT_NAME = "cm_name";
        private const string colTrdORD_ORDSETTLER = "ORD_SETTLER";
        private const string colTrdORD_PROD_ID = "ORD_PRODUCTID";
        private const string colTrdORD_SECURITY_ID = "ORD_SEM_SMST_SECURITY_ID"; 
        private const string colTrdORD_INSTR = "INSTRUMENT_NAME";
        private const string colTrdORD_SYMBOL = "SYMBOL";
        private const string colTrdORD_OPTTYPE = "OPTION_TYPE";
        private const string colTrdORD_EXP_DATE = "EXPIRY_DATE";
        private const string colTrdORD_STRIKEPRICE = "STRIKE_PRICE";
        private const string colTrdORD_BTM_BOOK_TYPE = "ORD_BTM_BOOK_TYPE";
        private const string colTrdORD_TM_EMM_MKT_TYPE = "ORD_BTM_EMM_MKT_TYPE";
        private const string colTrdORD_TRD_QTY = "ORD_TRADE_QTY";
        private const string colTrdORD_TRD_PRICE = "ORD_TRADE_PRICE";
        private const string colTrdORD_TRD_TIME = "ORD_TRADE_TIME";
        private const string colTrdORD_ORD_COUNTER_BROKER_CODE = "ORD_COUNTER_BROKER_CODE";
        private const string colTrdORD_INT_REF_ID = "ORD_INTERNALREFID";
        /// <summary>
        /// Holds the same column name as colTrdORD_ORD_TRD_EXCH_TRADE_NO, so both constants resolve
        /// to the same column.
        /// </summary>
        private const string colTrdORD_TRD_NO = "ORD_TRD_EXCH_TRADE_NO";
        private const string colTrdORD_ORD_NO = "ORD_ORDER_NO";
        private const string colTrdORD_TRD_STATUS = "ORD_TRADE_STATUS";
        private const string colTrdORD_TRD_OPENCLOSE = "ORD_OPEN_CLOSE";
        private const string colTrdORD_TRD_COVERUNCOVER = "ORD_COVER_UNCOVER";
        private const string colTrdORD_TRD_SERIAL_NO = "ORD_TRD_SERIAL_NO";
        private const string colTrdORD_ORD_TRD_EXCH_TRADE_NO = "ORD_TRD_EXCH_TRADE_NO";
        private const string colTrdORD_ORD_EPM_EM_ENTITY_ID = "ORD_EPM_EM_ENTITY_ID";
        private const string colTrdORD_CA_CLIENT_TYPE = "ORD_CA_CLIENT_TYPE";
        /// <summary>
        /// Holds the same column name as colTrdORD_PROD_ID.
        /// </summary>
        private const string colTrdORD_ORD_PRODUCTID = "ORD_PRODUCTID";
        private const string colTrdORD_ORD_ORIGIN = "ORD_ORIGIN";
        private const string colTrdORD_BUYSELL = "ORD_BUY_SELL_IND";
        private const string colDrvTrd_TrdQty = "ORD_TRD_TRADE_QTY";
        private const string colDrvTrd_TrdPrice = "ORD_TRD_TRADE_PRICE";
        private const string colTrd_Qty = "TRADE_QTY";
        private const string colTrd_Price = "TRADE_PRICE";


        /// <summary>
        /// Overrides the window creation parameters so the form is created with an extra extended
        /// style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demand throws a SecurityException when a caller in the stack lacks
                // unmanaged-code permission, so the handle is never created with the changed style
                // in that case.
                var permission = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
                permission.Demand();
                var handleParam = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and all its child controls
                // bottom-to-top with double buffering, which cuts flicker when many controls are
                // shown or hidden at once.
                handleParam.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED       
                return handleParam;
            }
        }

        /// <summary>
        /// Gets or sets for btnClose enable/Disable property in BulkClientCodeCorr.
        /// </summary>
        /// <value> EnableDisalebtnCloseBulkCCC for btnClose enable/Disable property in BulkClientCodeCorr.</value>
        public bool EnableDisalebtnCloseBulkCCC
        {
            get { return btnClose.Enabled; }
            set { btnClose.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets for timerEnableDisable enable/Disable property in BulkClientCodeCorr.
        /// </summary>
        /// <value> timerEnableDisable for timerEnableDisable enable/Disable property in BulkClientCodeCorr.</value>
        public bool timerEnableDisable
        {
            // A WinForms Timer raises Tick only while Enabled is true, so this setter starts and
            // stops the form's timer.
            get { return tmrBulkClientCodeCorr.Enabled; }
            set { tmrBulkClientCodeCorr.Enabled = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for Bulk Client Code Correction.
        /// </summary>
        /// <param name="pobjSocket">For internal socketcall.</param>
        public frmBulkClientCodeCorrection(clsSocketLayer pobjSocket)
        {
            // The socket is stored first; InitializeComponent must run before InitializeResources,
            // because the latter uses the grid sheet and lblErrorMsg that InitializeComponent
            // creates.
            mobjSocket = pobjSocket;
            InitializeComponent();
            InitializeResources();
        }
        #endregion

        #region InitializeResources
        /// <summary>
        /// Reinitialize Resources
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // A local Form variable is needed because a ref argument must be a variable of
                // exactly the parameter's type, and this cannot be passed by ref.
                Form pobjControl = this;
                clsUICommon.GetFormSettings(ref pobjControl, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.MDIWindow);
                // The settings file has to be loaded before the saved column layout for this form
                // code is applied to the grid sheet on the next line.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadFarPointColumnSettting(fpBuySellOrdDetails_Sheet1, clsConstantsEnums.EnumFormCode.BulkClientCodeCorr.ToString());
                // Moving the mouse over the error label clears its message, so an error stays
                // visible only until the user points at it.
                lblErrorMsg.MouseMove += lblErrorMsg_MouseMove;
            }
            catch (Exception e)
            {
                // Setup failures are logged at high criticality and not rethrown, so the form
                // still opens, possibly without saved settings.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmBulkClientCodeCorrection", "InitializeResources", e, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.DLL);
            }
        }
        #endregion

        #region frmBulkClientCodeCorrection_Load
        /// <summary>
        /// Handles form load.
        /// </summary>
        /// <param name="sender">Form object.</param>
        /// <param name="e">Form event object.</param>
        private void frmBulkClientCodeCorrection_Load(object sender, EventArgs e)
        {
            try
            {
                // When the grid already holds rows, it takes focus and row 0 is selected across
                // every column, making row 0 the active row.
                SetPositionForForm();
                if (fpBuySellOrdDetails_Sheet1.NonEmptyRowCount > 0)
                {
                    fpBuySellOrdDetails.Focus();
                    // The selection starts at row 0, column 0 and spans one row and Columns.Count
                    // columns, for example 1 by 30 on a 30-column sheet.
                    fpBuySellOrdDetails_Sheet1.Models.Selection.SetSelection(0, 0, 1, fpBuySellOrdDetails_Sheet1.Columns.Count);
                    fpBuySellOrdDetails_Sheet1.ActiveRowIndex = 0;
                }
                // Columns are locked in place so the user cannot drag them to new positions.
                fpBuySellOrdDetails.AllowColumnMove = false;
                // Handlers are attached on load; both the equity error-trade response and the
                // general trade-error event go to the same handler.
                mobjSocket.TC_INT_DRV_TRADE_MODIFY_RSP_Recieved += mobjSocket_TC_INT_DRV_TRADE_MODIFY_RSP_Recieved;
                mobjSocket.TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved += TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved;
                mobjSocket.TC_INT_EQU_ERROR_TRADE_RSP_Recieved += mobjSocket_TC_INT_EQU_ERROR_TRADE_RSP_Recieved;
                mobjSocket.TC_INT_TRADE_ERROR_Recieved += mobjSocket_TC_INT_EQU_ERROR_TRADE_RSP_Recieved;
                mobjSocket.TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved += mobjSocket_TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved;
                // Header cell 0,0 becomes a checkbox; the exchange handler resets its value to
                // false.
                fpBuySellOrdDetails_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                // The total-quantity and average-price labels start hidden.
                lblTotalTrdQty.Visible = false;
                lblAvgPrice.Visible = false;
                /*Exch*/
                populateExchange();
                // The OMS radio, label and combo stay visible only when gstrAFI is true and the
                // user type is T or H; otherwise all three are hidden.
                if (clsVariables.gstrAFI && (clsVariables.gstrUserType == 'T'.ToString() || clsVariables.gstrUserType == 'H'.ToString()))
                { }
                else
                {
                    rdoOMSId.Visible = false;
                    lblOmsId.Visible = false;
                    cboOmsId.Visible = false;
                }
                // Security/client selection is the default filter mode, and the OMS combo and its
                // label start disabled.
                rdoSecIdClient.Checked = true;
                /*OMS*/
                cboOmsId.Enabled = false;
                lblOmsId.Enabled = false;
                if (clsVariables.gstrAFI)
                {
                    cboOmsId.Text = string.Empty;
                }
                /*Client Type*/
                for (int i = 1; i < clsBALCommon.gobjclsVariable.ClientTypeName.Count; i++)
                {
                    cboNewClientType.Items.Add(clsBALCommon.gobjclsVariable.ClientTypeName[i]);
                }
                // Both handlers are attached and run on every key press in the order added, so
                // each can act on the same keystroke.
                txtStrikePrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
                txtStrikePrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;

                // When neither BSE nor NSE derivatives are enabled, the expiry, strike and
                // option-type fields are hidden, since they apply only to derivative contracts.
                if (!(clsVariables.gblnBSEDrv) && !(clsVariables.gblnNSEDrv))
                {
                    lblExpdate.Visible = false;
                    lblStrikePrice.Visible = false;
                    lblOptionType.Visible = false;
                    txtExpDate.Visible = false;
                    txtStrikePrice.Visible = false;
                    cboOptType.Visible = false;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application, "frmBulkClientCodeCorrection", "frmBulkClientCodeCorrection_Load", exp, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.DLL);
            }
        }
        #endregion

        #region lblErrorMsg_MouseMove
        /// <summary>
        /// lblErrorMsg_MouseMove.
        /// </summary>
        /// <param name="sender">for Object sender.</param>
        /// <param name="e">for Event Args e.</param>
        void lblErrorMsg_MouseMove(object sender, MouseEventArgs e)
        {
            // Clearing the text rather than hiding the label keeps it ready for the next message.
            lblErrorMsg.Text = string.Empty;
        }
        #endregion

        #region rdoClientCodeCorrection_CheckedChanged
        /// <summary>
        /// rdoClientCodeCorrection_CheckedChanged for Client code change.
        /// </summary>
        /// <param name="sender">for Object sender.</param>
        /// <param name="e">for Event Args e.</param>
        private void rdoClientCodeCorrection_CheckedChanged(object sender, EventArgs e)
        {
            // The handler delegates straight to rdoClientCodeClick, so the radio's change logic
            // lives in that method; it runs when the radio is checked and again when it is
            // unchecked.
            rdoClientCodeClick();
        }
        #endregion

        #region rdoClientTypeCorrection_CheckedChanged
        /// <summary>
        /// rdoClientTypeCorrection_CheckedChanged for client type change.
        /// </summary>
        /// <param name="sender">for sender.</param>
        /// <param name="e">for Event Args e.</param>
        private void rdoClientTypeCorrection_CheckedChanged(object sender, EventArgs e)
        {
            // Delegates to rdoClientTypeClick; CheckedChanged fires both when the radio gains and
            // when it loses its check.
            rdoClientTypeClick();
        }
        #endregion

        #region cboExch_SelectedIndexChanged
        /// <summary>
        /// cboExch_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">for Object sender.</param>
        /// <param name="e">for Event Args e.</param>
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the filter panel for the chosen exchange; for an exchange other than NSE or
            // BSE only the resets, the optional OMS refill and SecurityContractDisplay run.
            string selectedExchange = string.Empty;
            try
            {
                selectedExchange = cboExch.Text;
                // Resets the header select-all checkbox and clears the new client id and settler,
                // so nothing typed for the previous exchange is carried over.
                fpBuySellOrdDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                txtNewClientid.Text = string.Empty;
                txtNewSettler.Text = string.Empty;
                // The OMS list is refilled only in OMS mode, since its combo is unused otherwise.
                if (rdoOMSId.Checked)
                {
                    PopulateOmsId();
                }
                
                SecurityContractDisplay();
                
                if (selectedExchange == RaldeVia.MiraVex.clsConstantsEnums.EnumExchange.NSE.ToString())
                {
                    lblSecurity.Visible = true;
                    cboSecurityId.Visible = true;
                    lblInst.Visible = true;
                    lblSymbol.Visible = true;
                    cboInstrument.Visible = true;
                    txtSecId.Visible = true;
                    // With NSE derivatives enabled, the derivative fields and new settler appear,
                    // correction is by client code and settler only, so the code/type radios and
                    // new-client-type list are hidden and the new-client-id and settler inputs are
                    // enabled without picking a radio. Without that flag these fields keep
                    // whatever visibility they had.
                    if (clsVariables.gblnNSEDrv)
                    {
                        lblExpdate.Visible = true;
                        lblStrikePrice.Visible = true;
                        lblOptionType.Visible = true;
                        lblNewSettler.Visible = true;
                        txtExpDate.Visible = true;
                        txtStrikePrice.Visible = true;
                        cboOptType.Visible = true;
                        txtNewSettler.Visible = true;
                        rdoClientCodeCorrection.Visible = false;
                        rdoClientTypeCorrection.Visible = false;
                        lblNewClientType.Visible = false;
                        cboNewClientType.Visible = false;
                        //new client id,new settler for drv enable by default 
                        txtNewClientid.Enabled = true;
                        txtNewSettler.Enabled = true;
                        lblNewClientId.Enabled = true;
                        lblNewSettler.Enabled = true;
                    }
                    // Refills the instrument and instrument OMS lists, clears the client list,
                    // applies the current filter mode, then refills the client list, so the client
                    // list is rebuilt after the mode is set.
                    PopulateInstr();       
                    PopulateInstOmsId();
                    cboClientId.Items.Clear();
                    if (rdoSecIdClient.Checked)
                    {
                        SecurityidClientIdClick();
                    }
                    if (rdoOMSId.Checked)
                    {
                        OmsIdClick();
                    }
                    PopulateClientId();
                    // The caption changes only in the NSE branch; selecting BSE leaves whatever
                    // caption was set before.
                    this.Text = "Bulk Client Code Correction for NSE Derivative";
                }
                else if (selectedExchange == RaldeVia.MiraVex.clsConstantsEnums.EnumExchange.BSE.ToString())
                {
                    // BSE shows only the security filter; the instrument, symbol, derivative
                    // fields and new settler are hidden.
                    lblSecurity.Visible = true;
                    cboSecurityId.Visible = true;
                    lblInst.Visible = false;
                    lblSymbol.Visible = false;
                    lblExpdate.Visible = false;
                    lblStrikePrice.Visible = false;
                    lblOptionType.Visible = false;
                    lblNewSettler.Visible = false;
                    cboInstrument.Visible = false;
                    txtSecId.Visible = false;
                    txtExpDate.Visible = false;
                    txtStrikePrice.Visible = false;
                    cboOptType.Visible = false;
                    txtNewSettler.Visible = false;
                    
                    rdoClientCodeCorrection.Visible = true;
                    if (rdoSecIdClient.Checked)
                    {
                        SecurityidClientIdClick();
                    }
                    else if (rdoOMSId.Checked)
                    {
                        OmsIdClick();
                    }
                    // The client-type correction radio and its new-client-type list appear on BSE
                    // only when gstrAFI is true.
                    if (clsVariables.gstrAFI == false)
                    {
                        rdoClientTypeCorrection.Visible = false;
                        lblNewClientType.Visible = false;
                        cboNewClientType.Visible = false;
                    }
                    else
                    {
                        rdoClientTypeCorrection.Visible = true;
                        lblNewClientType.Visible = true;
                        cboNewClientType.Visible = true;
                    }
                    // Both lists are cleared before PopulateSecurity and PopulateClientId, so the
                    // BSE security and client lists are refilled from an empty state.
                    cboSecurityId.Items.Clear();
                    cboClientId.Items.Clear();
                    PopulateSecurity();
                    PopulateClientId();
                    // In OMS mode the instrument OMS combo is disabled and given fixed text picked
                    // by the exchange text: DRV for NSE, EQU for BSE.
                    if(rdoOMSId.Checked)
                    {
                        if (cboExch.Text == "NSE")
                        {
                            cboInstOmsId.Enabled = false;
                            cboInstOmsId.Text = "DRV";
                        }
                        else if (cboExch.Text == "BSE")
                        {
                            cboInstOmsId.Enabled = false;
                            cboInstOmsId.Text = "EQU";
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception while switching exchanges is logged and swallowed, which can leave
                // the panel half updated.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Application,
                        "frmBulkClientCodeCorrection",
                        "cboExch_SelectedIndexChanged",
                        exp,
                        string.Empty,
                        RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High,
                        RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red,
                        string.Empty,
                        RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.DLL);
            }

        }
        #endregion

        #region btnShow_Click
        /// <summary>
        /// Method used for Show button click.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">Event Args e.</param>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // All search logic lives in ShowClick, which the button simply calls.
            ShowClick();
        }
        #endregion

        #region btnClose_Click
        /// <summary>
        /// Method for btnClose_Click.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">Event Args e.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises the form's FormClosing and FormClosed events before the form is
            // disposed.
            this.Close();
        }
        #endregion

    }
}
