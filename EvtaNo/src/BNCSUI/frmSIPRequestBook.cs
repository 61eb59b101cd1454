/*
 * Shows a client's SIP baskets in a FarPoint grid and lets the user act on the selected row. Go
 * builds a view request and sends it through the MDI form. Replies arrive as socket events and are
 * marshalled onto the UI thread. A header reply sizes the grid and resets the row counter, and
 * each basket reply then fills one row. Start, Pause and Cancel send a status change whose
 * successful reply re-runs Go, while View Details, Order Detail and Previous Trail open other
 * forms after waiting in DoEvents loops for a details reply or a token; the tmUnload timer guards
 * pending requests.
 */
#region NameSpaces

using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using RaldeVia.MiraVex;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System.Text.RegularExpressions;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This class is used to create SIP Request Book window.
    /// </summary>
    public class frmSIPRequestBook : System.Windows.Forms.Form
    {
        /// <summary>
        /// Last details reply with SeqNo 124, stored by
        /// TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received and read by btnViewDet_Click. It keeps its
        /// value between clicks, so a click whose wait ends without a reply reads the previous
        /// reply, or the default structure if none has come yet.
        /// </summary>
        InteractiveStructure.VIEW_BASKET_DETAILS_SIP_RESP SIPDetailsResponse;
        public clsConstantsEnums.EnumSIPRequestType SIPType;

        #region Variable Declarations
        #region constants

        /// <summary>
        /// Socket whose reply events this form listens to. Only the socket constructor sets it.
        /// SubscribeEvents and UnsubscribeEvents use it without a null check, while the token
        /// subscribe methods check it first.
        /// </summary>
        private clsSocketLayer lobjSocket;
        /// <summary>
        /// Controller of the current client, set by PopulateControllerId and padded to 12
        /// characters into each view request. It stays null until a lookup assigns it.
        /// </summary>
        private string ControllerId = null;

        /// <summary>
        /// Grid row that the next basket reply is written to. The header reply sets it back to 0,
        /// and each basket reply writes row BasketCount and then adds one, so the header must
        /// arrive before the rows it announces.
        /// </summary>
        int BasketCount = 0;
        /// <summary>
        /// Basket count from the last header reply; it is used only to size the grid.
        /// </summary>
        int NoOfSIPBaskets = 0;

        /// <summary>
        /// Number format for the Upper Cap column on non-amount rows: two decimals, with
        /// 999999999999.99 as the largest value. InitializeSpread creates it at load.
        /// </summary>
        FarPoint.Win.Spread.CellType.NumberCellType AmountFormat;
        #endregion constants

        /// <summary>
        /// ITS_Token_Received ignores any token reply whose header SeqNo differs from this value,
        /// so a late reply to an earlier click cannot end a newer wait.
        /// </summary>
        short OrderSequenceNo;  //to be stored when tokenGen structure is sent
        /// <summary>
        /// Token from the last accepted token reply. It is reset to 0 before each token request and
        /// passed to frmSIPRequestOrders when the token path opens that form.
        /// </summary>
        long RandomTokenGen = 0;
        /// <summary>
        /// Ends the token wait loops in btnOrderDet_Click and btnPrevTrail_Click.
        /// ITS_Token_Received sets it for a good token and for a rejected one alike; the callers
        /// tell the two apart by whether lblErrMsg holds text.
        /// </summary>
        bool tokenRecieved = false;

        #region constants
        /// <summary>
        /// Column names used as keys into fpsSIPReqBookSheet.Columns wherever the grid is read or
        /// written. A key that matches no column makes the lookup fail and the handler's catch logs
        /// it, so these names must agree with the layout loaded in InitializeSpread. colStartDate
        /// is also the caption of lblStartDate.
        /// </summary>
        private const string colDate = "Date";
        private const string colSIPName = "SIP Name";
        private const string colRefNo = "Reference No.";
        private const string colType = "Type";
        private const string colFrequency = "Frequency";
        private const string colPeriod = "Period(Month)";
        private const string colStatus = "Status";
        private const string colStartDate = "Start Date";
        private const string colNextDate = "Next Date";
        private const string colEndDate = "End Date";
        private const string colUpperCap = "Upper Cap";
        private const string colFacilitator = "Facilitator";
        private const string colSettType = "Sett.Type";
        #endregion constants
        #endregion Variable Declarations

        #region ControlCreationParameters

        /// <summary>
        /// Grid control; EnableDisableControls switches it on and off together with the action
        /// buttons.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpsSIPReqBook;
        /// <summary>
        /// The grid's single sheet. Every cell read and write in this class goes through it.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpsSIPReqBookSheet;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label lblToDate;
        private Label lblStartDate;
        private Label lblSIPStatus;
        private Button btnClose;
        private Button btnGo;
        private ComboBox cboSIPStatus;
        private Button btnViewDet;
        private Button btnModify;
        private Button btnCancel;
        private Button btnStart;
        private Button btnPause;
        private Button btnPrevTrail;
        private Button btnOrderDet;
        private Button btnReset;
        private Label lblErrMsg;
        private Label lblPassword;
        private TextBox txtPassword;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtTPToDate;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtTPStartDate;

        #endregion ControlCreationParameters

        #region Class Override Functions

        /// <summary>
        /// Adds one extended style bit to the base creation parameters so that Windows paints the
        /// form and all its child controls in one composited pass. This reduces flicker while the
        /// grid and buttons repaint. All other base parameters are kept unchanged.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Callers of this getter must hold unmanaged-code permission; the demand is checked
            // each time the property is read.
            [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion Class Override Functions

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public frmSIPRequestBook()
        {
            // Builds the controls without a socket. The socket constructor is the one that gives
            // SubscribeEvents something to attach to.
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the socket so that SubscribeEvents, run from the Load handler, can attach the
        /// reply handlers.
        /// </summary>
        public frmSIPRequestBook(clsSocketLayer socket)
        {
            InitializeComponent();
            lobjSocket = socket;
        }
        #endregion
        /// <summary>
        /// Started after each view or status request with a 15000 ms interval. If it ticks before a
        /// reply handler stops it, tmUnload_Tick asks whether to keep waiting.
        /// </summary>
        Timer tmUnload;
        /// <summary>
        /// Timeout for the details wait in SendSIPDetailsRequest, also 15000 ms. Its Enabled flag
        /// is one of the two conditions that keep that wait loop running.
        /// </summary>
        Timer tmrDataNotFound;

        #region Events

        /// <summary>
        /// This event handler called while loadiing the form.It loads all the controls and basket details in the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSIPRequestBook_Load(object sender, System.EventArgs e)
        {
            // Runs once when the form loads. It applies the shared window settings and position,
            // attaches the socket handlers, formats the grid and fills the filters. Any exception
            // is logged and the form stays open.
            try
            {
                // GetFormSettings takes the form by ref, which needs a variable of type Form
                // rather than this.
                Form lbase = this;

                //Get form settings from the base
                clsUICommon.GetFormSettings(ref lbase, clsConstantsEnums.EnumFormWindowType.MDICHILDTITLEBAR);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center); //Position of the form

                // Handlers are attached before any request can be sent, so no reply to this form's
                // requests arrives without a listener.
                SubscribeEvents();

                // InitializeSpread runs first because it builds AmountFormat, which basket replies
                // need for non-amount rows.
                InitializeSpread();
                PopualteControls();
                // No request is pending at load, so the timeout timer stays off.
                tmUnload.Enabled = false;

                // A user of type 'T' picks the client in txtClientId, which the designer hides.
                // Other users work on clsVariables.gstrClientId.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    txtClientId.Visible = true;
                    lblClientId.Visible = true;
                    txtClientId.Enabled = true;
                }


                // For two organisation values the shared password helper is applied to the
                // password label and box. The Order Detail and Previous Trail handlers check that
                // password later.
                if ("AXIS" == clsVariables.gstrOrganisation || "FENSANOR" == clsVariables.gstrOrganisation)
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "frmSIPRequestBook_Load", ex);
            }
        }

        #endregion Events

        #region SubscribeEvents

        private void SubscribeEvents()
        {
            try
            {
                lobjSocket.TC_INT_VIEW_BASKET_SIP_HDR_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(TC_INT_VIEW_BASKET_SIP_HDR_RESP_Received);
                lobjSocket.TC_INT_VIEW_EQU_BASKET_SIP_RESP_Receieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_VIEW_EQU_BASKET_SIP_RESP_Receieved);
                lobjSocket.TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received);

                lobjSocket.TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "SubscribeEvents", ex);
            }

        }
        #endregion SubscribeEvents

        #region Methods

        /// <summary>
        ///This method is called to Initialize spread columns based on saved configuration
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                // The column layout comes from settings saved under the key SIPRequestBook.
                SettingsManager.LoadFarPointColumnSettting(this.fpsSIPReqBookSheet, "SIPRequestBook");
                fpsSIPReqBook.AllowColumnMove = false;

                AmountFormat = new FarPoint.Win.Spread.CellType.NumberCellType();
                AmountFormat.DecimalPlaces = 2;
                // Twelve integer digits with two decimals is the largest Upper Cap this cell type
                // accepts.
                AmountFormat.MaximumValue = 999999999999.99;
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "InitializeSpread", ex);
            }
        }

        /// <summary>
        /// Fills the status filter and sets both dates to now. It then finds the controller for the
        /// current client, leaving only Go enabled.
        /// </summary>
        private void PopualteControls()
        {
            try
            {
                string ClientId = string.Empty;

                // With an empty status map the combo stays unbound and has nothing to pick.
                if (clsConstantsEnums.dictSIPStatusMap.Count > 0)
                {
                    cboSIPStatus.DataSource = new BindingSource(clsConstantsEnums.dictSIPStatusMap, null);
                    // Keys are the display texts and values are the status codes. btnGo_Click
                    // looks the chosen text up in dictSIPStatusMap again rather than reading
                    // SelectedValue.
                    cboSIPStatus.DisplayMember = "Key";
                    cboSIPStatus.ValueMember = "Value";
                    // The first map entry is the default filter.
                    cboSIPStatus.SelectedIndex = 0;
                }

                dtTPStartDate.Value = System.DateTime.Now;
                dtTPToDate.Value = System.DateTime.Now;

                // At load a trader's txtClientId has no text yet, so a trader's real controller is
                // found later in btnGo_Click.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    ClientId = txtClientId.Text.Trim();
                }
                else
                {
                    ClientId = clsVariables.gstrClientId;
                }

                PopulateControllerId(ClientId);
                // The grid and action buttons start disabled until basket rows arrive; Go starts
                // enabled.
                EnableDisableControls(false, true);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "PopualteControls", ex);

            }
        }

        /// <summary>
        /// The first flag switches the grid and the seven action buttons, and the second switches
        /// Go alone. Callers pass (false, false) while a request is pending, (false, true) when
        /// there are no rows, and (true, true) after rows or a result arrive. btnReset, the client
        /// box and the password box are not touched here.
        /// </summary>
        public void EnableDisableControls(bool Enable, bool GoEnable)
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

        /// <summary>
        /// Sets ControllerId for the client: PopualteControls calls it at load, btnGo_Click for
        /// the client typed by then.
        /// </summary>
        private void PopulateControllerId(string ClientId)
        {
            // Looks up CM_CONTROLLER_ID in CLIENT_MASTER first. When that gives no rows or no
            // table, it looks in REMOTE_CLIENT_MASTER. Single quotes in the id are doubled for the
            // SQL literal, so a'b becomes a''b.
            string strSQLQuery = string.Empty;
            DataTable datatable = new DataTable();

            strSQLQuery = "Select CM_CONTROLLER_ID from CLIENT_MASTER where CM_ENTITY_ID = '" + ClientId.Trim().Replace("'", "''") + "'";
            datatable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLQuery);

            if (datatable != null)
            {
                if (datatable.Rows.Count > 0)
                {
                    // When several rows match, each one overwrites ControllerId, so the last row
                    // read wins.
                    foreach (DataRow datarow in datatable.Rows)
                    {
                        ControllerId = datarow["CM_CONTROLLER_ID"].ToString();
                    }
                }
                else
                {
                    // Fallback table for a client with no row in CLIENT_MASTER.
                    strSQLQuery = "Select CM_CONTROLLER_ID from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + ClientId.Trim().Replace("'", "''") + "'";
                    datatable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLQuery);

                    if (datatable != null)
                    {
                        if (datatable.Rows.Count > 0)
                        {
                            foreach (DataRow datarow in datatable.Rows)
                            {
                                ControllerId = datarow["CM_CONTROLLER_ID"].ToString();
                            }
                        }
                        else
                        {
                            // No row in either table gives controller id "0", which Go then sends
                            // padded to 12 characters.
                            ControllerId = "0";
                        }
                    }
                }
            }
            else
            {
                // A null table from the first query also falls back to REMOTE_CLIENT_MASTER. If
                // this second query gives null too, ControllerId keeps whatever value it had
                // before the call.
                strSQLQuery = "Select CM_CONTROLLER_ID from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + ClientId.Trim().Replace("'", "''") + "'";
                datatable = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLQuery);
                if (datatable != null)
                {
                    if (datatable.Rows.Count > 0)
                    {
                        foreach (DataRow datarow in datatable.Rows)
                        {
                            ControllerId = datarow["CM_CONTROLLER_ID"].ToString();
                        }
                    }
                    else
                    {
                        ControllerId = "0";
                    }
                }
            }
        }

        #endregion Methods

        #region Events
        #region btnClose_Click

        /// <summary>
        /// Stops the timeout first so no tick can raise its prompt during teardown, then releases
        /// the form through UnloadForm.
        /// </summary>
        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            tmUnload.Enabled = false;
            UnloadForm();
        }

        #endregion btnClose_Click

        /// <summary>
        /// Validates the filters, clears the grid and sends one view request. The rows come back
        /// through the header and basket reply handlers. RefreshOrderBook also calls this after a
        /// successful status change, using the filters as they stand.
        /// </summary>
        private void btnGo_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // A trader must name a valid client. Client_Validation returns a flag and a
                // message text, and the combination of the two decides whether to inform, stop
                // with an error, or go on.
                lblErrMsg.Text = "";
                string clientName = string.Empty;
                bool blnValidate = false;

                //To Validate ClientId in case of Trader
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (txtClientId.Text.Trim() != "")
                    {
                        blnValidate = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref clientName);

                        //validation message from DB
                        if (blnValidate == true && clientName != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(clientName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Invalid with no message: a generic error is shown and the grid goes back
                        // to 10 blank rows.
                        if (blnValidate == false && clientName == string.Empty)
                        {
                            txtClientId.Enabled = true;
                            lblErrMsg.Text = "Please enter a valid client id";
                            fpsSIPReqBookSheet.Rows.Clear();
                            fpsSIPReqBookSheet.RowCount = 10;
                            return;
                        }

                        // Invalid with a message: the message goes to lblErrMsg and the grid is
                        // left as it is.
                        if (blnValidate == false && clientName != string.Empty)
                        {
                            lblErrMsg.Text = clientName;
                            return;
                        }

                        lblErrMsg.Text = "";
                        // The controller is looked up again for the typed client, because the one
                        // found at load belongs to the id current then.
                        PopulateControllerId(txtClientId.Text);
                    }

                    else
                    {
                        lblErrMsg.Text = "Please enter the Client Id";
                        fpsSIPReqBookSheet.Rows.Clear();
                        fpsSIPReqBookSheet.RowCount = 10;
                        return;
                    }
                }

                // Both date checks compare full DateTime values, including time of day.
                if (dtTPToDate.Value > System.DateTime.Now)
                {
                    lblErrMsg.Text = "To Date cannot be greater than Current date";
                    dtTPToDate.Focus();
                    return;
                }
                if (dtTPStartDate.Value > dtTPToDate.Value)
                {
                    lblErrMsg.Text = "From Date cannot be greater than To date";
                    dtTPToDate.Focus();
                    return;
                }

                // The grid is reset to 10 empty rows before sending, so rows from the previous
                // query do not remain.
                fpsSIPReqBookSheet.Rows.Clear();
                fpsSIPReqBookSheet.RowCount = 10;

                byte[] buffer;
                string strExchId = string.Empty;
                InteractiveStructure.VIEW_BASKET_SIP_REQ struct_VIEW_BASKET_SIP_REQ = new InteractiveStructure.VIEW_BASKET_SIP_REQ();

                // With both exchange flags set, the NSE id is used. With neither, strExchId stays
                // empty and is padded to six spaces. For example, gblnBSE alone gives "BSE" padded
                // to six characters.
                if (clsVariables.gblnBSE && clsVariables.gblnNSE)
                {
                    strExchId = "NSE";
                }

                else if (clsVariables.gblnBSE)
                {
                    strExchId = "BSE";
                }

                else if (clsVariables.gblnNSE)
                {
                    strExchId = "NSE";
                }

                struct_VIEW_BASKET_SIP_REQ.IntReqHeader.ExcgId = strExchId.PadRight(6).ToCharArray();
                // MsgLength is the marshalled size of the whole request structure, header
                // included, cast to short.
                struct_VIEW_BASKET_SIP_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(struct_VIEW_BASKET_SIP_REQ);
                struct_VIEW_BASKET_SIP_REQ.IntReqHeader.Segment = "E".ToCharArray();
                // The view request carries SeqNo 123, the same number the status change request
                // uses. The basket reply handlers do not check it.
                struct_VIEW_BASKET_SIP_REQ.IntReqHeader.SeqNo = 123;
                // UserId must be numeric text. Otherwise Convert.ToInt32 throws, and the catch
                // logs it before anything is sent.
                struct_VIEW_BASKET_SIP_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                struct_VIEW_BASKET_SIP_REQ.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();

                struct_VIEW_BASKET_SIP_REQ.IntReqHeader.InternalTransCode = -5322;

                // BasketRefId stays 0 for the list request. SendSIPDetailsRequest is where a real
                // reference id is sent.
                struct_VIEW_BASKET_SIP_REQ.BasketRefId = 0;
                // Traders send the typed client id and others send the logged-in client. The same
                // choice is repeated in every request this form builds.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    struct_VIEW_BASKET_SIP_REQ.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                }
                else
                {
                    struct_VIEW_BASKET_SIP_REQ.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }
                struct_VIEW_BASKET_SIP_REQ.ControllerId = ControllerId.PadRight(12).ToCharArray();
                // Dates go as dd-MM-yyyy, which is ten characters, padded to eleven.
                struct_VIEW_BASKET_SIP_REQ.fromDate = dtTPStartDate.Value.ToString("dd-MM-yyyy").PadRight(11).ToCharArray();
                struct_VIEW_BASKET_SIP_REQ.toDate = dtTPToDate.Value.ToString("dd-MM-yyyy").PadRight(11).ToCharArray();
                if (clsConstantsEnums.dictSIPStatusMap.ContainsKey(cboSIPStatus.Text.Trim()))
                {
                    // The status code of the chosen status (dictSIPStatusRevMap); All has none and
                    // sends NUL, as does a status text not in the map.
                    struct_VIEW_BASKET_SIP_REQ.SIPStatus = clsConstantsEnums.dictSIPStatusRevMap.FirstOrDefault(p => p.Value == clsConstantsEnums.dictSIPStatusMap[cboSIPStatus.Text.Trim()]).Key?[0] ?? '\0';
                }

                // The filled structure is passed through Twiddle just before serialization. Every
                // request and reply in this class follows that same order.
                struct_VIEW_BASKET_SIP_REQ.Twiddle();
                buffer = clsBALCommon.RawSerialize(struct_VIEW_BASKET_SIP_REQ);

                clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                // From here until a reply or the timer prompt, Go and the action buttons are
                // disabled while tmUnload counts its 15000 ms.
                tmUnload.Enabled = true;
                tmUnload.Start();

                EnableDisableControls(false, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "btnGo_Click", ex);
            }
        }

        /// <summary>
        /// This method is used to close the form and release grid object from memory
        /// </summary>
        public void UnloadForm()
        {
            // Detaches the socket handlers, tells the MDI form to release this form, closes it and
            // clears the MDI's reference. Close raises FormClosed, which repeats the same release
            // steps. Removing handlers that are already removed has no effect.
            try
            {
                UnsubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);

                clsMain.gobjFrmMdi.ReleaseMyForm(this);

                #region Releasing the memory

                this.Close();
                clsMain.gobjFrmMdi.gobjfrmSipRequestBook = null;
                #endregion Releasing the memory
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "UnloadForm", ex);
            }
        }


        #endregion Events

        #region UnsubscribeEvents

        /// <summary>
        /// Mirror of SubscribeEvents, called from both UnloadForm and the FormClosed handler.
        /// </summary>
        private void UnsubscribeEvents()
        {
            try
            {
                lobjSocket.TC_INT_VIEW_BASKET_SIP_HDR_RESP_Received -= TC_INT_VIEW_BASKET_SIP_HDR_RESP_Received;
                lobjSocket.TC_INT_VIEW_EQU_BASKET_SIP_RESP_Receieved -= TC_INT_VIEW_EQU_BASKET_SIP_RESP_Receieved;
                lobjSocket.TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received -= TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received;
                lobjSocket.TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received -= TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "UnsubscribeEvents", ex);
            }
        }
        #endregion UnsubscribeEvents

        #region Receive Events

        /// <summary>
        /// Handles the header of a view reply, which can be raised on the socket's thread. Invoke
        /// runs this same method again on the UI thread and waits for it, and the first call then
        /// returns, so only the second call touches controls.
        /// </summary>
        private void TC_INT_VIEW_BASKET_SIP_HDR_RESP_Received(byte[] byteReceived)
        {
            try
            {
                // This is need to handle the Multi-Thread call back
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_VIEW_BASKET_SIP_HDR_RESP_Received), byteReceived);
                    return;
                }

                InteractiveStructure.VIEW_BASKET_SIP_HDR_RESP struct_VIEW_BASKET_HDR_RESP = new InteractiveStructure.VIEW_BASKET_SIP_HDR_RESP();
                struct_VIEW_BASKET_HDR_RESP = StructureFactory<InteractiveStructure.VIEW_BASKET_SIP_HDR_RESP>.GetStructure(byteReceived);
                struct_VIEW_BASKET_HDR_RESP.Twiddle();

                // ErrorId -2 is reported as no data, and any other non-zero value as a general
                // error. Either way Go is enabled again and the timer is stopped.
                if (struct_VIEW_BASKET_HDR_RESP.IntRespHeader.ErrorId != 0)
                {
                    if (struct_VIEW_BASKET_HDR_RESP.IntRespHeader.ErrorId == -2)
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
                    NoOfSIPBaskets = struct_VIEW_BASKET_HDR_RESP.NoOfRecords;

                    // Row count rules: 0 baskets gives the no-data message, 1 to 7 gives a fixed
                    // 10 rows, and 8 or more gives the count plus 2. For example, 12 baskets give
                    // 14 rows.
                    if (NoOfSIPBaskets == 0)
                    {
                        lblErrMsg.Text = "No data found";
                        EnableDisableControls(false, true);
                        tmUnload.Enabled = false;
                    }
                    else if (NoOfSIPBaskets < 8)
                    {
                        // For a non-empty list the timer keeps running; the first basket reply
                        // stops it.
                        fpsSIPReqBookSheet.RowCount = 10;
                    }
                    else
                    {
                        fpsSIPReqBookSheet.RowCount = NoOfSIPBaskets + 2;
                    }
                }
                // Reset in every case, including errors, so the next basket rows start at row 0.
                BasketCount = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "TC_INT_VIEW_BASKET_SIP_HDR_RESP_Received", ex);
            }
        }

        /// <summary>
        /// Writes one basket per reply to grid row BasketCount. The timer is stopped as soon as the
        /// reply is parsed, whatever its ErrorId.
        /// </summary>
        private void TC_INT_VIEW_EQU_BASKET_SIP_RESP_Receieved(byte[] byteReceived)
        {
            try
            {
                // This is need to handle the Multi-Thread call back
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_VIEW_EQU_BASKET_SIP_RESP_Receieved), byteReceived);
                    return;
                }
                InteractiveStructure.VIEW_BASKET_SIP_RESP struct_VIEW_BASKET_RESP = new InteractiveStructure.VIEW_BASKET_SIP_RESP();
                struct_VIEW_BASKET_RESP = StructureFactory<InteractiveStructure.VIEW_BASKET_SIP_RESP>.GetStructure(byteReceived);
                struct_VIEW_BASKET_RESP.Twiddle();

                tmUnload.Enabled = false;

                // An error here enables the grid and buttons, unlike the header's error path, so
                // rows already written stay usable.
                if (struct_VIEW_BASKET_RESP.IntRespHeader.ErrorId != 0)
                {
                    if (struct_VIEW_BASKET_RESP.IntRespHeader.ErrorId == -2)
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

                // Empty date fields are skipped. Others are parsed with Convert.ToDateTime and
                // shown as dd MMM yyyy in upper case. A text that does not parse ends this handler
                // in the catch, before BasketCount moves on.
                if (clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.CreatedDate) != String.Empty)
                {
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colDate].Index].Text = Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.CreatedDate)).ToString("dd MMM yyyy").ToUpper();
                }
                if (clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.StartDate) != String.Empty)
                {
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colStartDate].Index].Text = Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.StartDate)).ToString("dd MMM yyyy").ToUpper();
                }

                if (clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.NextDate) != String.Empty)
                {
                    // A NextDate that begins with '-' is shown as received instead of being parsed
                    // as a date.
                    if (clsBALCommon.gobjclsFunction.getString((struct_VIEW_BASKET_RESP.BasketDetails.NextDate)).Substring(0, 1) != "-")
                    {
                        fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colNextDate].Index].Text = Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.NextDate)).ToString("dd MMM yyyy").ToUpper();
                    }
                    else
                    {
                        fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colNextDate].Index].Text = clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.NextDate);
                    }
                }

                if (clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.EndDate) != String.Empty)
                {
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colEndDate].Index].Text = Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.EndDate)).ToString("dd MMM yyyy").ToUpper();
                }

                fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colSIPName].Index].Text = clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.BasketName).Trim();
                // Period is stored as a cell value. btnModify_Click reads it back through Value,
                // while the other handlers read Text.
                fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colPeriod].Index].Value = struct_VIEW_BASKET_RESP.BasketDetails.Period;
                fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colFacilitator].Index].Text = clsBALCommon.gobjclsFunction.getString(struct_VIEW_BASKET_RESP.BasketDetails.FacilitatorCode).Trim();
                // AccType is turned into its display text by the shared settlement-type helper.
                fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colSettType].Index].Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(struct_VIEW_BASKET_RESP.BasketDetails.AccType).Trim();
                // SIPType 'A' rows show NA in Upper Cap, and other rows show the cap in
                // AmountFormat. The cell type is set on the whole column, so after each reply the
                // column follows that row's type.
                if (struct_VIEW_BASKET_RESP.BasketDetails.SIPType.ToString() == "A")      //SIP Type AMOUNT
                {
                    fpsSIPReqBookSheet.Columns[fpsSIPReqBookSheet.Columns[colUpperCap].Index].CellType = clsBALCommon.textCellType;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colUpperCap].Index].Text = "NA";
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colUpperCap].Index].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                }
                else
                {
                    fpsSIPReqBookSheet.Columns[fpsSIPReqBookSheet.Columns[colUpperCap].Index].CellType = AmountFormat;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colUpperCap].Index].Value = struct_VIEW_BASKET_RESP.BasketDetails.UpperCap;
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colUpperCap].Index].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                }
                // The reference number is the key that every action button reads back from the
                // grid before it sends or opens anything.
                fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colRefNo].Index].Value = struct_VIEW_BASKET_RESP.BasketDetails.BasketRefId;
                // The frequency code is looked up with the reverse map's indexer, so an unknown
                // code throws. Status and type below check ContainsKey first and leave the cell
                // blank on a miss.
                fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colFrequency].Index].Text = clsConstantsEnums.dictSIPFreqRevMap[struct_VIEW_BASKET_RESP.BasketDetails.Frequency.ToString()];


                if (clsConstantsEnums.dictSIPStatusRevMap.ContainsKey(struct_VIEW_BASKET_RESP.BasketDetails.Status.ToString()))
                {
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colStatus].Index].Text = clsConstantsEnums.dictSIPStatusRevMap[struct_VIEW_BASKET_RESP.BasketDetails.Status.ToString()];
                }
                if (clsConstantsEnums.dictSIPTypeRevMap.ContainsKey(struct_VIEW_BASKET_RESP.BasketDetails.SIPType.ToString()))
                {
                    fpsSIPReqBookSheet.Cells[BasketCount, fpsSIPReqBookSheet.Columns[colType].Index].Text = clsConstantsEnums.dictSIPTypeRevMap[struct_VIEW_BASKET_RESP.BasketDetails.SIPType.ToString()];
                }
                // The target row advances only after the whole row is written.
                BasketCount++;

                // Each reply re-enables the controls, so rows can be selected while later rows are
                // still arriving.
                EnableDisableControls(true, true);
                // For a trader, Go is swapped for Reset and the client box is locked, so the rows
                // shown stay tied to one client until Reset.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    btnReset.Enabled = true;
                    btnReset.Visible = true;
                    btnGo.Visible = false;
                    txtClientId.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "TC_INT_VIEW_EQU_BASKET_SIP_RESP_Receieved", ex);
            }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts on the grid's active row. SendSIPChangeStatusRequest checks that the row
                // holds a basket and that pausing suits its status.
                SendSIPChangeStatusRequest(fpsSIPReqBookSheet.ActiveRowIndex, clsConstantsEnums.EnumSIPBasketRequestType.PAUSE);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "btnPause_Click", ex);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts on the active row. Start is allowed only from the status whose code is P.
                SendSIPChangeStatusRequest(fpsSIPReqBookSheet.ActiveRowIndex, clsConstantsEnums.EnumSIPBasketRequestType.START);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "btnStart_Click", ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts on the active row. Cancel is allowed from the statuses whose codes are A or
                // P.
                SendSIPChangeStatusRequest(fpsSIPReqBookSheet.ActiveRowIndex, clsConstantsEnums.EnumSIPBasketRequestType.CANCEL);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "btnCancel_Click", ex);
            }
        }

        /// <summary>
        /// Validates the selected row, asks for confirmation, then sends a pause, start or cancel
        /// request for that basket. The reply arrives in
        /// TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received, which reports it and reloads the book on
        /// success.
        /// </summary>
        private void SendSIPChangeStatusRequest(int activeRow, clsConstantsEnums.EnumSIPBasketRequestType SIPRequestType)  //used to cancel,change and pause user order
        {
            try
            {
                lblErrMsg.Text = "";
                string refId = string.Empty;
                string status = string.Empty;
                string exchange = string.Empty;
                char Status = ' ';
                byte[] buffer;

                InteractiveStructure.EQU_BASKET_SIP_PAUSE_CANCEL_REQ struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ = new InteractiveStructure.EQU_BASKET_SIP_PAUSE_CANCEL_REQ();

                // Both the reference and the status are read from the cell text shown in the grid.
                refId = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text;
                status = fpsSIPReqBookSheet.Cells[activeRow, fpsSIPReqBookSheet.Columns[colStatus].Index].Text;

                if (refId == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }

                // A blank status stops the request here, whereas btnModify_Click lets a blank
                // status through without ValidateStatus.
                if (status != string.Empty)
                {
                    if (!ValidateStatus(SIPRequestType, status))
                    {
                        return;
                    }
                }
                else
                {
                    lblErrMsg.Text = "Status can not be blank.";
                    return;
                }
                int retVal = 0;
                // Start sends status 'A' and Pause sends 'P', both with the same transaction code.
                // Cancel sends the code of the basket's current status, found by reverse lookup of
                // its display text, with a different transaction code.
                if (SIPRequestType == clsConstantsEnums.EnumSIPBasketRequestType.START)
                {
                    retVal = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Start the Basket with Ref. Id. " + refId + " ?", MessageBoxIcon.Information);
                    Status = 'A';
                    struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.InternalTransCode = -5305;
                }
                else if (SIPRequestType == clsConstantsEnums.EnumSIPBasketRequestType.PAUSE)
                {
                    retVal = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Pause the Basket with Ref. " + refId + " ?", MessageBoxIcon.Information);
                    Status = 'P';
                    struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.InternalTransCode = -5305;
                }
                else if (SIPRequestType == clsConstantsEnums.EnumSIPBasketRequestType.CANCEL)
                {
                    retVal = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Cancel the Basket with Ref. " + refId + " ?", MessageBoxIcon.Information);
                    Status = clsConstantsEnums.dictSIPStatusRevMap.First(p => p.Value == status).Key[0];
                    struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.InternalTransCode = -5304;
                }

                // A confirmation result of 2 ends the method here before anything is sent, leaving
                // the controls as they were.
                if (retVal == 2)
                {
                    return;
                }
                if (clsVariables.gblnBSE && clsVariables.gblnNSE)
                {
                    exchange = "NSE";
                }

                else if (clsVariables.gblnBSE)
                {
                    exchange = "BSE";
                }

                else if (clsVariables.gblnNSE)
                {
                    exchange = "NSE";
                }

                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ);
                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.Segment = "E".ToCharArray();
                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.SeqNo = 123;
                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();

                // The reference text from the grid is converted back to the double that the
                // request field holds.
                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.BasketRefId = Convert.ToDouble(refId);
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                }
                else
                {
                    struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }
                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.SIPStatus = Status;
                // The local IP text is padded to 15 characters, the length of the longest dotted
                // IPv4 address.
                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.UserIPAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(15).ToCharArray();

                struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ.Twiddle();
                buffer = clsBALCommon.RawSerialize(struct_EQU_BASKET_SIP_PAUSE_CANCEL_REQ);

                clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                // Same pending-request state as Go: the timer runs and the action controls stay
                // off until a reply handler or the timer prompt frees them.
                tmUnload.Enabled = true;
                tmUnload.Start();

                EnableDisableControls(false, false);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "btnCancel_Click", ex);
            }

        }

        /// <summary>
        /// Maps the status display text to its code through dictSIPStatusMap and checks the code
        /// against the action. Start needs P, Pause needs A, and Cancel and Modify accept A or P.
        /// On refusal it writes the reason to lblErrMsg and returns false; for example, Pause on a
        /// basket whose code is P gives "Basket cannot be Paused in &lt;status&gt; status".
        /// </summary>
        bool ValidateStatus(clsConstantsEnums.EnumSIPBasketRequestType SIPRequestType, string status)
        {
            bool isValid = true;
            string strValidationMsg = string.Empty;

            strValidationMsg = "Basket cannot be ";
            try
            {

                switch (SIPRequestType)
                {
                    case clsConstantsEnums.EnumSIPBasketRequestType.START:
                        {
                            if (clsConstantsEnums.dictSIPStatusMap[status] != "P")
                            {
                                strValidationMsg += "Started in " + status + " status";
                                isValid = false;
                            }
                            break;
                        }
                    case clsConstantsEnums.EnumSIPBasketRequestType.PAUSE:
                        {
                            if (clsConstantsEnums.dictSIPStatusMap[status] != "A")
                            {
                                strValidationMsg += "Paused in " + status + " status";
                                isValid = false;
                            }
                            break;
                        }
                    case clsConstantsEnums.EnumSIPBasketRequestType.CANCEL:
                        {
                            if (clsConstantsEnums.dictSIPStatusMap[status] != "A" && clsConstantsEnums.dictSIPStatusMap[status] != "P")
                            {
                                strValidationMsg += "Cancelled in " + status + " status";
                                isValid = false;
                            }
                            break;
                        }
                    case clsConstantsEnums.EnumSIPBasketRequestType.MODIFY:
                        {
                            if (clsConstantsEnums.dictSIPStatusMap[status] != "A" && clsConstantsEnums.dictSIPStatusMap[status] != "P")
                            {
                                strValidationMsg += "Modified in " + status + " status";
                                isValid = false;
                            }
                            break;
                        }
                }
                if (!isValid)
                {
                    lblErrMsg.Text = strValidationMsg;
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "ValidateStatus", ex);
            }
            return isValid;
        }

        /// <summary>
        /// Response of the cancel, pause and start request
        /// </summary>
        /// <param name="byteReceived"></param>
        private void TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received(byte[] byteReceived)
        {
            // Handles the result of a pause, start or cancel request, parsed as the shared
            // error-response structure. ErrorId 0 is success. MsgCode is compared with -5394,
            // -5395 and -5396, which are paired here with cancel, pause and start wording.
            try
            {
                string StrSpotPrice = string.Empty;
                // This is need to handle the Multi-Thread call back
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received), byteReceived);
                    return;
                }

                InteractiveStructure.INT_ERRORRESPONCESEND struct_ERRORRESPONCESEND = new InteractiveStructure.INT_ERRORRESPONCESEND();
                struct_ERRORRESPONCESEND = StructureFactory<InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(byteReceived);
                struct_ERRORRESPONCESEND.Twiddle();

                StrSpotPrice = "SIP Request ";
                // On success the server text follows the fixed message, and the book is reloaded
                // through RefreshOrderBook so the new status shows. A success with any other
                // MsgCode shows no box but still reloads.
                if (struct_ERRORRESPONCESEND.IntRespHeader.ErrorId == 0)
                {
                    if (struct_ERRORRESPONCESEND.IntRespHeader.MsgCode == -5394)
                    {
                        StrSpotPrice = StrSpotPrice + "Cancelled successfully." + Environment.NewLine + struct_ERRORRESPONCESEND.ErrorMessage;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(StrSpotPrice, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (struct_ERRORRESPONCESEND.IntRespHeader.MsgCode == -5395)
                    {
                        StrSpotPrice = StrSpotPrice + "Paused successfully." + Environment.NewLine + struct_ERRORRESPONCESEND.ErrorMessage;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(StrSpotPrice, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (struct_ERRORRESPONCESEND.IntRespHeader.MsgCode == -5396)
                    {
                        StrSpotPrice = StrSpotPrice + "Started successfully." + Environment.NewLine + struct_ERRORRESPONCESEND.ErrorMessage;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(StrSpotPrice, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // The reload has already sent its request and started tmUnload when the two
                    // lines after this block run. Those lines then re-enable the controls and stop
                    // that timer.
                    RefreshOrderBook();
                }

                else
                {
                    if (struct_ERRORRESPONCESEND.IntRespHeader.MsgCode == -5394)
                    {
                        StrSpotPrice = StrSpotPrice + "could not be Cancelled." + Environment.NewLine + " Reason : " + struct_ERRORRESPONCESEND.ErrorMessage;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(StrSpotPrice, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (struct_ERRORRESPONCESEND.IntRespHeader.MsgCode == -5395)
                    {
                        StrSpotPrice = StrSpotPrice + "could not be Paused." + Environment.NewLine + " Reason : " + struct_ERRORRESPONCESEND.ErrorMessage;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(StrSpotPrice, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (struct_ERRORRESPONCESEND.IntRespHeader.MsgCode == -5396)
                    {
                        StrSpotPrice = StrSpotPrice + "could not be Started." + Environment.NewLine + " Reason : " + struct_ERRORRESPONCESEND.ErrorMessage;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(StrSpotPrice, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                EnableDisableControls(true, true);
                tmUnload.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received", ex);
            }
        }

        /// <summary>
        /// Event got raised on tmUnload tick.
        /// It asks whether to keep waiting when no response was received in the given time interval.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmUnload_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the prompt so it cannot tick again while the box is
            // open. A return of 1 keeps the controls disabled and starts another 15000 ms wait.
            // Any other answer gives the controls back and leaves the timer off. A reply that
            // comes later is still handled, because the reply events stay attached.
            try
            {
                tmUnload.Enabled = false;
                tmUnload.Stop();

                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("No response received, Do you want to wait for response? ", MessageBoxIcon.Information) == 1)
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
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "tmUnload_Tick", ex);
            }
        }


        private void btnViewDet_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the details form for the active row, using basket fields from the grid and
                // security lines from a details request that this method waits for.
                lblErrMsg.Text = "";
                int row = fpsSIPReqBookSheet.ActiveRowIndex;

                if (fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }

                // If a details form exists and gbSIPScreenHidden is set, a create or modify in it
                // blocks the click and any other type leaves it as is. If it is not hidden, it is
                // unloaded first.
                if (clsMain.gobjFrmMdi.gobjfrmSipRequestDetails != null)
                {
                    if (clsBALCommon.gobjclsSipOrders.gbSIPScreenHidden)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmSipRequestDetails.SIPType == clsConstantsEnums.EnumSIPRequestType.CREATE)
                        {
                            lblErrMsg.Text = "Create Basket in Progress...";
                            return;
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmSipRequestDetails.SIPType == clsConstantsEnums.EnumSIPRequestType.MODIFY)
                        {
                            lblErrMsg.Text = "Modify Basket in Progress...";
                            return;
                        }
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSipRequestDetails.UnloadForm();
                    }
                }

                SIPParameters objSIPParameters = new SIPParameters();
                // A blank structure, as the marshaller gave it on Windows: Mono cannot marshal its LTPValues[] field (no SAFEARRAY), so GetStructure threw here.
                objSIPParameters = default(SIPParameters);
                // Fields come from the row's cell text. OrderType and ProductId are fixed to
                // MARKET and CASH for this view.
                objSIPParameters.BasketName = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colSIPName].Index].Text;
                objSIPParameters.BasketRefID = Convert.ToDouble(fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text);
                objSIPParameters.SIPType = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colType].Index].Text;
                objSIPParameters.FacilitatorCode = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colFacilitator].Index].Text;
                objSIPParameters.SettType = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colSettType].Index].Text;
                objSIPParameters.Frequency = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colFrequency].Index].Text;

                String strPeriod = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colPeriod].Index].Text;
                // Period keeps its default when the cell is empty. An Upper Cap shown as NA or
                // empty becomes 0.
                if (strPeriod != String.Empty)
                {
                    objSIPParameters.Period = Convert.ToInt32(strPeriod);
                }

                String strUpperCap = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colUpperCap].Index].Text;
                if (strUpperCap != String.Empty && strUpperCap != "NA")
                {
                    objSIPParameters.UpperCap = Convert.ToDouble(strUpperCap);
                }

                else
                {
                    objSIPParameters.UpperCap = 0;
                }
                objSIPParameters.StartDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colStartDate].Index].Text;
                objSIPParameters.OrderType = "MARKET";
                objSIPParameters.ProductId = "CASH";
                objSIPParameters.NextDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colNextDate].Index].Text;
                objSIPParameters.EndDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colEndDate].Index].Text;
                objSIPParameters.CreatedDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colDate].Index].Text;
                objSIPParameters.Status = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colStatus].Index].Text;
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    objSIPParameters.ClientId = txtClientId.Text.Trim();
                }
                else
                {
                    objSIPParameters.ClientId = clsVariables.gstrClientId;
                }

                // Blocks here until the details reply arrives, or until the user stops waiting at
                // the tmrDataNotFound prompt.
                SendSIPDetailsRequest(objSIPParameters.BasketRefID);

                // ltpValues is sized to the reply's record count and filled in order, each line
                // starting with the action NO CHANGE; for example, 3 records give elements 0 to 2.
                // QtyValue comes from Quantity when the row's type text is QTY and from Amount
                // when it is AMOUNT. Other type texts leave it at its default.
                if (clsBALCommon.gobjclsSipOrders.PropSIPDetailsQueryRespRecieved)
                {
                    Array.Resize(ref objSIPParameters.ltpValues, SIPDetailsResponse.NoOfRecords);
                    for (int i = 0; i < SIPDetailsResponse.NoOfRecords; i++)
                    {
                        objSIPParameters.ltpValues[i].RefCount = SIPDetailsResponse.SecDetails[i].SeqNo.ToString();
                        objSIPParameters.ltpValues[i].Exchange = clsBALCommon.gobjclsFunction.getString(SIPDetailsResponse.SecDetails[i].exchid);
                        objSIPParameters.ltpValues[i].Security = clsBALCommon.gobjclsFunction.getString(SIPDetailsResponse.SecDetails[i].SecurityId);
                        objSIPParameters.ltpValues[i].Action = "NO CHANGE";
                        objSIPParameters.ltpValues[i].LTP = SIPDetailsResponse.SecDetails[i].LTP;
                        if (objSIPParameters.SIPType == "QTY")
                        {
                            objSIPParameters.ltpValues[i].QtyValue = Convert.ToDouble(SIPDetailsResponse.SecDetails[i].Quantity);
                        }
                        else if (objSIPParameters.SIPType == "AMOUNT")
                        {
                            objSIPParameters.ltpValues[i].QtyValue = Convert.ToDouble(SIPDetailsResponse.SecDetails[i].Amount);
                        }
                    }
                }

                // The details form is loaded first and then filled, with the reply's ErrorId
                // passed along. When no reply came, SIPDetailsResponse still holds the earlier
                // value, so that older ErrorId is the one passed.
                clsMain.gobjFrmMdi.LoadSIPRequestDetails(ref objSIPParameters, clsConstantsEnums.EnumSIPRequestType.SIPDETAILS);
                if (clsMain.gobjFrmMdi.gobjfrmSipRequestDetails != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSipRequestDetails.SIPDetailsErrorId = SIPDetailsResponse.IntRespHeader.ErrorId;
                    clsMain.gobjFrmMdi.gobjfrmSipRequestDetails.PopulateSIPRequestDetailsScreen(ref objSIPParameters);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "btnViewDet_Click", ex);
            }
        }

        /// <summary>
        /// Sends the details request for one basket and does not return until its response has been
        /// stored in SIPDetailsResponse, or the user stops waiting at the timer's prompt.
        /// </summary>
        private void SendSIPDetailsRequest(double basketRefID) // Function used to sned request
        {
            try
            {
                string exchange = string.Empty;
                // Exchange choice is the same as in btnGo_Click: both flags set gives the NSE id.
                if (clsVariables.gblnBSE && clsVariables.gblnNSE)
                {

                    exchange = "NSE";
                }


                else if (clsVariables.gblnBSE)
                {
                    exchange = "BSE";
                }

                else if (clsVariables.gblnNSE)
                {
                    exchange = "NSE";
                }
                InteractiveStructure.VIEW_BASKET_SIP_DTLS_REQ struct_EQU_BASKET_SIP_DTLS_REQ = new InteractiveStructure.VIEW_BASKET_SIP_DTLS_REQ();
                struct_EQU_BASKET_SIP_DTLS_REQ.IntReqHeader.SeqNo = 124;
                struct_EQU_BASKET_SIP_DTLS_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(struct_EQU_BASKET_SIP_DTLS_REQ);
                struct_EQU_BASKET_SIP_DTLS_REQ.IntReqHeader.ExcgId = exchange.PadRight(6).ToCharArray();
                struct_EQU_BASKET_SIP_DTLS_REQ.IntReqHeader.Segment = "E".ToCharArray();
                struct_EQU_BASKET_SIP_DTLS_REQ.IntReqHeader.InternalTransCode = -5323;
                // This request takes the user id from gobjclsVariable.LoginID, while the other
                // requests here use gobjclsLogin.UserId.
                struct_EQU_BASKET_SIP_DTLS_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                struct_EQU_BASKET_SIP_DTLS_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    struct_EQU_BASKET_SIP_DTLS_REQ.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                }
                else
                {
                    struct_EQU_BASKET_SIP_DTLS_REQ.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }

                struct_EQU_BASKET_SIP_DTLS_REQ.BasketRefId = basketRefID;
                struct_EQU_BASKET_SIP_DTLS_REQ.Twiddle();
                byte[] buffer = clsBALCommon.RawSerialize(struct_EQU_BASKET_SIP_DTLS_REQ);
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);
                // The flag is cleared after sending. The reply handler reaches this thread through
                // Invoke, so it is processed only when the loop below calls DoEvents, which is
                // after this reset.
                clsBALCommon.gobjclsSipOrders.PropSIPDetailsQueryRespRecieved = false;

                // tmrDataNotFound bounds the wait, since its Enabled flag is the loop's second
                // exit condition.
                tmrDataNotFound.Enabled = true;
                tmrDataNotFound.Start();

                // This blocks the click that called it until the details handler sets the flag or
                // the user stops waiting at the timer's prompt. DoEvents keeps the message loop running so that marshalled handler and the
                // timeout timer can still run on this thread.
                while (!clsBALCommon.gobjclsSipOrders.PropSIPDetailsQueryRespRecieved && tmrDataNotFound.Enabled)
                {
                    Application.DoEvents();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "SendSIPDetailsRequest", ex);
            }
        }

        private void tmrDataNotFound_Tick(object sender, EventArgs e)
        {
            // If the reply is already in, the timer just stops. Otherwise it stops and asks; a
            // return of 1 starts another 15000 ms wait. Any other answer leaves the timer
            // disabled, which ends the wait loop in SendSIPDetailsRequest, and focuses the book
            // form.
            try
            {
                if (clsBALCommon.gobjclsSipOrders.PropSIPDetailsQueryRespRecieved)
                {
                    tmrDataNotFound.Enabled = false;
                    tmrDataNotFound.Stop();
                }
                else
                {
                    tmrDataNotFound.Enabled = false;
                    tmrDataNotFound.Stop();
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("No Details response received, Do you want to wait for response? ", MessageBoxIcon.Information) == 1)
                    {
                        tmrDataNotFound.Enabled = true;
                        tmrDataNotFound.Start();
                    }
                    else
                    {
                        // Focus goes back through the MDI form's reference to the book, which may
                        // be null after the book has been released.
                        if (clsMain.gobjFrmMdi.gobjfrmSipRequestBook != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSipRequestBook.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "tmrDataNotFound_Tick", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        private void TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received(byte[] byteReceived)
        {
            // Stores a details reply for the waiting SendSIPDetailsRequest. Invoke blocks the
            // socket thread until the UI-thread run of this method finishes.
            try
            {
                // This is need to handle the Multi-Thread call back
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received), byteReceived);
                    return;
                }
                InteractiveStructure.VIEW_BASKET_DETAILS_SIP_RESP struct_VIEW_BASKET_DETAILS_RESP = new InteractiveStructure.VIEW_BASKET_DETAILS_SIP_RESP();
                struct_VIEW_BASKET_DETAILS_RESP = StructureFactory<InteractiveStructure.VIEW_BASKET_DETAILS_SIP_RESP>.GetStructure(byteReceived);
                struct_VIEW_BASKET_DETAILS_RESP.Twiddle();

                // Only responses carrying sequence number 124 are taken. That number is what
                // SendSIPDetailsRequest stamps on its request. Changing either side alone makes
                // the wait loop there run until the user stops waiting.
                if (struct_VIEW_BASKET_DETAILS_RESP.IntRespHeader.SeqNo != 124)
                    return;
                // The flag, the timer stop and the stored reply are all set in this one UI-thread
                // run. The wait loop's DoEvents returns only after the run ends, so the loop sees
                // the flag and the stored reply together.
                clsBALCommon.gobjclsSipOrders.PropSIPDetailsQueryRespRecieved = true;

                tmrDataNotFound.Enabled = false;
                tmrDataNotFound.Stop();
                SIPDetailsResponse = new InteractiveStructure.VIEW_BASKET_DETAILS_SIP_RESP();
                SIPDetailsResponse = struct_VIEW_BASKET_DETAILS_RESP;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }


        private void btnOrderDet_Click(object sender, EventArgs e)
        {
            // Opens the orders form in execution-details mode for the active row. For the listed
            // organisation and device-check combinations, a password check and a token exchange
            // come before opening, and the token goes to the new form.
            try
            {

                SIPParameters objSIPParameters = new SIPParameters();

                lblErrMsg.Text = "";
                int row = fpsSIPReqBookSheet.ActiveRowIndex;

                if (fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }

                // An open orders form that is not disposed is unloaded, and its reference is
                // cleared before a new one is built below.
                if (clsMain.gobjFrmMdi.gobjfrmSipRequestOrders != null && !clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.UnloadForm();
                    clsMain.gobjFrmMdi.gobjfrmSipRequestOrders = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmSipRequestOrders == null)
                {
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        objSIPParameters.ClientId = txtClientId.Text.Trim();
                    }
                    else
                    {
                        objSIPParameters.ClientId = clsVariables.gstrClientId;
                    }

                    if ((clsVariables.gbPublicChk && ("NORBENO" == clsVariables.gstrOrganisation 
                        || "AXIS" == clsVariables.gstrOrganisation || "LANNELIA" == clsVariables.gstrOrganisation
                        || "FENSANOR" == clsVariables.gstrOrganisation))
                        || (clsVariables.gbInternalChk && ("NORBENO" == clsVariables.gstrOrganisation)))
                    {
                        // A failed password check leaves the form as it is and puts focus on the
                        // password box.
                        if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                        {
                            txtPassword.Focus();
                            btnOrderDet.Enabled = true;
                            return;
                        }

                        // Unsubscribing before subscribing keeps a single token handler attached,
                        // even after an earlier wait ended early.
                        UnSubscribeEventsforToken();
                        SubscribeEventsforToken();
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        // A fresh sequence number marks this request, so ITS_Token_Received
                        // accepts only its reply.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                        byte[] buffer = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(objSIPParameters.ClientId.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                        // Waits up to 20000 ms, pumping messages so that the token reply posted by
                        // BeginInvoke can run. The 1 ms sleep keeps the loop from spinning a core
                        // at full load, and closing the form ends the wait.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }

                        // The handler is removed whether or not the token came.
                        UnSubscribeEventsforToken();
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }

                        // lblErrMsg was cleared at the start of the click, so any text here means
                        // the token handler rejected the reply while still ending the wait.
                        if (lblErrMsg.Text != "")
                            return;

                        // The button stays off while the orders form is built and is switched back
                        // on after both branches.
                        btnOrderDet.Enabled = false;

                        objSIPParameters.BasketName = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colSIPName].Index].Text;
                        objSIPParameters.BasketRefID = Convert.ToDouble(fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text);

                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders = new frmSIPRequestOrders(ref objSIPParameters, clsConstantsEnums.EnumSIPRequestType.VIEWEXECUTIONDETAILS, RandomTokenGen);
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Owner = clsMain.gobjFrmMdi;

                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Show();
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Focus();
                    }

                    else
                    {
                        // Without the device condition, the orders form opens with no password
                        // check and no token.
                        btnOrderDet.Enabled = false;

                        objSIPParameters.BasketName = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colSIPName].Index].Text;
                        objSIPParameters.BasketRefID = Convert.ToDouble(fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text);

                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            objSIPParameters.ClientId = txtClientId.Text.Trim();
                        }
                        else
                        {
                            objSIPParameters.ClientId = clsVariables.gstrClientId;
                        }

                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders = new frmSIPRequestOrders(ref objSIPParameters, clsConstantsEnums.EnumSIPRequestType.VIEWEXECUTIONDETAILS);
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Owner = clsMain.gobjFrmMdi;

                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Show();
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Focus();
                    }
                    btnOrderDet.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "btnOrderDet_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        private void btnPrevTrail_Click(object sender, EventArgs e)
        {
            // Same flow as Order Detail, but the orders form opens in order-trail mode and
            // receives the full basket fields from the row.
            try
            {
                SIPParameters objSIPParameters = new SIPParameters();
                lblErrMsg.Text = "";
                int row = fpsSIPReqBookSheet.ActiveRowIndex;

                if (fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }

                if (clsMain.gobjFrmMdi.gobjfrmSipRequestOrders != null && !clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.UnloadForm();
                    clsMain.gobjFrmMdi.gobjfrmSipRequestOrders = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmSipRequestOrders == null)
                {
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        objSIPParameters.ClientId = txtClientId.Text.Trim();
                    }
                    else
                    {
                        objSIPParameters.ClientId = clsVariables.gstrClientId;
                    }

                    // Password condition: the public or selective check with one of three
                    // organisation values, or the internal check with one value. The token
                    // condition further below uses a different organisation list and no selective
                    // check, so a password may be asked with no token, or a token fetched with no
                    // password.
                    if ((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || "FENSANOR" == clsVariables.gstrOrganisation || clsVariables.gstrOrganisation == "NORBENO") || (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO"))
                    {
                        if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                        {
                            btnPrevTrail.Enabled = true;
                            txtPassword.Focus();
                            return;
                        }
                    }
                    btnPrevTrail.Enabled = false;

                    objSIPParameters.BasketName = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colSIPName].Index].Text;
                    objSIPParameters.BasketRefID = Convert.ToDouble(fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text);
                    objSIPParameters.SIPType = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colType].Index].Text;
                    objSIPParameters.FacilitatorCode = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colFacilitator].Index].Text;
                    objSIPParameters.SettType = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colSettType].Index].Text;
                    objSIPParameters.Frequency = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colFrequency].Index].Text;

                    String strPeriod = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colPeriod].Index].Text;
                    if (strPeriod != String.Empty)
                    {
                        objSIPParameters.Period = Convert.ToInt32(strPeriod);
                    }

                    String strUpperCap = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colUpperCap].Index].Text;
                    if (strUpperCap != String.Empty && strUpperCap != "NA")
                    {
                        objSIPParameters.UpperCap = Convert.ToDouble(strUpperCap);
                    }

                    else
                    {
                        objSIPParameters.UpperCap = 0;
                    }
                    objSIPParameters.StartDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colStartDate].Index].Text;
                    objSIPParameters.OrderType = "MARKET";
                    objSIPParameters.ProductId = "CASH";
                    objSIPParameters.NextDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colNextDate].Index].Text;
                    objSIPParameters.EndDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colEndDate].Index].Text;
                    objSIPParameters.CreatedDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colDate].Index].Text;
                    objSIPParameters.Status = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colStatus].Index].Text;

                    // Token path as in btnOrderDet_Click, with the same 20000 ms limit and the
                    // same error check on lblErrMsg.
                    if (clsVariables.gbPublicChk && ("NORBENO"== clsVariables.gstrOrganisation
                        || "AXIS"== clsVariables.gstrOrganisation|| "LANNELIA" == clsVariables.gstrOrganisation
                        || "FENSANOR" == clsVariables.gstrOrganisation) || (clsVariables.gbInternalChk && "NORBENO" == clsVariables.gstrOrganisation))   //if authorised device
                    {
                        UnSubscribeEventsforToken();
                        SubscribeEventsforToken();
                        tokenRecieved = false;
                        RandomTokenGen = 0;
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                        byte[] buffer = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(objSIPParameters.ClientId.Trim(), OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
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

                        if (lblErrMsg.Text != "")
                            return;

                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders = new frmSIPRequestOrders(ref objSIPParameters, clsConstantsEnums.EnumSIPRequestType.VIEWORDERTRAIL, RandomTokenGen);
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Owner = clsMain.gobjFrmMdi;

                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Show();
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Focus();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders = new frmSIPRequestOrders(ref objSIPParameters, clsConstantsEnums.EnumSIPRequestType.VIEWORDERTRAIL);
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Show();
                        clsMain.gobjFrmMdi.gobjfrmSipRequestOrders.Focus();
                    }

                    // Re-enabled here after the orders form opens. ITS_Token_Received also
                    // re-enables it when it rejects a token.
                    btnPrevTrail.Enabled = true;
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "btnPrevTrail_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // Hands the active row to the request form in modify mode, after checking that the
            // status allows it and that no create or modify is already open there.
            try
            {
                string refId = string.Empty;
                string status = string.Empty;
                lblErrMsg.Text = "";
                int row = fpsSIPReqBookSheet.ActiveRowIndex;
                refId = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text;
                status = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colStatus].Index].Text;

                if (refId == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }

                // The status is checked only when the cell has text.
                if (status != string.Empty)
                {
                    if (!ValidateStatus(clsConstantsEnums.EnumSIPBasketRequestType.MODIFY, status))
                    {
                        return;
                    }
                }

                if (clsMain.gobjFrmMdi.gobjfrmSipRequest != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSipRequest.SIPType == clsConstantsEnums.EnumSIPRequestType.CREATE)
                    {
                        lblErrMsg.Text = "Create Basket in Progress...";
                        return;
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmSipRequest.SIPType == clsConstantsEnums.EnumSIPRequestType.MODIFY)
                    {
                        lblErrMsg.Text = "Modify Basket in Progress...";
                        return;
                    }
                }

                SIPParameters objSIPParameters = new SIPParameters();
                objSIPParameters.BasketName = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colSIPName].Index].Text.Trim();
                objSIPParameters.BasketRefID = Convert.ToDouble(fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colRefNo].Index].Text);
                objSIPParameters.CreatedDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colDate].Index].Text.Trim();
                objSIPParameters.FacilitatorCode = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colFacilitator].Index].Text.Trim();
                objSIPParameters.Frequency = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colFrequency].Index].Text.Trim();
                // Period is read from the cell Value set by the basket reply. Convert.ToInt32
                // gives 0 for a null value.
                objSIPParameters.Period = Convert.ToInt32(fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colPeriod].Index].Value);
                objSIPParameters.SettType = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colSettType].Index].Text.Trim();
                objSIPParameters.SIPType = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colType].Index].Text.Trim();
                objSIPParameters.StartDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colStartDate].Index].Text.Trim();
                objSIPParameters.NextDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colNextDate].Index].Text.Trim();
                objSIPParameters.EndDate = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colEndDate].Index].Text.Trim();
                objSIPParameters.Status = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colStatus].Index].Text.Trim();
                // Only traders set ClientId here. For other users the field keeps the default of a
                // new SIPParameters.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    objSIPParameters.ClientId = txtClientId.Text.Trim();
                }

                // Upper Cap is read through Value.ToString(), and NA or empty text becomes 0.
                string strUpperCap = fpsSIPReqBookSheet.Cells[row, fpsSIPReqBookSheet.Columns[colUpperCap].Index].Value.ToString();
                if (strUpperCap != "NA" && strUpperCap != string.Empty)
                {
                    objSIPParameters.UpperCap = Convert.ToDouble(strUpperCap);
                }
                else
                {
                    objSIPParameters.UpperCap = 0;
                }
                clsMain.gobjFrmMdi.LoadSIPRequest(ref objSIPParameters, clsConstantsEnums.EnumSIPRequestType.MODIFY);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "btnModify_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        /// <summary>
        /// Re-runs Go with the filters as they stand, including a trader's client validation. It is
        /// public and is called here after a successful status change.
        /// </summary>
        public void RefreshOrderBook()
        {
            try
            {
                EventArgs e = new EventArgs();
                btnGo_Click(this, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "RefreshOrderBook", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        public void ITS_Token_Received(byte[] data)
        {
            string refValue = string.Empty;
            string tempClientId = string.Empty;

            // Handles a token reply. It re-posts itself with BeginInvoke, so the socket thread
            // does not wait for it, and the UI thread runs it when a wait loop calls DoEvents.
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp(ITS_Token_Received), data);
                    return;
                }

                InteractiveStructure.RANDOM_TOKEN_GEN_RESP struct_ITS_Token_Generation_Resp = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                struct_ITS_Token_Generation_Resp = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, struct_ITS_Token_Generation_Resp.GetType());
                struct_ITS_Token_Generation_Resp.Twiddle();

                // Replies with another sequence number are ignored and leave the wait running.
                if (struct_ITS_Token_Generation_Resp.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (struct_ITS_Token_Generation_Resp.RespHeader.ErrorId == 0)
                    {
                        // The expected client comes from gstrClientId for the
                        // OPERATOR_SPEEDEX_USER type and from txtClientId for other types. It must
                        // equal the reply's trimmed ClientId.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            tempClientId = clsVariables.gstrClientId;
                        }
                        else
                        {
                            tempClientId = txtClientId.Text.Trim();
                        }

                        if (new string(struct_ITS_Token_Generation_Resp.ClientId).Trim() == tempClientId)
                        {
                            lblErrMsg.Text = "";
                            // On success the message is cleared and the token is kept for the
                            // orders form.
                            tokenRecieved = true;
                            RandomTokenGen = struct_ITS_Token_Generation_Resp.Token;
                        }
                        else
                        {
                            // A client mismatch and a non-zero ErrorId both end the wait with an
                            // error text, which the caller checks, and both re-enable Previous
                            // Trail.
                            lblErrMsg.Text = "Problem in token generation.Contact system admin.";
                            btnPrevTrail.Enabled = true;
                            lblErrMsg.Visible = true;
                            tokenRecieved = true;
                        }
                    }
                    else
                    {
                        lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        btnPrevTrail.Enabled = true;
                        lblErrMsg.Visible = true;
                        tokenRecieved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Called right after UnSubscribeEventsforToken, so the handler is attached once per wait.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (lobjSocket != null)
                {
                    lobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "SubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Removing with a new delegate works because delegates to the same method on the same
        /// instance compare equal.
        /// </summary>
        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (lobjSocket != null)
                {
                    lobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "UnSubscribeEventsforToken", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
       
        #endregion Receive Events

        #region txtClientId Events
        /// <summary>
        /// This method is called on mouse Double Click. at that time Client List will displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Clears any error before opening the client picker.
            lblErrMsg.Text = string.Empty;
            try
            {
                ShowClientList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, this.Name, "txtClientId_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            // The Down arrow opens the picker, and so does F7 while Shift is held. GetKeyState is
            // negative while a key is down, and the two values checked are the down state with and
            // without its toggle bit.
            if (e.KeyCode == Keys.Down)
            {
                ShowClientList();
            }
            if ((e.Shift) || (e.KeyCode == Keys.ShiftKey))
            {
                if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState((int)Keys.F7) == -128 || clsFunctions.GetKeyState((int)Keys.F7) == -127)
                {
                    ShowClientList();
                }
            }
        }

        /// <summary>
        /// Accepts only alphabets,numbers and & 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            // One typed character is tested at a time. Letters, digits, & and backspace pass, and
            // anything else is swallowed by setting Handled.
            if (Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// This method is called to display Client List control in front of the form.At the same time it will populate 
        /// all the control properties and methods.
        /// </summary>
        private void ShowClientList()
        {
            // Creates the shared client picker on first use, or otherwise re-targets and activates
            // it. SetClient is added as a SetClientSent handler on both paths, so a picker kept
            // open across several calls carries one handler per call. SetClient filters by the
            // form enum.
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmSIPRequestBook;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.ProCliValue = "CLI";
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.ProCliValue = "CLI";
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmSIPRequestBook;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, this.Name, "frmSIPRequestBook_ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// This method will set the txtClient text property with client Id.
        /// This method is called by ClientList Control.
        /// </summary>
        /// <param name="penumForm"></param>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            // Takes the id only when the picker reports this form's enum. It then closes the
            // picker and clears the MDI's reference, so the next ShowClientList builds a new one.
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.frmSIPRequestBook)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, this.Name, "frmSIPRequestBook_SetClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.L0, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Created and hidden in InitializeComponent. The Load handler shows them for user type
        /// 'T'.
        /// </summary>
        Label lblClientId;
        TextBox txtClientId;

        /// <summary>
        /// This method will use to select all text in TextBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtClientId_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets typing replace the old id.
            txtClientId.SelectAll();
        }

        /// <summary>
        /// This event handler is used to enable/disable controls if most valid client id is inputted.
        /// To enble Go button again. To disable rest of the controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Reverses what the basket reply handler does for a trader: Reset is hidden, Go is
            // shown in the same spot, the client box becomes editable, and the grid goes back to
            // 10 empty rows.
            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                btnReset.Enabled = false;
                btnReset.Visible = false;
                btnGo.Visible = true;
                txtClientId.Enabled = true;
                fpsSIPReqBookSheet.Rows.Clear();
                fpsSIPReqBookSheet.RowCount = 10;
            }
        }

        #region FormClosed

        /// <summary>
        /// Runs whenever the form closes, including through UnloadForm's Close. It repeats the
        /// release steps so that a close by any route detaches the handlers and clears the MDI
        /// reference.
        /// </summary>
        private void frmSIPRequestBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                tmUnload.Enabled = false;
                UnsubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmSipRequestBook = null;
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRLOG, "frmSIPRequestBook", "frmSIPRequestBook_FormClosed", ex);
            }
        }
        #endregion FormClosed

        /// <summary>
        /// Disposes the components container, which owns the two timers created with it, and then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that builds the controls, places them and wires their events. Both
        /// timers get 15000 ms. btnGo and btnReset share one location, so the handlers show one at
        /// a time. Enter triggers Go and Escape triggers Close through AcceptButton and
        /// CancelButton. txtClientId, lblClientId, the password pair and btnReset start hidden, and
        /// PopualteControls replaces the pickers' design values with now.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpsSIPReqBook = new FarPoint.Win.Spread.FpSpread();
            this.fpsSIPReqBookSheet = new FarPoint.Win.Spread.SheetView();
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
            this.btnViewDet = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnPrevTrail = new System.Windows.Forms.Button();
            this.btnOrderDet = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.tmUnload = new System.Windows.Forms.Timer(this.components);
            this.tmrDataNotFound = new System.Windows.Forms.Timer(this.components);
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqBookSheet)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpsSIPReqBook
            // 
            this.fpsSIPReqBook.AccessibleDescription = "fpsHRTBank, Sheet1, Row 0, Column 0, ";
            this.fpsSIPReqBook.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsSIPReqBook.Location = new System.Drawing.Point(2, 57);
            this.fpsSIPReqBook.Name = "fpsSIPReqBook";
            this.fpsSIPReqBook.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSIPReqBookSheet});
            this.fpsSIPReqBook.Size = new System.Drawing.Size(890, 163);
            this.fpsSIPReqBook.TabIndex = 6;
            // 
            // fpsSIPReqBookSheet
            // 
            this.fpsSIPReqBookSheet.Reset();
            this.fpsSIPReqBookSheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsSIPReqBookSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSIPReqBookSheet.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsSIPReqBookSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsSIPReqBookSheet.RowHeader.Visible = false;
            this.fpsSIPReqBookSheet.Rows.Default.Height = 18F;
            this.fpsSIPReqBookSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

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
            this.panel1.Location = new System.Drawing.Point(2, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(888, 46);
            this.panel1.TabIndex = 116;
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

            // txtClientId
            // 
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
            this.dtTPToDate.BackColorDisabled = Color.Gainsboro;
            this.dtTPToDate.Checked = false;
            this.dtTPToDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTPToDate.ForeColorDisabled = System.Drawing.Color.Transparent;
            this.dtTPToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTPToDate.Location = new System.Drawing.Point(464, 10);
            this.dtTPToDate.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dtTPToDate.MinDate = new DateTime(1899, 12, 31);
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
            this.dtTPStartDate.MinDate = new DateTime(1899, 12, 31);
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
            this.lblToDate.Size = new System.Drawing.Size(52, 13);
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
            this.lblStartDate.Text = colStartDate;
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
            // btnViewDet
            // 
            this.btnViewDet.Location = new System.Drawing.Point(437, 229);
            this.btnViewDet.Name = "btnViewDet";
            this.btnViewDet.Size = new System.Drawing.Size(85, 24);
            this.btnViewDet.TabIndex = 8;
            this.btnViewDet.Text = "&View Details";
            this.btnViewDet.UseVisualStyleBackColor = true;
            this.btnViewDet.Click += new System.EventHandler(this.btnViewDet_Click);
            //
            // btnModify
            //
            this.btnModify.Location = new System.Drawing.Point(528, 229);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(57, 24);
            this.btnModify.TabIndex = 9;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(591, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(57, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnStart
            //
            this.btnStart.Location = new System.Drawing.Point(654, 229);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(57, 24);
            this.btnStart.TabIndex = 11;
            this.btnStart.Text = "&Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            //
            // btnPause
            //
            this.btnPause.Location = new System.Drawing.Point(717, 229);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(57, 24);
            this.btnPause.TabIndex = 12;
            this.btnPause.Text = "&Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            //
            // btnPrevTrail
            //
            this.btnPrevTrail.Location = new System.Drawing.Point(780, 229);
            this.btnPrevTrail.Name = "btnPrevTrail";
            this.btnPrevTrail.Size = new System.Drawing.Size(94, 24);
            this.btnPrevTrail.TabIndex = 13;
            this.btnPrevTrail.Text = "Previous &Trail";
            this.btnPrevTrail.UseVisualStyleBackColor = true;
            this.btnPrevTrail.Click += new System.EventHandler(this.btnPrevTrail_Click);
            //
            // btnOrderDet
            //
            this.btnOrderDet.Location = new System.Drawing.Point(345, 229);
            this.btnOrderDet.Name = "btnOrderDet";
            this.btnOrderDet.Size = new System.Drawing.Size(86, 24);
            this.btnOrderDet.TabIndex = 7;
            this.btnOrderDet.Text = "Order &Detail";
            this.btnOrderDet.UseVisualStyleBackColor = true;
            this.btnOrderDet.Click += new System.EventHandler(this.btnOrderDet_Click);
            //
            // lblErrMsg
            //
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(5, 238);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 124;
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
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(231, 235);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(35, 13);
            this.lblPassword.TabIndex = 126;
            this.lblPassword.Text = "Pwd:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(272, 231);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(67, 21);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.Visible = false;
            // 
            // frmSIPRequestBook
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(892, 258);
            this.ControlBox = false;
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnOrderDet);
            this.Controls.Add(this.btnPrevTrail);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnViewDet);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.fpsSIPReqBook);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Name = "frmSIPRequestBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SIP Request Book";
            this.Load += new System.EventHandler(this.frmSIPRequestBook_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSIPRequestBook_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqBookSheet)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Single-argument delegate matching the socket handlers, used to marshal them onto the UI
        /// thread with Invoke and BeginInvoke.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
    }
}
