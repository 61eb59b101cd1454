/*
 * Collects a client's FATCA self-declaration and submits it through a shared online-hold helper.
 * The declaration covers country of birth, tax residency, citizenship, nationality, taxpayer
 * identification and a yes/no flag. On load the form registers itself in shared form collections,
 * binds four country combo boxes to COUNTRY_MASTER (offering to download the master when empty),
 * and starts in the "No" state. On submit it validates the fields and client id; under some
 * organisation and checking settings it first requests a token over the socket, polling a flag
 * that ITS_Token_Received sets, then adds the token and wraps the query in Base64. The reply's
 * leading code decides whether the form closes or its inputs are re-enabled, and closing clears
 * shared flags and refocuses another registered form.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmFATCA : Form
    {
        #region UI
        /// <summary>
        /// This constructor leaves mobjSocket null, so SubscribeEvents and UnSubscribeEvents do
        /// nothing and no token reply handler is attached by this form.
        /// </summary>
        public frmFATCA()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The socket is stored so SubscribeEvents can attach ITS_Token_Received to its token-reply
        /// event during a token-gated submit.
        /// </summary>
        public frmFATCA(clsSocketLayer mobjSocket)
        {
            this.mobjSocket = mobjSocket;
            InitializeComponent();
        }

        #region Variables
        /// <summary>
        /// Source of token replies through RaiseMFDTokenGenResp; null when the parameterless
        /// constructor is used.
        /// </summary>
        clsSocketLayer mobjSocket = null;
        /// <summary>
        /// Sent as FATCAFlg; the radio handlers set it to "Y" or "N", and it stays empty until one
        /// of them runs.
        /// </summary>
        public string lsFATCACompliant=string.Empty;
        /// <summary>
        /// Sequence number of the latest token request; ITS_Token_Received ignores replies whose
        /// header SeqNo differs from it.
        /// </summary>
        private short OrderSequenceNo;
        /// <summary>
        /// Token from the last accepted reply, appended as RT_TOKEN; reset to 0 before each
        /// request.
        /// </summary>
        long RandomTokenGen;
        /// <summary>
        /// Set by ITS_Token_Received for any reply with a matching sequence number, whether
        /// accepted or rejected, and polled by the wait loop in btnSubmit_Click to end the wait.
        /// </summary>
        bool tokenRecieved;
        /// <summary>
        /// Row of the country named INDIA in COUNTRY_MASTER, used as the default selection in all
        /// four combo boxes; stays 0, the first row, if no such row is found.
        /// </summary>
        private int index;
        #endregion

        /// <summary>
        /// The permission Demand runs before base.CreateParams is read, so a caller lacking
        /// unmanaged-code permission gets a security exception when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // The bitwise OR keeps every extended style the base form already set and only
                // adds this bit.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #region FormEvents

        private void frmFATCA_Load(object sender, EventArgs e)
        {
            try
            {
                // The form is keyed by its Name, so it is added to the dictionary and pushed on
                // the stack only while no entry with that name exists.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }
               
                // GetFormSettings takes the form by ref, and `this` cannot be passed by ref, so a
                // local variable carries it.
                Form lformFATCA = this;
                clsUICommon.GetFormSettings(ref lformFATCA, clsConstantsEnums.EnumFormWindowType.DialogWindow);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);
                // The key filter limits what reaches the box; the designer's CharacterCasing.Upper
                // then upper-cases what passes.
                txtIdentification.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);

                // For the operator user type the client id comes from the shared global and the
                // box is locked, so the client-id key filter is attached only for other users.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                }
                else
                    txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressClientId);

                // Submit is re-enabled by the radio handlers; setting rbNo.Checked below raises
                // rbNo_CheckedChanged, which enables it again once the country lists are bound.
                btnSubmit.Enabled = false;

                // For two organisation codes the password label and box, hidden in the designer,
                // are handed to a shared helper with both flags true.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);


                // Loads FATCA.html from the Common folder under the default directory into the
                // browser pane above the radio buttons.
                wbDisplay.Navigate(Convert.ToString(clsBALCommon.gobjclsVariable.DefaultDirectory + "/Common" + "\\" + "FATCA.html" ));
                // Must run before the radio buttons are set, because rbNo_CheckedChanged selects
                // `index` in every combo box and `index` is computed while the lists are bound.
                PopulateCountry();
                rbYES.Checked = false;
                // rbYES starts unchecked, so the line above raises no event; this line raises
                // rbNo_CheckedChanged, which sets the flag to "N", disables the two visible combo
                // boxes, selects the default country and enables Submit.
                rbNo.Checked = true;
                // Repeats the disabling from rbNo_CheckedChanged, so the two combo boxes are
                // disabled even when that handler stops early on an exception.
                enable_disable(false);
                txtIdentification.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "frmFATCA_Load", ex);
            }
        }

        /// <summary>
        /// Clears the same shared flag and MDI reference as frmFATCA_FormClosing, then focuses the
        /// form returned by SetFocusInMFForms when one is returned.
        /// </summary>
        private void frmFATCA_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form lformFdblClickMF = null;

            try
            {
                clsVariables.isFATCALoaded = false;
                clsMain.gobjFrmMdi.gobjfrmFATCA = null;
                lformFdblClickMF = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (lformFdblClickMF != null)
                {
                    lformFdblClickMF.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "frmFATCA_FormClosed", ex);
            }
        }

        #endregion FormEvents

        #region UI Events
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            string resp = string.Empty;
            string strClientId = string.Empty;

            try
            {
                // The checks run in this order and return at the first failure, so lblError shows
                // one message at a time.
                if (cboBirthCountry.Text == string.Empty)
                {
                    lblError.Text = "Country of Birth can not be blank.";
                    return;
                }
                if (cboTaxResidency.Text == string.Empty)
                {
                    lblError.Text = "Country of Tax Residency can not be blank.";
                    return;
                }
                if (txtIdentification.Text == string.Empty)
                {
                    lblError.Text = "Tax Payer Identification can not be blank.";
                    return;
                }
                if (cboCitizenship.Text == string.Empty)
                {
                    lblError.Text = "Country of Citizenship can not be blank.";
                    return;
                }
                if (cboNationality.Text == string.Empty)
                {
                    lblError.Text = "Country of Nationality can not be blank.";
                    return;
                }
                // The client id is rejected only when both the local and the remote validation
                // fail; either one passing is enough.
                if (!(clsBALCommon.gobjclsValidation.ValidateClient(txtClientId.Text.Trim())) && (!clsBALCommon.gobjclsValidation.ValidateRemoteClient(txtClientId.Text.Trim())))
                {
                    lblError.Text = "Please enter a valid client Id.";
                    return;
                }

                string HostName = System.Net.Dns.GetHostName();
                // The local IP address is sent as ipAdd in every query variant below.
                string IPAddress = clsBALCommon.gobjclsFunction.GetLocalIPAddr();

                    // Token and password are required when public or selective checking is on for
                    // AXIS, FENSANOR or NORBENO, or when internal checking is on for NORBENO
                    // alone.
                    if (((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO")) ||
                        (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO"))
                    {
                        // A failed password check returns with focus in the password box before
                        // any token request is sent.
                        if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                        {
                            txtPassword.Focus();
                            return;
                        }

                        // Detaching first keeps the handler attached exactly once even if an
                        // earlier submit left it attached; removing a delegate that is not
                        // attached has no effect.
                        UnSubscribeEvents();
                        SubscribeEvents();
                        // Both are reset before sending, so a token or flag from an earlier
                        // attempt cannot satisfy this one.
                        tokenRecieved = false;
                        RandomTokenGen = 0;

                        // A fresh sequence number per request lets ITS_Token_Received ignore
                        // replies to older requests.
                        OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            strClientId = clsVariables.gstrClientId;
                        else
                            strClientId = txtClientId.Text.Trim();
                        // The client id chosen here follows the same user-type rule that
                        // ITS_Token_Received uses when matching the reply's ClientId.
                        byte[] RandomTokenGenBytes = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(strClientId, OrderSequenceNo);
                        clsMain.gobjFrmMdi.SendDataToOrs(RandomTokenGenBytes);

                        // Waits up to 20000 ms on the UI thread, pumping messages with DoEvents so
                        // the BeginInvoke posted by ITS_Token_Received can run and set
                        // tokenRecieved; the loop also ends if the form is disposed meanwhile.
                        DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                        while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(1);
                        }
                        // The handler is detached right after the wait, so a reply arriving after
                        // a timeout is not processed.
                        UnSubscribeEvents();
                        // False here means the wait timed out or the form was disposed; the
                        // IsDisposed guard keeps lblError of a closed form untouched.
                        if (!tokenRecieved)
                        {
                            if (!this.IsDisposed) lblError.Text = "There is some problem in token generation. Contact System Admin.";
                            return;
                        }
                        // A reply with a matching sequence but a non-zero error id or another
                        // client id still sets tokenRecieved, and ITS_Token_Received marks that
                        // case by writing lblError, which was emptied at the start of this method.
                        if (lblError.Text != "")
                            return;

                        // The operator user sends the shared terminal type and global client id;
                        // other users send terminal type TWS and the text box id; both carry
                        // RT_TOKEN.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            resp = (string.Concat(clsVariables.gsUnitHoldServlet, "&terminalType=", clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL, "&transactionType=FATCA&channel=",
                                                    clsBALCommon.gobjclsLogin.UserType, "&entityId=", clsVariables.gstrClientId, "&clientId=", clsVariables.gstrClientId, "&FATCAFlg=", lsFATCACompliant, "&cntryOfBirth=",
                                                    cboBirthCountry.SelectedValue.ToString().Trim(), "&cntryTaxRes=", cboTaxResidency.SelectedValue.ToString().Trim(), "&nationality=", cboNationality.SelectedValue.ToString(), "&citizenship=", cboCitizenship.SelectedValue.ToString(), "&taxPayerIdnt=", txtIdentification.Text.Trim(), 
                                                    "&userId=", clsBALCommon.gobjclsLogin.UserId, "&ipAdd=", IPAddress, "&RT_TOKEN=", RandomTokenGen.ToString()));
                        }
                        else
                        {
                            resp = (string.Concat(clsVariables.gsUnitHoldServlet, "&terminalType=TWS&transactionType=FATCA&channel=", clsBALCommon.gobjclsLogin.UserType, "&entityId=",
                                 txtClientId.Text.Trim(), "&clientId=", txtClientId.Text.Trim(), "&FATCAFlg=", lsFATCACompliant, "&cntryOfBirth=", cboBirthCountry.SelectedValue.ToString().Trim(), "&cntryTaxRes=", cboTaxResidency.SelectedValue.ToString().Trim(),
                                 "&nationality=", cboNationality.SelectedValue.ToString(), "&citizenship=", cboCitizenship.SelectedValue.ToString(),"&taxPayerIdnt=", txtIdentification.Text.Trim(), "&userId=", clsBALCommon.gobjclsLogin.UserId, "&ipAdd=", IPAddress, 
                                 "&RT_TOKEN=", RandomTokenGen.ToString()));
                        }

                        // For two organisation codes the whole query, servlet prefix included, is
                        // UTF-8 encoded to Base64 and sent as PublicNetReq after FwdTo=BankDp; the
                        // third code gets PublicNetReq alone. Example: a query "abc" becomes
                        // PublicNetReq=YWJj.
                        if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            resp = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(resp)); ;
                        }
                        else if (clsVariables.gstrOrganisation == "AXIS")                                               //For AXIS
                        {
                            resp = clsVariables.gsUnitHoldServlet + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(resp)); ;
                        }
                    }
                    else
                    {
                        // Without token checking the query carries the same fields minus RT_TOKEN
                        // and is sent without Base64 wrapping.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            resp = (string.Concat(clsVariables.gsUnitHoldServlet, "&terminalType=", clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL, "&transactionType=FATCA&channel=",
                                                    clsBALCommon.gobjclsLogin.UserType, "&entityId=", clsVariables.gstrClientId, "&clientId=", clsVariables.gstrClientId, "&FATCAFlg=", lsFATCACompliant, "&cntryOfBirth=",
                                                    cboBirthCountry.SelectedValue.ToString().Trim(), "&cntryTaxRes=", cboTaxResidency.SelectedValue.ToString().Trim(), "&nationality=", cboNationality.SelectedValue.ToString(), "&citizenship=", cboCitizenship.SelectedValue.ToString(), "&taxPayerIdnt=", txtIdentification.Text.Trim(), 
                                                    "&userId=", clsBALCommon.gobjclsLogin.UserId, "&ipAdd=", IPAddress));
                        }
                        else
                        {
                            resp = (string.Concat(clsVariables.gsUnitHoldServlet, "&terminalType=TWS&transactionType=FATCA&channel=", clsBALCommon.gobjclsLogin.UserType, "&entityId=",
                                 txtClientId.Text.Trim(), "&clientId=", txtClientId.Text.Trim(), "&FATCAFlg=", lsFATCACompliant, "&cntryOfBirth=", cboBirthCountry.SelectedValue.ToString().Trim(), "&cntryTaxRes=", cboTaxResidency.SelectedValue.ToString().Trim(),
                                 "&nationality=", cboNationality.SelectedValue.ToString(), "&citizenship=", cboCitizenship.SelectedValue.ToString(), "&taxPayerIdnt=", txtIdentification.Text.Trim(), "&userId=", clsBALCommon.gobjclsLogin.UserId, "&ipAdd=", IPAddress));
                        }
                    }

                    // The request string is logged for every user type except 'W'; on the token
                    // path the logged string is the Base64-wrapped one.
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "URL : " + resp);

                    // Submit and both radio buttons stay disabled until
                    // ProcessFATCAResponseFromITS re-enables them; with an empty reply that method
                    // is not called and they stay disabled.
                    btnSubmit.Enabled = false;
                    rbNo.Enabled = false;
                    rbYES.Enabled = false;
                    // The timer is started with a 60000 ms interval; ProcessFATCAResponseFromITS
                    // stops it when a reply is parsed.
                    tmrFATCA.Interval = 60000;
                    tmrFATCA.Enabled = true;
                   
                    lblError.Text = " Request under process, please wait...";

                    // OnlineHoldReqResp runs synchronously on the UI thread with an empty second
                    // argument; after a non-empty reply is parsed, lblError is cleared, which also
                    // erases any text the parser left.
                    resp = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(resp,"");
                    if (!string.IsNullOrEmpty(resp))
                        ProcessFATCAResponseFromITS(resp);
                    lblError.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "btnSubmit_Click", ex);
            }
        }

        /// <summary>
        /// Sends a POST with no body and returns the whole response text after logging it; any
        /// exception is logged and the empty string is returned.
        /// </summary>
        private string SendFATCAReq(string strURL)
        {
            string getResponse = string.Empty;
            try
            {
                WebRequest request = WebRequest.Create(strURL);
                request.Method = "POST";
                using (WebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream dataStream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            string responseFromServer = reader.ReadToEnd();                            
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "FATCA response from ITS:  " + responseFromServer);
                            return responseFromServer;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "SendFATCAReq", ex);                
            }
            return getResponse;
        }

        /// <summary>
        /// Expects "code|message". The split makes at most two parts, so pipes inside the message
        /// stay in it: "F|Bad id|x" gives code "F" and message "Bad id|x". "S" reports success and
        /// closes the form, "F" shows the message and re-enables inputs, any other code re-enables
        /// them silently.
        /// </summary>
        private void ProcessFATCAResponseFromITS(string RespStr)
        {
            string respMsg = string.Empty;
            char[] delimiter = new char[] { '|' };
            try
            {
                lblError.Text = string.Empty;
                string[] respArr = RespStr.Split(delimiter, 2);
                // A reply without '|' yields one element, so this index throws; the catch logs it
                // and the timer and buttons keep their state.
                respMsg = respArr[1].ToString();
                tmrFATCA.Enabled = false;
                tmrFATCA.Interval = 60000;
                // The code is trimmed and upper-cased, so " s " also counts as success.
                if (respArr[0].Trim().ToUpper() == "S")
                {
                    MessageBox.Show("FATCA Status has been updated successfully", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnSubmit.Enabled = true;
                    this.Close();
                }
                else if (respArr[0].Trim().ToUpper() == "F")
                {
                    MessageBox.Show(respMsg.Trim(), "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnSubmit.Enabled = true;
                    rbNo.Enabled = true;
                    rbYES.Enabled = true;
                }
                else
                {
                    btnSubmit.Enabled = true;
                    rbNo.Enabled = true;
                    rbYES.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "ProcessFATCAResponseFromITS", ex);                
            }
        }

        /// <summary>
        /// Close is posted with BeginInvoke, so it runs after this click handler returns; Esc also
        /// reaches this handler because the button is the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.BeginInvoke(new MethodInvoker(delegate()              
                {
                    this.Close();
                })); 
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "btnCancel_Click", ex);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Neither radio handler reads Checked, so each runs whenever its button's state changes,
        /// including when it becomes unchecked.
        /// </summary>
        private void rbYES_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // "Y" enables only the birth and tax residency boxes for editing and keeps their
                // current selections.
                lsFATCACompliant = "Y";
                enable_disable(true);
                btnSubmit.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "rbYES_CheckedChanged", ex);
            }
        }

        private void rbNo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Switching to "N" disables the two boxes and resets all four selections to the
                // default country, discarding choices made under "Yes".
                lsFATCACompliant = "N";
                enable_disable(false);
                // When the lists are unbound, as after an empty country master, assigning an index
                // to an empty list throws; the catch logs it and Submit is not enabled.
                this.cboBirthCountry.SelectedIndex = this.cboTaxResidency.SelectedIndex = cboCitizenship.SelectedIndex = cboNationality.SelectedIndex = index;
                btnSubmit.Enabled = true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "rbNo_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Runs before frmFATCA_FormClosed, which clears the same two values again.
        /// </summary>
        private void frmFATCA_FormClosing(object sender, FormClosingEventArgs e)
        {
            clsVariables.isFATCALoaded = false;
            clsMain.gobjFrmMdi.gobjfrmFATCA = null;
        }

        /// <summary>
        /// If the master is empty and the user answers 1, downloads CountryMaster.txt into the FTP
        /// directory, uploads it into COUNTRY_MASTER and re-runs IsDataFoundInCountryMaster, which
        /// binds the lists; a second empty result shows an admin message. Declining or a failed
        /// download leaves the lists unbound.
        /// </summary>
        private void PopulateCountry()
        {
            try
            {
                if (!IsDataFoundInCountryMaster())
                {
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("No data found in Country master  Do you want to download it?", MessageBoxIcon.Exclamation) == 1)
                    {                            
                        string strFileName = "CountryMaster.txt";
                        string localFileName = (clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + strFileName).Trim() ;
                        if (clsBALCommon.gobjclsLogin.DownloadFile(strFileName, "txt", ref localFileName))
                        {
                            DataTable _objDataTable = new DataTable();

                            // The empty table created above is replaced by the file's data before
                            // upload.
                            _objDataTable = clsBALCommon.GetFileData(localFileName, false);
                            clsBALCommon.UploadMaster("COUNTRY_MASTER", _objDataTable);

                            clsBALCommon.gobjclsFunction.MessageBoxShow("Updation Successful", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (!IsDataFoundInCountryMaster())
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in updation ,Please contact system Admin.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                        }

                    }
                
                }
                else
                {
                   
                    // Binding already happened inside IsDataFoundInCountryMaster; this branch only
                    // logs.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA-PopulateCountry ", " Data populated succesfully from Country_master ");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "PopulateCountry", ex);
            }
        }

        /// <summary>
        /// Beyond returning whether rows exist, this binds all four combo boxes and sets `index` as
        /// a side effect, which is why PopulateCountry calls it again after an upload.
        /// </summary>
        private bool IsDataFoundInCountryMaster()
        {
            bool flag = false;

            try
            {
                DataTable dtTable = clsBALCommon.gobjclsFunction.ExecuteReader("Select CM_COUNRTY_NAME,CM_COUNTRY_CODE from COUNTRY_MASTER");
                // Each combo box gets its own copy so each has its own binding position; four
                // boxes bound to one table would move together when one selection changes.
                DataTable dtTaxR = dtTable.Copy();
                DataTable dtCitiz = dtTable.Copy();
                DataTable dtNationality = dtTable.Copy();

                // Stops at the first row whose name upper-cases to INDIA; with no match `index`
                // keeps its previous value, 0 on the first call.
                foreach (DataRow row in dtTable.Rows)
                {
                    if (Convert.ToString(row["CM_COUNRTY_NAME"]).ToUpper().Equals("INDIA"))
                    {
                        index = dtTable.Rows.IndexOf(row);
                        break;
                    }
                }

                // Returns true only when rows exist; an empty table leaves the combo boxes unbound
                // and the result false.
                if (dtTable != null && dtTable.Rows.Count > 0)
                {
                    cboBirthCountry.DataSource = dtTable;
                    cboBirthCountry.DisplayMember = "CM_COUNRTY_NAME";
                    cboBirthCountry.ValueMember = "CM_COUNTRY_CODE";

                    cboTaxResidency.DataSource = dtTaxR;
                    cboTaxResidency.DisplayMember = "CM_COUNRTY_NAME";
                    cboTaxResidency.ValueMember = "CM_COUNTRY_CODE";

                    cboCitizenship.DataSource = dtCitiz;
                    cboCitizenship.DisplayMember = "CM_COUNRTY_NAME";
                    cboCitizenship.ValueMember = "CM_COUNTRY_CODE";

                    cboNationality.DataSource = dtNationality;
                    cboNationality.DisplayMember = "CM_COUNRTY_NAME";
                    cboNationality.ValueMember = "CM_COUNTRY_CODE";

                    // The chained assignment gives all four boxes the same default row.
                    this.cboBirthCountry.SelectedIndex = this.cboTaxResidency.SelectedIndex = cboCitizenship.SelectedIndex = cboNationality.SelectedIndex = index;
                    flag = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "IsDataFoundInCountryMaster", ex);
            }
            return flag;
        }

        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            lblError.Text = string.Empty;
            ShowClientList();
        }

        /// <summary>
        /// Closes any client list already open, whether tracked by the flag or by the shared
        /// reference, then opens a fresh one owned by the MDI form, tagged with the FATCA source
        /// and seeded with the current client id text.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsVariables.isClientListLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                    clsVariables.isClientListLoaded = false;

                }

                // Catches a list still referenced when the flag was false; after both blocks the
                // reference is null, so the block below always runs.
                if (clsMain.gobjFrmMdi.gobjfrmClientListMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmClientListMF == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientListMF = new frmClientListMF();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.FATCA);
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                    // The flag is set after Show so the next call closes this instance before
                    // opening another.
                    clsVariables.isClientListLoaded = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "frmFATCA_ShowClientList", ex);
            }
        }

        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            // Down arrow opens the client list without any modifier.
            if (e.KeyCode == Keys.Down)
            {
                ShowClientList();
            }


            // The F7 path needs Shift held or the Shift key itself released, plus either the key
            // code or the key-state query; one key-up can open the list twice when both branches
            // match.
            if (e.Shift || e.KeyCode == Keys.ShiftKey)
            {
                if (e.KeyCode == Keys.F7 || (clsFunctions.GetKeyState(118) == -128 || clsFunctions.GetKeyState(118) == -127))      // Handling F7 Key press   
                {
                    ShowClientList();
                }
            }
        }

        private void SubscribeEvents()
        {
            try
            {
                // Without a socket no handler is attached, so a token-gated submit can finish only
                // if ITS_Token_Received is called from other code.
                if (mobjSocket != null)
                {
                    mobjSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);                    
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmCashFlow", "SubscribeEvents", ex);
            }
        }

        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjSocket != null)
                {
                    mobjSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);                    
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmFATCA", "UnSubscribeEvents", ex);
            }
        }

        #endregion

        #region ITS Events

        /// <summary>
        /// Socket callbacks are re-posted to the UI thread with BeginInvoke and the call returns at
        /// once; the re-posted call then deserializes the raw bytes into the reply structure and
        /// calls Twiddle before reading fields.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string resp = String.Empty;
            string ClientId = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new RandomTokenResponse(ITS_Token_Received), new object[] { data });
                    return;
                }

                InteractiveStructure.RANDOM_TOKEN_GEN_RESP objRandomTokenGenResp = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                objRandomTokenGenResp = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, objRandomTokenGenResp.GetType());
                objRandomTokenGenResp.Twiddle();

                // Replies with another sequence number are dropped without setting tokenRecieved,
                // so the submit loop keeps waiting.
                if (objRandomTokenGenResp.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (objRandomTokenGenResp.RespHeader.ErrorId == 0)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            ClientId = clsVariables.gstrClientId;
                        else
                            ClientId = txtClientId.Text.Trim();
                        // The reply's ClientId is a char array, converted and trimmed before
                        // comparing with the id the request used.
                        if (new string(objRandomTokenGenResp.ClientId).Trim() == ClientId)
                        {
                            lblError.Text = "";
                            tokenRecieved = true;
                            RandomTokenGen = objRandomTokenGenResp.Token;
                        }
                        else
                        {
                            // A mismatched client id still sets tokenRecieved to end the wait; the
                            // message in lblError is what btnSubmit_Click uses to abort.
                            lblError.Text = "Problem in token generation.Contact system admin.";
                            lblError.Visible = true;
                            tokenRecieved = true;            
                        }
                    }
                    else
                    {
                        lblError.Text = "There is some problem in token generation. Contact System Admin.";
                        lblError.Visible = true;
                        tokenRecieved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmCashFlow", "ITS_Token_Received", ex);
            }
        }

        #endregion

        #region public Methods

        /// <summary>
        /// Toggles only the birth and tax residency boxes; citizenship and nationality keep the
        /// designer's disabled, hidden state.
        /// </summary>
        public void enable_disable(bool enable_disable)
        {
            cboBirthCountry.Enabled = enable_disable;
            cboTaxResidency.Enabled = enable_disable;            
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Compares the password box text with the stored login password by exact string equality;
        /// any exception is logged and returns false.
        /// </summary>
        private bool SubCheckPass()
        {
            try
            {
                if (txtPassword.Text == clsBALCommon.gobjclsVariable.LoginPassword)
                {
                    return true;
                }
                return false;
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmCashFlow", "SubCheckPass", ex);
                return false;
            }

        }

 #endregion

    }

        #endregion UI

}
