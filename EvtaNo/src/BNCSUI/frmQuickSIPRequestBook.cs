/*
 * Shows a client's quick SIP baskets in a FarPoint grid and lets the user act on the selected one.
 * btnGo_Click builds a VIEW_BASKET_SIP_REQ from the filter controls and sends it through the MDI
 * form. The socket then raises a header event that sizes the grid, and one detail event per basket
 * that fills the row at BasketCount. Start, Pause and Cancel go through
 * SendQUICKSIPChangeStatusRequest, whose reply shows a message and re-runs the query. Modify, View
 * Details, Order Detail and Previous Trail copy the active row into a QuickSIPParameters with
 * GetQuickSIPParameters and open another form. Each send locks the controls and starts tmUnload,
 * the reply handlers unlock them, and socket handlers attached in Load are detached in UnloadForm.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.MiraVex;


namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The grid is the only store of basket data here: every action reads the active row's cells
    /// back, and each new query clears them before the replies refill the rows.
    /// </summary>
    public class frmQuickSIPRequestBook : System.Windows.Forms.Form
    {
        /// <summary>
        /// Socket layer whose response events feed this form; set only by the two constructors that
        /// take it, and read by the subscribe and unsubscribe methods.
        /// </summary>
        private clsSocketLayer lobjSocket = null;
        /// <summary>
        /// Two-decimal number cell type built in InitializeSpread and assigned to the Amount,
        /// Minimum Amount and LTP columns whenever a detail row arrives.
        /// </summary>
        private NumberCellType AmountFormat;
        /// <summary>
        /// Controller id sent in every view request, padded to 12 characters; PopulateControllerId
        /// sets it from the client master tables, or to "0" when the remote table has no row for
        /// the client.
        /// </summary>
        private string ControllerId;
        /// <summary>
        /// Set by ITS_Token_Received when a matching token arrives; the Order Detail and Previous
        /// Trail handlers clear it before sending and poll it while they wait.
        /// </summary>
        private bool tokenRecieved = false;
        /// <summary>
        /// Row index for the next detail record: reset to 0 by each header response and advanced
        /// after each detail row is written.
        /// </summary>
        private int BasketCount = 0;
        /// <summary>
        /// Record count from the last header response, used only to choose the grid's row count.
        /// </summary>
        private int NoOfSIPBaskets = 0;
        private QuickSIPParameters QuickSipParameters;
        private clsConstantsEnums.EnumSIPRequestType SIPType;
        /// <summary>
        /// Sequence number of the pending token request; ITS_Token_Received ignores any response
        /// whose header carries another number.
        /// </summary>
        private short OrderSequenceNo;
        /// <summary>
        /// Token from the last matching token response, handed to frmQuickSIPRequestOrders; it is 0
        /// until one arrives.
        /// </summary>
        private long RandomTokenGen = 0;
        /// <summary>
        /// Signature shared by the socket handlers, used to re-invoke them on the UI thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
        /// <summary>
        /// Column keys for fpsSIPReqBookSheet.Columns; the columns themselves come from the saved
        /// layout that InitializeSpread loads, so each key has to name a column of that layout.
        /// </summary>
        private const string colDate = "Date";
        private const string colSIPName = "SIP Name";
        private const string colRefNo = "Reference No.";
        private const string colSymbol = "Symbol";
        private const string colExchange = "Exchange";
        private const string colType = "Type";
        private const string colFrequency = "Frequency";
        private const string colPeriod = "Period(Month)";
        private const string colStatus = "Status";
        private const string colStartDate = "Start Date";
        private const string colNextDate = "Next Date";
        private const string colEndDate = "End Date";
        private const string colAmount = "Amount";
        private const string colUpperCap = "Upper Cap";
        private const string colFacilitator = "Facilitator";
        private const string colSettType = "Sett.Type";
        private const string colMinimumAmount = "Minimum Amount";
        private const string colMinPeriod = "Minimum Period";
        private const string colDefaultDate = "Default Date";
        private const string colStepUp = "Step Up";
        private const string colLTP = "LTP";
        private const string colTemplateName = "Template Name";

        /// <summary>
        /// Owns the two timers, so Dispose releases them together with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtTPToDate;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtTPStartDate;
        private System.Windows.Forms.ComboBox cboSIPStatus;
        private System.Windows.Forms.Label lblToDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblSIPStatus;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnGo;
        private FarPoint.Win.Spread.FpSpread fpsSIPReqBook;
        private FarPoint.Win.Spread.SheetView fpsSIPReqBookSheet;
        private System.Windows.Forms.Button btnOrderDet;
        private System.Windows.Forms.Button btnPrevTrail;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnViewDet;
        /// <summary>
        /// Reply watchdog with a 15000 ms interval: started after every request is sent and
        /// switched off by the reply handlers; its tick asks the user whether to keep waiting.
        /// </summary>
        private System.Windows.Forms.Timer tmUnload;
        /// <summary>
        /// Details watchdog with the same interval; its tick checks the query-received flag on
        /// gobjclsQuickSip before prompting.
        /// </summary>
        private System.Windows.Forms.Timer tmrDataNotFound;
        /// <summary>
        /// Red status line for validation and reply errors; any mouse move over the form or over
        /// the label clears it.
        /// </summary>
        private System.Windows.Forms.Label lblErrMsg;

        /// <summary>
        /// Read by WinForms when the window handle is created; everything from the base class is
        /// kept and only one extended-style bit is ORed in.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Link-time demand that the caller of the getter holds unmanaged-code permission.
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Designer constructor: lobjSocket stays null, so SubscribeEvents in Load has no event
        /// source to attach to.
        /// </summary>
        public frmQuickSIPRequestBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the socket plus the parameters and request type passed in; Load does the rest of
        /// the setup once the form is shown.
        /// </summary>
        public frmQuickSIPRequestBook(clsSocketLayer socket, QuickSIPParameters QuickSipParameters, clsConstantsEnums.EnumSIPRequestType SIPType)
        {
            InitializeComponent();
            lobjSocket = socket;
            this.QuickSipParameters = QuickSipParameters;
            this.SIPType = SIPType;
        }

        /// <summary>
        /// Socket-only constructor; QuickSipParameters and SIPType keep their default values.
        /// </summary>
        public frmQuickSIPRequestBook(clsSocketLayer socket)
        {
            InitializeComponent();
            lobjSocket = socket;
        }

        /// <summary>
        /// Applies saved form size and MDI position, attaches the socket events, loads the grid
        /// layout and fills the filters, in that order; all steps share one try, so a failure skips
        /// the remaining ones.
        /// </summary>
        private void frmQuickSIPRequestBook_Load(object sender, System.EventArgs e)
        {
            try
            {
                Form lobjForm;
                lobjForm = this;

                // GetFormSettings takes the form by ref, hence the local lobjForm instead of
                // passing this.
                clsUICommon.GetFormSettings(ref lobjForm, clsConstantsEnums.EnumFormWindowType.Medium);

                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.MDI);

                SubscribeEvents();

                InitializeSpread();

                PopualteControls();

                // No request is outstanding yet, so the reply watchdog stays off.
                tmUnload.Enabled = false;

                // Only users of type 'T' pick a client themselves; for other users the client id
                // box stays hidden and gstrClientId goes into every request.
                if(clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    this.txtClientId.Visible = true;
                    this.lblClientId.Visible = true;
                    this.txtClientId.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "frmQuickSIPRequestBook_Load", ex);
            }
        }

        /// <summary>
        /// Restores the saved column layout named QuickSIPRequestBook, stops the user from
        /// reordering columns, and builds the shared amount cell type.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                SettingsManager.LoadFarPointColumnSettting(fpsSIPReqBookSheet, "QuickSIPRequestBook");
                fpsSIPReqBook.AllowColumnMove = false;

                AmountFormat = new NumberCellType();
                AmountFormat.DecimalPlaces = 2;
                // Largest value an amount cell accepts: twelve integer digits with two decimals.
                AmountFormat.MaximumValue = 999999999999.99d;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "InitializeSpread", ex);
            }
        }

        /// <summary>
        /// Fills the status combo from dictSIPStatusMap, sets both dates to now, resolves
        /// ControllerId and leaves only Go enabled until a query returns data.
        /// </summary>
        private void PopualteControls()
        {
            try
            {
                string clientID = string.Empty;

                //load SIP status combo
                if (clsConstantsEnums.dictSIPStatusMap.Count > 0)
                {                    
                    // The dictionary's pairs are bound directly: Key is the text shown, Value (the
                    // status code) is the selected value, and index 0 makes the first map entry
                    // the default filter.
                    cboSIPStatus.DataSource = new BindingSource(clsConstantsEnums.dictSIPStatusMap, null);
                    cboSIPStatus.DisplayMember = "Key";
                    cboSIPStatus.ValueMember = "Value";
                    cboSIPStatus.SelectedIndex = 0;  
                }
                // Both pickers start at the same moment, so the first query covers a single day.
                dtTPStartDate.Value = System.DateTime.Now;
                dtTPToDate.Value = System.DateTime.Now;

                // get client controller id for request id
                if (!string.IsNullOrEmpty(clsBALCommon.gobjclsLogin.UserType.ToString()) && clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // A char's ToString is never empty, so only the 'T' test picks txtClientId
                    // over gstrClientId. This runs once from Load; btnGo_Click resolves ControllerId
                    // again for the client id typed by then.
                    clientID = txtClientId.Text.Trim();
                }    
                else
                    clientID = clsVariables.gstrClientId;

                // The lookup uses whichever client id was chosen above; for a 'T' user btnGo_Click
                // repeats it for the id typed later.
                PopulateControllerId(clientID);

                // Grid and action buttons off, Go on: nothing can be selected before a query fills
                // the grid.
                EnableDisableControls(false, true);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "PopualteControls", ex);
            }
        }

        /// <summary>
        /// Sets ControllerId for the client: PopualteControls calls it at load, btnGo_Click for
        /// the client typed by then.
        /// </summary>
        private void PopulateControllerId(string clientID)
        {
            string strQuery = string.Empty;
            DataTable ldt = new DataTable();

            // Single quotes are doubled before the id goes into the literal, so an id such as A'B
            // is sent as A''B.
            strQuery = "Select CM_CONTROLLER_ID from CLIENT_MASTER where CM_ENTITY_ID = '" + clientID.Trim().Replace("'", "''") + "'";
            ldt = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
            // Lookup order: CLIENT_MASTER first; when it yields no table or an empty one,
            // REMOTE_CLIENT_MASTER is tried with the same id.
            if (ldt != null)
            {
                if (ldt.Rows.Count > 0)
                {
                    // With several matching rows the loop leaves the last row's controller id in
                    // ControllerId.
                    foreach (DataRow lobjRow in ldt.Rows)
                    {
                        this.ControllerId = lobjRow["CM_CONTROLLER_ID"].ToString();
                    }
                }
                else
                {
                    strQuery = "Select CM_CONTROLLER_ID from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + clientID.Trim().Replace("'", "''") + "'";
                    ldt = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                    if (ldt != null)
                    {
                        if (ldt.Rows.Count > 0)
                        {
                            foreach (DataRow lobjRow in ldt.Rows)
                            {
                                this.ControllerId = lobjRow["CM_CONTROLLER_ID"].ToString();
                            }
                        }
                        else
                        {
                            // Neither table knows the client, so "0" is sent as the controller id.
                            this.ControllerId = "0";
                        }
                    }
                }
            }
            else
            {
                // Same remote lookup as in the empty-table branch; if this read also returns no
                // table, ControllerId keeps whatever value it had before.
                strQuery = "Select CM_CONTROLLER_ID from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + clientID.Trim().Replace("'", "''") + "'";
                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                if (ldt != null)
                {
                    if (ldt.Rows.Count > 0)
                    {
                        foreach (DataRow lobjRow in ldt.Rows)
                        {
                            this.ControllerId = lobjRow["CM_CONTROLLER_ID"].ToString();
                        }
                    }
                    else
                    {
                        this.ControllerId = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Enable drives the grid and the seven action buttons together; GoEnable drives Go alone.
        /// The calls here use (false,false) while a request is out, (false,true) when nothing is
        /// loaded, and (true,true) after a reply with data.
        /// </summary>
        public void EnableDisableControls(bool Enable, bool GoEnable)
        {
            try
            {
                fpsSIPReqBook.Enabled = Enable;
                btnCancel.Enabled = Enable;
                btnModify.Enabled = Enable;
                btnOrderDet.Enabled = Enable;
                btnPause.Enabled = Enable;
                btnPrevTrail.Enabled = Enable;
                btnViewDet.Enabled = Enable;
                btnStart.Enabled = Enable;

                btnGo.Enabled = GoEnable;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "EnableDisableControls", ex);
            }
        }

        /// <summary>
        /// Detaches the socket events first so no response reaches the form after it closes, then
        /// brings it to the front, lets the MDI form release it, closes it and clears the MDI
        /// reference to it.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                UnsubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                Close();
                clsMain.gobjFrmMdi.gobjfrmQuickSipRequestBook = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "UnloadForm", ex);
            }
        }

        /// <summary>
        /// Attaches the header, detail and cancel/change response handlers; Load calls it once, and
        /// a second call would attach each handler twice.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                lobjSocket.TC_INT_VIEW_QUICK_SIP_HDR_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(TC_INT_VIEW_QUICK_SIP_HDR_RESP_Received);
                lobjSocket.TC_INT_VIEW_QUICK_SIP_RESP_Receieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_VIEW_QUICK_SIP_RESP_Receieved);
                lobjSocket.TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received);
               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "SubscribeEvents", ex);
            }
        }

        /// <summary>
        /// Each -= builds a new delegate for the same method and instance; delegates compare by
        /// target and method, so it removes the handler added in SubscribeEvents.
        /// </summary>
        private void UnsubscribeEvents()
        {
            try
            {
                lobjSocket.TC_INT_VIEW_QUICK_SIP_HDR_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_VIEW_QUICK_SIP_HDR_RESP_Received);
                lobjSocket.TC_INT_VIEW_QUICK_SIP_RESP_Receieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_VIEW_QUICK_SIP_RESP_Receieved);
                lobjSocket.TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received);               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "UnsubscribeEvents", ex);
            }
        }

        /// <summary>
        /// Checks the grid's status text against the requested action through dictSIPStatusMap
        /// (display text to code): Start needs code "P", Pause needs "A", Cancel and Change accept
        /// either. A refusal writes text such as "Basket cannot be Paused in &lt;status&gt; status"
        /// to lblErrMsg and returns false.
        /// </summary>
        private Boolean ValidateStatus(clsConstantsEnums.EnumSIPBasketRequestType SIPRequestType, string status)
        {
            Boolean status1 = true;
            string Error = string.Empty;            
            // Prefix that each failing case completes with its verb and the status text.
            Error = "Basket cannot be ";
            try
            {
                // Request types without a case here fall through the switch and are accepted.
                switch (SIPRequestType)
                {
                    case clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_START:
                        if (clsConstantsEnums.dictSIPStatusMap[status] != "P")
                        {
                            Error = Error + "Started in " + status + " status";
                            status1 = false;
                        }
                        break;
                    case clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_PAUSE:
                        if (clsConstantsEnums.dictSIPStatusMap[status] != "A")
                        {
                            Error = Error + "Paused in " + status + " status";
                            status1 = false;
                        }
                        break;
                    case clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_CANCEL:
                        if (clsConstantsEnums.dictSIPStatusMap[status] != "A" && clsConstantsEnums.dictSIPStatusMap[status] != "P")
                        {
                            Error = Error + "Cancelled in " + status + " status";
                            status1 = false;
                        }
                        break;
                    case clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_CHANGE:
                        if (clsConstantsEnums.dictSIPStatusMap[status] != "A" && clsConstantsEnums.dictSIPStatusMap[status] != "P")
                        {
                            Error = Error + "Modified in " + status + " status";
                            status1 = false;
                        }
                        break;
                }

                if (status1 == false)
                {
                    lblErrMsg.Text = Error;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "ValidateStatus", ex);
            }
            return status1;
        }

        /// <summary>
        /// Runs 15000 ms after a send that got no reply. The timer is stopped first so no second
        /// prompt is raised while this one is open; a return of 1 keeps the controls locked and
        /// restarts the wait, any other return gives the controls back without a reply.
        /// </summary>
        private void tmUnload_Tick(object sender, System.EventArgs e)
        {
            try
            {
                tmUnload.Enabled = false;
                tmUnload.Stop();

                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("No response received, Do you want to wait for response? ", MessageBoxIcon.Asterisk) == 1)
                {
                    EnableDisableControls(false, false);
                    tmUnload.Enabled = true;
                    tmUnload.Start();
                }
                else
                {
                    EnableDisableControls(true, true);
                    tmUnload.Enabled = false;
                    tmUnload.Stop();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "tmUnload_Tick", ex);
            }
        }

        /// <summary>
        /// Stops itself whether or not the details flag on gobjclsQuickSip is set; only when it is
        /// not set does it prompt, restarting on a return of 1 and otherwise focusing the book form
        /// the MDI form holds.
        /// </summary>
        private void tmrDataNotFound_Tick(object sender, System.EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsQuickSip.PropQuickSIPDetailsQueryRespRecieved == true)
                {
                    tmrDataNotFound.Enabled = false;
                    tmrDataNotFound.Stop();
                }
                else
                {
                    tmrDataNotFound.Enabled = false;
                    tmrDataNotFound.Stop();

                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("No Details response received, Do you want to wait for response? ", MessageBoxIcon.Asterisk) == 1)
                    {
                        tmrDataNotFound.Enabled = true;
                        tmrDataNotFound.Start();
                    }
                    else
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmQuickSipRequestBook != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmQuickSipRequestBook.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "tmrDataNotFound_Tick", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Nothing runs on close; event cleanup happens in UnloadForm, which btnClose_Click calls.
        /// </summary>
        private void frmQuickSIPRequestBook_FormClosed(Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Undoes the lock set after data arrives for a 'T' user: Reset hides itself, Go comes back
        /// at the same position, the client box opens again and the grid returns to 10 blank rows.
        /// Other user types get no change.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    this.btnReset.Enabled = false;
                    this.btnReset.Visible = false;
                    this.btnGo.Visible = true;
                    this.txtClientId.Enabled = true;
                    // Rows.Clear drops all rows; RowCount then puts back a fixed 10 blank rows.
                    this.fpsSIPReqBookSheet.Rows.Clear();
                    this.fpsSIPReqBookSheet.RowCount = 10;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnReset_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Double-click opens the client picker; the label is cleared first so an old error does
        /// not sit next to a new choice.
        /// </summary>
        private void txtClientId_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            try
            {
                ShowClientList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "txtClientId_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Selects the current text so typing replaces the whole id.
        /// </summary>
        private void txtClientId_Enter(object sender, EventArgs e)
        {
            this.txtClientId.SelectAll();
        }
       
        /// <summary>
        /// Lets through letters, digits, '&amp;' and backspace (the \b in the pattern is the
        /// backspace character); any other key is swallowed. Upper-casing comes from the box's
        /// CharacterCasing setting.
        /// </summary>
        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]"))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "txtClientId_KeyPress", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Opens the client picker on Down, or when Shift is involved and either the key is F7 or
        /// GetKeyState(118) returns -127 or -128.
        /// </summary>
        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(System.Windows.Forms.Keys.Down))
                {
                    ShowClientList();
                }
                if (e.Shift || e.KeyCode.Equals(Keys.ShiftKey))
                {
                    if (e.KeyCode.Equals(System.Windows.Forms.Keys.F7) || clsFunctions.GetKeyState(118) == -127 || clsFunctions.GetKeyState(118) == -128)
                    {
                        ShowClientList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "txtClientId_KeyUp", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Uses the single client list form held by the MDI form: builds and shows it the first
        /// time, otherwise updates the same settings and activates it. Both paths attach SetClient
        /// to SetClientSent and pass the current box text as the starting client id.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    // enumForm tags the request so that SetClient only reacts to picks made for
                    // this form.
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.SIPRequestBook;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(this.SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = this.txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.ProCliValue = "CLI";
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = this.txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.ProCliValue = "CLI";
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.SIPRequestBook;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(this.SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "frmSIPRequestBook_ShowClientList", exception, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Called through SetClientSent; copies the picked id into the box, then closes the list
        /// and nulls the MDI reference, so the next ShowClientList builds a new list form.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if ((penumForm == clsConstantsEnums.EnumForms.SIPRequestBook) && (clsMain.gobjFrmMdi.gobjfrmClientList != null))
                {
                    this.txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "frmSIPRequestBook_SetClient", exception, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Validates the filters, then sends one view request; the rows arrive later through the
        /// header and detail handlers. RefreshOrderBook also calls it after a successful status
        /// change.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                string strMessage = string.Empty;
                Boolean Validation = false;

                // For a 'T' user the typed client is checked with Client_Validation and
                // ControllerId is resolved again for it; other users go straight to the date
                // check.
                if(clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (this.txtClientId.Text.Trim() != "")
                    {
                        Validation = clsBALCommon.gobjclsValidation.Client_Validation(this.txtClientId.Text.Trim(), "CLI", ref strMessage);
                        // Valid with a message: the message is shown in a box and the query still
                        // goes ahead.
                        if (Validation && strMessage != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (!Validation && strMessage == string.Empty)
                        {
                            // Invalid with no message: generic error text and a blank 10-row grid,
                            // and nothing is sent.
                            this.txtClientId.Enabled = true;
                            lblErrMsg.Text = "Please enter a valid client id";
                            this.fpsSIPReqBookSheet.Rows.Clear();
                            this.fpsSIPReqBookSheet.RowCount = 10;
                            return;
                        }
                        else if (!Validation && strMessage != string.Empty)
                        {
                            // Invalid with a message: that message is shown, the grid is left as
                            // it was, and nothing is sent.
                            lblErrMsg.Text = strMessage;
                            return;
                        }
                        lblErrMsg.Text = "";
                        // Passes the untrimmed text; PopulateControllerId trims it itself before
                        // querying.
                        PopulateControllerId(this.txtClientId.Text);
                    }
                    else
                    {
                        lblErrMsg.Text = "Please enter the Client Id";
                        this.fpsSIPReqBookSheet.Rows.Clear();
                        this.fpsSIPReqBookSheet.RowCount = 10;
                        return;
                    }
                }
               
                // Compares full DateTime values including the time of day, so equal dates pass.
                if (dtTPStartDate.Value > dtTPToDate.Value)
                {
                    lblErrMsg.Text = "From Date cannot be greater than To date";
                    this.dtTPToDate.Focus();
                    return;
                }
                
                // clear the grid before fetching the data
                fpsSIPReqBookSheet.Rows.Clear();

                // Ten blank rows stand until the header response resizes the sheet.
                this.fpsSIPReqBookSheet.RowCount = 10;

                VIEW_BASKET_SIP_REQ irVIEW_BASKET_SIP_REQ = new VIEW_BASKET_SIP_REQ();
                
                string SegIdnts = string.Empty;

                // Both exchanges on, or NSE alone, give "NSE"; BSE alone gives "BSE"; neither
                // leaves an empty id that PadRight(6) turns into six spaces.
                if (clsVariables.gblnBSE && clsVariables.gblnNSE)
                {
                    SegIdnts = "NSE";
                }
                else if (clsVariables.gblnBSE)
                {
                    SegIdnts = "BSE";
                }
                else if (clsVariables.gblnNSE)
                {
                    SegIdnts = "NSE";
                }
             
                irVIEW_BASKET_SIP_REQ.IntReqHeader.ExcgId = SegIdnts.PadRight(6).ToCharArray();
                // Size of the whole marshalled struct, header included, taken before Twiddle and
                // RawSerialize.
                irVIEW_BASKET_SIP_REQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(irVIEW_BASKET_SIP_REQ);
                irVIEW_BASKET_SIP_REQ.IntReqHeader.Segment = System.Convert.ToChar("E").ToString().ToCharArray();
                // Fixed sequence number; the view responses are not matched on it in this form.
                irVIEW_BASKET_SIP_REQ.IntReqHeader.SeqNo = 123;
                irVIEW_BASKET_SIP_REQ.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                irVIEW_BASKET_SIP_REQ.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();
                irVIEW_BASKET_SIP_REQ.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_VIEW_QUICK_SIP_HDR_REQ;
                irVIEW_BASKET_SIP_REQ.BasketRefId   = 0;

                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // Padded with spaces to the 12-character client field; PadRight never
                    // shortens, so the padding only fills shorter ids.
                    irVIEW_BASKET_SIP_REQ.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                }
                else
                {
                    irVIEW_BASKET_SIP_REQ.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }

                irVIEW_BASKET_SIP_REQ.ControllerId = ControllerId.PadRight(12).ToCharArray();
                // dd-MM-yyyy yields 10 characters, padded with one space to 11.
                irVIEW_BASKET_SIP_REQ.fromDate = dtTPStartDate.Value.ToString("dd-MM-yyyy").PadRight(11).ToCharArray();
                irVIEW_BASKET_SIP_REQ.toDate = dtTPToDate.Value.ToString("dd-MM-yyyy").PadRight(11).ToCharArray();

                // The status code of the chosen status (dictSIPStatusRevMap); All has none and sends NUL, as does a
                // combo text that is not a key of the map.
                if (clsConstantsEnums.dictSIPStatusMap.ContainsKey(cboSIPStatus.Text.Trim()))
                {
                    irVIEW_BASKET_SIP_REQ.SIPStatus = clsConstantsEnums.dictSIPStatusRevMap.FirstOrDefault(p => p.Value == clsConstantsEnums.dictSIPStatusMap[cboSIPStatus.Text.Trim()]).Key?[0] ?? '\0';
                }

                // Twiddle is applied to the filled struct right before RawSerialize; every reply
                // handler here likewise calls Twiddle right after reading its struct.
                irVIEW_BASKET_SIP_REQ.Twiddle();

                byte[] buffer = clsBALCommon.RawSerialize(irVIEW_BASKET_SIP_REQ);

                // Sent through the MDI form rather than lobjSocket; the replies still come back as
                // lobjSocket events.
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                // Watchdog and lock start only after the send returns, so a throw before this
                // point leaves the controls as they were.
                tmUnload.Enabled = true;
                tmUnload.Start();

                EnableDisableControls(false, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnGo_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Turns the watchdog off before UnloadForm so no wait prompt appears for a form that is
        /// closing.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                tmUnload.Enabled = false;
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnGo_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Header of a view reply: on success it carries the basket count and sizes the grid; the
        /// matching detail records arrive as separate events.
        /// </summary>
        private void TC_INT_VIEW_QUICK_SIP_HDR_RESP_Received(byte[] byteReceived)
        {
            try
            {
                // Socket events may be raised on another thread; Invoke runs this handler again on
                // the UI thread and blocks until it finishes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_VIEW_QUICK_SIP_HDR_RESP_Received), byteReceived);
                    return;
                }

                VIEW_BASKET_SIP_HDR_RESP pstrctDetailsHeader = new VIEW_BASKET_SIP_HDR_RESP();
                pstrctDetailsHeader = StructureFactory<VIEW_BASKET_SIP_HDR_RESP>.GetStructure(byteReceived);
                pstrctDetailsHeader.Twiddle();

                // PROCESSING_ERROR is shown as no data and any other error id gets the admin
                // message; in both cases only Go is re-enabled and the watchdog stops.
                if (pstrctDetailsHeader.IntRespHeader.ErrorId != 0)
                {
                    if (pstrctDetailsHeader.IntRespHeader.ErrorId == (short)clsConstantsEnums.EnumErrorIds.PROCESSING_ERROR)
                    {
                        lblErrMsg.Text = "No data found";
                    }
                    else
                    {
                        lblErrMsg.Text = "Error has occured. Contact System Admin.";
                    }

                    EnableDisableControls(false, true);
                    tmUnload.Enabled = false;
                }
                else
                {
                    NoOfSIPBaskets = pstrctDetailsHeader.NoOfRecords;

                    // Zero records counts as no data. Fewer than 8 keep 10 rows, and from 8 up the
                    // sheet gets two spare rows: 5 records give 10 rows, 20 records give 22.
                    if (NoOfSIPBaskets == 0)
                    {
                        lblErrMsg.Text = "No data found";
                        EnableDisableControls(false, true);
                        tmUnload.Enabled = false;
                    }
                    else if (NoOfSIPBaskets < 8)
                    {
                        fpsSIPReqBookSheet.RowCount = 10;
                    }
                    else
                    {
                        fpsSIPReqBookSheet.RowCount = NoOfSIPBaskets + 2;
                    }
                }

                // Reset on every header, error or not, so the next detail record lands on row 0.
                BasketCount = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "TC_INT_VIEW_QUICK_SIP_HDR_RESP_Received", ex);
            }
        }

        /// <summary>
        /// One basket per message: fills row BasketCount and then advances it. An error reply
        /// unlocks the controls and returns without writing a row.
        /// </summary>
        private void TC_INT_VIEW_QUICK_SIP_RESP_Receieved(byte[] byteReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_VIEW_QUICK_SIP_RESP_Receieved), byteReceived);
                    return;
                }
             
                VIEW_QUICK_SIP_RESP pstrctDetails = new VIEW_QUICK_SIP_RESP();
                pstrctDetails = StructureFactory<VIEW_QUICK_SIP_RESP>.GetStructure(byteReceived);
                pstrctDetails.Twiddle();
                // Any detail reply, error or not, ends the wait started by btnGo_Click.
                tmUnload.Enabled = false;
                
                if (pstrctDetails.IntRespHeader.ErrorId != 0)
                {
                    if (pstrctDetails.IntRespHeader.ErrorId == (short)clsConstantsEnums.EnumErrorIds.PROCESSING_ERROR)
                    {
                        lblErrMsg.Text = "No data found";
                    }
                    else
                    {
                        lblErrMsg.Text = "Error has occured. Contact System Admin.";
                    }

                    EnableDisableControls(true, true);

                    return;
                }
                else
                {
                    #region Dispaly Response in Datagrid
                    
                    // Dates are written only when non-empty, parsed with Convert.ToDateTime and
                    // shown as upper-case dd MMM yyyy; GetQuickSIPParameters later parses the
                    // Start Date text back into a DateTime.
                    if (clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.CreatedDate) != string.Empty)
                    {
                         fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colDate].Index].Text = Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.CreatedDate)).ToString("dd MMM yyyy").ToUpper();
                    }

                    if (clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.StartDate) != string.Empty)
                    {
                         fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colStartDate].Index].Text = Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.StartDate)).ToString("dd MMM yyyy").ToUpper();
                    }

                    if (clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.NextDate) != string.Empty)
                    {
                        // A Next Date that starts with '-' is shown exactly as received instead of
                        // being parsed as a date.
                        if (clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.NextDate).Substring(0, 1) != "-")
                        {
                            fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colNextDate].Index].Text = Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.NextDate)).ToString("dd MMM yyyy").ToUpper();
                        }
                        else
                        {
                            fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colNextDate].Index].Text = clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.NextDate);
                        }
                    }

                    if (clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.EndDate) != string.Empty)
                    {
                         fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colEndDate].Index].Text = Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.EndDate)).ToString("dd MMM yyyy").ToUpper();
                    }

                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colSIPName].Index].Text = clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.BasketName).Trim();

                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colTemplateName].Index].Text = clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.TemplateName).Trim();
                    
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colSymbol].Index].Text = clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.SecurityId).Trim();

                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colExchange].Index].Text = clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.exchid).Trim();

                    // Numeric fields are stored as cell values, text fields as trimmed cell text.
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colPeriod].Index].Value = pstrctDetails.BasketDetails.Period;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colMinPeriod].Index].Value = pstrctDetails.BasketDetails.MinimumPeriod;

                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colFacilitator].Index].Text = clsBALCommon.gobjclsFunction.getString(pstrctDetails.BasketDetails.FacilitatorCode).Trim();
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colSettType].Index].Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(pstrctDetails.BasketDetails.AccType).Trim();
                    // The column's cell type is set again for every row; each assignment is the
                    // same shared AmountFormat.
                    fpsSIPReqBookSheet.Columns[fpsSIPReqBookSheet.Columns[colAmount].Index].CellType = AmountFormat;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colAmount].Index].Value = pstrctDetails.BasketDetails.Amount;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colAmount].Index].HorizontalAlignment = CellHorizontalAlignment.Right;                   

                    fpsSIPReqBookSheet.Columns[fpsSIPReqBookSheet.Columns[colMinimumAmount].Index].CellType = AmountFormat;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colMinimumAmount].Index].Value = pstrctDetails.BasketDetails.MinimumAmount;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colMinimumAmount].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                    
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colRefNo].Index].Value = pstrctDetails.BasketDetails.BasketRefId;

                    // The frequency code is turned into display text through dictSIPFreqRevMap.
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colFrequency].Index].Text = clsConstantsEnums.dictSIPFreqRevMap[pstrctDetails.BasketDetails.Frequency.ToString()];
                    // Status and Type are looked up only when their code is a key of the reverse
                    // map; otherwise the cell stays blank.
                    if (clsConstantsEnums.dictSIPStatusRevMap.ContainsKey(pstrctDetails.BasketDetails.Status.ToString()))
                    {
                        fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colStatus].Index].Text = clsConstantsEnums.dictSIPStatusRevMap[pstrctDetails.BasketDetails.Status.ToString()];
                    }

                    if (clsConstantsEnums.dictSIPTypeRevMap.ContainsKey(pstrctDetails.BasketDetails.SIPType.ToString()))
                    {
                        fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colType].Index].Text = clsConstantsEnums.dictSIPTypeRevMap[pstrctDetails.BasketDetails.SIPType.ToString()];
                    }

                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colStepUp].Index].Value = pstrctDetails.BasketDetails.StepUp;
                    fpsSIPReqBookSheet.Columns[fpsSIPReqBookSheet.Columns[colLTP].Index].CellType = AmountFormat;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colLTP].Index].Value = pstrctDetails.BasketDetails.LTP;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colLTP].Index].HorizontalAlignment = CellHorizontalAlignment.Right;
                
                    // Rows follow arrival order; a detail reply that comes without a new header
                    // continues from the previous BasketCount.
                    BasketCount++;
                    
                    #endregion

                    // Controls are re-enabled after every row, not only after the last one.
                    EnableDisableControls(true, true);

                    // For a 'T' user the client is locked once data is shown: Reset takes Go's
                    // place at the same position, and btnReset_Click reverses this.
                    if(clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        this.btnReset.Enabled = true;
                        this.btnReset.Visible = true;
                        this.btnGo.Visible = false;
                        this.txtClientId.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "TC_INT_VIEW_QUICK_SIP_RESP_Receieved", ex);
            }
        }

        /// <summary>
        /// Opens the order entry form in CHANGE mode for the active row after the same status rule
        /// as Cancel; an open order entry form is unloaded first so only one exists.
        /// </summary>
        private void btnModify_Click(object sender, System.EventArgs e)
        {
            try
            {
                string basketRefno = string.Empty;
                string status = string.Empty;
                lblErrMsg.Text = "";

                int activeRow = fpsSIPReqBookSheet.ActiveRowIndex;
                basketRefno = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text;
                status = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colStatus].Index].Text;

                if (basketRefno == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }

                // validate if it is possible to Modify the basket
                if (status != string.Empty)
                {
                    if (ValidateStatus(clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_CHANGE, status) == false)
                        return;
                }
                
                // NonEmptyRowCount keeps the blank padding rows added by the header handler from
                // being opened.
                if (fpsSIPReqBookSheet.ActiveRowIndex < fpsSIPReqBookSheet.NonEmptyRowCount)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry.UnloadForm();
                        clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry = null;
                    }

                    QuickSIPParameters pobjTransferToOrderBook;
                    pobjTransferToOrderBook = new QuickSIPParameters();
                    
                    pobjTransferToOrderBook = this.GetQuickSIPParameters();

                    clsMain.gobjFrmMdi.LoadQuickSIPOrderEntry(pobjTransferToOrderBook, clsConstantsEnums.EnumSIPRequestType.CHANGE);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid Template Id", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnModify_Click", ex);
            }
        }

        /// <summary>
        /// Shared by Start, Pause and Cancel: reads the row's reference and status, checks the
        /// status with ValidateStatus, asks for confirmation, then sends an
        /// EQU_BASKET_SIP_PAUSE_CANCEL_REQ and waits under tmUnload. Unlike btnModify_Click, a
        /// blank status is refused here.
        /// </summary>
        private void SendQUICKSIPChangeStatusRequest(int activeRow, clsConstantsEnums.EnumSIPBasketRequestType SIPRequestType)
        {
            try
            {
                lblErrMsg.Text = "";
                string basketRefno = string.Empty;
                string status = string.Empty;
                string SegIdnts = string.Empty;
                // Status code placed in the request; each action sets it below.
                Char SIPStatus = ' ';

                EQU_BASKET_SIP_PAUSE_CANCEL_REQ sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ = new EQU_BASKET_SIP_PAUSE_CANCEL_REQ();
                
                basketRefno = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text;
                status = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colStatus].Index].Text;

                if (basketRefno == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }
                if (status != string.Empty)
                {
                    if (ValidateStatus(SIPRequestType, status) == false)
                    {
                        return;
                    }
                }
                else
                {
                    lblErrMsg.Text = "Status can not be blank.";
                    return;
                }


                // Start sends 'A' and Pause sends 'P', both under the change transaction code;
                // Cancel sends the row's current status code under the cancel code, so a row whose
                // status text the reverse map keys as "P" sends 'P'.
                int buttonClickedType = 0;
                if (SIPRequestType == clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_START)
                {
                    buttonClickedType = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Start the Basket with Ref. Id. " + basketRefno + " ?", MessageBoxIcon.Asterisk);
                    SIPStatus = 'A';
                    sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_CHANGE_QUICK_SIP_REQ;
                }	
                else if (SIPRequestType == clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_PAUSE)
                {
                    buttonClickedType = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Pause the Basket with Ref. " + basketRefno + " ?", MessageBoxIcon.Asterisk);
                    SIPStatus = 'P';
                    sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_CHANGE_QUICK_SIP_REQ;
                }
                else if (SIPRequestType == clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_CANCEL)
                {
                    buttonClickedType = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Cancel the Basket with Ref. " + basketRefno + " ?", MessageBoxIcon.Asterisk);
                    // First takes the first reverse-map entry whose display text equals the grid
                    // text and uses its key's first character.
                    SIPStatus = clsConstantsEnums.dictSIPStatusRevMap.First(p => p.Value == status).Key[0];
                    sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_CANCEL_QUICK_SIP_REQ;
                }			
					
                // A return of 2 from the prompt abandons the action before anything more is built
                // or sent.
                if (buttonClickedType == 2)
                {
                    return;
                }

                // Exchange id chosen exactly as in btnGo_Click.
                if (clsVariables.gblnBSE && clsVariables.gblnNSE)
                {
                    SegIdnts = "NSE";
                }
                else if (clsVariables.gblnBSE)
                {
                    SegIdnts = "BSE";
                }
                else if (clsVariables.gblnNSE)
                {
                    SegIdnts = "NSE";
                }

                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.ExcgId = SegIdnts.PadRight(6).ToCharArray();
                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ);
                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.Segment = System.Convert.ToChar("E").ToString().ToCharArray();
                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.SeqNo = 123;
                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();
                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.BasketRefId = Convert.ToDouble(basketRefno);
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                }
                else
                {
                    sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }
                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.SIPStatus = SIPStatus;
                // Local address padded to 15 characters, the longest dotted IPv4 form.
                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.UserIPAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(15).ToCharArray();

                sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.Twiddle();

                byte[] buffer = clsBALCommon.RawSerialize(sturct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ);

                clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                // Controls stay locked until TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received
                // runs or the watchdog prompt hands them back.
                tmUnload.Enabled = true;
                tmUnload.Start();

                EnableDisableControls(false, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnCancel_Click", ex);
            }
        }

        /// <summary>
        /// Copies the active row's cells into a new QuickSIPParameters for the order entry and
        /// order forms. When the active row is past the filled rows, or a parse in the reads
        /// throws, the caller gets an object with no fields set, since the copying happens only
        /// after every read.
        /// </summary>
        public QuickSIPParameters GetQuickSIPParameters()
        {
            QuickSIPParameters pobjQuickSIPParameters =new QuickSIPParameters();
            
            try
            {
                if (fpsSIPReqBookSheet.ActiveRowIndex < fpsSIPReqBookSheet.NonEmptyRowCount)
                {
                    string templateName = string.Empty;
                    string basketName = string.Empty;
                    double basketrefNo = 0;
                    string symbol = string.Empty;
                    string sipType = string.Empty;
                    string startDate = string.Empty;
                    string NextDate = string.Empty;
                    string endDate = string.Empty;
                    string createdDate = string.Empty;
                    string facilitator = string.Empty;
                    string settType = string.Empty;
                    // Each of these starting values is overwritten from the row below, so none of
                    // them reaches the result.
                    int defaultDate = 7;
                    double  Amount= 0.0;
                    double minimumAmount = 1000;
                    string frequency = "MONTHLY";
                    string exchid = string.Empty;
                    int Period = 999;
                    int minimumTenure = 999;
                    string status = string.Empty;
                    int stepUp = 0;
                    double ltp = 0.0;
                    DateTime NewStartDate = default(System.DateTime);

                    basketName = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colSIPName].Index].Text;
                    templateName = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colTemplateName].Index].Text;
                    basketrefNo = Convert.ToDouble(fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text);
                    symbol = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colSymbol].Index].Text;
                    sipType = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colType].Index].Text;
                    startDate = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colStartDate].Index].Text;
                    NextDate = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colNextDate].Index].Text;
                    endDate = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colEndDate].Index].Text;
                    createdDate = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colDate].Index].Text;

                    // The default day is the day part of the Start Date text, so a start date on
                    // the 15th gives DefaultDate 15; the text is in the dd MMM yyyy form the
                    // detail handler wrote.
                    NewStartDate = Convert.ToDateTime(fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colStartDate].Index].Text);
                    defaultDate = NewStartDate.Day;
                    Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colAmount].Index].Text.ToString());
                    minimumAmount = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colMinimumAmount].Index].Text.ToString());
                    frequency = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colFrequency].Index].Text;
                    exchid = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colExchange].Index].Text;
                    Period = clsBALCommon.gobjclsFunction.ConvertToInt(fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colPeriod].Index].Text);
                    status = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colStatus].Index].Text;
                    minimumTenure = clsBALCommon.gobjclsFunction.ConvertToInt(fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colMinPeriod].Index].Text);
                    stepUp = clsBALCommon.gobjclsFunction.ConvertToInt(fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colStepUp].Index].Text);
                    ltp = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colLTP].Index].Text);
                    facilitator = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colFacilitator].Index].Text;
                    settType = fpsSIPReqBookSheet.Cells[fpsSIPReqBookSheet.ActiveRowIndex, fpsSIPReqBookSheet.Columns[colSettType].Index].Text;


                    pobjQuickSIPParameters.TemplateName = templateName;
                    pobjQuickSIPParameters.BasketRefID = basketrefNo;
                    pobjQuickSIPParameters.BasketName = basketName;
                    pobjQuickSIPParameters.SecurityId = symbol;
                    pobjQuickSIPParameters.SIPType = sipType;
                    pobjQuickSIPParameters.StartDate = startDate;
                    pobjQuickSIPParameters.NextDate = NextDate;
                    pobjQuickSIPParameters.EndDate = endDate;
                    pobjQuickSIPParameters.CreatedDate = createdDate;
                    pobjQuickSIPParameters.DefaultDate = defaultDate;
                    pobjQuickSIPParameters.Amount = Amount;
                    pobjQuickSIPParameters.MinimumAmount = minimumAmount;
                    pobjQuickSIPParameters.Frequency = frequency;
                    pobjQuickSIPParameters.Exchange = exchid;
                    pobjQuickSIPParameters.Period = Period;
                    pobjQuickSIPParameters.Status = status;
                    pobjQuickSIPParameters.MinimumTenure = minimumTenure;
                    pobjQuickSIPParameters.SteupUp = stepUp;
                    pobjQuickSIPParameters.FacilitatorCode = facilitator;
                    pobjQuickSIPParameters.SettType = settType;

                    // Client id follows the same rule as every request: the box for a 'T' user,
                    // gstrClientId for everyone else.
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        pobjQuickSIPParameters.ClientId = txtClientId.Text.Trim();
                    }
                    else
                    {
                        pobjQuickSIPParameters.ClientId = clsVariables.gstrClientId;
                    }

                    pobjQuickSIPParameters.LTP = ltp;
                }               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "GetQuickSIPParameters", ex);
            }
            return pobjQuickSIPParameters;
        }

        /// <summary>
        /// Single handler for Start, Pause and Cancel replies. On success the message code tells
        /// which action was done, the result is shown and RefreshOrderBook re-queries; otherwise
        /// the message code picks the rejection text shown with the server's reason, and any other
        /// code shows nothing.
        /// </summary>
        private void TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received(byte[] byteReceived)
        {
            try
            {
                
                string message = string.Empty;
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received), byteReceived);
                    return;
                }

                INT_ERRORRESPONCESEND sturct_INT_ERRORRESPONCESEND = new INT_ERRORRESPONCESEND();
                sturct_INT_ERRORRESPONCESEND = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(byteReceived);

                sturct_INT_ERRORRESPONCESEND.Twiddle();

                message = "QUICK SIP Request ";

                // A success reply whose MsgCode matches none of the three shows no box but still
                // refreshes the grid.
                if (sturct_INT_ERRORRESPONCESEND.IntRespHeader.ErrorId == (int)clsConstantsEnums.EnumErrorIds.SUCCESSFUL)
                {
                    if (sturct_INT_ERRORRESPONCESEND.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_CANCEL_QUICK_SIP_RESP)
                    {
                        message = message +"Cancelled successfully." + Environment.NewLine + sturct_INT_ERRORRESPONCESEND.ErrorMessage;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (sturct_INT_ERRORRESPONCESEND.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_CHANGE_QUICK_SIP_RESP)
                    {
                        message = message +"Paused successfully." + Environment.NewLine + sturct_INT_ERRORRESPONCESEND.ErrorMessage;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (sturct_INT_ERRORRESPONCESEND.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_CHANGE_QUICK_SIP_RESP1)
                    {
                        message = message +"Started successfully." + Environment.NewLine + sturct_INT_ERRORRESPONCESEND.ErrorMessage;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // RefreshOrderBook runs btnGo_Click, which sends a new view request, starts
                    // tmUnload and locks the controls; the two statements after this if/else chain
                    // then unlock the controls and switch the watchdog off again.
                    RefreshOrderBook();
                }
                else if (sturct_INT_ERRORRESPONCESEND.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_CANCEL_QUICK_SIP_REJECTED_RESP)
                {
                    message = message + "could not be Cancelled." + Environment.NewLine + " Reason : " + sturct_INT_ERRORRESPONCESEND.ErrorMessage;
                    clsBALCommon.gobjclsFunction.MessageBoxShow(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (sturct_INT_ERRORRESPONCESEND.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_CHANGE_QUICK_SIP_REJECTED_RESP)
                {
                    message = message +"could not be Paused." + Environment.NewLine + " Reason : " + sturct_INT_ERRORRESPONCESEND.ErrorMessage;
                    clsBALCommon.gobjclsFunction.MessageBoxShow(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (sturct_INT_ERRORRESPONCESEND.IntRespHeader.MsgCode == (int)clsConstantsEnums.EnumInterFaceTransCode.TC_INT_CHANGE_QUICK_SIP_REJECTED_RESP1)
                {
                    message = message + "could not be Started." + Environment.NewLine + " Reason : " + sturct_INT_ERRORRESPONCESEND.ErrorMessage;
                    clsBALCommon.gobjclsFunction.MessageBoxShow(message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Runs for every reply, success or rejection, and after any refresh.
                EnableDisableControls(true, true);
                tmUnload.Enabled = false;    
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received", ex);
            }
        }

        /// <summary>
        /// Re-runs the query with the current filters by calling btnGo_Click directly, so the same
        /// validation applies and a failed check sends nothing.
        /// </summary>
        public void RefreshOrderBook()
        {
            try
            {
                EventArgs e = new EventArgs();
                this.btnGo_Click(this, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "RefreshOrderBook", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Cancel, Start and Pause differ only in the request type they pass along with the active
        /// row.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                SendQUICKSIPChangeStatusRequest(fpsSIPReqBookSheet.ActiveRowIndex, clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_CANCEL);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnCancel_Click", ex);
            }
        }

        /// <summary>
        /// Start is allowed only from a status with code "P" and sends 'A'.
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            try
            {
                SendQUICKSIPChangeStatusRequest(fpsSIPReqBookSheet.ActiveRowIndex, clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_START);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnStart_Click", ex);
            }
        }

        /// <summary>
        /// Pause is allowed only from a status with code "A" and sends 'P'.
        /// </summary>
        private void btnPause_Click(object sender, System.EventArgs e)
        {
            try
            {
                SendQUICKSIPChangeStatusRequest(fpsSIPReqBookSheet.ActiveRowIndex, clsConstantsEnums.EnumSIPBasketRequestType.SIP_BASKET_REQ_PAUSE);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnPause_Click", ex);
            }
        }
       
        /// <summary>
        /// Same flow as btnModify_Click but opens the order entry form in DETAIL mode and does no
        /// status check.
        /// </summary>
        private void btnViewDet_Click(object sender, System.EventArgs e)
        {
            try
            {
                string basketRefno = string.Empty;
                string status = string.Empty;
                string message = string.Empty;
              
                lblErrMsg.Text = "";

                int activeRow = fpsSIPReqBookSheet.ActiveRowIndex;
                basketRefno = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text;
                status = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colStatus].Index].Text;


                if (basketRefno == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }

                if (fpsSIPReqBookSheet.ActiveRowIndex < fpsSIPReqBookSheet.NonEmptyRowCount)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry.UnloadForm();
                        clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry = null;
                    }

                    QuickSIPParameters pobjTransferToOrderBook;
                    pobjTransferToOrderBook = new QuickSIPParameters();
                    
                    pobjTransferToOrderBook = this.GetQuickSIPParameters();

                    clsMain.gobjFrmMdi.LoadQuickSIPOrderEntry(pobjTransferToOrderBook, clsConstantsEnums.EnumSIPRequestType.DETAIL);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid Template Id", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnViewDet_Click", ex);
            }
        }

        /// <summary>
        /// Opens frmQuickSIPRequestOrders in NEWORDERS mode for the active row. An open, undisposed
        /// instance is unloaded first; nothing opens when the row is past the filled rows or the
        /// MDI form already holds a gobjfrmSipRequestOrders.
        /// </summary>
        private void btnOrderDet_Click(object sender, System.EventArgs e)
        {
            try
            {
                string basketRefno = string.Empty;
                string message = string.Empty;
              
                lblErrMsg.Text = "";

                int activeRow = fpsSIPReqBookSheet.ActiveRowIndex;
                basketRefno = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text;

                if (basketRefno == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }

                // A form that is already disposed is not unloaded again; its reference is simply
                // replaced when a new form is built below.
                if(clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders!= null && !(clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.IsDisposed))
                {
                    clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.UnloadForm();
                    clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders = null;
                }

                // gobjfrmSipRequestOrders is a different MDI reference from
                // gobjfrmQuickSipRequestOrders; while it is set this button opens nothing.
                if (fpsSIPReqBookSheet.ActiveRowIndex < fpsSIPReqBookSheet.NonEmptyRowCount && clsMain.gobjFrmMdi.gobjfrmSipRequestOrders == null)
                {
                    QuickSIPParameters pobjTransferToOrderBook;
                    pobjTransferToOrderBook = new QuickSIPParameters();

                    pobjTransferToOrderBook = this.GetQuickSIPParameters();

                    // For certain organisation values with gbPublicChk, or one of them with
                    // gbInternalChk, the order form needs a token first; every other setup opens
                    // it directly.
                    if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || ("AXIS".Equals(clsVariables.gstrOrganisation)) || ("LANNELIA".Equals(clsVariables.gstrOrganisation)) || ("FENSANOR").Equals(clsVariables.gstrOrganisation))) || (clsVariables.gbInternalChk && ("NORBENO".Equals(clsVariables.gstrOrganisation))))
                    {
                        // The token handler is attached before the request goes out so a fast
                        // reply is not missed.
                        SubscribeEventsforToken();
                        // Cleared before sending so a token left from an earlier request cannot
                        // end this wait.
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        // The sequence number is what ITS_Token_Received matches the reply
                        // against.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        byte[] buffer = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(pobjTransferToOrderBook.ClientId.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(buffer);
                        // Waits up to 20000 ms; DoEvents keeps messages flowing so the token
                        // handler, queued with BeginInvoke, can run inside this loop, and the loop
                        // also ends if the form is disposed meanwhile.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        // Detached after every wait, whether it ended with a token or a timeout.
                        UnSubscribeEventsforToken();
                        // On timeout the generic message replaces any more specific text
                        // ITS_Token_Received wrote.
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }
                        // The button is off while the form is built and shown, then on again.
                        btnOrderDet.Enabled = false;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders = new frmQuickSIPRequestOrders(pobjTransferToOrderBook, clsConstantsEnums.EnumSIPRequestType.NEWORDERS, RandomTokenGen);
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.Show();
                        btnOrderDet.Enabled = true;

                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.SetFocus();
                    }
                    else
                    {
                        btnOrderDet.Enabled = false;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders = new frmQuickSIPRequestOrders(pobjTransferToOrderBook, clsConstantsEnums.EnumSIPRequestType.NEWORDERS);
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.Show();
                        btnOrderDet.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.SetFocus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnOrderDet_Click", ex);
            }
        }

        /// <summary>
        /// Same flow as btnOrderDet_Click, opening frmQuickSIPRequestOrders in PREVTRAIL mode.
        /// </summary>
        private void btnPrevTrail_Click(object sender, System.EventArgs e)
        {
            try
            {
                string basketRefno = string.Empty;
                string message = string.Empty;

                lblErrMsg.Text = "";

                int activeRow = fpsSIPReqBookSheet.ActiveRowIndex;
                basketRefno = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text;

                if (basketRefno == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }

                if (clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders != null && !(clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.IsDisposed))
                {
                    clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.UnloadForm();
                    clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders = null;
                }

                if (fpsSIPReqBookSheet.ActiveRowIndex < fpsSIPReqBookSheet.NonEmptyRowCount && clsMain.gobjFrmMdi.gobjfrmSipRequestOrders == null)
                {
                    QuickSIPParameters pobjTransferToOrderBook;
                    pobjTransferToOrderBook = new QuickSIPParameters();

                    pobjTransferToOrderBook = this.GetQuickSIPParameters();

                    // Same token condition as in btnOrderDet_Click.
                    if ((clsVariables.gbPublicChk && ("NORBENO".Equals(clsVariables.gstrOrganisation) || ("AXIS".Equals(clsVariables.gstrOrganisation)) || ("LANNELIA".Equals(clsVariables.gstrOrganisation)) || ("FENSANOR").Equals(clsVariables.gstrOrganisation))) || (clsVariables.gbInternalChk && ("NORBENO".Equals(clsVariables.gstrOrganisation))))
                    {
                        SubscribeEventsforToken();
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        byte[] buffer = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(pobjTransferToOrderBook.ClientId.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(buffer);
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        // Same bounded wait of up to 20000 ms with message pumping.
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        UnSubscribeEventsforToken();
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }
                        btnPrevTrail.Enabled = false;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders = new frmQuickSIPRequestOrders(pobjTransferToOrderBook, clsConstantsEnums.EnumSIPRequestType.PREVTRAIL, RandomTokenGen);
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.Show();
                        btnPrevTrail.Enabled = true;

                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.SetFocus();
                    }
                    else
                    {
                        btnPrevTrail.Enabled = false;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders = new frmQuickSIPRequestOrders(pobjTransferToOrderBook, clsConstantsEnums.EnumSIPRequestType.PREVTRAIL);
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.Show();
                        btnPrevTrail.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders.SetFocus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmQuickSIPRequestBook", "btnPrevTrail_Click", ex);
            }
        }

        #region ITS Token Event RegistrationandReceipt and Process fdor random token generation
        /// <summary>
        /// Attached only for the length of one token wait; with a null socket nothing is attached,
        /// no token can arrive and the wait runs to its timeout.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (!(lobjSocket == null))
                {
                    lobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPRequestBook", "SubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }

        /// <summary>
        /// Pairs with SubscribeEventsforToken after every wait.
        /// </summary>
        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (!(lobjSocket == null))
                {
                    lobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPRequestBook", "UnSubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }
        /// <summary>
        /// Accepts a token only when the header sequence number equals OrderSequenceNo, the error
        /// id is SUCCESSFUL and the trimmed client id in the reply equals the current client. Other
        /// sequence numbers are ignored; a failed reply writes an error and leaves tokenRecieved
        /// false, so the waiting loop runs on to its timeout.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the call without blocking; the waiting click handler's
                    // DoEvents loop is what lets it run.
                    this.BeginInvoke(new ORSResp(ITS_Token_Received), data);
                    return;
                }

                RANDOM_TOKEN_GEN_RESP pstrctRANDOM_TOKEN_GEN_RESP = new RANDOM_TOKEN_GEN_RESP();
                // Read with RawDeserialize from offset 0 and twiddled before any field is used.
                pstrctRANDOM_TOKEN_GEN_RESP = (RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, pstrctRANDOM_TOKEN_GEN_RESP.GetType());
                pstrctRANDOM_TOKEN_GEN_RESP.Twiddle();

                if (pstrctRANDOM_TOKEN_GEN_RESP.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (pstrctRANDOM_TOKEN_GEN_RESP.RespHeader.ErrorId == (short)clsConstantsEnums.EnumErrorIds.SUCCESSFUL)
                    {
                        string CustomerID = String.Empty;

                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            CustomerID = txtClientId.Text.Trim();
                        }
                        else
                        {
                            CustomerID = clsVariables.gstrClientId;
                        }

                        // The padded char array is trimmed first, so trailing spaces do not affect
                        // the match.
                        if (new string(pstrctRANDOM_TOKEN_GEN_RESP.ClientId).Trim() == CustomerID)
                        {
                            tokenRecieved = true;
                            RandomTokenGen = pstrctRANDOM_TOKEN_GEN_RESP.Token;
                        }
                        else
                        {
                            lblErrMsg.Text = "Problem in token generation.Contact system admin.";
                            // Either failure re-enables btnPrevTrail and makes the label visible.
                            btnPrevTrail.Enabled = true;
                            lblErrMsg.Visible = true;
                        }
                    }
                    else
                    {
                        lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        btnPrevTrail.Enabled = true;
                        lblErrMsg.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPRequestBook", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONCRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW, string.Empty, clsConstantsEnums.EnumRequestType.POSITION);
            }
        }
        #endregion

        /// <summary>
        /// Any mouse move over the form clears the status line, so an error stays only until the
        /// pointer moves.
        /// </summary>
        private void frmQuickSIPRequestBook_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = "";
        }

        /// <summary>
        /// Same clearing while the pointer is over the label itself, since the form's MouseMove
        /// does not fire over a child control.
        /// </summary>
        private void lblErrMsg_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = "";
        }

        /// <summary>
        /// Disposes the components container, which owns both timers, and then the base form.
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
        /// Designer layout. Go and Reset share position 727,8 and only one is visible at a time;
        /// Reset, the client box and its label start hidden until a reply or Load shows them. Go is
        /// the AcceptButton and Close the CancelButton, so Enter queries and Esc closes; both
        /// timers tick every 15000 ms and start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.dtTPToDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.dtTPStartDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.cboSIPStatus = new System.Windows.Forms.ComboBox();
            this.lblToDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblSIPStatus = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.fpsSIPReqBook = new FarPoint.Win.Spread.FpSpread();
            this.fpsSIPReqBookSheet = new FarPoint.Win.Spread.SheetView();
            this.btnOrderDet = new System.Windows.Forms.Button();
            this.btnPrevTrail = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnViewDet = new System.Windows.Forms.Button();
            this.tmUnload = new System.Windows.Forms.Timer(this.components);
            this.tmrDataNotFound = new System.Windows.Forms.Timer(this.components);
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqBookSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnReset);
            this.panel1.Controls.Add(this.txtClientId);
            this.panel1.Controls.Add(this.lblClientId);
            this.panel1.Controls.Add(this.dtTPToDate);
            this.panel1.Controls.Add(this.dtTPStartDate);
            this.panel1.Controls.Add(this.cboSIPStatus);
            this.panel1.Controls.Add(this.lblToDate);
            this.panel1.Controls.Add(this.lblStartDate);
            this.panel1.Controls.Add(this.lblSIPStatus);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Location = new System.Drawing.Point(4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(888, 46);
            this.panel1.TabIndex = 117;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(727, 8);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(72, 24);
            this.btnReset.TabIndex = 129;
            this.btnReset.Text = "&Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(625, 10);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(84, 21);
            this.txtClientId.TabIndex = 3;
            this.txtClientId.Visible = false;
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            this.txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientId_KeyPress);
            this.txtClientId.Enter += new System.EventHandler(this.txtClientId_Enter);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Location = new System.Drawing.Point(569, 13);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(52, 13);
            this.lblClientId.TabIndex = 127;
            this.lblClientId.Text = "ClientId";
            this.lblClientId.Visible = false;
            // 
            // dtTPToDate
            // 
            this.dtTPToDate.AllowDrop = true;
            this.dtTPToDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtTPToDate.Checked = false;
            this.dtTPToDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTPToDate.ForeColorDisabled = System.Drawing.Color.Transparent;
            this.dtTPToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTPToDate.Location = new System.Drawing.Point(464, 10);
            this.dtTPToDate.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dtTPToDate.MinDate = new System.DateTime(1899, 12, 31, 0, 0, 0, 0);
            this.dtTPToDate.Name = "dtTPToDate";
            this.dtTPToDate.Size = new System.Drawing.Size(101, 21);
            this.dtTPToDate.TabIndex = 2;
            this.dtTPToDate.Value = new System.DateTime(2013, 10, 14, 0, 0, 0, 0);
            // 
            // dtTPStartDate
            // 
            this.dtTPStartDate.AllowDrop = true;
            this.dtTPStartDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtTPStartDate.Checked = false;
            this.dtTPStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTPStartDate.ForeColorDisabled = System.Drawing.Color.Transparent;
            this.dtTPStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTPStartDate.Location = new System.Drawing.Point(296, 10);
            this.dtTPStartDate.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dtTPStartDate.MinDate = new System.DateTime(1899, 12, 31, 0, 0, 0, 0);
            this.dtTPStartDate.Name = "dtTPStartDate";
            this.dtTPStartDate.Size = new System.Drawing.Size(99, 21);
            this.dtTPStartDate.TabIndex = 1;
            this.dtTPStartDate.Value = new System.DateTime(2013, 10, 14, 0, 0, 0, 0);
            // 
            // cboSIPStatus
            // 
            this.cboSIPStatus.FormattingEnabled = true;
            this.cboSIPStatus.Location = new System.Drawing.Point(79, 10);
            this.cboSIPStatus.Name = "cboSIPStatus";
            this.cboSIPStatus.Size = new System.Drawing.Size(138, 21);
            this.cboSIPStatus.TabIndex = 0;
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new System.Drawing.Point(403, 14);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(51, 13);
            this.lblToDate.TabIndex = 128;
            this.lblToDate.Text = "To Date";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(221, 14);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(66, 13);
            this.lblStartDate.TabIndex = 126;
            this.lblStartDate.Text = "Start Date";
            // 
            // lblSIPStatus
            // 
            this.lblSIPStatus.AutoSize = true;
            this.lblSIPStatus.Location = new System.Drawing.Point(3, 14);
            this.lblSIPStatus.Name = "lblSIPStatus";
            this.lblSIPStatus.Size = new System.Drawing.Size(67, 13);
            this.lblSIPStatus.TabIndex = 125;
            this.lblSIPStatus.Text = "SIP Status";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(813, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(67, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Cl&ose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(727, 8);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(72, 24);
            this.btnGo.TabIndex = 4;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // fpsSIPReqBook
            // 
            this.fpsSIPReqBook.AccessibleDescription = "fpsHRTBank, Sheet1, Row 0, Column 0, ";
            this.fpsSIPReqBook.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsSIPReqBook.Location = new System.Drawing.Point(3, 53);
            this.fpsSIPReqBook.Name = "fpsSIPReqBook";
            this.fpsSIPReqBook.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSIPReqBookSheet});
            this.fpsSIPReqBook.Size = new System.Drawing.Size(890, 163);
            this.fpsSIPReqBook.TabIndex = 118;
            // 
            // fpsSIPReqBookSheet
            // 
            this.fpsSIPReqBookSheet.Reset();
            this.fpsSIPReqBookSheet.SheetName = "Sheet1";
            this.fpsSIPReqBookSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSIPReqBookSheet.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsSIPReqBookSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsSIPReqBookSheet.RowHeader.Visible = false;
            this.fpsSIPReqBookSheet.Rows.Default.Height = 18F;
            this.fpsSIPReqBookSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnOrderDet
            // 
            this.btnOrderDet.Location = new System.Drawing.Point(322, 225);
            this.btnOrderDet.Name = "btnOrderDet";
            this.btnOrderDet.Size = new System.Drawing.Size(86, 24);
            this.btnOrderDet.TabIndex = 119;
            this.btnOrderDet.Text = "Order &Detail";
            this.btnOrderDet.UseVisualStyleBackColor = true;
            this.btnOrderDet.Click += new System.EventHandler(this.btnOrderDet_Click);
            // 
            // btnPrevTrail
            // 
            this.btnPrevTrail.Location = new System.Drawing.Point(787, 225);
            this.btnPrevTrail.Name = "btnPrevTrail";
            this.btnPrevTrail.Size = new System.Drawing.Size(94, 24);
            this.btnPrevTrail.TabIndex = 125;
            this.btnPrevTrail.Text = "Previous &Trail";
            this.btnPrevTrail.UseVisualStyleBackColor = true;
            this.btnPrevTrail.Click += new System.EventHandler(this.btnPrevTrail_Click);
            // 
            // btnPause
            // 
            this.btnPause.Location = new System.Drawing.Point(719, 225);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(57, 24);
            this.btnPause.TabIndex = 124;
            this.btnPause.Text = "&Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(651, 225);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(57, 24);
            this.btnStart.TabIndex = 123;
            this.btnStart.Text = "&Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(583, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(57, 24);
            this.btnCancel.TabIndex = 122;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(515, 225);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(57, 24);
            this.btnModify.TabIndex = 121;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnViewDet
            // 
            this.btnViewDet.Location = new System.Drawing.Point(419, 225);
            this.btnViewDet.Name = "btnViewDet";
            this.btnViewDet.Size = new System.Drawing.Size(85, 24);
            this.btnViewDet.TabIndex = 120;
            this.btnViewDet.Text = "&View Details";
            this.btnViewDet.UseVisualStyleBackColor = true;
            this.btnViewDet.Click += new System.EventHandler(this.btnViewDet_Click);
            // 
            // tmUnload
            // 
            this.tmUnload.Interval = 15000;
            this.tmUnload.Tick += new System.EventHandler(this.tmUnload_Tick);
            // 
            // tmrDataNotFound
            // 
            this.tmrDataNotFound.Interval = 15000;
            this.tmrDataNotFound.Tick += new System.EventHandler(this.tmrDataNotFound_Tick);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(6, 234);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 126;
            this.lblErrMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrMsg_MouseMove);
            // 
            // frmQuickSIPRequestBook
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(892, 258);
            this.ControlBox = false;
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnOrderDet);
            this.Controls.Add(this.btnPrevTrail);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnViewDet);
            this.Controls.Add(this.fpsSIPReqBook);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Name = "frmQuickSIPRequestBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Quick SIP Request Book";
            this.Load += new System.EventHandler(this.frmQuickSIPRequestBook_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmQuickSIPRequestBook_FormClosed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmQuickSIPRequestBook_MouseMove);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqBookSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
