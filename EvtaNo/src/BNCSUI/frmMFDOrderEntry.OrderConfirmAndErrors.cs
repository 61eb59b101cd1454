/*
 * These handlers take the reply the trading server sends for an order placed from this form and
 * update the screen to match. Each reply handler moves onto the UI thread, unpacks the raw bytes
 * into an INT_ERRORRESPONCESEND structure and acts only if its sequence number equals
 * OrderSequenceNo. A success closes the order form; a rejection shows the reason and, for a funds
 * or units shortfall, can reveal the hold button and the bank or DP pickers. Both handlers post a
 * system message, re-enable the action buttons, and read and write clsVariables globals such as
 * gdFundsQty, gbBankHold, gbDpHold and gnOrderType. The two input handlers check the client id and
 * fill the folio lists.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using RaldeVia.MiraVex;
using System.Text.RegularExpressions;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFDOrderEntry:Form
    {
        /// <summary>
        /// Handles a reply that may be a confirmation or a rejection. When ErrorId is zero the
        /// order form held in clsMain.gobjFrmMdi is closed and released; otherwise the form stays
        /// open and shows the reason. Either way a system message is sent.
        /// </summary>
        public void OnMFDOrderConfReceived(byte[] data)
        {
            // Assigned only after strAlert has been built, and then sent; if an exception comes
            // first, nothing is sent.
            string strSysMsg = string.Empty;
            try
            {
                // Socket callbacks can arrive on a worker thread. BeginInvoke re-queues the same
                // call on the UI thread and returns at once, so the body below only ever runs on
                // the thread that owns the controls.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new frmMFDOrderEntryResponse(OnMFDOrderConfReceived), new object[] { data });
                    return;
                }

                bool funvalue = false;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND IntErrorResp;

                IntErrorResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();

                // RawDeserialize lays the bytes from offset 0 over the structure's own layout.
                // Twiddle is called on the result before any field is read, so every field check
                // below uses the Twiddle'd values.
                IntErrorResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND)
                    clsVariables.RawDeserialize(data, 0, IntErrorResp.GetType());
                IntErrorResp.Twiddle();

                String strAlert = string.Empty;

                // Replies meant for other orders are ignored, because their SeqNo differs from the
                // number stored when this order was sent. The null test also guards the Enabled
                // line just below, which uses the same reference.
                if (IntErrorResp.IntRespHeader.SeqNo == this.OrderSequenceNo && clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF != null)
                {
                    // Stops the unload timer now that a reply has arrived.
                    tmrOrderUnload.Enabled = false;

                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Enabled = true;

                    // A zero ErrorId is the success path: the server text is shown as is, and the
                    // form reference is closed and then set to null.
                    if (IntErrorResp.IntRespHeader.ErrorId == 0)
                    {
                        // Both branches do the same close and reset. The SPEEDEX branch also
                        // refreshes the pending-orders form.
                        if (clsVariables.gnOrderType == (int)clsConstantsEnums.EnumBNCSTrading.nOrderType_SPEEDEX)
                        {
                            IntErrorResp.ErrorMessage = IntErrorResp.ErrorMessage.Trim();
                            MessageBox.Show(IntErrorResp.ErrorMessage.ToString().Trim(), "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                            // Clearing this flag lets another order entry form be loaded later.
                            clsVariables.isMFDOrderEntryLoaded = false;
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.RefreshButton();
                        }
                        else
                        {
                            MessageBox.Show(IntErrorResp.ErrorMessage.ToString().Trim(), "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                            clsVariables.isMFDOrderEntryLoaded = false;
                        }

                        String strErrorID = IntErrorResp.IntRespHeader.MsgCode.ToString();
                        // On success the alert is only the server's trimmed text, for example
                        // "Order placed" as given.
                        strAlert = IntErrorResp.ErrorMessage.ToString().Trim();
                    }
                    else if (IntErrorResp.IntRespHeader.ErrorId != 0)
                    {
                        // The message is trimmed and uppercased before the prefix test, so "p|..."
                        // matches as well. Text of fewer than two characters makes Substring
                        // throw, and the catch block logs it.
                        if (IntErrorResp.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "P|")
                        {
                            clsVariables.gdFundsQty = Convert.ToDouble(IntErrorResp.ErrorMessage.Trim().ToUpper().Substring(2));
                            lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty.ToString();

                            // The hold offer depends on the login's user type and on the global
                            // gbBankHold switch. For any other user type only the label is
                            // changed.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                // Setting funvalue tells the focus step further down that the hold
                                // button should end up with the focus.
                                if (clsVariables.gbBankHold == true)
                                {
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    btnHold.Focus();
                                    funvalue = true;

                                    // For these two organisation codes the password label and box
                                    // are also enabled, so the hold must be confirmed with a
                                    // password.
                                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                    {
                                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                    }
                                }
                            }
                            else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                            {
                                // User type 'T' is also given the bank name and bank account
                                // pickers, which are filled next.
                                if (clsVariables.gbBankHold == true)
                                {
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    lblBankName.Visible = true;
                                    cboBankName.Visible = true;
                                    cboBankName.Enabled = true;
                                    lblBankDetails.Visible = true;
                                    cboBankDetails.Visible = true;
                                    cboBankDetails.Enabled = true;
                                    btnHold.Focus();
                                    funvalue = true;

                                    DataTable dtClienBank = new DataTable();   //Name, A/c No
                                    DataTable dtClienDP = new DataTable();     ////Name, A/c No

                                    // Single quotes in the client id are doubled so that the value
                                    // stays inside the quoted SQL literal. Each query returns the
                                    // distinct default accounts stored for this client.
                                    dtClienBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                    dtClienDP = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");

                                    // && binds tighter than ||, so this reads as (bank table
                                    // non-null and empty) or (DP table non-null and empty). If
                                    // either list is empty, the details are requested over the
                                    // socket; if both have rows, or a table is null, they are
                                    // loaded from the database.
                                    if (dtClienBank != null && dtClienBank.Rows.Count == 0 || dtClienDP != null && dtClienDP.Rows.Count == 0)
                                    {
                                        ////Send ORS

                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                        Populate_BankDp_Details_tcp();
                                    }
                                    else
                                    {
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                        PopulateClientBankDPDetails();
                                    }
                                    // The label is set again after the combos are filled, so the
                                    // shortfall text shows whatever the populate calls did to it.
                                    lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty.ToString();
                                }
                            }
                        }
                        else if (IntErrorResp.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "R|")
                        {
                            // Same parsing as the funds case: "R|25" stores 25 in gdFundsQty. The
                            // label here has no currency prefix.
                            clsVariables.gdFundsQty = Convert.ToDouble(IntErrorResp.ErrorMessage.Trim().ToUpper().Substring(2));
                            lblErrMsg.Text = "Units Insufficient By " + clsVariables.gdFundsQty.ToString();

                            // In this handler a SPEEDEX user with DP hold only gets the password
                            // fields enabled; the hold button is not shown here.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                if (clsVariables.gbDpHold == true)
                                {
                                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                    {
                                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                    }
                                }
                            }
                            else
                            {
                                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                                {
                                    if (clsVariables.gbDpHold == true)
                                    {
                                        // For user type 'T' with DP hold the same number is shown
                                        // again, now with "Rs." in the text.
                                        lblErrMsg.Text = "Units Insufficient By Rs. " + clsVariables.gdFundsQty.ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other rejection text is shown unchanged, apart from trimming.
                            lblErrMsg.Text = IntErrorResp.ErrorMessage.ToString().Trim();
                        }

                        String strErrorID = IntErrorResp.IntRespHeader.MsgCode.ToString();
                        String strOrderType = IntErrorResp.IntRespHeader.Segment.ToString();

                        string strClientId = clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtClientId.Text.Trim();
                        string strSchemeID = clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtSchID.Text.Trim();
                        string strTemp = " for " + clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Text.Trim();
                        // Example: with scheme "S1", purchase/redeem box "PURCHASE", client "C1"
                        // and label "Units Insufficient By 25", the alert is " ORDER NOT SENT :
                        // Distribution SchemeID : S1 for PURCHASE for Client: C1 Reason : Units
                        // Insufficient By 25".
                        strAlert = " ORDER NOT SENT : Distribution SchemeID : " + strSchemeID + strTemp + " for Client: " + strClientId + " Reason : " + lblErrMsg.Text.Trim().ToString();

                        // For SPEEDEX orders the bank and DP pickers are enabled again after a
                        // rejection, whatever kind of rejection it was.
                        if (clsVariables.gnOrderType == (int)clsConstantsEnums.EnumBNCSTrading.nOrderType_SPEEDEX)
                        {
                            cboBankDetails.Enabled = true;
                            cboBankName.Enabled = true;
                            cboDPDetails.Enabled = true;
                            cboDPName.Enabled = true;
                        }

                        // The hold button gets the focus; for the two organisation codes, when
                        // gbPublicChk is set, the password box gets it instead, so the user can
                        // enter the password needed for the hold.
                        if (funvalue)
                        {
                            btnHold.Focus();

                            if (clsVariables.gbPublicChk)
                            {
                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    txtPassword.Focus();
                                }
                            }
                        }
                    }


                    strSysMsg = strAlert;

                    // Posts the success text or the composed rejection alert, so the order outcome
                    // appears among the system messages.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strSysMsg);

                    // Buttons and cursor are reset on both paths, so the user can act again after
                    // any reply.
                    btnPurcRdm.Enabled = true;
                    btnCancel.Enabled = true;
                    Cursor cm = Cursors.Default;
                    this.Cursor = cm;

                    // On the success path the reference was set to null above, so Activate only
                    // runs after a rejection.
                    if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Activate();
                    }
                }
            }
            catch (Exception i)
            {
                // Exceptions are logged as FATAL and not rethrown. The screen stays as it was when
                // the exception was thrown.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmMFDOrderEntry", "OnMFDOrderConfReceived", i, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.RESPONSECOLOR, string.Empty, clsConstantsEnums.EnumRequestType.SENT);
            }
        }

        /// <summary>
        /// Handles a rejection raised inside the system rather than a full confirmation. It follows
        /// the same path as the rejection branch of OnMFDOrderConfReceived, with no success case.
        /// It also shows the DP pickers for a units shortfall, builds the alert from this form's
        /// own controls, and focuses an input box when no hold is offered.
        /// </summary>
        public void mobjMatrixSock_OnInternalErrorReceived(byte[] data)
        {
            // Set from the alert just before sending; left empty if an exception is thrown before
            // that.
            string strSysMsg = string.Empty;

            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new frmMFDOrderEntryResponse(mobjMatrixSock_OnInternalErrorReceived), new object[] { data });
                    return;
                }

                bool funvalue = false;

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND IntErrorResp;

                IntErrorResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();

                IntErrorResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND)
                    clsVariables.RawDeserialize(data, 0, IntErrorResp.GetType());
                IntErrorResp.Twiddle();

                // Only the sequence number is matched here; unlike the confirmation handler, the
                // form reference is not tested for null.
                if (IntErrorResp.IntRespHeader.SeqNo == this.OrderSequenceNo)
                {
                    tmrOrderUnload.Enabled = false;
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Enabled = true;


                    // Same prefix rules as in the confirmation handler: "P|" gives a funds
                    // shortfall, "R|" gives a units shortfall, and anything else is shown as text.
                    // Uppercasing comes first, so lowercase prefixes also match.
                    if (IntErrorResp.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "P|")
                    {
                        // Example: "P|1500.5" stores 1500.5 and shows "Funds Insufficient By Rs.
                        // 1500.5". Text that does not parse throws, and the catch block logs it.
                        clsVariables.gdFundsQty = Convert.ToDouble(IntErrorResp.ErrorMessage.Trim().ToUpper().Substring(2));
                        lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty.ToString();

                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            if (clsVariables.gbBankHold == true)
                            {
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                funvalue = true;

                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                }
                            }
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            if (clsVariables.gbBankHold == true)
                            {
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                lblBankName.Visible = true;
                                cboBankName.Visible = true;
                                cboBankName.Enabled = true;
                                lblBankDetails.Visible = true;
                                cboBankDetails.Visible = true;
                                cboBankDetails.Enabled = true;
                                btnHold.Focus();
                                funvalue = true;

                                DataTable dtClienBank = new DataTable();   //Name, A/c No
                                DataTable dtClienDP = new DataTable();     ////Name, A/c No

                                dtClienBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                dtClienDP = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");

                                // Same choice as in the confirmation handler: an empty bank list
                                // or an empty DP list leads to a socket request; otherwise the
                                // database rows are used.
                                if (dtClienBank != null && dtClienBank.Rows.Count == 0 || dtClienDP != null && dtClienDP.Rows.Count == 0)
                                {
                                    ////Send ORS
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                    Populate_BankDp_Details_tcp();
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                    PopulateClientBankDPDetails();
                                }
                                lblErrMsg.Text = "Funds Insufficient By Rs. " + clsVariables.gdFundsQty.ToString();
                            }
                        }
                    }
                    else if (IntErrorResp.ErrorMessage.Trim().ToUpper().Substring(0, 2) == "R|")
                    {
                        // Example: "R|25" stores 25 in gdFundsQty, which holds both the rupee and
                        // the unit shortfalls.
                        clsVariables.gdFundsQty = Convert.ToDouble(IntErrorResp.ErrorMessage.Trim().ToUpper().Substring(2));
                        lblErrMsg.Text = "Units Insufficient By " + clsVariables.gdFundsQty.ToString();

                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            if (clsVariables.gbDpHold == true)
                            {
                                // Unlike the confirmation handler, a units shortfall here offers
                                // the hold button to a SPEEDEX user when gbDpHold is set.
                                btnHold.Visible = true;
                                btnHold.Enabled = true;
                                btnHold.Focus();
                                funvalue = true;

                                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                                }
                            }
                        }
                        else
                        {
                            if (clsBALCommon.gobjclsLogin.UserType == 'T')
                            {
                                if (clsVariables.gbDpHold == true)
                                {
                                    // For user type 'T' the DP name and DP account pickers are
                                    // shown instead of the bank pickers, with the same lookup
                                    // logic below.
                                    btnHold.Visible = true;
                                    btnHold.Enabled = true;
                                    lblDPName.Visible = true;
                                    cboDPName.Visible = true;
                                    cboDPName.Enabled = true;
                                    lblDPDetails.Visible = true;
                                    cboDPDetails.Visible = true;
                                    cboDPDetails.Enabled = true;
                                    btnHold.Focus();
                                    funvalue = true;

                                    DataTable dtClienBank = new DataTable();   //Name, A/c No
                                    DataTable dtClienDP = new DataTable();     ////Name, A/c No

                                    dtClienBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                                    dtClienDP = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");

                                    // Both tables are queried even in the units case, and either
                                    // one being empty leads to the socket request.
                                    if (dtClienBank != null && dtClienBank.Rows.Count == 0 || dtClienDP != null && dtClienDP.Rows.Count == 0)
                                    {
                                        ////Send ORS

                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());
                                        Populate_BankDp_Details_tcp();
                                    }
                                    else
                                    {
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());
                                        PopulateClientBankDPDetails();
                                    }
                                    lblErrMsg.Text = "Units Insufficient By Rs. " + clsVariables.gdFundsQty.ToString();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any message without a known prefix is shown as the reason.
                        lblErrMsg.Text = IntErrorResp.ErrorMessage.ToString().Trim();
                    }

                    String strErrorID = IntErrorResp.IntRespHeader.MsgCode.ToString();
                    String strOrderType = IntErrorResp.IntRespHeader.Segment.ToString();

                    // This alert reads its fields from this form's own controls.
                    string strClientId = this.txtClientId.Text.Trim();
                    string strSchemeID = this.txtSchID.Text.Trim();
                    string strTemp = " for " + this.cboPurcRdm.Text.Trim();
                    // Same format as in the confirmation handler, for example " ORDER NOT SENT :
                    // Distribution SchemeID : S1 for PURCHASE for Client: C1 Reason : ...".
                    String strAlert = " ORDER NOT SENT : Distribution SchemeID : " + strSchemeID + strTemp + " for Client: " + strClientId + " Reason : " + lblErrMsg.Text.Trim().ToString();

                    strSysMsg = strAlert;

                    RaldeVia.MiraVex.clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strSysMsg);

                    btnPurcRdm.Enabled = true;
                    btnCancel.Enabled = true;
                    // SPEEDEX orders get their bank and DP pickers re-enabled after every
                    // rejection.
                    if (clsVariables.gnOrderType == (int)clsConstantsEnums.EnumBNCSTrading.nOrderType_SPEEDEX)
                    {
                        cboBankDetails.Enabled = true;
                        cboBankName.Enabled = true;
                        cboDPDetails.Enabled = true;
                        cboDPName.Enabled = true;
                    }
                    // With no hold offered, the focus goes back to the amount and units boxes so
                    // the order can be changed; with a hold, it goes to the hold button, or to the
                    // password box for the two organisation codes when gbPublicChk is set.
                    if (funvalue == false)
                    {
                        txtAmount.Focus();
                        txtUnits.Focus();
                    }
                    else
                    {
                        btnHold.Focus();
                        if (clsVariables.gbPublicChk)
                        {
                            if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                            {
                                txtPassword.Focus();
                            }
                        }
                    }
                    // The cursor is reset only when the sequence number matched.
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception i)
            {
                // Logged as FATAL and not rethrown, so the buttons stay as they were when the
                // exception was thrown.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmMFDOrderEntry", "mobjMatrixSock_OnInternalErrorReceived", i, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.RESPONSECOLOR, string.Empty, clsConstantsEnums.EnumRequestType.SENT);
            }

        }

        #region Events
        /// <summary>
        /// Runs when focus leaves the client id box. For user type 'T' and a non-empty id it checks
        /// the client and then fills the folio and holder lists. Other user types and a blank id do
        /// nothing.
        /// </summary>
        private void txtClientId_Leave(object sender, EventArgs e)
        {
            try
            {

                if (clsBALCommon.gobjclsLogin.UserType == 'T' && txtClientId.Text.Trim() != string.Empty)
                {
                    // An id that fails the check empties the folio lists and the shared folio
                    // table, so no data from an earlier client stays on screen.
                    if (clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()) == false)
                    {
                        lblErrMsg.Text = "Invalid ClientID";
                        cboFolio.Items.Clear();
                        cboHolder2.Items.Clear();
                        cboHolder3.Items.Clear();
                        clsVariables.tblFolioDetails.Rows.Clear();
                        return;
                    }

                    // With Retain checked, the id is kept in a global so it can be used again for
                    // the next order.
                    if (chkRetain.Checked)
                    {
                        clsVariables.gsMFDRetainedClient = txtClientId.Text.Trim();
                    }
                    // The folio request is sent before the lists and the shared table are cleared
                    // below.
                    SendFolioRequest();
                    cboFolio.Items.Clear();
                    cboHolder2.Items.Clear();
                    cboHolder3.Items.Clear();
                    clsVariables.tblFolioDetails.Rows.Clear();
                    string strNominee1 = string.Empty, strNominee2 = string.Empty, strNominee3 = string.Empty;
                    string strGuardianName = string.Empty, strGuardianPan = string.Empty, strHolding = string.Empty, strTypeOfHolding = string.Empty, strBalance = string.Empty, strHolderType = string.Empty;
                    int nBalUnit = 0, nFreUnit = 0, nHldUnit = 0;

                    // Every text field of the placeholder row is "--" and the three unit counts
                    // are zero.
                    strGuardianName = "--";
                    strNominee1 = "--";
                    strNominee2 = "--";
                    strNominee3 = "--";
                    strHolding = "--";
                    strBalance = "--";
                    strTypeOfHolding = "--";
                    strGuardianPan = "--";
                    strHolderType = "--";

                    // The purchase type is set to Consolidated just before it is tested, so the
                    // test always passes. The only row added is then decided by whether the
                    // purchase/redeem box reads "PURCHASE".
                    clsVariables.gnPurchaseType = (int)clsConstantsEnums.PurchaseType.Consolidated;
                    if (clsVariables.gnPurchaseType == (int)clsConstantsEnums.PurchaseType.Consolidated)
                    {
                        if (cboPurcRdm.Text == "PURCHASE")
                        {
                            // The 15 values fill the folio table's columns in order: index 0 is
                            // "New", index 3 is the settlement type and index 14 is the holder
                            // type.
                            clsVariables.tblFolioDetails.Rows.Add("New", strGuardianName, strNominee1, cboSettType.Text, "P", strHolding, strBalance, strNominee2, strNominee3, strGuardianPan, strTypeOfHolding, nBalUnit, nFreUnit, nHldUnit, strHolderType);
                        }
                    }

                    clsVariables.tblFolioDetails.Copy();
                    DataTable dt1 = new DataTable();
                    // The loop reads from a copy of the shared table, so changes to
                    // clsVariables.tblFolioDetails during the loop do not affect it.
                    dt1 = clsVariables.tblFolioDetails.Copy();

                    // Each row adds columns 0, 1, 2, 3, 5, 6, 7 and 14 to eight combos. The
                    // settlement, nominee and holder-type combos are not cleared in this method,
                    // so each pass appends to them.
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        cboFolio.Items.Add(dt1.Rows[i][0].ToString());
                        cboHolder2.Items.Add(dt1.Rows[i][1].ToString());
                        cboHolder3.Items.Add(dt1.Rows[i][2].ToString());
                        cboSettType.Items.Add(dt1.Rows[i][3].ToString());
                        cboFirstNomineeName.Items.Add(dt1.Rows[i][5].ToString());
                        cboSecondNomineeNme.Items.Add(dt1.Rows[i][6].ToString());
                        cboThirdNomineeName.Items.Add(dt1.Rows[i][7].ToString());
                        cboHolderType.Items.Add(dt1.Rows[i][14].ToString());
                    }
                    // The first folio, "New" in the purchase case, is selected by default. For a
                    // redemption no row is added, so the folio box stays empty.
                    if (cboFolio.Items.Count > 0)
                    {
                        cboFolio.Text = cboFolio.Items[0].ToString();
                    }
                }
            }
            catch (Exception err)
            {
                // Any failure is logged as FATAL and the method returns; the lists keep whatever
                // was added before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmMFDOrderEntry", "txtClientId_Leave", err, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.RESPONSECOLOR, string.Empty, clsConstantsEnums.EnumRequestType.SENT);
                return;
            }
        }
        /// <summary>
        /// Filters keystrokes in the client id box and clears the error label on every key.
        /// </summary>
        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            // The character class allows ASCII letters, digits, '&' and backspace, so editing
            // still works. For example 'A' and '7' pass, while '-' and space are blocked.
            if (Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]") == true)
            {
                e.Handled = false;
            }
            else
            {
                // Handled = true drops the key, so the character never reaches the text box.
                e.Handled = true;

            }
        }
        #endregion
    }
}
