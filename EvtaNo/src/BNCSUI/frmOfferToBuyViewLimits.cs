/*
 * Lets a user look up a client's security limit details from the order server and shows them in a
 * spreadsheet grid. Go validates the entered client id, clears earlier results and calls
 * PopulateLimitDetails, which fills a fixed-layout request struct, serializes it and sends it
 * through the MDI form. Replies arrive as a socket event, are moved onto the UI thread, and their
 * records pile up in otbsechold across packets until a packet with MsgType 'T' arrives, when
 * PopulateData draws the whole list. Load attaches the reply handler and Close detaches it.
 * Double-clicking the id box opens the shared client list, which hands the chosen id back through
 * SetClient.
 */
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// MDI child window that shows the hold, releasable and payin values of one client's
    /// securities.
    /// </summary>
    public class frmOfferToBuyViewLimits : Form
    {
        #region Private Variables
        /// <summary>
        /// Zero-based grid column positions that PopulateData writes to, one per record field.
        /// </summary>
        private const Int32 mnSECURITY_COL = 0;
        private const Int32 mnISIN_COL = 1;
        private const Int32 mnHOLDQTY_COL = 2;
        private const Int32 mnRELEASABLEQTY_COL = 3;
        private const Int32 mnTOTALQTY_COL = 4;
        private const Int32 mnPAYINSU_COL = 5;
        private const Int32 mnSettType_COL = 6;
         
        /// <summary>
        /// Trimmed text of the id box, captured on each Go click; PopulateLimitDetails pads it to
        /// 12 characters for the request.
        /// </summary>
        private string clientId = string.Empty;
        /// <summary>
        /// Reset to the blank-id message on every Go click, and replaced by the invalid-id message
        /// when ClientValidation fails.
        /// </summary>
        private string errMessage = string.Empty;
        /// <summary>
        /// Set only by the socket constructor; with the parameterless constructor it stays null,
        /// and the subscribe and unsubscribe calls end in their catch blocks.
        /// </summary>
        private clsSocketLayer socketLayer;
        /// <summary>
        /// Collects records from every reply packet of the current request, in arrival order; Go
        /// empties it so one client's records are never added to another's.
        /// </summary>
        List<InteractiveStructure.SUB_OFB_SEC_LIMIT_DTLS_RESP> otbsechold = new List<InteractiveStructure.SUB_OFB_SEC_LIMIT_DTLS_RESP>();
  
        /// <summary>
        /// Zeroed when a request is sent, reduced by one for each packet that carries records, and
        /// zeroed again on an empty or failed reply.
        /// </summary>
        int NoOfPkts;
        Int16 OrderSequenceNo;
        #endregion

        #region Controls
        private IContainer components;
        private SheetView fpLimitDetails_Sheet1;
        private Panel panel1;
        private Label lblErrMsg;
        private FpSpread fpStockDetails;
        private Button btnGo;
        private Label lblClientId;
        private Button btnClose;
        private TextBox txtClientId;
        private Panel pnlStkDetl;
        #endregion

        #region Constructors
        /// <summary>
        /// Applies the MDI child settings and centres the form, but stores no socket.
        /// </summary>
        public frmOfferToBuyViewLimits()
        {
            InitializeComponent();
            Form lobjUI = this;
            clsUICommon.GetFormSettings(ref lobjUI, clsConstantsEnums.EnumFormWindowType.MdiChildWindow);
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.WinCentre);
        }

        /// <summary>
        /// Stores the socket before building the controls; any failure is logged and the form is
        /// still created.
        /// </summary>
        public frmOfferToBuyViewLimits(clsSocketLayer socket)
        {
            try
            {
                socketLayer = socket;
                InitializeComponent(); 
                Form lobjUI = this;
                clsUICommon.GetFormSettings(ref lobjUI, clsConstantsEnums.EnumFormWindowType.MdiChildWindow);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.WinCentre);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "frmOfferToBuyViewLimits", ex, string.Empty, clsConstantsEnums.EnumCriticality.Info);
            }
        }
        #endregion 

        #region Form Events

        /// <summary>
        /// Decides whether the id box can be edited, prepares the grid and attaches the reply
        /// handler. Assigning txtClientId.Text fires txtClientId_TextChanged, which enables Go
        /// whenever the text is not empty.
        /// </summary>
        private void frmOfferToBuyViewLimits_Load(object sender, EventArgs e)
        {
            try
            {

                if (!string.IsNullOrEmpty(clsBALCommon.gobjclsVariable.UserClientId))//not admin
                {
                    //Populate client id
                    txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                }
                else //admin
                {
                    btnGo.Enabled = false;
                }

                // Runs after the branch above and wins over it: this user type always gets the
                // global client id in a locked box with Go enabled.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                    btnGo.Enabled = true;
                    btnGo.Focus();
                }
                else
                {
                    txtClientId.Enabled = true;
                    txtClientId.Focus();
                }

                // Grid settings are applied before the handler is attached, so a reply never fills
                // a grid that is not yet set up.
                InitializeSpreadSetting();

                // Restricts typed characters through the shared key filter.
                txtClientId.KeyPress += clsBALCommon.gobjclsFunction.KeyPressAlphaNumberSpace;

                SubscribeEvents();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, Convert.ToString(this.GetType()), Convert.ToString(System.Reflection.MethodBase.GetCurrentMethod().Name), ex, string.Empty, clsConstantsEnums.EnumCriticality.Info);
            }
        }
        #endregion

        #region Initialize Spread
        /// <summary>
        /// Allows one selected row at a time and restores the saved column layout stored under the
        /// key "OfferViewLimits".
        /// </summary>
        private void InitializeSpreadSetting()
        {
            try
            {
                fpLimitDetails_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpLimitDetails_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpLimitDetails_Sheet1.OperationMode = OperationMode.ExtendedSelect;
                SettingsManager.LoadFarPointColumnSettting(fpLimitDetails_Sheet1, "OfferViewLimits");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "InitializeSpreadSetting", ex, string.Empty, clsConstantsEnums.EnumCriticality.Info);
            }
        }

        #endregion

        #region Broadcast
        /// <summary>
        /// Pairs with UnSubscribeEvents on Close; until then each reply packet raised by the socket
        /// layer reaches this form.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                socketLayer.TC_INT_OTB_Security_Hold_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(socketLayer_TC_INT_OTB_Security_Hold_RESP_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error);
            }
        }

        /// <summary>
        /// Removing a new delegate works because delegates compare equal when their target and
        /// method match.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                socketLayer.TC_INT_OTB_Security_Hold_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(socketLayer_TC_INT_OTB_Security_Hold_RESP_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error);
            }
        }
        #endregion

        #region Send Request
        /// <summary>
        /// Builds and sends one request for the client id in clientId; the results come back later
        /// through the reply handler.
        /// </summary>
        private void PopulateLimitDetails()
        {
            try
            {
                InteractiveStructure.INT_OFB_SEC_LIMIT_DTLS_REQ limitDetailsReq = new InteractiveStructure.INT_OFB_SEC_LIMIT_DTLS_REQ();
                byte[] limitDetailsData = null;
                NoOfPkts = 0;
                // Each request takes a fresh sequence number from the shared counter.
                OrderSequenceNo = (Int16)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();

                limitDetailsReq.IntReqHeader.SeqNo = OrderSequenceNo;
                limitDetailsReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                limitDetailsReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // NSE wins if both flags are set; if neither is set, ExcgId and Segment keep the
                // struct's default values.
                if (clsVariables.gblnNSE)
                {
                    // PadRight(6) turns "NSE" into a six-character field of "NSE" and three
                    // spaces; "E".PadRight(1) stays "E".
                    limitDetailsReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    limitDetailsReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    limitDetailsReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    limitDetailsReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                
                // Fixed value written to the header's transaction code field for this request.
                limitDetailsReq.IntReqHeader.InternalTransCode = -8106;
                // Length is the marshalled size of the whole request struct, header included.
                limitDetailsReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(InteractiveStructure.INT_OFB_SEC_LIMIT_DTLS_REQ));
                // PadRight fills short ids with spaces up to 12 characters and leaves longer ids
                // unchanged.
                limitDetailsReq.clientid = clientId.PadRight(12).ToCharArray();
                // Twiddle runs after every field is set and before RawSerialize, because
                // serialization takes the fields as they stand at that moment.
                limitDetailsReq.Twiddle();
                limitDetailsData = clsBALCommon.RawSerialize(limitDetailsReq);
                clsMain.gobjFrmMdi.SendDataToOrs(limitDetailsData);
                // The wait cursor stays until the reply handler runs and restores it.
                this.Cursor = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "PopulateOfferDetails", ex, string.Empty, clsConstantsEnums.EnumCriticality.Info);
            }
        }

        #endregion

        #region Receive Response
        /// <summary>
        /// Signature used to call the reply handler again on the UI thread.
        /// </summary>
        public delegate void DelegateForCrossThrading(byte[] bytes);
        /// <summary>
        /// Can be raised on the socket's thread; in that case it calls itself again through Invoke
        /// and returns, so the controls are only touched on the UI thread.
        /// </summary>
        void socketLayer_TC_INT_OTB_Security_Hold_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(socketLayer_TC_INT_OTB_Security_Hold_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                InteractiveStructure.INT_OFB_SEC_LIMIT_DTLS_RESP resp = new InteractiveStructure.INT_OFB_SEC_LIMIT_DTLS_RESP();
                // The struct is read from the raw bytes, and the instance created on the line
                // above is replaced.
                resp = StructureFactory<InteractiveStructure.INT_OFB_SEC_LIMIT_DTLS_RESP>.GetStructure(data);
                resp.Twiddle();
                // Restored on every packet, including the ones before the final packet.
                this.Cursor = Cursors.Default;
                if (resp.IntRespHeader.ErrorId == 0)
                {
                    // Example: packets with 20, 20 and 7 records, the last marked 'T', leave 47
                    // records in otbsechold and a 47-row grid. A packet with no records shows the
                    // empty message even if earlier packets had records.
                    if (resp.NoofRecs > 0)
                    {
                        // If NoofRecs is larger than SubSecurityHold, the indexer throws, the
                        // catch logs it, and the records added so far stay in the list.
                        for (int i = 0; i < resp.NoofRecs; i++)
                        {
                            otbsechold.Add(resp.SubSecurityHold[i]);
                        }
                        NoOfPkts = NoOfPkts - 1;
                       lblErrMsg.Text = "";
                        // Packets of any other type only add to the list; the grid is drawn once,
                        // from the full list.
                        if (resp.MsgType == 'T')
                        {
                            PopulateData(otbsechold);
                        }
                    }
                    else
                    {
                        lblErrMsg.Text = "No Records Found.";
                        NoOfPkts = 0;
                    }
                }
                else
                {
                    // Error 5 is shown as an empty result; any other non-zero error shows the
                    // general message.
                    if (resp.IntRespHeader.ErrorId == 5)
                        lblErrMsg.Text = "No Records Found.";
                    else 
                        lblErrMsg.Text = "Error has occured. Please contact system admin.";

                    NoOfPkts = 0;

                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "socketLayer_TC_INT_OTB_Security_Hold_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error);
            }
        }
        #endregion

        #region Display To User
        /// <summary>
        /// Row count is at least 5: 3 records give 5 rows with the last two blank, 8 records give 8
        /// rows, and an empty list gives 10 blank rows.
        /// </summary>
        private void PopulateData(List<InteractiveStructure.SUB_OFB_SEC_LIMIT_DTLS_RESP> otbsechold)
        {
            try
            {
                if (otbsechold.Count != 0)
                {
                    if(otbsechold.Count < 5)
                    {
                        fpLimitDetails_Sheet1.RowCount = 5;
                    }
                    else
                    {
                        fpLimitDetails_Sheet1.RowCount = otbsechold.Count;
                    }
                }
                else
                {
                    fpLimitDetails_Sheet1.RowCount = 10;
                }
                for (int i = 0; i < otbsechold.Count; i++)
                {
                    string isin = string.Empty;
                    // The symbol is matched exactly as received, padding included, and single
                    // quotes are doubled so the DataTable filter string stays valid.
                    DataRow[] rows = clsVariables.tblofbSecurityMaster.Select("OSM_SYMBOL = '" + new string(otbsechold[i].SecurityId).Replace("'", "''") + "'");
                    if (rows.Length != 0)
                    {
                        // Only the first matching row is used, and its OSM_COMPANY_NAME goes in
                        // the security column; with no match that cell is left unchanged.
                        isin = rows[0]["OSM_COMPANY_NAME"].ToString();
                        fpLimitDetails_Sheet1.Cells[i,mnSECURITY_COL].Text  = isin;
                    }
                    
                    fpLimitDetails_Sheet1.Cells[i, mnISIN_COL].Text = clsBALCommon.gobjclsFunction.getString(otbsechold[i].ISIN);
                    fpLimitDetails_Sheet1.Cells[i, mnPAYINSU_COL].Text = otbsechold[i].PayinSuccess.ToString();
                    fpLimitDetails_Sheet1.Cells[i, mnRELEASABLEQTY_COL].Text = otbsechold[i].RelCCQty.ToString();
                    fpLimitDetails_Sheet1.Cells[i, mnHOLDQTY_COL].Text = otbsechold[i].HoldQty.ToString();
                    // The raw settlement type code is turned into display text by the shared
                    // helper.
                    fpLimitDetails_Sheet1.Cells[i,mnSettType_COL].Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(otbsechold[i].SettType).ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "socketLayer_TC_INT_OTB_Security_Hold_RESP_Received" + ".PopulateData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error);
            }
        }

        #endregion

        /// <summary>
        /// Clears old results before checking the id, so even a blank or invalid id wipes the
        /// previous grid.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                errMessage = "Client Id cannot be blank";
                clientId = txtClientId.Text.ToString().Trim();
                // otbsechold must be emptied before a new request, because the reply handler only
                // appends to it.
                if (fpLimitDetails_Sheet1.NonEmptyRowCount != 0 || otbsechold.Count > 0)
                {
                    fpLimitDetails_Sheet1.Rows.Clear();
                    otbsechold.Clear();
                }
                if (!string.IsNullOrEmpty(clientId))
                {
                    // A request is sent only when the shared client check accepts the id;
                    // otherwise the message label shows the reason in red.
                    if (clsBALCommon.gobjclsFunction.ClientValidation(clientId))
                    {
                        PopulateLimitDetails();
                    }
                    else
                    {
                        errMessage = "Invalid Client Id";
                        lblErrMsg.ForeColor = Color.Red;
                        lblErrMsg.Text = errMessage;
                    }
                }
                else
                {
                    lblErrMsg.ForeColor = Color.Red;
                    lblErrMsg.Text = errMessage;
                    
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "btnGo_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Info);
            }
        }

        /// <summary>
        /// Closes the form first and then detaches the reply handler, using the socketLayer field
        /// that Close leaves in place.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                UnloadForm();
                UnSubscribeEvents();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Info);
            }
        }

        /// <summary>
        /// Brings the form to the front, removes it from the MDI form's list, closes it and clears
        /// the MDI form's reference to it.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmOfferToBuyViewLimits = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "UnloadForm", ex, string.Empty);
            }
        }

        /// <summary>
        /// Editing the id clears the grid rows but leaves otbsechold alone; Go empties that list
        /// before the next request. Go is enabled only while the box has text.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (fpLimitDetails_Sheet1.NonEmptyRowCount != 0)
                {
                    fpLimitDetails_Sheet1.Rows.Clear();
                }
                if (txtClientId.Text.Length != 0)
                {
                    btnGo.Enabled = true;
                }
                else
                {
                    btnGo.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "txtClientId_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Info);
            }
        }
        #region Client Selection

        /// <summary>
        /// Double-clicking the id box opens the client picker.
        /// </summary>
        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            ShowClientList();
        }

        /// <summary>
        /// Reuses the shared client list form if one is open, or else creates it owned by the MDI
        /// form. In both cases it tags the request with OFBViewLimits, passes the current id and
        /// attaches SetClient as the callback.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.OFBViewLimits;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.OFBViewLimits;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.Info);
            }
        }

        /// <summary>
        /// Reacts only when the callback is tagged for this form. It copies the chosen id, which
        /// fires TextChanged and enables Go, then closes the list and clears the shared reference
        /// so the next double-click creates a new one.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.OFBViewLimits)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;

                    }
                    this.Focus();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "SetClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.Info);
            }
        }
        #endregion

        /// <summary>
        /// Fires only when the pointer is over the form's own surface, not over its child controls,
        /// and clears any message then.
        /// </summary>
        private void frmOfferToBuyViewLimits_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuyViewLimits", "MouseMove", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error);
            }
        }

        #region Designer
        /// <summary>
        /// Releases the designer-created components before the base form is disposed.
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
        /// Designer layout: Enter triggers Go and Escape triggers Close through AcceptButton and
        /// CancelButton, and the id box turns all typed letters to upper case.
        /// </summary>
        private void InitializeComponent()
        {
            this.fpLimitDetails_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.fpStockDetails = new FarPoint.Win.Spread.FpSpread();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.lblClientId = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.pnlStkDetl = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fpLimitDetails_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpStockDetails)).BeginInit();
            this.pnlStkDetl.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpLimitDetails_Sheet1
            // 
            this.fpLimitDetails_Sheet1.Reset();
            this.fpLimitDetails_Sheet1.SheetName = "Sheet1";
            this.fpLimitDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpLimitDetails_Sheet1.RowCount = 5;
            this.fpLimitDetails_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpLimitDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fpStockDetails);
            this.panel1.Location = new System.Drawing.Point(6, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(678, 139);
            this.panel1.TabIndex = 25;
            // 
            // fpStockDetails
            // 
            this.fpStockDetails.AccessibleDescription = "fpStockDetails, Sheet1, Row 0, Column 0, ";
            this.fpStockDetails.BackColor = System.Drawing.Color.AliceBlue;
            this.fpStockDetails.Location = new System.Drawing.Point(2, 2);
            this.fpStockDetails.Name = "fpStockDetails";
            this.fpStockDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpStockDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpLimitDetails_Sheet1});
            this.fpStockDetails.Size = new System.Drawing.Size(672, 134);
            this.fpStockDetails.TabIndex = 9;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(281, 27);
            this.lblErrMsg.MaximumSize = new System.Drawing.Size(389, 15);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 22;
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(131, 22);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(69, 23);
            this.btnGo.TabIndex = 11;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(5, 4);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 5;
            this.lblClientId.Text = "Client Id";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(205, 22);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(65, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(5, 23);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(121, 21);
            this.txtClientId.TabIndex = 1;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            // 
            // pnlStkDetl
            // 
            this.pnlStkDetl.Controls.Add(this.lblErrMsg);
            this.pnlStkDetl.Controls.Add(this.txtClientId);
            this.pnlStkDetl.Controls.Add(this.btnClose);
            this.pnlStkDetl.Controls.Add(this.lblClientId);
            this.pnlStkDetl.Controls.Add(this.btnGo);
            this.pnlStkDetl.Location = new System.Drawing.Point(6, 5);
            this.pnlStkDetl.Name = "pnlStkDetl";
            this.pnlStkDetl.Size = new System.Drawing.Size(677, 49);
            this.pnlStkDetl.TabIndex = 24;
            // 
            // frmOfferToBuyViewLimits
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(691, 203);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlStkDetl);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOfferToBuyViewLimits";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Security Limits";
            this.Load += new System.EventHandler(this.frmOfferToBuyViewLimits_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmOfferToBuyViewLimits_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.fpLimitDetails_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpStockDetails)).EndInit();
            this.pnlStkDetl.ResumeLayout(false);
            this.pnlStkDetl.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
