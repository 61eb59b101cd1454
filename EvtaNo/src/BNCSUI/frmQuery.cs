/*
 * Dialog that builds a mutual-fund order query from the user's filters, sends it as a fixed-layout
 * binary packet, and routes the matching response into the shared purchase and redeem tables. The
 * constructor fills the status lists, and Load fills the source, exchange and transaction-type
 * combos and subscribes to the socket's query-response event. OK, Enter or F3 runs the validation
 * in btnOkClick, which empties the shared tables and calls SendMFDQueryRequest. Each field is
 * padded into the request structure before serialisation. The response handler moves itself onto
 * the UI thread, drops packets whose segment or message code do not match, and then either reports
 * that no records came back, opens the activity book, or rebinds the pending-orders grids. Several
 * flags and form references held by the MDI parent and shared variable classes are set and cleared
 * here, so other forms see whether the query, client list or scheme list is open.
 */
using System;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Form to handle "Order Query" request for online MF
    /// </summary>
    public partial class frmQuery : System.Windows.Forms.Form
    {

        #region "declaration"
        /// <summary>
        /// Public fields other forms can read; isLoadedFromF3 is set to true by OnSendData once a
        /// SendQuery subscriber has received data.
        /// </summary>
        public string ExchfrmPendingOrders = string.Empty;
        public bool isLoadedFromF3 = false;
        /// <summary>
        /// Socket whose query-response event feeds mobjMatrixSock_OnMFDQueryResponse; it stays null
        /// with the parameterless constructor, and then SubscribeEvents and UnSubscribeEvents do
        /// nothing.
        /// </summary>
        clsSocketLayer mobjMatrixSock = null;
        /// <summary>
        /// Horizontal gap between the exchange combo and the scheme box, captured from the designer
        /// layout so cboSource_SelectedIndexChanged can restore it after the exchange combo is
        /// shown again.
        /// </summary>
        private int spaceWidth;
        public AsyncCallback pfnWorkerCallBack;
        /// <summary>
        /// Display-text to status-code maps bound to cboStatus; the Value side is the single
        /// character sent as ReqOrdStatus, so each value must stay exactly one character long.
        /// </summary>
        Dictionary<string, string> OrderStatus = new Dictionary<string, string>();
        Dictionary<string, string> OrderStatusOffMkt = new Dictionary<string, string>();
        private byte[] buffer = new byte[4096];

        #endregion


        /// <summary>
        /// Builds the form without a socket, so no response subscription is ever made through
        /// SubscribeEvents.
        /// </summary>
        public frmQuery()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it relies on the designer-wired cboStatMode
            // handler: setting SelectedIndex there fires cboStatMode_SelectedIndexChanged and
            // binds the status list for operator users.
            InitializeOrderStatusCombo();
            Form form = this;
            clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.Dialog);
        
        // Must follow InitializeComponent, since it reads designer positions; with cmbExcgId at
        // Left 75 and Width 48 (Right 123) and txtScheme at Left 125, the gap is 2.
        spaceWidth = txtScheme.Left - cmbExcgId.Right;
    }


    protected override CreateParams CreateParams
    {
        get
        {
            var unmanagedCodePermission = new System.Security.Permissions.SecurityPermission(
                      System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
            // Demand throws a SecurityException when the callers lack unmanaged-code permission,
            // so the window style below is applied only to callers that hold it.
            unmanagedCodePermission.Demand();

            CreateParams createParams = base.CreateParams;
            // With composited painting, Windows double-buffers the form and its child controls,
            // which limits flicker when cboSource_SelectedIndexChanged moves the scheme box and
            // labels.
            createParams.ExStyle |= 0x02000000;        // Turn on WS_EX_COMPOSITED                
            return createParams;
        }
    }


    /// <summary>
        /// Constructor
        /// </summary>
        public frmQuery(clsSocketLayer socket)
        {
            // The socket is stored before InitializeComponent, but it is only subscribed later, in
            // InitialSettings during Load, so responses that arrive before the form loads are not
            // handled here.
            mobjMatrixSock = socket;
            InitializeComponent();
            InitializeOrderStatusCombo();
            Form form = this;
            clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.Dialog);
        
        spaceWidth = txtScheme.Left - cmbExcgId.Right;
    }

        /// <summary>
        /// Online / off market mode of the order status
        /// </summary>
        public string OffOnLumpOrderStat
        {
            // The status mode is read straight from the combo's text, so callers get "Online" or
            // "OffMarket".
            get
            {
                return cboStatMode.Text;
            }
            set
            {
                // Because cboStatMode is a drop-down list, setting the text selects the matching
                // item; when the index changes, cboStatMode_SelectedIndexChanged rebinds the
                // status list and updates the shared lump-sum flag.
                cboStatMode.Text = value;
            }
        }

        /// <summary>
        /// Subscribe Events
        /// </summary>
        private void SubscribeEvents()
        {
            // Called from InitialSettings during Load; it must be paired with UnSubscribeEvents in
            // FormClosed, or the socket keeps invoking this form after it closes.
            try
            {
                if (mobjMatrixSock != null)
                {                    
                    mobjMatrixSock.OnMFDQueryResponse += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnMFDQueryResponse);
                    // This second KeyPress handler on the scheme box runs after the designer's
                    // txtScheme_KeyPress, because delegates fire in the order they were
                    // subscribed.
                    txtScheme.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressSecurityId);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        /// <summary>
        /// Unsubscribe events
        /// </summary>
        private void UnSubscribeEvents()
        {
            // Removes the same two handlers SubscribeEvents added; removing a delegate that was
            // never added is a no-op, so calling this without a prior subscribe is harmless.
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnMFDQueryResponse -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnMFDQueryResponse);
                    txtScheme.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressSecurityId);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        #region "Events"

        /// <summary>
        /// Form Load Event
        /// </summary>
        private void frmQuery_Load(object sender, EventArgs e)
        {
            try
            {
                // The form is registered by Name in the shared form dictionary and pushed on the
                // form stack only the first time, so a second Load does not add a duplicate key.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Right);
                // InitialSettings also subscribes to the socket, so the query response can only be
                // received after this point in Load.
                InitialSettings();
                InitializeSourceCombo();
                InitializeExchCombo();
                InitializeTxnMode();
                // Picks the default exchange; with BSE, NSE and ALL in the list, the last item is
                // ALL. If the list is empty, indexing at Count - 1 throws, the catch logs it, and
                // isQueryLoaded is left unset.
                if (!clsVariables.gbDistributionAllowed)
                {
                    cmbExcgId.Text = cmbExcgId.Items[cmbExcgId.Items.Count - 1].ToString();
                }
                else
                {
                    cmbExcgId.SelectedIndex = 0;
                }
                // Tells the response handler to put "No records found" on this form rather than on
                // the pending-orders form.
                clsVariables.isQueryLoaded = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "frmQuery_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);

            }
        }

        /// <summary>
        /// Initial settings of the client and scheme fields
        /// </summary>
        private void InitialSettings()
        {
            // Clears any leftover error text and sets the client box; also subscribes to the
            // socket, which is why Load must run this before a query can get its answer.
            try
            {
                this.lblErrorMessage.Text = string.Empty;
                // Operator users are tied to the session client id, and the box is disabled so
                // they cannot query another client.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClient.Text = clsVariables.gstrClientId;
                    txtClient.Enabled = false;
                }
                else
                {
                    txtClient.Enabled = true;
                }
                // Limits both boxes to 30 characters; the scheme matches the 30-wide request
                // field, while the client id is padded to 12 in SendMFDQueryRequest.
                txtClient.MaxLength = 30;
                txtScheme.MaxLength = 30;
                SubscribeEvents();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "InitialSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        /// <summary>
        /// Form Closed Event
        /// </summary>
        private void frmQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Teardown order: clear the loaded flag and the MDI's reference, unsubscribe from the
            // socket, close the selection list, then move focus to another open MF form.
            try
            {
                // Once this is false, a later empty response updates the pending-orders form
                // instead of this one.
                clsVariables.isQueryLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmQueryMF = null;
                UnSubscribeEvents();
                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Dispose();
                }
                Form Myparentform = null;
                // The shared helper returns the MF form that should take focus next, or null when
                // there is none.
                Myparentform = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (Myparentform != null)
                {
                    Myparentform.Focus();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "frmQuery_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        /// <summary>
        /// Initilaize the exchange combo with distinct values from DB table
        /// </summary>
        private void InitializeExchCombo()
        {
            // The combo is rebuilt from scratch; if the master-table query returns null, the combo
            // stays empty.
            try
            {
                cmbExcgId.Items.Clear();
                DataTable dt;
                // DISTINCT with ORDER BY gives each exchange id once, in sorted order, so BSE is
                // listed before NSE.
                string sqlQuery = "select distinct EXM_EXCH_ID from EXCH_MASTER order by EXM_EXCH_ID";
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlQuery);
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // An exchange is listed only when its MF flag is on; ids other than BSE
                        // and NSE are skipped. Example: both flags on and rows BSE and NSE give
                        // BSE, NSE, ALL.
                        if (dr["EXM_EXCH_ID"].ToString() == "BSE" && clsVariables.gblnBSEMF == true)
                        {
                            cmbExcgId.Items.Add(dr["EXM_EXCH_ID"].ToString());
                        }
                        else if (dr["EXM_EXCH_ID"].ToString() == "NSE" && clsVariables.gblnNSEMF == true)
                        {
                            cmbExcgId.Items.Add(dr["EXM_EXCH_ID"].ToString());
                        }
                    }
                    // ALL is offered only when both exchanges are enabled; it is added last, which
                    // frmQuery_Load relies on when it picks the last item.
                    if (clsVariables.gblnBSEMF == true && clsVariables.gblnNSEMF == true)
                    {
                        cmbExcgId.Items.Add("ALL");
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "InitializeExchCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }
        /// <summary>
        /// Initizlize the Source combo
        /// </summary>
        private void InitializeSourceCombo()
        {
            // Only EXCHANGE is ever added here, and only if the user's privilege or MF flags allow
            // it; otherwise the combo stays empty.
            try
            {
                cboSource.Items.Clear();
                // For operators, the choice depends on the client's NSE or BSE MF privilege.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrMFNseClientPriv == "Y" || clsVariables.gstrMFBseClientPriv == "Y")
                    {
                        cboSource.Items.Add("EXCHANGE");
                    }
                }
                else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // For user type 'T', it depends on whether either exchange's MF segment is
                    // enabled.
                    if (clsVariables.gblnNSEMF == true || clsVariables.gblnBSEMF == true)
                    {
                        cboSource.Items.Add("EXCHANGE");
                    }
                }
                // On a drop-down list, setting Text selects EXCHANGE if it was added, which fires
                // cboSource_SelectedIndexChanged and lays out the scheme box for the exchange
                // case.
                cboSource.Text = "EXCHANGE";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "InitializeSourceCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        /// <summary>
        /// Fills the transaction-type choices; SendMFDQueryRequest maps DEMAT to D, PHYSICAL to P,
        /// and anything else to ALL.
        /// </summary>
        private void InitializeTxnMode()
        {
            try
            {
                cboTxnMode.Items.Clear();
                cboTxnMode.Items.Add("DEMAT");
                cboTxnMode.Items.Add("PHYSICAL");
                cboTxnMode.Items.Add("ALL");
                // Selecting index 0 fires cboTxnMode_SelectedIndexChanged, so the shared
                // demat/physical value starts as "D".
                cboTxnMode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "InitializeTxnMode", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        /// <summary>
        /// Initialize the fileds from MF market watch
        /// </summary>
        /// <param name="spr"></param>
        /// <param name="Row"></param>
        public void PopulateFromMKTWatch(FpSpread spr, int Row)
        {
            // Copies source, exchange and scheme from the given row of the market-watch grid's
            // active sheet into this form's filters.
            try
            {
                // Setting the source can fire cboSource_SelectedIndexChanged, which clears the
                // scheme box, so the scheme is filled last.
                this.cboSource.Text = spr.ActiveSheet.Cells.Get(Row, 0).Text.ToString().Trim();
                if ("EXCHANGE".Equals(this.cboSource.Text))
                {
                    // The exchange comes from column 1 only for EXCHANGE rows; otherwise the
                    // current exchange selection is kept.
                    this.cmbExcgId.Text = spr.ActiveSheet.Cells.Get(Row, 1).Text.ToString().Trim();
                }
                // The scheme id is read from column 33 of the same row.
                this.txtScheme.Text = spr.ActiveSheet.Cells.Get(Row, 33).Text.ToString().Trim();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "PopulateFromMKTWatch", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        #endregion

        /// <summary>
        /// Method called to send the MF Query request to the ORS
        /// </summary>
        /// <returns></returns>
        public byte[] SendMFDQueryRequest()
        {
            // Builds, sends and returns the serialised request; it returns null when anything
            // throws, in which case nothing is sent.
            byte[] packet = null;
            InteractiveStructure.INT_MFD_QRY_REQ objMFDqueryRequest = new InteractiveStructure.INT_MFD_QRY_REQ();
            try
            {
                this.lblErrorMessage.Text = string.Empty;
                string excgID = string.Empty;
                string source = string.Empty;
                string fndType = string.Empty;
                // "%" is sent as the fund type, and also stands in for ALL, empty scheme or empty
                // client below, when the query matches any value.
                fndType = "%";

                #region "Initialize request structure"

                // If the source text matches none of the three cases, both source and exchange
                // stay empty and are sent as blank-padded fields.
                if (this.cboSource.Text == "EXCHANGE")
                {
                    source = "EXCHANGE";
                    if (this.cmbExcgId.Text == "ALL")
                    {
                        excgID = "%";
                    }
                    else
                    {
                        excgID = this.cmbExcgId.Text.Trim();
                    }
                }
                else if (this.cboSource.Text == "DISTRIBUTION")
                {
                    source = "DISTRIBUTION";
                    excgID = string.Empty;
                }
                else if (cboSource.Text == "ALL")
                {
                    source = string.Empty;
                    excgID = string.Empty;
                }

                // TxnType is a 5-character field: "D" becomes "D    " and "ALL" becomes "ALL  ".
                if (cboTxnMode.Text == "DEMAT")
                {
                    objMFDqueryRequest.TxnType = "D".PadRight(5).ToCharArray();
                }
                else if (cboTxnMode.Text == "PHYSICAL")
                {
                    objMFDqueryRequest.TxnType = "P".PadRight(5).ToCharArray();
                }
                else
                {
                    objMFDqueryRequest.TxnType = "ALL".PadRight(5).ToCharArray();
                }

                string clientId = string.Empty;
                // When reached through btnOkClick, the client is never empty, so this "%" wildcard
                // applies only to direct callers of this method who have user type 'T'.
                if (this.txtClient.Text == string.Empty && clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    clientId = "%";
                }
                else
                {
                    clientId = this.txtClient.Text.Trim();
                }

                string schemeId = string.Empty;
                // An empty scheme box queries every scheme through "%"; a typed scheme is sent
                // trimmed.
                if (this.txtScheme.Text == string.Empty)
                {
                    schemeId = "%";
                }
                else
                {
                    schemeId = this.txtScheme.Text.Trim();
                }

                // Cursor and buttons stay in this busy state until the response handler resets
                // them on its "No records found" path.
                this.Cursor = Cursors.WaitCursor;
                this.btnoK.Enabled = false;
                this.btnCancel.Enabled = false;

                #region "Header"                      
                // The header's exchange does not follow the combo: NSE is used whenever NSE MF is
                // enabled, and BSE otherwise. The body's ExcgId carries the actual filter.
                if (clsVariables.gblnNSEMF == true)
                {
                    objMFDqueryRequest.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else
                {
                    objMFDqueryRequest.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                }
                // The length is the marshalled size of the whole structure; its fixed-size fields
                // do not change size with their contents.
                objMFDqueryRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objMFDqueryRequest);
                objMFDqueryRequest.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // Takes the next order sequence number from the shared counter, so every send uses
                // a new number.
                objMFDqueryRequest.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();
                objMFDqueryRequest.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objMFDqueryRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The request transaction code; the handler accepts only responses whose header
                // MsgCode is -9105.
                objMFDqueryRequest.IntReqHeader.InternalTransCode = -9104;
                // For operators, the mode follows the shared lump-sum flag: OffMarket sets it to
                // false, giving 'O', and Online sets it to true, giving 'N'. Other user types
                // always send 'N'.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders == false)
                    {
                        objMFDqueryRequest.OnOffMode = 'O';
                    }
                    else
                    {
                        objMFDqueryRequest.OnOffMode = 'N';
                    }
                }
                else
                {
                    objMFDqueryRequest.OnOffMode = 'N';
                }
                objMFDqueryRequest.IntReqHeader.InternalTransCode = -9104;
                #endregion

                #region "Request"
                // PadRight fills out each field to its width (6, 12, 30, 12, 5) but never
                // truncates, so longer text produces a longer array.
                objMFDqueryRequest.ExcgId = excgID.PadRight(6).ToCharArray();
                objMFDqueryRequest.ClientId = clientId.PadRight(12).ToCharArray();
                objMFDqueryRequest.SchemeId = schemeId.PadRight(30).ToCharArray();
                // SelectedValue is the status code from the bound dictionary; "Ordered" gives "C",
                // which converts to 'C'. If the combo is unbound, SelectedValue is null and
                // Convert.ToChar gives '\0'.
                objMFDqueryRequest.ReqOrdStatus = Convert.ToChar(cboStatus.SelectedValue);
                objMFDqueryRequest.Source = source.PadRight(12).ToCharArray();
                objMFDqueryRequest.Type = fndType.PadRight(5).ToCharArray();
                #endregion

                #endregion
                // Twiddle is applied to the finished structure before RawSerialize turns it into
                // bytes; the handler applies the same call to each response after reading it.
                objMFDqueryRequest = objMFDqueryRequest.Twiddle();
                packet = clsBALCommon.RawSerialize(objMFDqueryRequest);
                // The packet goes to the order server through the MDI parent; the answer arrives
                // later, asynchronously, through mobjMatrixSock_OnMFDQueryResponse.
                clsMain.gobjFrmMdi.SendDataToOrs(packet);
                return packet;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "SendMFDQueryRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
            // Reached only after the catch has logged an exception.
            return null;
        }


        /// <summary>
        /// Forwards the given bytes to SendQuery subscribers; with no subscriber, nothing is sent
        /// and isLoadedFromF3 keeps its value.
        /// </summary>
        public void OnSendData(Byte[] data)
        {
            try
            {
                if (SendQuery != null)
                {
                    SendQuery(data);
                    // The flag is set only after the subscriber returns without throwing.
                    isLoadedFromF3 = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "OnSendData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        #region "Event Listeners"

        /// <summary>
        /// Raised by OnSendData with a packet's bytes.
        /// </summary>
        public event SendQueryHandler SendQuery;

        #endregion

        #region "Control Events"
        /// <summary>
        /// The OK button, the Enter key (through AcceptButton) and F3 (through frmQuery_KeyDown)
        /// all run the same validation and send.
        /// </summary>
        private void btnoK_Click(object sender, EventArgs e)
        {
            btnOkClick();

        }
        /// <summary>
        /// Checks run in order, and the first failure shows its message in lblErrorMessage and
        /// returns without sending; only when all pass are the shared tables emptied and the
        /// request sent.
        /// </summary>
        public void btnOkClick()
        {
            try
            {
                // Runs the scheme lookup even when the box is empty; its result is used only when
                // the scheme text is non-empty.
                bool IsSchemeCodeValid = clsBALCommon.gobjclsFunction.SchemeValidation(this.txtScheme.Text.Trim(), this.cmbExcgId.Text.Trim());
                // With source EXCHANGE, an empty exchange list means neither exchange is enabled,
                // so no valid request can be built.
                if (this.cboSource.Text == "EXCHANGE" && cmbExcgId.Items.Count == 0)
                {
                    this.lblErrorMessage.Visible = true;
                    this.lblErrorMessage.Text = "Invalid Exchange";
                    return;
                }
                if (IsSchemeCodeValid == false && this.txtScheme.Text != "")
                {
                    this.lblErrorMessage.Visible = true;
                    this.lblErrorMessage.Text = "Invalid SchemeId";
                    return;
                }
                // A blank client id is rejected for every user type, so operator users depend on
                // InitialSettings having filled the box.
                if (string.IsNullOrEmpty(this.txtClient.Text.Trim()))
                {
                    this.lblErrorMessage.Visible = true;
                    this.lblErrorMessage.Text = "ClientID cannot be blank";
                    return;
                }
                // Each non-blank client id is checked by the shared client validation.
                bool isValidClient = clsBALCommon.gobjclsFunction.ClientValidation(this.txtClient.Text.Trim());
                if (isValidClient == false && this.txtClient.Text != "")
                {
                    this.lblErrorMessage.Visible = true;
                    this.lblErrorMessage.Text = "Invalid ClientID";
                    return;
                }

                // The per-exchange privilege checks below run only when the organisation is one of
                // the two named here.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    // For user type 'T' with a client entered, the client's own NSE and BSE MF
                    // privileges are fetched; ALL is refused only when the client has neither.
                    if (clsBALCommon.gobjclsLogin.UserType == 'T' && txtClient.Text != string.Empty)
                    {
                        string strNSEClientPriv = "N";
                        string strBSEClientPriv = "N";
                        // Both values start as "N", so they stay "N" if the lookup does not assign
                        // them.
                        clsBALCommon.gobjclsFunction.GetMFPrivForTWSClients(this.txtClient.Text.Trim(), out strNSEClientPriv, out strBSEClientPriv);
                        if (this.cmbExcgId.Text.Trim() == "NSE" && strNSEClientPriv == "N")
                        {
                            this.lblErrorMessage.Visible = true;
                            this.lblErrorMessage.Text = "Client does not have privilege on NSE MF.";
                            return;
                        }
                        else if (this.cmbExcgId.Text.Trim() == "BSE" && strBSEClientPriv == "N")
                        {
                            this.lblErrorMessage.Visible = true;
                            this.lblErrorMessage.Text = "Client does not have privilege on BSE MF.";
                            return;
                        }
                        else if (this.cmbExcgId.Text.Trim() == "ALL" && strBSEClientPriv == "N" && strNSEClientPriv == "N")
                        {
                            this.lblErrorMessage.Visible = true;
                            this.lblErrorMessage.Text = "Client does not have privilege on BSE MF and NSE MF.";
                            return;
                        }
                    }
                    else
                    {
                        // Otherwise, the session-wide privilege flags are used; in this branch,
                        // ALL is not checked.
                        if (this.cmbExcgId.Text.Trim() == "NSE" && clsVariables.gstrMFNseClientPriv == "N")
                        {
                            this.lblErrorMessage.Visible = true;
                            this.lblErrorMessage.Text = "Client does not have privilege on NSE MF";
                            return;
                        }
                        else if (this.cmbExcgId.Text.Trim() == "BSE" && clsVariables.gstrMFBseClientPriv == "N")
                        {
                            this.lblErrorMessage.Visible = true;
                            this.lblErrorMessage.Text = "Client does not have privilege on BSE MF";
                            return;
                        }
                    }
                }

                // Both shared tables are emptied before sending, so the fill methods called from
                // the response handler start from empty tables.
                clsVariables.tablePurchase.Rows.Clear();
                clsVariables.tableRedeem.Rows.Clear();

                SendMFDQueryRequest();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "btnOkClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }

        }

        /// <summary>
        /// Hides the selection list, clears the loaded flag, releases the form from the MDI parent,
        /// then closes the form the MDI holds as its query form; FormClosed then does the rest of
        /// the cleanup.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Visible = false;
                }
                clsVariables.isQueryLoaded = false;
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Closing goes through the MDI's stored reference; if it is null, the call throws
                // and the catch logs it.
                clsMain.gobjFrmMdi.gobjfrmQueryMF.Close();
                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "btnCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        /// <summary>
        /// Opens the client search list, but only for user type 'T'; for other types, this only
        /// clears the error text.
        /// </summary>
        private void txtClient_DoubleClick(object sender, EventArgs e)
        {
            this.lblErrorMessage.Text = string.Empty;
            string exchange = string.Empty;
            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                try
                {
                    // Any client list already open is closed and its reference cleared, so exactly
                    // one new list is created below.
                    if (clsVariables.isClientListLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                        clsVariables.isClientListLoaded = false;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                    }
                    // This is always true after the two blocks above, so a fresh list is built
                    // each time.
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = new BNCSUI.frmClientListMF();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Owner = clsMain.gobjFrmMdi;
                        // Tells the client list that this query form opened it.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.Query);
                        if (clsMain.gobjFrmMdi.gobjfrmQueryMF.txtClient.Text.Trim() != "" && clsMain.gobjFrmMdi.gobjfrmQueryMF.txtClient.Text.Trim() != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = this.txtClient.Text.Trim();
                        }
                        // The current client id and exchange are passed so the list can start from
                        // them; they are read through the MDI's query-form reference.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropExchange = clsMain.gobjFrmMdi.gobjfrmQueryMF.cmbExcgId.Text.Trim();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                        clsVariables.isClientListLoaded = true;
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "txtClient_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
                }
            }
        }

        /// <summary>
        /// Each key press in the client box replaces the MDI's selection list with a new, cleared
        /// instance; Down or Shift+F7 then also opens the client list.
        /// </summary>
        private void txtClient_KeyDown(object sender, KeyEventArgs e)
        {
            this.lblErrorMessage.Text = string.Empty;
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSelListMF = new BNCSUI.frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelListMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelListMF.itmClear();

                if (e.KeyCode == Keys.Down)
                {
                    txtClient_DoubleClick(sender, e);
                }
                else if (e.Shift && e.KeyCode == Keys.F7)
                {
                    txtClient_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "txtClient_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        /// <summary>
        /// Letters, digits, '&amp;' and Backspace are accepted; any other character is marked
        /// handled and does not reach the box.
        /// </summary>
        private void txtClient_KeyPress(object sender, KeyPressEventArgs e)
        {

            // The regex is tested against the single typed character, with the backspace character
            // placed inside the class so that editing still works.
            if (Regex.IsMatch(e.KeyChar.ToString(), @"[A-Za-z0-9&" + (char)Keys.Back + "]"))
            {
                e.Handled = false; //Whe Validation Satisfied
            }
            else
            {
                e.Handled = true;//Wen not Satisfying Validation
            }
        }

        /// <summary>
        /// Any edit to the client id clears an earlier validation message.
        /// </summary>
        private void txtClient_TextChanged(object sender, EventArgs e)
        {
            this.lblErrorMessage.Text = string.Empty;
        }

        /// <summary>
        /// Whenever the form becomes active, any open selection list is closed and disposed.
        /// </summary>
        private void frmQuery_Activated(object sender, EventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmSelListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmSelListMF.Dispose();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "frmQuery_Activated", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        #endregion

        #region "response"

        /// <summary>
        /// Delegate used to re-enter the response handler on the UI thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        /// <summary>
        /// Recieved the MF order query response
        /// </summary>
        /// <param name="data"></param>
        public void mobjMatrixSock_OnMFDQueryResponse(Byte[] data)
        {
            try
            {
                // Socket callbacks can arrive on a worker thread; Invoke runs this same method
                // again on the form's thread with the same bytes and waits for it, and then this
                // call returns.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_OnMFDQueryResponse), new object[] { data });

                    return;
                }
                InteractiveStructure.INT_RESP_HEADER objHeader = new InteractiveStructure.INT_RESP_HEADER();
                InteractiveStructure.INT_MFD_ORDER_QRY_RESP objMFDOrderQueryResp = new InteractiveStructure.INT_MFD_ORDER_QRY_RESP();

                #region "Reading Header"
                // The header alone is decoded first, so packets for other segments or message
                // codes are dropped before the full, larger structure is parsed.
                objHeader = (InteractiveStructure.INT_RESP_HEADER)clsBALCommon.ConvertByteTOStructure(data, objHeader.GetType());
                objHeader = objHeader.Twiddle();

                // Only segment 'M' packets are handled, the same segment the request header sets.
                if (objHeader.Segment != 'M')
                {
                    return;
                }
                // -9105 is the code accepted as the answer to the -9104 request.
                if (objHeader.MsgCode != -9105)
                {
                    return;
                }
                #endregion

                // The same bytes are decoded again as the full order-query response, whose header
                // and record array are used below.
                objMFDOrderQueryResp = (InteractiveStructure.INT_MFD_ORDER_QRY_RESP)(clsBALCommon.ConvertByteTOStructure(data, objMFDOrderQueryResp.GetType()));
                objMFDOrderQueryResp = objMFDOrderQueryResp.Twiddle();
                // A non-zero error id or zero records counts as "no records". The message goes to
                // this form if it is loaded, otherwise to the pending-orders form if that is
                // loaded, and nothing is shown if neither is.
                if (objMFDOrderQueryResp.IntRespHeader.ErrorId != 0 || objMFDOrderQueryResp.TotRecords == 0)
                {
                    // This is also the path that undoes the busy state SendMFDQueryRequest set on
                    // this form.
                    if (clsVariables.isQueryLoaded == true)
                    {
                        this.lblErrorMessage.Visible = true;
                        this.lblErrorMessage.Text = "No records found";
                        this.btnoK.Enabled = true;
                        this.btnCancel.Enabled = true;
                        this.Cursor = Cursors.Default;
                        this.Focus();
                    }
                    else if (clsVariables.isPendingOrdersLoaded == true)
                    {
                        // On the pending-orders form, the message is shown and all six of its
                        // buttons and its cursor are restored.
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.lblErrMsg.Visible = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.lblErrMsg.Text = "No Records Found";
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnClose.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnOrdCancel.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnOrdMod.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnQuery.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnRefresh.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnActivityBook.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.Cursor = Cursors.Default;
                    }
                    return;
                }

                // Only the first record's purchase/redeem flag chooses the target table: 'P' or
                // 'S' go to purchase, 'R' or 'W' go to redeem. Any other flag fills neither table.
                if (objMFDOrderQueryResp.IntRespHeader.ErrorId == 0 && objMFDOrderQueryResp.TotRecords != 0)
                {
                    if (objMFDOrderQueryResp.SubRespRecords[0].PurchRedeem == 'P' || objMFDOrderQueryResp.SubRespRecords[0].PurchRedeem == 'S')
                    {
                        clsBALCommon.gobjclsFunction.filltablePurchase(objMFDOrderQueryResp);
                    }
                    else if (objMFDOrderQueryResp.SubRespRecords[0].PurchRedeem == 'R' || objMFDOrderQueryResp.SubRespRecords[0].PurchRedeem == Convert.ToChar("W"))
                    {
                        clsBALCommon.gobjclsFunction.filltableRedeem(objMFDOrderQueryResp);
                    }
                }

                // Only a response with MsgType 'T' leads to display; with any other type, the rows
                // are added to the tables and nothing is shown.
                if (objMFDOrderQueryResp.MsgType == 'T')
                {
                    // When the pending-orders form is not loaded, the MDI opens the activity book;
                    // otherwise, that form's grids are refreshed in place.
                    if (clsVariables.isPendingOrdersLoaded == false)
                    {
                        clsMain.gobjFrmMdi.OpenMFActivityBook();
                    }
                    else
                    {
                        // Redeem cells show 4 decimal places and purchase cells show 2, with no
                        // currency symbol and an upper limit of 1e18.
                        CurrencyCellType CurrencyCellTypedecimalRedeem = new CurrencyCellType();
                        CurrencyCellTypedecimalRedeem.DecimalPlaces = 4;
                        CurrencyCellTypedecimalRedeem.ShowCurrencySymbol = false;
                        CurrencyCellTypedecimalRedeem.MaximumValue = Convert.ToDecimal(1e+18);

                        CurrencyCellType currencyCellTypeDecimalPurch = new CurrencyCellType();
                        currencyCellTypeDecimalPurch.DecimalPlaces = 2;
                        currencyCellTypeDecimalPurch.ShowCurrencySymbol = false;
                        currencyCellTypeDecimalPurch.MaximumValue = Convert.ToDecimal(1e+18);

                        int RedeemCount = clsVariables.tableRedeem.Rows.Count;
                        int PurchCount = clsVariables.tablePurchase.Rows.Count;
                        // Cell types are set for as many rows as each table holds: redeem columns
                        // 19 and 11, and purchase columns 18 and 11, where purchase column 11
                        // takes the 4-decimal type.
                        for (int i = 0; i < RedeemCount; i++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Cells[i, 19].CellType = CurrencyCellTypedecimalRedeem;
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Cells[i, 11].CellType = CurrencyCellTypedecimalRedeem;
                        }
                        for (int j = 0; j < PurchCount; j++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Cells[j, 18].CellType = currencyCellTypeDecimalPurch;
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Cells[j, 11].CellType = CurrencyCellTypedecimalRedeem;
                        }

                        // Clearing DataSource before reassigning the same table objects makes each
                        // grid bind afresh to the tables' current rows.
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.DataSource = null;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.DataSource = null;

                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.DataSource = clsVariables.tablePurchase;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.DataSource = clsVariables.tableRedeem;
                        // After the rebind, the form's text boxes are refreshed and all its
                        // buttons and cursor are restored.
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.updateTextBoxes();
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnClose.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnOrdCancel.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnOrdMod.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnQuery.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnRefresh.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnActivityBook.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.Cursor = Cursors.Default;
                        // With active row 0, the form is simply activated; otherwise, focus is
                        // moved back to the stored row.
                        if (clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.PropActiveRowIndex == 0)
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.ActivateForm();
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.setFocusAfterModification(clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.PropActiveRowIndex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "MFD_QueryResponse", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }


        /// <summary>
        /// Initilaize the Order status combo
        /// </summary>
        private void InitializeOrderStatusCombo()
        {
            // Runs once, from the constructor; calling it again would throw on the duplicate
            // dictionary keys, and the catch would log it.
            try
            {
                cboStatus.Items.Clear();
                // Online statuses; "%" matches every status in the query.
                OrderStatus.Add("ALL", "%");
                OrderStatus.Add("Transit", "E");
                OrderStatus.Add("Ordered", "C");
                OrderStatus.Add("Cancelled", "D");
                OrderStatus.Add("Rejected", "R");

                // Off-market statuses add the "Confirmation Pending", "Sent To Exchange" and
                // "Queued" choices; "C" is shown as "Ordered" online and as "Confirmation Pending"
                // off market.
                OrderStatusOffMkt.Add("ALL", "%");
                OrderStatusOffMkt.Add("Transit", "E");
                OrderStatusOffMkt.Add("Confirmation Pending", "C");
                OrderStatusOffMkt.Add("Sent To Exchange", "S");
                OrderStatusOffMkt.Add("Cancelled", "D");
                OrderStatusOffMkt.Add("Rejected", "R");
                OrderStatusOffMkt.Add("Queued", "P");

                cboStatMode.Items.Clear();
                cboStatMode.Items.Add("Online");
                cboStatMode.Items.Add("OffMarket");

                // Selecting Online fires cboStatMode_SelectedIndexChanged, which binds the online
                // list for operator users only.
                cboStatMode.SelectedIndex = 0;


                // Users of type 'T' always get the online list, with the mode combo hidden and
                // disabled, so their status choices never change.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // BindingSource over the dictionary lists its key/value pairs, so Key is shown
                    // and Value becomes SelectedValue.
                    this.cboStatus.DataSource = new BindingSource(OrderStatus, null);
                    this.cboStatus.DisplayMember = "Key";
                    this.cboStatus.ValueMember = "Value";
                    this.cboStatus.Text = "ALL";
                    cboStatMode.Visible = false;
                    lblStatMode.Visible = false;
                    cboStatMode.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "InitializeOrderStatusCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }

        }

        #endregion

        /// <summary>
        /// Clears the error text, then filters the typed scheme character.
        /// </summary>
        private void txtScheme_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.lblErrorMessage.Text = string.Empty;

            // The character is upper-cased before matching, so lowercase letters pass too; the
            // class admits letters, digits, space, '-', '&', '.' and '/'.
            if (Regex.IsMatch(e.KeyChar.ToString().ToUpper(), @"[-A-Z0-9  &  -  . /]"))
            {
                e.Handled = false; //Whe Validation Satisfied
            }
            else
            {
                e.Handled = true;//Wen not Satisfying Validation
            }
            // Backspace is always allowed, overriding the filter result above.
            if (e.KeyChar == (char)Keys.Back)
            {
                e.Handled = false;
            }

        }

        /// <summary>
        /// Changing the source always clears the scheme, since a scheme chosen for one source may
        /// not apply to another.
        /// </summary>
        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblErrorMessage.Text = string.Empty;
            this.txtScheme.Text = string.Empty;

            // Without an exchange filter, the exchange label and combo are hidden and the scheme
            // box moves left into their place.
            if (this.cboSource.Text == "DISTRIBUTION" || this.cboSource.Text == "ALL")
            {
                this.lblExcgId.Visible = false;
                this.cmbExcgId.Visible = false;

                // Example with the designer layout: txtScheme moves to Left 75 and takes
                // txtClient's width of 122.
                txtScheme.Left = cmbExcgId.Left;
                txtScheme.Width = txtClient.Width;
                lblScheme.Left = txtScheme.Left;


            }
            else if (this.cboSource.Text == "EXCHANGE")
            {
                this.lblExcgId.Visible = true;
                this.cmbExcgId.Visible = true;

                // With the combo shown again, the box goes back to the combo's right edge plus the
                // saved gap: 123 + 2 = 125.
                txtScheme.Left = cmbExcgId.Right + spaceWidth;
                txtScheme.Width = txtClient.Width;
                lblScheme.Left = txtScheme.Left;


            }
        }

        /// <summary>
        /// Any scheme list already open is closed first, so only one is open; the new list is given
        /// the current source, scheme and exchange as its starting filters.
        /// </summary>
        private void txtScheme_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.isSchemeListLoaded == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Close();
                    clsVariables.isSchemeListLoaded = false;
                }
                // A new instance is created every time and stored on the MDI parent, where the
                // loaded flags set below let other code find it.
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF = new frmSchemeList();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.StartPosition = FormStartPosition.CenterScreen;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Source = this.cboSource.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.SchemeId = this.txtScheme.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Exchange = this.cmbExcgId.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.FORM_TYPE = Convert.ToInt32(clsConstantsEnums.enmfrmType.frmSchemeList);
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Show();
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Focus();
                clsVariables.isSchemeListLoaded = true;
                clsMain.gobjFrmMdi.gbIsMFSchemeListLoaded = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "txtScheme_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        /// <summary>
        /// Each key press in the scheme box replaces the selection list with a new, cleared
        /// instance; only Shift+F7 opens the scheme list, in the same way as a double click but
        /// without centring or focusing it.
        /// </summary>
        private void txtScheme_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                clsMain.gobjFrmMdi.gobjfrmSelListMF = new BNCSUI.frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelListMF.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelListMF.itmClear();
                if (e.Shift && e.KeyCode == Keys.F7)
                {
                    if (clsVariables.isSchemeListLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Close();
                        clsVariables.isSchemeListLoaded = false;
                    }
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF = new frmSchemeList();
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Source = this.cboSource.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.SchemeId = this.txtScheme.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Exchange = this.cmbExcgId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.FORM_TYPE = Convert.ToInt32(clsConstantsEnums.enmfrmType.frmSchemeList);
                    clsMain.gobjFrmMdi.gobjfrmSchemeListMF.Show();
                    clsVariables.isSchemeListLoaded = true;
                    clsMain.gobjFrmMdi.gbIsMFSchemeListLoaded = true;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "txtScheme_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }

        }
        /// <summary>
        /// Choosing a different status clears an earlier validation message.
        /// </summary>
        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblErrorMessage.Text = string.Empty;
        }
        /// <summary>
        /// KeyPreview is on, so F3 reaches this handler from any control on the form and submits
        /// the query.
        /// </summary>
        private void frmQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                btnOkClick();
            }
        }

        /// <summary>
        /// For operator users only, switching mode rebinds the status list to the matching
        /// dictionary and sets the shared lump-sum flag that SendMFDQueryRequest turns into
        /// OnOffMode.
        /// </summary>
        private void cboStatMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblErrorMessage.Text = string.Empty;
            try
            {
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // OffMarket sets the flag to false, so the request sends 'O'; Online sets it
                    // to true, which sends 'N'.
                    if (cboStatMode.Text == "OffMarket")
                    {
                        this.cboStatus.DataSource = new BindingSource(OrderStatusOffMkt, null);
                        clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders = false;

                    }
                    else
                    {
                        this.cboStatus.DataSource = new BindingSource(OrderStatus, null);
                        clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders = true;
                    }
                    // The mode combo always holds two items once filled, so after each rebind the
                    // display and value members are reset and ALL is selected.
                    if (cboStatMode.Items.Count > 0)
                    {
                        this.cboStatus.DisplayMember = "Key";
                        this.cboStatus.ValueMember = "Value";
                        this.cboStatus.Text = "ALL";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "cboStatMode_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }

        /// <summary>
        /// Stores the chosen transaction type in a shared variable as "P", "D" or "ALL", so other
        /// code can read the current choice.
        /// </summary>
        private void cboTxnMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblErrorMessage.Text = string.Empty;
            try
            {
                if (cboTxnMode.Text == "PHYSICAL")
                {
                    clsBALCommon.gobjclsVariable.gbMfDematPhysical = "P";
                }
                else if (cboTxnMode.Text == "DEMAT")
                {
                    clsBALCommon.gobjclsVariable.gbMfDematPhysical = "D";
                }
                else
                {
                    clsBALCommon.gobjclsVariable.gbMfDematPhysical = "ALL";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TxtFile, "frmQuery", "cboTxnMode_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.UIBOJMessages);
            }
        }
    }
}
