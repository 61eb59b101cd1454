/*
 * Runs the client-authentication stage of an OWS login on the main MDI form. It opens the client
 * authentication form for IVRS or Speedex handling and reacts to the internal login response code.
 * When that code is zero, TC_OWS_INT_LOGIN_RESP_Received clears the shared completion flags in
 * clsVariables and sends a chain of serialized requests to ORS for the current client and exchange
 * segment. OWSDetailsReceived completes the login once the details, bank and depository flags in
 * that shared state are all true. It then closes the success form, switches the menus to the
 * logged-in client, and for IVRS logins reports the outcome over the BB socket layer.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Runtime.InteropServices;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reuses the existing authentication form if one is held in gobjfrmClientAuth and only
        /// creates, configures and shows a new one when the field is null. Either way the form is
        /// activated, then hidden, and then asked to run its IVRS submit handling. Any exception is
        /// logged rather than rethrown.
        /// </summary>
        public void OpenClientAuthForIVRS()
        {
            try
            {
                // The form is built with both socket layers so that it can talk to ORS and to the
                // BB/IVRS side.
                if (gobjfrmClientAuth == null)
                {
                    gobjfrmClientAuth = new frmClientAuthentication(this.mobjSocketLayer, mobjBBSocketLayer);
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
                    // An already-open form is recentred instead of recreated, so whatever it
                    // currently holds is kept.
                    SettingsManager.SetFormPosition(gobjfrmClientAuth, clsConstantsEnums.EnumFormPosition.CenterScreen);
                    gobjfrmClientAuth.Focus();
                    gobjfrmClientAuth.Activate();
                }
                // The form is hidden through the global MDI reference after being shown or
                // recentred, so the IVRS path goes on without the form staying on screen.
                clsMain.gobjFrmMdi.gobjfrmClientAuth.Visible = false;
                gobjfrmClientAuth.IVRSSubmitHandling();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "frmMDI", "OpenClientAuthForIVRSAsync", ex);
            }
        }
        /// <summary>
        /// Always replaces gobjfrmClientAuth with a new form, even if one already exists. The new
        /// form is never shown; it is only used to run the Speedex submit handling.
        /// </summary>
        public void OpenClientAuthForSpeedex()
        {
            try
            {
                gobjfrmClientAuth = new frmClientAuthentication(this.mobjSocketLayer, this.mobjBBSocketLayer);
                gobjfrmClientAuth.SpeedexSubmitHandling();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "frmMDI", "OpenClientAuthForIVRSAsync", ex);
            }
        }
        /// <summary>
        /// Handles the internal login response. The argument is converted to a 16-bit code, and
        /// only two codes are acted on. Code 0 clears the completion flags and sends the follow-up
        /// requests, and code 22 reports a database problem. Any other code does nothing.
        /// Conversion or send failures are caught and logged, and any requests not yet sent are
        /// skipped.
        /// </summary>
        private void TC_OWS_INT_LOGIN_RESP_Received(object error)
        {
            Int16 lintErrorType = 0;
            try
            {
                // Convert.ToInt16 on a null object yields 0, so a null response is handled as
                // success; a value that cannot be converted throws and ends up in the log.
                lintErrorType = Convert.ToInt16(error);
                if (lintErrorType == 0)
                {
                    // The exit button on the success form is disabled while the follow-up replies
                    // are outstanding. If that form reference is null, the resulting exception
                    // skips every request below.
                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.enableDisableExitButton(false);
                    // All six completion flags are cleared before any request is sent, so replies
                    // from an earlier client cannot count toward this one. OWSDetailsReceived
                    // tests three of them: details, bank and depository.
                    clsVariables.gblnOWSCliBankDone = false;
                    clsVariables.gblnOWSCliUPIDone = false;
                    clsVariables.gblnOWSCliDetDone = false;
                    clsVariables.gblnOWSCliDPDone = false;
                    clsVariables.gblnOWSEqCliSysMsgDone = false;
                    clsVariables.gblnOWSDerCliSysMsgDone = false;
                    // The client id held by this form is copied into the global that every request
                    // below pads to 12 characters.
                    clsVariables.gstrClientId = ClientId;
                    INT_OWS_CLIENT_BANK_DP_REQ lobjInteractive = new INT_OWS_CLIENT_BANK_DP_REQ();
                    // A byte buffer of the struct's marshalled size is passed to StructureFactory
                    // to obtain the request instance. That one instance is then reused for every
                    // request below except the brokerage request.
                    byte[] longputPointer = new byte[Marshal.SizeOf(lobjInteractive)];
                    lobjInteractive = StructureFactory<INT_OWS_CLIENT_BANK_DP_REQ>.GetStructure(longputPointer);
                   
                    // Each reuse overwrites the header and ClientId before serializing. Each
                    // request type gets its own fixed SeqNo, from 50055 for bank/DP up to 50060
                    // for MF holdings.
                    lobjInteractive.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_OWS_CLIENT_BANK_DP_REQ);
                    // MsgLength is the marshalled size of the whole struct, cast to Int16, so the
                    // length field describes the full packet, header included.
                    lobjInteractive.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lobjInteractive);
                    lobjInteractive.IntReqHeader.SeqNo = 50055;
                    lobjInteractive.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    lobjInteractive.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                    // The segment flags are tested in a fixed order, and the first true one wins.
                    // For example, with both gblnNSE and gblnBSE set, the header gets NSE/E. If
                    // none is set, ExcgId and Segment keep whatever the struct already held.
                    if (RaldeVia.MiraVex.clsVariables.gblnNSE)
                    {
                        // ExcgId is padded to 6 characters and Segment to 1, matching the
                        // fixed-width char fields the raw serializer writes.
                        lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnNSEDrv)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnBSE)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnBSEDrv)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnNSECdx)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    }
                    lobjInteractive.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                    // Twiddle is called on the filled struct just before RawSerialize, and the
                    // serialized bytes are what SendDataToOrs transmits.
                    lobjInteractive.Twiddle();
                    byte[] putPointer = clsBALCommon.RawSerialize(lobjInteractive);
                    clsMain.gobjFrmMdi.SendDataToOrs(putPointer);

                

                    // The second request only changes the transaction code and SeqNo. The rest of
                    // the header and the ClientId are recomputed from the same globals, so the
                    // values match the bank/DP request.
                    lobjInteractive.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_OWS_CLIENT_DETAILS_REQ);
                    lobjInteractive.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lobjInteractive);
                    lobjInteractive.IntReqHeader.SeqNo = 50056;
                    lobjInteractive.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    lobjInteractive.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                    if (RaldeVia.MiraVex.clsVariables.gblnNSE)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnNSEDrv)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnBSE)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnBSEDrv)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnNSECdx)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    }
                    lobjInteractive.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                    lobjInteractive.Twiddle();
                    putPointer = clsBALCommon.RawSerialize(lobjInteractive);
                    clsMain.gobjFrmMdi.SendDataToOrs(putPointer);

                    // The same segment mapping is repeated here as plain strings for
                    // GetRequestForUPI. If no segment flag is set, both strings stay empty.
                    string pstrExcg = string.Empty;
                    string pstrSegment = string.Empty; ;
                    if (RaldeVia.MiraVex.clsVariables.gblnNSE)
                    {
                        pstrExcg = "NSE";
                        pstrSegment = "E";
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnNSEDrv)
                    {
                        pstrExcg = "NSE";
                        pstrSegment = "D";
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnBSE)
                    {
                        pstrExcg = "BSE";
                        pstrSegment = "E";
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnBSEDrv)
                    {
                        pstrExcg = "BSE";
                        pstrSegment = "D";
                    }
                    else if (RaldeVia.MiraVex.clsVariables.gblnNSECdx)
                    {
                        pstrExcg = "NSE";
                        pstrSegment = "F";
                    }

                    // The UPI flag is cleared again right before the UPI requests, in addition to
                    // the reset at the start of this branch.
                    clsVariables.gblnOWSCliUPIDone = false;
                    // With gbUpiPaymentMethod2 set, an extra UPI request built by
                    // clsFunctions.GetRequestForUPI is sent first. The
                    // INT_OWS_CLIENT_UPI_BANKDTLS_REQ request below is sent in either case.
                    if (RaldeVia.MiraVex.clsVariables.gbUpiPaymentMethod2 == true)
                    {
                        clsMain.gobjFrmMdi.SendDataToOrs(clsFunctions.GetRequestForUPI(RaldeVia.MiraVex.clsVariables.gstrClientId, pstrSegment, pstrExcg));
                    }

                    lobjInteractive.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_OWS_CLIENT_UPI_BANKDTLS_REQ);
                    lobjInteractive.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lobjInteractive);
                    lobjInteractive.IntReqHeader.SeqNo = 50057;
                    lobjInteractive.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    lobjInteractive.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                    if (clsVariables.gblnNSE)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnNSEDrv)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSE)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSEDrv)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        lobjInteractive.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    }
                    lobjInteractive.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                    lobjInteractive.Twiddle();
                    putPointer = clsBALCommon.RawSerialize(lobjInteractive);
                    clsMain.gobjFrmMdi.SendDataToOrs(putPointer);

                    // Stored system messages are deleted before new ones are requested, so the
                    // requests below start from an empty set.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsClientAuthentication.DeleteSystemMessages();

                    // Equity system messages are requested only for the NSE or BSE cash segments,
                    // and the inner test picks NSE first when both are set.
                    if ((RaldeVia.MiraVex.clsVariables.gblnNSE) || (RaldeVia.MiraVex.clsVariables.gblnBSE))
                    {
                        lobjInteractive.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_OWS_EQ_CLIENTSYSMSG_REQ);
                        lobjInteractive.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lobjInteractive);
                        lobjInteractive.IntReqHeader.SeqNo = 50058;
                        lobjInteractive.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                        lobjInteractive.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                        if (RaldeVia.MiraVex.clsVariables.gblnNSE)
                        {
                            lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                            lobjInteractive.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                        }
                        else if (RaldeVia.MiraVex.clsVariables.gblnBSE)
                        {
                            lobjInteractive.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                            lobjInteractive.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                        }
                        lobjInteractive.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                        lobjInteractive.Twiddle();
                        putPointer = clsBALCommon.RawSerialize(lobjInteractive);
                        clsMain.gobjFrmMdi.SendDataToOrs(putPointer);

                    }
                    else
                    {
                        // No equity request is sent in this case, so its completion flag is set
                        // here straight away.
                        clsVariables.gblnOWSEqCliSysMsgDone = true;
                    }

                    // Derivatives system messages follow the same pattern for the NSE and BSE
                    // derivatives flags. Currency (gblnNSECdx) sessions get neither system-message
                    // request, so both flags are set true directly.
                    if ((RaldeVia.MiraVex.clsVariables.gblnNSEDrv) || (RaldeVia.MiraVex.clsVariables.gblnBSEDrv))
                    {
                        lobjInteractive.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_OWS_DER_CLIENTSYSMSG_REQ);
                        lobjInteractive.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lobjInteractive);
                        lobjInteractive.IntReqHeader.SeqNo = 50059;
                        lobjInteractive.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                        lobjInteractive.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                        if (RaldeVia.MiraVex.clsVariables.gblnNSEDrv)
                        {
                            lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                            lobjInteractive.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                        }
                        else if (RaldeVia.MiraVex.clsVariables.gblnBSEDrv)
                        {
                            lobjInteractive.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                            lobjInteractive.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                        }
                        lobjInteractive.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                        lobjInteractive.Twiddle();
                        putPointer = clsBALCommon.RawSerialize(lobjInteractive);
                        clsMain.gobjFrmMdi.SendDataToOrs(putPointer);
                    }
                    else
                    {
                        clsVariables.gblnOWSDerCliSysMsgDone = true;
                    }


                    // The MF holdings request is limited to these three organisation codes,
                    // compared exactly and with case, and further to sessions where gblnMFD is
                    // set.
                    if ((RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS") || (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR") || (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO"))
                    {
                        if ((RaldeVia.MiraVex.clsVariables.gblnMFD == true))
                        {
                            lobjInteractive.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_OWS_MFHOLDDTLS_REPORT_REQ);
                            lobjInteractive.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lobjInteractive);
                            lobjInteractive.IntReqHeader.SeqNo = 50060;
                            lobjInteractive.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                            lobjInteractive.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                            // Segment "M" is used with BSE when gblnBSEMF is set and with NSE
                            // otherwise.
                            if (RaldeVia.MiraVex.clsVariables.gblnBSEMF)
                            {
                                lobjInteractive.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                                lobjInteractive.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                            }
                            else
                            {
                                lobjInteractive.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                                lobjInteractive.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                            }
                            lobjInteractive.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                            lobjInteractive.Twiddle();
                            putPointer = clsBALCommon.RawSerialize(lobjInteractive);
                            clsMain.gobjFrmMdi.SendDataToOrs(putPointer);
                        }
                        else
                        {
                            // When no MF request is sent, the MF holder flag is set true directly.
                            // Unlike the other flags, it is not cleared at the start of this
                            // branch.
                            clsVariables.gblnOWSMFHolderDetailsDone = true;
                        }
                    }
                    // Only a 'W' user type also sends the brokerage scheme request.
                    if (clsVariables.gstrUserType == "W")
                    {


                        // This request uses a newly constructed struct instead of
                        // StructureFactory. It takes the user id from gobjclsLogin.UserId, sets no
                        // SeqNo, exchange or segment, and does not pad the user type.
                        INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ objInts = new INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ();
                      
                        objInts.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_OWS_MTV_CLIENT_BRK_REQ);
                        objInts.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(objInts);
                        objInts.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        objInts.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                        objInts.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                        objInts.Twiddle();
                        byte[] LobjintArray = clsBALCommon.RawSerialize(objInts);
                        clsMain.gobjFrmMdi.SendDataToOrs(LobjintArray);


                    }

                }

                else if (lintErrorType == 22)
                {
                    // For IVRS logins, the failure is reported back to IVRS first: the handler
                    // flag is cleared and an encrypted status with "F" and 22 is sent over the BB
                    // socket layer.
                    if (RaldeVia.MiraVex.clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                    {
                        RaldeVia.MiraVex.clsVariables.IVRS_LoginHandler = false;
                        string lstrEnc_UserStatus = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.gstrClientId, "F", 22);
                        mobjBBSocketLayer.SendDataToIVRS((lstrEnc_UserStatus));
                    }
                    // The message box is shown for every login type, and only after it returns are
                    // the continue and exit buttons re-enabled and focus set, so the operator can
                    // retry or leave.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem with the database,please contact the system administrator", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.enableDisableContinueButton(true);
                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.enableDisableExitButton(true);
                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.SetFocus();

                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "frmMDI", "TC_OWS_INT_LOGIN_RESP_Received", exc);
            }
        }
     
        /// <summary>
        /// This runs each time one of the follow-up replies has been handled (for a 'W' user), and
        /// at each tick of the success form's timer. The login is completed only when the details,
        /// bank and depository flags are all set.
        /// </summary>
        internal void OWSDetailsReceived()
        {
            try
            {
                // The timer is enabled whenever the success form still exists, whether or not the
                // login completes on this call. After a completed login the form reference is
                // null, so later calls skip this step.
                if (clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.enableDisableTimer(true);
                }
           
                // Completion needs exactly these three flags. The UPI, system-message and MF flags
                // are not checked here, so their replies can still arrive after the client is
                // logged in.
                if ((RaldeVia.MiraVex.clsVariables.gblnOWSCliDetDone == true) && (RaldeVia.MiraVex.clsVariables.gblnOWSCliBankDone == true)    
                    && (RaldeVia.MiraVex.clsVariables.gblnOWSCliDPDone == true))
                {
                    // Success is announced through the system-message channel with the client id
                    // prefixed, before the global client state is set up.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsSystemMessages.SendSystemMessage(RaldeVia.MiraVex.clsVariables.gstrClientId + " Client Successfully Logged in.");
                    clsVariables.gblnOperatorClient = true;


                    // gblnOperatorClient is set before SetOWSClientGlobalVariables is called.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsClientAuthentication.SetOWSClientGlobalVariables();
                    if (clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess != null)
                    {
                        // The per-login client id is cleared and all menus are enabled before the
                        // success form is closed. The reference is then set to null so no later
                        // call uses a closed form.
                        clsMain.gobjFrmMdi.ClientId = string.Empty;
                        clsMain.gobjFrmMdi.EnableDisableAllMenus(true);
                        clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess = null;
                    }
                    // The client-auth menu item now reads as a logoff action, and the menus are
                    // switched to the back-office client login layout.
                    clsMain.gobjFrmMdi.SetCliAuthMenuText("&Client Logoff");
                    clsMain.gobjFrmMdi.ShowMenus(true, clsConstantsEnums.RetailLoginType.BackOfficeClientLogin);
                    if (RaldeVia.MiraVex.clsVariables.logintype == clsConstantsEnums.TWS_LoginType.IVRS)
                    {
                        // In every organisation case the IPOT login menu ends up hidden and
                        // disabled for IVRS logins.
                        if ((RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS") || (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR") || (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO"))
                        {
                            mnuLoginIPOT.Visible = false;
                            mnuLoginIPOT.Enabled = false;
                        }

                        else
                        {
                            mnuLoginIPOT.Visible = false;
                            mnuLoginIPOT.Enabled = false;
                        }
                        // The IVRS side is told of the success the same way it is told of a
                        // failure on code 22, this time with "S" and 35, and the IVRS handler flag
                        // is cleared first.
                        RaldeVia.MiraVex.clsVariables.IVRS_LoginHandler = false;
                        string lstrEnc_UserStatus = clsBALCommon.gobjclsFunction.Encrypt_BB(clsVariables.BB_UserStatus, clsVariables.gstrClientId, "S", 35);
                        mobjBBSocketLayer.SendDataToIVRS((lstrEnc_UserStatus));
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions here are only logged. If one is thrown partway through completion,
                // the steps after it do not run.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FrontEnd, "frmMDI", "OWSDetailsReceived", exc);
            }
        }
    }
}
