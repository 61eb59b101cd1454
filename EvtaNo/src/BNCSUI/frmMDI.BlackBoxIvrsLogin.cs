/*
 * Handles login and logoff requests from an IVRS black-box connection on the main form. It reads
 * the requested user and status from shared clsVariables fields, and compares them with the client
 * who is currently logged in and how that client logged in. It then either starts client
 * authentication, forces a logoff of the current client, or sends a coded reply back through
 * mobjBBSocketLayer.SendDataToIVRS. The flags IVRS_LoginHandler, IVRS_LogoutHandler,
 * IVRS_ForcedLogoutHandler and mbIVRSLogOffReq are shared with the authentication and logoff code,
 * so the order in which they are set and cleared around each call matters. The request handler
 * must run on the UI thread, because it shows message boxes and drives menu handlers.
 */
using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

using System.Net.Sockets;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;


namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Decides what to do with a black-box request from clsVariables.BB_UserStatus ("0" is the
        /// login path, "1" is the logoff path), BB_UserId, gstrClientId and logintype. Replies are
        /// built with Encrypt_BB from the status, the user id, "F" and a numeric code. Code 32
        /// means the operator declined, 25 means the same client is already logged in, and 33 means
        /// a logoff that matches no IVRS session.
        /// </summary>
        public void mobjBBSocketLayer_SendDataToBlackBox(string data)
        {
            String senderror = string.Empty;
            try
            {
                // Socket callbacks can arrive on a worker thread, and the message boxes and menu
                // handlers below need the form's own thread.
                if (InvokeRequired)
                {

                    // Invoke blocks until the same method has run on the UI thread with the same
                    // argument. The return stops the body from running a second time on the
                    // calling thread.
                    Invoke(new DelegateForCrossThradingIVRS(mobjBBSocketLayer_SendDataToBlackBox), new object[] { data });
                    return;
                }

                // Logs the incoming request together with the current session, before any branch
                // changes the session state.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "mobjBBSocketLayer_SendDataToBlackBox: ", "Inputs from IVRSBB: BB_UserId : " + clsVariables.BB_UserId + "BB_UserStatus : " + clsVariables.BB_UserStatus + "Current Logged in ClientId : " + clsVariables.gstrClientId + " clsVariables.logintype : " + clsVariables.logintype.ToString());

                // The two organisation groups follow the same decision tree. The second group adds
                // a confirmation before a fresh login and the mbIVRSLogOffReq flag.
                if(clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation ==  "FENSANOR")
                {

                    #region "Login to TWS"
                    // Login path. The if blocks that follow are separate checks, not an else
                    // chain, so one request can match more than one of them in the same call.
                    if (clsVariables.BB_UserStatus == "0")
                    {
                        // A different client already holds the session, so the new caller can only
                        // be served after that client is logged off.
                        if (clsVariables.gstrClientId != null && (clsVariables.gstrClientId != string.Empty) && clsVariables.gstrClientId != clsVariables.BB_UserId)
                        {

                            // The operator decides whether the current user is logged off for the
                            // incoming call.
                            if (MessageBox.Show("Log Off Current User & Accept New Login Call ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                if (clsVariables.gstrClientId != null && (clsVariables.gstrClientId != string.Empty) && clsVariables.gstrClientId != clsVariables.BB_UserId)
                                {
                                    // The condition repeated from the enclosing block still holds
                                    // here, so IVRS_LogoutHandler is set to false and the wait
                                    // loop below will block.
                                    clsVariables.IVRS_LogoutHandler = false;
                                }
                                else
                                {
                                    clsVariables.IVRS_LogoutHandler = true;
                                }

                                // Marks the logoff that follows as forced by an IVRS request. It
                                // is set before the menu handler runs, so that code can read it.
                                clsVariables.IVRS_ForcedLogoutHandler = true;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "mobjBBSocketLayer_SendDataToBlackBox: ", "Inputs from IVRSBB when Current Client is logged in when new client request comes: BB_UserId : " + clsVariables.BB_UserId + "BB_UserStatus : " + clsVariables.BB_UserStatus + "Current Logged in ClientId : " + clsVariables.gstrClientId);

                                // Runs the same logic as the client-authentication menu item to
                                // log off the current client.
                                mnuClientAuthentication_Click(this, new EventArgs());

                                // Pumps window messages until other code sets IVRS_LogoutHandler
                                // to true. If nothing ever sets it, this call never returns.
                                while (clsVariables.IVRS_LogoutHandler == false)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                }

                            }

                            else
                            {
                                // The operator declined, so the caller gets code 32 and the
                                // current session is kept.
                                senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 32);
                                this.mobjBBSocketLayer.SendDataToIVRS(senderror);

                            }

                        }

                        // No client is logged in. This is also reached in the same call after a
                        // forced logoff, if that logoff left gstrClientId empty.
                        if (clsVariables.gstrClientId == null || clsVariables.gstrClientId == string.Empty)
                        {

                            // IVRS_LoginHandler acts as a guard, so only one IVRS login opens
                            // authentication until the flag is cleared, for example by
                            // OnErrResetIVRS. Repeated requests while it is set do nothing here.
                            if (clsVariables.IVRS_LoginHandler == false)
                            {
                                clsVariables.IVRS_LoginHandler = true;
                                    clsVariables.logintype = clsConstantsEnums.TWS_LoginType.IVRS;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "mobjBBSocketLayer_SendDataToBlackBox: ", "Inputs from IVRSBB when Normal Login Case: BB_UserId : " + clsVariables.BB_UserId + "BB_UserStatus : " + clsVariables.BB_UserStatus + "Current Logged in ClientId : " + clsVariables.gstrClientId + " clsVariables.logintype : " + clsVariables.logintype.ToString());
                                    // Opens client authentication directly on the UI thread, after
                                    // logintype has been set to IVRS so the login is recorded as
                                    // coming from IVRS.
                                    OpenClientAuthForIVRS();
                            }
                        }

                        // The caller is already logged in through the normal TWS login. They get
                        // code 25 and the session stays as it is. This block and the next one
                        // differ only in the login type they match.
                        if ((clsVariables.gstrClientId != null || clsVariables.gstrClientId != string.Empty) && (clsVariables.gstrClientId == clsVariables.BB_UserId) && (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.TWS))
                        {
                            senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 25);
                            this.mobjBBSocketLayer.SendDataToIVRS(senderror);
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Loggedin Client Trying to Login Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Same reply as the block above, for a session that was itself opened
                        // through IVRS.
                        if ((clsVariables.gstrClientId != null || clsVariables.gstrClientId != string.Empty) && (clsVariables.gstrClientId == clsVariables.BB_UserId) && (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS))
                        {
                            senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 25);
                            this.mobjBBSocketLayer.SendDataToIVRS(senderror);
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Loggedin Client Trying to Login Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }


                    }
                    #endregion
                    #region "Logoff From TWS"
                    // Logoff path. Like the login path, the three checks are independent and are
                    // not exclusive of each other.
                    if (clsVariables.BB_UserStatus == "1")
                    {
                        // Nothing is logged in, so there is no session to end and code 33 is
                        // returned.
                        if (clsVariables.gstrClientId == null || clsVariables.gstrClientId == string.Empty)
                        {
                           
                            senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 33);
                            this.mobjBBSocketLayer.SendDataToIVRS(senderror);
                           
                        }

                        if (clsVariables.gstrClientId != null || clsVariables.gstrClientId != string.Empty)
                        {
                            // The session belongs to someone else who logged in through IVRS. The
                            // request gets code 33 and that session is left alone.
                            if (clsVariables.gstrClientId != clsVariables.BB_UserId && (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS))
                            {
                                senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 33);
                                this.mobjBBSocketLayer.SendDataToIVRS(senderror);
                            }

                        }

                        if (clsVariables.gstrClientId != null || clsVariables.gstrClientId != string.Empty)
                        {
                            // Only the IVRS client that owns the session can log it off this way.
                            // A client who logged in through TWS gets no reply on this path.
                            if (clsVariables.gstrClientId == clsVariables.BB_UserId && (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS))
                            {
                                // IVRS_LoginHandler stays set while the logoff runs, so a login
                                // request handled in the meantime will not open authentication.
                                clsVariables.IVRS_LoginHandler = true;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "mobjBBSocketLayer_SendDataToBlackBox: ", "Inputs from IVRSBB in Client Logoff: BB_UserId : " + clsVariables.BB_UserId + "BB_UserStatus : " + clsVariables.BB_UserStatus + "Current Logged in ClientId : " + clsVariables.gstrClientId);
                                mnuClientAuthentication_Click(this, new EventArgs());

                            }

                        }


                    }
                    #endregion
                }
                else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO")
                {
                    #region "Login into TWS"
                    // Same login decisions as the first group, with the extra state changes noted
                    // below.
                    if (clsVariables.BB_UserStatus == "0")
                    {
                        if (clsVariables.gstrClientId != null && (clsVariables.gstrClientId != string.Empty) && clsVariables.gstrClientId != clsVariables.BB_UserId)
                        {

                            if (MessageBox.Show("Log Off Current User & Accept New Login Call ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                clsVariables.IVRS_LogoutHandler = false;
                                clsVariables.IVRS_ForcedLogoutHandler = true;
                                // mbIVRSLogOffReq is true only for the duration of the
                                // menu-handler call below. It is cleared before the wait loop
                                // starts.
                                clsVariables.mbIVRSLogOffReq = true;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "mobjBBSocketLayer_SendDataToBlackBox: ", "Inputs from IVRSBB when Current Client is logged in when new client request comes: BB_UserId : " + clsVariables.BB_UserId + "BB_UserStatus : " + clsVariables.BB_UserStatus + " Current Logged in ClientId : " + clsVariables.gstrClientId);

                                mnuClientAuthentication_Click(this, new EventArgs());
                                clsVariables.mbIVRSLogOffReq = false;
                                // Blocks with message pumping until the logoff code sets
                                // IVRS_LogoutHandler to true, as in the first group.
                                while (clsVariables.IVRS_LogoutHandler == false)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                }

                            }

                            else
                            {
                                senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 32);
                                this.mobjBBSocketLayer.SendDataToIVRS(senderror);

                            }

                        }

                        if (clsVariables.gstrClientId == null || clsVariables.gstrClientId == string.Empty)
                        {

                            // In this group the guard is set before the prompt, so a second
                            // request that arrives while the dialog is open does not show another
                            // prompt.
                            if (clsVariables.IVRS_LoginHandler == false)
                            {
                                clsVariables.IVRS_LoginHandler = true;

                                // Unlike the first group, a fresh login needs operator approval
                                // before authentication opens.
                                if (MessageBox.Show("New Login Call Landed. Accept it ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    clsVariables.logintype = clsConstantsEnums.TWS_LoginType.IVRS;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "mobjBBSocketLayer_SendDataToBlackBox: ", "Inputs from IVRSBB when Normal Login Case: BB_UserId : " + clsVariables.BB_UserId + "BB_UserStatus : " + clsVariables.BB_UserStatus + "Current Logged in ClientId : " + clsVariables.gstrClientId + " clsVariables.logintype : " + clsVariables.logintype.ToString());

                                    OpenClientAuthForIVRS();
                                    clsVariables.mbIVRSLogOffReq = false;
                                }

                                else
                                {
                                    // The guard is cleared on decline so the next request can be
                                    // prompted again. The caller gets code 32.
                                    clsVariables.IVRS_LoginHandler = false;
                                    senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 32);
                                    this.mobjBBSocketLayer.SendDataToIVRS(senderror);

                                }
                            }
                        }

                        // This block and the next match the first group's replies for a caller who
                        // is already logged in.
                        if ((clsVariables.gstrClientId != null || clsVariables.gstrClientId != string.Empty) && (clsVariables.gstrClientId == clsVariables.BB_UserId) && (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.TWS))
                        {
                            senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 25);
                            this.mobjBBSocketLayer.SendDataToIVRS(senderror);
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Loggedin Client Trying to Login Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        if ((clsVariables.gstrClientId != null || clsVariables.gstrClientId != string.Empty) && (clsVariables.gstrClientId == clsVariables.BB_UserId) && (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS))
                        {
                            senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 25);
                            this.mobjBBSocketLayer.SendDataToIVRS(senderror);
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Loggedin Client Trying to Login Again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }


                    }
                    #endregion

                    #region "Logoff from TWS"
                    // Logoff decisions match the first group. The difference is that
                    // mbIVRSLogOffReq is set after the menu handler returns.
                    if (clsVariables.BB_UserStatus == "1")
                    {
                        if (clsVariables.gstrClientId == null || clsVariables.gstrClientId == string.Empty)
                        {

                            // No session exists, so code 33 is returned.
                            senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 33);
                            this.mobjBBSocketLayer.SendDataToIVRS(senderror);

                        }

                        if (clsVariables.gstrClientId != null || clsVariables.gstrClientId != string.Empty)
                        {
                            if (clsVariables.gstrClientId != clsVariables.BB_UserId && (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS))
                            {
                                // A different client holds an IVRS session, so code 33 is returned
                                // and that session is kept.
                                senderror = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", 33);
                                this.mobjBBSocketLayer.SendDataToIVRS(senderror);
                            }

                        }

                        if (clsVariables.gstrClientId != null || clsVariables.gstrClientId != string.Empty)
                        {
                            if (clsVariables.gstrClientId == clsVariables.BB_UserId && (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS))
                            {
                                clsVariables.IVRS_LoginHandler = true;
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "mobjBBSocketLayer_SendDataToBlackBox: ", "Inputs from IVRSBB in Client Logoff: BB_UserId : " + clsVariables.BB_UserId + "BB_UserStatus : " + clsVariables.BB_UserStatus + "Current Logged in ClientId : " + clsVariables.gstrClientId);
                                mnuClientAuthentication_Click(this, new EventArgs());
                                // Set after the logoff handler has run, so that handler sees the
                                // previous value of the flag.
                                clsVariables.mbIVRSLogOffReq = true;

                            }

                        }


                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged only. No reply is sent to the IVRS side, and any flags set
                // before the failure keep their values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "frmMDI", "mobjBBSocketLayer_SendDataToBlackBox", ex, string.Empty, clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Error);
            }
        }

        /// <summary>
        /// Reports a failed IVRS login. It sends ErrCode to the IVRS side, shuts down the
        /// authentication form's IVRS handling, and then clears IVRS_LoginHandler so a later login
        /// request can open authentication again.
        /// </summary>
        public void OnErrResetIVRS(int ErrCode)
        {
            String str = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.BB_UserId, "F", ErrCode);
            this.mobjBBSocketLayer.SendDataToIVRS(str);
            // Runs before the guard is cleared, so the form's IVRS state is closed before a new
            // request can reopen it.
            gobjfrmClientAuth.IVRSExitHandling();
            clsVariables.IVRS_LoginHandler = false;
        }
        /// <summary>
        /// Starts the IVRS client authentication without blocking the caller.
        /// </summary>
        public void OpenClientAuthenticationForIVRSLogin()
        {
            try
            {
                // BeginInvoke on the delegate runs OpenClientAuthForIVRS on a thread-pool thread.
                // This catch only sees failures to start the call; exceptions raised inside
                // OpenClientAuthForIVRS surface only through EndInvoke, which is never called
                // here.
                new AsyncIVRSClientLoginReq(OpenClientAuthForIVRS).BeginInvoke(null, null);
            }

            catch (Exception ex)
            {
                // Logged under the name OpenClientAuthForIVRSAsync, not under this method's name.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWS, "frmMDI", "OpenClientAuthForIVRSAsync", ex, string.Empty, clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty, clsConstantsEnums.EnumRequestType.Error);
            }
        }

    }
}
