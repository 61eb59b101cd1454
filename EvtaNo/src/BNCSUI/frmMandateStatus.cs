/*
 * Shows a client's mandate records in a grid. The user enters or picks a client, and View sends
 * one query packet through the MDI form. Replies come back as byte arrays on the socket layer
 * given to the constructor. Each reply is converted to MANDATE_QRY_RESP and buffered in
 * mlstMandatestatus while its MsgType is 'D'. On the first other packet with records, all buffered
 * sub-records are flattened and written to the sheet. InitialiseSpread resets the grid before each
 * query, getHeight grows or shrinks the form around the result panel, and the reply handler is
 * attached on Load and detached on Close.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmMandateStatus : Form
    {
        #region "Global Variables"
        /// <summary>
        /// Socket layer supplied by the caller. SubscribeEvents and UnSubscribeEvents attach and
        /// detach the mandate reply handler on it, and both do nothing when it is null.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Set and read only in SendMandateQryReq, where it goes into the request header as the
        /// sequence number.
        /// </summary>
        private short OrderSequenceNo;
        //Mandate Detail Grid Column Indexes
        private const int frmMandateStatus_MandateID = 0;
        /// <summary>
        /// Grid column indexes 1 to 8 follow the mandate ID column at 0. The designer aligns
        /// columns 1 and 2 left and columns 3 to 8 right, matching these positions.
        /// </summary>
        private const int BankName = 1;
        private const int BankAccNo = 2;
        private const int MandateType = 3;
        private const int Status = 4;
        private const int Amount = 5;
        private const int RegDate = 6;
        private const int EndDate = 7;
        private const int ApprovedDate = 8;

        private clsSocketLayer mobjMatrixSock;
        /// <summary>
        /// Reply packets buffered for the current query. View and each grid fill set it to null,
        /// and the reply handler re-creates it when the next packet with records arrives.
        /// </summary>
        List<MANDATE_QRY_RESP> mlstMandatestatus = new List<MANDATE_QRY_RESP>();
        /// <summary>
        /// Flattened sub-records of all buffered packets. PopulateSpread builds it, sets it to null
        /// at the end of each fill, and re-creates it at the start of the next.
        /// </summary>
        List<MANDATE_QRY_RESP_SUB> mlstMandateSubstatus = new List<MANDATE_QRY_RESP_SUB>();
        #endregion

        #region "Constructor"
        /// <summary>
        /// The socket layer is stored before InitializeComponent. InitialiseSpread runs here and
        /// again on Load, so the grid is set up before the form is first shown.
        /// </summary>
        public frmMandateStatus(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            InitializeComponent();
            InitialiseSpread();
        }
        #endregion

        #region "Form Load"
        private void frmMandateStatus_Load(object sender, EventArgs e)
        {
            Form form = this;
            SettingsManager.SetFormPosition(this, 0);
            clsUICommon.GetFormSettings(ref form, 0);
            // The reply handler is attached on Load rather than in the constructor, so replies
            // reach the form only after it has loaded; btnClose_Click detaches it.
            SubscribeEvents();
            InitialiseSpread();
            // MultiSelect here overrides the Normal mode that InitialiseSpread has just set. Each
            // View click calls InitialiseSpread again, which returns the sheet to Normal.
            fpsMandateStatus_Sheet1.OperationMode = OperationMode.MultiSelect;
            fpsMandateStatus.AllowColumnMove = false;
            // The form starts collapsed, showing only the search bar until View expands it.
            getHeight(false);
            dtStartDate.Format = DateTimePickerFormat.Custom;
            dtStartDate.CustomFormat = "dd MMM yyyy";
            dtStartDate.Value.ToString("dd MM yyyy");
            dtEnddate.Format = DateTimePickerFormat.Custom;
            dtEnddate.CustomFormat = "dd MMM yyyy";
            dtEnddate.Value.ToString("dd MM yyyy");
            // The date pickers and their labels stay hidden, and the mandate ID and type fields
            // are disabled, so those two fields get text only from a grid row click.
            dtStartDate.Visible = false;
            dtEnddate.Visible = false;
            lblStartDate.Visible = false;
            lblEndDate.Visible = false;
            txtMandateId.Enabled = false;
            cboMandateType.Enabled = false;

            lblErrMsg.Text = string.Empty;

            // For user type "O" the client ID is fixed to the logged-in client and cannot be
            // edited. Other users type it or pick it by double-clicking the box.
            if (clsVariables.gstrUserType == "O")
            {
                txtClientId.Text = clsVariables.gstrClientId;
                txtClientId.Enabled = false;
            }
            else
            {
                txtClientId.Text = string.Empty;
                txtClientId.Enabled = true;
            }
        }
        #endregion

        #region "Initialize Spread"
        /// <summary>
        /// Spread inilization
        /// </summary>
        private void InitialiseSpread()
        {
            try
            {
                // Saved column settings are loaded first. The visibility, width and lock settings
                // below are applied after them, so they win over the saved values.
                SettingsManager.LoadFarPointColumnSettting(fpsMandateStatus_Sheet1, "MandateStatus");
                fpsMandateStatus_Sheet1.Columns[frmMandateStatus_MandateID].Visible = true;
                fpsMandateStatus_Sheet1.Columns[BankName].Visible = true;
                fpsMandateStatus_Sheet1.Columns[BankAccNo].Visible = true;
                fpsMandateStatus_Sheet1.Columns[MandateType].Visible = true;
                fpsMandateStatus_Sheet1.Columns[Status].Visible = true;
                fpsMandateStatus_Sheet1.Columns[Amount].Visible = true;
                fpsMandateStatus_Sheet1.Columns[RegDate].Visible = true;
                fpsMandateStatus_Sheet1.Columns[EndDate].Visible = true;
                fpsMandateStatus_Sheet1.Columns[ApprovedDate].Visible = true;

                // Each width is the column's current width plus a fixed amount. For example,
                // column 0 at its designer width of 32, if the loaded settings leave it there,
                // becomes 67. The increments are added to whatever width a column has when this
                // runs.
                fpsMandateStatus_Sheet1.Columns[frmMandateStatus_MandateID].Width = fpsMandateStatus_Sheet1.Columns[frmMandateStatus_MandateID].Width + 35;
                fpsMandateStatus_Sheet1.Columns[BankName].Width = fpsMandateStatus_Sheet1.Columns[BankName].Width + 10;
                fpsMandateStatus_Sheet1.Columns[BankAccNo].Width = fpsMandateStatus_Sheet1.Columns[BankAccNo].Width + 10;
                fpsMandateStatus_Sheet1.Columns[MandateType].Width = fpsMandateStatus_Sheet1.Columns[MandateType].Width + 10;
                fpsMandateStatus_Sheet1.Columns[Status].Width = fpsMandateStatus_Sheet1.Columns[Status].Width + 10;
                fpsMandateStatus_Sheet1.Columns[Amount].Width = fpsMandateStatus_Sheet1.Columns[Amount].Width + 10;
                fpsMandateStatus_Sheet1.Columns[RegDate].Width = fpsMandateStatus_Sheet1.Columns[RegDate].Width + 55;
                fpsMandateStatus_Sheet1.Columns[EndDate].Width = fpsMandateStatus_Sheet1.Columns[EndDate].Width + 55;
                fpsMandateStatus_Sheet1.Columns[ApprovedDate].Width = fpsMandateStatus_Sheet1.Columns[ApprovedDate].Width + 55;

                // All nine data columns are locked, so the grid shows these fields read-only.
                fpsMandateStatus_Sheet1.Columns[frmMandateStatus_MandateID].Locked = true;
                fpsMandateStatus_Sheet1.Columns[BankName].Locked = true;
                fpsMandateStatus_Sheet1.Columns[BankAccNo].Locked = true;
                fpsMandateStatus_Sheet1.Columns[MandateType].Locked = true;
                fpsMandateStatus_Sheet1.Columns[Status].Locked = true;
                fpsMandateStatus_Sheet1.Columns[Amount].Locked = true;
                fpsMandateStatus_Sheet1.Columns[RegDate].Locked = true;
                fpsMandateStatus_Sheet1.Columns[EndDate].Locked = true;
                fpsMandateStatus_Sheet1.Columns[ApprovedDate].Locked = true;

                // This re-shows the result panel that btnClear_Click hides, so a View after Clear
                // displays the grid again.
                pnlDemat.Visible = true;
                pnlDemat.Enabled = true;
                fpsMandateStatus.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
                fpsMandateStatus_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
                fpsMandateStatus_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpsMandateStatus_Sheet1.OperationMode = OperationMode.Normal;
                fpsMandateStatus_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = CellHorizontalAlignment.Center;
                fpsMandateStatus_Sheet1.Rows.Default.HorizontalAlignment = CellHorizontalAlignment.Center;
                // The handler is added on every call. Since it only cancels the sub-editor, extra
                // subscriptions give the same result.
                fpsMandateStatus.SubEditorOpening += new SubEditorOpeningEventHandler(fpsMandateStatus_SubEditorOpening);
                // Rows are cleared last, so each query starts from an empty grid; PopulateSpread
                // then sets the row count itself.
                fpsMandateStatus_Sheet1.Rows.Clear();
            }
            catch (Exception ex)
            {
                // Any failure here is logged and the remaining setup steps are skipped, including
                // clearing the rows.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumERRORLOG, "frmMandateStatus_InitialiseSpread", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.enumRED, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }
        }

        #endregion

        #region "btnClose_Click"
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // When a search result was loaded, the MDI's mandate status form is closed and the
                // flag is reset before the form is released.
                if (clsVariables.isSearchResultLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmMadateStatus.Close();
                    clsVariables.isSearchResultLoaded = false;
                }
                // Order of steps: release from the MDI, close the MDI's reference and set it to
                // null, then detach the socket reply handler.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmMadateStatus.Close();
                clsMain.gobjFrmMdi.gobjfrmMadateStatus = null;
                UnSubscribeEvents();
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumCOMMONLOG, "frmMandateStatuss", "btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.enumRED, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }
        }

        #endregion

        #region "fpsMandateStatus_SubEditorOpening"
        void fpsMandateStatus_SubEditorOpening(object sender, SubEditorOpeningEventArgs e)
        {
            // Cancelling every sub-editor stops the locked cells from opening pop-up editors.
            e.Cancel = true;
        }
        #endregion

        #region "Client Value in Textbox Set"

        private void ShowClientList()
        {
            try
            {
                //To select client and get the detail in the entry form.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    // A new list form is created only when none exists. Its SetClientSent event is
                    // wired to SetClient, so the client picked there flows back into this form.
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.APPFRM_CLIENT_MF_REDEMPTION;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(this.SetClient);
                    // The typed client ID, trimmed, is passed to the list as its starting value.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    // A list form that already exists is switched to APPFRM_CLIENT_MF_REDEMPTION,
                    // so a pick reported with that code is copied by SetClient.
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.APPFRM_CLIENT_MF_REDEMPTION;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(this.SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumERRORLOG, "frmMandateStatus", "ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.enumRED, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }
        }

        /// <summary>
        /// Receives the pick notification from the client list, carrying the form code the list was
        /// given.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // Notifications with any other form code are ignored, so a client list shared with
                // other screens does not overwrite this field.
                if (penumForm == clsConstantsEnums.EnumForms.APPFRM_CLIENT_MF_REDEMPTION)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        // The picked ID is copied, then the list is closed and its MDI reference
                        // cleared. The next double-click therefore goes through the creation
                        // branch of ShowClientList again.
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }

                    this.Focus();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumERRORLOG, "frmMandateStatus", "SetClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.enumRED, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }
        }
        #endregion

        #region "txtClientId_DoubleClick"

        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // When the MF flag is set, the MDI opens the list through
                // OpenClientListFromAddHoc. Otherwise this form opens or reuses the list via
                // ShowClientList.
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    clsMain.gobjFrmMdi.OpenClientListFromAddHoc(4, txtClientId.Text.Trim());
                }
                else
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumERRORLOG, "frmMandateStatus", "txtClientId_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.enumRED, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }
        }
        #endregion

        #region "getHeight function"
        /// <summary>
        /// This functions is used to resize the form
        /// </summary>
        /// <param name="expand"></param>
        private void getHeight(bool expand)
        {
            try
            {

                // Heights with the designer panel sizes: expanded adds the result panel, 69 + 164
                // + 50 = 283; collapsed is 69 + 45 = 114.
                if (expand)
                {
                    this.Height = pnlOuter.Height + pnlDemat.Height + 50;
                }
                else
                {
                    this.Height = pnlOuter.Height + 45;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumERRORLOG, "frmMandateStatus_getHeight", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.enumRED, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }

        }
        #endregion

        #region "Subscribe and UnSubscribe Events
        private void SubscribeEvents()
        {
            try
            {
                if ((mobjSocketLayer != null))
                {
                    // Only the mandate query reply event is wired. Each Load adds one
                    // subscription, and UnSubscribeEvents removes one.
                    mobjSocketLayer.TC_INT_MANDATE_QRY_RESP_Received += mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumERRORLOG, "frmMandateStatus", "SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.enumGREEN, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }
        }
        /// <summary>
        /// Removes the handler that SubscribeEvents added; btnClose_Click calls this as its last
        /// step.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if ((mobjSocketLayer != null))
                {
                    mobjSocketLayer.TC_INT_MANDATE_QRY_RESP_Received -= mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumERRORLOG, "frmMandateStatus", "UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.enumGREEN, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }
        }
        #endregion

        #region "btnView_Click"
        private void btnView_Click(object sender, EventArgs e)
        {
            // When ClientValidation fails, only the error text is set; nothing is sent and the
            // form size stays the same.
            if (clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
            {
                getHeight(true);
                InitialiseSpread();
                // Dropping the buffer discards any 'D' packets left from an earlier query, so the
                // next reply starts a fresh batch.
                mlstMandatestatus = null;
                SendMandateQryReq();
            }
            else
            {
                // A later successful View does not clear this text. Clear, Load, or a reply error
                // message replaces it.
                lblErrMsg.Text = "Please Enter valid Client ID";
            }
        }

        /// <summary>
        /// This function is used to catch the responce from socket.
        /// </summary>
        /// <param name="data"></param>
        public void mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received(byte[] data)
        {
            try
            {
                // Replies can arrive off the UI thread. Invoke re-enters this method on the form's
                // thread with the same byte array, and only that inner call touches controls.
                if (this.InvokeRequired)
                {
                    this.Invoke(new SIPSWPOrderEntryResponse1(mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received), new object[] { data });
                }
                else
                {
                    MANDATE_QRY_RESP RespData = new MANDATE_QRY_RESP();
                    // The bytes are mapped onto the structure, and Twiddle runs before any field
                    // is read.
                    RespData = (MANDATE_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, RespData.GetType());
                    RespData.Twiddle();
                    // A non-zero ErrorId skips all buffering and only shows the fetch error.
                    if (RespData.IntRespHeader.ErrorId == 0)
                        {
                            if (RespData.NoOfRec > 0)
                            {
                            if (mlstMandatestatus == null)
                            {
                                mlstMandatestatus = new List<MANDATE_QRY_RESP>();
                            }
                            mlstMandatestatus.Add(RespData);
                            // Packets with MsgType 'D' are kept until a packet of another type
                            // with records arrives; then the whole batch is shown. For example,
                            // two 'D' packets with 3 records each and a final packet with 2 give 8
                            // filled rows.
                            if (RespData.MsgType != System.Convert.ToChar('D'))
                            {
                                PopulateSpread(mlstMandatestatus);
                                // Clearing the buffer after the fill lets the next batch start
                                // with a new list.
                                mlstMandatestatus = null;
                            }
                        }
                            else
                            {
                                // A packet with NoOfRec 0 is not buffered. Packets already
                                // buffered from earlier 'D' replies stay until a later non-'D'
                                // packet with records arrives or View is clicked again.
                                lblErrMsg.Text = "No Mandate details found for the selected client.";
                            }
                    }
                        else
                        {
                            lblErrMsg.Text = "Problem in fetching Mandate ID";
                        }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumCOMMONLOG, "frmMFSIPOrderEntry", "mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.enumRED, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }
        }

        #endregion

        #region "Send Query request"
        /// <summary>
        /// Send Mandate Query request.
        /// </summary>
        /// <returns></returns>
        public byte[] SendMandateQryReq()
        {
            // This stays null if anything throws before serialization. If only the send throws,
            // the serialized bytes are still returned.
            byte[] b_request = null;
            MANDATE_QRY_REQ mandatereq = new MANDATE_QRY_REQ();
            try
            {
                // A fresh sequence number is taken for each request sent.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                mandatereq.IntReqHeader.SeqNo = OrderSequenceNo;
                mandatereq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID));
                mandatereq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Fixed-width char field: "BSE" padded to 6 becomes "BSE" followed by three
                // spaces. The client ID below is likewise space-padded to 12.
                mandatereq.IntReqHeader.ExcgId = "BSE".Trim().PadRight(6).ToCharArray();
                mandatereq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // MsgLength is the marshalled size of the whole request structure, header
                // included.
                mandatereq.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(mandatereq));
                mandatereq.IntReqHeader.InternalTransCode = -9309;
                mandatereq.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                // Twiddle runs after every field above is set and just before RawSerialize, so the
                // sent bytes come from the struct as Twiddle leaves it.
                mandatereq.Twiddle();
                b_request = clsBALCommon.RawSerialize(mandatereq);
                // The request goes out through the MDI form, while its reply returns through the
                // event on mobjSocketLayer.
                clsMain.gobjFrmMdi.SendDataToOrs(b_request);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumCOMMONLOG, "frmMFSIPSWPOrderEntry", "SendMandateQryReq()", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.enumRED, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }
            return b_request;
        }

        private void fpsMandateStatus_CellClick(object sender, CellClickEventArgs e)
        {
            int Row = 0;
            // The sheet's active row is used, not the row in the event arguments. Clicking the
            // empty trailing row copies empty strings.
            Row = fpsMandateStatus_Sheet1.ActiveRowIndex;
            txtMandateId.Text = Convert.ToString(fpsMandateStatus_Sheet1.Cells[Row, frmMandateStatus_MandateID].Value);
            // The combo box receives the text shown in that row's Status column.
            cboMandateType.Text = Convert.ToString(fpsMandateStatus_Sheet1.Cells[Row, Status].Value);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtClientId.Text = string.Empty;
            // Clear empties the combo box items and the text fields, hides the result panel and
            // shrinks the form. The grid rows stay until the next View resets them.
            cboMandateType.Items.Clear();
            txtMandateId.Text = string.Empty;
            pnlDemat.Visible = false;
            pnlDemat.Enabled = false;
            getHeight(false);
            lblErrMsg.Text = string.Empty;
        }


        #endregion

        #region "Populate Spread Values"
        /// <summary>
        /// Populate Mandate Status values into the Spread.
        /// </summary>
        private void PopulateSpread(List<MANDATE_QRY_RESP> lstMandateResp)
        {
            try
            {
                // The list is null after every earlier fill, so it is re-created here.
                if(mlstMandateSubstatus == null)
                {
                    mlstMandateSubstatus = new List<MANDATE_QRY_RESP_SUB>();
                }
                // Records are flattened in packet order, and from each packet only the first
                // NoOfRec entries of SubResp are taken.
                for(int i=0; i <= lstMandateResp.Count - 1; i++)
                    {
                    for (int k = 0; k <= lstMandateResp[i].NoOfRec - 1; k++)
                    {
                        mlstMandateSubstatus.Add(lstMandateResp[i].SubResp[k]);
                    }

                    }
                // The row count is one more than the record count, leaving an empty last row; for
                // 8 records the sheet has 9 rows.
                fpsMandateStatus_Sheet1.Rows.Count = mlstMandateSubstatus.Count + 1 ;
                for (int j = 0; j <= mlstMandateSubstatus.Count - 1; j++)
                {
                    fpsMandateStatus_Sheet1.Cells[j, frmMandateStatus_MandateID].Value = clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].SipMandateID);
                    fpsMandateStatus_Sheet1.Cells[j, BankName].Value = clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].BankName);
                    fpsMandateStatus_Sheet1.Cells[j, BankAccNo].Value = clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].BankAccountNo);
                    fpsMandateStatus_Sheet1.Cells[j, MandateType].Value = clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].MandateType);
                    // The status text depends on both the status code and the mandate type. "2"
                    // with type "A" gives REGISTERED, "2" with "M" or "U" gives PENDING, and "2"
                    // or "F" with "E" gives FAILED. Any other pair, such as "F" with "A", leaves
                    // the Status cell as it is.
                    if ((clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].status) == "2" && (clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].MandateType) == "A")))
                    {
                        //Register mandate is approved one
                        fpsMandateStatus_Sheet1.Cells[j, Status].Value = "REGISTERED";
                    }
                    else if ((clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].status) == "2") && ((clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].MandateType) == "M" || (clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].MandateType) == "U"))))
                    {
                        //Modify and puased mandate is approved one
                        fpsMandateStatus_Sheet1.Cells[j, Status].Value = "PENDING";
                    }
                    else if ((clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].status) == "2" || (clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].status) == "F")) && (clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].MandateType) == "E"))
                    {
                        //Cancel cases 
                        fpsMandateStatus_Sheet1.Cells[j, Status].Value = "FAILED";
                    }
                    // Amount is written as the raw field value, not passed through getString like
                    // the text fields.
                    fpsMandateStatus_Sheet1.Cells[j, Amount].Value = mlstMandateSubstatus[j].Amount;
                    fpsMandateStatus_Sheet1.Cells[j, RegDate].Value = clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].RegDate);
                    fpsMandateStatus_Sheet1.Cells[j, EndDate].Value = clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].EndDate);
                    // The ApprovedDate column is filled from the record's StartDate field.
                    fpsMandateStatus_Sheet1.Cells[j, ApprovedDate].Value = clsBALCommon.gobjclsFunction.getString(mlstMandateSubstatus[j].StartDate);
                }
                mlstMandateSubstatus = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EnumCOMMONLOG, "frmMandateStatus", "PopulateSpread()", ex, string.Empty, clsConstantsEnums.EnumCriticality.INFO, clsConstantsEnums.EnumRespOutputColor.enumRED, string.Empty, clsConstantsEnums.EnumRequestType.REQ);
            }

        }
        #endregion

    }
}
