/*
 * Drives one dialog used in three ways, picked by clsVariables.ChoiceMenu: choosing a security
 * ("0" and "1"), changing an existing alert ("2"), or creating a new price or quantity alert
 * ("3"). The constructor keeps the socket layer. Load subscribes to its response events, fills the
 * combos and shapes the layout for the chosen mode. In mode "3" it also sends an alert-portfolio
 * request, and the reply sets how many more alerts may be added. Picking an alert type sends a
 * market-by-price request. Replies arrive on the socket thread, are marshalled onto the UI thread
 * and fill the reference box. SetAlert validates the inputs, builds a clsUserAlert keyed by
 * security, market, exchange and kind, and hands it to the MDI form.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread;
using RKLib.ExportData;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlerts : Form
    {
        /// <summary>
        /// Snapshot of the current selection. GetSecID copies it from the controls before a
        /// market-by-price request. SendMBPReq and ShowMBPData then read these fields instead of
        /// the controls, so the request matches what was validated.
        /// </summary>
        string mstrSelExch = string.Empty;
        string mstrSelInst = string.Empty;
        string mstrSelSymb = string.Empty;
        string mstrSelExpDt = string.Empty;
        string mstrSelOpt = string.Empty;
        string mstrSelSec = string.Empty;
        /// <summary>
        /// Filled by GetSecID from the matching master rows, one pair per exchange: the internal id
        /// comes from SEM_SMST_SECURITY_ID and the exchange id from SEM_EXCH_SECURITY_ID. On the
        /// spread path, mstrNSEExchSecID holds the combined two-leg id instead.
        /// </summary>
        string mstrNSEIntSecID = string.Empty;
        string mstrBSEIntSecID = string.Empty;
        string mstrNSEExchSecID = string.Empty;
        string mstrBSEExchSecID = string.Empty;
        /// <summary>
        /// Market type copied from cboMktType by GetSecID. "SS" sends SendMBPReq down the spread
        /// path, and ShowMBPData pads the value to five characters for the request.
        /// </summary>
        string marketType = string.Empty;
        /// <summary>
        /// One-shot switch read only in frmAlerts_KeyDown. While it is true, the next Return or
        /// Escape is swallowed and the flag is reset to false.
        /// </summary>
        private bool mblnClient = false;
        /// <summary>
        /// Id of the alert being edited, stored by LoadData when the dialog is opened through
        /// SetData.
        /// </summary>
        string lstrAlertId = string.Empty;
        /// <summary>
        /// Market-watch snapshot stored by Activate. cboExchange_SelectedIndexChanged reads its
        /// InstrumentType to choose between the equity and derivative book-type tables.
        /// </summary>
        RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot _mktWatchSnapshot;
        /// <summary>
        /// Number of ALERT_PORTFOLIO rows counted in SelectCaseChoiceMenu.
        /// _socket_TC_INT_ALERT_RESP compares it with the server's limit to decide whether another
        /// alert may be set.
        /// </summary>
        private int _totalCount = 0;
        /// <summary>
        /// Numeric security id taken from the market-watch snapshot in Activate.
        /// </summary>
        private double _securityID;
        /// <summary>
        /// Positions of the two value-type entries in cboValType: PopulateAlertDetails adds the
        /// absolute text first (index 0) and the percentage text second (index 1). GetAlertFlag
        /// tests SelectedIndex against these same 0 and 1 positions.
        /// </summary>
        private const int ABSINDEX = 0;
        private const int PERCENTINDEX = 1;
        public int TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; }
        }
        public double SecurityID
        {
            get
            {
                return _securityID;
            }
            set
            {
                _securityID = value;
            }
        }
        /// <summary>
        /// Reads and writes the exchange combo's text. Assigning a different exchange raises
        /// cboExchange_SelectedIndexChanged, which reloads the market types and clears the symbol
        /// and reference boxes, so set this before SecId.
        /// </summary>
        public string Exchange
        {
            get
            {
                return cboExchange.Text;
            }
            set
            {
                cboExchange.Text = value;
            }
        }

        /// <summary>
        /// Wraps the instrument combo. A change raises cboInstType_SelectedIndexChanged, which
        /// empties symbol, strike, expiry, option type and the value boxes, so set it before the
        /// symbol and the other contract fields.
        /// </summary>
        public string Instrument
        {
            get
            {
                return cboInstType.Text;
            }
            set
            {
                cboInstType.Text = value;
            }
        }
        /// <summary>
        /// Wraps the symbol box. Every assignment raises txtSecurity_TextChanged, which empties the
        /// reference box and looks up the security's exchange id and series again.
        /// </summary>
        public string SecId
        {
            get
            {
                return txtSecurity.Text;
            }
            set
            {
                txtSecurity.Text = value;
            }
        }

        /// <summary>
        /// Token of the last validated security. ValidateData fills it through a ref argument.
        /// ShowClick stores the SEM_SMST_SECURITY_ID column in it, and btnShow_Click stores
        /// SEM_EXCH_SECURITY_ID.
        /// </summary>
        public string ToknId
        {
            get
            {
                return this.token_id;
            }
            set
            {
                token_id = value;
            }
        }
        #region -----------------DECLARATIONS-----------------
        string token_id = string.Empty;
        /// <summary>
        /// Socket layer passed in by the creator. Load adds this form's response handlers to it and
        /// FormClosed removes them.
        /// </summary>
        clsSocketLayer _socket;
        #endregion

        #region -----------------CONSTRUCTORS-----------------

        /// <summary>
        /// InitializeComponent has to run first, because InitializeResource writes localized text
        /// into the controls it creates. The socket is only stored here; handlers are added in
        /// Load.
        /// </summary>
        public frmAlerts(clsSocketLayer mobjSocketLayer)
        {
            InitializeComponent();
            InitializeResource();
            _socket = mobjSocketLayer;
        }

        #endregion

        #region ----------CREATEPARAMS-------------

        /// <summary>
        /// Demands the unmanaged-code permission, then ORs one extra extended-style bit into the
        /// window parameters taken from the base class before the window handle is created.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                createParams.ExStyle = createParams.ExStyle | 0x02000000;

                return createParams;
            }
        }

        #endregion ----------CREATEPARAMS-------------

        #region -----------------EVENTS-----------------
        /// <summary>
        /// Handlers are attached before SelectCaseChoiceMenu runs, because mode "3" sends the
        /// alert-portfolio request from there and its reply must reach _socket_TC_INT_ALERT_RESP.
        /// Any exception is logged and the form stays open.
        /// </summary>
        private void frmAlerts_Load(object sender, EventArgs e)
        {
            try
            {
                _socket.TC_INT_ALERT_RESP += new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_ALERT_RESP);
                // Starts the three value boxes on the two-decimal key filter.
                // cboInstType_SelectedIndexChanged later swaps this for the four-decimal filter on
                // currency instruments.
                txtRefPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtIncrement.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtDecrement.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                _socket.TC_INT_DRV_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_DRV_MBP_RESP);
                _socket.TC_INT_DRV_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_DRV_MBP_RESP_NEW);
                _socket.TC_INT_CMD_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_CMD_MBP_RESP);
                _socket.TC_INT_EQU_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_EQU_MBP_RESP);
                _socket.TC_INT_EQU_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_EQU_MBP_RESP_NEW);
                _socket.TC_INT_DRV_SPREAD_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_DRV_SPREAD_MBP_RESP);

                PopulateData();
                PopulateAlertDetails();
                // Reads as "group box not visible": the mode switch runs only when the value group
                // box reports itself hidden at this point.
                if (!grpSetAlertModcan.Visible == true)
                {
                    SelectCaseChoiceMenu();
                }
                SetPositionFormAlerts();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// GetFormSettings takes the form by ref, so the form is passed through a local variable.
        /// The remaining lines replace the designer captions with localized resource strings.
        /// </summary>
        private void InitializeResource()
        {
            try
            {
                Form FormtoSet = this;

                clsUICommon.GetFormSettings(ref FormtoSet, clsConstantsEnums.EnumFormWindowType.WND_EXEC_STAT);

                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_Text");

                lblDeltaType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_lblDeltaType_Text");
                lblAlertType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_lblAlertType_Text");
                lblRemarks.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_txtRemarks_Text");
                lblRefPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_lblRefPrice_Text");
                lblDelta.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_lblDelta_Text");
                lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_lblSecurityID_Text");
                lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_lblExchange_Text");
                lblCompanyName.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_lblCompany");
                btnSetAlert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_btnSetAlert_Text");
                btnCloseAlert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_btnCloseAlert_Text");
                btnModify.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_btnModify_Text");
                btnDelete.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_btnDelete_Text");
                chkRepeatAlert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_lblRepeatAlert_Text");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// The order of Items.Add fixes the indexes used everywhere else. In cboValType, absolute
        /// is 0 and percentage is 1. In cboAlertType the five entries are reference price, previous
        /// close price, quantity, total traded quantity and previous total quantity. SetRemark's
        /// branches 0 to 4 follow this order, and SetAlert's casts assume the AlertType and
        /// DeltaTypeValue enums do too.
        /// </summary>
        private void PopulateAlertDetails()
        {
            try
            {

                cboValType.Items.Add(clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_cboDeltaValue_Abs_Text"));
                cboValType.Items.Add(clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_cboDeltaValue_Per_Text"));
                cboValType.SelectedIndex = 0;

                cboAlertType.Items.Add(clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_cboAlert_RPRICE"));
                cboAlertType.Items.Add(clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_cboAlert_PREVCLOPRICE"));
                cboAlertType.Items.Add(clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_cboAlert_RQUANTITY"));
                cboAlertType.Items.Add(clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_cboAlert_TOTTRDQTY"));
                cboAlertType.Items.Add(clsBALCommon.gobjclsFunction.GetResourceString("frmAlert_cboAlert_PREVTTQTY"));
                PopulateExchange();
                PopulateInstrumentType();
                // When no default instrument is set, the first item is chosen. Otherwise the match
                // is made on SelectedValue, not on the display text used for the exchange below.
                if (clsBALCommon.gobjclsVariable.UserInstrument == string.Empty)
                {
                    cboInstType.SelectedIndex = 0;
                }
                else
                {
                    cboInstType.SelectedValue = clsBALCommon.gobjclsVariable.UserInstrument;
                }
                // Choosing the first alert type raises cboAlertType_SelectedIndexChanged. That
                // sets up the reference box and sends a market-by-price request for whatever is
                // selected at this moment.
                cboAlertType.SelectedIndex = 0;
                // Clearing to -1 first makes the next assignment a real change.
                // cboExchange_SelectedIndexChanged then fires even if the exchange was already at
                // index 0, so the market types and instruments get refreshed.
                cboExchange.SelectedIndex = -1;
                if (clsBALCommon.gobjclsVariable.UserExchange == string.Empty)
                {
                    cboExchange.SelectedIndex = 0;
                }
                else
                {
                    cboExchange.Text = clsBALCommon.gobjclsVariable.UserExchange;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// Called with false by SetData, for modify mode. This locks every field that identifies
        /// the alert (exchange, symbol, alert type, market, instrument, value type, expiry, strike,
        /// option) and hides the set/close buttons. Only reference, increment, decrement, remarks
        /// and repeat stay editable. Focus moves to the reference box.
        /// </summary>
        private void LoginMode(Boolean pblModifiedMode)
        {
            try
            {
                cboExchange.Enabled = pblModifiedMode;
                txtSecurity.Enabled = pblModifiedMode;
                cboAlertType.Enabled = pblModifiedMode;
                cboMktType.Enabled = pblModifiedMode;
                cboInstType.Enabled = pblModifiedMode;
                cboValType.Enabled = pblModifiedMode;
                txtExpDate.Enabled = pblModifiedMode;
                txtStrPrice.Enabled = pblModifiedMode;
                cboOptType.Enabled = pblModifiedMode;
                btnSetAlert.Visible = false;
                btnCloseAlert.Visible = false;
                btnClose.Visible = false;
                txtRefPrice.Focus();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, string.Empty, string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.SEMINFOMASTER);

            }
        }
        /// <summary>
        /// Checks run in a fixed order. At the first failure the method writes lblErrMsg, focuses
        /// the offending control and returns false. A successful ValidateSecurity call also fills
        /// token_id through its ref argument and copies it into txtSecurity.Tag. The reference must
        /// parse, using the invariant culture, to a value above zero; for example "0" or "-5" is
        /// rejected.
        /// </summary>
        private Boolean ValidateData()
        {
            try
            {
                if (cboExchange.SelectedIndex == -1)
                {
                    cboExchange.Focus();
                    lblErrMsg.Text = "Please select an exchange";
                    return false;
                }

                if (txtSecurity.Text == string.Empty)
                {
                    txtSecurity.Focus();
                    lblErrMsg.Text = "Security cannot be blank";
                    return false;

                }

                if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurity.Text, cboInstType.Text, txtExpDate.Text, cboOptType.Text, txtStrPrice.Text, Exchange, ref token_id))
                {

                    txtSecurity.Focus();
                    lblErrMsg.Text = "Invalid security";
                    return false;

                }
                else
                {
                    txtSecurity.Tag = token_id;
                }

                // The box is enabled before the remaining checks. Closing-price and
                // previous-quantity alert types disable it, and Focus cannot move into a disabled
                // box.
                txtRefPrice.Enabled = true;
                if (cboAlertType.SelectedIndex == -1)
                {
                    cboAlertType.Focus();
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("E200305");
                    return false;
                }
                // The message wording depends on the alert type. The last-traded-price and
                // closing-price types get the price message keys; the quantity types get the
                // quantity keys.
                if (txtRefPrice.Text == string.Empty)
                {
                    if (cboAlertType.SelectedIndex.ToString() == ((int)clsConstantsEnums.AlertType.LTrdedPrice).ToString() || (cboAlertType.SelectedIndex.ToString() == ((int)clsConstantsEnums.AlertType.ClosingPrice).ToString()))
                    {
                        lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("E200308");
                    }
                    else
                    {
                        lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("E200309");
                    }
                    txtRefPrice.Focus();
                    return false;
                }
                else
                {
                    if (Double.Parse(txtRefPrice.Text.Trim(), CultureInfo.InvariantCulture) <= 0)
                    {
                        if (cboAlertType.SelectedIndex.ToString() == ((int)clsConstantsEnums.AlertType.LTrdedPrice).ToString() || (cboAlertType.SelectedIndex.ToString() == ((int)clsConstantsEnums.AlertType.ClosingPrice).ToString()))
                        {
                            lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("E200311");
                        }
                        else
                        {
                            lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("E200310");
                        }
                        txtRefPrice.Focus();
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
            return true;
        }
        /// <summary>
        /// Combines the alert type and the value type into a code from 1 to 10. Last traded price
        /// gives 1 (absolute) or 2 (percent), closing price 3 or 4, last traded quantity 5 or 6,
        /// total traded quantity 7 or 8, previous total quantity 9 or 10. Any other combination,
        /// such as no selection (-1), leaves 0. Example: closing price with percent (value index 1)
        /// gives 4. SetAlert treats codes below 5 as price alerts and codes above 4 as quantity
        /// alerts.
        /// </summary>
        private int GetAlertFlag()
        {
            int Flag = 0;
            int iClosingPrice = (int)clsConstantsEnums.AlertType.ClosingPrice;
            int iLTrdPrice = (int)clsConstantsEnums.AlertType.LTrdedPrice;
            int iRQty = (int)clsConstantsEnums.AlertType.LTrdedQty;
            int iTTQty = (int)clsConstantsEnums.AlertType.TotalTrdedQty;
            int iPTQty = (int)clsConstantsEnums.AlertType.PTTrdedQty;
            try
            {
                // Both sides are turned into strings before comparing, so "1" equals "1" exactly
                // when the integers are equal.
                if (cboAlertType.SelectedIndex.ToString() == iLTrdPrice.ToString() && cboValType.SelectedIndex == 0)
                {

                    Flag = 1;

                }
                else if (cboAlertType.SelectedIndex.ToString() == iLTrdPrice.ToString() && cboValType.SelectedIndex == 1)
                {

                    Flag = 2;

                }
                else if (cboAlertType.SelectedIndex.ToString() == iClosingPrice.ToString() && cboValType.SelectedIndex == 0)
                {

                    Flag = 3;

                }
                else if (cboAlertType.SelectedIndex.ToString() == iClosingPrice.ToString() && cboValType.SelectedIndex == 1)
                {

                    Flag = 4;

                }
                else if (cboAlertType.SelectedIndex.ToString() == iRQty.ToString() && cboValType.SelectedIndex == 0)
                {

                    Flag = 5;

                }
                else if (cboAlertType.SelectedIndex.ToString() == iRQty.ToString() && cboValType.SelectedIndex == 1)
                {

                    Flag = 6;

                }
                else if (cboAlertType.SelectedIndex.ToString() == iTTQty.ToString() && cboValType.SelectedIndex == 0)
                {

                    Flag = 7;

                }
                else if (cboAlertType.SelectedIndex.ToString() == iTTQty.ToString() && cboValType.SelectedIndex == 1)
                {

                    Flag = 8;

                }
                else if (cboAlertType.SelectedIndex.ToString() == iPTQty.ToString() && cboValType.SelectedIndex == 0)
                {

                    Flag = 9;

                }
                else if (cboAlertType.SelectedIndex.ToString() == iPTQty.ToString() && cboValType.SelectedIndex == 1)
                {

                    Flag = 10;

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
            return Flag;
        }
        /// <summary>
        /// The shared helper takes a ref object, so the combo is passed through an object local.
        /// </summary>
        private void PopulateExchange()
        {
            object oCboControl;
            oCboControl = cboExchange;

            clsBALCommon.gobjclsFunction.PopulateExchange(ref oCboControl, false);
        }
        /// <summary>
        /// Skipped for the spread market type "SS". Both branches make the same call, so "ALL" is
        /// passed to PopulateInstrument unchanged.
        /// </summary>
        private void PopulateInstrumentType()
        {
            //populate the instrument type
            object oCboControl;
            oCboControl = cboInstType;	//send the Instrument passed to the function
            if (cboMktType.Text != "SS")
            {
                if (cboExchange.Text != "ALL")
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrument(ref oCboControl, cboExchange.Text, false);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrument(ref oCboControl, cboExchange.Text, false);
                }
            }

        }
        /// <summary>
        /// Fills the dialog from a saved alert. The exchange, instrument and alert-type assignments
        /// come first because their change handlers empty the symbol, reference, increment and
        /// decrement boxes. Those boxes are written afterwards so the saved values survive.
        /// </summary>
        private void LoadData(clsUserAlert _UserAlert)
        {
            try
            {
                lstrAlertId = _UserAlert.ID;
                cboExchange.Text = _UserAlert.ExchangeName;
                cboInstType.Text = _UserAlert.InstrumentName;

                cboAlertType.SelectedIndex = Convert.ToInt32(_UserAlert.AlertType);
                txtRemarks.Text = _UserAlert.Remarks;

                // Currency instruments FUTCUR and OPTCUR are shown with 4 decimals, all others
                // with 2. GetDecimalFormat turns that count into the format string used below.
                int iDecPrecision = 0;
                if (_UserAlert.InstrumentName == "FUTCUR" || _UserAlert.InstrumentName == "OPTCUR")
                {
                    iDecPrecision = 4;
                }
                else
                {
                    iDecPrecision = 2;
                }

                // Only the exact text "Yes" ticks the box; any other stored value leaves it clear.
                if (_UserAlert.RepeatAlert == "Yes")
                    chkRepeatAlert.Checked = true;
                else
                    chkRepeatAlert.Checked = false;

                // Picks the value-type item whose text matches the resource string for the stored
                // kind. If the kind is neither absolute nor percentage, the current selection
                // stays.
                if (_UserAlert.DeltaTypeValue == clsConstantsEnums.DeltaTypeValue.Absolute)
                {
                    cboValType.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlert_cboDeltaValue_Abs_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                }
                else if (_UserAlert.DeltaTypeValue == clsConstantsEnums.DeltaTypeValue.Percentage)
                {
                    cboValType.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlert_cboDeltaValue_Per_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                }
                txtSecurity.Text = _UserAlert.SecurityName;
                txtRefPrice.Text = _UserAlert.ReferencePrice.ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(iDecPrecision), CultureInfo.InvariantCulture);
                txtIncrement.Text = (_UserAlert.Increment).ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(iDecPrecision), CultureInfo.InvariantCulture);
                txtDecrement.Text = (_UserAlert.Decrement).ToString(clsBALCommon.gobjclsFunction.GetDecimalFormat(iDecPrecision), CultureInfo.InvariantCulture);
                txtRefPrice.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, string.Empty, string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }
        }
        /// <summary>
        /// Builds and registers a new alert. SetRemark runs first so the generated remark reflects
        /// the current inputs. ValidateData must pass before anything is built. Each later check
        /// writes lblErrMsg, focuses a box and returns without registering anything. On success the
        /// alert goes to the MDI form's SetAlerts, and the alert query window is shown or
        /// refreshed.
        /// </summary>
        private void SetAlert()
        {
            try
            {
                int iAlertFlag;
                bool blnNewAlert = false;
                double dblValue;
                SetRemark();
                if (ValidateData())
                {
                    iAlertFlag = GetAlertFlag();
                    clsUserAlert objUserAlert = new clsUserAlert();
                    objUserAlert.ExchangeName = cboExchange.Text;
                    objUserAlert.MarketType = cboMktType.Text;
                    objUserAlert.InstrumentName = cboInstType.Text;
                    objUserAlert.SecurityName = txtSecurity.Text;
                    objUserAlert.ExpiryDate = txtExpDate.Text;
                    // A strike is kept only when it converts to a positive number. The placeholder
                    // option type "XX" is stored as empty.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrPrice.Text) > 0)
                    {
                        objUserAlert.StrikePrice = txtStrPrice.Text;
                    }
                    else
                    {
                        objUserAlert.StrikePrice = string.Empty;
                    }
                    if (cboOptType.Text != string.Empty && cboOptType.Text != "XX")
                    {
                        objUserAlert.OptionType = cboOptType.Text;
                    }
                    else
                    {
                        objUserAlert.OptionType = string.Empty;
                    }
                    // Default id comes from the exchange security id lookup. For futures and
                    // options it is replaced just below with the master-table id of the exact
                    // contract.
                    objUserAlert.SecurityID = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsValidation.GetExchSecurityId(txtSecurity.Text, cboExchange.Text));

                    // Equities and spread ("SS") keep the default. For futures the filter matches
                    // instrument, symbol and expiry; options also add option type and strike.
                    // Quotes are escaped, and the expiry is written as two-digit day, two-digit
                    // month and four-digit year separated by slashes. The first matching row
                    // supplies SEM_SMST_SECURITY_ID.
                    if (objUserAlert.InstrumentName != "EQUITY" && cboMktType.Text != "SS")
                    {
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[objUserAlert.InstrumentName.Trim()])
                        {
                            DateTime dtExpiry = Convert.ToDateTime(txtExpDate.Text);
                            string strFilter = "INSTRUMENT_NAME = '" + EscapeQuote(objUserAlert.InstrumentName)
                                + "' and SYMBOL = '" + EscapeQuote(txtSecurity.Text)
                                + "' and EXPIRY_DATE = '" + dtExpiry.Day.ToString("00") + "/" + dtExpiry.Month.ToString("00") + "/" + dtExpiry.Year.ToString() + "'";
                            DataRow[] drFutures = clsVariables.gdtSEMMaster.Select(strFilter);
                            objUserAlert.SecurityID = clsBALCommon.gobjclsFunction.ConvertToInt(drFutures[0]["SEM_SMST_SECURITY_ID"].ToString());
                        }
                        else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[objUserAlert.InstrumentName.Trim()])
                        {
                            DateTime dtExpiry = Convert.ToDateTime(txtExpDate.Text);
                            string strFilter = "OPTION_TYPE = '" + EscapeQuote(objUserAlert.OptionType)
                                + "' and STRIKE_PRICE = '" + EscapeQuote(objUserAlert.StrikePrice)
                                + "' and INSTRUMENT_NAME = '" + EscapeQuote(objUserAlert.InstrumentName)
                                + "' and SYMBOL = '" + EscapeQuote(txtSecurity.Text)
                                + "' and EXPIRY_DATE = '" + dtExpiry.Day.ToString("00") + "/" + dtExpiry.Month.ToString("00") + "/" + dtExpiry.Year.ToString() + "'";
                            DataRow[] drOptions = clsVariables.gdtSEMMaster.Select(strFilter);
                            objUserAlert.SecurityID = clsBALCommon.gobjclsFunction.ConvertToInt(drOptions[0]["SEM_SMST_SECURITY_ID"].ToString());
                        }
                    }

                    // Codes below 5 (including 0) mark the alert as a price alert 'P'; the rest
                    // mark it as quantity 'Q'. This letter is part of the alert's ID.
                    if (iAlertFlag < 5)
                    {
                        objUserAlert.AlertSpecification = 'P';
                    }
                    else
                    {
                        objUserAlert.AlertSpecification = 'Q';
                    }
                    // Both casts rely on the enum values lining up with the order in which
                    // PopulateAlertDetails added the items.
                    objUserAlert.AlertType = (clsConstantsEnums.AlertType)cboAlertType.SelectedIndex;
                    objUserAlert.DeltaTypeValue = (clsConstantsEnums.DeltaTypeValue)cboValType.SelectedIndex;

                    // For closing price and previous total quantity, an empty reference is filled
                    // from the previous-day table before it is read. If the lookup finds nothing,
                    // the box is re-enabled so the user can type a value.
                    if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.ClosingPrice || cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.PTTrdedQty)
                    {
                        if (txtRefPrice.Text == string.Empty)
                        {
                            objUserAlert.SecurityID = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsValidation.GetExchSecurityId(txtSecurity.Text, cboExchange.Text));
                            showPrevCloseorYdayTrdQty(objUserAlert.SecurityID);
                        }
                        if (txtRefPrice.Text == string.Empty)
                        {
                            txtRefPrice.Enabled = true;
                        }
                        objUserAlert.ReferencePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRefPrice.Text);
                    }

                    // Same precision rule as LoadData: 4 decimals for FUTCUR and OPTCUR, 2
                    // otherwise.
                    int iDecPrecision = (cboInstType.Text == "FUTCUR" || cboInstType.Text == "OPTCUR") ? 4 : 2;

                    // Price alerts need a positive reference. The box is then rewritten through
                    // Moneyformat at the chosen precision; for example "100" becomes the
                    // two-decimal form for an equity.
                    if (iAlertFlag < 5)
                    {
                        if (txtRefPrice.Text == string.Empty && !double.TryParse(txtRefPrice.Text, out dblValue))
                        {
                            lblErrMsg.Text = "Reference price is invalid";
                            txtRefPrice.Focus();
                            return;
                        }
                        objUserAlert.ReferencePrice = txtRefPrice.Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtRefPrice.Text);
                        if (objUserAlert.ReferencePrice <= 0)
                        {
                            lblErrMsg.Text = "Please enter reference price";
                            txtRefPrice.Focus();
                            return;
                        }
                        txtRefPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtRefPrice.Text, iDecPrecision);
                    }
                    else if (iAlertFlag > 4)
                    {
                        if (txtRefPrice.Text == string.Empty)
                        {
                            lblErrMsg.Text = "Please enter reference quantity";
                            txtRefPrice.Focus();
                            return;
                        }
                        if (!double.TryParse(txtRefPrice.Text, out dblValue))
                        {
                            lblErrMsg.Text = "Reference quantity is invalid";
                            txtRefPrice.Focus();
                            return;
                        }
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtRefPrice.Text) <= 0)
                        {
                            lblErrMsg.Text = "Reference quantity is invalid";
                            txtRefPrice.Focus();
                            return;
                        }
                        objUserAlert.ReferencePrice = txtRefPrice.Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtRefPrice.Text);
                        objUserAlert.Increment = txtIncrement.Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtIncrement.Text);
                        objUserAlert.Decrement = txtDecrement.Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtDecrement.Text);
                    }

                    // For price alerts, increment and decrement are optional one by one, but not
                    // both can be 0. Each non-empty one must parse and is reformatted. A decrement
                    // larger than the reference is refused: with reference 100, a decrement of 120
                    // fails and 100 passes.
                    if (iAlertFlag < 5)
                    {
                        if (txtIncrement.Text != string.Empty && !double.TryParse(txtIncrement.Text, out dblValue))
                        {
                            lblErrMsg.Text = "Increment price is invalid";
                            txtIncrement.Focus();
                            return;
                        }
                        if (txtDecrement.Text != string.Empty && !double.TryParse(txtDecrement.Text, out dblValue))
                        {
                            lblErrMsg.Text = "Decrement price is invalid";
                            txtDecrement.Focus();
                            return;
                        }
                        objUserAlert.Increment = txtIncrement.Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtIncrement.Text);
                        objUserAlert.Decrement = txtDecrement.Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(txtDecrement.Text);
                        if (objUserAlert.Increment == 0 && objUserAlert.Decrement == 0)
                        {
                            lblErrMsg.Text = "Please enter increment/decrement price";
                            txtIncrement.Focus();
                            return;
                        }
                        if (txtIncrement.Text != string.Empty)
                        {
                            txtIncrement.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtIncrement.Text, iDecPrecision);
                        }
                        if (txtDecrement.Text != string.Empty)
                        {
                            txtDecrement.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtDecrement.Text, iDecPrecision);
                        }
                        if (objUserAlert.Decrement > 0 && objUserAlert.Decrement > objUserAlert.ReferencePrice)
                        {
                            lblErrMsg.Text = "Decrement price must be less than ref. price";
                            txtDecrement.Focus();
                            return;
                        }
                    }

                    if (chkRepeatAlert.Checked)
                    {
                        objUserAlert.RepeatAlert = "Yes";
                    }
                    else
                    {
                        objUserAlert.RepeatAlert = "No";
                    }

                    // The ID joins security id, market type, exchange and the P/Q letter. For
                    // example 1234, "NL", "NSE" and 'P' give "1234NLNSEP". At most one price alert
                    // and one quantity alert can exist per security, market and exchange.
                    blnNewAlert = false;
                    objUserAlert.ID = string.Concat(objUserAlert.SecurityID.ToString(), objUserAlert.MarketType, objUserAlert.ExchangeName, objUserAlert.AlertSpecification.ToString());
                    // The MDI form's dictionary holds every registered alert by ID. An existing
                    // key means this combination is already set, and the user is told so.
                    if (!clsMain.gobjFrmMdi.gobjdicUserAlerts.ContainsKey(objUserAlert.ID))
                    {
                        blnNewAlert = true;
                    }
                    if (blnNewAlert)
                    {
                        // SetRemark normally fills an empty remark first, so "---" appears only
                        // when the alert-type index is outside 0 to 4 and no remark was generated.
                        if (txtRemarks.Text == string.Empty)
                        {
                            objUserAlert.Remarks = "---";
                        }
                        else
                        {
                            objUserAlert.Remarks = txtRemarks.Text;
                        }
                        objUserAlert.GetIndexAlertFlag = iAlertFlag;
                        // false marks the call as a new alert; btnModify_Click passes true for an
                        // update.
                        clsMain.gobjFrmMdi.SetAlerts(objUserAlert, false, objUserAlert.ID, objUserAlert.InstrumentName);
                    }
                    else
                    {
                        lblErrMsg.Text = "Alert is already set for the combination";
                        return;
                    }

                    // A visible query window is refreshed straight away. The window is then
                    // created if it does not exist, or activated if it does, and switched to the
                    // price tab (0) or the quantity tab (1) to match the new alert.
                    if (clsMain.gobjFrmMdi.gobjfrmAlertQuery != null && clsMain.gobjFrmMdi.gobjfrmAlertQuery.Visible)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.AlertTypeChange(this, new EventArgs());
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.Visible = true;
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.Show();
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmAlertQuery == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery = new frmAlertQuery();
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.Show();
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.Focus();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.Activate();
                    }
                    if (iAlertFlag < 5)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.SetIndexAlertType(0);
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlertQuery.SetIndexAlertType(1);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// Reads yesterday's value from the bhavcopy table: EQU_BHAVCOPY for equities, DRV_BHAVCOPY
        /// otherwise. The column is the closing price or the total traded quantity, chosen by alert
        /// type. The first cell of the first row is written into the reference box. With no row, a
        /// disabled reference box is enabled so the value can be typed.
        /// </summary>
        private void showPrevCloseorYdayTrdQty(int exchangeSecID)
        {
            string strTable;
            string strColumn = string.Empty;
            try
            {
                if (cboInstType.Text == "EQUITY")
                {
                    strTable = "EQU_BHAVCOPY";
                }
                else
                {
                    strTable = "DRV_BHAVCOPY";
                }
                if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.ClosingPrice)
                {
                    strColumn = "BC_CLOSING_PRICE";
                }
                else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.PTTrdedQty)
                {
                    strColumn = "BC_TOTAL_QTY_TRADED";
                }
                string strQuery = "select " + strColumn + " from " + strTable + " where BC_SEM_SMST_SECURITY_ID = '" + exchangeSecID.ToString()
                    + "' and BC_EXCH_ID = '" + EscapeQuote(cboExchange.Text) + "' ";
                DataTable dtPrevData = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                if (dtPrevData != null && dtPrevData.Rows.Count > 0)
                {
                    txtRefPrice.Text = dtPrevData.Rows[0][0].ToString();
                }
                else if (!txtRefPrice.Enabled)
                {
                    txtRefPrice.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a SQL string literal; for example
        /// "AB'C" becomes "AB''C". null becomes an empty string.
        /// </summary>
        private static string EscapeQuote(string pstrValue)
        {
            return pstrValue == null ? string.Empty : pstrValue.Replace("'", "''");
        }
        /// <summary>
        /// Entry point for modify mode: the saved alert is loaded first, then the identifying
        /// fields are locked.
        /// </summary>
        public void SetData(clsUserAlert _UserAlert)
        {
            try
            {
                LoadData(_UserAlert);
                LoginMode(false);	//Modify


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, string.Empty, string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.SEMINFOMASTER);

            }

        }
        /// <summary>
        /// Prefills the dialog from a market-watch row. Exchange and instrument are set first
        /// because their handlers clear the symbol and reference; symbol and last price are written
        /// afterwards. For non-equities, expiry, strike and option type are copied too. The
        /// snapshot is kept for cboExchange_SelectedIndexChanged, and the form stored on the MDI
        /// form is then brought to the front.
        /// </summary>
        public void Activate(string exch, string instr, string secId, string ltp, RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot snapshot)
        {
            cboExchange.Text = exch;
            cboInstType.Text = instr;
            txtSecurity.Text = secId;
            txtRefPrice.Text = ltp;
            if (cboInstType.Text != "EQUITY")
            {
                txtExpDate.Text = snapshot.ExpiryDate;
                txtStrPrice.Text = snapshot.StrikePrice;
                cboOptType.Text = snapshot.OptionType;
            }
            SecurityID = clsBALCommon.gobjclsFunction.ConvertToDouble(snapshot.SecurityID);
            _mktWatchSnapshot = snapshot;
            clsMain.gobjFrmMdi.gobjfrmAlerts.Activate();
        }

        /*Show prev.close price or prev day qty */
        public void ShowPrevCloseorYdayTrdQty()
        {
            // Looks up the symbol on the selected exchange in the security master table. A null
            // result goes to SetErrMsg, which clears a disabled reference box. Otherwise the
            // exchange security id is stored in txtSecurity.Tag, and the previous close (alert
            // type ClosingPrice) or previous-day quantity (PTTrdedQty) is fetched through
            // frmMDI.ShowPrevClosePriceOrQty. Other alert types fetch nothing. The remarks box is
            // emptied at the end so SetRemark builds a fresh one.
            try
            {
                if (txtSecurity.Text != string.Empty)
                {
                    DataRow[] dr = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMINFOMASTER, "SYMBOL='" + EscapeQuote(txtSecurity.Text) + "' and SEM_EXM_EXCH_ID='" + EscapeQuote(cboExchange.Text) + "' ");
                    if (dr == null)
                    {
                        SetErrMsg();
                        return;
                    }
                    else
                    {

                        txtSecurity.Tag = dr[0]["SEM_EXCH_SECURITY_ID"].ToString();

                        double dbPrevClosingPri;
                        switch (cboAlertType.SelectedIndex)
                        {
                            case (int)clsConstantsEnums.AlertType.ClosingPrice:

                                dbPrevClosingPri = 0;
                                // The fourth argument false asks for a price. A result of 0 or
                                // less leaves the box unchanged and sets a single space as the
                                // error text. A positive result is formatted to 2 decimals.
                                dbPrevClosingPri = clsBALCommon.gobjclsFunction.ConvertToDouble(frmMDI.ShowPrevClosePriceOrQty(txtSecurity.Tag.ToString(), cboExchange.Text, txtSecurity.Text.ToString(), false, cboInstType.Text));
                                if (dbPrevClosingPri <= 0)
                                {
                                    lblErrMsg.Text = " ";
                                }
                                else
                                {
                                    int iDecPrecision = 2;
                                    txtRefPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(dbPrevClosingPri.ToString(), iDecPrecision);
                                    lblErrMsg.Text = string.Empty;
                                }
                                break;

                            case (int)clsConstantsEnums.AlertType.PTTrdedQty:
                                // The quantity request passes true and uses the symbol text as its
                                // first argument. An empty or blank reply leaves a single space in
                                // the error label.
                                txtRefPrice.Text = frmMDI.ShowPrevClosePriceOrQty(txtSecurity.Text, cboExchange.Text, txtSecurity.Text.ToString(), true, cboInstType.Text);
                                if (txtRefPrice.Text.Trim() == string.Empty)
                                {
                                    lblErrMsg.Text = " ";
                                }
                                else
                                {
                                    lblErrMsg.Text = string.Empty;
                                }
                                break;

                            default:
                                break;



                        }

                    }

                }
                else
                {
                    SetErrMsg();
                }
                txtRemarks.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }

        #region----Open Security Dropdown and get the selected Security id-----------
        /// <summary>
        /// Opens the security list that is shared through the MDI form: it is created the first
        /// time and reused afterwards. SetSecurityDataSent is added before the list is shown and
        /// removes itself once data comes back. The current exchange, symbol and instrument are
        /// passed in, plus contract details for non-equities. On reuse, the strike and expiry boxes
        /// are enabled and LoadForm reloads the list after Show.
        /// </summary>
        private void OpenSecurityList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;


                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmAlert;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurity.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstType.Text.ToString();
                    if (cboInstType.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrPrice.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDate.Text;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstType.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();
                    }

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmAlert;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurity.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstType.Text.ToString();
                    if (cboInstType.Text.ToString() != "EQUITY")
                    {
                        txtStrPrice.Enabled = true;
                        txtExpDate.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrPrice.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDate.Text;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();

                    }


                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlert", "OpenSecurityList", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);


            }
        }
        #endregion

        #region SetSecurityDataSent
        /// <summary>
        /// Runs when the security list reports a choice. It acts only when the report is addressed
        /// to this form. The exchange is written first, since its change handler clears the symbol,
        /// and the symbol and contract fields follow. The handler then removes itself, so the next
        /// OpenSecurityList adds it once more, and hides the list for reuse.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {



            if (penumForm == clsConstantsEnums.EnumForms.frmAlert)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                    txtSecurity.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    if (cboInstType.Text.ToString() != "EQUITY")
                    {
                        txtExpDate.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                        txtStrPrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= SetSecurityDataSent;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }

        }
        #endregion

        /// <summary>
        /// Sets the reference caption and whether the box can be edited, based on the alert type.
        /// Closing price and previous total quantity disable the box because their value is looked
        /// up; previous quantity also triggers that lookup here. The return value is true for the
        /// three quantity types. cboAlertType_SelectedIndexChanged uses it to switch the box to the
        /// whole-number key filter.
        /// </summary>
        private bool SetRefPriceTextBoxEnable()
        {
            bool blnShowPrevCloseorQty = false;
            try
            {
                if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.LTrdedPrice)
                {
                    lblRefPrice.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlert_lblRefPrice_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    txtRefPrice.Enabled = true;
                }
                else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.ClosingPrice)
                {
                    lblRefPrice.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlert_lblRefPrice_PTP_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    txtRefPrice.Enabled = false;
                }
                else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.LTrdedQty)
                {
                    lblRefPrice.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlert_lblRefPrice_Quantity_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    txtRefPrice.Enabled = true;
                    blnShowPrevCloseorQty = true;
                }
                else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.TotalTrdedQty)
                {
                    lblRefPrice.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlert_lblRefPrice_Quantity_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    txtRefPrice.Enabled = true;
                    blnShowPrevCloseorQty = true;
                }
                else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.PTTrdedQty)
                {
                    lblRefPrice.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlert_lblRefPrice_PTQ_Text", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                    txtRefPrice.Enabled = false;
                    ShowPrevCloseorYdayTrdQty();
                    blnShowPrevCloseorQty = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
            return blnShowPrevCloseorQty;

        }
        /*Set Error - if Data is not available*/
        private void SetErrMsg()
        {
            // Empties the reference box only while it is disabled, meaning it holds a looked-up
            // value. Text the user typed into an enabled box is kept.
            try
            {
                if (txtRefPrice.Enabled == false)
                {

                    txtRefPrice.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// Builds the remark only when the box is empty or still holds generated text, recognised
        /// by "Price :" or "Qty :", so a remark the user typed is never replaced. Example for index
        /// 0 with exchange NSE, symbol ABC, reference 100, increment 5 and decrement 3: "NSE ABC
        /// Alert for Ref Price( 100 ) with Inc &lt;value type&gt;( 5 ) and Dec &lt;value type&gt;(
        /// 3 ) has reached. Price : ". Indexes 2 to 4 end with "Qty : ".
        /// </summary>
        private void SetRemark()
        {
            try
            {
                string strRemark = txtRemarks.Text;
                if (strRemark == string.Empty ||
                    strRemark.Contains("Price :") ||
                    strRemark.Contains("Qty :"))
                {

                    string strSec = txtSecurity.Text.ToUpper(CultureInfo.InvariantCulture);
                    string strExch = cboExchange.Text;
                    string strRefPri = txtRefPrice.Text;
                    string strIncre = txtIncrement.Text;
                    string strInreValType = "Inc";
                    string strDecre = txtDecrement.Text;
                    string strDecVal = "Dec";
                    string strValTyp = cboValType.Text;

                    if (cboAlertType.SelectedIndex == 0)
                    {

                        strRemark = strExch + " "
                            + strSec
                            + " Alert for Ref Price( "
                            + strRefPri + " ) with "
                            + strInreValType + " "
                            + strValTyp + "( "
                            + strIncre + " ) and "
                            + strDecVal + " "
                            + strValTyp + "( " + strDecre + " ) has reached. Price : ";
                    }
                    else if (cboAlertType.SelectedIndex == 1)
                    {
                        strRemark = strExch + " "
                           + strSec
                           + " Alert for Prev.Close( "
                            + strRefPri + " ) with "
                           + strInreValType + " "
                           + strValTyp + "( "
                           + strIncre + " ) and "
                           + strDecVal + " "
                           + strValTyp + "( " + strDecre + " ) has reached. Price : ";
                    }
                    else if (cboAlertType.SelectedIndex == 2)
                    {
                        strRemark = strExch + " "
                           + strSec
                           + " Alert for LTQ( "
                            + strRefPri + " ) with "
                           + strInreValType + " "
                           + strValTyp + "( "
                           + strIncre + " ) and "
                           + strDecVal + " "
                           + strValTyp + "( " + strDecre + " ) has reached. Qty : ";
                    }
                    else if (cboAlertType.SelectedIndex == 3)
                    {
                        strRemark = strExch + " "
                         + strSec
                         + " Alert for TTQ( "
                            + strRefPri + " ) with "
                         + strInreValType + " "
                         + strValTyp + "( "
                         + strIncre + " ) and "
                         + strDecVal + " "
                         + strValTyp + "( " + strDecre + " ) has reached. Qty : ";
                    }
                    else if (cboAlertType.SelectedIndex == 4)
                    {
                        strRemark = strExch + " "
                            + strSec
                         + " Alert for Prev.Close Qty( "
                            + strRefPri + " ) with "
                         + strInreValType + " "
                         + strValTyp + "( "
                         + strIncre + " ) and "
                         + strDecVal + " "
                         + strValTyp + "( " + strDecre + " ) has reached. Qty : ";
                    }
                    txtRemarks.Text = strRemark;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// Puts the dialog back to its starting values. The exchange is set first and the
        /// instrument last, because their change handlers clear the symbol and value boxes as they
        /// run.
        /// </summary>
        private void SetDefaultData()
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.UserExchange == string.Empty)
                {
                    cboExchange.SelectedIndex = 0;
                }
                else
                {
                    cboExchange.Text = clsBALCommon.gobjclsVariable.UserExchange;
                }

                txtSecurity.Text = string.Empty;
                cboAlertType.SelectedIndex = 0;
                cboValType.SelectedIndex = 0;
                txtRefPrice.Text = string.Empty;
                txtRemarks.Text = string.Empty;
                chkRepeatAlert.Checked = false;
                lblErrMsg.Text = string.Empty;
                cboInstType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }

        }
        /// <summary>
        /// Total traded quantity uses the increment only, so the decrement box is emptied and
        /// disabled; every other alert type enables it again.
        /// </summary>
        private void SetDeltaValidationType()
        {
            try
            {
                if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.TotalTrdedQty)
                {
                    txtDecrement.Text = string.Empty;
                    txtDecrement.Enabled = false;
                }
                else
                {
                    txtDecrement.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }

        private void SetPositionFormAlerts()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.BR_WITH_MARKETINDICES);
        }
        #endregion

        #region -----------------HELPER METHODS-----------------

        /// <summary>
        /// Fills the exchange combo before the market types, because PopulateMktType builds its
        /// query from the selected exchange text.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                PopulateExchange();
                PopulateMktType();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "PopulateData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }
        }

        /// <summary>
        /// "ALL" turns into an empty exchange id, so LIKE '%' matches every exchange. The segment
        /// flags in clsVariables decide which book-type tables are joined with UNION. Rows are
        /// filtered per exchange: "NSE" drops "SP", "BSE" drops "AU", and any other exchange text
        /// adds no rows. "NL" is preferred as the selection, otherwise the first item. "SS" is
        /// appended afterwards for NSE when derivatives or currency are enabled, so it never
        /// becomes the default.
        /// </summary>
        private void PopulateMktType()
        {
            string strQuery = string.Empty;
            string strExchID = string.Empty;
            int lSpreadflag = 0;
            int lCDXflag = 0;
            try
            {
                if (cboExchange.Text.Trim() == "ALL")
                {

                    strExchID = string.Empty;
                }
                else if (cboExchange.Text.Trim() != "ALL")
                {

                    strExchID = EscapeQuote(cboExchange.Text.Trim());

                }

                if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv) && clsVariables.gblnNSECdx)
                {
                    lSpreadflag = 1;
                    lCDXflag = 1;
                    strQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '"
                      + strExchID + "%'  UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExchID
                      + "%'  UNION select distinct BTM_EMM_MKT_TYPE from cdx_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExchID + "%' ";
                }
                else if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv))
                {
                    lSpreadflag = 1;
                    strQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '"
                        + strExchID + "%'  UNION select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '" + strExchID + "%' ";

                }
                else if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && clsVariables.gblnNSECdx)
                {
                    lCDXflag = 1;
                    strQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '"
                                     + strExchID + "%' UNION select distinct BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where btm_emm_exm_exch_id like '" + strExchID + "%' ";
                }
                else if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                {
                    strQuery = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID like '"
                                    + strExchID + "%' ";
                }
                else if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                {
                    lSpreadflag = 1;
                    strQuery = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID like '"
                                    + strExchID + "%' ";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    lCDXflag = 1;
                    strQuery = "select distinct BTM_EMM_MKT_TYPE from cdx_book_type_master where BTM_EMM_EXM_EXCH_ID like '"
                                    + strExchID + "%' ";
                }

                DataTable dtMktType = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                if (dtMktType != null)
                {
                    cboMktType.Items.Clear();
                    if (dtMktType.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtMktType.Rows.Count; i++)
                        {
                            if (cboExchange.Text == "NSE")
                            {
                                if (!(dtMktType.Rows[i][0].ToString() == "SP"))
                                {
                                    cboMktType.Items.Add(dtMktType.Rows[i][0]);
                                }
                            }
                            else if (cboExchange.Text == "BSE")
                            {
                                if (!(dtMktType.Rows[i][0].ToString() == "AU"))
                                {
                                    cboMktType.Items.Add(dtMktType.Rows[i][0]);
                                }
                            }
                        }
                    }
                }

                if (cboMktType.Items.Count > 0)
                {
                    if (cboMktType.Items.Contains("NL"))
                    {
                        cboMktType.SelectedItem = "NL";
                    }
                    else
                    {
                        cboMktType.SelectedItem = cboMktType.Items[0];
                    }
                }

                if (lSpreadflag == 1 || lCDXflag == 1)
                {

                    if (cboExchange.Text.Trim() == "NSE")
                    {
                        cboMktType.Items.Add("SS");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }

        }

        /// <summary>
        /// Loads the distinct option types for the chosen instrument and selects the first. It then
        /// selects the item whose text equals UserInstrument, if there is one. If the query returns
        /// no rows, the existing items are left in place.
        /// </summary>
        private void PopulateOptTyp()
        {
            try
            {
                DataTable dtSedMapping;
                string strSql = "select distinct OPTION_TYPE from security_exch_map where instrument_name = '" + EscapeQuote(cboInstType.Text) + "'";
                dtSedMapping = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);
                if (dtSedMapping.Rows.Count > 0)
                {
                    cboOptType.Items.Clear();
                    for (int i = 0; i < dtSedMapping.Rows.Count; i++)
                    {
                        cboOptType.Items.Add(dtSedMapping.Rows[i]["OPTION_TYPE"].ToString());
                    }
                    if (cboOptType.Items.Count > 0)
                        cboOptType.SelectedIndex = 0;
                }
                for (int i = 0; i < cboOptType.Items.Count; i++)
                {
                    if (cboOptType.Items[i].ToString() == clsBALCommon.gobjclsVariable.UserInstrument)
                    {
                        cboOptType.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "PopulateOptTyp", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }
        }

        /// <summary>
        /// Security-selection layout: the alert value controls, market and exchange text boxes are
        /// hidden. The instrument moves into the market column and the symbol box is widened into
        /// the space left over. With the designer sizes, the instrument combo at left 59 and width
        /// 74 ends at 133, so the symbol starts at 139 and grows from 106 to 106+53+6 = 165.
        /// AutoSize is switched off so the fixed height of 120 holds.
        /// </summary>
        private void SetControlsVisiblePosition()
        {
            grpSetAlertModcan.Visible = false;
            cboAlertType.Visible = false;
            cboValType.Visible = false;
            btnSetAlert.Visible = false;
            btnClose.Visible = false;
            lblMkt.Visible = false;
            cboMktType.Visible = false;
            dtpExpDate.Visible = false;
            txtExch.Visible = false;
            lblInstType.Left = lblMkt.Left;
            cboInstType.Left = cboMktType.Left;
            txtSecurity.Left = cboInstType.Right + 6;
            txtSecurity.Width = txtSecurity.Width + cboMktType.Width + 6;
            lblSymbol.Left = txtSecurity.Left;
            this.AutoSize = false;
            this.Height = 120;
        }

        /// <summary>
        /// "0" and "1" switch to the security-selection layout. "2" shows the modify, delete and
        /// close buttons. "3" shows set and close, reloads the market types, counts the stored
        /// alerts into TotalCount and sends one alert-portfolio request. That request goes to the
        /// first enabled segment in this order: NSE equity, NSE derivatives, BSE equity, BSE
        /// derivatives, currency. Any other value leaves the designer layout unchanged.
        /// </summary>
        private void SelectCaseChoiceMenu()
        {
            string strQuery;
            DataTable dtMktType;
            string strChoiceMenu = clsVariables.ChoiceMenu;
            switch (strChoiceMenu)
            {

                case "0":
                case "1":
                    this.Text = "Security Selection";
                    SetControlsVisiblePosition();
                    SetPositionFormAlerts();
                    break;
                case "2":
                    this.Text = "Modify Alert";
                    btnModify.Visible = true;
                    btnDelete.Visible = true;
                    btnClose2.Visible = true;
                    btnSetAlert.Visible = false;
                    btnCloseAlert.Visible = false;
                    break;
                case "3":
                    this.Text = "Set Alert";
                    btnModify.Visible = false;
                    btnDelete.Visible = false;
                    btnClose2.Visible = false;
                    btnSetAlert.Visible = true;
                    btnCloseAlert.Visible = true;
                    strQuery = string.Empty;
                    if (cboExchange.Text == "BSE")
                    {
                        strQuery = "select distinct BTM_EMM_MKT_TYPE from EQUITY_BOOK_TYPE_MASTER where " +
                        " EQUITY_BOOK_TYPE_MASTER.BTM_EMM_EXM_EXCH_ID like '" + EscapeQuote(cboExchange.Text.Trim().ToString()) + "'";

                    }
                    else if (cboExchange.Text == "NSE")
                    {
                        if (clsBALCommon.gobjclsVariable.UserInstrument == "EQUITY")
                        {
                            strQuery = "select distinct BTM_EMM_MKT_TYPE from EQUITY_BOOK_TYPE_MASTER where " +
                           " EQUITY_BOOK_TYPE_MASTER.BTM_EMM_EXM_EXCH_ID like '" + EscapeQuote(cboExchange.Text.Trim().ToString()) + "'";
                        }
                        else
                        {
                            strQuery = "select distinct BTM_EMM_MKT_TYPE from DRV_BOOK_TYPE_MASTER where " +
                           " DRV_BOOK_TYPE_MASTER.BTM_EMM_EXM_EXCH_ID like '" + EscapeQuote(cboExchange.Text.Trim().ToString()) + "'";
                        }

                    }
                    dtMktType = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                    if (dtMktType != null && dtMktType.Rows.Count > 0)
                    {
                        cboMktType.Items.Clear();
                        foreach (DataRow dr in dtMktType.Rows)
                        {
                            if (!(cboMktType.Items.Contains(dr["btm_emm_mkt_type"].ToString())))
                            {
                                cboMktType.Items.Add(dr["btm_emm_mkt_type"].ToString());
                            }
                        }
                        cboMktType.Text = "NL";
                    }

                    // Each ALERT_PORTFOLIO row is counted once; the total is compared with the
                    // server's limit when the portfolio reply arrives.
                    TotalCount = 0;
                    strQuery = "SELECT * FROM ALERT_PORTFOLIO";
                    dtMktType = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                    if (dtMktType != null && dtMktType.Rows.Count > 0)
                        foreach (DataRow dr in dtMktType.Rows)
                        {
                            TotalCount = TotalCount + 1;
                        }
                    if (clsVariables.gblnNSE)
                    {
                        FireQuery("NSE", "E");
                    }
                    else if (clsVariables.gblnNSEDrv)
                    {
                        FireQuery("NSE", "D");
                    }
                    else if (clsVariables.gblnBSE)
                    {
                        FireQuery("BSE", "E");
                    }
                    else if (clsVariables.gblnBSEDrv)
                    {
                        FireQuery("BSE", "D");
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        FireQuery("NSE", "F");
                    }

                    break;
            }
        }

        /// <summary>
        /// Builds the alert-portfolio request header. The exchange is padded to 6 characters, the
        /// length is the marshalled size of the struct, and the user id and user type come from the
        /// login. Twiddle is applied after every field is set and before RawSerialize, and the
        /// bytes go out through the MDI form.
        /// </summary>
        private void FireQuery(string exchange, string segment)
        {
            try
            {
                INT_REQUEST_HEADER structReqHdr;

                structReqHdr = new INT_REQUEST_HEADER();
                structReqHdr.ExcgId = exchange.PadRight(6).ToCharArray();
                structReqHdr.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.SEND_INT_ALERT_PORT_REQ);
                structReqHdr.MsgLength = (Int16)System.Runtime.InteropServices.Marshal.SizeOf(structReqHdr);
                structReqHdr.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                structReqHdr.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                structReqHdr.Segment = segment.ToCharArray();
                structReqHdr.Twiddle();
                byte[] data = clsBALCommon.RawSerialize(structReqHdr);
                clsMain.gobjFrmMdi.SendDataToOrs(data);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        #endregion

        #region -----------------EVENTS FOR FireQuery Method-----------------
        private delegate void DelegateForCrossThrading(byte[] bytes);
        /// <summary>
        /// Socket events arrive off the UI thread; Invoke calls this method again on the UI thread
        /// before any control is touched. A non-zero ErrorId shows a warning and closes the dialog.
        /// An empty status disables Set Alert, and "D" locks the selection fields. Otherwise the
        /// fields are unlocked, with the market combo enabled only for NSE, and the server's
        /// NoOfAlerts becomes the limit. Example: a limit of 20 with TotalCount 15 shows "You can
        /// set 5 alerts"; a TotalCount of 20 blocks Set Alert.
        /// </summary>
        private void _socket_TC_INT_ALERT_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(_socket_TC_INT_ALERT_RESP), new object[] { data });
            }
            else
            {
                try
                {

                    ALERT_RESP structAlertRes = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<ALERT_RESP>.GetStructure(data);
                    structAlertRes.Twiddle();
                    if (structAlertRes.IntRespHeader.ErrorId != 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Problem With The Oracle Database.Contact The System Administrator ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        clsMain.gobjFrmMdi.gobjfrmAlerts.Close();
                        clsMain.gobjFrmMdi.gobjfrmAlerts = null;
                    }

                    else if (structAlertRes.IntRespHeader.ErrorId == 0)
                    {

                        if (structAlertRes.AlertStatus.ToString() == null || structAlertRes.AlertStatus.ToString() == string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Alert Values have not been set.Contact The System Administrator ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            btnSetAlert.Enabled = false;
                            return;

                        }
                        if (structAlertRes.AlertStatus.ToString() == "D")
                        {
                            lblErrMsg.Text = "Alerts are disabled.";
                            cboInstType.Enabled = false;
                            txtSecurity.Enabled = false;
                            cboExchange.Enabled = false;
                            cboMktType.Enabled = false;
                            txtExpDate.Enabled = false;
                            cboOptType.Enabled = false;
                            txtStrPrice.Enabled = false;
                            btnSetAlert.Enabled = false;
                            return;

                        }

                        cboInstType.Enabled = true;
                        txtSecurity.Enabled = true;
                        cboExchange.Enabled = true;
                        if (cboExchange.Text == "NSE")
                        {
                            cboMktType.Enabled = true;
                        }
                        else
                        {
                            cboMktType.Enabled = false;
                        }
                        clsBALCommon.gobjclsVariable.gsAlertNumber = clsBALCommon.gobjclsFunction.ConvertToInt(structAlertRes.NoOfAlerts.ToString());
                        if (TotalCount >= clsBALCommon.gobjclsVariable.gsAlertNumber)
                        {
                            lblErrMsg.Text = "Can't set more than " + clsBALCommon.gobjclsVariable.gsAlertNumber.ToString() + " alerts";
                            btnSetAlert.Enabled = false;
                            return;
                        }

                        lblErrMsg.Text = "You can set " + (clsBALCommon.gobjclsVariable.gsAlertNumber - TotalCount).ToString() + " alerts";


                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
                }
            }
        }
        #endregion --------EVENTS FOR FireQuery Method--------

        #region-----------Methods and Events for MBP FEATURES-----------------------------------------------------
        /// <summary>
        /// Resolves the ids first and does nothing if GetSecID fails. Equities ask their own
        /// exchange using the internal id. Non-equities are always sent to NSE: spread ("SS") uses
        /// the combined exchange id, segment "C" the internal id, and others the exchange id.
        /// </summary>
        private void SendMBPReq()
        {


            try
            {
                if (GetSecID())
                {
                    if (mstrSelInst == "EQUITY")
                    {
                        if (mstrSelExch == "NSE")
                        {

                            ShowMBPData("NSE", mstrNSEIntSecID);
                        }
                        else if (mstrSelExch == "BSE")
                        {

                            ShowMBPData("BSE", mstrBSEIntSecID);
                        }
                    }

                    else
                    {
                        if (marketType == "SS")
                        {
                            ShowSpreadMBPData("NSE", mstrNSEExchSecID);
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst.Trim()] == "C")
                        {
                            ShowMBPData("NSE", mstrNSEIntSecID);
                        }
                        else
                        {
                            ShowMBPData("NSE", mstrNSEExchSecID);
                        }


                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "SendMBPReq", ex, "", clsConstantsEnums.EnumCriticality.High,
                                    clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }
        }

        /// <summary>
        /// Copies the selection into the mstrSel fields; a strike that does not parse becomes 0.
        /// Equities are looked up with "-1" as exchange. Spread validation returns at once with its
        /// combined id. Other derivatives need an expiry that parses, which is reformatted as
        /// two-digit day/month and four-digit year. Over the returned rows, the last row for each
        /// exchange wins. A row from any other exchange clears mstrSelSec, and an empty mstrSelSec
        /// at the end makes the result false.
        /// </summary>
        private bool GetSecID()
        {
            DataRow[] dtCol;
            double dStrPrice, dStrikePrice;
            DateTime dtExpiry;
            string strDate = string.Empty;
            string lstrExchSecId = string.Empty;
            try
            {
                mstrSelExch = cboExchange.Text;
                mstrSelInst = cboInstType.Text;
                mstrSelSymb = txtSecurity.Text;
                mstrSelExpDt = txtExpDate.Text;
                double.TryParse(txtStrPrice.Text, out dStrPrice);
                dStrikePrice = dStrPrice;
                mstrSelOpt = cboOptType.Text;
                marketType = cboMktType.Text;
                if (mstrSelInst == "EQUITY")
                {
                    dtCol = clsBALCommon.gobjclsFunction.GetSecurityID("-1", mstrSelInst, txtSecurity.Text);
                }
                else
                {
                    if (marketType == "SS")
                    {
                        if (clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(mstrSelSymb, mstrSelInst, mstrSelExpDt, string.Empty, string.Empty, mstrSelExch, ref lstrExchSecId))
                        {
                            mstrNSEExchSecID = lstrExchSecId;
                            mstrSelSec = lstrExchSecId;
                            return true;

                        }
                        else
                        {
                            mstrSelSec = "";
                            lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_InvalidSecID");
                            return false;

                        }
                    }
                    else
                    {


                        if (!System.DateTime.TryParse(txtExpDate.Text, out dtExpiry))
                        {
                            return false;
                        }
                        dtExpiry = Convert.ToDateTime(txtExpDate.Text).Date;
                        strDate = dtExpiry.Day.ToString("00") + "/" + dtExpiry.Month.ToString("00") + "/" + dtExpiry.Year.ToString();
                        dtCol = clsBALCommon.gobjclsFunction.GetSecurityID(mstrSelExch, mstrSelInst, txtSecurity.Text, strDate, dStrikePrice, mstrSelOpt);

                    }


                }
                if (dtCol == null)
                {

                    mstrSelSec = "";
                    lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_InvalidSecID");
                    return false;

                }
                else
                {

                    if (dtCol.Length == 0)
                    {
                        mstrSelSec = "";
                        lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_InvalidSecID");
                        return false;

                    }
                    else
                    {
                        for (int ilstrSecIndex = 0; ilstrSecIndex <= dtCol.Length - 1; ilstrSecIndex++)
                        {
                            if (dtCol[ilstrSecIndex]["SEM_EXM_EXCH_ID"].ToString() == "BSE")
                            {
                                mstrBSEIntSecID = dtCol[ilstrSecIndex]["SEM_SMST_SECURITY_ID"].ToString();
                                mstrBSEExchSecID = dtCol[ilstrSecIndex]["SEM_EXCH_SECURITY_ID"].ToString();
                                mstrSelSec = dtCol[ilstrSecIndex]["SEM_EXCH_SECURITY_ID"].ToString();
                            }
                            else if (dtCol[ilstrSecIndex]["SEM_EXM_EXCH_ID"].ToString() == "NSE")
                            {
                                mstrNSEIntSecID = dtCol[ilstrSecIndex]["SEM_SMST_SECURITY_ID"].ToString();
                                mstrNSEExchSecID = dtCol[ilstrSecIndex]["SEM_EXCH_SECURITY_ID"].ToString();
                                mstrSelSec = dtCol[ilstrSecIndex]["SEM_EXCH_SECURITY_ID"].ToString();
                            }
                            else
                            {
                                mstrSelSec = "";
                                lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_InvalidSecID");
                            }
                        }
                        if (mstrSelSec == "")
                        {

                            return false;
                        }

                    }
                }


                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "GetSecID", ex, "", clsConstantsEnums.EnumCriticality.High,
                                    clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
                return false;
            }
        }

        /// <summary>
        /// Equities use the equity transcode and segment "E". Other instruments use the commodity
        /// transcode for segments "C" or "F" and the derivative transcode for the rest, all under
        /// segment "D"; an instrument missing from GetSegment keeps the struct's default transcode.
        /// Ids are padded to 30 characters, the exchange to 24 and the market to 5. SeqNo is fixed
        /// at 1000.
        /// </summary>
        private void ShowMBPData(string lstrExchID, string lstrSecID)
        {
            try
            {
                INT_MBP_REQ structMBPReq;

                structMBPReq = new INT_MBP_REQ();
                if (mstrSelInst == "EQUITY")
                {
                    structMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.SEND_INT_EQU_MBP_REQ);
                    structMBPReq.SecurityId = lstrSecID.PadRight(30).ToCharArray();
                    structMBPReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(mstrSelInst))
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst] == "C" || clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst] == "F")
                        {
                            structMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.SEND_INT_CMD_MBP_REQ);
                        }
                        else
                        {
                            structMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.SEND_INT_DRV_MBP_REQ);
                        }
                    }
                    structMBPReq.SecurityId = lstrSecID.PadRight(30).ToCharArray();
                    structMBPReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }

                structMBPReq.IntReqHeader.SeqNo = 1000;
                structMBPReq.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(structMBPReq);
                structMBPReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                structMBPReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                structMBPReq.IntReqHeader.ExcgId = lstrExchID.PadRight(24).ToCharArray();
                structMBPReq.MktType = marketType.PadRight(5).ToCharArray();
                structMBPReq.Twiddle();
                byte[] data = clsBALCommon.RawSerialize(structMBPReq);
                clsMain.gobjFrmMdi.SendDataToOrs(data);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "ShowMBPData", ex, "", clsConstantsEnums.EnumCriticality.High,
                                    clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }
        }

        /// <summary>
        /// The spread id is split on "-" into its two legs; for example "111-222" gives "111" and
        /// "222". Each leg is padded to 30 characters in the one-click market-watch request, and
        /// the exchange is written both to the header and to exchid.
        /// </summary>
        private void ShowSpreadMBPData(string lstrExchID, string lstrSecID)
        {
            try
            {

                INT_MKT_WATCH_SPREAD_UPD_REQ structMBPReq;
                byte[] data;
                string[] strArr = new string[2];


                structMBPReq = new INT_MKT_WATCH_SPREAD_UPD_REQ();
                structMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INTEGRATE_ONE_CLICK_MKW_UP);
                if (lstrExchID == "NSE" && lstrSecID != "")
                {
                    strArr = lstrSecID.Split(Convert.ToChar("-"));
                }

                structMBPReq.SecurityId1 = strArr[0].PadRight(30).ToCharArray();
                structMBPReq.SecurityId2 = strArr[1].PadRight(30).ToCharArray();
                structMBPReq.IntReqHeader.SeqNo = 1000;
                structMBPReq.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(structMBPReq);
                structMBPReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                structMBPReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                structMBPReq.IntReqHeader.ExcgId = lstrExchID.PadRight(24).ToCharArray();
                structMBPReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                structMBPReq.exchid = lstrExchID.PadRight(24).ToCharArray();
                structMBPReq.Twiddle();
                data = clsBALCommon.RawSerialize(structMBPReq);
                clsMain.gobjFrmMdi.SendDataToOrs(data);


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "ShowSpreadMBPData", ex, "", clsConstantsEnums.EnumCriticality.High,
                                    clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }
        }

        #region Events FOR Methods

        private delegate void PopulateMBPResp(byte[] pRelayDataReceived);
        /// <summary>
        /// Same thread-marshalling pattern as the other replies. The error label is cleared, the
        /// bytes are decoded and twiddled, and the reply is dropped on an invalid-security error or
        /// any status other than INT_REQ_OK. Only an accepted reply is passed to the spread setter.
        /// </summary>
        private void _socket_TC_INT_DRV_SPREAD_MBP_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(_socket_TC_INT_DRV_SPREAD_MBP_RESP), new object[] { data });
            }
            else
            {
                try
                {
                    INT_DRV_SPREAD_MBP_RESP structMBPRep;


                    structMBPRep = new INT_DRV_SPREAD_MBP_RESP();
                    lblErrMsg.Text = string.Empty;
                    structMBPRep = (INT_DRV_SPREAD_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, structMBPRep.GetType());
                    structMBPRep.twiddle();

                    string lstrExchID = clsBALCommon.gobjclsFunction.getString(structMBPRep.IntRespHeader.ExcgId).Trim();

                    if (structMBPRep.IntRespHeader.ErrorId == Convert.ToInt16(clsConstantsEnums.IntErrors.E_INT_INVALID_SEC_ID))
                    {
                        return;

                    }
                    else if (structMBPRep.IntRespHeader.ErrorId != Convert.ToInt16(clsConstantsEnums.IntErrors.INT_REQ_OK))
                    {
                        return;
                    }

                    SetReferencePriceQtySpread(structMBPRep, lstrExchID);
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "_socket_TC_INT_DRV_SPREAD_MBP_RESP", ex, "", clsConstantsEnums.EnumCriticality.High,
                                            clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
                }
            }
        }


        /// <summary>
        /// Equity market-by-price reply. It is decoded on the UI thread, dropped unless the status
        /// is INT_REQ_OK, and then used to fill the reference box according to the alert type.
        /// </summary>
        private void _socket_TC_INT_EQU_MBP_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(_socket_TC_INT_EQU_MBP_RESP), new object[] { data });
            }
            else
            {
                try
                {
                    INT_MBP_RESP structMBPRep;


                    structMBPRep = new INT_MBP_RESP();
                    lblErrMsg.Text = string.Empty;
                    structMBPRep = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, structMBPRep.GetType());
                    structMBPRep.twiddle();

                    string lstrExchID = clsBALCommon.gobjclsFunction.getString(structMBPRep.IntRespHeader.ExcgId).Trim();

                    if (structMBPRep.IntRespHeader.ErrorId == Convert.ToInt16(clsConstantsEnums.IntErrors.E_INT_INVALID_SEC_ID))
                    {
                        return;

                    }
                    else if (structMBPRep.IntRespHeader.ErrorId != Convert.ToInt16(clsConstantsEnums.IntErrors.INT_REQ_OK))
                    {
                        return;
                    }

                    SetReferencePriceQty(structMBPRep, lstrExchID);

                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "_socket_TC_INT_EQU_MBP_RESP", ex, "", clsConstantsEnums.EnumCriticality.High,
                                            clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
                }
            }
        }
        /// <summary>
        /// Derivative reply. Only INT_REQ_OK is accepted; every other status, invalid security
        /// included, returns quietly.
        /// </summary>
        private void _socket_TC_INT_DRV_MBP_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(_socket_TC_INT_DRV_MBP_RESP), new object[] { data });
            }
            else
            {
                try
                {
                    INT_MBP_RESP structMBPRep;


                    structMBPRep = new INT_MBP_RESP();
                    lblErrMsg.Text = string.Empty;
                    structMBPRep = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, structMBPRep.GetType());
                    structMBPRep.twiddle();

                    string lstrExchID = clsBALCommon.gobjclsFunction.getString(structMBPRep.IntRespHeader.ExcgId).Trim();

                    if (structMBPRep.IntRespHeader.ErrorId != Convert.ToInt16(clsConstantsEnums.IntErrors.INT_REQ_OK))
                    {
                        return;
                    }

                    SetReferencePriceQty(structMBPRep, lstrExchID);

                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "_socket_TC_INT_EQU_MBP_RESP", ex, "", clsConstantsEnums.EnumCriticality.High,
                                            clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
                }
            }
        }


        /// <summary>
        /// Newer equity reply layout. It passes the same status checks and goes to
        /// SetReferencePriceQtyNew, which reads the same fields from the new struct.
        /// </summary>
        private void _socket_TC_INT_EQU_MBP_RESP_NEW(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(_socket_TC_INT_EQU_MBP_RESP_NEW), new object[] { data });
            }
            else
            {
                try
                {
                    INT_MBP_RESP_NEW structMBPRep;


                    structMBPRep = new INT_MBP_RESP_NEW();
                    lblErrMsg.Text = string.Empty;
                    structMBPRep = (INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(data, structMBPRep.GetType());
                    structMBPRep.twiddle();

                    string lstrExchID = clsBALCommon.gobjclsFunction.getString(structMBPRep.IntRespHeader.ExcgId).Trim();

                    if (structMBPRep.IntRespHeader.ErrorId == Convert.ToInt16(clsConstantsEnums.IntErrors.E_INT_INVALID_SEC_ID))
                    {
                        return;

                    }
                    else if (structMBPRep.IntRespHeader.ErrorId != Convert.ToInt16(clsConstantsEnums.IntErrors.INT_REQ_OK))
                    {
                        return;
                    }

                    SetReferencePriceQtyNew(structMBPRep, lstrExchID);

                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "_socket_TC_INT_EQU_MBP_RESP_NEW", ex, "", clsConstantsEnums.EnumCriticality.High,
                                            clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
                }
            }
        }
        /// <summary>
        /// Newer derivative reply layout. Any status other than INT_REQ_OK is dropped; accepted
        /// replies go to SetReferencePriceQtyNew.
        /// </summary>
        private void _socket_TC_INT_DRV_MBP_RESP_NEW(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(_socket_TC_INT_DRV_MBP_RESP_NEW), new object[] { data });
            }
            else
            {
                try
                {
                    INT_MBP_RESP_NEW structMBPRep;


                    structMBPRep = new INT_MBP_RESP_NEW();
                    lblErrMsg.Text = string.Empty;
                    structMBPRep = (INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(data, structMBPRep.GetType());
                    structMBPRep.twiddle();

                    string lstrExchID = clsBALCommon.gobjclsFunction.getString(structMBPRep.IntRespHeader.ExcgId).Trim();

                    if (structMBPRep.IntRespHeader.ErrorId != Convert.ToInt16(clsConstantsEnums.IntErrors.INT_REQ_OK))
                    {
                        return;
                    }

                    SetReferencePriceQtyNew(structMBPRep, lstrExchID);

                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "_socket_TC_INT_EQU_MBP_RESP_NEW", ex, "", clsConstantsEnums.EnumCriticality.High,
                                            clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
                }
            }
        }

        /// <summary>
        /// Commodity reply, the answer to the transcode ShowMBPData picks for segments "C" and "F".
        /// It is handled exactly like the derivative reply.
        /// </summary>
        private void _socket_TC_INT_CMD_MBP_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(_socket_TC_INT_CMD_MBP_RESP), new object[] { data });
            }
            else
            {
                try
                {
                    INT_MBP_RESP structMBPRep;


                    structMBPRep = new INT_MBP_RESP();
                    lblErrMsg.Text = string.Empty;
                    structMBPRep = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, structMBPRep.GetType());
                    structMBPRep.twiddle();

                    string lstrExchID = clsBALCommon.gobjclsFunction.getString(structMBPRep.IntRespHeader.ExcgId).Trim();

                    if (structMBPRep.IntRespHeader.ErrorId != Convert.ToInt16(clsConstantsEnums.IntErrors.INT_REQ_OK))
                    {
                        return;
                    }

                    SetReferencePriceQty(structMBPRep, lstrExchID);

                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "_socket_TC_INT_EQU_MBP_RESP", ex, "", clsConstantsEnums.EnumCriticality.High,
                                            clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
                }
            }
        }

        /// <summary>
        /// Copies the reply field that matches the alert type into the reference box: last traded
        /// price, close price, last traded quantity or today's volume, formatted with the default
        /// ToString. Previous total quantity only disables the box, because that value comes from
        /// the previous-day lookup.
        /// </summary>
        private void SetReferencePriceQty(INT_MBP_RESP pobjMBP, string pstrExchID)
        {
            if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.LTrdedPrice)
            {
                txtRefPrice.Text = pobjMBP.LastTradedPrice.ToString();
            }
            else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.ClosingPrice)
            {
                txtRefPrice.Text = pobjMBP.ClosePrice.ToString();
            }
            else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.LTrdedQty)
            {
                txtRefPrice.Text = pobjMBP.LastTradeQty.ToString();
            }
            else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.TotalTrdedQty)
            {
                txtRefPrice.Text = pobjMBP.VolTradedToday.ToString();
            }
            else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.PTTrdedQty)
            {
                txtRefPrice.Enabled = false;
            }
        }

        /// <summary>
        /// Same mapping as SetReferencePriceQty, reading from the newer reply layout.
        /// </summary>
        private void SetReferencePriceQtyNew(INT_MBP_RESP_NEW pobjMBP, string pstrExchID)
        {
            if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.LTrdedPrice)
            {
                txtRefPrice.Text = pobjMBP.LastTradedPrice.ToString();
            }
            else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.ClosingPrice)
            {
                txtRefPrice.Text = pobjMBP.ClosePrice.ToString();
            }
            else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.LTrdedQty)
            {
                txtRefPrice.Text = pobjMBP.LastTradeQty.ToString();
            }
            else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.TotalTrdedQty)
            {
                txtRefPrice.Text = pobjMBP.VolTradedToday.ToString();
            }
            else if (cboAlertType.SelectedIndex == (int)clsConstantsEnums.AlertType.PTTrdedQty)
            {
                txtRefPrice.Enabled = false;
            }
        }

        private void SetReferencePriceQtySpread(INT_DRV_SPREAD_MBP_RESP pobjMBP, string pstrExchID)
        {
        }


        #endregion
        #endregion ------------------------END REGION--------------------------------------------------------------

        #region -----------------EVENTS-----------------
        /// <summary>
        /// Does anything only in mode "1". An "ALL" exchange is replaced by the user's default
        /// exchange before validating. An invalid contract shows a message, closes the dialog and
        /// clears the MDI form's reference. A valid contract stores SEM_SMST_SECURITY_ID in ToknId,
        /// closes the dialog and opens the security detail form, which can then read ToknId.
        /// </summary>
        public void ShowClick(OrderSnapshot snapShot)
        {
            try
            {
                lblErrMsg.Text = "";
                DataRow dr;
                bool blnValSec = false;
                string strErrCode = string.Empty, lstrexch = string.Empty;

                if (clsVariables.ChoiceMenu == "1")
                {
                    if (snapShot.exch == "ALL")
                    {
                        lstrexch = clsBALCommon.gobjclsVariable.UserExchange;
                    }
                    else
                    {
                        lstrexch = snapShot.exch;
                    }

                    dr = clsBALCommon.gobjclsValidation.ValidateSecurity("", lstrexch, snapShot.securityId,
                            snapShot.instrument, snapShot.expDt, snapShot.opt, clsBALCommon.gobjclsFunction.ConvertToDouble(snapShot.strPrice), clsBALCommon.gobjclsFunction.ConvertToLong(snapShot.OINo), out blnValSec, out strErrCode);

                    if (!blnValSec)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid contract descriptor ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                        if (clsMain.gobjFrmMdi.gobjfrmAlerts != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmAlerts = null;
                        }
                        return;
                    }
                    else
                    {
                        ToknId = dr["SEM_SMST_SECURITY_ID"].ToString();
                    }
                }

                if (clsVariables.ChoiceMenu == "1")
                {
                    Close();
                    if (clsMain.gobjFrmMdi.gobjfrmAlerts != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlerts = null;
                    }
                    clsMain.gobjFrmMdi.ShowSecDtlForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "btnShow_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }
        }

        /// <summary>
        /// Market-watch version of ShowClick, passing 0 as the open-interest number. An invalid
        /// contract only shows a message and the dialog stays open. A valid one stores the token,
        /// closes the dialog and opens the security detail form.
        /// </summary>
        public void ShowClick(RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot snapShot)
        {
            try
            {
                lblErrMsg.Text = "";

                DataRow dr;
                bool blnValSec = false;
                string strErrCode = string.Empty;

                if (clsVariables.ChoiceMenu == "1")
                {
                    dr = clsBALCommon.gobjclsValidation.ValidateSecurity("", snapShot.ExchID, snapShot.SecurityName,
                            snapShot.InstrumentType, snapShot.ExpiryDate, snapShot.OptionType, clsBALCommon.gobjclsFunction.ConvertToDouble(snapShot.StrikePrice), 0, out blnValSec, out strErrCode);

                    if (!blnValSec)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid contract descriptor ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        ToknId = dr["SEM_SMST_SECURITY_ID"].ToString();
                    }
                }

                if (clsVariables.ChoiceMenu == "1")
                {
                    Close();
                    if (clsMain.gobjFrmMdi.gobjfrmAlerts != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlerts = null;
                    }
                    clsMain.gobjFrmMdi.ShowSecDtlForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "btnShow_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }
        }


        /// <summary>
        /// Double-clicking the symbol opens the shared security list; Shift+F7 does the same from
        /// txtSecurity_KeyDown.
        /// </summary>
        private void txtSecurity_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenSecurityList();
        }
        #region -----------------CONTROL EVENTS-----------------
        /// <summary>
        /// Up and Down step the reference by UserTickSize / 1000 and reformat it to PricePrecision
        /// decimals (1 to 4) with the invariant culture; other precisions leave the text as it is.
        /// Return calls SetAlert. Nothing happens while text is selected, or when the box does not
        /// start with a digit or is not above 0.
        /// </summary>
        private void txtRefPrice_KeyDown(object sender, KeyEventArgs e)
        {
            double dTickSize = 0;
            try
            {
                if (txtRefPrice.SelectionLength > 0)
                {
                    return;
                }

                // | binds tighter than &&, so this reads: not empty && (not "/" | not "\"). The
                // bracketed part holds for every string, so the non-empty test decides.
                if ((txtRefPrice.Text != string.Empty) && (txtRefPrice.Text != "/") | (txtRefPrice.Text != @"\"))
                {
                    if (char.IsNumber(txtRefPrice.Text, 0))
                    {
                        if (Convert.ToDouble(txtRefPrice.Text) > 0)
                        {
                            switch (e.KeyCode)
                            {
                                case Keys.Up:
                                    dTickSize = clsBALCommon.gobjclsVariable.UserTickSize / 1000;
                                    switch (clsBALCommon.gobjclsVariable.PricePrecision)
                                    {
                                        case 1:
                                            txtRefPrice.Text = String.Format(CultureInfo.InvariantCulture, "{0:F1}", Convert.ToDouble(txtRefPrice.Text) + dTickSize);
                                            break;
                                        case 2:
                                            txtRefPrice.Text = String.Format(CultureInfo.InvariantCulture, "{0:F2}", Convert.ToDouble(txtRefPrice.Text) + dTickSize);
                                            break;
                                        case 3:
                                            txtRefPrice.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", Convert.ToDouble(txtRefPrice.Text) + dTickSize);
                                            break;
                                        case 4:
                                            txtRefPrice.Text = String.Format(CultureInfo.InvariantCulture, "{0:F4}", Convert.ToDouble(txtRefPrice.Text) + dTickSize);
                                            break;
                                    }
                                    break;

                                case Keys.Down:
                                    dTickSize = clsBALCommon.gobjclsVariable.UserTickSize / 1000;
                                    switch (clsBALCommon.gobjclsVariable.PricePrecision)
                                    {
                                        case 1:
                                            txtRefPrice.Text = String.Format(CultureInfo.InvariantCulture, "{0:F1}", Convert.ToDouble(txtRefPrice.Text) - dTickSize);
                                            break;
                                        case 2:
                                            txtRefPrice.Text = String.Format(CultureInfo.InvariantCulture, "{0:F2}", Convert.ToDouble(txtRefPrice.Text) - dTickSize);
                                            break;
                                        case 3:
                                            txtRefPrice.Text = String.Format(CultureInfo.InvariantCulture, "{0:F3}", Convert.ToDouble(txtRefPrice.Text) - dTickSize);
                                            break;
                                        case 4:
                                            txtRefPrice.Text = String.Format(CultureInfo.InvariantCulture, "{0:F4}", Convert.ToDouble(txtRefPrice.Text) - dTickSize);
                                            break;
                                    }
                                    break;

                                case Keys.Return:
                                    SetAlert();
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }

        #region TextBoxes GotFocus
        /// <summary>
        /// Entering the remarks box generates the default remark when it is empty or still holds
        /// generated text.
        /// </summary>
        private void txtRemarks_Enter(object sender, EventArgs e)
        {
            SetRemark();
        }
        #endregion
        #region TextBoxes KeyDown
        /// <summary>
        /// KeyPreview is on in the designer, so this sees keys before the focused control does. Any
        /// key clears the error text. Return sets the alert, and Escape asks the MDI form to unload
        /// the dialog. Either key is swallowed once while mblnClient is true.
        /// </summary>
        private void frmAlerts_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (mblnClient)
                    {
                        mblnClient = false;
                        return;
                    }
                    SetAlert();
                    break;
                case Keys.Escape:
                    if (mblnClient)
                    {
                        mblnClient = false;
                        return;
                    }
                    clsMain.gobjFrmMdi.ShowSetAlert(frmMDI.EnumLoadUnload.Unload);
                    break;
            }
        }
        #endregion
        #region Combo Box events
        /// <summary>
        /// Reloads the market types for the new exchange. BSE reads the equity book-type table. NSE
        /// reads the equity or derivative table according to the stored market-watch snapshot's
        /// instrument type. Rows are de-duplicated, and "NL" is chosen when present. The market
        /// combo is disabled for BSE. The error, symbol and reference are then cleared, and
        /// instruments are reloaded for NSE or BSE.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {

            string strQuery = string.Empty;
            try
            {
                if (cboExchange.Text == "BSE")
                {
                    strQuery = "select distinct BTM_EMM_MKT_TYPE from EQUITY_BOOK_TYPE_MASTER where " +
                    " EQUITY_BOOK_TYPE_MASTER.BTM_EMM_EXM_EXCH_ID like '" + EscapeQuote(cboExchange.Text) + "'";

                }
                else if (cboExchange.Text == "NSE")
                {
                    if (_mktWatchSnapshot.InstrumentType == "EQUITY")
                    {
                        strQuery = "select distinct BTM_EMM_MKT_TYPE from EQUITY_BOOK_TYPE_MASTER where " +
                       " EQUITY_BOOK_TYPE_MASTER.BTM_EMM_EXM_EXCH_ID like '" + EscapeQuote(cboExchange.Text) + "'";
                    }
                    else
                    {
                        strQuery = "select distinct BTM_EMM_MKT_TYPE from DRV_BOOK_TYPE_MASTER where " +
                       " DRV_BOOK_TYPE_MASTER.BTM_EMM_EXM_EXCH_ID like '" + EscapeQuote(cboExchange.Text) + "'";
                    }

                }

                DataTable dtMktType = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                if (dtMktType != null && dtMktType.Rows.Count > 0)
                {
                    cboMktType.Items.Clear();
                    foreach (DataRow dr in dtMktType.Rows)
                    {
                        if (!(cboMktType.Items.Contains(dr["btm_emm_mkt_type"].ToString())))
                        {
                            cboMktType.Items.Add(dr["btm_emm_mkt_type"].ToString());
                        }
                    }

                }


                if (cboMktType.Items.Contains("NL"))
                {
                    cboMktType.Text = "NL";
                }

                if (cboExchange.Text == "BSE")
                {
                    cboMktType.Enabled = false;
                }
                else
                {
                    cboMktType.Enabled = true;
                }
                lblErrMsg.Text = string.Empty;
                txtSecurity.Text = string.Empty;
                txtRefPrice.Text = string.Empty;
                if (cboExchange.Text == "NSE" || cboExchange.Text == "BSE")
                {
                    PopulateInstrumentType();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }

        /// <summary>
        /// Clears the error text and applies the decrement rule again for the current alert type.
        /// </summary>
        private void cboDeltaValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            SetDeltaValidationType();
        }

        /// <summary>
        /// Clears every contract field and value box. Both decimal filters are removed before one
        /// is added back, so each value box ends with a single filter; removing a handler that is
        /// not attached does nothing. Equities disable expiry, strike and option type. Options
        /// enable all three. Futures disable strike and option type but keep expiry. FUTCUR and
        /// OPTCUR get the four-decimal filter, all others the two-decimal one. Option types are
        /// reloaded last.
        /// </summary>
        private void cboInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtSecurity.Text = string.Empty;
                lblErrMsg.Text = string.Empty;
                txtStrPrice.Text = string.Empty;
                dtpExpDate.Text = string.Empty;
                txtExpDate.Text = string.Empty;
                dtpExpDate.Visible = false;
                cboOptType.Items.Clear();
                txtRefPrice.Text = string.Empty;

                txtRefPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit);
                txtIncrement.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit);
                txtDecrement.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit);

                txtRefPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtIncrement.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtDecrement.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);

                if (cboInstType.Text == "EQUITY")
                {
                    txtRefPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtIncrement.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    txtDecrement.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);

                    cboOptType.Items.Clear();
                    lblExpDate.Enabled = false;
                    txtExpDate.Enabled = false;
                    lblStrPrice.Enabled = false;
                    txtStrPrice.Text = string.Empty;
                    txtStrPrice.Enabled = false;
                    dtpExpDate.Enabled = false;
                    lblOptType.Enabled = false;
                    cboOptType.Enabled = false;
                    txtExpDate.Enabled = false;
                }
                else
                {

                    // coll_OPTIONS is indexed by the instrument text and returns whether it is an
                    // option instrument.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text])
                    {
                        lblExpDate.Enabled = true;
                        lblStrPrice.Enabled = true;
                        txtStrPrice.Text = string.Empty;
                        txtStrPrice.Enabled = true;
                        lblOptType.Enabled = true;
                        cboOptType.Enabled = true;
                        txtExpDate.Enabled = true;

                        txtExpDate.Visible = true;

                    }
                    else
                    {
                        cboOptType.Items.Clear();
                        lblStrPrice.Enabled = false;
                        txtStrPrice.Text = string.Empty;
                        txtStrPrice.Enabled = false;
                        lblOptType.Enabled = false;
                        cboOptType.Enabled = false;
                        txtSecurity.Enabled = true;

                        txtExpDate.Enabled = true;
                        txtExpDate.Visible = true;

                        txtSecurity.Enabled = true;
                        txtSecurity.Text = "";
                        txtExpDate.Enabled = true;
                        txtExpDate.Visible = true;

                    }

                    if (cboInstType.Text == "FUTCUR" || cboInstType.Text == "OPTCUR")
                    {
                        txtRefPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                        txtRefPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                        txtRefPrice.KeyPress -= new KeyPressEventHandler(RefPrice_KeyPress);

                        txtRefPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                        txtIncrement.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                        txtIncrement.KeyPress -= new KeyPressEventHandler(RefPrice_KeyPress);

                        txtIncrement.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                        txtDecrement.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                        txtDecrement.KeyPress -= new KeyPressEventHandler(RefPrice_KeyPress);

                        txtRefPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit);
                        txtIncrement.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit);
                        txtDecrement.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit);
                    }

                    else
                    {
                        txtRefPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit);
                        txtIncrement.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit);
                        txtDecrement.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit);

                        txtRefPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                        txtIncrement.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                        txtDecrement.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                    }


                }

                PopulateOptTyp();
                txtRefPrice.Text = "";
                txtIncrement.Text = "";
                txtDecrement.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }

        /// <summary>
        /// Clears the reference, then lets SetRefPriceTextBoxEnable label and lock the box.
        /// Quantity types switch the box to whole-number keys; price types switch it back to
        /// decimal keys plus the two-decimal limit in RefPrice_KeyPress. The remark is cleared so
        /// it is rebuilt, the decrement rule is applied, and a market-by-price request is sent so
        /// the reply can fill the reference.
        /// </summary>
        private void cboAlertType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {


                lblErrMsg.Text = string.Empty;
                txtRefPrice.Text = string.Empty;
                if (SetRefPriceTextBoxEnable())
                {
                    txtRefPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                    txtRefPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                    txtRefPrice.KeyPress -= new KeyPressEventHandler(RefPrice_KeyPress);
                }
                else
                {
                    txtRefPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                    txtRefPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                    txtRefPrice.KeyPress += new KeyPressEventHandler(RefPrice_KeyPress);
                }
                txtRemarks.Text = string.Empty;
                SetDeltaValidationType();
                SendMBPReq();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// Once the text contains '.', a second '.' is blocked, and so is any key when two digits
        /// already follow the point, wherever the caret is. Backspace (8) is let through
        /// afterwards. Example: with "12.34", typing 5 is refused and Backspace works.
        /// </summary>
        private void RefPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (txtRefPrice.Text.Contains("."))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
                if (txtRefPrice.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                {
                    e.Handled = true;
                }
                if (e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
        }
        #endregion
        #region Buttons
        /// <summary>
        /// Same path as pressing Return: SetAlert does all validation and registration.
        /// </summary>
        private void btnSetAlert_Click(object sender, EventArgs e)
        {
            SetAlert();
        }
        /// <summary>
        /// Closes the dialog through the MDI form's reference and clears that reference. FormClosed
        /// clears it as well.
        /// </summary>
        private void btnCloseAlert_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmAlerts.Close();
                clsMain.gobjFrmMdi.gobjfrmAlerts = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// The symbol must be filled and must validate for the chosen exchange, instrument, expiry,
        /// option type and strike, with open interest passed as 0. The exchange security id is kept
        /// in ToknId. Only mode "0" then opens the security detail form with the typed contract
        /// fields.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                DataRow dr;
                bool blnValSec = false;
                string strErrCode = string.Empty;

                {
                    if (txtSecurity.Text == string.Empty)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Security cannot be blank ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtSecurity.Focus();
                        return;
                    }

                    dr = clsBALCommon.gobjclsValidation.ValidateSecurity("", cboExchange.Text, txtSecurity.Text,
                            cboInstType.Text, txtExpDate.Text, cboOptType.Text, clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrPrice.Text), 0, out blnValSec, out strErrCode);

                    if (!blnValSec)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid security", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtSecurity.Focus();
                        return;
                    }
                    else
                    {
                        ToknId = dr["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                }
                if (clsVariables.ChoiceMenu == "0")
                {
                    clsMain.gobjFrmMdi.ShowSecDtlForm(txtSecurity.Text, txtExpDate.Text, txtStrPrice.Text, cboOptType.Text, cboInstType.Text);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "frmAlerts", "btnShow_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }

        }
        /// <summary>
        /// Same close path as btnCloseAlert, without the try/catch.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.gobjfrmAlerts.Close();
            clsMain.gobjFrmMdi.gobjfrmAlerts = null;

        }
        /// <summary>
        /// Takes the row selected in the alert query window and updates that dictionary entry in
        /// place: reference, increment, decrement, remarks and repeat flag. It then passes the
        /// entry to SetAlerts with true for an update. An empty row id puts a resource key into the
        /// error label and stops. The SetAlert validation does not run on this path.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                SetRemark();
                string strSelID = clsMain.gobjFrmMdi.gobjfrmAlertQuery.GetRowID();
                if (strSelID == string.Empty)
                {
                    lblErrMsg.Text = "ALERT_SELECTROW_MODIFY";//Please Select Row to Modify
                    return;
                }
                clsMain.gobjFrmMdi.gobjdicUserAlerts[strSelID].ReferencePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRefPrice.Text);
                clsMain.gobjFrmMdi.gobjdicUserAlerts[strSelID].Increment = clsBALCommon.gobjclsFunction.ConvertToDouble(txtIncrement.Text);
                clsMain.gobjFrmMdi.gobjdicUserAlerts[strSelID].Decrement = clsBALCommon.gobjclsFunction.ConvertToDouble(txtDecrement.Text);
                clsMain.gobjFrmMdi.gobjdicUserAlerts[strSelID].Remarks = txtRemarks.Text;
                if (chkRepeatAlert.Checked)
                {
                    clsMain.gobjFrmMdi.gobjdicUserAlerts[strSelID].RepeatAlert = "Yes";
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjdicUserAlerts[strSelID].RepeatAlert = "No";
                }


                clsMain.gobjFrmMdi.SetAlerts(clsMain.gobjFrmMdi.gobjdicUserAlerts[strSelID],
                            true, strSelID, clsMain.gobjFrmMdi.gobjdicUserAlerts[strSelID].InstrumentName);


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "btnModify_Click", "btnShow_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
            }
        }
        /// <summary>
        /// Delete is handled by the alert query window, and only while that window exists and is
        /// visible; AlertTypeChange then refreshes its list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if ((clsMain.gobjFrmMdi.gobjfrmAlertQuery != null) && (clsMain.gobjFrmMdi.gobjfrmAlertQuery.Visible == true))
            {
                clsMain.gobjFrmMdi.gobjfrmAlertQuery.DeleteClick(sender, e);
                clsMain.gobjFrmMdi.gobjfrmAlertQuery.AlertTypeChange(sender, e);
            }
        }
        /// <summary>
        /// Third close button, shown in modify mode; it closes through the MDI form and clears its
        /// reference.
        /// </summary>
        private void btnClose2_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmAlerts.Close();
                clsMain.gobjFrmMdi.gobjfrmAlerts = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }

        #endregion
        #endregion
        #endregion
        #region -----------------FORM EVENTS-----------------
        /// <summary>
        /// Records this dialog as the active form in the shared variables whenever it gains
        /// activation.
        /// </summary>
        private void frmAlerts_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Resets ChoiceMenu to "0", so the next opening starts in selection mode, and removes
        /// every socket handler Load attached. A -= with a new delegate for the same method
        /// detaches the original. The foreground and release calls have their own try, so a failure
        /// there still lets the reference be cleared and the form disposed.
        /// </summary>
        private void frmAlerts_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.ChoiceMenu = "0";
                _socket.TC_INT_ALERT_RESP -= new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_ALERT_RESP);
                _socket.TC_INT_DRV_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_DRV_MBP_RESP);
                _socket.TC_INT_DRV_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_DRV_MBP_RESP_NEW);
                _socket.TC_INT_CMD_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_CMD_MBP_RESP);
                _socket.TC_INT_EQU_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_EQU_MBP_RESP);
                _socket.TC_INT_EQU_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_EQU_MBP_RESP_NEW);
                _socket.TC_INT_DRV_SPREAD_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(_socket_TC_INT_DRV_SPREAD_MBP_RESP);

                try
                {
                    clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                    clsMain.gobjFrmMdi.ReleaseMyForm(this);
                }
                catch (Exception ex1)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG, "CLosed " + this.Name, "", ex1, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.ERROR, "", clsConstantsEnums.EnumRequestType.SEMINFOMASTER);
                }

                clsMain.gobjFrmMdi.gobjfrmAlerts = null;
                Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }

        }
        /// <summary>
        /// Shift+F7 in the symbol box opens the shared security list.
        /// </summary>
        private void txtSecurity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                if (e.KeyCode == Keys.F7)
                {
                    OpenSecurityList();
                }
            }
        }
        /// <summary>
        /// Any edit to the symbol empties the reference. A successful lookup stores the exchange
        /// security id in the symbol box's Tag, and the symbol and series in the hidden
        /// company-name box. A failed or empty lookup sets both Tags to 0 and clears the name.
        /// </summary>
        private void txtSecurity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtRefPrice.Text = string.Empty;

                DataRow[] dr = clsBALCommon.gobjclsUserAlert.GetSecurityDetails(cboExchange.Text, txtSecurity.Text, cboInstType.Text, clsConstantsEnums.EnumGet.Symbol);
                if (dr != null && dr.Length != 0 && txtSecurity.Text != string.Empty)
                {
                    txtSecurity.Tag = dr[0]["SEM_EXCH_SECURITY_ID"].ToString();
                    txtCompanyName.Text = dr[0]["SYMBOL"].ToString();
                    txtCompanyName.Tag = dr[0]["SERIES"].ToString();
                }
                else
                {
                    txtCompanyName.Text = string.Empty;
                    txtCompanyName.Tag = 0;
                    txtSecurity.Tag = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOG, ex);
            }
        }
        /// <summary>
        /// Moving the pointer over the form surface clears any error text shown.
        /// </summary>
        private void frmAlerts_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }
        private void frmAlerts_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion
    }
}
