/*
 * Lets a user look up and change a client's preferred exchange by exchanging request and reply
 * messages over a shared socket layer. On load the form subscribes to the socket's reply event and
 * fills the exchange list. For the operator user type it also fixes the client id and sends a get
 * request at once; otherwise leaving the client box (for user type 'T') validates the id and sends
 * the get request. OK builds a set request from the chosen exchange. Replies come back on the
 * socket event, are marshalled to the UI thread, select the exchange, enable OK and show a
 * message. Closing, by Cancel or otherwise, removes the subscription and clears this form's
 * registrations with the MDI parent.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using EvtaNo.BNCSUI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSORExchPref : Form
    {
        #region "Variable Declaration and constructors"

        /// <summary>
        /// Socket layer that carries replies to this form. It stays null when the parameterless
        /// constructor is used, and then no reply handler is attached.
        /// </summary>
        clsSocketLayer mobjSock;

        private void SubscribeEvents()
        {
            if(mobjSock != null)
            { 
            // Each call adds one more subscription, so it is called once, from Load.
            mobjSock.TC_INT_PREF_EXCH_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(OnPrefResp_Recieved);
            }
        }

        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjSock != null)
                {
                    // Removal works with a fresh delegate because delegates compare equal when
                    // they share target and method.
                    mobjSock.TC_INT_PREF_EXCH_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(OnPrefResp_Recieved);
                }
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref", "frmSORExchPref_UnSubscribeEvents", e);
            }
        }

        /// <summary>
        /// Leaves mobjSock null, so this instance never receives replies.
        /// </summary>
        public frmSORExchPref()
        {
            InitializeComponent();
        }

        public frmSORExchPref(clsSocketLayer mobj)
        {
            InitializeComponent();
            // Must be set before Load runs, since SubscribeEvents reads it there.
            mobjSock = mobj;
        }

        #endregion

        #region "Form Load Event Procedure"

        private void frmSORExchPref_Load(object sender, EventArgs e)
        {
            Form frm = this;
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.NOTMANUAL);
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.SINGLE_INSTANCE_NO_BRING_TO_FRONT);
            // OK starts disabled and is enabled only when a reply arrives in OnPrefResp_Recieved.
            btnOK.Enabled = false;

            // Subscribing before any get request is sent ensures the reply is not missed.
            SubscribeEvents();
            this.PopulateExchange();

            // For this user type the client id comes from the global session value and cannot be
            // edited, so its current preference is requested immediately.
            if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
            {
                txtClientId.Text = clsVariables.gstrClientId;
                txtClientId.Enabled = false;
                this.OnSendData(this.SendSORPrefGetRequest());
            }
        }

        #endregion

        #region "Private Functions"

        /// <summary>
        /// Method to PopulateExchange
        /// </summary>
        private void PopulateExchange()
        {
            try
            {
                // The shared fill routine takes a ref object, so the combo is passed through a
                // local; reassigning that local does not replace the cboExch field.
                object lCboExch = cboExch;
                clsBALCommon.gobjclsFunction.PopulateExchange(ref lCboExch, false);
                if (cboExch.Items.Count > 0)
                {
                    // Clears the selection so no exchange is shown until the user picks one or a
                    // reply selects it; with a drop-down list cboExch.Text is then empty.
                    cboExch.SelectedIndex = -1;
                }

            }
            catch (Exception ex)
            {
                //ErrorHandling
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchpref_PopulateExchange", string.Empty, ex);
            }
        }

        #endregion

        #region "Control Events"

        /// <summary>
        /// Method to validate client Id
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An invalid non-empty id resets the list and the status label; a valid id leaves
                // the form unchanged, since the get request is sent on Leave, not while typing.
                if (this.txtClientId.Text.Trim() != string.Empty)
                {
                    if (!clsBALCommon.gobjclsFunction.ClientValidationWithOutMsg(this.txtClientId.Text.Trim()))
                    {
                        PopulateExchange();
                        this.lbExchPopulate1.Text = string.Empty;
                     }
                }
                else
                {
                    // An empty id also disables OK, so no set request can go out without a client.
                    PopulateExchange();
                    this.btnOK.Enabled = false;
                    this.lbExchPopulate1.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                //ErrorHandling
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchpref_txtClientId_TextChanged", string.Empty, ex);
            }
        }

        private void lblClientId_Click(object sender, EventArgs e)
        {

        }

        private void lblExch_Click(object sender, EventArgs e)
        {

        }

        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // Cancel goes through UnloadForm, which also unsubscribes and releases the form.
            this.UnloadForm();
        }

        public void UnloadForm()
        {
            try
            {
                // Unsubscribing first stops replies from reaching a form that is closing.
                this.UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.CloseInvokedForms(this.Name);
                // Close raises FormClosed, whose handler runs the same unsubscribe and release
                // steps again.
                Close();
                // Clears the MDI parent's reference to this form after it has closed.
                clsMain.gobjFrmMdi.gobjfrmSORExchPref = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref", "UnloadForm", ex, "",
                clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                clsConstantsEnums.EnumRequestType.SEND);
            }
        }

        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Double-clicking the client box opens the shared client picker.
                this.ShowClientList();
            }
            catch (Exception ex)
            {
                //Error Logging 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref", "txtClientID_MouseDoubleClick", ex, string.Empty);
            }
        }

        /// <summary>
        /// Method to show Client List
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                // The picker lives on the MDI parent and is shared between forms, so an existing
                // one is reused rather than created again.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    // The form tag lets SetClient tell picks made for this form from picks made
                    // for others.
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.FORM_CM_SORPREFEXCH;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new EvtaNo.BNCSUI.frmClientList.SetClient(this.SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.FORM_CM_SORPREFEXCH;
                    // Each pass through this branch adds another SetClient handler to the existing
                    // picker.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new EvtaNo.BNCSUI.frmClientList.SetClient(this.SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                //Error Logging 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "gobjfrmSORExchPref", "ShowClientList", ex, string.Empty);
            }
        }

        /// <summary>
        /// Method to set client 
        /// </summary>
        /// <param name="penumForm"></param>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // The picker may be serving another form; only picks tagged for this form are
                // taken.
                if (penumForm == clsConstantsEnums.EnumForms.FORM_CM_SORPREFEXCH)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        // Setting the text raises TextChanged, which re-checks the id.
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        // Closing and dropping the picker means the next ShowClientList creates a
                        // fresh one.
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                    this.Focus();
                }

            }
            catch (Exception ex)
            {
                //Error Logging 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref", "SetClient", ex, string.Empty);
            }
        }


        #endregion

        #region "Button Events"

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.lblError.Text = string.Empty;
            //validation
            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                if (this.txtClientId.Text.Trim() != string.Empty)
                {
                    if (!clsBALCommon.gobjclsFunction.ClientValidation(this.txtClientId.Text.Trim()))
                    {
                        this.lblError.Text = "Invalid ClientID";
                        // OK stays disabled until a later reply enables it again.
                        this.btnOK.Enabled = false;
                        return;
                    }
                    else
                        this.OnSendData(this.SendSORPrefSetRequest());
                }
            }
            else
            {
                this.OnSendData(this.SendSORPrefSetRequest());
            }
        }

        #endregion

        #region "Receiving Data"

        /// <summary>
        /// Matches OnPrefResp_Recieved so the handler can be re-invoked on the UI thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        public void OnPrefResp_Recieved(byte[] data)
        {
            try
            {
                // The socket event can fire off the UI thread. Invoke re-runs this method on the
                // UI thread, and the return stops the body from running a second time on the
                // socket thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(OnPrefResp_Recieved), new object[] { data });
                    return;
                }
                
                InteractiveStructure.INT_PREF_EXCH_RESP objPrefResp = new InteractiveStructure.INT_PREF_EXCH_RESP();
                // The new instance above is replaced by the structure read from the received
                // bytes.
                objPrefResp = StructureFactory<InteractiveStructure.INT_PREF_EXCH_RESP>.GetStructure(data);
                // Twiddle is applied before any field is read, the same step the request builders
                // apply before serializing.
                objPrefResp.Twiddle();
                // Any reply, get or set, enables OK.
                btnOK.Enabled = true;

                // For displaying the Exchanges as BSE and NSE.
                if(clsBALCommon.gobjclsFunction.getString(objPrefResp.ExchId) == "NSE")
                {
                    // Selects the reply's exchange in the list by its text. Any other exchange id
                    // leaves the current selection unchanged.
                    this.cboExch.SelectedIndex = this.cboExch.FindStringExact("NSE");
                }
                // Only "NSE" and "BSE" change the selection; any other id leaves the combo as it
                // was.
                if (clsBALCommon.gobjclsFunction.getString(objPrefResp.ExchId) == "BSE")
                {
                    this.cboExch.SelectedIndex = this.cboExch.FindStringExact("BSE");
                }

                //get // display exchange id
                if (clsBALCommon.gobjclsFunction.getString(objPrefResp.GetSet) == "S")
                {
                    // "S" confirms a set request; the preference label is cleared because the
                    // combo now shows the stored value.
                    this.lblError.Text = "The Preferred Exchange is updated successfully.";
                    this.lbExchPopulate1.Text = "";
                }
                else  if (clsBALCommon.gobjclsFunction.getString(objPrefResp.GetSet) == "G")
                {
                    // For a get reply with ExchId "NSE" the label reads "Preferred Exchange is:
                    // NSE" in blue. A GetSet value other than "S" or "G" shows no message.
                    this.lbExchPopulate1.Text = "Preferred Exchange is: "+ clsBALCommon.gobjclsFunction.getString(objPrefResp.ExchId);
                    this.lbExchPopulate1.ForeColor = Color.Blue;
                }
            }
            catch (Exception o)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref", "frmSORExchPref_mobjMatrixSock_TC_INT_PREF_EXCH_RESP_Recieved", o, string.Empty);
            }
        }

        #endregion

        #region "Sending Data"

        /// <summary>
        /// To Send SOR Preferred Exchange Get Request.. G - GetRequest.S - SetRequest
        /// </summary>
        /// <returns></returns>
        public byte[] SendSORPrefGetRequest()
        {
            // Stays null if building fails; OnSendData then sends nothing.
            byte[] data = null;
            InteractiveStructure.INT_PREF_EXCH_REQ objclsINT_PREF_EXCH_REQ = new InteractiveStructure.INT_PREF_EXCH_REQ();

            string pstrClient = string.Empty;
            string pstrGetSet = "G";
            string pstrExchId = String.Empty;
            string pstrReserve = String.Empty;

            try
            {
                pstrClient = this.txtClientId.Text.Trim();
                // The header exchange is fixed to "BSE" padded to six characters, "BSE   ",
                // whatever the form shows.
                objclsINT_PREF_EXCH_REQ.ReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                // The length field holds the marshalled size of the whole request structure.
                objclsINT_PREF_EXCH_REQ.ReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(InteractiveStructure.INT_PREF_EXCH_REQ));
                objclsINT_PREF_EXCH_REQ.ReqHeader.Segment = Convert.ToString('M').ToCharArray();
                objclsINT_PREF_EXCH_REQ.ReqHeader.SeqNo = 12;
                objclsINT_PREF_EXCH_REQ.ReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objclsINT_PREF_EXCH_REQ.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Get and set share this transaction code; the GetSet field tells them apart.
                objclsINT_PREF_EXCH_REQ.ReqHeader.InternalTransCode = -8963;

                // Fixed widths: client 12, exchange 6, get/set 1, reserve 30. PadRight only fills;
                // a longer client id is not cut.
                objclsINT_PREF_EXCH_REQ.ClientId = pstrClient.PadRight(12).ToCharArray();
                // A get request asks for the stored value, so the exchange field is six spaces.
                objclsINT_PREF_EXCH_REQ.ExchId = pstrExchId.PadRight(6).ToCharArray();
                objclsINT_PREF_EXCH_REQ.GetSet = pstrGetSet.PadRight(1).ToCharArray();
                objclsINT_PREF_EXCH_REQ.Reserve = pstrReserve.PadRight(30).ToCharArray();

                // Twiddle returns the converted structure, which must be assigned back before
                // serializing.
                objclsINT_PREF_EXCH_REQ = objclsINT_PREF_EXCH_REQ.Twiddle();

                data = clsBALCommon.RawSerialize(objclsINT_PREF_EXCH_REQ);

                return data;

            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref", "SendSORPrefGetRequest", x, string.Empty);
            }
            return data;
        }

        /// <summary>
        /// To Send SOR Preferred Exchange Set Request.. G - GetRequest.S - SetRequest
        /// </summary>
        /// <returns></returns>
        public byte[] SendSORPrefSetRequest()
        {
            byte[] data = null;
            InteractiveStructure.INT_PREF_EXCH_REQ objclsINT_PREF_EXCH_REQ = new InteractiveStructure.INT_PREF_EXCH_REQ();

            string pstrGetSet = "S";
            string pstrReserve = String.Empty;

            try
            {
                
                // The set request puts the chosen exchange text in both the header and the body.
                objclsINT_PREF_EXCH_REQ.ReqHeader.ExcgId = cboExch.Text.Trim().PadRight(6).ToCharArray();
                objclsINT_PREF_EXCH_REQ.ReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(InteractiveStructure.INT_PREF_EXCH_REQ));
                objclsINT_PREF_EXCH_REQ.ReqHeader.Segment = Convert.ToString('M').ToCharArray();
                objclsINT_PREF_EXCH_REQ.ReqHeader.SeqNo = 12;
                objclsINT_PREF_EXCH_REQ.ReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);

                objclsINT_PREF_EXCH_REQ.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objclsINT_PREF_EXCH_REQ.ReqHeader.InternalTransCode = -8963;

                // The client id is read as typed, trimmed; validation happens in btnOK_Click, not
                // here.
                objclsINT_PREF_EXCH_REQ.ClientId = this.txtClientId.Text.Trim().PadRight(12).ToCharArray();
                objclsINT_PREF_EXCH_REQ.GetSet = pstrGetSet.PadRight(1).ToCharArray();
                objclsINT_PREF_EXCH_REQ.ExchId = cboExch.Text.Trim().PadRight(6).ToCharArray();
                objclsINT_PREF_EXCH_REQ.Reserve = pstrReserve.PadRight(30).ToCharArray();

                objclsINT_PREF_EXCH_REQ = objclsINT_PREF_EXCH_REQ.Twiddle();

                data = clsBALCommon.RawSerialize(objclsINT_PREF_EXCH_REQ);

                return data;
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref", "SendSORPrefGetRequest", x, string.Empty);
            }
            return data;
        }

        #endregion

        private void txtClientid_Keydown(object sender, KeyEventArgs e)
        {
            // Any key in the client box clears the previous error.
            this.lblError.Text = string.Empty;
            try
            {
                // Shift+F7 or the Down arrow resets the exchange list and the preference label,
                // then opens the client picker.
                if ((e.Shift == true && e.KeyCode == Keys.F7) || e.KeyCode == Keys.Down)
                {
                    PopulateExchange();
                    this.lbExchPopulate1.Text = string.Empty;
                    this.ShowClientList();
                }
            }
            catch (Exception ex)
            {
                //Error Logging 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref", "txtClientID_KeyDown", ex, string.Empty);
            }
        }

        private void txtClientId_Leave(object sender, EventArgs e)
        {

            // Only user type 'T' with a non-empty id triggers a check and a lookup on leaving the
            // box.
            if (clsBALCommon.gobjclsLogin.UserType == 'T' && this.txtClientId.Text.Trim() != string.Empty)
            {
                if (!clsBALCommon.gobjclsFunction.ClientValidationWithOutMsg(this.txtClientId.Text.Trim()))
                {
                    // On an invalid id the list is reset and OK disabled, and no request is sent.
                    PopulateExchange();
                    this.lblError.Text = "Invalid Client Id";
                    this.btnOK.Enabled = false;
                    return;
                }
                // A valid id requests the stored preference; the reply fills the combo and the
                // label.
                this.OnSendData(this.SendSORPrefGetRequest());
            }
        }

        /// <summary>
        /// Send Data to ORS
        /// </summary>
        /// <param name="data"></param>
        public void OnSendData(byte[] data)
        {
            // Builders return null on failure, so a null buffer is skipped rather than sent.
            if (data != null)
            {
                clsMain.gobjFrmMdi.SendDataToOrs(data);
            }
        }


        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                this.lblError.Text = string.Empty;
                // Each typed character is tested alone: letters, digits, '&' and backspace pass,
                // while characters such as '-' or a space are swallowed by setting Handled.
                if (Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]"))
                {
                    e.Handled = false;
                }

                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                //Error Logging 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref_txtClientId_KeyPress", string.Empty, ex);
            }
        }

        private void frmSORExchPref_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the form clears any error text.
            lblError.Text = string.Empty;
        }

        private void frmSORExchPref_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs for every close, including the one UnloadForm starts, so the subscription
                // and MDI references are released even when Cancel is not used.
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.CloseInvokedForms(Name);
                clsMain.gobjFrmMdi.gobjfrmSORExchPref = null;

            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_UI, "frmSORExchPref_FormClosed", string.Empty, ex);
            }
        }
        
    }

       
}
