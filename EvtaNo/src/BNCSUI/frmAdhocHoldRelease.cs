/*
 * Drives an ad hoc hold/release window with a bank tab and a DP tab, shown to an operator for one
 * client or to a 'T' user. The load handler reads global session flags and privileges to pick the
 * exchange and segment, decide which tabs, buttons and fields are shown, and fill the hold types
 * and account lists. For operators it also reads the client's strategy from the database.
 * LoadControlPosition runs at load and on every tab switch, moving the shared close button and
 * client ID controls into the selected tab's panel. UnloadForm releases the form from the MDI
 * parent and resets the global flags that load depends on.
 */
using RaldeVia.MiraVex;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : Form
    {
        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended style, so Windows double-buffers the
        /// window and all its child controls when painting, which cuts flicker on redraw. The
        /// permission Demand runs first and throws if callers lack unmanaged code permission, so no
        /// CreateParams is returned in that case.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                const int WS_EX_COMPOSITED = 0x02000000;

                {
                    new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle = cp.ExStyle | WS_EX_COMPOSITED;
                    return cp;
                }
            }
        }

        /// <summary>
        /// Column indices for the bank grid, 0 through 8 in order, from the checkbox column to the
        /// customer id column.
        /// </summary>
        private const int col_bankchkbox = 0;
        private const int col_bankname = 1;
        private const int col_bankacno = 2;
        private const int col_bankseg = 3;
        private const int col_banknet_hold = 4;
        private const int col_bankholdtype = 5;
        private const int col_bankmaxrelamt = 6;
        private const int col_bankamt_to_be_rel = 7;
        private const int col_bankcust_Id = 8;

        /// <summary>
        /// Column indices for the DP grid, 0 through 9. Load hides column 5 by its literal index,
        /// which matches col_dpprd_Id.
        /// </summary>
        private const int col_dpchkbox = 0;
        private const int col_dpname = 1;
        private const int col_dpid = 2;
        private const int col_dpaccno = 3;
        private const int col_dpseg = 4;
        private const int col_dpprd_Id = 5;
        private const int col_dpsymbol = 6;
        private const int col_dpISIN = 7;
        private const int col_dpqtyblocked = 8;
        private const int col_dpreleasable = 9;

        private List<string> bankAcc = new List<string>();
        private List<string> bankCode = new List<string>();
        private List<string> accCustId = new List<string>();
        private List<string> strategyType = new List<string>();
        private string strategySeg;
        private InteractiveStructure.SUB_DP_HOLD_RESP[] dPHoldResp;
        /// <summary>
        /// Reset to zero on every load, so a reopened form starts counting from 0.
        /// </summary>
        private long dPCounter = 0L;
        private string exch;
        private List<string> dPAcc = new List<string>();
        private List<string> dPCode = new List<string>();
        private InteractiveStructure.ProductPrivilage prodPrivs;
        /// <summary>
        /// Public so code outside the form can read it. Load resets it to false.
        /// </summary>
        public bool formUnload = false;

        private string resFromORSorITS = string.Empty;
        private Progress<clsConstantsEnums.ApiProgressModel> apiRespProgress = new Progress<clsConstantsEnums.ApiProgressModel>();

        public frmAdhocHoldRelease()
        {
            InitializeComponent();
        }

        public frmAdhocHoldRelease(clsSocketLayer socketLayer)
        {
            InitializeComponent();
            this.socketLayer = socketLayer;
        }

        private FarPoint.Win.Spread.CellType.ComboBoxCellType cboHoldType = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
        /// <summary>
        /// Load only calls SubscribeEvents and LoadControlPosition after the global flags have set
        /// up the tabs and visibility. Any exception is logged with the frmHRT names, and the rest
        /// of the setup is skipped.
        /// </summary>
        private void frmAdhocHoldRelease_Load(object sender, EventArgs e)
        {
            try
            {
                // An MF form is registered under its Name only once. A second load with the same
                // Name neither adds it again nor pushes it onto the MF form stack a second time.
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                    {
                        clsVariables.dictMFForms.Add(this.Name, this);
                        clsVariables.mfFormStack.Push(this);
                    }

                }
                DataTable dDP = new DataTable();
                DataTable dBank = new DataTable();

                formUnload = false;
                dPCounter = new long();

                Form tThis = this;

                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);

                SettingsManager.LoadFarPointColumnSettting(fpsBankRelease, "BankRelease");
                SettingsManager.LoadFarPointColumnSettting(fpsDPRelease, "DPRelease");

                // exch is "NSE" when any of the three NSE flags is set. Otherwise it falls back to
                // "BSE", even when no BSE flag is set.
                exch = ((Convert.ToBoolean(clsVariables.gblnNSE) | Convert.ToBoolean(clsVariables.gblnNSEDrv)) | Convert.ToBoolean(clsVariables.gblnNSECdx)) ? "NSE" : "BSE";
                // The first match wins, in the order EQU, DRV, CUR. For example, with both gblnBSE
                // and gblnNSEDrv set, segment is "EQU". When no flag matches, segment keeps its
                // previous value.
                if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                {
                    segment = "EQU";
                }
                else if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                {
                    segment = "DRV";
                }
                else if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
                {
                    segment = "CUR";
                }
                chkColateral.Visible = false;
                Increase_Decrease_Height("DEC");
                clsUICommon.GetFormSettings(ref tThis, clsConstantsEnums.EnumFormWindowType.MDIForm);

                // Operator branch. The client is fixed to the session client, so the client ID box
                // is filled and locked.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    txtClientIDBank.Text = clsVariables.gstrClientId;
                    txtClientIDBank.Enabled = false;

                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        cboSetType.Visible = true;
                        lblSetttype.Visible = true;
                        cboDpSetType.Visible = true;
                        lbldpsetttype.Visible = true;
                    }
                    else
                    {
                        cboSetType.Visible = false;
                        lblSetttype.Visible = false;
                        cboDpSetType.Visible = false;
                        lbldpsetttype.Visible = false;
                    }

                    if (clsVariables.gstrOWSClientType == "NC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "FC")
                    {
                        chkColateral.Visible = true;
                    }
                    else
                    {
                        chkColateral.Visible = false;
                    }

                    // Single quotes in the client id are doubled before being put into the SQL
                    // literal, and a null id becomes an empty string.
                    dBank = clsBALCommon.gobjclsFunction.ExecuteReader("select RP_LMT_STRATERGY from CLIENT_MASTER where CM_ENTITY_ID='" + (clsVariables.gstrClientId ?? string.Empty).Replace("'", "''") + "'");

                    // Only the first row is read, trimmed. With no rows, strategy keeps its
                    // earlier value, and that value is passed on to the next three calls.
                    if (dBank != null && dBank.Rows.Count > 0)
                    {
                        strategy = dBank.Rows[0]["RP_LMT_STRATERGY"].ToString().Trim();
                    }

                    // The order matters here: the segment and product privileges are set up from
                    // the strategy before PopulateHoldType uses both to fill the hold type column
                    // of the bank grid.
                    Initialize_Segment(strategy);

                    prodPrivs = InitProdPrivs(clsVariables.gstrClientId);


                    PopulateHoldType(ref fpsBankRelease, strategy, prodPrivs, true);
                    // MF mode and normal mode fill the bank and DP name combos through different
                    // loaders, both keyed by the session client id.
                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        clsBALCommon.gobjclsFunction.PopulateAccDetailsForMF(ref cboBankName, ref cboDPName, clsVariables.gstrClientId);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDPName, clsVariables.gstrClientId);
                    }

                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        this.Text = "MF AdHoc Hold/Release for Client : " + clsVariables.gstrClientId;
                        lblSecId.Text = "Scheme Id";
                    }
                    else
                    {
                        this.Text = "AdHoc Hold/Release for Client : " + clsVariables.gstrClientId;
                        lblSecId.Text = "Security Id";
                    }

                    txtClientIDBank.Visible = false;
                    lblClientID.Visible = false;

                    // For client type "NR", the collateral box may already be visible from the
                    // check above, but it stays disabled.
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        chkColateral.Enabled = false;
                    }
                    else
                    {
                        chkColateral.Enabled = true;
                    }
                }
                else if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        this.Text = "MF AdHoc Hold/Release ";
                        lblSecId.Text = "Scheme Id";
                    }
                    else
                    {
                        this.Text = "AdHoc Hold/Release ";
                        lblSecId.Text = "Security Id";
                    }

                    cboSetType.Visible = false;
                    lblSetttype.Visible = false;
                    cboDpSetType.Visible = false;
                    lbldpsetttype.Visible = false;

                    if (!Convert.ToBoolean(clsVariables.gblnFundBlockAllowed))
                    {
                        tbHRT.TabPages.Remove(tbBank);
                    }
                    else
                    {
                        tbHRT.SelectedIndex = 0;
                    }

                    // The & operators evaluate all three privilege calls. When the user has no
                    // equity right on either exchange but has NSE derivatives, collateral is
                    // forced on and locked. Because returnPrivelege gives false for derivatives on
                    // a "CC" client, such a client never reaches this forced state.
                    if ((!returnPrivelege("BSE", "E") & !returnPrivelege("NSE", "E")) & returnPrivelege("NSE", "D"))
                    {
                        chkColateral.Checked = true;
                        chkColateral.Visible = true;
                        chkColateral.Enabled = false;
                    }
                    else
                    {
                        chkColateral.Visible = true;
                    }
                }

                // Index 5 is the DP grid's product id column, hidden for every user type.
                fpsDPRelease.Columns[5].Visible = false;
                // In MF mode, collateral and the DP choice are locked here. The operator block
                // below may enable them again.
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    chkColateral.Visible = false;
                    cboDPDetail.Enabled = false;
                    cboDPName.Enabled = false;
                }

                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        if (clsVariables.gstrOWSClientType != "NR")
                        {
                            cboDPName.Enabled = false;
                        }
                        else
                        {
                            // An MF "NR" operator may choose a DP name or detail only when its
                            // combo holds more than one item.
                            if (cboDPName.Items.Count > 1)
                            {
                                cboDPName.Enabled = true;
                            }
                            else
                            {
                                cboDPName.Enabled = false;
                            }

                            if (cboDPDetail.Items.Count > 1)
                            {
                                cboDPDetail.Enabled = true;
                            }
                            else
                            {
                                cboDPDetail.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        cboDPName.Enabled = true;
                    }
                }

                // Bank and DP tabs are removed as alternatives here: when the user has neither
                // bank hold nor bank release, only the bank tab goes; otherwise the DP tab goes
                // when the user has no DP right. The buttons of the tab that stays are then
                // hidden by privilege.
                if (!(Convert.ToBoolean(clsVariables.gbBankHold) | Convert.ToBoolean(clsVariables.gbBankRel)))
                {
                    tbHRT.TabPages.Remove(tbBank);
                }
                else if (!(Convert.ToBoolean(clsVariables.gbDpHold) | Convert.ToBoolean(clsVariables.gbDpRel)))
                {
                    tbHRT.TabPages.Remove(tbDP);
                }

                if (!Convert.ToBoolean(clsVariables.gbBankHold))
                {
                    btnBankHold.Visible = false;
                }

                if (!Convert.ToBoolean(clsVariables.gbBankRel))
                {
                    btnBankRelease.Visible = false;
                }

                if (!Convert.ToBoolean(clsVariables.gbDpHold))
                {
                    btnDPHold.Visible = false;
                }

                if (!Convert.ToBoolean(clsVariables.gbDpRel))
                {
                    btnDpRelease.Visible = false;
                }

                // The bank grid allows a single cell to be selected at a time.
                fpsBankRelease.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpsBankRelease.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;
                fpsBankRelease.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;

                // LoadControlPosition needs the final set of tabs, so it runs after all removals.
                // The buy-back block below removes a tab afterwards and still relies on this
                // layout.
                LoadControlPosition();
                SubscribeEvents();

                fpsHRTBank.AllowColumnMove = false;
                fpsHRTDP.AllowColumnMove = false;

                // When opened from buy-back, the DP tab is selected before the bank tab is
                // removed. After removal the DP tab sits at index 0.
                if (clsVariables.gblnAdhocFromBuyBack)
                {
                    tbHRT.SelectedIndex = 1;
                    tbHRT.TabPages.Remove(tbBank);
                    chkColateral.Visible = false;
                    chkColateral.Enabled = false;
                }

                if (clsVariables.gbUpiPriv)
                {
                    if (clsVariables.gbUpiPaymentMethod2)
                    {
                        UpdateTransferMode();
                    }
                    // Transfer mode controls are shown only when the bank tab is
                    // selected. The UPI fields are hidden unless the mode text is exactly "UPI
                    // Transfer".
                    TransferModeVisible(tbHRT.SelectedTab == tbBank);
                    // The text is compared exactly, so any other mode text, including empty, hides
                    // the UPI fields.
                    if (!(cboTransferMode.Text == "UPI Transfer"))
                    {
                        UPITransferVisibilitySwitch(false);
                    }

                }

            }
            catch (Exception ex)
            {
                // The log uses the frmHRT names, not this form's class name.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UXLOG, "frmHRT", "frmHRT_Load", ex, "", clsConstantsEnums.EnumCriticality.E, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.ClientOrder);
            }
        }

        /// <summary>
        /// Enabled and Visible move together for the UPI id and amount controls and their labels.
        /// No other control is touched.
        /// </summary>
        private void UPITransferVisibilitySwitch(bool visibilityValue)
        {

            lblUpiId.Enabled = visibilityValue;
            lblUpiId.Visible = visibilityValue;

            txtUpiAmount.Enabled = visibilityValue;
            txtUpiAmount.Visible = visibilityValue;

            txtUpiId.Enabled = visibilityValue;
            txtUpiId.Visible = visibilityValue;

            lblUpiAmount.Enabled = visibilityValue;
            lblUpiAmount.Visible = visibilityValue;
        }

        /// <summary>
        /// Does nothing unless the user has both bank hold and bank release rights. The setting
        /// type combo and its label are only ever hidden by this method and never shown.
        /// </summary>
        private void BankTransferVisibilitySwitch(bool visibilityValue)
        {
            if (clsVariables.gbBankHold && clsVariables.gbBankRel)
            {
                lblBankName.Visible = visibilityValue;
                lblBankName.Enabled = visibilityValue;

                cboBankName.Visible = visibilityValue;
                cboBankName.Enabled = visibilityValue;

                lblBankDetails.Visible = visibilityValue;
                lblBankDetails.Enabled = visibilityValue;

                cboBankDetails.Visible = visibilityValue;
                cboBankDetails.Enabled = visibilityValue;

                chkBank.Visible = visibilityValue;
                chkBank.Enabled = visibilityValue;

                if (!visibilityValue)
                {
                    cboSetType.Visible = visibilityValue;
                    cboSetType.Enabled = visibilityValue;
                    lblSetttype.Visible = visibilityValue;
                    lblSetttype.Enabled = visibilityValue;
                }
            }
        }

        /// <summary>
        /// The mode is chosen by its text. UPI mode hides bank release and the bank checkbox,
        /// clears the UPI inputs, and removes the "ALL" bank detail entry. This handler never adds
        /// "ALL" back.
        /// </summary>
        private void cboTransferMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTransferMode.Text == "UPI Transfer")
            {
                btnBankRelease.Enabled = false;
                btnBankRelease.Visible = false;
                chkBank.Visible = false;
                chkBank.Enabled = false;
                txtUpiAmount.Clear();
                txtUpiId.Text = string.Empty;
                UPITransferVisibilitySwitch(true);
                if (cboBankDetails.Items.Contains("ALL"))
                {
                    cboBankDetails.Items.Remove("ALL");
                }
            }
            else if (cboTransferMode.Text == "Bank Transfer")
            {
                // In Bank Transfer mode, the UPI amount is cleared only when "ALL" is not in the
                // bank details list. The UPI id is cleared either way.
                if (!cboBankDetails.Items.Contains("ALL"))
                {
                    txtUpiAmount.Clear();
                }
                txtUpiId.Text = string.Empty;
                btnBankRelease.Enabled = true;
                btnBankRelease.Visible = true;
                UPITransferVisibilitySwitch(false);
                chkBank.Visible = true;
                chkBank.Enabled = true;
            }
            else
            {
                // For any other mode text, the bank checkbox is hidden but keeps its Enabled
                // state, and the release button is shown.
                btnBankRelease.Enabled = true;
                btnBankRelease.Visible = true;
                UPITransferVisibilitySwitch(false);
                chkBank.Visible = false;
            }
        }

        /// <summary>
        /// Every tab switch rebuilds the layout. Errors are logged, not thrown.
        /// </summary>
        private void tbHRT_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadControlPosition();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UXLOG, "frmAdhocHoldRelease", "frmAdhocHoldRelease_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.E, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.ClientOrder);
            }
        }

        /// <summary>
        /// A control has only one parent, so Controls.Add takes the shared close button, client ID
        /// box and label out of the other tab's panel and puts them on the selected one. If no tab
        /// matches, the controls stay where they are and only ToggleCaptions runs.
        /// </summary>
        public void LoadControlPosition()
        {
            try
            {
                if (tbHRT.SelectedTab == tbBank)
                {
                    // The transfer mode controls are shown for the bank tab and hidden for the DP
                    // tab, but only for users with the UPI privilege.
                    if (clsVariables.gbUpiPriv)
                    {
                        TransferModeVisible(true);
                    }
                    pnlBank.Controls.Add(btnClose);
                    btnClose.Visible = true;

                    pnlBank.Controls.Add(txtClientIDBank);
                    // The security id is cleared only when switching to the bank tab.
                    txtSecurityId.Text = "";
                    txtClientIDBank.Visible = true;

                    pnlBank.Controls.Add(lblClientID);
                    lblClientID.Visible = true;

                    fpsHRTBank.Visible = true;
                    fpsHRTDP.Visible = false;

                    pnlBankSpread.Visible = true;
                    pnlDpSpread.Visible = false;

                    SetTabIndexBank();
                }
                else if (tbHRT.SelectedTab == tbDP)
                {
                    if (clsVariables.gbUpiPriv)
                    {
                        TransferModeVisible(false);
                    }
                    pnlDP.Controls.Add(btnClose);
                    btnClose.Visible = true;

                    pnlDP.Controls.Add(txtClientIDBank);
                    txtClientIDBank.Visible = true;

                    pnlDP.Controls.Add(lblClientID);
                    lblClientID.Visible = true;

                    fpsHRTBank.Visible = false;
                    fpsHRTDP.Visible = true;

                    pnlBankSpread.Visible = false;
                    pnlDpSpread.Visible = true;

                    SetTabIndexDP();
                }
                // Captions are refreshed after either branch, and also when neither tab is
                // selected.
                ToggleCaptions();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UXLOG, "frmAdhocHoldRelease", "LoadControlPosition", ex, "", clsConstantsEnums.EnumCriticality.E, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.ClientOrder);
            }
        }

        /// <summary>
        /// Teardown order: drop the token event handler, release the form from the MDI parent,
        /// close it, then clear the parent's reference. After that, in MF mode, the form picked by
        /// SetFocusInMFForms gets the focus.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                // For a 'T' login the global client type is cleared, so the next form starts
                // without a stale value.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    clsVariables.gstrOWSClientType = "";
                }
                socketLayer.RaiseMFDTokenGenResp -= ITS_Token_Received;
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                Close();
                clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease = null;

                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    Form formToFocus = null;
                    formToFocus = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                    if (formToFocus != null)
                    {
                        formToFocus.Focus();
                    }
                }

                // gblnFromMF is read above and cleared only after MF focus handling, so that check
                // still sees MF mode. The buy-back flag is always reset, so the next open does not
                // drop the bank tab.
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    clsBALCommon.gobjclsVariable.gblnFromMF = false;
                }
                clsVariables.gblnAdhocFromBuyBack = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UXLOG, "frmHRT", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.E, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.ClientOrder);
            }
        }

        /// <summary>
        /// The events set up by SubscribeEvents are unsubscribed before the form is unloaded.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UXLOG, "frmHRT", "btnClose_Click", ex, "", clsConstantsEnums.EnumCriticality.E, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.ClientOrder);
            }
        }

        /// <summary>
        /// Clears every account and setting type list, along with the security id and both
        /// checkboxes. The bank details combo is data-bound, so it is cleared by dropping its
        /// DataSource, not its Items.
        /// </summary>
        private void ClearData()
        {
            try
            {
                cboDPName.Items.Clear();
                cboDPDetail.Items.Clear();
                cboDpSetType.Items.Clear();

                txtSecurityId.Text = "";

                chkColateral.Checked = false;

                // Only the DataSource is cleared. No new source is set.
                cboBankDetails.DataSource = null;
                cboBankName.Items.Clear();
                cboSetType.Items.Clear();

                chkBank.Checked = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UXLOG, "frmHRT", "ClearData", ex, "", clsConstantsEnums.EnumCriticality.E, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.ClientOrder);
            }
        }


        /// <summary>
        /// Maps the exchange ("NSE" or "BSE") and the segment code to one session flag: "D" gives
        /// derivatives, "M" gives MF, and any other code gives equity. For example, ("BSE", "M")
        /// returns gblnBSEMF, and ("NSE", "X") returns gblnNSE. An unknown exchange, or a "CC"
        /// client asking for "D", gives false.
        /// </summary>
        public bool returnPrivelege(string Exchng, string Sgmnt)
        {
            try
            {
                if (Sgmnt == "D")
                {
                    if (clsVariables.gstrOWSClientType == "CC")
                        return false;
                    if (Exchng == "NSE")
                        return clsVariables.gblnNSEDrv;
                    if (Exchng == "BSE")
                        return clsVariables.gblnBSEDrv;
                }
                else if (Sgmnt == "M")
                {
                    if (Exchng == "NSE")
                        return clsVariables.gblnNSEMF;
                    if (Exchng == "BSE")
                        return clsVariables.gblnBSEMF;
                }
                else
                {
                    if (Exchng == "NSE")
                        return clsVariables.gblnNSE;
                    if (Exchng == "BSE")
                        return clsVariables.gblnBSE;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UXLOG, "frmHRT", "returnPrivelege", ex, "", clsConstantsEnums.EnumCriticality.E, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.ClientOrder);
            }
            // Reached for an exchange other than "NSE" or "BSE", or after an exception has been
            // logged.
            return false;
        }
        
    }
}
