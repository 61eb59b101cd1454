/*
 * Fetches a client's unit holdings from a servlet and fills the grid of a separate unit holding
 * form with them. For PHYSICAL or DISTRIBUTION, GO may first get a random token over the socket
 * layer. It sends a request tagged with a sequence number, pumps the message loop until
 * ITS_Token_Received sets tokenRecieved, then puts the token into the servlet URL. UnitHoldResp
 * splits the '|'-separated reply into rows and columns and writes them into the FarPoint sheet.
 * Any other source closes the open holding forms and hands over to the MDI's demat balance view.
 * Shared state lives in static globals, which this form updates as it opens and closes.
 */
using RaldeVia.DrataVex;
using RaldeVia.DrataVex.BcastLib;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Net;
using System.IO;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.ComponentModel;
using TormeDex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Security.Permissions;
using System.Text;
using RaldeVia.FenreNor;
using FarPoint.Win.Spread.Model;
using System.Text.RegularExpressions;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// One query form per MDI, reached through clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.
    /// Several handlers act on that stored instance rather than on this.
    /// </summary>
    public class frmQueryUnitHolding : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing field for Source. btnGo_Click and cboSource_SelectedIndexChanged assign it, but
        /// nothing in this class reads it back.
        /// </summary>
        private String Src;
        public string Source
        {
            get { return Src; }
            set { Src = value; }
        }

        /// <summary>
        /// Sequence number of the token request in flight. ITS_Token_Received ignores any reply
        /// whose header SeqNo differs from it.
        /// </summary>
        private Int16 OrderSequenceNo;
        /// <summary>
        /// Token from the last matching reply with no error. It is reset to 0 before each request
        /// and sent as the RT_TOKEN query parameter.
        /// </summary>
        private Int64 RandomTokenGen;
        /// <summary>
        /// Exit flag for the wait loop in btnGo_Click. The handler sets it on a good reply and on
        /// both error replies.
        /// </summary>
        private Boolean tokenRecieved = false;
        /// <summary>
        /// Socket that raises RaiseMFDTokenGenResp. It is null when the parameterless constructor
        /// is used, and then SubscribeEvents and UnSubscribeEvents do nothing.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;

        /// <summary>
        /// Signature used to re-post ITS_Token_Received onto the UI thread through BeginInvoke.
        /// </summary>
        public delegate void RandomTokenResponse(byte[] data);

        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Composited painting makes Windows double-buffer the form together with its child
                // controls, which reduces flicker while the controls are enabled, disabled or
                // redrawn.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Attaches ITS_Token_Received to the socket's token reply event. btnGo_Click always calls
        /// UnSubscribeEvents first, so the handler is attached only once per request.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    // The event fires on whatever thread the socket layer uses, which is why the
                    // handler marshals itself to the UI thread.
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(this.ITS_Token_Received);
                }
            }
            catch (Exception expTmp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "SubscribeEvents", expTmp);
            }
        }

        /// <summary>
        /// Detaches the token handler. Removing a handler that was never added is harmless for a C#
        /// event, so this is safe to call before SubscribeEvents.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp -= ITS_Token_Received;
                }
            }
            catch (Exception expTmp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "UnSubscribeEvents", expTmp);
            }
        }

        public frmQueryUnitHolding()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the socket used for token replies. The same socket is passed on to each
        /// frmUnitHolding that UnitHoldResp creates.
        /// </summary>
        public frmQueryUnitHolding(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            InitializeComponent();
        }

        /// <summary>
        /// Also called directly by OpenDematBalance, so it may run more than once on the same
        /// instance.
        /// </summary>
        private void frmQueryUnitHolding_Load(object sender, EventArgs e)
        {
            try
            {
                // The form is registered by Name and pushed on the MF form stack only the first
                // time, so a repeat Load does not add it twice.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }

                Form frmTemp = this;
                clsUICommon.GetFormSettings(ref frmTemp, clsConstantsEnums.EnumFormWindowType.MDIChild); //To set the position of the Form
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Default);
                lblErrorMsg.Visible = false;

                //To enable and dissable  Password based on organisation variable
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    // For the two organisation values tested here, the password label and box are
                    // switched with false flags until a source selection changes them.
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
                }

                //To check User Type and dist enable or not
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // DISTRIBUTION is offered only to 'T' users when distribution is allowed.
                    // Operator users never get it, because the outer test excludes them.
                    if (clsBALCommon.gobjclsLogin.UserType == 'T' && clsVariables.gbDistributionAllowed)
                        cboSource.Items.Add("DISTRIBUTION");
                }


                // EXCHANGE depends on the client's BSE or NSE MF privilege for operator users, and
                // on the session's BSE or NSE MF flags for 'T' users.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrMFBseClientPriv == "Y" || clsVariables.gstrMFNseClientPriv == "Y")
                        cboSource.Items.Add("EXCHANGE");
                }
                else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (clsVariables.gblnBSEMF || clsVariables.gblnNSEMF)
                        cboSource.Items.Add("EXCHANGE");
                }                
                // The items added above only decide whether setup goes on. With none, Load returns
                // here and leaves the combo empty, and btnGo_Click then logs the missing MF
                // privilege.
                if (cboSource.Items.Count > 0)
                {
                    cboSource.Text = cboSource.Items[0].ToString();
                }
                else return;

                // Operator users are tied to the session's client ID and cannot edit it. Other
                // users get it prefilled when present but may type another.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(clsVariables.gstrClientId))
                    {
                        txtClientId.Text = clsVariables.gstrClientId;
                    }
                    txtClientId.Enabled = true;
                }
                txtClientId.MaxLength = 30;

                // The list is rebuilt with DEMAT and PHYSICAL only. Setting the index to 1 selects
                // PHYSICAL and raises cboSource_SelectedIndexChanged, which may reset Source and
                // the password fields.
                cboSource.DataSource = null;
                cboSource.Items.Clear();
                cboSource.Items.Add("DEMAT");
                cboSource.Items.Add("PHYSICAL");
                cboSource.SelectedIndex = 1;
            }
            catch (Exception errs)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "frmQueryUnitHolding_Load", errs);
            }
        }

        /// <summary>
        /// Routes on the combo text. PHYSICAL or DISTRIBUTION queries the servlet, with a token
        /// first for some organisation and check settings. Anything else opens the demat balance
        /// view.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
            string clientID = string.Empty;

            try
            {
                // The blank and ClientValidation checks apply only to 'T' users with distribution
                // allowed and a BSE or NSE MF flag set. Other users reach the URL step without
                // them.
                if (clsBALCommon.gobjclsLogin.UserType == 'T' && clsVariables.gbDistributionAllowed)
                {
                    if (clsVariables.gblnBSEMF || clsVariables.gblnNSEMF)
                    {
                        if (txtClientId.Text.Trim() == string.Empty)
                        {
                            lblErrorMsg.Visible = true;
                            lblErrorMsg.Text = "ClientID cannot be blank";
                            // Each validation failure re-enables the client and source controls so
                            // the user can correct the entry.
                            enableDisableControls(true);
                            return;
                        }
                        if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
                        {
                            lblErrorMsg.Visible = true;
                            lblErrorMsg.Text = "Invalid ClientID";
                            enableDisableControls(true);
                            return;
                        }
                        else
                        {
                            lblErrorMsg.Text = string.Empty;
                        }
                    }
                }

                String strURL = string.Empty;
                if (cboSource.Items.Count > 0)
                {
                    // Any open demat balance form is closed and its MDI reference cleared before
                    // the servlet query, so the two views are not shown together.
                    if (cboSource.Text == "DISTRIBUTION" || cboSource.Text == "PHYSICAL")
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmDematBalance != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmDematBalance.Close();
                            clsMain.gobjFrmMdi.gobjfrmDematBalance = null;
                        }
                        string response;
                        // The token path runs for public or selective checks under three
                        // organisation values, or for the internal check under one of them. Every
                        // other case builds a plain URL without RT_TOKEN.
                        if ((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO") ||
                            ((clsVariables.gbInternalChk) && clsVariables.gstrOrganisation == "NORBENO"))
                        {
                            // A failed password check moves focus to the password box and ends the
                            // click before any token request is sent.
                            if (!(clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true)))
                            {
                                txtPassword.Focus();
                                return;
                            }

                            //To generate the token key
                            UnSubscribeEvents();
                            // Reattaching here and detaching after the wait limits the handler to
                            // replies for this request.
                            SubscribeEvents();
                            tokenRecieved = false;
                            RandomTokenGen = 0;

                            // A fresh sequence number lets ITS_Token_Received tell this reply
                            // apart from others arriving on the same socket.
                            OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                            // The client ID chosen here must follow the same rule as in
                            // ITS_Token_Received, because the handler compares it with the
                            // ClientId in the reply.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                clientID = clsVariables.gstrClientId;
                            }
                            else
                            { clientID = txtClientId.Text.Trim(); }

                            // Send_ITS_Token_Req builds the request bytes for this client and
                            // sequence number, and the MDI form sends them.
                            byte[] tradeBytes = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(clientID, OrderSequenceNo);
                            clsMain.gobjFrmMdi.SendDataToOrs(tradeBytes);

                            // Pumps the message loop so the BeginInvoke posted by
                            // ITS_Token_Received can run on this thread. The loop exits when
                            // that handler sets tokenRecieved, which it does on success and on
                            // both error replies, after 20 s or when the form closes.
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }

                            // Detaching right after the wait means a late reply cannot change the
                            // flag or the label once the click has moved on.
                            UnSubscribeEvents();
                            if (!tokenRecieved)
                            {
                                // The form may have been closed while DoEvents ran, so the label
                                // is touched only if it still exists.
                                if (!this.IsDisposed) lblErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }

                            // A non-empty label here means the handler set tokenRecieved on an
                            // error reply, such as a client ID mismatch or a nonzero ErrorId, so
                            // no query is sent.
                            if (lblErrorMsg.Text != "")
                                return;


                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                // Operator users send the operator terminal and other users send
                                // TWS. Both URLs carry the channel (user type), the client ID, the
                                // login ID and the token as query parameters.
                                strURL = clsVariables.gsUnitHoldServlet + "terminal=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&transactionType=UnitHolding&channel=" + clsBALCommon.gobjclsLogin.UserType + "&clientId=" + txtClientId.Text + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen + "&clientid=" + txtClientId.Text;

                            }
                            else
                                strURL = clsVariables.gsUnitHoldServlet + "terminal=TWS" + "&transactionType=UnitHolding&channel=" + clsBALCommon.gobjclsLogin.UserType + "&clientId=" + txtClientId.Text + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen + "&clientid=" + txtClientId.Text;
                            // For these organisation values the whole URL built above is UTF-8
                            // encoded and Base64 encoded, then sent as the PublicNetReq parameter
                            // on the bare servlet address, so the token travels inside the encoded
                            // text.
                            if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                strURL = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp" + "&PublicNetReq=" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                            }
                            else if (clsVariables.gstrOrganisation == "AXIS")
                            {
                                strURL = clsVariables.gsUnitHoldServlet + "&PublicNetReq=" + System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                            }
                        }
                        else
                        {
                            // Without a token the parameter is named terminalType. A user type
                            // that is neither operator nor 'T' leaves strURL empty here.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                strURL = clsVariables.gsUnitHoldServlet + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&transactionType=UnitHolding&channel=" + clsBALCommon.gobjclsLogin.UserType + "&clientid=" + txtClientId.Text + "&userId=" + clsBALCommon.gobjclsVariable.LoginID;
                            }
                            else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                            {
                                strURL = clsVariables.gsUnitHoldServlet + "terminalType=TWS" + "&transactionType=UnitHolding&channel=" + clsBALCommon.gobjclsLogin.UserType + "&clientid=" + txtClientId.Text + "&userId=" + clsBALCommon.gobjclsVariable.LoginID;
                            }
                        }

                        // Logging is skipped for user type 'W'. A URL carrying a token or a
                        // wrapped request is logged as the servlet base only, so the token never
                        // reaches the log.
                        if (clsBALCommon.gobjclsLogin.UserType != 'W')
                        {
                            string strLogURL = strURL;
                            if (strURL.Contains("RT_TOKEN=") || strURL.Contains("PublicNetReq="))
                                strLogURL = clsVariables.gsUnitHoldServlet;
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "URL : " + strLogURL);
                        }
                        
                        // The client and source controls stay disabled from here on. Only an empty
                        // response re-enables Cancel.
                        enableDisableControls(false);

                        // OnlineHoldReqResp returns the reply text. A non-empty reply goes to
                        // UnitHoldResp to be parsed and shown.
                        response = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strURL);
                        if (!string.IsNullOrEmpty(response))
                            UnitHoldResp(response); //to fetch the response from  
                        else
                            btnCancel.Enabled = true;
                    }
                    else
                    {
                        // This branch covers DEMAT and EXCHANGE. Both unit holding forms,
                        // including this one when it is the stored query form, are closed and
                        // their loaded flags cleared before the MDI opens the demat balance view.
                        Source = "EXCHANGE";
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            // 'T' users pass the typed client ID on through the session global,
                            // which the demat balance view then sees.
                            clsVariables.gstrClientId = txtClientId.Text.Trim();
                        }
                        if (clsVariables.isUnitHoldingLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF = null;
                            clsVariables.isUnitHoldingLoaded = false;
                        }

                        if (clsVariables.isQueryUnitHoldingLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF = null;
                            clsVariables.isQueryUnitHoldingLoaded = false;
                        }

                        clsMain.gobjFrmMdi.OpenDematBalance();
                    }
                }
                else
                {
                    // Reached only when Load returned before filling the source list.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "Client has no MF Privilege");
                    return;
                }
            }
            catch (Exception errs)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "btnGo_Click", errs);
            }
        }

        /// <summary>
        /// Posts to the URL and passes the trimmed body to UnitHoldResp. Organisation values in the
        /// first test get a 20 s timeout, values matched only by the second get 60 s, and any other
        /// value keeps the HttpWebRequest default.
        /// </summary>
        private void UnitHoldinReqResp(string strURL)
        {
            try
            {
                // This switches off the Expect: 100-continue handshake for the whole process
                // through ServicePointManager, not only for this request.
                ServicePointManager.Expect100Continue = false;

                WebRequest webReq = System.Net.WebRequest.Create(strURL);
                webReq.Method = "POST";
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    webReq.Timeout = 20000;
                else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    webReq.Timeout = 60000;

                using (WebResponse webResponse = (HttpWebResponse)webReq.GetResponse())
                {
                    using (Stream stream = webResponse.GetResponseStream())
                    {
                        using (StreamReader soapResult = new StreamReader(stream))
                        {
                            String returnType = soapResult.ReadToEnd();
                            UnitHoldResp(returnType.Trim());
                        }
                    }
                }
            }
            catch (Exception errs)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "UnitHoldinReqResp", errs);
            }
        }
        /// <summary>
        /// Parses replies shaped like code|status|[[f0,f1,...],[...]]. For each row it writes one
        /// line of the frmUnitHolding sheet and derives the new cost, gain or loss, net position
        /// and available position.
        /// </summary>
        private void UnitHoldResp(string resp)
        {
            try
            {
                // The raw reply is logged in full before any parsing.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "Unit holding response from ITS:  " + resp);
                // A reply ending in 1|S|[] is treated as a success with no rows and shows "No data
                // found." instead of opening the holding form.
                if (string.IsNullOrEmpty(resp.Trim()) || resp.Trim().EndsWith("1|S|[]"))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "No data found.";
                    return;
                }

                string[] responseSplit = resp.Split('|');

                // Field 1 must be "S" for the rows in field 2 to be read. Anything else shows "No
                // Records Found". A response with no '|' throws here and ends in the catch below.
                if (responseSplit[1].ToString() == "S")
                {
                    //show unitholding screen
                    if (!clsVariables.isUnitHoldingLoaded)
                    {
                        // The first branch builds a new holding form that shares this socket,
                        // owned by the MDI, with Source copied from the combo. The second branch
                        // closes any existing one and builds it again, so the grid always starts
                        // in a fresh form.
                        clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF = new frmUnitHolding(this.mobjMatrixSock);
                        clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.Source = cboSource.Text.Trim();
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropClientID = txtClientId.Text.Trim();
                        }
                        clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.Show();
                        clsVariables.isUnitHoldingLoaded = true;
                    }
                    else
                    {
                        // After the reference is set to null the check below always passes, so the
                        // form is always rebuilt here.
                        clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF = null;
                        clsVariables.isUnitHoldingLoaded = false;
                        if (clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF = new frmUnitHolding(this.mobjMatrixSock);
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.Owner = clsMain.gobjFrmMdi;
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.Show();
                            clsVariables.isUnitHoldingLoaded = true;
                            if (clsBALCommon.gobjclsLogin.UserType == 'T')
                            {
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropClientID = txtClientId.Text.Trim();
                            }
                        }
                    }

                    // Column 11 shows Yes or No. The text for each row is picked from this list by
                    // field 6.
                    ComboBoxCellType ddlDP = new ComboBoxCellType();
                    ddlDP.Items = new string[] { "Yes", "No" };

                    // Trace for the field [[a,b],[c,d]]: "],[" becomes "]", giving [[a,b]c,d]],
                    // then "]]" is removed, giving [[a,b]c,d, and Remove(0, 2) drops the leading
                    // "[[", leaving a,b]c,d. The other Replace calls handle the same separator
                    // written with spaces around the comma.
                    string strTemp = responseSplit[2].Replace("],[", "]").Replace("], [", "]").Replace("] , [", "]").Replace("] ,[", "]").Replace("]]", "").Remove(0, 2);
                    string strResponse = string.Empty;

                    if (!string.IsNullOrEmpty(strTemp))
                    {
                        // This drops the final character of the joined text. An empty result skips
                        // the Remove and leaves strResponse empty.
                        strResponse = strTemp.Remove(strTemp.Length - 1);
                    }
                    // Splitting on ']' gives one string per row. An empty entry produces no sheet
                    // row.
                    String[] arr = strResponse.Split(']');
                    int i = 0;

                    // Cells given the P type show 4 fixed decimals (quantity, cost and the three
                    // position columns). The RP type shows 2 (new cost and lien).
                    NumberCellType numberCellTypeP = new NumberCellType();
                    TextCellType textCellTypeISIN = new TextCellType();
                    numberCellTypeP.DecimalPlaces = 4;
                    numberCellTypeP.FixedPoint = true;

                    NumberCellType numberCellTypeRP = new NumberCellType();
                    numberCellTypeRP.DecimalPlaces = 2;
                    numberCellTypeRP.FixedPoint = true;
                    clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Rows.Clear();
                    // One row more than the pieces split out. Below 7 rows this padding is kept,
                    // and from 7 up the count is trimmed to the rows written at the end.
                    clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.RowCount = arr.Length + 1;

                    // i counts only rows actually written, so skipped empty pieces leave no gaps
                    // in the sheet.
                    foreach (String s in arr)
                    {
                        if (!string.IsNullOrEmpty(s))
                        {
                            double numPercentage = 0;
                            double lien = 0;
                            // Field positions used below: 0 and 1 shown as is, 2 ISIN, 3 quantity,
                            // 4 cost, 5 date, 6 Yes/No code, 7 lien, 8 CACO, 9 settlement type, 10
                            // and 11 used in the position figures.
                            string[] temp = s.Split(',');
                            //distribution
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 11].CellType = ddlDP;
                            // New cost is quantity times cost. For example, 50 units at 5.1 gives
                            // 255.
                            double newCost = Convert.ToDouble(temp[3].ToString()) * Convert.ToDouble(temp[4].ToString());
                            double gainLoss = 0.0;
                            double netPosition = 0.0;
                            double availablePosition = 0.0;
                            // Without distribution, empty fields 7 and 11 count as 0 and the
                            // position columns are filled. With distribution, only gain or loss is
                            // computed.
                            if (!clsVariables.gbDistributionAllowed)
                            {
                                if (temp[7].ToString().Trim() == string.Empty)
                                {
                                    lien = 0;
                                }
                                else
                                {
                                    lien = Convert.ToDouble(temp[7].ToString().Trim());
                                }
                                // Percentage of newCost over temp[7]. For example, newCost 255
                                // against 200 gives (255 - 200) * 100 / 200 = 27.5, shown as
                                // "27.50". A zero or empty lien leaves it at 0.
                                if (lien != 0)
                                    gainLoss = ((newCost - lien) * 100) / lien;

                                // The same example gives 255 - 200 = 55, written to column 14 with
                                // two decimals.
                                netPosition = newCost - lien;

                                if (temp[11].ToString().Trim() == string.Empty)
                                {
                                    numPercentage = 0;
                                }
                                else
                                {
                                    numPercentage = Convert.ToDouble(temp[11].ToString().Trim());
                                }

                                // Available position is quantity minus field 10 minus field 11.
                                // For example, 100 - 10 - 5 = 85.
                                availablePosition = Convert.ToDouble(temp[3].ToString()) - Convert.ToDouble(temp[10].ToString()) - numPercentage;
                            }
                            else
                            {
                                // Here field 7 is converted without an empty or zero check. Empty
                                // text throws into the catch below, and a zero divides to infinity
                                // or NaN in double arithmetic.
                                gainLoss = ((newCost - Convert.ToDouble(temp[7].ToString())) * 100) / Convert.ToDouble(temp[7].ToString());
                            }

                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 4].CellType = numberCellTypeP;
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 8].CellType = numberCellTypeP;
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 10].CellType = numberCellTypeRP;
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 12].CellType = numberCellTypeRP;

                            // Position columns and the ISIN text type are set only when
                            // distribution is not allowed.
                            if (!clsVariables.gbDistributionAllowed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 5].CellType = numberCellTypeP;
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 6].CellType = numberCellTypeP;
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 7].CellType = numberCellTypeP;
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 3].CellType = textCellTypeISIN;
                            }

                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 0].Text = temp[0].ToString();
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 1].Text = temp[1].ToString();
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 2].Text = temp[8].ToString(); //CACO
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 3].Text = temp[2].ToString(); //ISIN
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 4].Text = temp[3].ToString(); //Qty   
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 8].Text = temp[4].ToString(); //Cost
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 10].Text = newCost.ToString(); //New Cost                        
                            // Column 9 shows the date as day, abbreviated month and four-digit
                            // year separated by spaces. Convert.ToDateTime parses field 5 with the
                            // current culture, and unreadable text throws into the catch.
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 9].Text = string.Format("{0:dd' 'MMM' 'yyyy}", Convert.ToDateTime(temp[5].ToString())); //Date
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 12].Text = temp[7].ToString(); //Lien
                            if (!clsVariables.gbDistributionAllowed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 13].Text = gainLoss.ToString("0.00"); //Gain/Loss
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 5].Text = temp[10].ToString(); //NetPosition
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 6].Text = availablePosition.ToString(); //AvailablePosition
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 7].Text = numPercentage.ToString(); //Pledge
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 14].Text = netPosition.ToString("0.00"); //Net Position
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 13].Text = gainLoss.ToString("0.00"); //Gain/Loss
                            }

                            // Code G shows No and locks the cell so it can't be focused. P shows
                            // No and R shows Yes, and both turn off editing on the shared Yes/No
                            // cell type. Any other code leaves column 11 blank.
                            if (temp[6].ToString().Trim().Equals("G"))
                            {
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 11].Text = ddlDP.Items[1].ToString();

                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 11].Locked = true;
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 11].CanFocus = false;
                            }
                            else if (temp[6].ToString().Trim().Equals("P"))
                            {
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 11].Text = ddlDP.Items[1].ToString();
                                ddlDP.Editable = false;
                            }
                            else if (temp[6].ToString().Trim().Equals("R"))
                            {
                                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 11].Text = ddlDP.Items[0].ToString();  //Remat based on certificate
                                ddlDP.Editable = false;
                            }
                            // Field 9 must parse as an Int16. fillSettlementtype turns it into the
                            // text for column 15.
                            clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Cells[i, 15].Text = clsBALCommon.gobjclsFunction.fillSettlementtype(Convert.ToInt16(temp[9].ToString()));
                            i++;

                        }
                    }

                    // Column 15 is hidden unless the client type of the session's client ID is NR.
                    // This ID comes from the global, not the text box.
                    if (clsBALCommon.gobjclsFunction.GetClientType(clsVariables.gstrClientId) != "NR")
                    {
                        clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.Columns[15].Visible = false;
                    }

                    // Example: 10 rows written means RowCount goes from 11 to 10. With 3 rows
                    // written the padded count is kept.
                    if (i >= 7)
                        clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.fpSprUnitHoldingSheet.RowCount = i;
                }
                else
                {
                    // Any status other than S in field 1 ends here and the grid is not touched.
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "No Records Found";
                }
            }
            catch (Exception errs)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "UnitHoldResp", errs);
                lblErrorMsg.Visible = true;
                // Rows written before the failure stay in the sheet, so this message marks a
                // partial read.
                lblErrorMsg.Text = "Unit holding data could not be read completely.";
            }
        }

        /// <summary>
        /// Clears the global references to this form, then focuses whichever MF form
        /// SetFocusInMFForms returns, if any.
        /// </summary>
        private void frmQueryUnitHolding_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.isQueryUnitHoldingLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF = null;
                Form frmFormTemp = null;
                frmFormTemp = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (frmFormTemp != null)
                {
                    frmFormTemp.Focus();
                }
            }
            catch (Exception errs)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "frmQueryUnitHolding_FormClosed", errs);
            }
        }

        /// <summary>
        /// Closes the stored MDI instance rather than this. The Close then raises FormClosed, which
        /// clears that reference.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.Close();
            }
            catch (Exception errs)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "btnCancel_Click", errs);
            }
        }

        /// <summary>
        /// Only 'T' users get the client picker. Any open list is closed and a new one opened,
        /// tagged with MF_QUERYFORUNITHOLDING and seeded with the typed ID.
        /// </summary>
        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
				try
                {
                    // The loaded flag and the reference are checked separately, so a list is
                    // closed even if only one of them still records it.
                    if (clsVariables.isClientListLoaded)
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
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = new frmClientListMF();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.MF_QUERYFORUNITHOLDING);
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = txtClientId.Text.Trim();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                        clsVariables.isClientListLoaded = true;
                    }
                }
                catch (Exception errs)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "txtClientId_DoubleClick", errs);
                }
            }
        }

        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Letters, digits, '&' and backspace (\b inside a character class) get through. Every
            // other typed character is dropped, and the box also upper-cases input.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), @"[A-Za-z0-9&\b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }   
        }

        /// <summary>
        /// Down arrow and Shift+F7 open the same client picker as a double-click.
        /// </summary>
        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
            try
            {
                if (e.KeyCode == Keys.Down)
                    txtClientId_DoubleClick(sender, e);
                else if (e.Shift && e.KeyCode == Keys.F7)
                    txtClientId_DoubleClick(sender, e);
            }
            catch (Exception errs)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "txtClientId_KeyDown", errs);
            }

        }

        /// <summary>
        /// Only with the public check and the two organisation values tested here does the choice
        /// matter. DISTRIBUTION sets Source and calls the password switch with true flags, and any
        /// other text sets EXCHANGE and passes false flags.
        /// </summary>
        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
            if (clsVariables.gbPublicChk)
            {
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    if (cboSource.Text == "DISTRIBUTION")
                    {
                        Source = "DISTRIBUTION";
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                        }
                    }
                    else
                    {
                        Source = "EXCHANGE";
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs Load and then GO on the stored MDI instance. Load ends by selecting PHYSICAL, so GO
        /// takes the servlet path unless Load returned early with an empty list.
        /// </summary>
        public void OpenDematBalance(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.frmQueryUnitHolding_Load(sender, e);
                clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.btnGo_Click(sender, e);
            }
            catch (Exception errs)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "OpenDematBalance", errs);
            }
        }

        /// <summary>
        /// Clears the same globals as the FormClosed handler without closing or disposing the form.
        /// </summary>
        public void UnloadForm()
        {
            clsVariables.isQueryUnitHoldingLoaded = false;
            clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF = null;
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void txtClientId_Click(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        //To toggle the client and source fields
        public void enableDisableControls(Boolean flag)
        {
            // True enables both the client ID box and the source combo, and false disables both.
            if(flag == true)
            {
                txtClientId.Enabled = true;
                cboSource.Enabled = true;
            }
            if(flag == false)
            {
                txtClientId.Enabled = false;
                cboSource.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on the socket's thread first and re-posts itself through BeginInvoke. On the UI
        /// thread it deserializes the reply, applies Twiddle, and acts only when SeqNo matches
        /// OrderSequenceNo. A reply with another SeqNo leaves tokenRecieved false, so the wait loop
        /// keeps going.
        /// </summary>
        public void ITS_Token_Received(Byte[] data)
        {
            string clientID = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke returns at once. The posted call runs when the GO handler's
                    // DoEvents loop processes messages.
                    BeginInvoke(new RandomTokenResponse(ITS_Token_Received), new object[] { data });
                }
                else
                {
                    InteractiveStructure.RANDOM_TOKEN_GEN_RESP resp = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();

                    resp = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, resp.GetType());
                    resp.Twiddle();

                    if (resp.RespHeader.SeqNo == OrderSequenceNo)
                    {
                        if (resp.RespHeader.ErrorId == 0)
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                clientID = clsVariables.gstrClientId;
                            }
                            else
                            { clientID = txtClientId.Text.Trim(); }
                            // ClientId arrives as a char array, so it is turned into a string and
                            // trimmed before the comparison. A mismatch still sets the flag, but
                            // puts an error in the label, so btnGo_Click stops.
                            if (clientID == new string(resp.ClientId).Trim())
                            {
                                lblErrorMsg.Text = "";
                                tokenRecieved = true;
                                // The token is stored only on this path, with ErrorId 0, a
                                // matching sequence number and a matching client.
                                RandomTokenGen = resp.Token;
                            }
                            else
                            {
                                lblErrorMsg.Text = "Problem in token generation.Contact system admin.";
                                lblErrorMsg.Visible = true;
                                tokenRecieved = true;
                            }
                        }
                        else
                        {
                            // A nonzero ErrorId also ends the wait, and the label text makes
                            // btnGo_Click return without querying.
                            lblErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            lblErrorMsg.Visible = true;
                            tokenRecieved = true;
                        }
                    }
                }
            }
            catch (Exception errs)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmQueryUnitHolding", "ITS_Token_Received", errs);
            }
        }

        /// <summary>
        /// Container for designer components. Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboSource;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Label lblClientId;
        public System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblErrorMsg;
        /// <summary>
        /// Public, so code holding the form reference can read or set the client ID.
        /// </summary>
        public System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;

        /// <summary>
        /// Releases designer components when disposing is true, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// AcceptButton makes Enter act as GO and CancelButton makes Esc act as Cancel. The
        /// password controls start hidden, and the source list allows selection only, never free
        /// text.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.lblSource = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cboSource
            // 
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(131, 21);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(149, 21);
            this.cboSource.TabIndex = 4;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // btnGo
            // 
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Location = new System.Drawing.Point(131, 43);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(72, 24);
            this.btnGo.TabIndex = 8;
            this.btnGo.Text = "GO";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSource.Location = new System.Drawing.Point(131, 3);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 2;
            this.lblSource.Text = "Source";
            this.lblSource.Click += new System.EventHandler(this.label1_Click);
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(2, 21);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(120, 21);
            this.txtClientId.TabIndex = 3;
            this.txtClientId.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientId_KeyPress);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblClientId.Location = new System.Drawing.Point(2, 3);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(58, 13);
            this.lblClientId.TabIndex = 4;
            this.lblClientId.Text = "Client ID";
            this.lblClientId.Click += new System.EventHandler(this.txtClientId_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(207, 43);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 24);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(-1, 71);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(280, 27);
            this.lblErrorMsg.TabIndex = 6;
            this.lblErrorMsg.Visible = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(-1, 47);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(35, 13);
            this.lblPassword.TabIndex = 209;
            this.lblPassword.Text = "Pwd:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(37, 43);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(85, 21);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.Visible = false;
            // 
            // frmQueryUnitHolding
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.ControlBox = false;
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.cboSource);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQueryUnitHolding";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Unit Holding Query";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmQueryUnitHolding_FormClosed);
            this.Load += new System.EventHandler(this.frmQueryUnitHolding_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
