/*
 * Builds a buy-back request book query from the chosen offer type, company, order status and
 * client id, and sends it as a fixed-layout binary record through the MDI form's SendDataToOrs. On
 * Load, InitializeValues fills the offer types from OFB_SECURITY_MASTER. Selecting a type fires
 * cboIssueType_SelectedIndexChanged, which loads that type's companies, and then the status list
 * is bound. PropOfferType and PropCompanyName are applied only while the shared flag
 * clsVariables.isQueryLoadedFromList is set, so they must be assigned before the form loads. A
 * client id can be picked from the shared client-list form, which calls back through its
 * SetClientSent event. Most handlers log exceptions through LogInformation and swallow them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;


using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmOfferToBuyQuery : Form
    {
        /// <summary>
        /// Builds only the controls: no socket is stored and GetFormSettings is not applied, unlike
        /// the socket constructor.
        /// </summary>
        public frmOfferToBuyQuery()
        {
            InitializeComponent();
        }
        #region VARIABLE DECLARATIONS

         public delegate void BuyBackQueryResponse(byte[] data);
       
        /// <summary>
        /// Maps the status text shown in cboStatus to the one-character code sent in the request;
        /// InitializeValues fills it, and Add would throw on a second fill of the same instance.
        /// </summary>
        private Dictionary<string, string> OrderStatus = new Dictionary<string, string>();

        #endregion

        #region PROPERTIES

        private clsSocketLayer mobjMatrixSock;
         /// <summary>
         /// Holds the sequence number of the last request built, cast down to short.
         /// </summary>
         private short OrderSequenceNo;
        private string _clientID;
        private string OfferType;
        private string _CompanyName;
        /// <summary>
        /// Offer type text to preselect in cboIssueType, used only when
        /// clsVariables.isQueryLoadedFromList is true at load time.
        /// </summary>
        public string PropOfferType
        {
            get
            {
                return OfferType;
            }
            set
            {
                OfferType = value;
            }
        }
        /// <summary>
        /// Company name to preselect in cboCompName, applied in cboIssueType_SelectedIndexChanged
        /// under the same isQueryLoadedFromList condition.
        /// </summary>
        public string PropCompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                _CompanyName = value;
            }
        }
        
        /// <summary>
        /// Set by btnoK_Click just before SendBuyBackReqBookReq reads it into the request's
        /// ClientId field.
        /// </summary>
        public string ClientID
        {
            get
            {
                return _clientID;
            }
            set
            {
                _clientID = value;
            }
        }

        /// <summary>
        /// Demands unmanaged-code permission, then adds WS_EX_COMPOSITED so Windows paints the form
        /// and its children double-buffered, which cuts flicker when controls redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion


        /// <summary>
        /// The socket is stored before InitializeComponent, and saved settings are applied
        /// afterwards. The form is passed through a local because `this` cannot be passed by ref.
        /// If anything throws, the error is logged and the form may be left partly set up.
        /// </summary>
        public frmOfferToBuyQuery(clsSocketLayer socket)
        {
            try
            {
                mobjMatrixSock = socket;
                InitializeComponent();
                Form form = this;
                clsUICommon.GetFormSettings(ref form, (clsConstantsEnums.EnumFormWindowType)2);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "frmOfferToBuyQuery", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }


        #region EVENT HANDLERS

        /// <summary>
        /// For user type 'T', the typed client id must be non-blank and pass ClientValidation; any
        /// other user type takes the global clsVariables.gstrClientId. A non-null request buffer is
        /// sent and the wait cursor is shown; a null buffer is reported in lblErrorMessage.
        /// </summary>
        private void btnoK_Click(System.Object sender, System.EventArgs e)
        {
            try
            {

                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (txtClient.Text.Trim() == string.Empty)
                    {
                        lblErrorMessage.Text = "Client Id cannot be blank";
                        return;
                    }

                    if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClient.Text.Trim()))
                    {
                        lblErrorMessage.Text = "Invalid Client Id";
                        return;
                    }

                    ClientID = txtClient.Text.Trim();
                  
                }
                else
                {
                    ClientID = clsVariables.gstrClientId;
                }


                byte[] ByteArray = null;

                ByteArray = SendBuyBackReqBookReq();

                // The buffer is null only when SendBuyBackReqBookReq caught an exception, for
                // example when no company is selected and SelectedValue is null.
                if (ByteArray != null)
                {
                    clsMain.gobjFrmMdi.SendDataToOrs(ByteArray);
                    Cursor = Cursors.WaitCursor;
                }
                else 
                {
                    lblErrorMessage.Text = "Invalid Data/No rows selected";
                    return;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "btnoK_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }

        /// <summary>
        /// Fills a BUYBACK_REQ_BOOK_REQ from the header values and the form's selections, and
        /// serializes it to bytes. It returns null if any step throws.
        /// </summary>
        private byte[] SendBuyBackReqBookReq()
        {
            byte[] sDataBuffer = null;
            InteractiveStructure.BUYBACK_REQ_BOOK_REQ pstrUserData;
            pstrUserData = new InteractiveStructure.BUYBACK_REQ_BOOK_REQ();

            try
            {
                // The shared offer-record table is emptied before the request is built, so it is
                // cleared even when building fails.
                clsVariables.tableOfferRecords.Clear();

                // The cast keeps only the low 16 bits, so a sequence number above 32767 wraps to a
                // negative value.
                OrderSequenceNo = (short)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();

                pstrUserData.IntReqHeader.SeqNo = OrderSequenceNo;
                pstrUserData.IntReqHeader.InternalTransCode = -8108;
                pstrUserData.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                pstrUserData.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Text fields are space-padded to fixed widths, e.g. "IPO" becomes "IPO   " (6
                // chars). PadRight never truncates, so a longer value gives a longer array.
                pstrUserData.IntReqHeader.ExcgId = "IPO".PadRight(6).ToCharArray();
                pstrUserData.IntReqHeader.Segment = "I".ToCharArray();
                // The length is the marshalled size of the whole record, header included.
                pstrUserData.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(InteractiveStructure.BUYBACK_REQ_BOOK_REQ));
                // ClientID is padded to 12 characters.
                pstrUserData.ClientId = ClientID.PadRight(12).ToCharArray();
                // The bound value is a one-character string, e.g. "ALL" maps to "%", giving the
                // char '%'.
                pstrUserData.Status = Convert.ToChar(cboStatus.SelectedValue);
                // The display text is mapped back to its offer type code, which is padded to 2
                // characters.
                pstrUserData.OfferType = clsBALCommon.gobjclsFunction.GetOfferType(cboIssueType.Text.ToString()).PadRight(2).ToCharArray();
                // SelectedValue is the OSM_SYMBOL of the chosen row, or "%" for the ALL row
                // appended in cboIssueType_SelectedIndexChanged; the symbol is padded to 30
                // characters.
                pstrUserData.Symbol = cboCompName.SelectedValue.ToString().PadRight(30).ToCharArray();
                // Twiddle runs only after every field is set, and its returned copy is what gets
                // serialized.
                pstrUserData = pstrUserData.Twiddle();
                sDataBuffer = clsBALCommon.RawSerialize(pstrUserData);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "SendBuyBackReqBookReq", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
            return sDataBuffer;
        }

        /// <summary>
        /// Close raises FormClosed, which clears the shared flags and the MDI references.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "btnCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }

        /// <summary>
        /// Any change to an input clears the previous validation message; the client text box and
        /// company combo handlers do the same.
        /// </summary>
        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "cboStatus_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }

        private void txtClient_TextChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "txtClient_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }

        /// <summary>
        /// Loads distinct offer types and decodes each to its display text. Selecting one fires
        /// cboIssueType_SelectedIndexChanged, so the company list is filled here too. A null or
        /// empty result disables OK, shows a message and returns before cboStatus is bound, leaving
        /// the status list empty.
        /// </summary>
        private void InitializeValues()
        {
            try
            {
                string strQuery = "SELECT DISTINCT OSM_OFB_TYPE FROM OFB_SECURITY_MASTER";
                DataTable IssueTable = new DataTable();
                IssueTable = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                if (IssueTable != null)
                {
                    if (IssueTable.Rows.Count > 0)
                    {
                        // The foreach covers only the Items.Add statement that follows it.
                        foreach (DataRow dr in IssueTable.Rows)
                        cboIssueType.Items.Add(clsBALCommon.gobjclsFunction.decodeOfferType(dr["OSM_OFB_TYPE"].ToString().Trim()));
                         if (cboIssueType.Items.Count > 0)
                        {
                            if (clsVariables.isQueryLoadedFromList)
                            {
                                // Restores the offer type passed in by the caller; the else branch
                                // picks the first type.
                                cboIssueType.Text = PropOfferType;
                            }
                            else
                            {
                                cboIssueType.SelectedIndex = 0;
                            }
                        }
                         // OK is enabled only when at least one offer type was loaded.
                         btnoK.Enabled = true;
                    }
                    else
                    {
                        btnoK.Enabled = false;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Offer Master details not found. Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    btnoK.Enabled = false;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Offer Master details not found. Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Existing status items are cleared before the dictionary is bound.
                cboStatus.Items.Clear();

                //add Item to Order Status
                OrderStatus.Add("ALL", "%");
                OrderStatus.Add("Ordered", "C");
                OrderStatus.Add("Confirmed", "Y");
                OrderStatus.Add("Cancelled", "D");
                OrderStatus.Add("Rejected", "R");
                OrderStatus.Add("UnderProcess", "U");
                
                // The BindingSource exposes KeyValuePair items: Key is shown to the user, and
                // Value is the code read back through SelectedValue.
                cboStatus.DataSource = new BindingSource(OrderStatus, null);
                cboStatus.DisplayMember = "Key";
                cboStatus.ValueMember = "Value";
                // Defaults to "ALL", so the status sent is '%' unless the user changes it.
                cboStatus.Text = "ALL";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "InitializeValues", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }
        /// <summary>
        /// Centres the form, attaches the shared client-id KeyPress filter and loads the combos.
        /// For the OPERATOR_SPEEDEX_USER type, the client id is fixed to the global value and the
        /// box is locked. isOTBQueryLoaded is set only if nothing earlier threw.
        /// </summary>
        private void frmOfferToBuyQuery_Load(object sender, EventArgs e)
        {
            try
            {
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);
                txtClient.KeyPress += clsBALCommon.gobjclsFunction.KeyPressClientId;
             
                InitializeValues();
               
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClient.Text = clsVariables.gstrClientId;
                    txtClient.Enabled = false;
                }
                clsVariables.isOTBQueryLoaded = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "frmOfferToBuyQuery_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }


        /// <summary>
        /// Resets both shared flags so a later instance does not reuse the preselection, and drops
        /// the MDI's references to this form.
        /// </summary>
        private void frmOfferToBuyQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.isOTBQueryLoaded = false;
                clsVariables.isQueryLoadedFromList = false;
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmOfferToBuyQuery = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "frmOfferToBuyQuery_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.FunctionToFunction);

            }
        }

        #endregion

        #region SHOW CLIENT LIST

        private void txtClient_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ShowClientList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "txtClientId_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }

        /// <summary>
        /// Uses one client-list form shared through the MDI. A new one is owned by the MDI, tagged
        /// with this form's enum so SetClient can recognise its callback, and seeded with the
        /// current text. An existing one is re-tagged, re-seeded and activated.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmOfferToBuyQuery;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += SetClient;
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClient.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClient.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmOfferToBuyQuery;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += SetClient;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "frmOrderEntry_ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,  string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction );
            }
        }

        /// <summary>
        /// Acts only on callbacks tagged for this form. It copies the chosen id, closes the list
        /// and nulls the shared reference so the next ShowClientList creates a fresh list, then
        /// takes focus back.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.frmOfferToBuyQuery)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        txtClient.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                    Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "SetClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }

        /// <summary>
        /// Clears the error outside the try block, then opens the client list on Shift+F7 or the
        /// Down arrow.
        /// </summary>
        private void txtClient_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrorMessage.Text = string.Empty;
            try
            {
                if ((e.Shift && (e.KeyCode == Keys.F7)) || (e.KeyCode == Keys.Down))
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "txtClientID_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }
        #endregion

        private void cboCompName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "cboCompName_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }

        /// <summary>
        /// Maps the display text back to its offer type code and doubles any single quote before
        /// placing it in the SQL literal. It then loads that type's distinct company and symbol
        /// pairs. When no rows come back, the combo keeps its earlier list.
        /// </summary>
        private void cboIssueType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrorMessage.Text = string.Empty;
                string offerTypeCode = Convert.ToString(clsBALCommon.gobjclsFunction.GetOfferType(cboIssueType.Text.Trim())).Replace("'", "''");
                string query = "select distinct OSM_COMPANY_NAME,OSM_SYMBOL from OFB_SECURITY_MASTER where OSM_OFB_TYPE='" + offerTypeCode + "' ";
                DataTable DataTable = new DataTable();
                DataTable = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                if (DataTable != null)
                {
                    if (DataTable.Rows.Count > 0)
                    {
                        // The DataSource is detached before the display and value members change,
                        // so the new table binds with the right columns.
                        cboCompName.DataSource = null;
                        cboCompName.DisplayMember = "OSM_COMPANY_NAME";
                        cboCompName.ValueMember = "OSM_SYMBOL";
                        // Adds an ALL row with symbol "%" after the query rows, in column order
                        // company name, then symbol.
                        DataTable.Rows.Add("ALL", "%");
                        cboCompName.DataSource = DataTable;
                         
                    }
                    if (cboCompName.Items.Count > 0)
                    {
                        // Restores the caller's company when opened from a list; otherwise selects
                        // the ALL row.
                        if (clsVariables.isQueryLoadedFromList)
                        {
                            cboCompName.Text = PropCompanyName;
                        }
                        else
                        {
                            cboCompName.Text = "ALL";
                        }
                    }
                }
                else
                {
                   
                    // Shown only when ExecuteReader returned null.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Offer Security Master details not found. Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } 
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SocketLog, "frmOfferToBuyQuery", "cboIssueType_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.FunctionToFunction);
            }
        }

    }
}
