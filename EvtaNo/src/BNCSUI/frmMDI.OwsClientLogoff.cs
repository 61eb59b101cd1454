/*
 * Handles the server's reply to an operator-workstation client logoff on the main MDI form. The
 * raw reply bytes are converted to a response structure, and only an error id of zero triggers the
 * logoff work. That work clears the shared client fields in clsVariables, rebuilds the window
 * title, resets menus, unloads the order entry forms and closes owned child forms. It then either
 * exits the application for a forced logoff or notifies the IVRS socket, shows a confirmation and
 * updates the distribution flag. Any exception is logged and swallowed, so steps already applied
 * are left in place.
 */
using System;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {

        void mobjSocketLayer_TC_OWS_INT_CLIENT_LOGOFF_RESP_Received(byte[] data)
        {
            // Socket events arrive off the UI thread; Invoke re-runs this same handler
            // synchronously on the UI thread, where InvokeRequired is false, and the return stops
            // the background call from touching controls.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_OWS_INT_CLIENT_LOGOFF_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                string strClientId = string.Empty;
                string strBBInfo = string.Empty;
                InteractiveStructure.INT_DOWNLOAD_ERROR_RESP objIntDwld = new InteractiveStructure.INT_DOWNLOAD_ERROR_RESP();
                // The empty structure only supplies its runtime type to the converter; its value
                // is replaced by the converted result. Twiddle is called on the result before any
                // field is read.
                objIntDwld = (InteractiveStructure.INT_DOWNLOAD_ERROR_RESP)clsBALCommon.ConvertByteTOStructure(data, objIntDwld.GetType());
                objIntDwld.Twiddle();
                // A non-zero error id skips everything below, with no message and no state change.
                if (objIntDwld.IntRespHeader.ErrorId == 0)
                {

                    clsBALCommon.gobjclsClientAuthentication.DeleteClientRelatedDetails();
                    // The client id is kept in a local before the shared field is blanked, because
                    // the IVRS messages and log lines below still need it.
                    strClientId = clsVariables.gstrClientId;
                    clsVariables.gstrClientId = "";
                    clsVariables.gstrRemoteClient = "";
                    clsVariables.gblnOperatorClient = false;
                    clsVariables.gstrOWSClientType = "";
                    clsVariables.gdtClientMaster = null;

                    StringBuilder localstring = new StringBuilder();
                    // The title prefix depends on the login user type; any other type gets no
                    // prefix, and the text then starts with the " - " separator.
                    if (clsBALCommon.gobjclsLogin.UserType == 'O')
                    {
                        localstring.Append("Operator Workstation - ");
                    }
                    else if (clsBALCommon.gobjclsLogin.UserType == 'W')
                    {
                        if (clsVariables.gstrOrganisation == "SBI")
                            localstring.Append("SpeedEx Terminal - ");
                        else
                            localstring.Append("Direct Trade Terminal - ");
                    }

                    localstring.Append(" - " + clsBALCommon.gobjclsVariable.CompanyName);
                    localstring.Append(" : User-" + clsBALCommon.gobjclsVariable.LoginID);
                    // Exchange user ids are read from fixed slots of ExchUserDetail: slot 0 for
                    // the CM segment, slot 1 for FO and slot 3 for the currency flag. Each slot
                    // must be filled when its flag is set. The currency flag is only checked when
                    // one of the first two flags is true.
                    if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv)
                    {
                        localstring.Append(" - NSE ID:");
                        if (clsVariables.gblnNSE)
                        {
                            localstring.Append("CM-" + clsVariables.ExchUserDetail[0].ExchUserId.ToString() + " ( " + clsVariables.ExchUserDetail[0].Settlor.ToString() + ")");
                        }
                        if (clsVariables.gblnNSEDrv)
                        {
                            localstring.Append("FO-" + clsVariables.ExchUserDetail[1].ExchUserId.ToString() + " ( " + clsVariables.ExchUserDetail[1].Settlor.ToString() + ")");
                        }
                        if (clsVariables.gblnNSECdx)
                        {
                            localstring.Append("FO-" + clsVariables.ExchUserDetail[3].ExchUserId.ToString() + " ( " + clsVariables.ExchUserDetail[3].Settlor.ToString() + ")");
                        }
                    }
                    this.Text = localstring.ToString();
                    // Menus are reset to the "login for nothing" state before the system messages
                    // form and the handler's own data are reset for the logged-off client.
                    ShowMenus(true, clsConstantsEnums.RetailLoginType.LoginForNothing);
                    OWSMFEnableDisableMenus();
                    //added to reset Order Entry
                    gobjfrmSystemMessages.OWSClientLogOff();
                    ResetDataOWSClienLogOff();
                    // Each order entry form is unloaded and its reference set to null, so a later
                    // client login creates a fresh instance.
                    if (gobjfrmOrderEntry != null)
                    {
                        gobjfrmOrderEntry.unloadForm();
                        gobjfrmOrderEntry = null;
                    }
                    if (gobjfrmOrderEntryDrv != null)
                    {
                        gobjfrmOrderEntryDrv.unloadForm();
                        gobjfrmOrderEntryDrv = null;
                    }

                    if (gobjfrmSpreadOrderEntry != null)
                    {
                        gobjfrmSpreadOrderEntry.UnloadForm();
                        gobjfrmSpreadOrderEntry = null;
                    }

                    // Every owned form is closed and disposed except the security list and status
                    // screen. Names are compared case-insensitively by upper-casing both sides.
                    // The market watch is first marked to be saved, so its state is stored when it
                    // closes.
                    foreach (Form frm in this.OwnedForms)
                    {
                        if (frm.Name.ToUpper() != "frmSecurityList".ToUpper() && frm.Name.ToUpper() != "frmStatusScreen".ToUpper())
                        {
                            if (frm.Name.ToUpper() == "frmMKTWatch".ToUpper())
                            {
                                if (gobjfrmMKTWatch != null)
                                    gobjfrmMKTWatch.mblToBeSaved = true;
                            }
                            frm.Close();
                            frm.Dispose();
                        }
                    }
                  
                    // A forced logoff exits through the Exit menu's click handler and skips the
                    // IVRS notification and confirmation below.
                    if (clsVariables.gblnForcedLogoff)
                    {
                        mnuExit.PerformClick();
                    }
                    else
                    {
                        // A regular logoff from an app login sends the user status with code 35
                        // and switches the login type to normal. Because of that switch, the
                        // forced branch below cannot also send.
                        if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.TWS_LOGIN_APP_BB)
                        {
                            if (!clsVariables.IVRS_ForcedLogoutHandler)
                            {
                                clsVariables.IVRS_LoginHandler = false;//code added to enable IVRS to do Login Again
                                clsVariables.logintype = clsConstantsEnums.TWS_LoginType.TWS_LOGIN_NORMAL;
                                strBBInfo = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus,
                                                                           strClientId, "S", 35);
                                mobjBBSocketLayer.SendDataToIVRS(strBBInfo);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                                                                         "mobjSocketLayer_TC_OWS_INT_CLIENT_LOGOFF_RESP_Received: ", strClientId + " Client has been successfully logged off. It is regular loggoff not Forced Logoff",
                                                                         null, "", clsConstantsEnums.EnumCriticality.NONREPEATATBLE
                                                                        , clsConstantsEnums.EnumRespOutputColor.BLACK,
                                                                         "", clsConstantsEnums.EnumRequestType.BROADCAST);
                            }
                        }

                        // Example: app login with the forced flag set. The block above does
                        // nothing, and this block clears both IVRS flags and sends "1" with code
                        // 34. With the flag clear, only the block above sends.
                        if (clsVariables.IVRS_ForcedLogoutHandler)
                        {
                            clsVariables.IVRS_ForcedLogoutHandler = false;//code added to reset IVRS Logout Handler
                            clsVariables.IVRS_LoginHandler = false;//code added to enable IVRS to do Login Again
                            if (clsVariables.logintype == clsConstantsEnums.TWS_LoginType.TWS_LOGIN_APP_BB)
                            {
                                clsVariables.logintype = clsConstantsEnums.TWS_LoginType.TWS_LOGIN_NORMAL;
                                strBBInfo = clsBALCommon.gobjclsFunction.Encrypt_BB("1", strClientId, "S", 34);
                                mobjBBSocketLayer.SendDataToIVRS(strBBInfo);
                            }
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                                                                            "mobjSocketLayer_TC_OWS_INT_CLIENT_LOGOFF_RESP_Received: ", strClientId + " Client has been successfully logged off. It is Forced Logoff", null, "", clsConstantsEnums.EnumCriticality.NONREPEATATBLE
                                                                     , clsConstantsEnums.EnumRespOutputColor.BLACK,
                                                                        "", clsConstantsEnums.EnumRequestType.BROADCAST);

                        }


                        // The message box is modal, so the flags below are set only after the user
                        // dismisses it.
                        MessageBox.Show("Client has been successfully logged off.", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.OK);
                        mnuLoginIPOT.Visible = false;
                        clsVariables.IVRS_LogoutHandler = true;//code added to IVRS logoff
                        // Distribution is allowed only when gblnMFD is set, so the flag always
                        // ends equal to gblnMFD.
                        if (clsVariables.gblnMFD)
                        {
                            clsVariables.gbDistributionAllowed = true;
                        }
                        else
                        {
                            clsVariables.gbDistributionAllowed = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged at highest criticality and not rethrown. A failure partway
                // through leaves the earlier clears and closes in effect.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG
                               , "frmClientAuthSuccess", "mobjSocketLayer_TC_OWS_INT_CLIENT_LOGOFF_RESP_Received", ex,
                                                                        "", clsConstantsEnums.EnumCriticality.HIGHEST, clsConstantsEnums.EnumRespOutputColor.BLACK,
                                                                         "", clsConstantsEnums.EnumRequestType.PAGERESPONSE);
            }
        }

    }
}
