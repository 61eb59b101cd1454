/*
 * Looks up one open-interest limit on the order server and shows the limit, the amount used, the
 * alert status and three alert thresholds with their quantities. The constructor attaches the
 * reply handler to the socket layer. Load fills the exchange and limit-type lists and the two maps
 * keyed by the limit-type index. A double-click on the underlying box builds a symbol query and
 * opens a shared picker, which calls back into SetCustId. The Show button checks the underlying
 * against the database, packs a fixed-width request, sends it through the MDI form and leaves the
 * button disabled. The reply handler moves to the UI thread, checks the error code, and fills the
 * fields only when the reply's symbol matches the Underlying field saved by the last Show;
 * UnloadForm and FormClosed both detach the handler and clear the MDI reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This dialog requests the open-interest limit for one exchange, limit type and underlying
    /// from the order server, then shows the limit, the amount used, the alert status and three
    /// alert thresholds.
    /// </summary>
    public class frmOpenInterestLimits : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once by the constructor. SubscribeEvents and UnSubscribeEvents must act on this same
        /// instance, or the removal would not find the handler.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;

        /// <summary>
        /// These hold what the last Show request sent. The reply handler compares against
        /// Underlying.
        /// </summary>
        private short LimitType;

        /// <summary>
        /// Exchange code taken from cboExchange.Text by btnShow_Click. It feeds both the validation
        /// query and the request header, and the reply handler does not read it.
        /// </summary>
        string Exchange = string.Empty;

        /// <summary>
        /// Trimmed underlying saved by btnShow_Click. The reply handler accepts only a reply whose
        /// symbol, upper-cased, equals this value.
        /// </summary>
        string Underlying = string.Empty;

        /// <summary>
        /// Maps the limit-type index to a quoted, comma-separated instrument list.
        /// txtUnderlying_DoubleClick pastes it inside an SQL IN clause, so each value must stay a
        /// list of quoted literals.
        /// </summary>
        Dictionary<short, string> tag2InstrumentMap = new Dictionary<short, string>();
        /// <summary>
        /// Maps the limit-type index to the code written into the request's LimitType field.
        /// </summary>
        Dictionary<short, short> tag2LimitTypeMap = new Dictionary<short, short>();

        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private TextBox txtUnderlying;
        private ComboBox cboLimitType;
        private Button btnShow;
        private Label lblErrorMsg;
        private Button btnClose;
        private ComboBox cboExchange;
        private GroupBox gbLimitView;
        private TextBox txtUtilized;
        private Label lblUtilized;
        private Label lblAlertStatus;
        private TextBox txtLimit;
        private Label lblAlertStatusValue;
        private Label lblLimit;
        private GroupBox gbAlertDetails;
        private TextBox txtAlert3Val;
        private TextBox txtAlert3Per;
        private TextBox txtAlert2Per;
        private Label lblAlert2;
        private TextBox txtAlert2Val;
        private Label lblAlert3;
        private Label lblQuantity;
        private TextBox txtAlert1Val;
        private TextBox txtAlert1Per;
        private Label lblAlert1;
        private Label lblPercentage;
        private Label lblUnderlying;
        private Label lblExchange;
        private Label lblLimitType;

        /// <summary>
        /// Holds the symbol query built by txtUnderlying_DoubleClick. This class only builds the
        /// query and never runs it.
        /// </summary>
        string _sqlUnderlyingSecurityString = string.Empty;
        public string sqlUnderlyingSecurityString
        {
            get { return _sqlUnderlyingSecurityString; }
            set { _sqlUnderlyingSecurityString = value; }
        }

        /// <summary>
        /// Backing field for _UnderlyingSecuritiesCalled, which txtUnderlying_DoubleClick sets to
        /// true before the ShowCustodianList call and back to false after it.
        /// </summary>
        private bool _underlyingSecuritiesCalled = false;
        public bool _UnderlyingSecuritiesCalled
        {
            get { return _underlyingSecuritiesCalled; }
            set { _underlyingSecuritiesCalled = value; }
        }

        /// <summary>
        /// Adds one extended style bit to whatever the base class returns. Using |= keeps every
        /// style the base already set. The getter runs each time the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demand throws SecurityException when a caller in the stack lacks unmanaged-code
                // permission.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                var cp = base.CreateParams;
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because InitializeResources writes the texts of the
        /// controls it creates. A null ObjsocketLayer makes SubscribeEvents throw
        /// NullReferenceException, which nothing here catches, so the form is not built.
        /// </summary>
        public frmOpenInterestLimits(clsSocketLayer ObjsocketLayer)
        {
            mobjSocketLayer = ObjsocketLayer;
            InitializeComponent();
            InitializeResources();
            SubscribeEvents();
        }

        private void InitializeResources()
        {
            try
            {
                Form frm = this;
                // Resource strings replace the designer texts. If a lookup throws, the texts set
                // before it stay in place, the rest keep their designer values, and the error is
                // logged.
                clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.Modal);
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits");
                this.btnShow.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_btnShow");
                this.btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_btnClose");
                this.lblLimitType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblLimitType");
                this.lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblExchange");
                this.lblUnderlying.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblUnderlying");
                this.gbLimitView.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_gbLimitView");
                this.lblLimit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblLimit");
                this.lblUtilized.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblUtilized");
                this.lblAlertStatus.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblAlertStatus");
                // Only the text is replaced here. The gray color arrives once Load sets the first
                // SelectedIndex and ClearControls runs.
                this.lblAlertStatusValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblAlertStatusNA");
                this.gbAlertDetails.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_gbAlertDetails");
                this.lblPercentage.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblPercentage");
                this.lblQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblQuantity");
                this.lblAlert1.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblAlert1");
                this.lblAlert2.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblAlert2");
                this.lblAlert3.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblAlert3");

            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so the form still opens with whatever texts
                // were applied before the throw.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        public void SubscribeEvents()
        {
            // Subscribing happens in the constructor, so replies can arrive before Load. Every
            // path that closes the form must undo this.
            mobjSocketLayer.INT_OPEN_INTEREST_LIMIT_RESP_Received += mobjSocketLayer_INT_OPEN_INTEREST_LIMIT_RESP_Received;
        }

        /// <summary>
        /// Each Populate method catches its own exceptions. For example, an empty exchange list
        /// throws inside PopulateExchange and is logged there, and the limit types still load.
        /// </summary>
        private void frmOpenInterestLimits_Load(object sender, System.EventArgs e)
        {
            try
            {
                SetFormPosition();
                PopulateExchange();
                PopulateLimitType();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "frmOpenInterestLimits_Load", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Centre);
        }

        private void PopulateExchange()
        {
            try
            {
                // Items cannot be changed while DataSource is set, so DataSource is cleared before
                // Items.Clear. Only exchanges whose flags are on are listed. For example, with
                // only gblnBSEDrv set, the list holds just BSE at index 0.
                this.cboExchange.DataSource = null;
                this.cboExchange.Items.Clear();

                // NSE is listed if either of its flags is set. If neither exchange flag is set,
                // the list is empty, setting index 0 throws, and the catch logs it.
                if (clsVariables.gblnNSEDrv || clsVariables.gblnNSECdx)
                {
                    this.cboExchange.Items.Add("NSE");
                }

                if (clsVariables.gblnBSEDrv)
                {
                    this.cboExchange.Items.Add("BSE");
                }

                // Setting the index raises SelectedIndexChanged, which clears the result fields.
                this.cboExchange.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "PopulateExchange", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void PopulateLimitType()
        {
            try
            {
                // Cleared for the same reason as in PopulateExchange. The seven texts below fix
                // the indexes 0 to 6 that both maps use.
                this.cboLimitType.DataSource = null;
                this.cboLimitType.Items.Clear();

                this.cboLimitType.Items.Add("Market Wide");
                this.cboLimitType.Items.Add("Trading Member");
                this.cboLimitType.Items.Add("Trading Member FUTSTK");
                this.cboLimitType.Items.Add("Trading Member FUTIDX");
                this.cboLimitType.Items.Add("Trading Member OPTIDX");
                this.cboLimitType.Items.Add("FII");
                this.cboLimitType.Items.Add("FII FUTSTK");

                // This raises SelectedIndexChanged, and so ClearControls, before the maps are
                // filled. That order does no harm because ClearControls does not read the maps.
                this.cboLimitType.SelectedIndex = 0;


                // Both maps are keyed by the cboLimitType index, so the keys must follow the order
                // of the Items.Add calls above. Adding, removing or reordering an item means
                // changing both maps. Add throws on a key that is already there, so this block
                // runs only once per form.
                tag2InstrumentMap.Add(0, "'OPTSTK','FUTSTK'");
                tag2InstrumentMap.Add(1, "'OPTSTK','FUTSTK'");
                tag2InstrumentMap.Add(2, "'FUTSTK'");
                tag2InstrumentMap.Add(3, "'FUTIDX'");
                tag2InstrumentMap.Add(4, "'OPTIDX'");
                tag2InstrumentMap.Add(5, "'OPTSTK','FUTSTK'");
                tag2InstrumentMap.Add(6, "'FUTSTK'");

                tag2LimitTypeMap.Add(0, 11);
                tag2LimitTypeMap.Add(1, 12);
                tag2LimitTypeMap.Add(2, 13);
                tag2LimitTypeMap.Add(3, 14);
                tag2LimitTypeMap.Add(4, 15);
                tag2LimitTypeMap.Add(5, 16);
                tag2LimitTypeMap.Add(6, 17);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "PopulateLimitType", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Resets the result area to its empty state. It does not touch lblErrorMsg or
        /// txtUnderlying, so typing a new symbol clears the numbers but keeps the last message.
        /// </summary>
        private void ClearControls()
        {
            try
            {
                this.txtLimit.Text = "";
                this.txtUtilized.Text = "";
                this.lblAlertStatusValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblAlertStatusNA");
                this.lblAlertStatusValue.ForeColor = Color.Gray;
                this.txtAlert1Per.Text = "";
                this.txtAlert1Val.Text = "";
                this.txtAlert2Per.Text = "";
                this.txtAlert2Val.Text = "";
                this.txtAlert3Per.Text = "";
                this.txtAlert3Val.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "ClearControls", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void cboExchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any change to exchange, limit type or underlying clears the results, so what is
            // shown always belongs to the current selections.
            ClearControls();
        }

        private void cboLimitType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ClearControls();
        }

        private void txtUnderlying_TextChanged(object sender, System.EventArgs e)
        {
            ClearControls();
        }

        private void txtUnderlying_Enter(object sender, System.EventArgs e)
        {
            // Selecting all the text lets typing replace the previous underlying.
            this.txtUnderlying.SelectAll();
        }

        private void txtUnderlying_DoubleClick(object sender, System.EventArgs e)
        {
            // The flag is true only while ShowCustodianList runs, and it is reset right after.
            this._UnderlyingSecuritiesCalled = true;

            this.sqlUnderlyingSecurityString = string.Empty;
            // The picker lists derivative symbols on the selected exchange that start with the
            // typed text. For example, "INF" matches every symbol beginning with INF. Single
            // quotes are doubled so the typed text stays inside the SQL literal.
            this.sqlUnderlyingSecurityString = "Select distinct SYMBOL, SEM_EXM_EXCH_ID FROM SECURITY_EXCH_MAP WHERE SEM_DERIVATIVE_FLG = 'Y' and SEM_EXM_EXCH_ID = '" + this.cboExchange.Text.Replace("'", "''") + "' and SYMBOL like '" + this.txtUnderlying.Text.Trim().Replace("'", "''") + "%' ";

            // This uses the same combo index as tag2LimitTypeMap. For example, index 4 adds
            // INSTRUMENT_NAME in ('OPTIDX').
            if (tag2InstrumentMap[Convert.ToInt16(this.cboLimitType.SelectedIndex)].Trim() != "")
            {
                this.sqlUnderlyingSecurityString = this.sqlUnderlyingSecurityString + "and INSTRUMENT_NAME in (" + tag2InstrumentMap[Convert.ToInt16(this.cboLimitType.SelectedIndex)].Trim() + ")";
            }

            // The query string is ready before the picker opens. The chosen symbol comes back
            // later through SetCustId, not as a return value.
            ShowCustodianList();

            this._UnderlyingSecuritiesCalled = false;
        }
        /// <summary>
        /// Called only from txtUnderlying_DoubleClick, after sqlUnderlyingSecurityString has been
        /// built.
        /// </summary>
        private void ShowCustodianList()
        {
            try
            {
                // One picker is shared through the MDI form. If it already exists, its exchange is
                // refreshed, it is routed back to this form with its handler attached once, and it
                // is brought to the front.
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
                {
                    // A new picker gets this form's exchange and form tag. SetCustodianDataSent is
                    // attached once before the picker is shown with this form as its owner.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = this.cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = string.Empty;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.Open_Interest_Limits;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += SetCustId;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = this.cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = string.Empty;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.Open_Interest_Limits;
                    // For example, after three double-clicks on a picker that stays open,
                    // SetCustId is still attached once and runs once per selection.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= SetCustId;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += SetCustId;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "ShowCustodianList", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Runs when the picker raises SetCustodianDataSent, with the form tag that the picker
        /// carries.
        /// </summary>
        private void SetCustId(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // The shared picker serves several forms, so only a selection raised for this form
                // is taken. Setting txtUnderlying fires TextChanged, which clears any result on
                // display.
                if (penumForm == clsConstantsEnums.EnumForms.Open_Interest_Limits)
                {
                    // The shared reference may already be cleared. In that case the selection is
                    // ignored and txtUnderlying keeps its text.
                    if (clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
                    {
                        this.txtUnderlying.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian;
                        clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                        // Clearing the shared reference makes the next double-click build a new
                        // picker with this form's handler attached.
                        clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "SetCustId", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void btnShow_Click(object sender, System.EventArgs e)
        {
            try
            {
                // This first instance only supplies the size for Marshal.SizeOf. GetStructure then
                // builds the request from a buffer of zero bytes of exactly that size.
                INT_OPEN_INTEREST_LIMIT_REQ objReq = new INT_OPEN_INTEREST_LIMIT_REQ();
                objReq = StructureFactory<INT_OPEN_INTEREST_LIMIT_REQ>.GetStructure(new byte[Marshal.SizeOf(objReq)]);

                // The combo index picks the limit type code sent to the server. For example,
                // "Trading Member FUTIDX" is index 3, which sends 14. An index with no key in
                // tag2LimitTypeMap throws, and the catch only logs it.
                LimitType = tag2LimitTypeMap[Convert.ToInt16(this.cboLimitType.SelectedIndex)];
                // The combo text, for example NSE, must equal SEM_EXM_EXCH_ID for the check below
                // to find the symbol.
                Exchange = this.cboExchange.Text;
                Underlying = this.txtUnderlying.Text.Trim();

                // Old results are cleared before validation, so a rejected request leaves the
                // fields empty rather than stale.
                ClearControls();

                // LimitType, Exchange and Underlying are saved before this check. A rejected
                // request still replaces Underlying, so a late reply to an earlier Show is then
                // dropped.
                if (Underlying == "")
                {
                    // btnShow stays enabled on this path, because it is disabled only after a
                    // send.
                    this.lblErrorMsg.Text = "Please Enter Underlying";
                    this.txtUnderlying.Focus();
                    return;
                }
                // Quotes in both values are doubled so that each value stays inside its SQL
                // literal.
                DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("select count(*) from SECURITY_EXCH_MAP where SYMBOL = '" + Underlying.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + Exchange.Replace("'", "''") + "' and SEM_DERIVATIVE_FLG = 'Y'");
                // The underlying must exist as a derivative symbol on the chosen exchange. If no
                // row comes back, or the count is zero, nothing is sent.
                if (dt != null && (dt.Rows.Count <= 0 || Convert.ToInt32(dt.Rows[0][0]) <= 0))
                {
                    this.lblErrorMsg.Text = "Invalid Underlying";
                    this.txtUnderlying.Focus();
                    return;
                }

                // Header and symbol are fixed-width character fields, so they are padded with
                // spaces. For example, "NSE" becomes "NSE   " and a 10-character symbol gets two
                // trailing spaces. PadRight never shortens, so a longer value yields a longer
                // array.
                objReq.ReqHeader.ExcgId = Exchange.PadRight(6).ToCharArray();
                // The size is taken from the struct itself, so it matches the buffer that
                // RawSerialize produces from the same struct.
                objReq.ReqHeader.MsgLength = (short)Marshal.SizeOf(objReq);
                // The reply handler does not read SeqNo. Replies are matched only by symbol.
                objReq.ReqHeader.SeqNo = 586;
                objReq.ReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.OPEN_INTEREST_LIMITS;
                // Convert.ToInt32 throws FormatException on a non-numeric LoginID. The catch then
                // logs it, nothing is sent, and btnShow stays enabled.
                objReq.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                // The array length follows the string form of UserType, with no padding, unlike
                // ExcgId and Symbol.
                objReq.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // PadRight(1) leaves the one-character "D" as it is, so Segment holds a single
                // character.
                objReq.ReqHeader.Segment = "D".PadRight(1).ToCharArray();

                objReq.LimitType = LimitType;
                // MaxLength 10 limits only what the user types. Text set by SetCustId from the
                // picker is not bound by it, so a longer symbol gives an array longer than 12.
                objReq.Symbol = Underlying.PadRight(12).ToCharArray();

                // Twiddle runs only after every header and body field is set, and just before
                // RawSerialize. The reply handler likewise calls it right after reading and before
                // reading any field.
                objReq.Twiddle();

                byte[] buff = clsBALCommon.RawSerialize(objReq);

                // The result comes back through the socket event handled below, not from this
                // call.
                clsMain.gobjFrmMdi.SendDataToOrs(buff);

                // This message stays until a reply with a matching symbol, or one with an error
                // code, replaces it.
                this.lblErrorMsg.Text = "Waiting for Resp...";
                // btnShow stays disabled until a reply arrives. It is enabled again on any non-zero
                // ErrorId, or when the symbol matches.
                this.btnShow.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "btnShow_Click", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        public void mobjSocketLayer_INT_OPEN_INTEREST_LIMIT_RESP_Received(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                // The socket layer can raise this event off the UI thread. Invoke calls the
                // handler again on the UI thread and blocks the caller until it returns, so every
                // control below is touched only on the UI thread.
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_INT_OPEN_INTEREST_LIMIT_RESP_Received), new object[] { pRelayDataReceived });
            }
            else
            {
                try
                {
                    INT_OPEN_INTEREST_LIMIT_RESP objResp = new INT_OPEN_INTEREST_LIMIT_RESP();
                    objResp = StructureFactory<INT_OPEN_INTEREST_LIMIT_RESP>.GetStructure(pRelayDataReceived);
                    objResp.Twiddle();
                    // dblLimit is reused for each of the three alert quantities below.
                    double dblLimit = 0;

                    // ErrorId 5 and -1 have their own messages; any other non-zero code shows its number.
                    if (objResp.RespHeader.ErrorId != 0)
                    {
                        // Each error path re-enables btnShow so the user can retry. The result
                        // fields stay empty from the ClearControls call made before sending.
                        if (objResp.RespHeader.ErrorId == 5)
                        {
                            this.lblErrorMsg.Text = "No Data Available";
                            this.btnShow.Enabled = true;
                        }
                        else if (objResp.RespHeader.ErrorId == -1)
                        {
                            this.lblErrorMsg.Text = "SQL Error";
                            this.btnShow.Enabled = true;
                        }
                        else
                        {
                            // For example, ErrorId 7 shows "Error 7".
                            this.lblErrorMsg.Text = "Error " + objResp.RespHeader.ErrorId.ToString();
                            this.btnShow.Enabled = true;
                        }
                    }
                    else
                    {
                        // A reply fills the fields only if its symbol matches the underlying of
                        // the last request. Underlying is upper case because txtUnderlying uses
                        // CharacterCasing.Upper, so this comparison can succeed. A reply for any
                        // other symbol is dropped, and btnShow stays disabled.
                        if (clsBALCommon.gobjclsFunction.getString(objResp.Symbol).ToUpper() == Underlying)
                        {
                            // The limit and utilized values are shown with plain ToString, with no
                            // format string.
                            this.txtLimit.Text = objResp.LimitValue.ToString();
                            this.txtUtilized.Text = objResp.LimitUtilized.ToString();

                            this.txtAlert1Per.Text = objResp.AlertPer1.ToString();
                            this.txtAlert2Per.Text = objResp.AlertPer2.ToString();
                            this.txtAlert3Per.Text = objResp.AlertPer3.ToString();

                            // The status letter is compared in upper case. "E" shows as enabled in
                            // green and "D" as disabled in red. Any other value falls back to the
                            // N/A text in gray, the same as ClearControls.
                            if (clsBALCommon.gobjclsFunction.getString(objResp.AlertStatus).ToUpper() == "E")
                            {
                                this.lblAlertStatusValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblAlertStatusEnabled");
                                this.lblAlertStatusValue.ForeColor = Color.Green;
                            }
                            else if (clsBALCommon.gobjclsFunction.getString(objResp.AlertStatus).ToUpper() == "D")
                            {
                                this.lblAlertStatusValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblAlertStatusDisabled");
                                this.lblAlertStatusValue.ForeColor = Color.Red;
                            }
                            else
                            {
                                this.lblAlertStatusValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOpenInterestLimits_lblAlertStatusNA");
                                this.lblAlertStatusValue.ForeColor = Color.Gray;
                            }

                            if (this.txtAlert1Per.Text.Trim() == "")
                            {
                                this.txtAlert1Val.Text = "";
                            }
                            else
                            {
                                // Each alert quantity is the limit times the alert percentage over
                                // 100, rounded down. For example, a limit of 250000 with 35 gives
                                // 87500, and a limit of 1001 with 50 gives 500.
                                dblLimit = Math.Floor(objResp.LimitValue * objResp.AlertPer1 / 100);
                                this.txtAlert1Val.Text = dblLimit.ToString();
                            }

                            if (this.txtAlert2Per.Text.Trim() == "")
                            {
                                this.txtAlert2Val.Text = "";
                            }
                            else
                            {
                                dblLimit = Math.Floor(objResp.LimitValue * objResp.AlertPer2 / 100);
                                this.txtAlert2Val.Text = dblLimit.ToString();
                            }

                            if (this.txtAlert3Per.Text.Trim() == "")
                            {
                                this.txtAlert3Val.Text = "";
                            }
                            else
                            {
                                dblLimit = Math.Floor(objResp.LimitValue * objResp.AlertPer3 / 100);
                                this.txtAlert3Val.Text = dblLimit.ToString();
                            }

                            this.btnShow.Enabled = true;
                            // The waiting message is cleared only here, on a reply whose symbol
                            // matches.
                            this.lblErrorMsg.Text = "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "mobjSocketLayer_INT_OPEN_INTEREST_LIMIT_RESP_Received", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
                }
            }
        }

        public void UnSubscribeEvents()
        {
            mobjSocketLayer.INT_OPEN_INTEREST_LIMIT_RESP_Received -= mobjSocketLayer_INT_OPEN_INTEREST_LIMIT_RESP_Received;
        }


        /// <summary>
        /// If any step throws, the later steps are skipped and the catch only logs. FormClosed
        /// repeats the cleanup only if Close was reached.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                // The socket layer keeps this handler until it is removed, so it is detached
                // before the form goes away. Close raises FormClosed, which repeats these steps.
                // Removing a handler that is already detached has no effect.
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                // The MDI reference is cleared after Close, so the next open creates a new
                // instance.
                clsMain.gobjFrmMdi.gobjfrmOpenInterestLimits = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// btnClose is also the form's CancelButton, so Escape runs this same path.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            UnloadForm();
        }

        private void frmOpenInterestLimits_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmOpenInterestLimits_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // This also covers closes that do not go through UnloadForm.
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // UnloadForm also sets this reference to null, and setting it a second time has no
                // further effect.
                clsMain.gobjFrmMdi.gobjfrmOpenInterestLimits = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUGGING, "frmOpenInterestLimits", "frmOpenInterestLimits_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.HG, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void txtUnderlying_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The cast holds because InitializeComponent attaches this handler only to
            // txtUnderlying.
            TextBox txtbox = (TextBox)sender;

            // The only key ever blocked is a second decimal point. Every other key, digit or not,
            // reaches the text box.
            if ((Strings.Asc(e.KeyChar) > 47 && Strings.Asc(e.KeyChar) < 58) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtbox.Text.Contains(".") && e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Releases components when it is set, then lets the base Form release its controls and
        /// window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. txtUnderlying upper-cases input and takes at most 10 typed
        /// characters. btnShow is the AcceptButton, so Enter sends a request, and btnClose is the
        /// CancelButton. ControlBox is off, so the title bar offers no close button. The result
        /// text boxes are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtUnderlying = new System.Windows.Forms.TextBox();
            this.cboLimitType = new System.Windows.Forms.ComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.gbLimitView = new System.Windows.Forms.GroupBox();
            this.lblLimit = new System.Windows.Forms.Label();
            this.txtUtilized = new System.Windows.Forms.TextBox();
            this.lblUtilized = new System.Windows.Forms.Label();
            this.lblAlertStatus = new System.Windows.Forms.Label();
            this.txtLimit = new System.Windows.Forms.TextBox();
            this.lblAlertStatusValue = new System.Windows.Forms.Label();
            this.gbAlertDetails = new System.Windows.Forms.GroupBox();
            this.txtAlert3Val = new System.Windows.Forms.TextBox();
            this.txtAlert3Per = new System.Windows.Forms.TextBox();
            this.txtAlert2Per = new System.Windows.Forms.TextBox();
            this.lblAlert2 = new System.Windows.Forms.Label();
            this.txtAlert2Val = new System.Windows.Forms.TextBox();
            this.lblAlert3 = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtAlert1Val = new System.Windows.Forms.TextBox();
            this.txtAlert1Per = new System.Windows.Forms.TextBox();
            this.lblAlert1 = new System.Windows.Forms.Label();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.lblUnderlying = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblLimitType = new System.Windows.Forms.Label();
            this.gbLimitView.SuspendLayout();
            this.gbAlertDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUnderlying
            // 
            this.txtUnderlying.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUnderlying.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtUnderlying.Location = new System.Drawing.Point(82, 70);
            this.txtUnderlying.MaxLength = 10;
            this.txtUnderlying.Name = "txtUnderlying";
            this.txtUnderlying.Size = new System.Drawing.Size(148, 21);
            this.txtUnderlying.TabIndex = 5;
            this.txtUnderlying.DoubleClick += new System.EventHandler(this.txtUnderlying_DoubleClick);
            this.txtUnderlying.TextChanged += new System.EventHandler(this.txtUnderlying_TextChanged);
            this.txtUnderlying.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnderlying_KeyPress);
            this.txtUnderlying.Enter += new System.EventHandler(this.txtUnderlying_Enter);
            // 
            // cboLimitType
            // 
            this.cboLimitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLimitType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboLimitType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLimitType.FormattingEnabled = true;
            this.cboLimitType.ItemHeight = 13;
            this.cboLimitType.Location = new System.Drawing.Point(82, 41);
            this.cboLimitType.Name = "cboLimitType";
            this.cboLimitType.Size = new System.Drawing.Size(148, 21);
            this.cboLimitType.TabIndex = 3;
            this.cboLimitType.SelectedIndexChanged += new System.EventHandler(this.cboLimitType_SelectedIndexChanged);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.AliceBlue;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnShow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShow.Location = new System.Drawing.Point(285, 197);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(69, 23);
            this.btnShow.TabIndex = 9;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(8, 197);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(271, 23);
            this.lblErrorMsg.TabIndex = 8;
            this.lblErrorMsg.Text = "                                                    ";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.AliceBlue;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(360, 197);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(69, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.ItemHeight = 13;
            this.cboExchange.Location = new System.Drawing.Point(82, 12);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(148, 21);
            this.cboExchange.TabIndex = 1;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // gbLimitView
            // 
            this.gbLimitView.Controls.Add(this.lblLimit);
            this.gbLimitView.Controls.Add(this.txtUtilized);
            this.gbLimitView.Controls.Add(this.lblUtilized);
            this.gbLimitView.Controls.Add(this.lblAlertStatus);
            this.gbLimitView.Controls.Add(this.txtLimit);
            this.gbLimitView.Controls.Add(this.lblAlertStatusValue);
            this.gbLimitView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbLimitView.Location = new System.Drawing.Point(244, 3);
            this.gbLimitView.Name = "gbLimitView";
            this.gbLimitView.Size = new System.Drawing.Size(185, 93);
            this.gbLimitView.TabIndex = 6;
            this.gbLimitView.TabStop = false;
            this.gbLimitView.Text = "Limit View";
            // 
            // lblLimit
            // 
            this.lblLimit.AutoSize = true;
            this.lblLimit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLimit.Location = new System.Drawing.Point(6, 18);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(34, 13);
            this.lblLimit.TabIndex = 0;
            this.lblLimit.Text = "Limit";
            // 
            // txtUtilized
            // 
            this.txtUtilized.BackColor = System.Drawing.Color.White;
            this.txtUtilized.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtUtilized.Location = new System.Drawing.Point(75, 42);
            this.txtUtilized.MaxLength = 10;
            this.txtUtilized.Name = "txtUtilized";
            this.txtUtilized.ReadOnly = true;
            this.txtUtilized.Size = new System.Drawing.Size(99, 21);
            this.txtUtilized.TabIndex = 3;
            this.txtUtilized.TabStop = false;
            this.txtUtilized.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUtilized
            // 
            this.lblUtilized.AutoSize = true;
            this.lblUtilized.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUtilized.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUtilized.Location = new System.Drawing.Point(6, 45);
            this.lblUtilized.Name = "lblUtilized";
            this.lblUtilized.Size = new System.Drawing.Size(48, 13);
            this.lblUtilized.TabIndex = 2;
            this.lblUtilized.Text = "Utilized";
            // 
            // lblAlertStatus
            // 
            this.lblAlertStatus.AutoSize = true;
            this.lblAlertStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlertStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAlertStatus.Location = new System.Drawing.Point(6, 71);
            this.lblAlertStatus.Name = "lblAlertStatus";
            this.lblAlertStatus.Size = new System.Drawing.Size(74, 13);
            this.lblAlertStatus.TabIndex = 4;
            this.lblAlertStatus.Text = "Alert Status";
            // 
            // txtLimit
            // 
            this.txtLimit.BackColor = System.Drawing.Color.White;
            this.txtLimit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtLimit.Location = new System.Drawing.Point(75, 15);
            this.txtLimit.MaxLength = 10;
            this.txtLimit.Name = "txtLimit";
            this.txtLimit.ReadOnly = true;
            this.txtLimit.Size = new System.Drawing.Size(99, 21);
            this.txtLimit.TabIndex = 1;
            this.txtLimit.TabStop = false;
            this.txtLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAlertStatusValue
            // 
            this.lblAlertStatusValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlertStatusValue.ForeColor = System.Drawing.Color.Red;
            this.lblAlertStatusValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAlertStatusValue.Location = new System.Drawing.Point(86, 71);
            this.lblAlertStatusValue.Name = "lblAlertStatusValue";
            this.lblAlertStatusValue.Size = new System.Drawing.Size(88, 13);
            this.lblAlertStatusValue.TabIndex = 5;
            this.lblAlertStatusValue.Text = "ENABLED";
            this.lblAlertStatusValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbAlertDetails
            // 
            this.gbAlertDetails.Controls.Add(this.txtAlert3Val);
            this.gbAlertDetails.Controls.Add(this.txtAlert3Per);
            this.gbAlertDetails.Controls.Add(this.txtAlert2Per);
            this.gbAlertDetails.Controls.Add(this.lblAlert2);
            this.gbAlertDetails.Controls.Add(this.txtAlert2Val);
            this.gbAlertDetails.Controls.Add(this.lblAlert3);
            this.gbAlertDetails.Controls.Add(this.lblQuantity);
            this.gbAlertDetails.Controls.Add(this.txtAlert1Val);
            this.gbAlertDetails.Controls.Add(this.txtAlert1Per);
            this.gbAlertDetails.Controls.Add(this.lblAlert1);
            this.gbAlertDetails.Controls.Add(this.lblPercentage);
            this.gbAlertDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAlertDetails.Location = new System.Drawing.Point(11, 102);
            this.gbAlertDetails.Name = "gbAlertDetails";
            this.gbAlertDetails.Size = new System.Drawing.Size(418, 89);
            this.gbAlertDetails.TabIndex = 7;
            this.gbAlertDetails.TabStop = false;
            this.gbAlertDetails.Text = "Alert Details";
            // 
            // txtAlert3Val
            // 
            this.txtAlert3Val.BackColor = System.Drawing.Color.White;
            this.txtAlert3Val.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAlert3Val.Location = new System.Drawing.Point(303, 57);
            this.txtAlert3Val.MaxLength = 10;
            this.txtAlert3Val.Name = "txtAlert3Val";
            this.txtAlert3Val.ReadOnly = true;
            this.txtAlert3Val.Size = new System.Drawing.Size(105, 21);
            this.txtAlert3Val.TabIndex = 10;
            this.txtAlert3Val.TabStop = false;
            this.txtAlert3Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAlert3Per
            // 
            this.txtAlert3Per.BackColor = System.Drawing.Color.White;
            this.txtAlert3Per.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAlert3Per.Location = new System.Drawing.Point(303, 30);
            this.txtAlert3Per.MaxLength = 5;
            this.txtAlert3Per.Name = "txtAlert3Per";
            this.txtAlert3Per.ReadOnly = true;
            this.txtAlert3Per.Size = new System.Drawing.Size(105, 21);
            this.txtAlert3Per.TabIndex = 9;
            this.txtAlert3Per.TabStop = false;
            this.txtAlert3Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAlert2Per
            // 
            this.txtAlert2Per.BackColor = System.Drawing.Color.White;
            this.txtAlert2Per.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAlert2Per.Location = new System.Drawing.Point(192, 30);
            this.txtAlert2Per.MaxLength = 5;
            this.txtAlert2Per.Name = "txtAlert2Per";
            this.txtAlert2Per.ReadOnly = true;
            this.txtAlert2Per.Size = new System.Drawing.Size(105, 21);
            this.txtAlert2Per.TabIndex = 6;
            this.txtAlert2Per.TabStop = false;
            this.txtAlert2Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAlert2
            // 
            this.lblAlert2.AutoSize = true;
            this.lblAlert2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlert2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAlert2.Location = new System.Drawing.Point(222, 14);
            this.lblAlert2.Name = "lblAlert2";
            this.lblAlert2.Size = new System.Drawing.Size(45, 13);
            this.lblAlert2.TabIndex = 5;
            this.lblAlert2.Text = "Alert 2";
            // 
            // txtAlert2Val
            // 
            this.txtAlert2Val.BackColor = System.Drawing.Color.White;
            this.txtAlert2Val.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAlert2Val.Location = new System.Drawing.Point(192, 57);
            this.txtAlert2Val.MaxLength = 10;
            this.txtAlert2Val.Name = "txtAlert2Val";
            this.txtAlert2Val.ReadOnly = true;
            this.txtAlert2Val.Size = new System.Drawing.Size(105, 21);
            this.txtAlert2Val.TabIndex = 7;
            this.txtAlert2Val.TabStop = false;
            this.txtAlert2Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAlert3
            // 
            this.lblAlert3.AutoSize = true;
            this.lblAlert3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlert3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAlert3.Location = new System.Drawing.Point(333, 14);
            this.lblAlert3.Name = "lblAlert3";
            this.lblAlert3.Size = new System.Drawing.Size(45, 13);
            this.lblAlert3.TabIndex = 8;
            this.lblAlert3.Text = "Alert 3";
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblQuantity.Location = new System.Drawing.Point(10, 60);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(55, 13);
            this.lblQuantity.TabIndex = 1;
            this.lblQuantity.Text = "Quantity";
            // 
            // txtAlert1Val
            // 
            this.txtAlert1Val.BackColor = System.Drawing.Color.White;
            this.txtAlert1Val.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAlert1Val.Location = new System.Drawing.Point(80, 57);
            this.txtAlert1Val.MaxLength = 10;
            this.txtAlert1Val.Name = "txtAlert1Val";
            this.txtAlert1Val.ReadOnly = true;
            this.txtAlert1Val.Size = new System.Drawing.Size(106, 21);
            this.txtAlert1Val.TabIndex = 4;
            this.txtAlert1Val.TabStop = false;
            this.txtAlert1Val.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAlert1Per
            // 
            this.txtAlert1Per.BackColor = System.Drawing.Color.White;
            this.txtAlert1Per.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAlert1Per.Location = new System.Drawing.Point(81, 30);
            this.txtAlert1Per.MaxLength = 5;
            this.txtAlert1Per.Name = "txtAlert1Per";
            this.txtAlert1Per.ReadOnly = true;
            this.txtAlert1Per.Size = new System.Drawing.Size(105, 21);
            this.txtAlert1Per.TabIndex = 3;
            this.txtAlert1Per.TabStop = false;
            this.txtAlert1Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAlert1
            // 
            this.lblAlert1.AutoSize = true;
            this.lblAlert1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlert1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAlert1.Location = new System.Drawing.Point(111, 14);
            this.lblAlert1.Name = "lblAlert1";
            this.lblAlert1.Size = new System.Drawing.Size(45, 13);
            this.lblAlert1.TabIndex = 2;
            this.lblAlert1.Text = "Alert 1";
            // 
            // lblPercentage
            // 
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPercentage.Location = new System.Drawing.Point(10, 33);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(71, 13);
            this.lblPercentage.TabIndex = 0;
            this.lblPercentage.Text = "Percentage";
            // 
            // lblUnderlying
            // 
            this.lblUnderlying.AutoSize = true;
            this.lblUnderlying.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnderlying.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUnderlying.Location = new System.Drawing.Point(8, 73);
            this.lblUnderlying.Name = "lblUnderlying";
            this.lblUnderlying.Size = new System.Drawing.Size(68, 13);
            this.lblUnderlying.TabIndex = 4;
            this.lblUnderlying.Text = "Underlying";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblExchange.Location = new System.Drawing.Point(8, 15);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(62, 13);
            this.lblExchange.TabIndex = 0;
            this.lblExchange.Text = "Exchange";
            // 
            // lblLimitType
            // 
            this.lblLimitType.AutoSize = true;
            this.lblLimitType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimitType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLimitType.Location = new System.Drawing.Point(9, 44);
            this.lblLimitType.Name = "lblLimitType";
            this.lblLimitType.Size = new System.Drawing.Size(66, 13);
            this.lblLimitType.TabIndex = 2;
            this.lblLimitType.Text = "Limit Type";
            // 
            // frmOpenInterestLimits
            // 
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(437, 227);
            this.ControlBox = false;
            this.Controls.Add(this.gbAlertDetails);
            this.Controls.Add(this.gbLimitView);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtUnderlying);
            this.Controls.Add(this.cboLimitType);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.lblUnderlying);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.lblLimitType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmOpenInterestLimits";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open Interest Limits";
            this.Load += new System.EventHandler(this.frmOpenInterestLimits_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOpenInterestLimits_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOpenInterestLimits_FormClosing);
            this.gbLimitView.ResumeLayout(false);
            this.gbLimitView.PerformLayout();
            this.gbAlertDetails.ResumeLayout(false);
            this.gbAlertDetails.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Has the same signature as the reply handler, so Invoke can call that handler again on
        /// the UI thread.
        /// </summary>
        public delegate void DelegateForCrossThrading(byte[] bytes);
    }
}
