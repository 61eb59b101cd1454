/*
 * Shows overdraft (OD) limits for the clients in the client master table and lets the user
 * allocate a new overdraft with a margin/M2M split for one exchange-segment row. Clicking a client
 * in the tree sends a view request over the socket. The view-response handler, raised off the UI
 * thread and marshalled back with Invoke, fills the spread sheet and the dealer summary labels.
 * Allocate or a double-click copies the active row into the modify* fields and swaps to the
 * allocation panel. OK sends an update request whose response re-enables the inputs on failure,
 * and Cancel restores the view panel and clears the modify* state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmOverdraft : Form
    {
        #region Variable Declaration
        /// <summary>
        /// Source of the view and update response events. It stays null when the parameterless
        /// constructor is used, so SubscribeEvents and UnSubscribeEvents would throw there and only
        /// log the exception.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Column keys looked up through fpsDetails_Sheet.Columns[...] when rows are written and
        /// read. Each lookup assumes the sheet has a column with that key after InitializeSpread
        /// has loaded the layout.
        /// </summary>
        private const string Exchange = "Exchange";
        private const string Segment = "Segment";
        private const string ClientId = "ClientId";
        private const string ClientName = "Name";
        private const string ClientMarginAllocation = "ClientMarginAllocation";
        private const string ClientM2MAllocation = "ClientM2MAllocation";
        private const string DlrPctUtilized = "DlrPctUtilized";
        /// <summary>
        /// Client id and display name of the tree node last clicked. The id goes into the view
        /// request, and the name is copied into every row of the response because the response rows
        /// are not read for a name.
        /// </summary>
        private string clientId = string.Empty;
        private string clientName = string.Empty;
        /// <summary>
        /// Exchange, segment and client id of the row being allocated. modifyOverdraft sets them,
        /// sendOverdraftUpdateRequest sends them, and viewOverdraft resets them to empty.
        /// </summary>
        private string modifyExchange = string.Empty;
        private string modifySegment = string.Empty;
        private string modifyClientId = string.Empty;
        #endregion

        #region Constructor Declaration

        /// <summary>
        /// Designer-only path: the socket layer is not set here, so no response events can be
        /// subscribed.
        /// </summary>
        public frmOverdraft()
        {
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Main constructor. The socket layer has to be stored before Load runs, because
        /// SubscribeEvents attaches to it there.
        /// </summary>
        public frmOverdraft(clsSocketLayer ObjsocketLayer)
        {
            try
            {
                mobjSocketLayer = ObjsocketLayer;
                InitializeComponent();
                InitializeResources();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "frmOverdraft(clsSocketLayer ObjsocketLayer)", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }
        #endregion

        #region Constructor Event

        /// <summary>
        /// Applies the shared search-form window settings through clsUICommon.GetFormSettings,
        /// which takes the form by ref.
        /// </summary>
        private void InitializeResources()
        {

            try
            {
                Form myform = this;
                clsUICommon.GetFormSettings(ref myform, clsConstantsEnums.EnumFormWindowType.SearchForm);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }

        }

        /// <summary>
        /// Sets up the form in a fixed order: input filters, socket events, spread layout, view
        /// panel, hint text, and finally the client tree. Each helper has its own catch, so one
        /// failing step is logged and the later steps still run.
        /// </summary>
        private void frmOverdraft_Load(object sender, EventArgs e)
        {
            try
            {
                SubscribeEventHandlers();
                SubscribeEvents();
                InitializeSpread();
                showOverdraftDetails(true);
                lblErrorMsg.Text = "Please Click Client to get OD Details..";
                // The Allocate button stays hidden until a response has filled at least one row,
                // because modifyOverdraft reads the active row.
                btnAllocate.Visible = false;
                InitializeTree();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "frmOverdraft_Load", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Attaches the shared key-press filters: alphanumeric and space for the search box, digits
        /// only for the overdraft amount, and two-decimal numbers for both percentage boxes.
        /// </summary>
        private void SubscribeEventHandlers()
        {
            try
            {
                txtSearch.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);
                txtOverdraft.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtMarginPct.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtM2MPct.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "SubscribeEventHandlers", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }
        /// <summary>
        /// Both handlers are removed again in UnSubscribeEvents on FormClosed. Without that, the
        /// socket layer would keep references to a closed form.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                mobjSocketLayer.TC_INT_RMS_OD_VIEW_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RMS_OD_VIEW_RESP_Received);
                mobjSocketLayer.TC_INT_RMS_OD_UPDATE_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RMS_OD_UPDATE_RESP_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "SubscribeEvents", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }
        /// <summary>
        /// Loads the saved column layout named "Overdraft" into the sheet and stops the user from
        /// reordering columns.
        /// </summary>
        public void InitializeSpread()
        {
            try
            {
                SettingsManager.LoadFarPointColumnSettting(fpsDetails_Sheet, "Overdraft");
                fpsDetails.AllowColumnMove = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "InitializeSpread", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        #endregion

        #region Component Evenet

        /// <summary>
        /// Switches between the two panels in one window. The visible group box moves to Top 4 and
        /// the hidden one to 260, and the form height becomes the visible box height plus 45. With
        /// the designer sizes that gives 249 + 45 = 294 for the view panel and 74 + 45 = 119 for
        /// the allocation panel.
        /// </summary>
        private void showOverdraftDetails(bool show)
        {
            try
            {
                if (show)
                {
                    this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOverdraft");
                    gbOverdraftDetails.Visible = true;
                    gbOverdraftModification.Visible = false;
                    gbOverdraftDetails.Top = 4;
                    gbOverdraftModification.Top = 260;
                    this.Height = gbOverdraftDetails.Height + 45;
                }
                else
                {
                    // The title is built from the modify* values as they are at this call.
                    // modifyOverdraft calls this before applying the limit-strategy mapping, so
                    // the title shows the row's own exchange and segment text.
                    this.Text = "Allocate Overdraft for " + modifyClientId + " on " + modifyExchange + " " + modifySegment;
                    gbOverdraftDetails.Visible = false;
                    gbOverdraftModification.Visible = true;
                    gbOverdraftDetails.Top = 260;
                    gbOverdraftModification.Top = 4;
                    this.Height = gbOverdraftModification.Height + 45;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "showOverdraftDetails", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch under a single root with key "CLIENTLIST" and text
        /// "CLIENTS", keeping only client-master rows whose CM_CLIENT_TYPE is NC, FC or IC. The
        /// view-response handler calls it again, so the tree is collapsed and rebuilt after every
        /// response.
        /// </summary>
        public void InitializeTree()
        {
            try
            {
                string strClientId = string.Empty;
                string strName = string.Empty;

                DataRow[] selectedClients = clsVariables.gdtClientMaster.Select("CM_CLIENT_TYPE IN ('NC', 'FC', 'IC')");
                tvClient.Nodes.Clear();
                tvClient.Nodes.Add("CLIENTLIST", "CLIENTS");
                tvClient.Nodes["CLIENTLIST"].ForeColor = Color.IndianRed;
                if (selectedClients.Length > 0)
                {
                    foreach (DataRow dr in selectedClients)
                    {
                        strClientId = dr["CM_ENTITY_ID"].ToString();
                        strName = dr["CM_NAME"].ToString();
                        // Nodes.Add(key, text) is given the name as the key and the entity id as
                        // the text. The click handler and the search therefore read the client id
                        // from Text and the name from Name.
                        tvClient.Nodes["CLIENTLIST"].Nodes.Add(strName, strClientId);
                    }
                }
                // When no client matches, the tree holds only the root node, and the loops in the
                // search and click handlers see no children.
                tvClient.ExpandAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "InitializeTree", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }

        }
        #endregion

        #region Control Events

        private void frmOverdraft_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmOverdraft = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "FormClosed", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Matches the search text against the client ids under the root, ignoring case and
        /// surrounding spaces, and selects the first exact match. Partial text is not matched. For
        /// example "ab12" selects a node whose text is "AB12", while "AB" finds nothing, shows
        /// "Text Not Found" and clears the box.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                if (txtSearch.Text.Trim().Length == 0)
                {
                    lblErrorMsg.Text = "Enter Text";
                    txtSearch.Focus();
                    return;
                }

                // Nodes[0] is the root "CLIENTS" node, so only its direct children, the client
                // ids, are searched.
                for (int i = 0; i < tvClient.Nodes[0].Nodes.Count; i++)
                {
                    if (tvClient.Nodes[0].Nodes[i].Text.ToUpper() == txtSearch.Text.Trim().ToUpper())
                    {
                        tvClient.SelectedNode = tvClient.Nodes[0].Nodes[i];
                        tvClient.Focus();
                        return;
                    }
                }

                lblErrorMsg.Text = "Text Not Found";
                txtSearch.Text = string.Empty;
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "btnSearch_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Any node except the root starts a new query. The root is recognised by its text
        /// "CLIENTS", so a client whose id were exactly that text would also be skipped.
        /// </summary>
        private void tvClient_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                btnAllocate.Visible = false;
                if (e.Node.Text != null && e.Node.Text != "CLIENTS")
                {
                    // Clears the previous client's rows and dealer figures before the request goes
                    // out. If no usable response arrives, the sheet stays empty.
                    fpsDetails_Sheet.Rows.Clear();
                    fpsDetails_Sheet.RowCount = 5;
                    lblDlrODLimitValue.Text = string.Empty;
                    lblDlrODUtilizedValue.Text = string.Empty;
                    lblDlrPctUtilizedValue.Text = string.Empty;
                    // The node text is the client id and the node name is the client name; see
                    // InitializeTree.
                    clientId = e.Node.Text;
                    clientName = e.Node.Name;
                    sendOverdraftQueryRequest();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "tvClient_NodeMouseClick", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Builds and sends an OD view request for clientId. The header exchange and segment come
        /// from the first set login flag, checked in this order: NSE equity, NSE derivative, BSE
        /// equity, BSE derivative, NSE currency. If no flag is set, both are sent as blanks. For
        /// example, with only gblnBSEDrv set, the header gets "BSE" padded to 24 characters and
        /// segment "D".
        /// </summary>
        private void sendOverdraftQueryRequest()
        {
            try
            {
                string strExchange = string.Empty;
                string strSegment = string.Empty;

                InteractiveStructure.INT_OD_VIEW_REQ structODViewReq = new InteractiveStructure.INT_OD_VIEW_REQ();
                if (clsVariables.gblnNSE)
                {
                    strExchange = "NSE";
                    strSegment = "E";
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    strExchange = "NSE";
                    strSegment = "D";
                }
                else if (clsVariables.gblnBSE)
                {
                    strExchange = "BSE";
                    strSegment = "E";
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    strExchange = "BSE";
                    strSegment = "D";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    strExchange = "NSE";
                    strSegment = "F";
                }

                structODViewReq.IntReqHeader.SeqNo = 0;
                // The message length is the marshalled size of the whole request structure, cast
                // to Int16.
                structODViewReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(structODViewReq);
                // Convert.ToInt32 throws when LoginID is not numeric. The catch then logs the
                // error, nothing is sent, and the status text is not updated.
                structODViewReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                structODViewReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // PadRight fills the fixed-width character fields with spaces. For example "NSE"
                // becomes 3 letters and 21 spaces, and the client id is padded to 12.
                structODViewReq.IntReqHeader.ExcgId = strExchange.PadRight(24).ToCharArray();
                structODViewReq.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();
                structODViewReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_RMS_OD_VIEW_REQ);

                structODViewReq.c_ClientId = clientId.PadRight(12).ToCharArray();
                // The client segment is sent as a single space, so the request itself names no
                // segment for the client.
                structODViewReq.c_ClientSegment = "".PadRight(1).ToCharArray();

                // Twiddle is applied to the filled structure before it is serialized to raw bytes.
                // The response handlers apply it after parsing the received bytes.
                structODViewReq.Twiddle();
                Byte[] dataToSend = clsBALCommon.RawSerialize(structODViewReq);
                clsMain.gobjFrmMdi.SendDataToOrs(dataToSend);
                lblErrorMsg.Text = "Requesting to Server...";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "sendOverdraftQueryRequest", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Handles the OD view response. When it is raised on another thread, it calls itself again
        /// through Invoke with the same bytes, so the else branch always runs on the UI thread.
        /// </summary>
        private void mobjSocketLayer_TC_INT_RMS_OD_VIEW_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RMS_OD_VIEW_RESP_Received), new object[] { data });
            }
            else
            {
                try
                {
                    InteractiveStructure.INT_OD_VIEW_RESP structODViewResp = new InteractiveStructure.INT_OD_VIEW_RESP();
                    structODViewResp = StructureFactory<InteractiveStructure.INT_OD_VIEW_RESP>.GetStructure(data);
                    structODViewResp.Twiddle();

                    // A non-zero ErrorId hides Allocate. Id 2 shows the database message and
                    // closes the form. Id 5 only sets "No Data found." Any other id shows the
                    // number and closes the form.
                    if (structODViewResp.IntRespHeader.ErrorId != 0)
                    {
                        btnAllocate.Visible = false;
                        if (structODViewResp.IntRespHeader.ErrorId == 2)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Problem with Oracle Database. Contact your System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            UnloadForm();
                        }
                        else if (structODViewResp.IntRespHeader.ErrorId == 5)
                        {
                            lblErrorMsg.Text = "No Data found.";
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Error : " + structODViewResp.IntRespHeader.ErrorId.ToString() + ". Please Contact your System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            UnloadForm();
                        }
                    }

                    // Zero packets means nothing can be shown. The tree is rebuilt, Allocate stays
                    // hidden, and the method returns before populating.
                    if (structODViewResp.i_NoOfPackets == 0)
                    {
                        btnAllocate.Visible = false;
                        lblErrorMsg.Text = "Either Dealer's or Client's OD Limit not defined.";
                        InitializeTree();
                        return;
                    }

                    // The structure has no of Packets which indicates that if there are 
                    // more then 1 record for the same request then that all can be received
                    // in single structure. 
                    if (clsBALCommon.gobjclsFunction.getString(structODViewResp.c_MsgType) == "T")
                    {
                        InitializeTree();
                        populateOverdraftDetails(structODViewResp);
                        lblErrorMsg.Text = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "mobjSocketLayer_TC_INT_RMS_OD_VIEW_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Info);
                }
            }
        }

        /// <summary>
        /// Appends one sheet row per packet in SubODViewResp, up to i_NoOfPackets. The dealer
        /// labels are taken from the first packet only.
        /// </summary>
        private void populateOverdraftDetails(InteractiveStructure.INT_OD_VIEW_RESP overdraftQueryResp)
        {
            try
            {
                int rowIndex = 0;
                for (int i = 0; i < overdraftQueryResp.i_NoOfPackets; i++)
                {
                    // NonEmptyRowCount is the next free row after the sheet was cleared by the
                    // node click. The first packet goes to row 0, which then makes the count 1, so
                    // the second packet goes to row 1.
                    rowIndex = fpsDetails_Sheet.NonEmptyRowCount;
                    fpsDetails_Sheet.Cells[rowIndex, fpsDetails_Sheet.Columns[Exchange].Index].Text = clsBALCommon.gobjclsFunction.getString(overdraftQueryResp.SubODViewResp[i].c_Exchange);
                    // Maps the one-letter segment to a label: "E" gives EQUITY, "D" gives
                    // DERIVATIVE, and anything else, blank included, gives COMBINED.
                    // modifyOverdraft later turns these labels back into their first letter.
                    if (clsBALCommon.gobjclsFunction.getString(overdraftQueryResp.SubODViewResp[i].c_ClientSegment) == "E")
                    {
                        fpsDetails_Sheet.Cells[rowIndex, fpsDetails_Sheet.Columns[Segment].Index].Text = "EQUITY";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(overdraftQueryResp.SubODViewResp[i].c_ClientSegment) == "D")
                    {
                        fpsDetails_Sheet.Cells[rowIndex, fpsDetails_Sheet.Columns[Segment].Index].Text = "DERIVATIVE";
                    }
                    else
                    {
                        fpsDetails_Sheet.Cells[rowIndex, fpsDetails_Sheet.Columns[Segment].Index].Text = "COMBINED";
                    }

                    fpsDetails_Sheet.Cells[rowIndex, fpsDetails_Sheet.Columns[ClientId].Index].Text = clsBALCommon.gobjclsFunction.getString(overdraftQueryResp.SubODViewResp[i].c_ClientId);
                    fpsDetails_Sheet.Cells[rowIndex, fpsDetails_Sheet.Columns[ClientName].Index].Text = clientName;
                    fpsDetails_Sheet.Cells[rowIndex, fpsDetails_Sheet.Columns[ClientMarginAllocation].Index].Value = overdraftQueryResp.SubODViewResp[i].f_ClientMargin;
                    fpsDetails_Sheet.Cells[rowIndex, fpsDetails_Sheet.Columns[ClientM2MAllocation].Index].Value = overdraftQueryResp.SubODViewResp[i].f_ClientM2M;
                    // The utilisation integer is divided by 10000 before display. For example 2550
                    // becomes 0.255.
                    fpsDetails_Sheet.Cells[rowIndex, fpsDetails_Sheet.Columns[DlrPctUtilized].Index].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(overdraftQueryResp.SubODViewResp[i].i_DlrPctUtilized.ToString()) / 10000;
                    if (i == 0)
                    {
                        // Amounts are formatted with the user's net-position decimal setting and
                        // prefixed with "Rs. ".
                        lblDlrODLimitValue.Text = "Rs. " + clsBALCommon.gobjclsFunction.Moneyformat(overdraftQueryResp.SubODViewResp[i].f_DlrODLimit.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        lblDlrODUtilizedValue.Text = "Rs. " + clsBALCommon.gobjclsFunction.Moneyformat(overdraftQueryResp.SubODViewResp[i].f_DlrODUtilized.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        // The OD utilisation percent uses the same division. For example 12500 /
                        // 10000 shows as "1.25 %".
                        lblDlrPctUtilizedValue.Text = (clsBALCommon.gobjclsFunction.ConvertToDouble(overdraftQueryResp.SubODViewResp[i].i_PctODUtilizzed.ToString()) / 10000).ToString() + " %";
                    }
                }
                // Allocate is shown and focused only when every packet was written without an
                // exception.
                btnAllocate.Visible = true;
                btnAllocate.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "populateOverdraftDetails", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        private void btnAllocate_Click(object sender, EventArgs e)
        {
            try
            {
                modifyOverdraft();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "btnAllocate_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Moving the mouse over the form clears the view-panel message, so hints and errors stay
        /// only until the mouse moves.
        /// </summary>
        private void frmOverdraft_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "frmOverdraft_MouseMove", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        private void fpsDetails_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "fpsDetails_MouseMove", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }
        /// <summary>
        /// Allocate is shown only when the entered row has an Exchange value. Of the five pre-sized
        /// rows, the blank ones hide it, so modifyOverdraft is not offered from the button for an
        /// empty row.
        /// </summary>
        private void fpsDetails_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                if (fpsDetails_Sheet.Cells[e.Row, fpsDetails_Sheet.Columns[Exchange].Index].Text == string.Empty)
                {
                    btnAllocate.Visible = false;
                }
                else
                {
                    btnAllocate.Visible = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "fpsDetails_EnterCell", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }
        /// <summary>
        /// A double-click opens the allocation panel whatever the row holds, including a blank row.
        /// </summary>
        private void fpsDetails_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                modifyOverdraft();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "fpsDetails_CellDoubleClick", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Copies the active row into the modify* fields, swaps to the allocation panel, and then
        /// adjusts exchange and segment by the client's RP_LMT_STRATERGY from the client master.
        /// </summary>
        private void modifyOverdraft()
        {

            try
            {
                // All three values come from ActiveRowIndex, so the row the user last moved to
                // decides which allocation is edited.
                modifyClientId = fpsDetails_Sheet.Cells[fpsDetails_Sheet.ActiveRowIndex, fpsDetails_Sheet.Columns[ClientId].Index].Text;
                modifyExchange = fpsDetails_Sheet.Cells[fpsDetails_Sheet.ActiveRowIndex, fpsDetails_Sheet.Columns[Exchange].Index].Text;
                modifySegment = fpsDetails_Sheet.Cells[fpsDetails_Sheet.ActiveRowIndex, fpsDetails_Sheet.Columns[Segment].Index].Text;
                showOverdraftDetails(false);
                string LimStartergy = string.Empty;
                // Single quotes in the id are doubled so the value cannot break out of the
                // DataTable.Select filter literal. A null id is treated as empty.
                DataRow[] selectedOverallLimit = clsVariables.gdtClientMaster.Select("CM_ENTITY_ID = '" + (modifyClientId ?? string.Empty).Replace("'", "''") + "'");
                if (selectedOverallLimit.Length > 0)
                {
                    // When several master rows match, the strategy of the last one is used.
                    foreach (DataRow dr in selectedOverallLimit)
                    {
                        LimStartergy = dr["RP_LMT_STRATERGY"].ToString();
                    }
                }
                // CMB_AEAS sends exchange "ALL" with segment "C". SEP_AESS sends "ALL" with the
                // first letter of the segment label. SEP_SESS keeps the row's exchange and uses
                // only the letter. For example, with SEP_AESS and segment "DERIVATIVE", the
                // request carries "ALL" and "D". Any other strategy sends the full label text,
                // which PadRight(1) does not shorten.
                if (LimStartergy == "CMB_AEAS")
                {
                    modifyExchange = "ALL";
                    modifySegment = "C";
                }
                else if (LimStartergy == "SEP_AESS")
                {
                    modifyExchange = "ALL";
                    // On a blank segment, Substring(0, 1) throws. The catch logs it, and the panel
                    // has already been switched.
                    modifySegment = modifySegment.Substring(0, 1);
                }
                else if (LimStartergy == "SEP_SESS")
                {
                    modifySegment = modifySegment.Substring(0, 1);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "modifyOverdraft", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }
        private void txtOverdraft_Enter(object sender, EventArgs e)
        {
            try
            {
                txtOverdraft.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "txtOverdraft_Enter", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        private void txtMarginPct_Enter(object sender, EventArgs e)
        {
            try
            {
                txtMarginPct.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "txtMarginPct_Enter", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// When leaving the margin box with a value below 100, the M2M box is set to the remainder.
        /// For example margin 35 gives M2M 65. A value of 100 leaves M2M as TextChanged last set
        /// it.
        /// </summary>
        private void txtMarginPct_Leave(object sender, EventArgs e)
        {
            try
            {
                double dblM2M = 0.0;
                if (txtMarginPct.Text.Trim() != string.Empty && clsBALCommon.gobjclsFunction.ConvertToDouble(txtMarginPct.Text.Trim()) < 100)
                {
                    dblM2M = 100 - clsBALCommon.gobjclsFunction.ConvertToDouble(txtMarginPct.Text.Trim());
                    txtM2MPct.Text = dblM2M.ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "txtMarginPct_Leave", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Keeps M2M equal to 100 minus margin while typing and refuses a margin before an
        /// overdraft is entered. Clearing the margin here raises TextChanged again with empty text,
        /// which blanks M2M.
        /// </summary>
        private void txtMarginPct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double dblM2M = 0.0;
                if (txtOverdraft.Text.Trim() == string.Empty)
                {
                    txtMarginPct.Text = string.Empty;
                    lblErrorMsgModify.Text = "Allocate Overdraft value First";
                }
                if (txtMarginPct.Text.Trim() != string.Empty)
                {

                    // Values of 100 or more are clamped to "100", with the caret moved to the end.
                    // The next check then gives M2M = 0. For example typing 150 leaves margin 100
                    // and M2M 0.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMarginPct.Text.Trim()) >= 100)
                    {
                        txtMarginPct.Text = "100";
                        txtMarginPct.SelectionStart = txtMarginPct.Text.Length;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtMarginPct.Text.Trim()) <= 100)
                    {
                        dblM2M = 100 - clsBALCommon.gobjclsFunction.ConvertToDouble(txtMarginPct.Text.Trim());
                        txtM2MPct.Text = dblM2M.ToString();
                    }
                }
                else
                {
                    txtM2MPct.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "txtMarginPct_Leave", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }
        /// <summary>
        /// Selects the whole M2M value on entry so typing replaces it. The M2M box has no change
        /// handler, so an edited M2M is sent as typed without rechecking the total.
        /// </summary>
        private void txtM2MPct_Enter(object sender, EventArgs e)
        {
            try
            {
                txtM2MPct.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "txtM2MPct_Enter", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                viewOverdraft();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "btnCancel_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Returns to the view panel and restores the allocation panel's initial state: modify*
        /// cleared, inputs and buttons enabled, and texts and message emptied. This undoes what
        /// btnOK_Click and a successful update leave disabled.
        /// </summary>
        private void viewOverdraft()
        {
            try
            {
                showOverdraftDetails(true);
                modifyExchange = string.Empty;
                modifySegment = string.Empty;
                modifyClientId = string.Empty;
                btnOK.Enabled = true;
                btnCancel.Enabled = true;
                txtOverdraft.Enabled = true;
                txtOverdraft.Text = string.Empty;
                txtMarginPct.Enabled = true;
                txtMarginPct.Text = string.Empty;
                txtM2MPct.Enabled = true;
                txtM2MPct.Text = string.Empty;
                lblErrorMsgModify.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "viewOverdraft", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Sends only when both overdraft and margin have text, checking overdraft first. The
        /// buttons and the two main inputs are disabled before sending so a second request cannot
        /// be started while one is pending. The update response enables Cancel again.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtOverdraft.Text.Trim() != string.Empty)
                {
                    if (txtMarginPct.Text.Trim() != string.Empty)
                    {
                        btnOK.Enabled = false;
                        btnCancel.Enabled = false;
                        txtOverdraft.Enabled = false;
                        txtMarginPct.Enabled = false;
                        sendOverdraftUpdateRequest();
                    }
                    else
                    {
                        lblErrorMsgModify.Text = "Please enter Margin %.";
                        txtMarginPct.Focus();
                    }
                }
                else
                {
                    lblErrorMsgModify.Text = "Please enter Overdraft Value.";
                    txtOverdraft.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "btnOK_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }
        /// <summary>
        /// Builds the update request with the same login-flag header as the view request. The body
        /// carries the modify* target and the three entered values.
        /// </summary>
        private void sendOverdraftUpdateRequest()
        {
            try
            {
                string strExchange = string.Empty;
                string strSegment = string.Empty;
                InteractiveStructure.INT_OD_UPDATE_REQ structODUpdateReq = new InteractiveStructure.INT_OD_UPDATE_REQ();
                if (clsVariables.gblnNSE)
                {
                    strExchange = "NSE";
                    strSegment = "E";
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    strExchange = "NSE";
                    strSegment = "D";
                }
                else if (clsVariables.gblnBSE)
                {
                    strExchange = "BSE";
                    strSegment = "E";
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    strExchange = "BSE";
                    strSegment = "D";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    strExchange = "NSE";
                    strSegment = "F";
                }
                structODUpdateReq.IntReqHeader.SeqNo = 0;
                structODUpdateReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(structODUpdateReq);
                structODUpdateReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                structODUpdateReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                structODUpdateReq.IntReqHeader.ExcgId = strExchange.PadRight(24).ToCharArray();
                structODUpdateReq.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();
                structODUpdateReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_RMS_OD_UPDATE_REQ);

                structODUpdateReq.c_ClientId = modifyClientId.PadRight(12).ToCharArray();
                structODUpdateReq.c_ClientSegment = modifySegment.PadRight(1).ToCharArray();
                // The exchange is padded to 6 characters, so "ALL" from a limit strategy is sent
                // as "ALL" plus three spaces.
                structODUpdateReq.c_Exchange = modifyExchange.PadRight(6).ToCharArray();
                // Both percentages go through the shared ConvertToInt and are then narrowed with
                // Convert.ToInt16, which throws OverflowException for results outside the Int16
                // range. The catch would then log it, send nothing, and leave the inputs disabled.
                structODUpdateReq.i_M2MPct = Convert.ToInt16(clsBALCommon.gobjclsFunction.ConvertToInt(txtM2MPct.Text.Trim()));
                structODUpdateReq.i_MarginPct = Convert.ToInt16(clsBALCommon.gobjclsFunction.ConvertToInt(txtMarginPct.Text.Trim()));
                // The overdraft amount is sent as a double parsed by the shared ConvertToDouble.
                structODUpdateReq.f_OverdraftValue = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOverdraft.Text.Trim());
                structODUpdateReq.Twiddle();
                Byte[] dataToSend = clsBALCommon.RawSerialize(structODUpdateReq);
                clsMain.gobjFrmMdi.SendDataToOrs(dataToSend);
                lblErrorMsgModify.Text = "Requesting to Server...";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "sendOverdraftUpdateRequest", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Handles the update response, marshalled to the UI thread in the same way as the view
        /// response.
        /// </summary>
        private void mobjSocketLayer_TC_INT_RMS_OD_UPDATE_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RMS_OD_UPDATE_RESP_Received), new object[] { data });
            }
            else
            {
                try
                {
                    InteractiveStructure.INT_OD_UPDATE_RESP structODUpdateResp = new InteractiveStructure.INT_OD_UPDATE_RESP();
                    structODUpdateResp = StructureFactory<InteractiveStructure.INT_OD_UPDATE_RESP>.GetStructure(data);
                    structODUpdateResp.Twiddle();

                    // Any flag other than "S" re-enables OK and the two main inputs and clears
                    // them for a new entry. On "S" they stay disabled, so only Cancel remains to
                    // go back.
                    if (clsBALCommon.gobjclsFunction.getString(structODUpdateResp.c_SucessFailFlag) != "S")
                    {
                        txtOverdraft.Enabled = true;
                        txtOverdraft.Text = string.Empty;
                        btnOK.Enabled = true;
                        txtMarginPct.Enabled = true;
                        txtMarginPct.Text = string.Empty;
                    }
                    // The server message is shown in both cases, and Cancel is re-enabled either
                    // way.
                    lblErrorMsgModify.Text = clsBALCommon.gobjclsFunction.getString(structODUpdateResp.c_Message);
                    btnCancel.Enabled = true;
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "mobjSocketLayer_TC_INT_RMS_OD_UPDATE_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Info);
                }
            }
        }

        /// <summary>
        /// The -= with a new delegate removes the matching handler, because delegates compare equal
        /// by target and method.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                mobjSocketLayer.TC_INT_RMS_OD_VIEW_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RMS_OD_VIEW_RESP_Received);
                mobjSocketLayer.TC_INT_RMS_OD_UPDATE_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_RMS_OD_UPDATE_RESP_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "UnSubscribeEvents", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "btnClose_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }

        /// <summary>
        /// Releases the form from the MDI parent and closes it. Close raises FormClosed, which
        /// unsubscribes the socket events and runs the release and the null assignment once more.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmOverdraft = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Process_BSE, "frmOverdraft", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Info);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Signature used with Invoke to re-enter a byte[] socket handler on the UI thread.
        /// </summary>
        public delegate void DelegateForCrossThrading(byte[] bytes);

        #endregion

        #region Create Params

        /// <summary>
        /// Demands unmanaged-code permission before reading the base parameters, then ORs one extra
        /// extended-style bit into them.
        /// </summary>
        protected override CreateParams CreateParams
        {

            get
            {
                new System.Security.Permissions.SecurityPermission(
                    System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams rtn = base.CreateParams;
                rtn.ExStyle = rtn.ExStyle | 0x02000000;
                return rtn;
            }
        }

        #endregion
    }
}
