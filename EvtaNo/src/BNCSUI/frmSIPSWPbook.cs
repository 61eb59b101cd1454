/*
 * Drives a book screen listing SIP/SWP orders in a spreadsheet grid, with actions to view a
 * selected order's details over HTTP and to start modifying it. View Details reads the active row,
 * builds a query URL for the unit-holding servlet and posts it. For some organisation settings it
 * first sends a token request through the MDI parent and waits for a token, then puts that token
 * in the URL. The response goes to one of two processing routines, chosen by the row's originator
 * column. Closing the form clears the MDI parent's reference to it, closes any open details form
 * and moves focus to another form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer;
using System.Net;
using System.IO;



namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPbook : Form
    {
        #region Variables

        /// <summary>
        /// Each public property here only reads or writes the matching private field declared
        /// further down; there is no validation or change notification.
        /// </summary>
        public string PropExchange { set { Exchange = value; } get { return Exchange; } }
        public string Type { set { _Type = value; } get { return _Type; } }
        public string Status { set { _Status = value; } get { return _Status; } }
        public string AMC_NAME { set { _AMC_NAME = value; } get { return _AMC_NAME; } }
        public string AMC_ID { set { _AMC_ID = value; } get { return _AMC_ID; } }
        public string EXCHANGE_REF { set { _EXCHANGE_REF = value; } get { return _EXCHANGE_REF; } }
        public string Date_From { set { _Date_From = value; } get { return _Date_From; } }
        public string Date_To { set { _Date_To = value; } get { return _Date_To; } }
        public string Settlement { set { _settlement = value; } get { return _settlement; } }
        public string ClientID { set { _clientID = value; } get { return _clientID; } }
        public string _Source { set { Source = value; } get { return Source; } }
        public string OffOnMode { set { _orderMode = value; } get { return _orderMode; } }
        /// <summary>
        /// Socket layer passed in by the second constructor; the parameterless constructor leaves
        /// it null.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        public FarPoint.Win.Spread.SheetView objActiveSheet = new SheetView();
        public FarPoint.Win.Spread.FpSpread objActiveSpread = new FpSpread();
        /// <summary>
        /// Sequence number taken just before a token request is sent, so the token request can be
        /// matched to this View Details attempt.
        /// </summary>
        private short OrderSequenceNo;
        /// <summary>
        /// Token value that is appended to the details URL as RT_TOKEN; it is reset to 0 before
        /// each token request.
        /// </summary>
        private long RandomTokenGen;
        /// <summary>
        /// Set to false before a token request; the wait loop in btnViewDetails_Click ends as soon
        /// as it becomes true.
        /// </summary>
        private bool tokenRecieved;
        private bool isRefreshPendingPressed = true;
        protected override CreateParams CreateParams
        {
            get
            {
                // The UnmanagedCode permission is demanded before the base parameters are read, so
                // a caller without that permission gets a security exception instead of the
                // altered style.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams myCp = base.CreateParams;
                // Compositing makes Windows double-buffer the painting of this window and its
                // child controls, which cuts flicker when the large grid redraws.
                myCp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return myCp;
            }

        }


        /// <summary>
        /// Backing fields for the public properties at the top of the class, mapped name for name
        /// (Exchange for PropExchange, Source for _Source, _orderMode for OffOnMode).
        /// </summary>
        private string Exchange;
        private string _Type, _Status, _AMC_NAME, _AMC_ID, _EXCHANGE_REF, _Date_From, _Date_To, _settlement, _clientID, Source, _orderMode;
        int increased_height, form_load_height;

        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        public FarPoint.Win.Spread.FpSpread fpSprSIPSWPBook;
        public FarPoint.Win.Spread.SheetView fpSprSIPSWPBookSheet;
        public System.Windows.Forms.Label lblErrorMsg;
        public System.Windows.Forms.Button btnViewDetails;
        public System.Windows.Forms.Button btnModify;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnSIPSWPQuery;
        public System.Windows.Forms.Button btnRefresh;
        public System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.Button btnPrevTrail;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Panel panelOrderCancellation;
        private System.Windows.Forms.ComboBox cboReasonToCancel;
        private System.Windows.Forms.Button btnNoCancellation;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblOrderCancel;
        private System.Windows.Forms.Label lblOtherReason;
        private System.Windows.Forms.Panel PanelForOtherReason;
        public System.Windows.Forms.TextBox txtReasonForCancellation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        #endregion

        #region Constructor

        public frmSIPSWPbook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the given socket layer before the designer controls are built.
        /// </summary>
        public frmSIPSWPbook(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            InitializeComponent();
        } 
        #endregion

        #region ITS Request

        /// <summary>
        /// Builds the raw byte image of a fixed-layout view-details request for one order
        /// reference. The header takes a fresh sequence number, the login ID converted to int, the
        /// user type as characters, a six-character space-padded exchange field and segment 'M'.
        /// MsgLength is set to the marshalled size of the whole structure, so the receiver reads
        /// exactly one struct. On any exception the error is logged and null is returned, so a
        /// caller must check for null before sending.
        /// </summary>
        private byte[] SendViewDetailsReq(double orderRef)
        {
            try
            {
                InteractiveLib.InteractiveStructure.SIP_MFD_VIEW_DETAILS_REQ stSIPViewDetailsReq = new InteractiveLib.InteractiveStructure.SIP_MFD_VIEW_DETAILS_REQ();
                stSIPViewDetailsReq.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();
                stSIPViewDetailsReq.IntReqHeader.InternalTransCode = -9122;
                stSIPViewDetailsReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                stSIPViewDetailsReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                stSIPViewDetailsReq.IntReqHeader.ExcgId = ("BSE".PadRight(6).ToCharArray());
                stSIPViewDetailsReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // MsgLength must be set before Twiddle so that it is byte-swapped together with
                // the other header fields.
                stSIPViewDetailsReq.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(typeof(InteractiveLib.InteractiveStructure.SIP_MFD_VIEW_DETAILS_REQ)));
                stSIPViewDetailsReq.OrdRef = orderRef;
                // Twiddle the request before sending (converting in to Networking Byte Order)
                stSIPViewDetailsReq = stSIPViewDetailsReq.Twiddle();
                return clsBALCommon.RawSerialize(stSIPViewDetailsReq);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmSIPSWPbook", "SendViewDetailsReq", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Client);
                return null;
            }
        }


        #endregion

        #region Events



        private void fpSprSIPSWPBook_CellClick(object sender, CellClickEventArgs e)
        {

        }

        /// <summary>
        /// Opens details for the active grid row. Column 1 gives the order number and column 3 the
        /// originator. If the organisation and public/internal flags match the listed combinations,
        /// the password must be valid and a token must arrive within 20 seconds before the URL is
        /// built with RT_TOKEN. Otherwise a plain URL is built at once. Both paths end in
        /// SIPViewDetailsReq.
        /// </summary>
        private void btnViewDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the label here is what later lets a non-empty label after the token
                // wait be treated as an error raised during that wait.
                lblErrorMsg.Text = "";
                string stClientId = string.Empty;
                string url = string.Empty;
                bool urlHasToken = false;
                string OrderNum = fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 1].Text.Trim();
                string Orginator = fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 3].Text.Trim();

                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprSIPSWPBook, this.fpSprSIPSWPBookSheet.ActiveRowIndex) == true)
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Please select a Row";
                    return;
                }
                if ((clsVariables.gbPublicChk && ("AXIS".Equals(clsVariables.gstrOrganisation) || "NORBENO".Equals(clsVariables.gstrOrganisation) || "LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation)))
                                   || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                {
                    if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                    {
                        txtPassword.Focus();
                        return;

                    }
                    // Unsubscribing first keeps the token handlers from being attached twice when
                    // the button is pressed again.
                    UnSubscribeEventsforToken();
                    this.SubscribeEventsforToken();
                    // The flag and token are reset only after subscribing, so a leftover token
                    // from an earlier attempt cannot satisfy this wait.
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    this.OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    // Operator users of the configured operator type use the global client ID; all
                    // other users use this form's ClientID property.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        stClientId = clsVariables.gstrClientId;
                    }
                    else
                    {
                        stClientId = this.ClientID.Trim();
                    }
                    byte[] tokenreq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(stClientId, OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(tokenreq);
                    // The wait pumps the message loop with DoEvents so subscribed events can run
                    // on the UI thread. It stops when the token flag is set, when 20000 ms have
                    // passed, or when the form has been disposed during the wait.
                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    // Handlers are detached whether or not the token came, so a late token cannot
                    // change the fields after this attempt ends.
                    UnSubscribeEventsforToken();             
                    if (!tokenRecieved)
                    {
                        // The label is touched only if the form still exists, because the user may
                        // have closed it while DoEvents was running.
                        if (!this.IsDisposed) lblErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }
                    // Any message written to the label during the wait also cancels the request,
                    // even though a token was received.
                    if (lblErrorMsg.Text != "")
                    {

                        return;
                    }
                    urlHasToken = true;
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // The query string is built by plain concatenation with no URL encoding,
                        // so values such as the order number go in exactly as shown in the grid.
                        url = (clsVariables.gsUnitHoldServlet + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&clientid=" + clsVariables.gstrClientId + "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString()
                       + "&ordernumber=" + OrderNum + "&transactionType=SipDetails" + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen.ToString());
                    }
                    else
                    {
                        url = (clsVariables.gsUnitHoldServlet + "terminalType=TWS&clientid=" + ClientID + "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString()
                       + "&ordernumber=" + OrderNum + "&transactionType=SipDetails" + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen.ToString());
                    }
                    // Rows whose originator is EXCHANGE or one of the two exchange codes get
                    // source=E; every other originator, DISTRIBUTION included, gets source=D.
                    if (Orginator.Trim() == "EXCHANGE" || Orginator.Trim() == "NSE" || Orginator.Trim() == "BSE")
                    {
                        url = url + "&source=E";
                    }
                    else
                    {
                        url = url + "&source=D";
                    }
                    // For these organisations the whole URL built so far, servlet base included,
                    // is turned into UTF-8 bytes and Base64-encoded, then sent as a single
                    // PublicNetReq value on the same servlet base. Two of the branches also add
                    // FwdTo=BankDp. For any other organisation the URL is left as it is.
                    if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                    {
                        url = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(url));
                    }
                    else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                    {
                        url = clsVariables.gsUnitHoldServlet + "PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(url));
                    }
                    else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                    {
                        url = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(url));
                    }

                }
                else
                {
                    // Without a token step the URL carries the same parameters but no userId or
                    // RT_TOKEN.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        url = (clsVariables.gsUnitHoldServlet + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&clientid=" + clsVariables.gstrClientId + "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString()
                       + "&ordernumber=" + OrderNum + "&transactionType=SipDetails");
                    }
                    else
                    {
                        url = (clsVariables.gsUnitHoldServlet + "terminalType=TWS&clientid=" + ClientID + "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString()
                        + "&ordernumber=" + OrderNum + "&transactionType=SipDetails");
                    }

                    if (Orginator.Trim() == "EXCHANGE" || Orginator.Trim() == "NSE" || Orginator.Trim() == "BSE")
                    {
                        url = url + "&source=E";
                    }
                    else
                    {
                        url = url + "&source=D";
                    }
                }

                // A URL that carries a token is logged only as a placeholder, so the token value
                // stays out of the log.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmSIPSWPbook", "URL In SIP View Details:" + (urlHasToken ? "[withheld, contains RT_TOKEN]" : url), null, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Client);

                // The originator decides which response parser is used: DISTRIBUTION rows go to
                // ProcessResponse, all others to ProcessMfResponse.
                if (Orginator.Trim() == "DISTRIBUTION")
                {
                    this.SIPViewDetailsReq(url, false, true);
                }
                else
                {
                    this.SIPViewDetailsReq(url, false, false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmSIPSWPbook", "btnViewDetails_Click", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Client);
            }
        }


        /// <summary>
        /// Undoes the global registrations made for this book: it clears the loaded flag, detaches
        /// events and drops the MDI parent's reference. A details form opened from here is closed
        /// with it, and focus moves to whatever form SetFocusInMFForms returns, if any.
        /// </summary>
        private void frmSIPSWPbook_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.isSIPSWPbookLoaded = false;
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF = null;
                if (clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Close();

                }
                Form lobjForm = null;
   
                lobjForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
              
                if (lobjForm != null)
                {
                    lobjForm.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmSIPSWPbook", "frmSIPSWPbook_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Client);
            }
        }


        /// <summary>
        /// Starts modification of the active row after checking its state. A visible cancellation
        /// panel is hidden first and the form height shrunk back. The global order type is set to 2
        /// before any row check, so it changes even when the row is rejected. Column 3 is the
        /// originator, column 17 the status, column 26 the market mode and column 0 the creation
        /// date.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (panelOrderCancellation.Visible)
                {
                    panelOrderCancellation.Visible = false;
                    clsBALCommon.gobjclsVariable.IsOtherReasonSelected = 0;
                    // Hiding the panel and resetting the other-reason flag come before the height
                    // change so the cancellation UI does not stay half-open while a modify starts.
                    increased_decreased_Height("DEC");

                }
                lblErrorMsg.Text = "";
                clsVariables.gnOrderType = 2;
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprSIPSWPBook, this.fpSprSIPSWPBookSheet.ActiveRowIndex) == true)
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Please select a Row";
                }
                else if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 3].Text.ToString() == "DISTRIBUTION")
                {
                    // Distribution rows can be modified only when the status is exactly "Active";
                    // there is no date check on this branch.
                    if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 17].Text.ToString() != "Active")
                    {
                        System.Windows.Forms.MessageBox.Show("Only 'ACTIVE' SIP request can be modified", "Order Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    lblErrorMsg.Visible = false;
                    if (this.fpSprSIPSWPBook != null && fpSprSIPSWPBook != null)
                    {
                        clsMain.gobjFrmMdi.modifySIPSWPOrderRequest();
                        // The order-entry form reference is used only after
                        // modifySIPSWPOrderRequest has run, and it receives the grid and the
                        // active row index so it can fill its fields from that row.
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.setFolioFromPendingOrders(this.fpSprSIPSWPBook, fpSprSIPSWPBookSheet.ActiveRow.Index);
                    }
                }
                else
                {
                    // Rows that are not OffMarket must be Active and must not be dated before
                    // today.
                    if (this.fpSprSIPSWPBookSheet.Cells[this.fpSprSIPSWPBookSheet.ActiveRowIndex, 26].Text.ToString() != "OffMarket")
                    {
                        if (this.fpSprSIPSWPBookSheet.Cells[this.fpSprSIPSWPBookSheet.ActiveRowIndex, 17].Text.ToString() != "Active")
                        {
                            MessageBox.Show("Only 'ACTIVE' SIP/SWP request can be modified", "Order Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // DateDiff by day from today to the row date is negative only for earlier
                        // dates. For example, a row dated yesterday gives -1 and is rejected,
                        // while one dated today gives 0 and passes. A date text that
                        // Convert.ToDateTime cannot parse throws and ends in the catch block.
                        if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, DateTime.Now.Date, Convert.ToDateTime((this.fpSprSIPSWPBookSheet.Cells[this.fpSprSIPSWPBookSheet.ActiveRowIndex, 0].Text.ToString())).Date) < 0)
                        {
                            MessageBox.Show("You cannot modify the order since the SIP/SWP is not created today.", "Order Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                    }
                    // OffMarket rows follow a separate rule and are allowed only while their
                    // status is "Confirmation Pending".
                    if (this.fpSprSIPSWPBookSheet.Cells[this.fpSprSIPSWPBookSheet.ActiveRowIndex, 26].Text.ToString() == "OffMarket")
                    {
                        if (this.fpSprSIPSWPBookSheet.Cells[this.fpSprSIPSWPBookSheet.ActiveRowIndex, 17].Text.ToString() != "Confirmation Pending")
                        {
                            MessageBox.Show("Only 'Confirmation Pending' OffMarket SIP/SWP request can be modified", "Order Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }

                    lblErrorMsg.Visible = false;
                    if (this.fpSprSIPSWPBook != null && fpSprSIPSWPBook != null)
                    {
                        clsMain.gobjFrmMdi.modifyMFSIPSWPOrderRequest();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmSIPSWPbook", "btnModify_Click", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Client);

            }
        }

        #endregion

        /// <summary>
        /// Sends the built URL as a POST with no body and a 15-second timeout, reads the whole
        /// reply as text and logs it. In previous-trail mode, a reply longer than four characters
        /// is passed to the MDI parent together with column 4 of the active row. A null, empty or
        /// short reply of four characters or fewer is shown as "No data found". Otherwise the reply
        /// goes to the distribution or mutual-fund parser. In this file both calls pass false for
        /// fromPreviousTrail. A timeout, an HTTP error or an exception from a parser is logged and
        /// nothing else is shown to the user.
        /// </summary>
        private void SIPViewDetailsReq(string URLReq, bool fromPreviousTrail, Boolean isDist)
        {
            try
            {
                WebRequest request = WebRequest.Create(URLReq);
                request.Method = "POST";
                request.Timeout = 15000;
                using (WebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream dataStream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(dataStream))
                {
                    string responseFromServer = reader.ReadToEnd();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmSIPSWPbook", "Response of ITS in ViewDetails : " + responseFromServer, null, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Client);
                    if (fromPreviousTrail)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmSIPSWPViewDetails", "SIPSWP Previous Trail details response from ITS:  " + responseFromServer, null, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Client);
                        if (responseFromServer != null && responseFromServer != string.Empty)
                        {
                            // Four characters is the cut-off, so a body like "null" or "[]" counts
                            // as empty.
                            if (responseFromServer.Length > 4)
                            {
                                clsMain.gobjFrmMdi.OpenPreviousTrailMFSIP(responseFromServer, fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.Trim());
                            }
                            else
                            {

                                lblErrorMsg.Visible = true;
                                lblErrorMsg.Text = "No data found";
                                return;
                            }

                        }
                        else
                        {
                            lblErrorMsg.Visible = true;
                            lblErrorMsg.Text = "No data found";
                            return;
                        }
                    }
                    else if (isDist)
                        ProcessResponse(responseFromServer);
                    else
                        this.ProcessMfResponse(responseFromServer);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmSIPSWPbook", "SIPViewDetailsReq", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Client);
            }
        }
    }
}
