/*
 * Drives client authentication from the main window: the menu handler either opens the client
 * authentication form or, when the menu reads "&Client Logoff", builds a logout request and sends
 * it with SendDataToOrs. Replies come in from the socket layer as byte arrays. Each handler
 * converts the bytes to a structure, calls Twiddle on it, and then updates the clsVariables
 * globals and the forms. A successful token validation closes gobjfrmClientAuth, shows
 * gobjfrmClientAuthSuccess through LoadfrmClientAuthSuccess and, for 'W' users, posts Load_Dob. A
 * failed one either shows an error mapped from the code or passes the code to the authentication
 * form. The client details reply stores the client name and privileges and turns the mutual fund
 * and SIP menus on or off; all of these paths share the three form fields and the global
 * variables.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Runtime.InteropServices;
using System.IO.Compression;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Main mdi form
    /// </summary>
    public partial class frmMDI : Form
    {

        #region Client Authentication Events

        /// <summary>
        /// mnuClientAuthentication_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuClientAuthentication_Click(System.Object sender, System.EventArgs e)
        {
            // This instance only supplies a value for Marshal.SizeOf when the request buffer is
            // sized below, and is replaced there.
            INT_OWS_CLIENT_REGISTRATION_REQ lstINT_OWS_CLIENT_REGISTRATION_REQ = new INT_OWS_CLIENT_REGISTRATION_REQ();

            // The current menu text picks the branch. Any text other than the two compared here
            // makes the click do nothing.
            if (GetCliAuthMenuText() == "&Client Authentication")
            {
                    // A null gobjfrmClientAuth means no authentication form is open. The token
                    // handler sets it back to null after closing the form, so the next click
                    // builds a fresh one.
                    if (gobjfrmClientAuth == null)
                    {
                        // The new form receives both socket layers held by this window.
                        gobjfrmClientAuth = new frmClientAuthentication(mobjSocketLayer, mobjBBSocketLayer);
                        gobjfrmClientAuth.Owner = this;
                        gobjfrmClientAuth.ShowInTaskbar = false;
                        gobjfrmClientAuth.Text = "Client Authentication";
                        gobjfrmClientAuth.StartPosition = FormStartPosition.CenterScreen;
                        gobjfrmClientAuth.Show();
                        gobjfrmClientAuth.Focus();
                        gobjfrmClientAuth.Activate();
                    }
                    else
                    {
                        // An existing form is re-centred and brought forward instead of being
                        // created a second time.
                        SettingsManager.SetFormPosition(gobjfrmClientAuth, clsConstantsEnums.EnumFormPosition.Center);
                        gobjfrmClientAuth.Focus();
                        gobjfrmClientAuth.Activate();
                    }
            }
            else if (GetCliAuthMenuText() == "&Client Logoff")
            {
                // A forced logoff skips the confirmation. Answering No returns before any request
                // is built or sent.
                if (clsVariables.gblnForcedLogoff == false)
                {
                    if (MessageBox.Show(this, "Do you really want to exit?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }

                // The request is built from a newly allocated byte array of the struct's
                // marshalled size, and C# fills new arrays with zeros. Header fields that are not
                // set below therefore start out zero.
                lstINT_OWS_CLIENT_REGISTRATION_REQ = StructureFactory<INT_OWS_CLIENT_REGISTRATION_REQ>.GetStructure(new Byte[Marshal.SizeOf(lstINT_OWS_CLIENT_REGISTRATION_REQ)]);

                // Only the first flag that is true sets the exchange and segment. If none of the
                // five is set, ExcgId and Segment keep their initial value. "NSE".PadRight(6)
                // gives "NSE" followed by three spaces, six characters in all.
                if (clsVariables.gblnNSE == true)
                {
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.ExcgId = Convert.ToString("NSE").PadRight(6).ToCharArray();
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.Segment = Convert.ToString("E").PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv == true)
                {
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.ExcgId = Convert.ToString("NSE").PadRight(6).ToCharArray();
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.Segment = Convert.ToString("D").PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSE == true)
                {
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.ExcgId = Convert.ToString("BSE").PadRight(6).ToCharArray();
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.Segment = Convert.ToString("E").PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv == true)
                {
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.ExcgId = Convert.ToString("BSE").PadRight(6).ToCharArray();
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.Segment = Convert.ToString("D").PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSECdx == true)
                {
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.ExcgId = Convert.ToString("NSE").PadRight(6).ToCharArray();
                    lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.Segment = Convert.ToString("F").PadRight(1).ToCharArray();
                }

                lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_OWS_INT_CLIENT_LOGOUT);
                // The length field is the marshalled struct size, cast to short.
                lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(lstINT_OWS_CLIENT_REGISTRATION_REQ);
                lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.SeqNo = 50059;
                // LoginID must convert to an Int32. This method has no try/catch, so a conversion
                // exception leaves the click handler.
                lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                lstINT_OWS_CLIENT_REGISTRATION_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                // PadRight only adds characters. A 5-character id becomes 12 characters, but an id
                // longer than 12 keeps its full length.
                lstINT_OWS_CLIENT_REGISTRATION_REQ.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                // Twiddle runs after every field has been set and before RawSerialize, so the
                // bytes that are sent include its effect.
                lstINT_OWS_CLIENT_REGISTRATION_REQ.Twiddle();
                Byte[] buffer = clsBALCommon.RawSerialize(lstINT_OWS_CLIENT_REGISTRATION_REQ);
                // The buffer is sent through the global main form reference, clsMain.gobjFrmMdi,
                // not through this.
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);

                // After a logoff the IPOT login menu is hidden, but only for the three
                // organisation codes listed.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO")
                {
                    mnuLoginIPOT.Visible = false;
                }
            }
        }
        /// <summary>
        /// LoadfrmClientAuthSuccess
        /// </summary>
        public void LoadfrmClientAuthSuccess()
        {
            // Shows the authentication success form, or brings it forward if it already exists.
            // The token validation handler calls this on success. Any exception is logged at high
            // criticality and is not rethrown.
            try
            {
                // The first call creates the form, owned by the global main form. If that main
                // window is minimised, it is maximised before the form is shown.
                if (gobjfrmClientAuthSuccess == null)
                {
                    gobjfrmClientAuthSuccess = new frmClientAuthSuccess(mobjSocketLayer, mobjBBSocketLayer);
                    gobjfrmClientAuthSuccess.Owner = clsMain.gobjFrmMdi;
                    if (clsMain.gobjFrmMdi.WindowState == FormWindowState.Minimized)
                    {
                        clsMain.gobjFrmMdi.WindowState = FormWindowState.Maximized;
                    }
                    gobjfrmClientAuthSuccess.Show();
                    gobjfrmClientAuthSuccess.SetFocus();
                    // The SOR preferred exchange menu is hidden and disabled for these
                    // organisation codes only when the form is first created. The reactivation
                    // branch below does not repeat this.
                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        mnuSORPreferredExch.Visible = false;
                        mnuSORPreferredExch.Enabled = false;
                    }
                }
                else
                {
                    // On later calls the existing form is moved to CenterTop, given its owner
                    // again, and activated.
                    SettingsManager.SetFormPosition(gobjfrmClientAuthSuccess, clsConstantsEnums.EnumFormPosition.CenterTop);
                    gobjfrmClientAuthSuccess.Owner = clsMain.gobjFrmMdi;
                    if (clsMain.gobjFrmMdi.WindowState == FormWindowState.Minimized)
                    {
                        clsMain.gobjFrmMdi.WindowState = FormWindowState.Maximized;
                    }
                    gobjfrmClientAuthSuccess.Activate();
                    gobjfrmClientAuthSuccess.SetFocus();
                }
            }
            catch (Exception ex)
            {
                // The log entry uses the label "SendOWSClientRegReq", not this method's name.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Others, "SendOWSClientRegReq", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// mobjSocketLayer_TC_INT_OWS_CLIENT_DETAILS_RESP_Received
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_OWS_CLIENT_DETAILS_RESP_Received(byte[] data)
        {
            // Handles the client details reply. Nothing is stored unless ErrorId is 0, but the
            // SpeedEx operator check at the end runs either way. Exceptions are logged at low
            // criticality.
            try
            {
                List<INT_OWS_CLIENT_DETAILS_RESP> lstINT_OWS_CLIENT_DETAILS_RESP = new List<INT_OWS_CLIENT_DETAILS_RESP>();
                bool blnEnableSipMenus = false;
                INT_OWS_CLIENT_DETAILS_RESP objINT_OWS_CLIENT_DETAILS_RESP = new INT_OWS_CLIENT_DETAILS_RESP();

                // The bytes are converted into the response structure, and Twiddle is applied
                // before any field is read.
                objINT_OWS_CLIENT_DETAILS_RESP = (INT_OWS_CLIENT_DETAILS_RESP)clsBALCommon.ConvertByteTOStructure(data, objINT_OWS_CLIENT_DETAILS_RESP.GetType());
                objINT_OWS_CLIENT_DETAILS_RESP.Twiddle();

                if (lstINT_OWS_CLIENT_DETAILS_RESP == null)
                {
                    lstINT_OWS_CLIENT_DETAILS_RESP = new List<INT_OWS_CLIENT_DETAILS_RESP>();
                }
                // ErrorId 0 means success. Any other value skips all of the client state updates
                // below.
                if (objINT_OWS_CLIENT_DETAILS_RESP.IntRespHeader.ErrorId == 0)
                {
                    // The reply is wrapped in a one-element list and passed by ref to
                    // TcpUpdateOWSClientMaster. The intraday client array is then updated.
                    lstINT_OWS_CLIENT_DETAILS_RESP.Add(objINT_OWS_CLIENT_DETAILS_RESP);
                    clsBALCommon.gobjclsClientAuthentication.TcpUpdateOWSClientMaster(ref lstINT_OWS_CLIENT_DETAILS_RESP);
                    clsBALCommon.gobjclsLogin.UpdCltArrayIntrdayLogin();

                    // General details
                    clsVariables.gblnOWSCliDetDone = true;
                    clsVariables.gstrOWSClientName = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.c_aClientName).Trim();
                    // An empty KYC field is stored as '\0'. Convert.ToChar(string) needs exactly
                    // one character; any other length throws, the catch below logs it, and the
                    // fields after this one are not set.
                    if (clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.KYC) != string.Empty)
                        clsVariables.gsKYC = Convert.ToChar(clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.KYC));
                    else
                        clsVariables.gsKYC = '\0';
                    // The client privilege string is trimmed, whereas the three mutual fund
                    // privileges below are stored untrimmed.
                    clsVariables.gstrOwsClientPrivilege = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.c_ClientPrivilege).Trim();
                    clsVariables.gblnOWSCliDetailsDwnldDone = true;

                    // Mutual Fund
                    clsVariables.gstrMFNseClientPriv = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.MF_Nse_Priv);
                    // Because these values are not trimmed, the comparison with "Y" further down
                    // matches only the exact one-character value.
                    clsVariables.gstrMFBseClientPriv = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.MF_Bse_Priv);
                    clsVariables.gstrMFDClientPriv = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.MFD_Priv);

                    // Distribution permission simply copies the gblnMFD flag.
                    if (clsVariables.gblnMFD == true)
                        clsVariables.gbDistributionAllowed = true;
                    else
                        clsVariables.gbDistributionAllowed = false;

                    // Mutual fund setup runs only when the feature flag is on and at least one of
                    // the three privileges is "Y". It then stores the second and third holder
                    // names, refreshes the MF menus, and loads the bank details.
                    if (clsVariables.gblnMutualFund)
                    {
                        if (clsVariables.gstrMFNseClientPriv == "Y" || clsVariables.gstrMFBseClientPriv == "Y" || clsVariables.gstrMFDClientPriv == "Y")
                        {
                            if (clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.SecondCliName).Trim() != null)
                                clsVariables.gstrSecondHolder = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.SecondCliName).Trim();
                            else
                                clsVariables.gstrSecondHolder = "";

                            if (clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.ThirdCliName).Trim() != null)
                                clsVariables.gstrThirdHolder = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.ThirdCliName).Trim();
                            else
                                clsVariables.gstrThirdHolder = "";

                            clsMain.gobjFrmMdi.OWSMFEnableDisableMenus();
                            clsMain.gobjFrmMdi.PopulateBankDetailsOnClientLogin();
                        }
                    }

                    // For this organisation code, the NSE and BSE MF privileges are forced to "N".
                    // This happens after the menu setup above, which has already read the received
                    // values.
                    if (clsVariables.gstrOrganisation == "NORBENO")
                    {
                        clsVariables.gstrMFNseClientPriv = "N";
                        clsVariables.gstrMFBseClientPriv = "N";
                    }

                    // DIY SIP                    

                    if (clsVariables.gblnDIYSIPAllow)
                    {
                        // The SIP privilege is the character at index 9 of cEM_IntraProdPriv. The
                        // Length > 9 check keeps Substring in range. For example, "NNNNNNNNNY"
                        // (length 10) has 'Y' at index 9, so the SIP menus are eligible; a
                        // 9-character value disables them.
                        if (clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.cEM_IntraProdPriv).Length > 9)
                        {
                            if (clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_DETAILS_RESP.cEM_IntraProdPriv).Substring(9, 1) == "Y")
                            {
                                blnEnableSipMenus = true;
                            }
                            else
                            {
                                blnEnableSipMenus = false;
                            }
                        }
                        else
                        {
                            blnEnableSipMenus = false;
                        }
                        if (blnEnableSipMenus == true)
                        {
                            // Even with the privilege set, the SIP menus are enabled only when the
                            // BSE or NSE flag is on.
                            if (clsVariables.gblnBSE == true || clsVariables.gblnNSE == true)
                            {
                                clsMain.gobjFrmMdi.EnableDisableSipMenus(true);
                            }
                            else
                            {
                                clsMain.gobjFrmMdi.EnableDisableSipMenus(false);
                            }
                        }
                        else
                            clsMain.gobjFrmMdi.EnableDisableSipMenus(false);
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.EnableDisableSipMenus(false);
                    }
                }
                // This check sits outside the ErrorId test. SpeedEx operator users therefore
                // always reach OWSDetailsReceived, even after an error reply.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    OWSDetailsReceived();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Others, "frmClientAuthSuccess", "mobjSocketLayer_TC_INT_OWS_CLIENT_DETAILS_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }
        /// <summary>
        /// mobjSocketLayer_TC_OWS_INT_VALIDATE_TOKEN_RESP_Received
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_OWS_INT_VALIDATE_TOKEN_RESP_Received(byte[] data)
        {
            // Socket callbacks can arrive on another thread. Invoke re-runs this same handler on
            // the UI thread and waits for it to finish, and the return stops the original call
            // from running the body a second time.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_OWS_INT_VALIDATE_TOKEN_RESP_Received), new object[] { data });
                return;
            }

            try
            {
                string strErrMessage = string.Empty;
                INT_OWS_CLIENT_REGISTRATION_RESP objINT_OWS_CLIENT_REGISTRATION_RESP = new INT_OWS_CLIENT_REGISTRATION_RESP();

                objINT_OWS_CLIENT_REGISTRATION_RESP = (INT_OWS_CLIENT_REGISTRATION_RESP)clsBALCommon.ConvertByteTOStructure(data, objINT_OWS_CLIENT_REGISTRATION_RESP.GetType());
                objINT_OWS_CLIENT_REGISTRATION_RESP.Twiddle();

                // Every token validation reply has its error code logged before any branching.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Others, "frmMdi", "SPEEDEX_Token_Validation_Response: Error Code : " + objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId.ToString());


                // On success, the authentication form is closed if it is open, and the success
                // form is shown or reactivated. For 'W' users the success form is then hidden.
                if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == 0)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientAuth != null)
                        clsMain.gobjFrmMdi.gobjfrmClientAuth.Close();
                    clsMain.gobjFrmMdi.LoadfrmClientAuthSuccess();
                    if (clsBALCommon.gobjclsLogin.UserType == 'W')
                        clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.Visible = false;

                    // The demographic URL and flag from the reply are kept in the globals.
                    clsVariables.gstrDemographicUrl = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_REGISTRATION_RESP.Dmg_url).Trim();
                    clsVariables.gstrDemographicFlag = objINT_OWS_CLIENT_REGISTRATION_RESP.Dmg_Flg.ToString();
                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.SetClientIdText(clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_REGISTRATION_RESP.clientid));
                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.SetTokenNoText(clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_REGISTRATION_RESP.TokenId).Trim());
                    // For a KIYM login, the token number that was just set is cleared from the
                    // success form.
                    if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.KIYM)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.SetTokenNoText("");
                    }
                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.SetFormCaptionText("Authentication Successful for " + clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_REGISTRATION_RESP.ClinetName).Trim());
                    clsVariables.gstrOWSClientstrategy = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_REGISTRATION_RESP.Strategy).Trim();
                    // Clearing the reference after Close lets the menu handler and
                    // LoadfrmClientAuthSuccess callers build a new authentication form later.
                    clsMain.gobjFrmMdi.gobjfrmClientAuth = null;
                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.SetFocus();

                    if (clsBALCommon.gobjclsLogin.UserType == 'W')
                    {
                        // For 'W' users, the client id from the reply becomes the session client
                        // id, both in clsVariables and in this form's ClientId.
                        clsVariables.gstrClientId = clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_REGISTRATION_RESP.clientid);
                        clsMain.gobjFrmMdi.ClientId = clsVariables.gstrClientId;

                        // The date-of-birth dialog is posted to the UI thread's message queue, so
                        // ShowDialog there does not block the handling of this response.
                        this.BeginInvoke(new MethodInvoker(Load_Dob));
                    }
                }
                else
                {
                    // Mapped error messages are produced only for 'W' users or KIYM logins. Since
                    // the condition allows only those two cases, an 'O' user reaches this branch
                    // only on a KIYM login.
                    if (clsBALCommon.gobjclsLogin.UserType == 'W' || clsVariables.logintype == clsConstantsEnums.TWS_LoginType.KIYM)
                    {
                        strErrMessage = string.Empty;
                        // Each known code maps to one message. An unlisted code leaves
                        // strErrMessage empty, so no message is shown, but the authentication form
                        // is still closed below.
                        if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.InvalidClientId)
                        {
                            strErrMessage = "The Client Id is invalid / not allowed to login here.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.ProblemWithDataBase)
                        {
                            strErrMessage = "There is some problem with the database. Please contact Customer Care.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.AnswersAreIncorrect)
                        {
                            strErrMessage = "One or more answers are incorrect. Please contact Customer Care.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.ClientIdandTokenIdNotMatch)
                        {
                            strErrMessage = "The Client Id and Token Id entered do not match. Please contact Customer Care.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.ClientIsAlreadyLoggedIn)
                        {
                            strErrMessage = "The Client is already logged in. Please contact Customer Care.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.ClientIdIsLocked)
                        {
                            strErrMessage = "The Client Id is locked. Please contact Customer Care.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.TokenIdIsInvalid)
                        {
                            strErrMessage = "The Token Id is not valid. Please contact Customer Care.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.ClientHasNotYetAgreedToTheDisclaimer)
                        {
                            strErrMessage = "Client has not yet agreed to the Disclaimer. Please contact Customer Care.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.ClientIsDisabled)
                        {
                            strErrMessage = "Client is Disabled. Please contact Customer Care.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.TokenHasExpired)
                        {
                            strErrMessage = "Token Id has expired. Please contact Customer Care.";
                        }
                        else if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.AttemptToLogTradeICustomer)
                        {
                            strErrMessage = "You are trying to authenticate a Client mapped to another branch. Please contact Customer Care.";
                        }
                        // The authentication form is closed and its reference cleared whatever the
                        // error code is.
                        if (clsMain.gobjFrmMdi.gobjfrmClientAuth != null)
                            clsMain.gobjFrmMdi.gobjfrmClientAuth.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientAuth = null;

                        if (strErrMessage != string.Empty)
                        {
                            // An 'O' user sees the message. For the disclaimer error, the
                            // authentication form is reopened for IVRS disclaimer handling, the
                            // login type becomes KIYM, and the method returns. Every other mapped
                            // error resets the login type to DT.
                            if (clsBALCommon.gobjclsLogin.UserType == 'O')
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(strErrMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId == (Int16)clsConstantsEnums.TWS_MdiResponseCodes.ClientHasNotYetAgreedToTheDisclaimer)
                                {
                                    // This is the same open-or-reactivate code as the menu
                                    // handler. When clsMain.gobjFrmMdi is this form, its reference
                                    // was just cleared, so a new form is created.
                                    if (gobjfrmClientAuth == null)
                                    {
                                        gobjfrmClientAuth = new frmClientAuthentication(mobjSocketLayer, mobjBBSocketLayer);
                                        gobjfrmClientAuth.Owner = this;
                                        gobjfrmClientAuth.ShowInTaskbar = false;
                                        gobjfrmClientAuth.Text = "Client Authentication";
                                        gobjfrmClientAuth.StartPosition = FormStartPosition.CenterScreen;
                                        gobjfrmClientAuth.Show();
                                        gobjfrmClientAuth.Focus();
                                        gobjfrmClientAuth.Activate();
                                    }
                                    else
                                    {
                                        SettingsManager.SetFormPosition(gobjfrmClientAuth, clsConstantsEnums.EnumFormPosition.Center);
                                        gobjfrmClientAuth.Focus();
                                        gobjfrmClientAuth.Activate();
                                    }

                                    // The disclaimer handling receives the client name and id
                                    // taken from the reply.
                                    clsMain.gobjFrmMdi.gobjfrmClientAuth.IVRSDisclaimerHandling(clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_REGISTRATION_RESP.ClinetName), clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_REGISTRATION_RESP.clientid));

                                    clsVariables.IVRS_LoginHandler = true;
                                    clsVariables.logintype = clsConstantsEnums.TWS_LoginType.KIYM;
                                    return;
                                }
                                else
                                {
                                    clsVariables.IVRS_LoginHandler = false;
                                    clsVariables.logintype = clsConstantsEnums.TWS_LoginType.DT;
                                }
                            }
                            else if (clsBALCommon.gobjclsLogin.UserType == 'W')
                            {
                                // For 'W' users an exit notice is appended to the message, and its
                                // wording depends on the organisation code. The message is shown,
                                // ForcefulExit is set, the login type is reset to DT, and the Exit
                                // menu's click handler is triggered.
                                if (clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    strErrMessage = strErrMessage + Environment.NewLine + "Exiting the SpeedEx Terminal";
                                }
                                else
                                {
                                    strErrMessage = strErrMessage + Environment.NewLine + "Exiting the Direct Trade Terminal.";
                                }

                                clsBALCommon.gobjclsFunction.MessageBoxShow(strErrMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                clsBALCommon.gobjclsVariable.ForcefulExit = true;
                                clsVariables.logintype = clsConstantsEnums.TWS_LoginType.DT;
                                mnuExit.PerformClick();
                            }
                        }
                    }
                    else
                    {
                        // For all other logins, the error code and client name are passed to the
                        // authentication form if it is still open. Otherwise the code is only
                        // logged.
                        if (clsMain.gobjFrmMdi.gobjfrmClientAuth != null)
                            clsMain.gobjFrmMdi.gobjfrmClientAuth.TokenValidationErrorResponse(objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId, clsBALCommon.gobjclsFunction.getString(objINT_OWS_CLIENT_REGISTRATION_RESP.ClinetName));
                        else
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Others, "frmMDI", "mobjSocketLayer_TC_OWS_INT_VALIDATE_TOKEN_RESP_Received Error !=  " + objINT_OWS_CLIENT_REGISTRATION_RESP.IntRespHeader.ErrorId.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Others, "frmMDI", "mobjSocketLayer_TC_OWS_INT_VALIDATE_TOKEN_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Shows the date of birth validation dialog.
        /// </summary>
        private void Load_Dob()
        {
            // Shows the date of birth dialog modally, and only when no gobjfrmDOB instance exists.
            // If a reference is still held, nothing is shown. Exceptions are logged at high
            // criticality.
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Others, "frmMdi", "Load_DOB");
                if (gobjfrmDOB == null)
                {
                    gobjfrmDOB = new frmDOB(mobjSocketLayer);
                    // This runs on the UI thread, posted from the token handler, and it makes the
                    // main window the owner.
                    gobjfrmDOB.Owner = this;
                    gobjfrmDOB.StartPosition = FormStartPosition.CenterScreen;
                    // The SpeedEx date of birth validation flag is reset to false just before the
                    // modal dialog opens.
                    clsVariables.gblnSpeedexDOBValDone = false;
                    gobjfrmDOB.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Others, "frmMDI", "Load_Dob", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }
        #endregion
    }
}
