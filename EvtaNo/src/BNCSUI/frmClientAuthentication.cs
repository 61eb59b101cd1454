/*
 * Runs the client login step of the trading front end. The operator enters a client ID and then
 * either a token number or answers to identity questions. The form packs these into a fixed-layout
 * request struct, serialises it and hands the bytes to the MDI parent to send. btnSubmit_Click
 * picks the request from the required answer count in clsVariables and from whether the token box
 * is filled. Replies come back through TokenValidationErrorResponse, which either re-enables the
 * inputs with an error text or swaps the question panel for a risk disclosure agreement panel,
 * where Agree resubmits the same entries with the agreement flag raised; the IVRS and Speedex
 * entry points fill the client ID and a token in code and then take the same submit path.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using INT_OWS_CLIENT_REGISTRATION_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_REGISTRATION_REQ;
using INT_OWS_CLIENT_ANSWER_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_ANSWER_REQ;

namespace EvtaNo.BNCSUI
{
    public partial class frmClientAuthentication : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backing store for lsCheck, the number of answer boxes found filled. It is recomputed
        /// from zero on each submit that goes through the question count.
        /// </summary>
        int _lsCheck = 0;
        /// <summary>
        /// Backing store for mbAgreedflag. It decides whether RDA_Flag goes out as "Y" or "N", and
        /// inside this class it is true only while btnAgree_Click's nested submit runs.
        /// </summary>
        bool _mbAgreedflag = false;
        /// <summary>
        /// Holds eight null slots at first, because designer controls do not exist yet when field
        /// initialisers run. Both constructors replace it after InitializeComponent has created the
        /// labels.
        /// </summary>
        Label[] questionLables = new Label[8];

        /// <summary>
        /// Set only by the two-argument constructor; the parameterless constructor leaves both
        /// socket layer fields null.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;
        private clsBBSockLayer mobjBBSocketLayer;

        #region " Public Properties "

        /// <summary>
        /// Public so the count from the last submit can be read outside. btnSubmit_Click writes it
        /// only when questions are required and the token box is empty, so on other submits it
        /// keeps its earlier value.
        /// </summary>
        public int lsCheck
        {
            set{_lsCheck = value;}
            get{return _lsCheck;}
        }
        /// <summary>
        /// Read by both send methods to choose RDA_Flag. It is public, but btnAgree_Click sets it
        /// true only around its own submit call and clears it right after.
        /// </summary>
        public bool mbAgreedflag
        {
            get { return _mbAgreedflag; }
            set { _mbAgreedflag = value; }
        }

        #endregion " Public Properties "

        #region Public Methods

        /// <summary>
        /// Parameterless constructor. It builds the designer controls, maps the eight question
        /// labels in display order and applies shared form settings, and both socket layer fields
        /// stay null.
        /// </summary>
        public frmClientAuthentication()
        {
            InitializeComponent();
            // Order matters here: during Load, row N of the question query is written into
            // questionLables[N], so reordering this array changes which label shows which
            // question.
            questionLables = new Label[] { lblLabel1, lblDOB, lblEmailId, lblTelePhoneNum, lblAddrPincode, lblBankAccNum, lblDPAccNum, lblPANId };
            InitializeResources();
        }

        /// <summary>
        /// Same setup as the parameterless constructor, after which the two socket layers passed in
        /// are kept. InitializeResources runs before they are stored, so it must not depend on
        /// them.
        /// </summary>
        public frmClientAuthentication(clsSocketLayer mobjSocket, clsBBSockLayer mobjBBSocketLayer)
        {
            InitializeComponent();
            questionLables = new Label[] { lblLabel1, lblDOB, lblEmailId, lblTelePhoneNum, lblAddrPincode, lblBankAccNum, lblDPAccNum, lblPANId };
            InitializeResources();
            mobjSocketLayer = mobjSocket;
            this.mobjBBSocketLayer = mobjBBSocketLayer;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Applies the shared fixed-single window settings and keeps both group boxes transparent
        /// so the background shows through. The background image is loaded from the resource
        /// manager under the key "ClientAuthentication" for the current culture.
        /// </summary>
        private void InitializeResources()
        {
            // GetFormSettings takes its form by ref, and C# does not allow this to be passed by
            // ref, so a local copy of the reference is passed instead.
            System.Windows.Forms.Form frmThis = this;
            clsUICommon.GetFormSettings(ref frmThis, clsConstantsEnums.EnumFormWindowType.FIXEDSINGLE);
            grpCliAuthQuestions.BackColor = Color.Transparent;
            grpAgreement.BackColor = Color.Transparent;
            this.BackgroundImage = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ClientAuthentication", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
        }

        /// <summary>
        /// Registers this form as the application's active form each time it is activated, so
        /// shared code that reads ActiveForm reaches this screen while it is in front.
        /// </summary>
        private void frmClientAuthentication_Activated(System.Object sender, System.EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTER);
        }

        /// <summary>
        /// Positions the form against the MDI parent and attaches keystroke filters. It then resets
        /// the inputs, fills the question labels from the database, sets the hint text and locks
        /// the parent menus. Any exception is logged and the rest of Load is skipped: if the query
        /// throws, for example, the menus stay enabled and the hint stays blank.
        /// </summary>
        private void frmClientAuthentication_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                int cOffset = 0;
                int rOffset = 0;
                // SetFormPosition returns row and column offsets for the CENTER position from this
                // form's size and the MDI parent's size. The top is then raised by 60 pixels, so a
                // row offset of 200 puts the form's top at 140.
                clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.CENTER, out rOffset, out cOffset);
                this.Left = cOffset;
                this.Top = rOffset - 60;
                //Handling Keypress Event
                txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                // These filters are attached here rather than in the designer and act only on
                // typed characters. Text set in code, or pasted by the KeyUp handlers below, does
                // not pass through them.
                txtEmailId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressCharsForEmailId);
                txtPincode.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                txtBankAccNo.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtDPNo.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                txtPAN.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                // The token box uses the numeric filter, but IVRSSubmitHandling,
                // SpeedexSubmitHandling and IVRSDisclaimerHandling write "-9999" through Text, so
                // the filter never sees that value.
                txtTokenNo.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtTelNo.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);

                // InitialSettings clears every box and sets the date placeholder before the labels
                // are filled, so the submit checks start from empty boxes and the "01 01 1900"
                // text.
                InitialSettings();
                System.Data.DataTable dt = new System.Data.DataTable();
                int index = 0;
                string strQuestion = "select * from OWS_CLIENT_QUESTION_MASTER";
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(strQuestion);
                // Each row's OCQM_QUESTION value becomes a label caption, in the order the query
                // returns the rows. A null table, or fewer than eight rows, leaves the remaining
                // labels with their designer text, and rows past the eighth are ignored.
                while (dt != null && index < dt.Rows.Count && index < questionLables.Length)
                {
                    questionLables[index].Text = dt.Rows[index]["OCQM_QUESTION"].ToString();
                    index++;
                }

                // A required count of zero means only the client ID is needed, and submit then
                // always sends the token request. Otherwise the hint asks for at least that many
                // answers; a count of 3 gives "Please choose atleast '3' questions…".
                if (clsVariables.gintNoOfQuestionsToBAnswered == 0)
                {
                    lblQuestions.ForeColor = Color.Blue;
                    lblQuestions.Text = "Note : Those DealerID which are enabled for login without authentication need to enter only ClientID.";
                }
                else
                {
                    lblQuestions.ForeColor = Color.Red;
                    lblQuestions.Text = "Please choose atleast '" + clsVariables.gintNoOfQuestionsToBAnswered.ToString() + "' questions to ask the investor. Check the correct Answers";
                }

                // The agreement flag is cleared and the MDI menus are disabled for as long as this
                // form is open. btnClose_Click and frmClientAuthentication_FormClosed turn the
                // menus back on.
                mbAgreedflag = false;
                clsMain.gobjFrmMdi.EnableDisableAllMenus(false);
                txtClientId.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "frmClientAuthentication_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Clear empties all inputs and restores the date placeholder through InitialSettings, but
        /// does not touch lblErrMsg. Which boxes end up enabled follows from the TextChanged
        /// handlers that the cleared boxes raise.
        /// </summary>
        private void btnClear_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                InitialSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "btnClear_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Validates the entries and picks one of two requests. Trace with a required count of 2
        /// and an empty token: email and PAN filled gives lsCheck 2, which is not below 2, so
        /// SendOWSClientFirstTimeLoginReq runs, while email alone gives 1 and shows the error text
        /// instead. With a token entered, the count is skipped and the token request goes out. With
        /// a required count of 0, the token request goes out even when the token box is empty.
        /// </summary>
        private void btnSubmit_Click(System.Object sender, System.EventArgs e)
        {
            try
            {

                // An empty client ID stops the submit before any counting. Text made only of
                // spaces is not equal to "" and passes this check.
                if (txtClientId.Text == "")
                {
                    lblErrMsg.Text = "The client ID field cannot be left blank.Please enter the client ID";
                    txtClientId.Focus();
                    return;
                }
                else if (clsVariables.gintNoOfQuestionsToBAnswered != 0 && txtTokenNo.Text == "")
                {
                    // Reset to 0 first, because the property otherwise keeps the count from the
                    // previous submit.
                    lsCheck = 0;
                    lsCheck = (txtEmailId.Text == "") ? lsCheck : lsCheck + 1;
                    lsCheck = (txtTelNo.Text == "") ? lsCheck : lsCheck + 1;
                    lsCheck = (txtPincode.Text == "") ? lsCheck : lsCheck + 1;
                    lsCheck = (txtBankAccNo.Text == "") ? lsCheck : lsCheck + 1;
                    lsCheck = (txtDPNo.Text == "") ? lsCheck : lsCheck + 1;
                    lsCheck = (txtPAN.Text == "") ? lsCheck : lsCheck + 1;
                    // The date counts as answered only when its text is none of the blank forms
                    // and not the "01 01 1900" placeholder set by InitialSettings and the DropDown
                    // handler. A picked date of 1 January 1900 therefore counts as unanswered.
                    lsCheck = (dateTimePicker1.Text == "" || dateTimePicker1.Text == " " || dateTimePicker1.Text == "01 01 1900") ? lsCheck : lsCheck + 1;

                    if (lsCheck < clsVariables.gintNoOfQuestionsToBAnswered)
                    {
                        lblErrMsg.Text = "Atleast " + clsVariables.gintNoOfQuestionsToBAnswered.ToString() + " questions should be answered before clicking on submit";
                        return;
                    }
                }
                // Zero required questions and a filled token both lead to the token request. Only
                // a non-zero requirement with an empty token, which has already passed the count
                // above, leads to the answers request.
                if (clsVariables.gintNoOfQuestionsToBAnswered == 0)
                {
                    SendOWSClientTokenValidationReq();
                }
                else if (txtTokenNo.Text != "")
                {
                    SendOWSClientTokenValidationReq();
                }
                else
                {
                    SendOWSClientFirstTimeLoginReq();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "btnSubmit_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Closes the instance the MDI parent holds, clears that reference and re-enables the
        /// parent menus. frmClientAuthentication_FormClosed repeats the last two steps on the same
        /// close.
        /// </summary>
        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The form is closed through the parent's reference, so this works only while
                // gobjfrmClientAuth points at this form. If that reference is null, the exception
                // is logged and neither the clearing nor the menu step runs.
                clsMain.gobjFrmMdi.gobjfrmClientAuth.Close();
                clsMain.gobjFrmMdi.gobjfrmClientAuth = null;
                clsMain.gobjFrmMdi.EnableDisableAllMenus(true);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Reuses the submit path with the agreement flag raised, so the request carries RDA_Flag
        /// "Y", and lowers the flag after so later submits send "N". The client ID and token are
        /// still in their boxes from the first submit, or were set by IVRSDisclaimerHandling.
        /// btnSubmit_Click never checks whether its controls are enabled, so the resend works while
        /// the inputs are locked.
        /// </summary>
        private void btnAgree_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                mbAgreedflag = true;
                btnSubmit_Click(sender, e);
                mbAgreedflag = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "btnAgree_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Returns from the agreement panel to the question panel with an empty client ID and with
        /// the answer and token boxes cleared and re-enabled. Under IVRS login it reports reset
        /// code 28, the same code that opened the agreement panel.
        /// </summary>
        private void btnDisagree_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                mbAgreedflag = false;
                grpAgreement.Visible = false;
                this.Text = "Client Authentication Screen";
                grpCliAuthQuestions.Visible = true;
                txtClientId.Text = "";
                lblErrMsg.Text = "";
                EnableGrpCliAuthQuestionsControls();
                grpCliAuthQuestions.Refresh();
                if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                    clsMain.gobjFrmMdi.OnErrResetIVRS(28);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "btnDisagree_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Runs on every close, including the one started by btnClose_Click, so the menus come back
        /// and the parent's reference is cleared however the form is closed. Failures here are
        /// shown in a message box instead of being logged.
        /// </summary>
        private void frmClientAuthentication_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.EnableDisableAllMenus(true);
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmClientAuth = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Hides the agreement panel and empties every input, the client ID included. Each box
        /// whose text actually changes raises its TextChanged handler, which toggles the token box
        /// or the answer boxes.
        /// </summary>
        private void InitialSettings()
        {
            try
            {
                grpAgreement.Visible = false;
                txtClientId.Text = string.Empty;
                txtTokenNo.Text = string.Empty;
                txtEmailId.Text = string.Empty;
                txtTelNo.Text = string.Empty;
                txtPincode.Text = string.Empty;
                txtBankAccNo.Text = string.Empty;
                txtDPNo.Text = string.Empty;
                txtPAN.Text = string.Empty;
                // The picker must be Custom with "dd MM yyyy" for its Text to read "01 01 1900".
                // btnSubmit_Click and SendOWSClientFirstTimeLoginReq compare against that exact
                // string to mean no date was given.
                dateTimePicker1.CustomFormat = "dd MM yyyy";
                dateTimePicker1.Format = DateTimePickerFormat.Custom;
                dateTimePicker1.Text = "";
                dateTimePicker1.Text = "01 01 1900";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "InitialSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Keeps the token and the answers apart on screen. Any token text disables the date and
        /// answer boxes and resets the date to the placeholder, and an empty token re-enables them.
        /// Text already in the answer boxes is kept, so if the token is later cleared, those
        /// answers count again in btnSubmit_Click.
        /// </summary>
        private void txtTokenNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTokenNo.Text != "")
                {
                    dateTimePicker1.Enabled = false;
                    dateTimePicker1.CustomFormat = "dd MM yyyy";
                    dateTimePicker1.Text = "";
                    dateTimePicker1.Text = "01 01 1900";
                    txtDPNo.Enabled = false;
                    txtPAN.Enabled = false;
                    txtTelNo.Enabled = false;
                    txtPincode.Enabled = false;
                    txtEmailId.Enabled = false;
                    txtBankAccNo.Enabled = false;
                }
                else
                {
                    dateTimePicker1.Enabled = true;
                    dateTimePicker1.CustomFormat = "dd MM yyyy";
                    dateTimePicker1.Text = "";
                    dateTimePicker1.Text = "01 01 1900";
                    txtDPNo.Enabled = true;
                    txtPAN.Enabled = true;
                    txtTelNo.Enabled = true;
                    txtPincode.Enabled = true;
                    txtEmailId.Enabled = true;
                    txtBankAccNo.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtTokenNo_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        private void dateTimePicker1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (dateTimePicker1.Text != "" && dateTimePicker1.Text != " " && dateTimePicker1.Text != "01 01 1900")
                {
                    txtTokenNo.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "dateTimePicker1_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        private void txtDPNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtDPNo.Text != "")
                {
                    txtTokenNo.Enabled = false;
                }
                else
                {
                    txtTokenNo.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtDPNo_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Any PAN text disables the token box, and an empty PAN box re-enables it. Each answer
        /// box's handler sets the token box from its own text only, so the token box follows
        /// whichever answer box changed last.
        /// </summary>
        private void txtPAN_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtPAN.Text != "")
                {
                    txtTokenNo.Enabled = false;
                }
                else
                {
                    txtTokenNo.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtPAN_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Same token-box rule as txtPAN_TextChanged, driven by the telephone box; because the
        /// KeyUp paste writes Text, a paste also triggers it.
        /// </summary>
        private void txtTelNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTelNo.Text != "")
                {
                    txtTokenNo.Enabled = false;
                }
                else
                {
                    txtTokenNo.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtTelNo_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Same token-box rule, driven by the pincode box; clearing the pincode re-enables the
        /// token box even if other boxes still hold text.
        /// </summary>
        private void txtPincode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtPincode.Text != "")
                {
                    txtTokenNo.Enabled = false;
                }
                else
                {
                    txtTokenNo.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtPincode_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Same token-box rule, driven by the email box.
        /// </summary>
        private void txtEmailId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtEmailId.Text != "")
                {
                    txtTokenNo.Enabled = false;
                }
                else
                {
                    txtTokenNo.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtEmailId_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Same token-box rule, driven by the bank account box.
        /// </summary>
        private void txtBankAccNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtBankAccNo.Text != "")
                {
                    txtTokenNo.Enabled = false;
                }
                else
                {
                    txtTokenNo.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtBankAccNo_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Reapplies the "dd MM yyyy" custom format whenever the date changes, so Text keeps the
        /// layout that the placeholder comparisons depend on.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                dateTimePicker1.CustomFormat = "dd MM yyyy";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "dateTimePicker1_ValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Selects the whole entry when the box gains focus, so typing replaces it. The Enter
        /// handlers that follow do the same for their own boxes.
        /// </summary>
        private void txtClientId_Enter(object sender, EventArgs e)
        {
            try
            {
                txtClientId.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtClientId_Enter", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }
        private void txtTokenNo_Enter(object sender, EventArgs e)
        {
            try
            {
                txtTokenNo.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtTokenNo_Enter", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }
        private void txtEmailId_Enter(object sender, EventArgs e)
        {
            try
            {
                txtEmailId.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtEmailId_Enter", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }
        private void txtTelNo_Enter(object sender, EventArgs e)
        {
            try
            {
                txtTelNo.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtTelNo_Enter", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }
        private void txtPincode_Enter(object sender, EventArgs e)
        {
            try
            {
                txtPincode.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtPincode_Enter", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }
        private void txtBankAccNo_Enter(object sender, EventArgs e)
        {
            try
            {
                txtBankAccNo.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtBankAccNo_Enter", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }
        private void txtDPNo_Enter(object sender, EventArgs e)
        {
            try
            {
                txtDPNo.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtDPNo_Enter", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }
        private void txtPAN_Enter(object sender, EventArgs e)
        {
            try
            {
                txtPAN.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "txtPAN_Enter", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Send OWS_Client_Registration_Req
        /// </summary>
        private void SendOWSClientTokenValidationReq()
        {
            // Builds and sends the registration request carrying the client ID, token and
            // agreement flag, then locks the inputs until a reply arrives. Locking comes after the
            // send, so if any step throws, the catch logs it and the inputs stay enabled.
            INT_OWS_CLIENT_REGISTRATION_REQ INTOWSCliReq = new INT_OWS_CLIENT_REGISTRATION_REQ();
            try
            {
                INTOWSCliReq = new INT_OWS_CLIENT_REGISTRATION_REQ();
                // A new byte array of Marshal.SizeOf bytes is turned into the struct, so each
                // field starts from what GetStructure builds out of that buffer, and only the
                // fields set below change.
                INTOWSCliReq = StructureFactory<INT_OWS_CLIENT_REGISTRATION_REQ>.GetStructure(new byte[Marshal.SizeOf(INTOWSCliReq)]);

                //'Fillup Int_Req_Header
                if (clsVariables.gblnNSE)
                {
                    // The exchange flags are tested in this order and the first one set wins.
                    // "NSE".PadRight(6) gives "NSE" followed by three spaces. If no flag is set,
                    // ExcgId and Segment keep what GetStructure produced.
                    INTOWSCliReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    INTOWSCliReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    INTOWSCliReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    INTOWSCliReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSECdx)
                {
                    INTOWSCliReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                }
                // InternalTransCode comes from this request's enum member, and MsgLength is the
                // marshalled size of the whole struct, header included, cast to short.
                INTOWSCliReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OWS_CLIENT_REGISTRATION_REQ);
                INTOWSCliReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(INTOWSCliReq);
                // Fixed sequence number for this request type; the answers request uses a
                // different fixed number.
                INTOWSCliReq.IntReqHeader.SeqNo = 50055;
                // Convert.ToInt32 throws on a login ID that is not numeric. The catch then logs it
                // and nothing is sent.
                INTOWSCliReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                INTOWSCliReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                // PadRight pads to at least the given width and never shortens. "AB12" becomes
                // "AB12" plus eight spaces, and a 14-character entry stays 14 characters.
                INTOWSCliReq.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                // An empty token goes out as 20 spaces, which happens when no questions are
                // required and the token box was left blank.
                INTOWSCliReq.TokenId = txtTokenNo.Text.PadRight(20).ToCharArray();
                // "Y" is sent only during btnAgree_Click; any other submit sends "N".
                if (mbAgreedflag)
                {
                    INTOWSCliReq.RDA_Flag = "Y".ToString().ToCharArray();
                }
                else
                {
                    INTOWSCliReq.RDA_Flag = "N".ToString().ToCharArray();
                }
                // Every field is filled before Twiddle and RawSerialize run. A field changed after
                // RawSerialize would not reach SendBytes.
                INTOWSCliReq.Twiddle();
                byte[] SendBytes = clsBALCommon.RawSerialize(INTOWSCliReq);
                clsMain.gobjFrmMdi.SendDataToOrs(SendBytes);

                // The inputs and all three buttons are locked while the request is outstanding,
                // then Close alone is re-enabled so the operator can still leave. On a failure
                // reply, TokenValidationErrorResponse unlocks the rest.
                DisableGrpCliAuthQuestionsControls();
                btnClose.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "SendOWSClientTokenValidationReq", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.SYSTEMFATALERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        private void SendOWSClientFirstTimeLoginReq()
        {
            // Builds and sends the first-time login request with the client ID, every answer box,
            // the birth date and the agreement flag. Any unanswered text box goes out as spaces at
            // its field width.
            INT_OWS_CLIENT_ANSWER_REQ INTOWSCliReq = new INT_OWS_CLIENT_ANSWER_REQ();
            try
            {
                INTOWSCliReq = new INT_OWS_CLIENT_ANSWER_REQ();
                INTOWSCliReq = StructureFactory<INT_OWS_CLIENT_ANSWER_REQ>.GetStructure(new byte[Marshal.SizeOf(INTOWSCliReq)]); ;

                // Marks the client details download as not done before anything else, so the flag
                // is cleared even if building or sending the request fails later.
                clsVariables.gblnOWSCliDetailsDwnldDone = false;
                //'Fillup Int_Req_Header
                if (clsVariables.gblnNSE)
                {
                    INTOWSCliReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    INTOWSCliReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    INTOWSCliReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    INTOWSCliReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSECdx)
                {
                    INTOWSCliReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    INTOWSCliReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                }
                // The header is built the same way as in the token request, but with this
                // request's transcode and its own fixed sequence number.
                INTOWSCliReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OWS_CLIENT_ANSWER_REQ);
                INTOWSCliReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(INTOWSCliReq);
                INTOWSCliReq.IntReqHeader.SeqNo = 50054;
                INTOWSCliReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                INTOWSCliReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                INTOWSCliReq.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                // Field widths are: bank 20, DP 18, email 100, PAN 25, pincode 30, telephone 30.
                // An empty email box becomes 100 spaces.
                INTOWSCliReq.c_aBankAcc_No = txtBankAccNo.Text.PadRight(20).ToCharArray();
                INTOWSCliReq.c_aDP_Acc_No = txtDPNo.Text.PadRight(18).ToCharArray();
                INTOWSCliReq.c_aEmailId = txtEmailId.Text.PadRight(100).ToCharArray();
                INTOWSCliReq.c_aPan_No = txtPAN.Text.PadRight(25).ToCharArray();
                INTOWSCliReq.c_aPinCode = txtPincode.Text.PadRight(30).ToCharArray();
                INTOWSCliReq.c_aTelephoneNo = txtTelNo.Text.PadRight(30).ToCharArray();
                // With no date chosen, c_aDateOfBirth is null instead of padded text. A chosen
                // date of 5 March 1985 becomes "05/03/1985" padded to 20 characters, and the "00"
                // format does not shorten a four-digit year.
                if (dateTimePicker1.Text == " " || dateTimePicker1.Text == "" || dateTimePicker1.Text == "01 01 1900")
                {
                    INTOWSCliReq.c_aDateOfBirth = null;
                }
                else
                {
                    INTOWSCliReq.c_aDateOfBirth = (dateTimePicker1.Value.Day.ToString("00") + "/" + dateTimePicker1.Value.Month.ToString("00") + "/" + dateTimePicker1.Value.Year.ToString("00")).PadRight(20).ToCharArray();
                }
                if (mbAgreedflag)
                {
                    INTOWSCliReq.RDA_Flag = "Y".ToString().ToCharArray();
                }
                else
                {
                    INTOWSCliReq.RDA_Flag = "N".ToString().ToCharArray();
                }
                INTOWSCliReq.Twiddle();
                byte[] SendBytes = clsBALCommon.RawSerialize(INTOWSCliReq);
                clsMain.gobjFrmMdi.SendDataToOrs(SendBytes);

                DisableGrpCliAuthQuestionsControls();
                btnClose.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "SendOWSClientFirstTimeLoginReq", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.SYSTEMFATALERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Points the agreement browser at RDAMaster.html inside the application's FTP directory.
        /// If the combined string is not an absolute URI, the Uri constructor throws; that is
        /// logged and the browser keeps its previous page.
        /// </summary>
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        public void Load_agreement()
        {
            try
            {
                Uri wb = new Uri(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\RDAMaster.html");
                wbBannner.Navigate(wb);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "SendOWSClientRegReq", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.SYSTEMFATALERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Unlocks every input and button, then clears the answers and the token and resets the
        /// date placeholder, keeping only the client ID. Clearing raises the TextChanged handlers,
        /// and because every box is now empty they leave both the token and the answers enabled.
        /// </summary>
        public void EnableGrpCliAuthQuestionsControls()
        {
            try
            {
                btnSubmit.Enabled = true;
                btnClear.Enabled = true;
                btnClose.Enabled = true;
                txtBankAccNo.Enabled = true;
                txtClientId.Enabled = true;
                txtDPNo.Enabled = true;
                txtEmailId.Enabled = true;
                txtPAN.Enabled = true;
                txtPincode.Enabled = true;
                txtTelNo.Enabled = true;
                txtTokenNo.Enabled = true;
                dateTimePicker1.Enabled = true;

                txtBankAccNo.Text = "";
                txtDPNo.Text = "";
                txtEmailId.Text = "";
                txtPAN.Text = "";
                txtPincode.Text = "";
                txtTelNo.Text = "";
                txtTokenNo.Text = "";
                dateTimePicker1.CustomFormat = "dd MM yyyy";
                dateTimePicker1.Text = "";
                dateTimePicker1.Text = "01 01 1900";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "SendOWSClientRegReq", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.SYSTEMFATALERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        /// <summary>
        /// Locks every input and all three buttons without clearing any text, so btnAgree_Click can
        /// later resubmit the same client ID and token.
        /// </summary>
        public void DisableGrpCliAuthQuestionsControls()
        {
            try
            {
                btnSubmit.Enabled = false;
                btnClear.Enabled = false;
                btnClose.Enabled = false;
                txtBankAccNo.Enabled = false;
                txtClientId.Enabled = false;
                txtDPNo.Enabled = false;
                txtEmailId.Enabled = false;
                txtPAN.Enabled = false;
                txtPincode.Enabled = false;
                txtTelNo.Enabled = false;
                txtTokenNo.Enabled = false;
                dateTimePicker1.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "SendOWSClientRegReq", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.SYSTEMFATALERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }

        #endregion

        #region "IVRS Client Login"

        /// <summary>
        /// Ends an IVRS session by re-enabling Close and running the same close path as the button:
        /// close, clear the parent's reference and restore the menus.
        /// </summary>
        public void IVRSExitHandling()
        {
            btnClose.Enabled = true;
            btnClose_Click(this, new EventArgs());
        }

        /// <summary>
        /// Fills the client ID from BB_UserId and puts "-9999" in the token box, so the token is
        /// non-empty and btnSubmit_Click skips the answer count and sends the token request.
        /// Setting the token text also raises txtTokenNo_TextChanged, which disables the answer
        /// boxes first.
        /// </summary>
        public void IVRSSubmitHandling()
        {
            txtClientId.Text = clsVariables.BB_UserId;
            txtTokenNo.Text = (-9999).ToString();
            btnSubmit_Click(this, new EventArgs());
        }

        private void dateTimePicker1_DropDown(object sender, EventArgs e)
        {
            // Opening the calendar puts back the placeholder, which still counts as not answered.
            dateTimePicker1.Text = "01 01 1900";
        }

        /// <summary>
        /// Maps a reply code to the screen. For 21–27, 29, 31 and 32 it shows the matching text,
        /// unlocks the inputs, clears everything but the client ID and focuses the client ID. Under
        /// IVRS login it also calls OnErrResetIVRS with the same code. Code 28 opens the agreement
        /// panel instead, and any other code, 30 included, changes nothing.
        /// </summary>
        public void TokenValidationErrorResponse(int errorId, string clientName)
        {
            try
            {
                switch (errorId)
                {
                    // Under IVRS login, codes 21, 22, 25, 26 and 29 show a message box before the
                    // reset. Codes 23, 24, 27, 31 and 32 reset without one.
                    case 21:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            MessageBox.Show("Invalid User", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                            clsMain.gobjFrmMdi.OnErrResetIVRS(21);
                        }
                        lblErrMsg.Text = "The client ID is invalid / not allowed to login here.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                    case 22:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            MessageBox.Show("Database Error", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                            clsMain.gobjFrmMdi.OnErrResetIVRS(22);
                        }
                        lblErrMsg.Text = "There is some problem with the database,please contact the system administrator.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                    case 23:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            clsMain.gobjFrmMdi.OnErrResetIVRS(23);
                        }
                        lblErrMsg.Text = "One or more answers are incorrect,please enter the right answers.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                    case 24:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            clsMain.gobjFrmMdi.OnErrResetIVRS(24);
                        }
                        lblErrMsg.Text = "The client ID and token ID entered do not match,please enter the correct client and token ID.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                    case 25:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            MessageBox.Show("Client already logged in", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                            clsMain.gobjFrmMdi.OnErrResetIVRS(25);
                        }
                        lblErrMsg.Text = "The client is already logged in.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                    case 26:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            MessageBox.Show("User locked", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                            clsMain.gobjFrmMdi.OnErrResetIVRS(26);
                        }
                        lblErrMsg.Text = "The client ID is locked,please contact the system administrator.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                    case 27:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            clsMain.gobjFrmMdi.OnErrResetIVRS(27);
                        }
                        lblErrMsg.Text = "The token ID is not valid,please enter the correct token ID.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                    // Code 28 asks the client to accept the agreement. Unless gstrOrganisation
                    // matches the literal checked here, the question panel is hidden, the
                    // agreement page is loaded, the title names the client and today's date
                    // appears in "dd MM yyyy" form. The inputs stay locked, and btnAgree_Click
                    // resubmits them.
                    case 28:
                        if (clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("RDA Error, Please Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            grpCliAuthQuestions.Visible = false;
                            Load_agreement();
                            // clientName.Trim() throws on null. The catch then logs it and the
                            // agreement panel stays hidden, because grpAgreement.Visible is set
                            // last.
                            this.Text = "Risk Disclosure Screen For " + clientName.Trim();
                            lblDate.Text = DateTime.Now.ToString("dd MM yyyy");
                            grpAgreement.Visible = true;
                        }
                        break;
                    case 29:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            MessageBox.Show("User Disabled", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                            clsMain.gobjFrmMdi.OnErrResetIVRS(29);
                        }
                        lblErrMsg.Text = "Client Disabled.Contact Customer Care.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                    case 31:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            clsMain.gobjFrmMdi.OnErrResetIVRS(31);
                        }
                        lblErrMsg.Text = "Token Id expired . Please generate new Token Id.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                    case 32:
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                        {
                            clsMain.gobjFrmMdi.OnErrResetIVRS(32);
                        }
                        lblErrMsg.Text = "You are trying to authenticate a client mapped to another branch.";
                        EnableGrpCliAuthQuestionsControls();
                        txtClientId.Focus();
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientAuthentication", "TokenValidationErrorResponse", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
            }
        }
        #endregion

        #region "Speedex Client Login"

        /// <summary>
        /// Works like IVRSSubmitHandling, but takes the client ID from SpeedexLoginID and first
        /// disables the MDI menus, which Load has normally done already.
        /// </summary>
        public void SpeedexSubmitHandling()
        {
            clsMain.gobjFrmMdi.EnableDisableAllMenus(false);
            txtClientId.Text = clsBALCommon.gobjclsVariable.SpeedexLoginID;
            txtTokenNo.Text = (-9999).ToString();

            btnSubmit_Click(this, new EventArgs());
        }

        #endregion

        #region "IVRS Disclaimer"

        /// <summary>
        /// Opens the agreement panel directly for an IVRS client. The client ID and the "-9999"
        /// token are set first, so btnAgree_Click later sends the token request with RDA_Flag "Y".
        /// When gstrOrganisation matches the literal, only the error box appears and the form is
        /// left unchanged.
        /// </summary>
        public void IVRSDisclaimerHandling(string clientName, string clientId)
        {
            if (clsVariables.gstrOrganisation == "FENSANOR")
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("RDA Error, Please Contact System Administrator.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            txtClientId.Text = clientId;
            txtTokenNo.Text = (-9999).ToString();
            grpCliAuthQuestions.Visible = false;
            Load_agreement();
            // Unlike code 28 in TokenValidationErrorResponse, the client name goes into the title
            // untrimmed.
            this.Text = "Risk Disclosure Screen For " + clientName;
            lblDate.Text = DateTime.Now.ToString("dd MM yyyy");
            grpAgreement.Visible = true;
        }

        #endregion

        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {

        }

        #region ProcessKeyPress

        /// <summary>
        /// Passes command keys to the base form unchanged. If the base call throws, the exception
        /// is logged and false reports the key as not handled.
        /// </summary>
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmClientList", "ProcessCmdKey", ex, string.Empty, clsConstantsEnums.EnumCriticality.EXCEPTION, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOGREQRESTYPE);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Handles clipboard shortcuts when a key is released. The branch is entered when Control
        /// is held or Control itself was the key released. In the second case e.KeyCode is
        /// ControlKey, so the letter is detected only through the GetKeyState results -127 and -128
        /// compared here.
        /// </summary>
        private void txtClientId_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control || e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.C || clsFunctions.GetKeyState(Strings.Asc("C")) == -127 || clsFunctions.GetKeyState(Strings.Asc("C")) == -128)
                {
                    // Copy puts the whole box text on the clipboard, not just the selection.
                    Clipboard.Clear();
                    Clipboard.SetText(txtClientId.Text.ToString());
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V || clsFunctions.GetKeyState(Strings.Asc("V")) == -127 || clsFunctions.GetKeyState(Strings.Asc("V")) == -128)
                {
                    // Paste replaces the whole text with the trimmed clipboard text and moves the
                    // caret to the end, so "  AB12 " becomes "AB12". Because Text is set directly,
                    // the KeyPress filter attached in Load is not applied.
                    string strTxt = Clipboard.GetText();
                    txtClientId.Text = strTxt.Trim();
                    txtClientId.SelectionStart = txtClientId.Text.Length;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.X || clsFunctions.GetKeyState(Strings.Asc("X")) == -127 || clsFunctions.GetKeyState(Strings.Asc("X")) == -128)
                {
                    // The whole text is placed on the clipboard first, then Cut removes the
                    // selected part from the box.
                    Clipboard.Clear();
                    Clipboard.SetText(txtClientId.Text);
                    txtClientId.Cut();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.A || clsFunctions.GetKeyState(Strings.Asc("A")) == -127 || clsFunctions.GetKeyState(Strings.Asc("A")) == -128)
                {
                    // Ctrl+A selects the whole entry, the same as gaining focus does.
                    txtClientId.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same clipboard handling as txtClientId_KeyUp, for the token box. A paste sets Text, so
        /// it raises txtTokenNo_TextChanged and enables or disables the answer boxes to match.
        /// </summary>
        private void txtTokenNo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control || e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.C || clsFunctions.GetKeyState(Strings.Asc("C")) == -127 || clsFunctions.GetKeyState(Strings.Asc("C")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtTokenNo.Text.ToString());
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V || clsFunctions.GetKeyState(Strings.Asc("V")) == -127 || clsFunctions.GetKeyState(Strings.Asc("V")) == -128)
                {
                    string strTxt = Clipboard.GetText();
                    txtTokenNo.Text = strTxt.Trim();
                    txtTokenNo.SelectionStart = txtTokenNo.Text.Length;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.X || clsFunctions.GetKeyState(Strings.Asc("X")) == -127 || clsFunctions.GetKeyState(Strings.Asc("X")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtTokenNo.Text);
                    txtTokenNo.Cut();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.A || clsFunctions.GetKeyState(Strings.Asc("A")) == -127 || clsFunctions.GetKeyState(Strings.Asc("A")) == -128)
                {
                    txtTokenNo.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same clipboard handling, for the email box. Pasted text is trimmed but does not pass
        /// through the email KeyPress filter.
        /// </summary>
        private void txtEmailId_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control || e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.C || clsFunctions.GetKeyState(Strings.Asc("C")) == -127 || clsFunctions.GetKeyState(Strings.Asc("C")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtEmailId.Text.ToString());
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V || clsFunctions.GetKeyState(Strings.Asc("V")) == -127 || clsFunctions.GetKeyState(Strings.Asc("V")) == -128)
                {
                    string strTxt = Clipboard.GetText();
                    txtEmailId.Text = strTxt.Trim();
                    txtEmailId.SelectionStart = txtEmailId.Text.Length;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.X || clsFunctions.GetKeyState(Strings.Asc("X")) == -127 || clsFunctions.GetKeyState(Strings.Asc("X")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtEmailId.Text);
                    txtEmailId.Cut();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.A || clsFunctions.GetKeyState(Strings.Asc("A")) == -127 || clsFunctions.GetKeyState(Strings.Asc("A")) == -128)
                {
                    txtEmailId.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same clipboard handling, for the telephone box. Pasted text is trimmed but does not pass
        /// through the numeric KeyPress filter.
        /// </summary>
        private void txtTelNo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control || e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.C || clsFunctions.GetKeyState(Strings.Asc("C")) == -127 || clsFunctions.GetKeyState(Strings.Asc("C")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtTelNo.Text.ToString());
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V || clsFunctions.GetKeyState(Strings.Asc("V")) == -127 || clsFunctions.GetKeyState(Strings.Asc("V")) == -128)
                {
                    string strTxt = Clipboard.GetText();
                    txtTelNo.Text = strTxt.Trim();
                    txtTelNo.SelectionStart = txtTelNo.Text.Length;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.X || clsFunctions.GetKeyState(Strings.Asc("X")) == -127 || clsFunctions.GetKeyState(Strings.Asc("X")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtTelNo.Text);
                    txtTelNo.Cut();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.A || clsFunctions.GetKeyState(Strings.Asc("A")) == -127 || clsFunctions.GetKeyState(Strings.Asc("A")) == -128)
                {
                    txtTelNo.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same clipboard handling, for the pincode box. A non-empty paste raises
        /// txtPincode_TextChanged, which disables the token box.
        /// </summary>
        private void txtPincode_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control || e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.C || clsFunctions.GetKeyState(Strings.Asc("C")) == -127 || clsFunctions.GetKeyState(Strings.Asc("C")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtPincode.Text.ToString());
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V || clsFunctions.GetKeyState(Strings.Asc("V")) == -127 || clsFunctions.GetKeyState(Strings.Asc("V")) == -128)
                {
                    string strTxt = Clipboard.GetText();
                    txtPincode.Text = strTxt.Trim();
                    txtPincode.SelectionStart = txtPincode.Text.Length;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.X || clsFunctions.GetKeyState(Strings.Asc("X")) == -127 || clsFunctions.GetKeyState(Strings.Asc("X")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtPincode.Text);
                    txtPincode.Cut();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.A || clsFunctions.GetKeyState(Strings.Asc("A")) == -127 || clsFunctions.GetKeyState(Strings.Asc("A")) == -128)
                {
                    txtPincode.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same clipboard handling, for the bank account box; a paste raises
        /// txtBankAccNo_TextChanged and sets the token box from the pasted text.
        /// </summary>
        private void txtBankAccNo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control || e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.C || clsFunctions.GetKeyState(Strings.Asc("C")) == -127 || clsFunctions.GetKeyState(Strings.Asc("C")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtBankAccNo.Text.ToString());
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V || clsFunctions.GetKeyState(Strings.Asc("V")) == -127 || clsFunctions.GetKeyState(Strings.Asc("V")) == -128)
                {
                    string strTxt = Clipboard.GetText();
                    txtBankAccNo.Text = strTxt.Trim();
                    txtBankAccNo.SelectionStart = txtBankAccNo.Text.Length;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.X || clsFunctions.GetKeyState(Strings.Asc("X")) == -127 || clsFunctions.GetKeyState(Strings.Asc("X")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtBankAccNo.Text);
                    txtBankAccNo.Cut();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.A || clsFunctions.GetKeyState(Strings.Asc("A")) == -127 || clsFunctions.GetKeyState(Strings.Asc("A")) == -128)
                {
                    txtBankAccNo.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same clipboard handling, for the DP account box.
        /// </summary>
        private void txtDPNo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control || e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.C || clsFunctions.GetKeyState(Strings.Asc("C")) == -127 || clsFunctions.GetKeyState(Strings.Asc("C")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtDPNo.Text.ToString());
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V || clsFunctions.GetKeyState(Strings.Asc("V")) == -127 || clsFunctions.GetKeyState(Strings.Asc("V")) == -128)
                {
                    string strTxt = Clipboard.GetText();
                    txtDPNo.Text = strTxt.Trim();
                    txtDPNo.SelectionStart = txtDPNo.Text.Length;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.X || clsFunctions.GetKeyState(Strings.Asc("X")) == -127 || clsFunctions.GetKeyState(Strings.Asc("X")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtDPNo.Text);
                    txtDPNo.Cut();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.A || clsFunctions.GetKeyState(Strings.Asc("A")) == -127 || clsFunctions.GetKeyState(Strings.Asc("A")) == -128)
                {
                    txtDPNo.SelectAll();
                }
            }
        }
        /// <summary>
        /// Same clipboard handling, for the PAN box. A paste raises txtPAN_TextChanged, so the
        /// token box follows whether the pasted text is empty.
        /// </summary>
        private void txtPAN_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control || e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.C || clsFunctions.GetKeyState(Strings.Asc("C")) == -127 || clsFunctions.GetKeyState(Strings.Asc("C")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtPAN.Text.ToString());
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.V || clsFunctions.GetKeyState(Strings.Asc("V")) == -127 || clsFunctions.GetKeyState(Strings.Asc("V")) == -128)
                {
                    string strTxt = Clipboard.GetText();
                    txtPAN.Text = strTxt.Trim();
                    txtPAN.SelectionStart = txtPAN.Text.Length;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.X || clsFunctions.GetKeyState(Strings.Asc("X")) == -127 || clsFunctions.GetKeyState(Strings.Asc("X")) == -128)
                {
                    Clipboard.Clear();
                    Clipboard.SetText(txtPAN.Text);
                    txtPAN.Cut();
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.A || clsFunctions.GetKeyState(Strings.Asc("A")) == -127 || clsFunctions.GetKeyState(Strings.Asc("A")) == -128)
                {
                    txtPAN.SelectAll();
                }
            }
        }
    }
}
